/*
 * Splits a 64-bit timestamp into low and high 32-bit halves.
 */
namespace DALDATIX.Crypto.Structs
{
    public struct FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }
}
