/*
 * Transport channels used by TransportMessage and ITransportService, numbered implicitly from 0.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    public enum TransportType
    {
        Fasti,
        BD,
        WebSfm,
        FileSystem,
        Vista,
        WebSfmFM2,
    }
}
