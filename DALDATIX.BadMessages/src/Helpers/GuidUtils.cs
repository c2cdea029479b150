/*
 * Converts a string to a Guid, returning Guid.Empty instead of throwing for null, empty or
 * unparsable input.
 */
using System;

namespace DALDATIX.BadMessages.Helpers
{
    public static class GuidUtils
    {
        public static Guid FromStringOrEmpty(string expectedGuid)
        {
            if (string.IsNullOrEmpty(expectedGuid))
            {
                return Guid.Empty;
            }
            try
            {
                return Guid.Parse(expectedGuid);
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
        }
    }
}
