/*
 * Groups enums for the values held in directories, each with Unknown = -1 as the fallback for a
 * missing code.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public static class DirectoryValueEnums
    {
        public enum ClientSFMType
        {
            Unknown = -1,
            Company = 1,
            Person = 2,
            Businessman = 3,
        }

        /// <remarks>
        /// Фактически не DirectoryValueEnums
        /// </remarks>
        public enum FM1MessageKind
        {
            Unknown = -1,
            New = 1,
            Adjustment = 2,
            Modification = 3,
        }

        /// <summary>
        /// RegistrationRequest.Kind maps a null KindCode to Unknown and casts any other number
        /// straight into this enum, even one with no named member.
        /// </summary>
        public enum RegistrationRequestKind
        {
            Unknown = -1,
            New = 1,
            Adjustment = 2,
            Modification = 3,
        }
    }
}
