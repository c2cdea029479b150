/*
 * Holds three payloads for a user registration form. One is the fill-complete result for a single
 * IUser, one is a directory request for a StaticDirectoryType, and one is a request for
 * IOracleUser entries. Each has writable Result and Error properties. The two list-carrying
 * classes hold null lists until one is assigned.
 */
using System;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper 
{
    public class RegisterUserFormFillCompleteEventArgs : EventArgs
    {
        #region Fields

        private readonly IUser user;

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor is internal, so only this assembly can create the object. Result,
        /// OperationType and Error start at their defaults and can be set afterwards.
        /// </summary>
        internal RegisterUserFormFillCompleteEventArgs(IUser user)
        {
            this.user = user;
        }

        #endregion

        #region Properties

        public IUser User
        {
            get { return user; }
        }


        public RegisterUserFormFillCompleteResult Result
        {
            get; 
            set;
        }

        public RegisterUserFormFillCompleteOperationType OperationType
        {
            get; 
            set;
        }

        public IError Error
        {
            get; 
            set;
        }

        #endregion
    }

    public class RegisterUserFormGetDirectoriesEventArgs : EventArgs
    {
        #region Constructors

        /// <summary>
        /// Both constructors preset Result to Empty. DirectoryType stays at its enum default when
        /// the parameterless constructor is used.
        /// </summary>
        public RegisterUserFormGetDirectoriesEventArgs()
        {
            Result = RegisterUserFormFillCompleteResult.Empty;
        }

        public RegisterUserFormGetDirectoriesEventArgs(StaticDirectoryType directoryType)
        {
            Result = RegisterUserFormFillCompleteResult.Empty;
            DirectoryType = directoryType;
        }

        #endregion

        #region Properties

        public StaticDirectoryType DirectoryType { get; set; }

        public System.Collections.Generic.List<IStaticDirectoryItem> Directories { get; set; }

        public RegisterUserFormFillCompleteResult Result { get; set; }

        public IError Error { get; set; }

        #endregion
    }

    /// <summary>
    /// This class has no constructor, so every property starts at its default: null for the list
    /// and the error, and the zero value for both enums.
    /// </summary>
    public class RegisterUserFormGetORAUsersEventArgs : EventArgs
    {
        #region Properties

        public System.Collections.Generic.List<IOracleUser> OracleUsers { get; set; }

        public RegisterUserFormGetORAUsersResult Result { get; set; }

        public IError Error { get; set; }

        public RegisterUserFormFillCompleteOperationType OperationType { get; set; }

        #endregion
    }
}
