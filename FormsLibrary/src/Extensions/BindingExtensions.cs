/*
 * Binds a TextBox property to a data-source member that is named by lambdas rather than by
 * strings.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace FormsLibrary.Extensions
{
    public static class BindingExtensions
    {
        public static void AddBinding<TModel, TProperty, TMember>(this TextBox textBox,
            Expression<Func<TextBox, TProperty>> propertyExpression,
            TModel dataSource,
            Expression<Func<TModel, TMember>> memberExpression)
        {
            var propertyLambda = propertyExpression.AsMemberExpression();
            var memberLambda = memberExpression.AsMemberExpression();

            // Only the last member names are used, so a lambda like m => m.Address.City binds to
            // "City" on dataSource itself, not to the nested path.
            textBox.DataBindings.Add(propertyLambda.Member.Name, dataSource, memberLambda.Member.Name);
        }
    }
}
