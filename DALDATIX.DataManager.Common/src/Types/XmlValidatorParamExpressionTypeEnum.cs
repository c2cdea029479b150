namespace DALDATIX.DataManager.Common.Types
{
    /// <summary>
    /// Вид выражения правила СЛК (IXmlValidatorParams.ExpressionType): путь XPath или имя метода валидатора.
    /// </summary>
    public enum XmlValidatorParamExpressionTypeEnum
    {
        AbsolutePath = 1,
        ObjectProperty = 2
    }
}
