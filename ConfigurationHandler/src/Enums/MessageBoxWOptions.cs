using System;

namespace ConfigurationHandler.Enums
{
    /// <summary>
    ///   Options for the underlying API `MessageBoxW`.
    ///   The table below is taken from http://msdn.microsoft.com/en-us/library/windows/desktop/ms645505(v=vs.85).aspx
    /// </summary>
    [Flags]
    public enum MessageBoxWOptions : uint
    {
        //Composition of how a button and icon is shown
        /// <summary>
        ///   The message box contains one push button: OK. This is the default.
        /// </summary>
        /// <remarks>
        ///   If you specify any grouping of messages, such as <see cref = "YesNoCancel" />, <see cref = "IconHand" />, <see cref = "DefButton2" />, <see cref = "ApplicationModal" />, <see cref = "Help" />, <see cref = "RTLReading" />,
        ///   do not specify zero(0), which would be the default for. Instead, specify a non-zero value such as `MB_OK|MB_ICONHAND|MB_DEFBUTTON2|MB_APPLMODAL|MB_HELP|MB_RTLREADING`.
        /// </remarks>
        Ok = 0,
        /// <summary>
        ///   The message box contains two push buttons: OK and Cancel.
        /// </summary>
        OkCancel = 1,
        /// <summary>
        ///   The message box contains three push buttons: Abort, Retry, and Ignore.
        /// </summary>
        AbortRetryIgnore = 2,
        /// <summary>
        ///   The message box contains three push buttons: Yes, No, and Cancel.
        /// </summary>
        YesNoCancel = 3,
        /// <summary>
        ///   The message box contains two push buttons: Yes and No.
        /// </summary>
        YesNo = 4,
        /// <summary>
        ///   The message box contains two push buttons: Retry and Cancel.
        /// </summary>
        RetryCancel = 5,
        /// <summary>
        ///   <b> Windows 2000/XP: </b> The message box contains three push buttons: Cancel, Try Again, Continue. Use this message box type instead of `MB_ABORTRETRYIGNORE`.
        /// </summary>
        CancelTryContinue = 6,
        /// <summary>
        ///   An icon consisting of a red circle with a white X appears in the message box.
        /// </summary>
        IconHand = 16,
        /// <summary>
        ///   A question-mark icon appears in the message box.
        /// </summary>
        IconQuestion = 32,
        /// <summary>
        ///   An exclamation-point icon appears in the message box.
        /// </summary>
        IconExclamation = 48,
        /// <summary>
        ///   An icon consisting of a lowercase letter 'i' in a circle appears in the message box.
        /// </summary>
        IconAsterisk = 64,
        /// <summary>
        ///   <b> Windows XP: </b> An icon, corresponding to the icon in the message box, is beeped.
        /// </summary>
        UserIcon = 128,
        /// <summary>
        ///   An exclamation-point icon appears in the message box.
        /// </summary>
        IconWarning = IconExclamation,
        /// <summary>
        ///   An icon consisting of a red circle with a white X appears in the message box.
        /// </summary>
        IconError = IconHand,
        /// <summary>
        ///   An icon consisting of a lowercase letter  'i' in a circle appears in the message box.
        /// </summary>
        IconInformation = IconAsterisk,
        /// <summary>
        ///   An icon consisting of a red circle with a white X appears in the message box.
        /// </summary>
        IconStop = IconHand,

        //Composition for which button is the default
        /// <summary>
        ///   The first button is the default button.<br />
        ///   <i>
        ///     <b> Note: </b> The first button is the default button already, unless <see cref = "DefButton2" />, <see cref = "DefButton3" />, or <see cref = "DefButton4" /> is specified.
        ///   </i>
        /// </summary>
        DefButton1 = 0x0,
        /// <summary>
        ///   The second button is the default button.
        /// </summary>
        DefButton2 = 0x100,
        /// <summary>
        ///   The third button is the default button.
        /// </summary>
        DefButton3 = 0x200,
        /// <summary>
        ///   The fourth button is the default button.
        /// </summary>
        DefButton4 = 0x300,

        /// <summary>
        ///   <b> Windows 95/98/Me, Windows NT 4.0 and later: </b> Specifies that the system displays a message. The user must respond to the message box before continuing work in the window identified by the hWnd parameter. However, the user can move to the windows of other threads and work in those windows.
        /// </summary>
        ApplicationModal = 0x0,
        /// <summary>
        ///   <b> Windows 95/98/Me, Windows NT 4.0 and later: </b> Same as <see cref = "ApplicationModal" /> except that the message box has the <b> WS_EX_TOPMOST </b> style. Use system-modal message boxes to notify the user of serious, potentially damaging errors that require immediate attention (for example, running out of memory). This flag has no effect on the user's ability to interact with windows other than those associated with hWnd.
        /// </summary>
        SystemModal = 0x1000,
        /// <summary>
        ///   <b> Windows 95/98/Me, Windows NT 4.0 and later: </b> Same as MB_APPLMODAL except that all the top-level windows belonging to the current thread are disabled if the hWnd parameter is NULL. Use this flag when the calling application or library does not have a window handle available but still needs to prevent input to other windows in the current application without suspending other applications.
        /// </summary>
        TaskModal = 0x2000,
        /// <summary>
        ///   <b> Windows 2000 SP1:</b> Adds a Help button to the message box. Choosing the Help button or pressing F1 generates a Help event.
        /// </summary>
        Help = 0x4000,
        /// <summary>
        ///   <b> Windows 4.0: </b> The message box returns to the current foreground window (in effect, bringing its associated application to the foreground) after the user chooses OK or Cancel, or presses ESC to dismiss the message box. If neither <see cref = "SetForeground" /> nor <see cref = "NoFocus" /> is specified: the message box is always displayed in the foreground and focus is set to one of the message box's buttons. If the calling thread does not have foreground access rights, the system uses heuristics to decide how to restore the foreground activation, based on what messages the calling thread has sent recently to the foreground thread. If either <see cref = "SetForeground" /> or <see cref = "NoFocus" /> is specified: the message box returns focus to the original foreground window, which the system restores to the foreground regardless of os foreground lock time-out.
        /// </summary>
        NoFocus = 0x8000,
        /// <summary>
        ///   <b> Windows 4.0: </b> The message box returns focus to the original foreground window, which the system restores to the foreground regardless of os foreground lock time-out.
        /// </summary>
        SetForeground = 0x10000,
        /// <summary>
        ///   Reserved for system use.
        /// </summary>
        DefaultDesktopOnly = 0x20000,
        /// <summary>
        ///   The message box is created with the WS_EX_TOPMOST window style.
        /// </summary>
        Topmost = 0x40000,
        /// <summary>
        ///   The text is right-justified.
        /// </summary>
        Right = 0x80000,
        /// <summary>
        ///   Windows 98/Me, Windows 2000/: Displays message and caption text using right-to-left reading order on Hebrew and Arabic systems. Even on such systems, the message box is displayed using standard reading order on non-Hebrew and non-Arabic systems. On non-Hebrew/Arabic systems, passing <see cref = "RTLReading" /> to this API results in output that by default is the top line of a message box will be the first line of text in the message box's <b lang="ExportText" /> and use left to right reading order for that line's characters. The second line of text, if there is one, should then follow(below) it.
        /// </summary>
        RTLReading = 0x100000,
    }
}
