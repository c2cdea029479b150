/*
 * Core runs the startup of a desktop module. Run loads the cached settings and sets the UI
 * culture, makes sure a database server is configured, and logs in through OracleLoginLogic. It
 * then sets the session, loads the user and the role, writes the module's version and path to the
 * registry, and runs the updater. After that it starts messaging, builds and shows the main MDI
 * form, and wires its events. Most steps that fail make Run return false at once. Subclasses
 * supply the module name, versions, main form, transport, settings form and messaging. Updater
 * events drive the progress form, and disposing the main form raises BaseLogicComplete after
 * BeforeExit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using ConfigurationHandler;
using ConfigurationHandler.Base;
using ConfigurationHandler.Events;
using ConfigurationHandler.Helper;
using ConfigurationHandler.Interfaces;
using DALDATIX.Common.Forms;
using DALDATIX.Common.Helper;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Events;
using DALDATIX.ProxyTransport.Interfaces;
using DALDATIX.RegistryHelper;
using DALDATIX.ResourceHandler;
using DALDATIX.Updater;
using DALDATIX.Updater.Events;
using DALDATIX.Updater.Exceptions;
using WPFLocalizeExtension.Engine;

namespace DALDATIX.Common
{
	/// <summary>
	/// Base for a module's startup logic; a subclass fills in the abstract members and the host
	/// calls Run, then listens to BaseLogicComplete and BaseLogicRestart.
	/// </summary>
	public abstract class Core : IDisposable
	{
		/// <summary>
		/// Shared lock object; AdminArmCore's MessagerRunner holds it while it checks and starts
		/// the messaging server.
		/// </summary>
		protected readonly object Locker = new object();

		/// <summary>
		/// Filled by RoleManager.Get in Run and then checked by LoginRole; a value of Unknown makes
		/// Run stop.
		/// </summary>
		protected DALDATIX.DataManager.Common.Enums.ModuleRole Role { get; set; }

		// Работа с DALDATIX.DataManager
		protected IUser CurrentUser { get; set; }

		/// <summary>
		/// Set from the successful login; it supplies the session, user and role managers and is
		/// handed to InformationManager.
		/// </summary>
		protected IManagerBuilder Builder { get; set; }

		// MainForm
		protected IMainForm MainForm { get; set; }

		// ProcessUpdate
		protected IProcessUpdateForm ProcessUpdateForm { get; set; }

		// Работа с транспортом
		protected IProxyTransport Transport { get; set; }

		// Работа с обновлением BD
		protected DALDATIX.Updater.ModuleUpdater ModuleUpdater { get; set; }

		/// <summary>
		/// Copied from NeedRestart when an update succeeds; InitializeUpdater returns its negation
		/// after the progress dialog closes, so a pending restart stops Run.
		/// </summary>
		protected bool IsLogicRestart { get; set; }

		// Класс статически кеширует настройки и прорисовывает форму конфигурации
		// Все интересующие нас параметры навешиваем на событие Default_SettingsSaving
		protected static ICustomSettings Config { get; set; }

		protected string ConfigPath
		{
			get
			{
				// Per-user settings folder ending in a backslash, for example
				// "...\AppData\Local\DALDATIX\<ModuleName>\".
				return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DALDATIX\" +
					   ModuleName + @"\";
			}
		}

		/// <summary>
		/// Raised through InvokeBaseLogicComplete when the main form is disposed, after BeforeExit
		/// has run.
		/// </summary>
		public event EventHandler BaseLogicComplete;

		/// <summary>
		/// Raised when a successful update reports that a restart is needed.
		/// </summary>
		public event EventHandler BaseLogicRestart;

		protected static string CurrentWindowsAccount
		{
			get
			{
				// Falls back to an empty string when no Windows identity is returned.
				var result = String.Empty;
				WindowsIdentity wi = WindowsIdentity.GetCurrent();
				if (wi != null)
				{
					result = wi.Name;
				}
				return result;
			}
		}

		/// <summary>
		/// Uses the first address the DNS resolver lists for this host, which may be IPv4 or IPv6.
		/// If the list is empty the result is "", and AdminArmCore's connection parameters then
		/// fail to parse it and become null.
		/// </summary>
		protected static string Ip
		{
			get
			{
				var result = String.Empty;
				IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
				IPAddress[] addressList = host.AddressList;
				if (addressList.Length > 0)
				{
					result = addressList[0].ToString();
				}
				return result;
			}
		}

		protected static string CurrentAppPath
		{
			get
			{
				string codebase = Assembly.GetExecutingAssembly().CodeBase;
				var uri = new UriBuilder(codebase);
				string path = Uri.UnescapeDataString(uri.Path);
				return System.IO.Path.GetDirectoryName(path);
			}
		}

		protected string Version
		{
			// Read from the registry on each access, so after SetVersion it returns the new value.
			get { return RegistryModuleHelper.GetVersion(ModuleName); }
		}

		protected string ModuleInformation
		{
			get { return "DALDATIX." + ModuleName + " v. " + Version; }
		}


		/// <summary>
		/// Set by the subclass's SetCurrentOrganisationName before InitializeMesager, because
		/// AdminArmCore builds its connection parameters from it.
		/// </summary>
		protected string CurrentOrganisationName { get; set; }

		protected IInformationManager MessageInformation { get; set; }

		/// <summary>
		/// Background thread created by the subclass's messaging setup; AdminArmCore runs
		/// MessagerRunner on it.
		/// </summary>
		protected Thread MessagerWorker;

		protected abstract ConnectionParameters MessagerConnectionParameters { get; }

		protected abstract string ModuleName { get; }

		protected abstract string AppVersion { get; }

		/// <summary>
		/// Called by Run after the updater; false stops startup before the main form exists.
		/// </summary>
		protected abstract bool InitializeMesager();

		protected abstract void MessagerRunner();

		protected abstract void CloseMessager();

		protected abstract void MessageReceived(MessageReceivedEventArgs args);

		/// <summary>
		/// AdminArmCore implements this as close followed by a fresh initialisation.
		/// </summary>
		protected abstract void RestartMessager();

		/// <summary>
		/// Hook called as the last step of Run, after the main form has been shown.
		/// </summary>
		protected virtual void InitializeUnknownObjects()
		{
		}

		public virtual bool Run()
		{
			//Создаем кеширующий класс
			CustomSettings.Initialize("DALDATIX", ModuleName);
			((CustomSettingsBase)CustomSettings.Default).SettingsSaving += Default_SettingsSaving;
			// Config is static, so every Core instance and the static handlers below read the same
			// cached settings.
			Config = CustomSettings.Default;

			if (!Config.IsInitialize)
			{
				// Shown with fixed text, because the culture and resources have not been set up at
				// this point.
				MessageBox.Show("Ошибка инициализации класса конфигурации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// GetChoosenCultureInfo can return null when no culture's English name matches
			// Config.Language. The current UI culture is kept in that case.
			CultureInfo uiCulture = GetChoosenCultureInfo() ?? Thread.CurrentThread.CurrentUICulture;
			Thread.CurrentThread.CurrentUICulture = uiCulture;

			// The same culture goes to the thread, the WPF localisation engine and the resource
			// manager, so every later GetMessage call uses the chosen language.
			LocalizeDictionary.Instance.Culture = uiCulture;
			SimpleResourceManager.Current.SetCulture(uiCulture.Name);

			//Проверяем пустые настройки
			if (String.IsNullOrEmpty(Config.OracleServer))
			{
				// The default button is No. Run stops if the user declines, or if the server is
				// still empty after the settings form closes.
				if (MessageBox.Show(GetMessage("NotSpecifiedBd") +
					"\n" + GetMessage("ShowSFMClientARMSettingsFormQuestion"), GetMessage("Error"),
									MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) ==
					DialogResult.Yes)
				{
					ShowSettingsForm();
					if (String.IsNullOrEmpty(Config.OracleServer))
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}

			// Входим в бд
			string login;
			// The login logic is disposed once login finishes; its settings button opens the
			// settings form through the handler below.
			using (var loginLogic = new OracleLoginLogic(Config.Language, ModuleName))
			{
				loginLogic.ShowSettingsEventHandler += LoginLogicShowSettingsEventHandler;
				IManagerBuilder builder;
				// A failed login ends Run without a further message here.
				if (!loginLogic.TryLogin(out builder, out login))
				{
					return false;
				}
				Builder = builder;
			}



			// Created only once Builder exists; all later error and information dialogs go through
			// it.
			MessageInformation = new InformationManager(Builder, Config, ModuleName);

			try
			{
				// Each manager call below shows its error through MessageInformation and ends Run,
				// with authorization failures getting their own dialog.
				Builder.SessionManager.Set(Config.Language, ModuleName);
			}
			catch (AuthorizationException exc)
			{
				MessageInformation.ShowAuthorizationException(exc);
				return false;
			}
			catch (DataManagerException exc)
			{
				MessageInformation.ShowError(exc);
				return false;
			}

			// Загружаем данные о текущем пользователе
			try
			{
				CurrentUser = Builder.UserManager.GetUserByLogin(login);
			}
			catch (AuthorizationException exc)
			{
				MessageInformation.ShowAuthorizationException(exc);
				return false;
			}
			catch (DataManagerException exc)
			{
				MessageInformation.ShowError(exc);
				return false;
			}

			// A blocked or dismissed user is stopped even though the login itself succeeded.
			if(!CurrentUser.IsEnabled)
			{
				MessageInformation.ShowInformation(GetMessage("Error.User.Blocked"));
				return false;
			}

			if(CurrentUser.IsDismissed)
			{
				MessageInformation.ShowInformation(GetMessage("Error.User.Dismissed"));
				return false;
			}

			// Загружаем данные о правах текущего пользователя
			try
			{
				// The loaded role is then checked by LoginRole, which subclasses can narrow, as
				// AdminArmCore does.
				Role = Builder.RoleManager.Get();
			}
			catch (AuthorizationException exc)
			{
				MessageInformation.ShowAuthorizationException(exc);
				return false;
			}
			catch (DataManagerException exc)
			{
				MessageInformation.ShowError(exc);
				return false;
			}

			// Проверяем права текущего пользователя
			if (!LoginRole(Role))
			{
				return false;
			}

			// Записываем информацию о версии модуля в реестр
			InitializeRegistry();

			// Must run before InitializeMesager, since the messaging connection parameters include
			// the organisation name.
			SetCurrentOrganisationName();

			// Also returns false when an update has just asked for a restart.
			if (!InitializeUpdater())
			{
				return false;
			}

			if (!InitializeMesager())
			{
				return false;
			}

			// Инициализируем МДИ предка
			MainForm = InitializeMainForm();
			// The form must be a WinForms Form, because it is cast to Form for the transport and
			// MDI logic.
			if (MainForm == null || !(MainForm is Form))
			{
				return false;
			}

			// Созадем интерфейс для работы с окнами
			MdiWorkLogic.Init(MainForm);

			// Инициализируем проводника
			InitializeTransport();
			// Transport is optional; a subclass may leave it null.
			if (Transport != null)
			{
				Transport.InvokerForm = (Form)MainForm;
			}

			MainForm.Disposed += MainForm_Disposed;
			MainForm.DropDownItemClicked += MainForm_DropDownItemClicked;
			MainForm.MdiChildActivate += MainForm_MdiChildActivate;
			MainForm.LanguageChanged += MainForm_LanguageChanged;
			MainForm.FormClosed += MainForm_FormClosed;
			MainForm.ShowVersion += MainForm_ShowVersion;
			// Permissions are applied before the form is shown, so menu items already reflect the
			// role.
			MainForm.SetPermissions(Role, ModuleName);

			// If the form has already been disposed, Run fails instead of calling Show.
			if (!MainForm.IsDisposed)
			{
				MainForm.Show();
			}
			else
			{
				return false;
			}

			InitializeUnknownObjects();
			return true;
		}

		/// <summary>
		/// Обработчик нажатия на кнопку настроек
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void LoginLogicShowSettingsEventHandler(object sender, EventArgs e)
		{
			ShowSettingsForm();
		}

		/// <summary>
		/// Записывает в реестр информацию о версии модуля
		/// </summary>
		protected virtual void InitializeRegistry()
		{
			if (!RegistryModuleHelper.IsModuleInstaled(ModuleName))
			{
				RegistryModuleHelper.InstallModule(ModuleName);
			}
			if (String.IsNullOrEmpty(Version))
			{
				RegistryModuleHelper.SetVersion(ModuleName, String.IsNullOrEmpty(AppVersion) ? "1.0.0.0" : AppVersion);
			}

			// Version is read again from the registry here, so the comparison sees any value
			// written just above.
			if (ModuleVersionComparer.IsNeedReplaceRegistry(Version, AppVersion))
			{
				RegistryModuleHelper.SetVersion(ModuleName, AppVersion);
			}

			// Rewrites the install path whenever the module runs from a different folder than the
			// one recorded.
			if (CurrentAppPath != RegistryModuleHelper.GetInstallModulePath(ModuleName))
			{
				RegistryModuleHelper.SetInstallModulePath(ModuleName, CurrentAppPath);
			}
		}

		/// <summary>
		/// Проверяет права текущего пользователя на работу с модулем
		/// </summary>
		/// <param name="role"></param>
		/// <returns>true - права есть</returns>
		protected virtual bool LoginRole(DALDATIX.DataManager.Common.Enums.ModuleRole role)
		{
			// Checks the Role property, which holds the same value Run passes in.
			if (Role == ModuleRole.Unknown)
			{
				MessageBox.Show(GetMessage("NoPermissionWithModule"), GetMessage("Error"), MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		protected abstract IMainForm InitializeMainForm();

		private void MainForm_Disposed(object sender, EventArgs e)
		{
			InvokeBaseLogicComplete();
		}

		protected virtual void MainForm_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The clicked item's Tag is expected to hold the child form; a Tag of any other type
			// makes the cast throw.
			MdiWorkLogic.ActivateMdiChild((Form)e.ClickedItem.Tag);
		}

		private void MainForm_MdiChildActivate(object sender, EventArgs e)
		{
			MdiWorkLogic.FindItem(MainForm.ActiveMdiChild);
		}

		private static void MainForm_LanguageChanged(object sender, MainFormSettingsLanguageChangedEventArgs args)
		{
			// Reads Config.Language, so the new culture goes only to the resource manager; the
			// thread culture stays as set in Run, hence the restart notice.
			CultureInfo uiCulture = GetChoosenCultureInfo();

			if (uiCulture != null)
			{
				SimpleResourceManager.Current.SetCulture(uiCulture.Name);
				MessageBox.Show(GetMessage("RestartToApplySettings"), GetMessage("Warning"), MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
			}
		}

		private static void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Settings are saved when the main form closes.
			Config.Save(true);
		}

		protected abstract bool CheckBdUpdate(string version);

		private void MainForm_ShowVersion(object sender, EventArgs e)
		{
			ShowVersion();
		}

		/// <summary>
		/// Показывает версию модуля
		/// </summary>
		protected virtual void ShowVersion()
		{
			MessageInformation.ShowInformation("Версия модуля: " + Version);
		}

		/// <summary>
		/// Обработчик происходит пере сохранением конфигурации
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void Default_SettingsSaving(object sender, CustomSettingsSavingEventArgs args)
		{
			// Only with an active transport do changes to these transport and check settings
			// prompt a restart.
			if (Transport != null)
			{
				var vistaProps = new List<CustomProperty>
							{
								args.ChangesProperties.Find(p => p.Name.StartsWith("Vista")),
								args.ChangesProperties.Find(p => p.Name.StartsWith("Fasti")),
								args.ChangesProperties.Find(p => p.Name.StartsWith("IsUse")),
								args.ChangesProperties.Find(p => p.Name.Equals("TransportType")),
								args.ChangesProperties.Find(p => p.Name == "IsCheckIncomingAuto"),
								args.ChangesProperties.Find(p => p.Name == "CheckIncomingInterval"),
								args.ChangesProperties.Find(p => p.Name.StartsWith("Fasti"))
							};

				// FindIndex is at least 0 when any lookup found a changed property. For example,
				// changing only "TransportType" leaves one non-null entry, and the message is
				// shown once.
				if (vistaProps.FindIndex(property => property != null) >= 0)
				{
					MessageBox.Show(GetMessage("RestartToApplySettings"), GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Инициализирует проводник
		/// </summary>
		protected abstract void InitializeTransport();

		/// <summary>
		/// Показывает форму настроек
		/// </summary>
		protected abstract void ShowSettingsForm();

		/// <summary>
		/// Инициализирует модуль обновления
		/// </summary>
		/// <returns>Инициализация произведена успешно</returns>
		protected virtual bool InitializeUpdater()
		{
			if (String.IsNullOrEmpty(Config.UpdatePath))
			{
				if (MessageBox.Show(GetMessage("NotSpecifiedUpdatePath") +
						GetMessage("ShowSFMClientARMSettingsFormQuestion"), GetMessage("Information"), MessageBoxButtons.YesNo,
										MessageBoxIcon.Information) == DialogResult.Yes)
				{
					ShowSettingsForm();
				}

				// Unlike the database check in Run, this runs whether or not the user opened the
				// settings form.
				if (String.IsNullOrEmpty(Config.UpdatePath))
				{
					return false;
				}
			}

			// Handlers are attached before any update starts, so progress and results reach this
			// class.
			ModuleUpdater = new ModuleUpdater(Config.UpdatePath);

			ModuleUpdater.CheckBdUpdate += ModuleUpdater_CheckBdUpdate;
			ModuleUpdater.SuccessfullyUpdate += ModuleUpdaterStartSuccessfullyUpdate;
			ModuleUpdater.UpdateProcessFileCopy += ModuleUpdater_UpdateProcessFileCopy;
			ModuleUpdater.ChangeMaxProgressValue += ModuleUpdater_ChangeMaxProgressValue;
			ModuleUpdater.ProcessStatus += ModuleUpdater_ProcessStatus;
			ModuleUpdater.ShitException += ModuleUpdater_ShitException;

			if (CheckRunUpdate())
			{
				InitializeProcessUpdateForm();
				// A registered module with a known version gets an update check; otherwise a
				// cumulative update is run.
				if (RegistryModuleHelper.IsModuleInstaled(ModuleName) && !String.IsNullOrEmpty(Version))
				{

					try
					{
						// The update runs on a background thread, started once the dialog below is
						// shown, while ShowDialog blocks the UI thread. The catch does not cover
						// the update work itself.
						var thread = new Thread(ModuleUpdater.CheckRunUpdate) { IsBackground = true };
						((Form)ProcessUpdateForm).Shown += (s, a) => thread.Start();
					}
					catch (ModuleUpdaterException exc)
					{
						MessageBox.Show(exc.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				else
				{
					try
					{
						var thread = new Thread(ModuleUpdater.CumulativeUpdate) { IsBackground = true };
						((Form)ProcessUpdateForm).Shown += (s, a) => thread.Start();
					}
					catch (ModuleUpdaterException exc)
					{
						MessageBox.Show(exc.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				// ShowDialog blocks until the success or error handler disposes the progress form.
				ProcessUpdateForm.ShowDialog();
				// After the dialog, a restart requested by the update makes this return false.
				return !IsLogicRestart;
			}
			return true;
		}

		/// <summary>
		/// Устанавливает переменную CurrentOrganisationName
		/// </summary>
		protected abstract void SetCurrentOrganisationName();

		protected static CultureInfo GetChoosenCultureInfo()
		{
			String selectedLanguage = Config.Language;
			CultureInfo uiCulture = null;

			// Returns the first culture whose EnglishName equals the setting exactly, with case
			// counting; when none matches it returns null.
			foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
			{
				if (culture.EnglishName.Equals(selectedLanguage))
				{
					uiCulture = culture;
					break;
				}
			}

			return uiCulture;
		}

		#region Методы работы с ModuleUpdater

		/// <summary>
		/// Инициализирует ProcessUpdateForm
		/// </summary>
		protected virtual void InitializeProcessUpdateForm()
		{
			if (ProcessUpdateForm != null)
			{
				// Any earlier progress form is disposed before a new one replaces it.
				ProcessUpdateForm.Dispose();
			}
			ProcessUpdateForm = new ProcessUpdateForm();
		}

		protected static string GetMessage(string message)
		{
			// All GetMessage overloads read from the current SimpleResourceManager, whose culture
			// Run set.
			return SimpleResourceManager.Current.GetString(message);
		}

		protected static string GetMessage(object sender, string message)
		{
			return SimpleResourceManager.Current.GetString(sender, message);
		}

		protected static string GetMessage(string senderName, string message)
		{
			return SimpleResourceManager.Current.GetString(senderName, message);
		}

		protected virtual bool CheckRunUpdate()
		{
			// Overridable gate; the base only runs the updater when IsRunUpdate is set in the
			// settings.
			return Config.IsRunUpdate;
		}

		/// <summary>
		/// Отдает event - исключение
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ModuleUpdater_ShitException(object sender, UpdateShitExceptionEventArgs args)
		{
			// After the error is shown, disposing the progress form ends the ShowDialog wait in
			// InitializeUpdater.
			MessageInformation.ShowError(args.Exception.Message);

			if (ProcessUpdateForm != null)
			{
				ProcessUpdateForm.Dispose();
			}
		}

		/// <summary>
		/// Отдает event - обновление статуса обработки файла
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ModuleUpdater_ProcessStatus(object sender, ProcessStatusUpdateEventArgs args)
		{
			if (ProcessUpdateForm != null)
			{
				ProcessUpdateForm.ProgressStatus = args.ProcessStatus;
			}
		}

		/// <summary>
		/// Отдает event - обновление основного признака
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ModuleUpdater_UpdateProcessFileCopy(object sender, UpdateProcessEventArgs args)
		{
			if (ProcessUpdateForm != null)
			{
				// Progress shows the number of files copied so far, measured against the maximum
				// set below.
				ProcessUpdateForm.ProgressValue = args.CopyCount;
			}
		}

		/// <summary>
		/// Отдает event - успешное окончание обновления
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ModuleUpdaterStartSuccessfullyUpdate(object sender, SuccessfullyUpdateEventArgs args)
		{
			if (!RegistryModuleHelper.IsModuleInstaled(ModuleName))
			{
				RegistryModuleHelper.InstallModule(ModuleName);
			}

			// The version is written to the registry and passed to the subclass's SetVersion only
			// when it is non-empty and differs from the current one.
			if (Version != args.Version && !String.IsNullOrEmpty(args.Version))
			{
				RegistryModuleHelper.SetVersion(ModuleName, args.Version);
				SetVersion(ModuleName, args.Version);
			}

			// A restart request is recorded here before the form is disposed, so InitializeUpdater
			// sees it when ShowDialog returns.
			IsLogicRestart = args.NeedRestart;
			if (args.NeedRestart)
			{
				MessageInformation.ShowInformation(GetMessage("NewVersionInstalled") + args.Version + GetMessage("ModuleReConnect"));
				InvokeBaseLogicRestart();
			}

			if (ProcessUpdateForm != null)
			{
				ProcessUpdateForm.Dispose();
			}
		}

		protected virtual void ModuleUpdaterAfterStartSuccessfullyUpdate(object sender, SuccessfullyUpdateEventArgs args)
		{
			if (!RegistryModuleHelper.IsModuleInstaled(ModuleName))
			{
				RegistryModuleHelper.InstallModule(ModuleName);
			}

			if (Version != args.Version && !String.IsNullOrEmpty(args.Version))
			{
				RegistryModuleHelper.SetVersion(ModuleName, args.Version);
				SetVersion(ModuleName, args.Version);
			}

			IsLogicRestart = args.NeedRestart;
			if (args.NeedRestart)
			{
				MessageInformation.ShowInformation(GetMessage("NewVersionInstalled") + args.Version + GetMessage("ModuleReConnect"));
				InvokeBaseLogicRestart();
			}
			else
			{
				// Unlike the handler above, this one tells the user when no restart is needed that
				// no new version was found.
				MessageInformation.ShowInformation(GetMessage("NewVersionNotFound"));
			}

			if (ProcessUpdateForm != null)
			{
				ProcessUpdateForm.Dispose();
			}
		}

		/// <summary>
		/// Устанавливает версию bd
		/// </summary>
		/// <param name="moduleName"></param>
		/// <param name="version"></param>
		protected abstract void SetVersion(string moduleName, string version);

		/// <summary>
		/// Проверка обновления bd
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ModuleUpdater_CheckBdUpdate(object sender, UpdateCheckHelperEventArgs args)
		{
			// The updater asks whether the database needs an update for the given version, and the
			// subclass decides.
			args.IsNeedUpdate = CheckBdUpdate(args.Version);
		}

		/// <summary>
		/// Обрабатывает событие изменения максимального значения у ProcessUpdateForm.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ModuleUpdater_ChangeMaxProgressValue(object sender, UpdateProcessEventArgs args)
		{
			if (ProcessUpdateForm != null)
			{
				// Sets the progress bar's upper bound from the updater's file count.
				ProcessUpdateForm.ProgressMaxValue = args.CopyCount;
			}
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Функция вызывается перед закрытием все окон
		/// </summary>
		protected virtual void BeforeExit()
		{ 
			
		}

		/// <summary>
		/// Вызывает BaseLogicComplete
		/// </summary>
		protected virtual void InvokeBaseLogicComplete()
		{
			// BeforeExit runs before subscribers are told; AdminArmCore closes messaging there.
			BeforeExit(); 
			InvokeEvent(BaseLogicComplete);
		}

		/// <summary>
		/// Вызывает BaseLogicRestart
		/// </summary>
		protected virtual void InvokeBaseLogicRestart()
		{
			InvokeEvent(BaseLogicRestart);
		}

		private void InvokeEvent(EventHandler target)
		{
			{
				// The handler is copied to a local first, so the null check and the call use the
				// same delegate.
				var invokedEvent = target;

				if (invokedEvent != null)
				{
					invokedEvent(this, EventArgs.Empty);
				}
			}
		}
		#endregion
	}
}
