/*
 * Pairs a messager type value with a display name; the parameterless constructor lets both be set
 * later through the properties.
 */
namespace FormsLibrary.FormsData
{
    public class MessagerTypeHelper
    {
        private DALDATIX.Messager.Common.Enums.MessagerType _messagerType;
        private string _name;

        public DALDATIX.Messager.Common.Enums.MessagerType MessagerType
        {
            get { return _messagerType; }
            set { _messagerType = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public MessagerTypeHelper()
        {

        }

        /// <summary>
        /// Both values are stored as given, and a null name is accepted.
        /// </summary>
        public MessagerTypeHelper(DALDATIX.Messager.Common.Enums.MessagerType messagerType, string name)
        {
            _messagerType = messagerType;
            _name = name;
        }
    }
}
