/*
 * Turns raw certificate bytes into a Quittance, and the generic overload returns a caller-chosen
 * Quittance subtype.
 */
namespace DALDATIX.Crypto.TumarCrypto.Interfaces
{
    using DALDATIX.Crypto.TumarCrypto.Services;

    public interface ICertificateService
    {
        Quittance Process(byte[] certificate);
        TQuittance Process<TQuittance>(byte[] certificate) where TQuittance : Quittance;
    }
}
