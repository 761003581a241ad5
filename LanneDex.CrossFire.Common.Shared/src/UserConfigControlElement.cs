/*
 * Stores a window's left and top position and three free arguments as attributes of one
 * configuration element. Every value is text and none is required, so each getter returns null for
 * an attribute the file lacks.
 */
using System.Configuration;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A window's saved position and up to three saved arguments in the user configuration file.
    /// </summary>
    public class UserConfigControlElement : ConfigurationElement
    {
        /// <summary>
        /// The position is kept as a string, so the caller converts it to a number and must handle
        /// null or text that does not parse.
        /// </summary>
        [ConfigurationProperty("leftPosition")]
        public string leftPosition
        {
            get { return this["leftPosition"] as string; }
            set { this["leftPosition"] = value; }
        }

        [ConfigurationProperty("topPosition")]
        public string topPosition
        {
            get { return this["topPosition"] as string; }
            set { this["topPosition"] = value; }
        }

        [ConfigurationProperty("argumentOne")]
        public string argumentOne
        {
            get { return this["argumentOne"] as string; }
            set { this["argumentOne"] = value; }
        }

        [ConfigurationProperty("argumentTwo")]
        public string argumentTwo
        {
            get { return this["argumentTwo"] as string; }
            set { this["argumentTwo"] = value; }
        }

        [ConfigurationProperty("argumentThree")]
        public string argumentThree
        {
            get { return this["argumentThree"] as string; }
            set { this["argumentThree"] = value; }
        }
    }
}
