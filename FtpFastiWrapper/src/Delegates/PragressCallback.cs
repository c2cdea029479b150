using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Delegates
{
    /// <summary>
    /// Делегат обработки сообщений о состоянии обработки файла в архиве
    /// </summary>
    /// <param name="handle">Хэндл архива</param>
    /// <param name="currentFileName">Имя текущего файла</param>
    /// <param name="fullSize">Полный размер файла</param>
    /// <param name="processedSize">Размер обработанной часте файла</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ProgressCallback(System.IntPtr handle, string currentFileName, uint fullSize, uint processedSize);
}
