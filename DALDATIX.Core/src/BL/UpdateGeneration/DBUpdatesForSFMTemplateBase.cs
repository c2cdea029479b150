// Base class of the preprocessed text template DBUpdatesForSFMTemplate: the text buffer and value formatting it writes with.
using System;
using System.Globalization;
using System.Text;

namespace DALDATIX.Core.BL.UpdateGeneration
{
    public class DBUpdatesForSFMTemplateBase
    {
        private StringBuilder generationEnvironment;
        private readonly ToStringInstanceHelper toStringHelper = new ToStringInstanceHelper();

        protected StringBuilder GenerationEnvironment
        {
            // The buffer is created on first access; assigning null makes the next access start a
            // fresh, empty one.
            get { return generationEnvironment ?? (generationEnvironment = new StringBuilder()); }
            set { generationEnvironment = value; }
        }

        public ToStringInstanceHelper ToStringHelper
        {
            get { return toStringHelper; }
        }

        public void Write(string textToAppend)
        {
            // Null and empty strings are ignored, so Write alone never forces the buffer to be
            // created.
            if (!string.IsNullOrEmpty(textToAppend))
                GenerationEnvironment.Append(textToAppend);
        }

        public class ToStringInstanceHelper
        {
            /// <summary>
            /// Defaults to the invariant culture, so numbers written into generated text do not
            /// depend on the machine's locale; the setter ignores null and keeps the current
            /// provider.
            /// </summary>
            private IFormatProvider formatProvider = CultureInfo.InvariantCulture;

            public IFormatProvider FormatProvider
            {
                get { return formatProvider; }
                set { if (value != null) formatProvider = value; }
            }

            public string ToStringWithCulture(object objectToConvert)
            {
                if (objectToConvert == null)
                    throw new ArgumentNullException("objectToConvert");
                // Finds a public ToString(IFormatProvider) overload by reflection and calls it
                // with formatProvider, so decimal 1.5 becomes "1.5". Types without such an
                // overload fall back to the plain ToString().
                var method = objectToConvert.GetType().GetMethod("ToString", new[] { typeof(IFormatProvider) });
                return method == null
                    ? objectToConvert.ToString()
                    : (string)method.Invoke(objectToConvert, new object[] { formatProvider });
            }
        }
    }
}
