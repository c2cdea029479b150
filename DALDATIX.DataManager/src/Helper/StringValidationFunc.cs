/*
 * Carries a string value together with an integer isValid result.
 */
namespace DALDATIX.DataManager.Helper
{
    public class StringValidationFunc
    {
        public string value { get; set; }
        public int isValid { get; set; }
    }
}
