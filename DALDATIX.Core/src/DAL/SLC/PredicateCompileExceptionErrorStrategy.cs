/*
 * Turns ANTLR lexer and parser errors in predicate expressions into
 * PredicateExpressionCompileException, with a localized message and the offending line and column.
 * As a lexer error listener, SyntaxError reports the quoted text taken from ANTLR's message. As a
 * parser error strategy, it throws on input mismatch, no viable alternative, unwanted tokens and
 * recovery, so parsing stops at the first such error instead of resynchronizing.
 */
using System.Text.RegularExpressions;
using Antlr4.Runtime;
using Antlr4.Runtime.Dfa;

namespace DALDATIX.Core.DAL.SLC
{
    internal class PredicateCompileExceptionErrorStrategy : DefaultErrorStrategy, IAntlrErrorListener<int>
    {
        public void SyntaxError( IRecognizer recognizer, int offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e )
        {
            // The lazy pattern takes the first quoted fragment: for a message containing 'x', the
            // token is x. With no quotes, the generic unknown-token text is used.
            var match = LexerError.Match( msg );
            string errorMsg = null;
            if( match.Success )
            {
                errorMsg = string.Format(LocalizationService.Instance.GetString("PredicateCompileExceptionErrorStrategy.SyntaxError.UnknownTokenFormat"),
                    match.Groups["TOKEN"].Value );
            }
            else
            {
                errorMsg = LocalizationService.Instance.GetString("PredicateCompileExceptionErrorStrategy.SyntaxError.UnknownToken");
            }
            // The offending symbol argument is not used; the position comes from the line and
            // charPositionInLine that ANTLR passes in.
            throw new PredicateExpressionCompileException( errorMsg, line, charPositionInLine, e );
        }

        public override void Recover( Parser recognizer, RecognitionException e )
        {
            throw new PredicateExpressionCompileException(LocalizationService.Instance.GetString("PredicateCompileExceptionErrorStrategy.Recover.ErrorFormat"),
                    recognizer.CurrentToken.Line,
                    recognizer.CurrentToken.Column, e );
        }

        /// <summary>
        /// Failed predicates, missing tokens and ReportError keep ANTLR's default reporting through
        /// the recognizer's error listeners rather than throwing here.
        /// </summary>
        protected override void ReportFailedPredicate( Parser recognizer, FailedPredicateException e )
        {
            base.ReportFailedPredicate( recognizer, e );
        }

        protected override void ReportInputMismatch( Parser recognizer, InputMismatchException e )
        {
            // The inner exception is not passed on here, unlike in SyntaxError and Recover.
            throw new PredicateExpressionCompileException(
                string.Format(LocalizationService.Instance.GetString("PredicateCompileExceptionErrorStrategy.ReportInputMismatch.ErrorFormat"),
                    e.OffendingToken.Text),
                e.OffendingToken.Line,
                e.OffendingToken.Column );
        }

        public override void ReportError( Parser recognizer, RecognitionException e )
        {
            base.ReportError( recognizer, e );
        }

        protected override void ReportMissingToken( Parser recognizer )
        {
            base.ReportMissingToken( recognizer );
        }

        protected override void ReportNoViableAlternative( Parser recognizer, NoViableAltException e )
        {
            throw new PredicateExpressionCompileException(
                string.Format(LocalizationService.Instance.GetString("PredicateCompileExceptionErrorStrategy.ReportNoViableAlternative.ErrorFormat"),
                    e.OffendingToken.Text),
                e.OffendingToken.Line,
                e.OffendingToken.Column );
        }

        protected override void ReportUnwantedToken( Parser recognizer )
        {
            // The text and position come from the parser's current token, which at this point is
            // the extra token.
            throw new PredicateExpressionCompileException(
                string.Format(LocalizationService.Instance.GetString("PredicateCompileExceptionErrorStrategy.ReportUnwantedToken.ErrorFormat"),
                    recognizer.CurrentToken.Text),
                recognizer.CurrentToken.Line,
                recognizer.CurrentToken.Column );
        }

        private readonly Regex LexerError = new Regex( @"'(?<TOKEN>.*?)'", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Compiled );

    }
}
