/*
 * Copies a string's UTF-16 code units into a byte array, two bytes per char, in the machine's byte
 * order.
 */
using System;

namespace DALDATIX.Core.BL.Extensions
{
	public static class StringExtensions
	{
		public static byte[] ToByteArray(this string str)
		{
			byte[] bytes = new byte[str.Length * sizeof(char)];
			Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
			return bytes;
		}
	}
}
