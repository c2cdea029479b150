using System;

namespace DALDATIX.Common.Enums
{
    /// <summary>
    /// Values match the Win32 MF_ constants passed as uFlags to RemoveMenu; they combine with
    /// bitwise OR.
    /// </summary>
    [Flags]
    public enum RemoveMenuFlags : int
    {
        /// <summary>
        /// The uPosition parameter gives the zero-based position of the new menu item. 
        /// </summary>
        MF_BYPOSITION = 0x00000400,

        /// <summary>
        /// This value must be specified if uPosition is the identifier of a pop-up menu (that is, if an item in the menu specified by hMenu has a submenu attached). Pop-up menus are destroyed before they are removed. 
        /// </summary>
        MF_REMOVE = 0x00001000,
    }
}
