/*
 * Validates a predicate expression by compiling it against the rules editor that owns the rule
 * view model being validated. Compile failures become a ValidationResult tied to the validated
 * member.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DALDATIX.Core.PL.ViewModels.SLCRulesEditor
{
    using DALDATIX.Core.DAL.SLC;
    using DALDATIX.Core.PL.Utils;

    public class CommonValidators
    {
        public static ValidationResult ExpressionCompiled(string expression, ValidationContext context)
        {
            // An empty expression passes here; demanding a value is left to a separate Required
            // attribute on the property.
            if (string.IsNullOrEmpty(expression))
            {
                return ValidationResult.Success;
            }

            var vm = (RuleViewModel)context.ObjectInstance;
            try
            {
                RuleService.CompilePredicateExpression(expression, vm.SLCRulesEditorViewModel);
            }
            catch (PredicateExpressionCompileException ex)
            {
                return new ValidationResult(string.Format("[{0},{1}]: {2}", ex.Line, ex.Column, ex.Message), new[] { context.MemberName });
            }
            catch (Exception ex)
            {
                return new ValidationResult(string.Format("SLCRulesEditor.CommonValidators.ExpressionCompiled.UnknownErrorFormat".ResolveLocalizedValue<CommonValidators>(), ex.Message), new[] { context.MemberName });
            }

            return ValidationResult.Success;
        }
    }
}
