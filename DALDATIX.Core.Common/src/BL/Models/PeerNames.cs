/*
 * Fixed peer name strings, kept as constants so every caller uses identical text.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public static class PeerNames
    {
        public const string WEB  = "WEB VELVAZO";
        public const string GARRONO  = "КФМ";
        public const string RV   = "Ручной ввод";
    }
}
