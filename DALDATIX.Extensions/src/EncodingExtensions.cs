/*
 * Re-encodes a string by converting its bytes from one Encoding to another and decoding them
 * again.
 */
using System.Text;

namespace DALDATIX.Extensions
{
    public static class EncodingExtensions
    {
        public static string Convert(this Encoding sourceEncoding, Encoding destinationEncoding, string text)
        {
            var sourceBytes = sourceEncoding.GetBytes(text);
            // Characters the destination cannot represent go through its fallback, so the returned
            // text may differ.
            var destinationBytes = Encoding.Convert(sourceEncoding, destinationEncoding, sourceBytes);
            return destinationEncoding.GetString(destinationBytes);
        }
    }
}
