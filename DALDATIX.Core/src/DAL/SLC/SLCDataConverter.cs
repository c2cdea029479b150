/*
 * Parses the string forms used in documents into decimals, booleans and dates, throwing on text it
 * cannot read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml;

namespace DALDATIX.Core.DAL.SLC
{
	public class SLCDataConverter
	{
		public static decimal? StringToDecimal(string value)
		{
			if (string.IsNullOrEmpty(value)) return null;
			// Commas become dots for XmlConvert, which parses without regard to culture, so "12,5"
			// gives 12.5.
			return XmlConvert.ToDecimal(value.Replace(',', '.'));
		}

		public static bool? StringToBoolean(string value)
		{
			if (string.IsNullOrEmpty(value)) return null;
			// Matching ignores case, so "TRUE" is true; any other text throws
			// ArgumentOutOfRangeException.
			switch (value.ToLower())
			{
				case "1":
				case "true":
					return true;
				case "0":
				case "false":
					return false;
				default:
					throw new ArgumentOutOfRangeException("value");
			}
		}

		public static DateTime StringToDate(string dateString)
		{
			if (string.IsNullOrEmpty(dateString)) throw new ArgumentNullException("dateString");
			try
			{
				// Only exact two-digit day and month with a four-digit year parse; the
				// FormatException is rethrown as ArgumentOutOfRangeException.
				return DateTime.ParseExact(dateString, "dd.MM.yyyy", null);
			}
			catch
			{
				throw new ArgumentOutOfRangeException("dateString");
			}
		}

		public static DateTime StringToDateTime(string dateTimeString)
		{
			if (string.IsNullOrEmpty(dateTimeString)) throw new ArgumentNullException("dateTimeString");
			try
			{
				return DateTime.ParseExact(dateTimeString, "dd.MM.yyyy HH:mm:ss", null);
			}
			catch
			{
				throw new ArgumentOutOfRangeException("dateTimeString");
			}
		}

		public static DateTime StringToDateOrDateTime(string value)
		{
			try
			{
				// Tries date with time first, then date only; when both fail the exception from
				// StringToDate propagates, ArgumentNullException for empty input.
				return StringToDateTime(value);
			}
			catch
			{
				try
				{
					return StringToDate(value);
				}
				catch
				{
					throw;
				}
			}
		}
	}
}
