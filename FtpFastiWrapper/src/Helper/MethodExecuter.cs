/*
 * Runs a delegate and normalises whatever it throws into ClientVistaException, so callers of the
 * clients see a single exception type. A FunctionHelperException is translated by its
 * ExceptionType into a prefixed message. A ClientVistaException passes through unchanged. Any
 * other exception is rewrapped, keeping only its message.
 */
using System;
using FtpFastiWrapper.Delegates;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;
using Action = FtpFastiWrapper.Delegates.Action;

namespace FtpFastiWrapper.Helper
{
    internal static class MethodExecuter
    {
        public static TResult Execute<TResult>(Delegates.Func<TResult> func)
        {
            try
            {
                return func();
            }
            catch (FunctionHelperException ex)
            {
                throw new ClientVistaException(BuildExceptionMessage(ex));
            }
            catch (ClientVistaException)
            {
                // Without this clause the general catch below would rewrap the exception and lose
                // its original stack trace.
                throw;
            }
            catch (Exception ex)
            {
                // Only the message survives; the original exception is not attached as the inner
                // exception.
                throw new ClientVistaException(ex.Message);
            }
        }

        /// <summary>
        /// Applies the same translation as the generic overload, for delegates that return nothing.
        /// </summary>
        public static void Execute(Action action)
        {
            try
            {
                action();
            }
            catch (FunctionHelperException ex)
            {
                throw new ClientVistaException(BuildExceptionMessage(ex));
            }
            catch (ClientVistaException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ClientVistaException(ex.Message);
            }
        }

        public static String BuildExceptionMessage(FunctionHelperException functionHelperException)
        {
            String exception;
            // The three library-loading cases get a descriptive prefix in front of the original
            // message. Any other type returns the message unchanged.
            switch (functionHelperException.Type)
            {
                case ExceptionType.LibNotLoaded:
                    exception = "Библиотека не загржуена " + functionHelperException.Message;
                    break;
                case ExceptionType.LibNotFound:
                    exception = "Библиотека не найдена " + functionHelperException.Message;
                    break;
                case ExceptionType.FuncNotFound:
                    exception = "Функция в библиотеке не найдена " + functionHelperException.Message;
                    break;
                default:
                    exception = functionHelperException.Message;
                    break;
            }
            return exception;
        }
    }
}
