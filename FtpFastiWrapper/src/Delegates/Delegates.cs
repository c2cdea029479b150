/*
 * Parameterless Action and Func delegates that code importing this namespace uses instead of
 * System's.
 */
using System;

namespace FtpFastiWrapper.Delegates
{
    // ReSharper disable InconsistentNaming
    internal delegate void Action();
    internal delegate TResult Func<out TResult>();

}
