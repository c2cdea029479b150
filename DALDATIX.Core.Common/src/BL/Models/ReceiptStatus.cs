/*
 * Immutable pair of stage and status numbers with predefined Saved, Sent and Error values. It uses
 * value equality, so any instance holding the same pair compares equal to these values.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    public class ReceiptStatus : IEquatable<ReceiptStatus>
    {
        public ReceiptStatus(long stage, long status)
        {
            this.Stage = stage;
            this.Status = status;
        }

        public readonly long Stage;

        public readonly long Status;

        /// <summary>
        /// Sent and Error share stage 30 and differ only in status, 1 against 20.
        /// </summary>
        public static readonly ReceiptStatus Saved = new ReceiptStatus(1, 1);

        public static readonly ReceiptStatus Sent = new ReceiptStatus(30, 1);

        public static readonly ReceiptStatus Error = new ReceiptStatus(30, 20);

        public bool Equals(ReceiptStatus other)
        {
            // Guards against null itself, because it can be called directly with a null
            // ReceiptStatus and not only through the object overload.
            return !ReferenceEquals(other, null) && this.Stage == other.Stage && this.Status == other.Status;
        }

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (GetType() != other.GetType())
                return false;

            return Equals((ReceiptStatus)other);
        }

        /// <summary>
        /// Hashes the text "Stage/Status", e.g. "30/20" for Error, so equal pairs always hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Нужно чтобы два одинаковых объекта имели одинаковый хеш код
            return string.Format("{0}/{1}", Stage, Status).GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("Stage: {0}, Status: {1}", Stage, Status);
        }

        public static bool operator ==(ReceiptStatus left, ReceiptStatus right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if ((object)left == null || (object)right == null)
                return false;

            return left.Equals(right);
        }

        public static bool operator !=(ReceiptStatus left, ReceiptStatus right)
        {
            return !(left == right);
        }
    }
}
