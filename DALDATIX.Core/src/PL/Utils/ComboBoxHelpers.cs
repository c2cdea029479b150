/*
 * Item pairs a value with display text and compares equal to another Item only by Value. EmptyItem
 * is a marker subclass: every EmptyItem equals every other EmptyItem, and none equals a plain
 * Item.
 */
using System.Windows;
using Xceed.Wpf.Toolkit;

using DALDATIX.Core.PL.ViewModels;

namespace DALDATIX.Core.PL.Utils
{
    public class ComboBoxHelpers<TValue>
    {
        public class Item
        {
            public TValue Value { get; set; }

            public string Text { get; set; }

            public override bool Equals(object obj)
            {
                // An EmptyItem argument matches only when this instance is also an EmptyItem, even
                // if both Values are null.
                if (obj is EmptyItem)
                    return this is EmptyItem;
                if (!(obj is Item))
                    return false;
                // Text is ignored here. The static object.Equals also handles null Values.
                return Equals(Value, ((Item)obj).Value);
            }

            public override string ToString()
            {
                return string.Format("Item<{0}>", Value);
            }

            public override int GetHashCode()
            {
                return (Value == null ? 0 : Value.GetHashCode()) ^
                       (Text == null ? 0 : Text.GetHashCode());
            }
        }

        public class EmptyItem : Item
        {
            // ak je to empty item tak je to ten isty
            public override bool Equals(object obj)
            {
                return obj is EmptyItem;
            }

            public override string ToString()
            {
                return string.Format("EmptyItem");
            }

            public override int GetHashCode()
            {
                // All EmptyItems are equal, so one constant hash stays consistent with Equals.
                return 0;
            }
        }
    }
}
