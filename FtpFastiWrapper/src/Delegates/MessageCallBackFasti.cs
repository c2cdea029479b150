using System;
using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Delegates
{
    /// <summary>
    /// Делегат обработки сообщений о состоянии передачи из Фасти
    /// </summary>
    /// <param name="callBackHandle">Хэндл фасти</param>
    /// <param name="operationType">1-основная операция, иначе вспомогательная</param>
    /// <param name="commpleteSize">Размер переданной части документа</param>
    /// <param name="fullSize">Полный размер документа</param>
    /// <param name="description">Описание вспомогательной операции</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void MessageCallBackFasti2(IntPtr callBackHandle, int operationType, uint commpleteSize,
                                            uint fullSize, string description);
}
