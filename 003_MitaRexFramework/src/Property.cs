/*
 * Holds a name and value string pair that the constructor sets once and that is then exposed only
 * through read-only getters.
 */
namespace MitaRex.Framework
{
    public class Property
    {
        string name;
        string value;
        
        public string Value
        {
            get
            {
                return value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Stores both arguments as given, with no null or empty checks.
        /// </summary>
        public Property(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
