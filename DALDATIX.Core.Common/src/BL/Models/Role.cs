/*
 * A role identified by a numeric ID, with a display name. Equality and hashing use only the ID, so
 * two roles with the same ID and different names are equal, and a HashSet<Role> such as User.Roles
 * keeps just one of them.
 */
using System;

namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>Роль</summary>
    public class Role : IEquatable<Role>
    {
        /// <summary>ID роли</summary>
        public long ID { get; private set; }

        /// <summary>Наименование роли</summary>
        public string Name { get; private set; }

        public Role(long id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        public bool Equals(Role obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            return this.ID == obj.ID;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            // Any object that is not a Role returns false here, while subclasses of Role pass and
            // are compared by ID.
            if (ReferenceEquals(obj as Role, null))
                return false;

            return this.Equals((Role)obj);
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("ID: {0}, Name: {1}", this.ID, this.Name);
        }

        /// <summary>
        /// Two nulls are equal through the reference check, and a null compared with an instance is
        /// unequal.
        /// </summary>
        public static bool operator ==(Role left, Role right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (!ReferenceEquals(left, null) && !ReferenceEquals(right, null))
                return left.Equals(right);
            else
                return false;
        }

        public static bool operator !=(Role left, Role right)
        {
            return !(left == right);
        }
    }
}
