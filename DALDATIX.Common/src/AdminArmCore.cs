using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ConfigurationHandler.Events;
using ConfigurationHandler.Helper;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Events;
using DALDATIX.Messager.Common.Exceptions;
using DALDATIX.Messager.Server;
using DALDATIX.Messager.Server.Events;
using DALDATIX.Messager.Server.Interfaces;
using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.Common
{
	/// <summary>
	/// Startup base for the administrator workstation. It hosts the messaging server that client
	/// workstations connect to.
	/// </summary>
	public abstract class AdminArmCore : Core
	{
		protected IMessagerServer MessagerServer = null;
        protected DALDATIX.ProxyTransport.Enums.TransportType WorkTransportType;
        
        protected override ConnectionParameters MessagerConnectionParameters
		{
			get
			{
				IPAddress ip;
				Int32 port;

				// Returns null when the host address or the configured port cannot be parsed.
				// Whether the server accepts null is left to MessagerServer.
				if(IPAddress.TryParse(Ip, out ip) && Int32.TryParse(Config.MessagerConnectionPort, out port))
				{
					return new ConnectionParameters(CurrentOrganisationName, ip, port); 
				}
				else
				{
					return null;
				}
			}
		}
	
		protected override bool LoginRole(DALDATIX.DataManager.Common.Enums.ModuleRole role)
        {
            if (!base.LoginRole(role))
            { 
                return false;
            }
            
            // The user must hold at least one of the three administrator-related flags in the role
            // bit set, in addition to having a role other than None.
            if(!role.HasFlag(DALDATIX.DataManager.Common.Enums.ModuleRole.BiologicalReceiverInspector) &&
                !role.HasFlag(DALDATIX.DataManager.Common.Enums.ModuleRole.AdministratorWithoutUserPermission) && 
                    !role.HasFlag(DALDATIX.DataManager.Common.Enums.ModuleRole.Administrator))
            {
                MessageBox.Show(GetMessage("NoPermissionWithModule"), GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

		/// <summary>
		/// Обработчик события - клиент подключился.
		/// </summary>
		/// <param name="args"></param>
		protected abstract void ClientConnected(ClientConnectedEventArgs args);
		
		/// <summary>
		/// Обработчик события - клиент отключился.
		/// </summary>
		/// <param name="args"></param>
		protected abstract void ClientDisconnected(ClientDisconnectedEventArgs args);
		
		/// <summary>
		/// Инициализация работы с мессагером.
		/// </summary>
		/// <returns></returns>
		protected virtual bool InitMessager()
		{
			// Every call creates a new server. RestartMessager closes the old one first through
			// CloseMessager.
			MessagerServer = new MessagerServer(MessagerConnectionParameters);
			MessagerServer.ClientConnected += MessagerServer_ClientConnected;
			MessagerServer.ClientDisconnected += MessagerServer_ClientDisconnected;
			MessagerServer.MessageReceived += MessagerServer_MessageReceived;
			
			/*Запускаем еще вотчер на обновление данных...*/
			MessagerWorker = new Thread(MessagerRunner);
			MessagerWorker.IsBackground = true;
			MessagerWorker.Start();
			return true;
		}

		/// <summary>
		/// Обработчик события - получили сообщение.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MessagerServer_MessageReceived(object sender, MessageReceivedEventArgs e)
		{
			MessageReceived(e);
		}

		/// <summary>
		/// Обработчик события - клиент отключился.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MessagerServer_ClientDisconnected(object sender, ClientDisconnectedEventArgs e)
		{
			ClientDisconnected(e);
		}

		/// <summary>
		/// Перезапускает мессагер
		/// </summary>
		protected override void RestartMessager()
		{
			CloseMessager();
			InitMessager();
		}
		
		/// <summary>
		/// Обработчик события клиент подключился.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MessagerServer_ClientConnected(object sender, ClientConnectedEventArgs e)
		{
			ClientConnected(e);
		}

		/// <summary>
		/// Функция для работы бэкграунд воркера.
		/// </summary>
		protected override void MessagerRunner()
		{
			do
			{
				try
				{
					lock (Locker)
					{
						// Runs under Locker so that a check and start do not interleave with
						// another worker's start attempt.
						if (MessagerServer != null && !MessagerServer.IsDisposed && !MessagerServer.Started)
						{
							MessagerServer.Start();
						}
					}
				}
				catch (CommunicateException)
				{
				}
				catch (NotSetConnectionParametersException)
				{
				}

				Thread.Sleep(1000);
			}
			while (MessagerServer != null && !MessagerServer.IsDisposed);
		}

		protected override void BeforeExit()
		{
			base.BeforeExit();
			CloseMessager();

			// Clearing the field lets the worker loop exit on its next check.
			MessagerServer = null;
		}

		/// <summary>
		/// Обработчик происходит пере сохранением конфигурации. Перезапускает мессагер. 
		/// Также выполняет работу родительского класса.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected override void Default_SettingsSaving(object sender, CustomSettingsSavingEventArgs args)
		{
			base.Default_SettingsSaving(sender, args);

			// Only a change to the port restarts the messaging server, once the login has started it
			// (the first start's settings come before). Other changes are handled by the base class.
			CustomProperty mesagerProp = args.ChangesProperties.Find(p => p.Name == "MessagerConnectionPort");
			if (mesagerProp != null && MessagerServer != null)
			{
				RestartMessager();
			}
		}

		/// <summary>
		/// Инициализация классов мессагера и его параметров.
		/// </summary>
		/// <returns></returns>
		protected override bool InitializeMesager()
		{
			return InitMessager();
		}

		/// <summary>
		/// Закрытие модуля мессагера на сервере.
		/// </summary>
		protected override void CloseMessager()
		{
            if (MessagerServer != null && !MessagerServer.IsDisposed)
            {
                MessagerServer.Close();
            }
		}
	}
}
