/*
 * Holds a contact person's name, position, phone and e-mail, with value equality. Equality,
 * hashing and IsEmpty use only the FIO and those three strings, so IndividualNumber and
 * Certificate never affect them. ToString joins the filled parts with spaces, and GetHashCode
 * formats the FIO through its own ToString.
 */
using System;
using System.Linq;
using System.Text;

namespace DALDATIX.Core.Common.BL.Models
{
    public class Responsible : IEquatable<Responsible>
    {
        public Responsible()
        {
            // Starts with an empty FIO so that IsEmpty and ToString can read FIO.IsEmpty without a
            // null check.
            FIO = new FIO();
        }

        public Responsible(FIO fio, string position, string phone, string email)
        {
            // fio is stored as given and should be non-null, since IsEmpty and ToString read
            // FIO.IsEmpty.
            this.FIO = fio;
            Position = position;
            Phone = phone;
            Email = email;
        }

        public string Email { get; set; }

        public FIO FIO { get; set; }

        public string Phone { get; set; }

        public string Position { get; set; }

        public string IndividualNumber { get; set; }

        public Certificate Certificate { get; set; }


        public bool IsEmpty
        {
            get { return this.FIO.IsEmpty && string.IsNullOrEmpty(Position) && string.IsNullOrEmpty(Phone) && string.IsNullOrEmpty(Email); }
        }

        public bool Equals(Responsible other)
        {
            // The FIO values are compared with FIO's overloaded ==, so separate FIO objects with
            // equal parts match, and two null FIOs match as well.
            return this.FIO == other.FIO && Position == other.Position && Phone == other.Phone && Email == other.Email;
        }

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (GetType() != other.GetType())
                return false;

            return Equals((Responsible)other);
        }

        public override int GetHashCode()
        {
            // For example, an FIO with last name X and first name Y, position P, phone 1 and
            // e-mail E hashes the text "X Y/P/1/E".
            return string.Format("{0}/{1}/{2}/{3}", FIO, Position, Phone, Email).GetHashCode();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // The flag is set only by FIO and Position, so whether a space comes before Phone or
            // Email depends on whether either of those two was written.
            bool isNameCntatenated = false;
            if(!this.FIO.IsEmpty)
            {
                sb.Append(FIO);
                isNameCntatenated = true;
            }
            if(!string.IsNullOrEmpty(Position))
            {
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(Position);
                isNameCntatenated = true;
            }
            if(!string.IsNullOrEmpty(Phone))
            {
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(Phone);
            }
            if(!string.IsNullOrEmpty(Email))
            {
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(Email);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Переопределенный оператор "==", нужен для проверки двух экземпляров данного класса
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(Responsible left, Responsible right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if ((object)left == null || (object)right == null)
                return false;

            return left.Equals(right);
        }

        /// <summary>
        /// Переопределенный оператор "!=", нужен для проверки двух экземпляров данного класса
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(Responsible left, Responsible right)
        {
            return !(left == right);
        }
    }
}
