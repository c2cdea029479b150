/*
 * Exception for predicate compile errors that carries a message, the Line and Column of the error,
 * and optionally an inner exception; both positions are fixed at construction.
 */
using System;

namespace DALDATIX.Core.DAL.SLC
{
    public class PredicateExpressionCompileException : Exception
    {
        public readonly int Column;
        public readonly int Line;

        public PredicateExpressionCompileException( string message, int line, int column, Exception innerException )
            : base( message, innerException )
        {
            Line = line;
            Column = column;
        }

        public PredicateExpressionCompileException( string message, int line, int column )
            : base( message )
        {
            Line = line;
            Column = column;
        }
    }
}
