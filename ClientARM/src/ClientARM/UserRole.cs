using DALDATIX.DataManager.Common.Enums;

namespace ClientARM
{
    /// <summary>
    /// Роли клиентского модуля в наборе ModuleRole.
    /// </summary>
    internal static class UserRole
    {
        /// <summary>
        /// Пользователь транспорта: отправляет и получает документы.
        /// </summary>
        public const ModuleRole TransportUser = ModuleRole.CanSend;
    }
}
