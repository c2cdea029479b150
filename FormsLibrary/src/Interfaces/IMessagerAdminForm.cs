/*
 * Admin form contract: a settable callback returns the selected clients, SelectedClients exposes
 * them, ShowMessageForm signals a request, and IsDisposed reports form state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.Messager.Common;
using FormsLibrary.Helper;

namespace FormsLibrary.Interfaces
{
	public interface IMessagerAdminForm
	{
      event EventHandler ShowMessageForm;
      GetSelectedClients GetterSelectedClients { get; set; }

      List<ClientInfo> SelectedClients { get; }

      bool IsDisposed { get; }
		void Show();

		Form MdiParent { get; set; }
	}
}
