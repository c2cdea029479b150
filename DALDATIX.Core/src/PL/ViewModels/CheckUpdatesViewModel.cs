/*
 * Backs a window that runs one of four jobs, picked once by the SyncMode given to the constructor:
 * two synchronizations through SynchronizationService and two update-archive builds through
 * UpdatePacksBuilder. The mode decides the localized title, which button is Visible and which
 * command can execute, so an instance only ever runs its own job. Each command clears Log on the
 * calling thread, then runs the work on a thread-pool task. That task raises Proccessing, times
 * the job with the single shared Stopwatch, appends localized progress or error lines to Log and
 * mirrors them to log4net.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Command;
using DALDATIX.Core.BL.UpdateGeneration;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Common.DAL;
using DALDATIX.DataManager.Common.Exceptions;
using log4net;

namespace DALDATIX.Core.PL.ViewModels
{
	/// <summary>
	/// ViewModel для окна проверки обновлений
	/// </summary>
	public class CheckUpdatesViewModel : BaseViewModel
	{
		#region Fields

		/// <summary>
		/// Readonly and fixed at construction; every visibility getter and every CanExecute
		/// predicate compares against it.
		/// </summary>
		private readonly SyncMode _mode;
		
		/// <summary>
		/// Passed as the first argument to LocalizationService.GetString when the constructor looks
		/// up the menu-item text used as the window title.
		/// </summary>
		private readonly string _keyForMainForm;

		/// <summary>
		/// Измеритель времени
		/// </summary>
		private readonly Stopwatch timer = new Stopwatch();

		/// <summary>
		/// Injected by the constructor with no null check; the builder and service calls sit inside
		/// each task's try block, so their failures end up in Log rather than escaping the task.
		/// </summary>
		private readonly SynchronizationService _synchronizationService;
		private readonly ITimeService _timeService;
		private readonly UpdatePacksBuilder _updatePacksBuilder;
		/// <summary>
		/// Logger named after this class; LogDebug and LogError check the level before writing, so
		/// disabled levels cost no formatting.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Properties

		/// <summary>
		/// Set to true at the start of every background task and to false in its finally block, so
		/// it drops back even when the job throws.
		/// </summary>
		private bool _proccessing;
		/// <summary>
		/// Состояние - выполняется задача
		/// </summary>
		public bool Proccessing
		{
			get { return _proccessing; }
			set { Set(() => Proccessing, ref _proccessing, value); }
		}

		/// <summary>
		/// Accumulated output text: ClearLog resets it to an empty string before each run, and the
		/// WriteLog overloads append to it, each property set raising a change notification.
		/// </summary>
		private string _log;
		/// <summary>
		/// Лог вывода
		/// </summary>
		public string Log
		{
			get { return _log; }
			set { Set(() => Log, ref _log, value); }
		}

		/// <summary>
		/// Варианты синхронизации
		/// </summary>
		public enum SyncMode
		{
			/// <summary>
			/// Синхронизация НСИ из ЕИАС
			/// </summary>
			SyncNSIFromEIAS,
			/// <summary>
			/// Синхронизация Веб-СФМ из КФМ
			/// </summary>
			SyncWebSFMFromGARRONO,
			/// <summary>
			/// Формирование архива обновленний для СФМ
			/// </summary>
			CreateUpdatesForSFM,
			/// <summary>
			/// Формирование архива обновленний для БИС
			/// </summary>
			CreateUpdatesForBIS
		}

		/// <summary>
		/// Видимость кнопки обновления нси из ЕИАС
		/// </summary>
		public Visibility SyncNSIFromEIASButtonVisibility
		{
			get
			{
				// Hidden, not Collapsed, so the inactive buttons still keep their layout space.
				return _mode == SyncMode.SyncNSIFromEIAS
					? Visibility.Visible
					: Visibility.Hidden;
			}
		}

		#endregion

		#region Commands

		#region SyncNSIFromEIAS

		/// <summary>
		/// Команда обновления НСИ из ЕИАС
		/// </summary>
		public ICommand SyncNSIFromEIASStartProcess
		{
			get
			{
				// Created on first access and cached in the field below; its CanExecute lambda
				// rechecks the mode on each query.
				return _syncNSIFromEIASStartProcess
				       ?? (_syncNSIFromEIASStartProcess = new RelayCommand(
					       SyncNSIFromEIASOnStartProcess,
					       () => _mode == SyncMode.SyncNSIFromEIAS));
			}
		}

		private ICommand _syncNSIFromEIASStartProcess;

		/// <summary>
		/// Видимость кнопки обновлений ВебСФМ из КФМ
		/// </summary>
		public Visibility SyncWebSFMFromGARRONOButtonVisibility
		{
			get
			{
				return _mode == SyncMode.SyncWebSFMFromGARRONO
					? Visibility.Visible
					: Visibility.Hidden;
			}
		}

		/// <summary>
		/// Команда обновления ВебСФМ из КФМ
		/// </summary>
		public ICommand SyncWebSFMFromGARRONOStartProcess
		{
			get
			{
				return _syncWebSFMFromGARRONOStartProcess
				       ?? (_syncWebSFMFromGARRONOStartProcess = new RelayCommand(
					       SyncWebSFMFromGARRONOStartProcessOnStartProcess,
					       () => _mode == SyncMode.SyncWebSFMFromGARRONO));
			}
		}
		private ICommand _syncWebSFMFromGARRONOStartProcess;
		#endregion

		#region CreateUpdatesForSFM

		/// <summary>
		/// Видимость кнопки формирования пакета обновлений для СФМ
		/// </summary>
		public Visibility CreateUpdatesForSFMVisibility
		{
			get
			{
				return _mode == SyncMode.CreateUpdatesForSFM
					? Visibility.Visible
					: Visibility.Hidden;
			}
		}

		/// <summary>
		/// Команда формирования пакета обновлений для СФМ
		/// </summary>
		public ICommand CreateUpdatesForSFMStartProcess
		{
			get
			{
				// Typed command: the command parameter arrives as the target folder path for the
				// archive.
				return _createUpdatesForSFMStartProcess
				       ?? (_createUpdatesForSFMStartProcess = new RelayCommand<string>(
					       CreateUpdatesForSFMOnStartProcess,
					       x => _mode == SyncMode.CreateUpdatesForSFM));
			}
		}

		private ICommand _createUpdatesForSFMStartProcess;
		#endregion

		#region CreateUpdatesForBIS

		/// <summary>
		/// Видимость кнопки формирования пакета обновлений для БИС
		/// </summary>
		public Visibility CreateUpdatesForBISVisibility
		{
			get
			{
				return _mode == SyncMode.CreateUpdatesForBIS
					? Visibility.Visible
					: Visibility.Hidden;
			}
		}

		/// <summary>
		/// Команда формирования пакета обновлений для БИС
		/// </summary>
		public ICommand CreateUpdatesForBISStartProcess
		{
			get
			{
				return _createUpdatesForBISStartProcess
				       ?? (_createUpdatesForBISStartProcess = new RelayCommand<string>(
					       CreateUpdatesForBISOnStartProcess,
					       x => _mode == SyncMode.CreateUpdatesForBIS));
			}
		}

		private ICommand _createUpdatesForBISStartProcess;
		#endregion

		#endregion

		#region Ctor

		/// <summary>
		/// Конструктор окна проверки обновлений
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="keyForMainForm"></param>
		/// <param name="synchronizationService"></param>
		/// <param name="timeService"></param>
		/// <param name="updatePacksBuilder"></param>
		public CheckUpdatesViewModel(SyncMode mode, string keyForMainForm, SynchronizationService synchronizationService, ITimeService timeService, UpdatePacksBuilder updatePacksBuilder)
		{
			_mode = mode;
			_keyForMainForm = keyForMainForm;
			// Fixed window size read by the view through the base FormWidth and FormHeigth
			// properties.
			FormWidth = 550;
			FormHeigth = 250;
			ClearLog();

			_synchronizationService = synchronizationService;
			_timeService = timeService;
			_updatePacksBuilder = updatePacksBuilder;

			// Picks the title resource key by mode; a value outside the four named members matches
			// no case and leaves FormTitle unset.
			switch (_mode)
			{
				case SyncMode.SyncNSIFromEIAS:
					FormTitle = LocalizationService.Instance.GetString(keyForMainForm, "checkNSIUpdatesMenuItem.Text");
					break;
				case SyncMode.CreateUpdatesForBIS:
					FormTitle = LocalizationService.Instance.GetString(keyForMainForm, "createUpdatesForBISMenuItem.Text");
					break;
				case SyncMode.CreateUpdatesForSFM:
					FormTitle = LocalizationService.Instance.GetString(keyForMainForm, "createUpdatesForSFMMenuItem.Text");
					break;
				case SyncMode.SyncWebSFMFromGARRONO:
					FormTitle = LocalizationService.Instance.GetString(keyForMainForm, "syncWebSFMFromGARRONOMenuItem.Text");
					break;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Обработка события при формировании пакета обновлений для СФМ
		/// </summary>
		/// <param name="updatesFolderPath"></param>
		private void CreateUpdatesForSFMOnStartProcess(string updatesFolderPath)
		{
			// Runs synchronously before the task is queued, so the previous run's text vanishes as
			// soon as the command fires.
			ClearLog();
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				Proccessing = true;
				string fileName = null;
				try
				{
					// The name carries the time service's current date as yyyy-MM-dd, so one
					// folder holds at most one SFM archive per day: a second run on the same day
					// takes the File.Exists branch.
					fileName = string.Format(@"sfm.{0:yyyy-MM-dd}.dbupdate.zip", _timeService.GetCurrentDateTime());
					// A null or empty folder leaves a bare file name, which File.Exists and the
					// builder resolve against the process's current directory.
					if (!string.IsNullOrEmpty(updatesFolderPath))
					{
						fileName = Path.Combine(updatesFolderPath, fileName);
					}
					// An existing archive is only reported; nothing is overwritten and no
					// exception is raised.
					if (File.Exists(fileName))
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForSFM.FileExistsError")), fileName);
						LogDebug("Файл '{0}' уже существует", fileName);
					}
					else
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForSFM.Start")), fileName);
						LogDebug("Формирование пакета обновлений для СФМ ('{0}')...", fileName);
						// Reset before Start so the elapsed time covers just this build and not
						// earlier runs sharing the same Stopwatch.
						timer.Reset();
						timer.Start();
						_updatePacksBuilder.CreateDBUpdatesForSFM(fileName);
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForSFM.EndFormat")), timer.ElapsedMilliseconds);
						LogDebug("Пакет обновлений сформирован успешно ({0} мсек)", timer.ElapsedMilliseconds);
					}
				}
				catch (Exception ex)
				{
					// A DataManagerException that wraps an OverflowException gets its own message;
					// every other exception gets the generic one, both formatting the exception
					// object into the text.
					if((ex is DataManagerException) && (ex.InnerException is OverflowException))
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForSFM.OverflowErrorFormat")), ex);
					}
					else
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForSFM.ErrorFormat")), ex);
					}
					// fileName is still null here when the time service itself threw, so the
					// logged name appears empty.
					LogError(string.Format("Ошибка в процессе формирования пакета обновлений для СФМ ('{0}')", fileName), ex);
				}
				finally
				{
					// Runs for every outcome, so the Stopwatch stops and Proccessing returns to
					// false after success, an existing file or an error.
					timer.Stop();
					Proccessing = false;
				}
			});
		}

		/// <summary>
		/// Обработка события при формировании пакета обновлений для БИС
		/// </summary>
		/// <param name="updatesFolderPath"></param>
		private void CreateUpdatesForBISOnStartProcess(string updatesFolderPath)
		{
			ClearLog();
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				Proccessing = true;
				string fileName = null;
				try
				{
					// Same flow as the SFM archive, differing only in the bis. prefix, the
					// resource keys and the CreateDBUpdatesForBIS call.
					fileName = string.Format(@"bis.{0:yyyy-MM-dd}.dbupdate.zip", _timeService.GetCurrentDateTime());
					if (!string.IsNullOrEmpty(updatesFolderPath))
					{
						fileName = Path.Combine(updatesFolderPath, fileName);
					}
					if (File.Exists(fileName))
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForBIS.FileExistsError")), fileName);
						LogDebug("Файл '{0}' уже существует", fileName);
					}
					else
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForBIS.Start")), fileName);
						LogDebug("Формирование пакета обновлений для БИС ('{0}')...", fileName);
						timer.Reset();
						timer.Start();
						_updatePacksBuilder.CreateDBUpdatesForBIS(fileName);
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForBIS.EndFormat")), timer.ElapsedMilliseconds);
						LogDebug("Пакет обновлений сформирован успешно ({0} мсек)", timer.ElapsedMilliseconds);
					}
				}
				catch (Exception ex)
				{
					if ((ex is DataManagerException) && (ex.InnerException is OverflowException))
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForBIS.OverflowErrorFormat")), ex);
					}
					else
					{
						WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.CreateUpdatesForBIS.ErrorFormat")), ex);
					}
					LogError(string.Format("Ошибка в процессе формирования пакета обновлений для БИС ('{0}')", fileName), ex);
				}
				finally
				{
					timer.Stop();
					Proccessing = false;
				}
			});
		}
		
		/// <summary>
		/// Обработка события при обновлении НСИ из ЕИАС
		/// </summary>
		private void SyncNSIFromEIASOnStartProcess()
		{
			ClearLog();
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				Proccessing = true;
				// Declared outside the try so the success branch after the finally block can read
				// it.
				SynchronizationService.SyncNSIFromEIASResult syncNSIResult = null;
				try
				{
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.Start")));
					LogDebug("Обновление НСИ из ЕИАС...");
					timer.Reset();
					timer.Start();
					syncNSIResult = _synchronizationService.SyncNSIFromEIAS();
				}
				catch (Exception ex)
				{
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ErrorFormat")), ex.Message);
					LogError("Возникло исключение в процессе обновления НСИ", ex);
					// Leaving from catch still runs the finally block, but skips the success
					// messages and row counts below.
					return;
				}
				finally
				{
					timer.Stop();
					Proccessing = false;
				}
				// Runs after finally has stopped the Stopwatch, so ElapsedMilliseconds is the
				// frozen duration of the sync call.
				WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.EndFormat")), timer.ElapsedMilliseconds);
				LogDebug("Обновление НСИ закончено успешно ({0} мсек)", timer.ElapsedMilliseconds);

			    // A null result skips the count lines while the success message above is still
			    // written.
			    if (syncNSIResult != null)
			    {
					// Each format receives the update count first and the insert count second.
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.Fm1RowCountFormat")), syncNSIResult.Fm1UpdateRowCount, syncNSIResult.Fm1InsertRowCount);
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ATRowCountFormat")), syncNSIResult.ATUpdateRowCount, syncNSIResult.ATInsertRowCount);
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ACRowCountFormat")), syncNSIResult.ACUpdateRowCount, syncNSIResult.ACInsertRowCount);
			    }
			});
		}

		/// <summary>
		/// Обработка события при обновлении ВебСФМ из КФМ
		/// </summary>
		private void SyncWebSFMFromGARRONOStartProcessOnStartProcess()
		{
			ClearLog();
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				Proccessing = true;
				SynchronizationService.SyncWebSFMFromGARRONOResult syncResult = null;
				try
				{
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.Start")));
					LogDebug("Обновление ВебСФМ из КФМ...");
					timer.Reset();
					timer.Start();
					syncResult = _synchronizationService.SyncWebSFMFromGARRONO();
				}
				catch (Exception ex)
				{
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.ErrorFormat")), ex.Message);
					LogError("Возникло исключение в процессе обновления ВебСФМ", ex);
					// Same early exit as the other sync: finally still clears Proccessing, but the
					// success lines are skipped.
					return;
				}
				finally
				{
					timer.Stop();
					Proccessing = false;
				}
				WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.EndFormat")), timer.ElapsedMilliseconds);
				LogDebug("Обновление ВебСФМ закончено успешно ({0} мсек)", timer.ElapsedMilliseconds);
				if (syncResult != null)
				{
					// The first three count lines reuse the SyncNSIFromEIAS format keys; only the
					// last two use keys of their own.
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.Fm1RowCountFormat")), syncResult.Fm1UpdateRowCount, syncResult.Fm1InsertRowCount);
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ATRowCountFormat")), syncResult.ATUpdateRowCount, syncResult.ATInsertRowCount);
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ACRowCountFormat")), syncResult.ACUpdateRowCount, syncResult.ACInsertRowCount);
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.XsdRowCountFormat")), syncResult.XsdUpdateRowCount, syncResult.XsdInsertRowCount);
					WriteLog(ReplaceEscape(LocalizationService.Instance.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.SLCRowCountFormat")), syncResult.SLCUpdateRowCount, syncResult.SLCInsertRowCount);
				}
			});
		}

		/// <summary>
		/// Turns the two-character sequences backslash-t and backslash-n in resource text into a
		/// real tab and newline; null or empty input comes back unchanged.
		/// </summary>
		private static string ReplaceEscape(string val)
		{
			return string.IsNullOrEmpty(val) ? val : val.Replace(@"\t", "\t").Replace(@"\n", "\n");
		}

		private void ClearLog()
		{
			Log = "";
		}

		/// <summary>
		/// Chosen over the params overload whenever an Exception is passed; the exception's
		/// ToString fills the placeholder and, unlike the other overloads, no newline is appended.
		/// </summary>
		private void WriteLog(string format, Exception ex)
		{
			Log += string.Format(format, ex);
		}

		/// <summary>
		/// Appends the text unformatted plus a newline, so braces in the message are never read as
		/// placeholders.
		/// </summary>
		private void WriteLog(string message)
		{
			var mess = string.Format("{0}\n", message);
			Log += mess;
		}

		/// <summary>
		/// Formats with string.Format, so the placeholders in a resource string must fit the number
		/// of arguments or a FormatException is thrown; a newline follows each entry.
		/// </summary>
		private void WriteLog(string format, params object[] pms)
		{
			var mess = string.Format(format, pms);
			Log = Log + mess + "\n";
		}

		private void LogDebug(string str, params object[] args)
		{
			if (log.IsDebugEnabled)
			{
				log.DebugFormat(str, args);
			}
		}

		private void LogError(string str, Exception ex)
		{
			if (log.IsErrorEnabled)
			{
				log.Error(str, ex);
			}
		}

		/// <summary>
		/// Overload for messages with no arguments, used for the fixed start-of-sync debug lines.
		/// </summary>
		private void LogDebug(string str)
		{
			if (log.IsDebugEnabled)
			{
				log.DebugFormat(str);
			}
		}
		#endregion
	}
}
