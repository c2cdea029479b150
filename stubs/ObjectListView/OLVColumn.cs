// Stand-in for ObjectListView's OLVColumn (ObjectListView library, namespace ObjectListViewComponent):
// a column that takes its cell text and image from the row object.
namespace ObjectListViewComponent
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>Returns the value shown for the row object in the column.</summary>
    public delegate object AspectGetterDelegate(object rowObject, object column);

    /// <summary>Returns the image index (int) or key (string) for the row object, -1 for none.</summary>
    public delegate object ImageGetterDelegate(object rowObject, object column);

    public class OLVColumn : ColumnHeader
    {
        /// <summary>Name of the property, field or parameterless method (dotted path allowed) shown in the column.</summary>
        public string AspectName { get; set; }

        public AspectGetterDelegate AspectGetter { get; set; }

        /// <summary>Format applied to the value with string.Format, e.g. "{0:dd MMMM yyyy}".</summary>
        public string AspectToStringFormat { get; set; }

        public ImageGetterDelegate ImageGetter { get; set; }

        /// <summary>The column takes up the width the other columns leave free.</summary>
        public bool FillsFreeSpace { get; set; }

        public Font HeaderFont { get; set; }

        public bool IsEditable { get; set; }

        public object GetValue(object rowObject)
        {
            if (this.AspectGetter != null)
            {
                return this.AspectGetter(rowObject, this);
            }

            if (string.IsNullOrEmpty(this.AspectName))
            {
                return null;
            }

            object value = rowObject;
            foreach (string part in this.AspectName.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }

                Type type = value.GetType();
                PropertyInfo property = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                FieldInfo field = property == null ? type.GetField(part, BindingFlags.Public | BindingFlags.Instance) : null;
                MethodInfo method = property == null && field == null ? type.GetMethod(part, Type.EmptyTypes) : null;
                if (property != null)
                {
                    value = property.GetValue(value, null);
                }
                else if (field != null)
                {
                    value = field.GetValue(value);
                }
                else if (method != null)
                {
                    value = method.Invoke(value, null);
                }
                else
                {
                    return string.Format("'{0}' is not a parameter-less method, property or field of type '{1}'", part, type);
                }
            }

            return value;
        }

        public string GetStringValue(object rowObject)
        {
            object value = this.GetValue(rowObject);
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(this.AspectToStringFormat))
            {
                return string.Format(CultureInfo.CurrentCulture, this.AspectToStringFormat, value);
            }

            return value.ToString();
        }

        public object GetImage(object rowObject)
        {
            return this.ImageGetter == null ? null : this.ImageGetter(rowObject, this);
        }
    }
}
