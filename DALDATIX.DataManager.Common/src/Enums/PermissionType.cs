namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Тип разрешения
    /// </summary>
    public enum PermissionType
    {
    }
}
