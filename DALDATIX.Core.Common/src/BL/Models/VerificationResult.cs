/*
 * Holds the result of verifying a message: a fixed error code, a timestamp, a flag for whether
 * processing may go on, and two error texts (Error and ErrorKz) that grow with each added error.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    public class VerificationResult
    {
        private const string Delimiter = "\n";

        public long ErrorCode { get; private set; }

        public string Error { get; private set; }

        public string ErrorKz { get; private set; }

        /// <summary>
        /// The constructor sets this to false, so callers must set it to true themselves.
        /// </summary>
        public bool CanContinue { get; set; }

        public DateTime TimeStamp { get; set; }

        public VerificationResult(long errorCode, DateTime timeStamp)
        {
            ErrorCode = errorCode;
            CanContinue = false;
            TimeStamp = timeStamp;
        }

        /// <summary>
        /// The first call sets both texts and later calls append each on a new line, so adding
        /// ("A","a") and then ("B","b") gives "A\nB" and "a\nb". Only Error is checked, so if
        /// errorKz was null on the first call, ErrorKz later starts with "\n".
        /// </summary>
        public void AddError(string error, string errorKz)
        {
            if (string.IsNullOrEmpty(Error))
            {
                Error = error;
                ErrorKz = errorKz;
            }
            else
            {
                Error += string.Format("{1}{0}", error, Delimiter);
                ErrorKz += string.Format("{1}{0}", errorKz, Delimiter);
            }
        }

        public override string ToString()
        {
            return string.Format("[{0}] {1}", ErrorCode, Error);
        }
    }
}
