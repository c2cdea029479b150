using System;
using System.Net;
using System.Threading;
using ConfigurationHandler.Events;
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
	/// administrator workstation and keeps the document cache and the transport log.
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

				// Address and port of the messaging server from the settings; null while they are not set.
				if (IPAddress.TryParse(Config.MessagerIpAddress, out ip) && Int32.TryParse(Config.MessagerConnectionPort, out port))
				{
					return new ConnectionParameters(CurrentOrganisationName, ip, port);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Соединение с сервером установлено.
		/// </summary>
		protected abstract void ConnectionEstablished(EventArgs e);

		/// <summary>
		/// Соединение с сервером потеряно.
		/// </summary>
		protected abstract void ConnectionClosed(EventArgs e);

		/// <summary>
		/// Инициализация работы с мессагером.
		/// </summary>
		protected override bool InitializeMesager()
		{
			MessagerClient = new MessagerClient(MessagerConnectionParameters);
			MessagerClient.ConnectionEstablished += (sender, e) => ConnectionEstablished(e);
			MessagerClient.ConnectionClosed += (sender, e) => ConnectionClosed(e);
			MessagerClient.MessageReceived += (sender, e) => MessageReceived(e);

			// The worker connects, and reconnects after the connection is lost, until the client is closed.
			MessagerWorker = new Thread(MessagerRunner);
			MessagerWorker.IsBackground = true;
			MessagerWorker.Start();
			return true;
		}

		/// <summary>
		/// Функция для работы бэкграунд воркера.
		/// </summary>
		protected override void MessagerRunner()
		{
			MessagerClient client = MessagerClient;
			do
			{
				try
				{
					lock (Locker)
					{
						if (!client.IsDisposed && !client.Connected)
						{
							client.Connect();
						}
					}
				}
				catch (CommunicateException)
				{
				}
				catch (NotSetConnectionParametersException)
				{
				}
				catch (MessageCastException)
				{
				}

				Thread.Sleep(1000);
			}
			while (!client.IsDisposed);
		}

		/// <summary>
		/// Закрытие соединения с сервером мессагера.
		/// </summary>
		protected override void CloseMessager()
		{
			if (MessagerClient != null && !MessagerClient.IsDisposed)
			{
				MessagerClient.Close();
			}
		}

		/// <summary>
		/// Перезапускает мессагер
		/// </summary>
		protected override void RestartMessager()
		{
			CloseMessager();
			InitializeMesager();
		}

		protected override void BeforeExit()
		{
			base.BeforeExit();
			CloseMessager();
		}

		/// <summary>
		/// Перед сохранением конфигурации: смена адреса или порта сервера перезапускает мессагер.
		/// </summary>
		protected override void Default_SettingsSaving(object sender, CustomSettingsSavingEventArgs args)
		{
			base.Default_SettingsSaving(sender, args);

			if (args.ChangesProperties.Find(p => p.Name == "MessagerConnectionPort" || p.Name == "MessagerIpAddress") != null)
			{
				RestartMessager();
			}
		}
	}
}
