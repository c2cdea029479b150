using System;
using System.Net;
using System.Threading;
using ConfigurationHandler.Events;
using ConfigurationHandler.Helper;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Logics;
using DALDATIX.Messager.Client;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Events;
using DALDATIX.Messager.Common.Exceptions;

namespace DALDATIX.Common
{
	/// <summary>
	/// Startup base for the client workstation. It connects to the messaging server of the
	/// administrator workstation at MessagerIpAddress:MessagerConnectionPort and keeps
	/// reconnecting while the module runs.
	/// </summary>
	public abstract class ClientArmCore : Core
	{
		protected MessagerClient MessagerClient = null;

		protected DocumentCache DocumentCache { get; set; }

		protected TransportLoggerLogic TransportLoggerLogic { get; set; }

		protected override ConnectionParameters MessagerConnectionParameters
		{
			get
			{
				IPAddress ip;
				Int32 port;

				// Null when the server address or port cannot be parsed; Connect then throws
				// NotSetConnectionParametersException and the runner tries again later.
				if (IPAddress.TryParse(Config.MessagerIpAddress, out ip) && Int32.TryParse(Config.MessagerConnectionPort, out port))
				{
					return new ConnectionParameters(CurrentOrganisationName, ip, port);
				}
				return null;
			}
		}

		/// <summary>
		/// Обработчик события - соединение с сервером установлено.
		/// </summary>
		protected abstract void ConnectionEstablished(EventArgs e);

		/// <summary>
		/// Обработчик события - соединение с сервером потеряно.
		/// </summary>
		protected abstract void ConnectionClosed(EventArgs e);

		protected override bool InitializeMesager()
		{
			MessagerClient = new MessagerClient(MessagerConnectionParameters);
			MessagerClient.ConnectionEstablished += (sender, e) => ConnectionEstablished(e);
			MessagerClient.ConnectionClosed += (sender, e) => ConnectionClosed(e);
			MessagerClient.MessageReceived += (sender, e) => MessageReceived(e);

			MessagerWorker = new Thread(MessagerRunner);
			MessagerWorker.IsBackground = true;
			MessagerWorker.Start();
			return true;
		}

		/// <summary>
		/// Функция для работы бэкграунд воркера: подключается к серверу, пока клиент не закрыт.
		/// </summary>
		protected override void MessagerRunner()
		{
			var client = MessagerClient;
			while (client != null && !client.IsDisposed)
			{
				try
				{
					if (!client.Connected)
					{
						client.Connect();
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
		}

		protected override void CloseMessager()
		{
			if (MessagerClient != null && !MessagerClient.IsDisposed)
			{
				MessagerClient.Close();
			}
		}

		protected override void RestartMessager()
		{
			CloseMessager();
			InitializeMesager();
		}

		protected override void BeforeExit()
		{
			base.BeforeExit();
			CloseMessager();
			MessagerClient = null;
		}

		/// <summary>
		/// A changed server address or port reconnects the messenger, once the login has started it.
		/// </summary>
		protected override void Default_SettingsSaving(object sender, CustomSettingsSavingEventArgs args)
		{
			base.Default_SettingsSaving(sender, args);

			CustomProperty mesagerProp = args.ChangesProperties.Find(p => p.Name == "MessagerConnectionPort" || p.Name == "MessagerIpAddress");
			if (mesagerProp != null && MessagerClient != null)
			{
				RestartMessager();
			}
		}
	}
}
