/*
 * Gets the member access out of a one-parameter lambda so that callers can read the name of the
 * member it accesses.
 */
using System;
using System.Linq.Expressions;

namespace FormsLibrary.Extensions
{
    public static class ExpressionExtensions
    {
        public static MemberExpression AsMemberExpression<TModel, TProperty>(this Expression<Func<TModel, TProperty>> expression) 
        {
            // A UnaryExpression appears when the member is converted, as in x => (object)x.Count,
            // and its operand is the member access; any other operand makes the cast throw
            // InvalidCastException.
            if (expression.Body is UnaryExpression)
            {
                var unaryExpression = (UnaryExpression)expression.Body;
                return (MemberExpression)unaryExpression.Operand;
            }
            else if (expression.Body is MemberExpression)
            {
                return (MemberExpression)expression.Body;
            }
            else
            {
                throw new ArgumentException("Can't convert expression to MemberExpression");
            }
        }
    }
}
