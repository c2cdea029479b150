/*
 * Two-valued error kind where Exception is 0 and so is also the default value.
 */
using System;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;

namespace DALDATIX.DataManager.Common.Enums
{
    public enum ErrorType
    {
        Exception = 0,
        Information = 1
        
    }
}
