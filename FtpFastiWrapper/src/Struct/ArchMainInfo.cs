using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Основная информация об архиве, заполняется библиотекой в GetMainInfo; поля никто не читает
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ArchMainInfo
    {
    }
}
