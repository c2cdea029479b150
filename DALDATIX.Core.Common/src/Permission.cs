/*
 * A permission identified by a string ID, with equality and hashing based on the ID alone. The
 * constructor is protected, so instances come only from subclasses.
 */
using System;

namespace DALDATIX.Core.Common
{
    /// <summary>Разрешение</summary>
    public class Permission : IEquatable<Permission>
    {
        /// <summary>Идентификатор разрешения в системе, который используется в логике приложения</summary>
        public string ID { get; private set; }

        protected Permission(string id) { ID = id; }

        /// <summary>
        /// String equality is ordinal and case-sensitive, so "Read" and "read" are different
        /// permissions.
        /// </summary>
        public bool Equals(Permission obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            return this.ID == obj.ID;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            // Objects that are not a Permission return false, and any two subclasses with the same
            // ID are equal.
            if (ReferenceEquals(obj as Permission, null))
                return false;

            return this.Equals((Permission)obj);
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("ID: {0}", this.ID);
        }

        /// <summary>
        /// Two nulls are equal, and a null compared with an instance is not.
        /// </summary>
        public static bool operator ==(Permission left, Permission right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;

            return left.Equals(right);
        }

        public static bool operator !=(Permission left, Permission right)
        {
            return !(left == right);
        }
    }
}
