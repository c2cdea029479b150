/*
 * Predefined Role instances in two nested groups, SFM and GARRONO, created once as static readonly
 * fields.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>Системные роли пользователей</summary>
    public static class SystemRoles
    {
        /// <summary>
        /// SFM role IDs are 2, 4 and 8. GARRONO IDs are powers of two from 4 to 128.
        /// </summary>
        public static class SFM
        {
            /// <summary>
            /// Equality goes by ID and not by reference, so a Role built elsewhere with id 2 equals
            /// Operator whatever its name.
            /// </summary>
            public static readonly Role Operator = new Core.Common.BL.Models.Role(
                id: 2, 
                name: "Оператор ввода"
            );

            public static readonly Role Responsible = new Core.Common.BL.Models.Role(
                id: 4, 
                name: "Ответственное лицо"
            );

            public static readonly Role SFMApplicationManager = new Core.Common.BL.Models.Role(
                id: 8, 
                name: "Администратор приложения"
            );
        }

        /// <summary>
        /// GARRONO IDs 4 and 8 repeat the SFM IDs of Responsible and SFMApplicationManager. Because
        /// Role compares by ID only, SFM.Responsible == GARRONO.DataCollectionOperator is true, and
        /// a HashSet&lt;Role&gt; cannot hold both roles, since group membership is not part of a
        /// role's identity.
        /// </summary>
        public static class GARRONO
        {
            public static readonly Role DataCollectionOperator = new Core.Common.BL.Models.Role(
                id: 4, 
                name: "Оператор сбора данных"
            );

            public static readonly Role AccessRightsAdministrator = new Core.Common.BL.Models.Role(
                id: 8, 
                name: "Администратор прав доступа"
            );
            
            public static readonly Role Analyst = new Core.Common.BL.Models.Role(
                id: 16, 
                name: "Аналитик"
            );
            
            public static readonly Role Manager = new Core.Common.BL.Models.Role(
                id: 32, 
                name: "Менеджер"
            );
            
            public static readonly Role GARRONOApplicationManager = new Core.Common.BL.Models.Role(
                id: 64, 
                name: "Администратор приложений КФМ"
            );
            
            public static readonly Role SecurityAdministrator = new Core.Common.BL.Models.Role(
                id: 128, 
                name: "Администратор безопасности"
            );
        }
    }
}
