/*
 * Transform kinds counted up from InnerXML at 0, so inserting or reordering a member changes the
 * value of every later member.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum DocumentTransformType
    {
        InnerXML=0,
        OuterXML1,
        OuterXML2,
        HTML,
        SignedXML,
        Cancel,
        PostSend,
        PreSend,
        XML2XHTML,
        XsltString
    }
}
