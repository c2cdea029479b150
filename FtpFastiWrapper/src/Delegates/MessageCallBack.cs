using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Delegates
{
    /// <summary>
    /// Делегат обработки сообщений о состоянии передачи из файловой системы
    /// </summary>
    /// <param name="complete">Кол-во переданных байт</param>
    /// <param name="size">Размер сообщения</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void MessageCallBack(int complete, int size);
}
