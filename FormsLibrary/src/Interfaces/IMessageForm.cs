/*
 * Message form contract exposing the MessagerType and an untyped MessageContent; it is shown
 * modally or as an MDI child and raises SelectedSendMessage.
 */
using System.Windows.Forms;
using DALDATIX.Messager.Common.Enums;
using FormsLibrary.Helper;

namespace FormsLibrary.Interfaces
{
   public interface IMessageForm
   {
      event SelectedSendMessageEventHandler SelectedSendMessage;

      MessagerType MessagerType {get;}
      object MessageContent { get; }

      void Show();
      DialogResult ShowDialog();

      DialogResult DialogResult { get; }

      Form MdiParent { get; set; }

   }
}
