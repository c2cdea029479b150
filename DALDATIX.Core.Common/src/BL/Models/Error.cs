/*
 * Immutable error value holding a code and two names. Equality and hashing use Code only, and code
 * 0 counts as empty.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    public struct Error : IEquatable<Error>
    {
        public readonly long Code;
        public readonly string Name;
        public readonly string NameKz;

        public Error(long code, string name, string nameKz)
        {
            this.Code = code;
            this.Name = name;
            this.NameKz = nameKz;
        }

        public bool IsEmpty
        {
            get { return Code == 0; }
        }

        /// <summary>
        /// The names are ignored, so two errors with the same code but different texts are equal.
        /// </summary>
        public bool Equals(Error other)
        {
            return this.Code == other.Code;
        }

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (GetType() != other.GetType())
                return false;

            return Equals((Error)other);
        }

        public override int GetHashCode()
        {
            return Code.GetHashCode();
        }

        /// <summary>
        /// Formats the code and Name only, e.g. "12 - text"; NameKz is not shown.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", Code, Name);
        }

        public static bool operator ==(Error left, Error right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if ((object)left == null || (object)right == null)
                return false;

            return left.Equals(right);
        }

        public static bool operator !=(Error left, Error right)
        {
            // Defined through == so the two operators always give opposite answers.
            return !(left == right);
        }
    }
}
