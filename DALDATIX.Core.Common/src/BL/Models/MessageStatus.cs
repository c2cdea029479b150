/*
 * An immutable value that pairs a processing stage with a status within that stage, compared by
 * both numbers. RegistrationRequest.Statuses defines named instances of it.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    public struct MessageStatus : IEquatable<MessageStatus>
    {
        public readonly long Stage;
        public readonly long Status;
        public MessageStatus(long stage, long status)
        {
            this.Stage = stage;
            this.Status = status;
        }

        /// <summary>
        /// default(MessageStatus) is (0, 0), so IsEmpty separates an unset status from a real one.
        /// </summary>
        public bool IsEmpty { get { return Stage == 0 && Status == 0; } }

        public bool Equals(MessageStatus other)
        {
            return Stage == other.Stage && Status == other.Status;
        }

        public override bool Equals(object other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // Boxed values of any other type are rejected, so a boxed long or another struct never
            // equals a MessageStatus.
            if (GetType() != other.GetType())
                return false;

            return Equals((MessageStatus)other);
        }

        public override int GetHashCode()
        {
            // The hash comes from the text "stage/status", so (50, 1) hashes "50/1" and values
            // that are equal under Equals always hash alike.
            return string.Format("{0}/{1}", Stage, Status).GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("Stage: {0}, Status: {1}", Stage, Status);
        }

        /// <summary>
        /// The result comes down to the Stage and Status comparison in Equals.
        /// </summary>
        public static bool operator ==(MessageStatus left, MessageStatus right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;

            return left.Equals(right);
        }

        public static bool operator !=(MessageStatus left, MessageStatus right)
        {
            return !(left == right);
        }
    }
}
