/*
 * Holds one pending setting change as a key and its string value.
 */
namespace ConfigurationHandler.Helper
{
    /// <summary>
    /// Each key appears once in the pending list, because a repeated change overwrites Value.
    /// </summary>
    public class CustomProperty
    {
        public CustomProperty(string name, string value)
        {
            Name = name;
            Value = value;
        }


        public string Name { get; set; }
        public string Value { get; set; }
    }
}
