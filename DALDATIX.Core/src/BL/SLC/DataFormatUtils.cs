/*
 * Reads the localized name of a DataFormat value from the LocalizedDescriptionAttribute on its
 * enum member and returns its Russian or Kazakh text.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using DALDATIX.Core.Common;
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.SLC
{
	public static class DataFormatUtils
	{
		public static string GetDescription(this DataFormat dataFormat, Language lang)
		{
			// An undefined numeric value has no member of that name, so the lookup gives null and
			// throws; a member without the attribute throws ArgumentException.
			var attachment = typeof(DataFormat).GetMember(dataFormat.ToString()).FirstOrDefault();
			if (attachment == null)
				throw new ArgumentOutOfRangeException("dataFormat");

			var descAttr = LocalizedDescriptionAttribute.GetAttribute(attachment);
			if (descAttr == null)
				throw new ArgumentException(String.Format("Не найден аттрибут LocalizedDescriptionAttribute для '{0}'", dataFormat));

			switch (lang)
			{
				case Language.Russian:
					return descAttr.Description;
				case Language.Kazakh:
					return descAttr.DescriptionKz;
				default:
					throw new ArgumentOutOfRangeException("lang");
			}
		}
	}
}
