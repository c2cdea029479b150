/*
 * Plain data object with the settings of one XML validation entry: a name, an expression and its
 * type code, a type, an error description, and start and end values.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class XmlValidatorParams : IXmlValidatorParams
    {
        public string Name { get; set; }

        public string ExpressionValue { get; set; }

        public int? ExpressionType { get; set; }

        public int? Description { get; set; }

        public int? Type { get; set; }

        public string ErrorDescription { get; set; }

        public string StartValue { get; set; }

        public string EndValue { get; set; }
    }
}
