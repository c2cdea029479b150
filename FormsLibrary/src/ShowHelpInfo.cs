using System.Windows.Forms;

namespace FormsLibrary
{
    /// <summary>
    /// Opens the product's help file at the entry for the given form.
    /// </summary>
    public static class ShowHelpInfo
    {
        /// <summary>
        /// The help file is chosen by product name; an unlisted product opens no help.
        /// </summary>
        public static void GetHelp(Control parent, string formName)
        {
            string helpFile;
            switch (Application.ProductName)
            {
                case "SFM.AdminARM":
                    helpFile = @"help\sfmadminhelp.chm";
                    break;
                case "SFM.ClientARM":
                    helpFile = @"help\sfmclienthelp.chm";
                    break;
                case "OFM.AdminARM":
                    helpFile = @"help\kfmadminhelp.chm";
                    break;
                case "OFM.ClientARM":
                    helpFile = @"help\kfmclienthelp.chm";
                    break;
                default:
                    return;
            }
            Help.ShowHelp(parent, helpFile, HelpNavigator.KeywordIndex, formName);
        }
    }
}
