/*
 * Result and operation codes plus three handler signatures, for directory loading, ORA user
 * loading and fill completion.
 */
namespace FormsLibrary.Helper
{
   /// <summary>
   /// Empty is 0, then Ok 1 through Error 5 by implicit numbering, matching
   /// RegisterUserFormGetORAUsersResult value for value.
   /// </summary>
   public enum RegisterUserFormFillCompleteResult
   { Empty = 0, Ok, DBConnectError, DBLogicError, DBError, Error };

   public enum RegisterUserFormFillCompleteOperationType 
   { Save = 0, Update };

   public enum RegisterUserFormGetORAUsersResult
   { Empty = 0, Ok, DBConnectError, DBLogicError, DBError, Error };
   
   public delegate void RegisterUserFormGetDirectoriesEventHandler(object sender, RegisterUserFormGetDirectoriesEventArgs args);
   public delegate void RegisterUserFormGetORAUsersEventHandler(object sender, RegisterUserFormGetORAUsersEventArgs args);
   public delegate void RegisterUserFormFillCompleteEventHandler(object sender, RegisterUserFormFillCompleteEventArgs args);
}
