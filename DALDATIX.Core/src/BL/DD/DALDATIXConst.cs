namespace DALDATIX.Core.BL.DD.Constant
{
    /// <summary>
    /// Номер последней версии заявки на регистрацию (RegistrationRequestViewModel_v3).
    /// </summary>
    public static class DALDATIXConst
    {
        public const int LAST_VERSION_NUMBER = 3;
    }
}
