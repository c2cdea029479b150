/*
 * Adds a Timestamp that TspQuittanceParser fills, apart from the inherited TimeStamp.
 */
using System;

namespace DALDATIX.Crypto.TumarCrypto.Services
{
    public class TspQuittance : Quittance
    {
        public DateTime Timestamp { get; set; }
    }
}
