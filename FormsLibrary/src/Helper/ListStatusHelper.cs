/*
 * A plain holder for a status entry's name, value, index and status text name.
 */
namespace FormsLibrary.Helper
{
    public class ListStatusHelper
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public int Index { get; set; }
        public string StatusTextName { get; set; }
    }
}
