// Stand-in for WiX DTF's Microsoft.Deployment.WindowsInstaller, which needs Windows Installer:
// only the members the custom action uses.
using System.Collections.Generic;

namespace Microsoft.Deployment.WindowsInstaller
{
    public class Session
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        // An unset or null property reads as "".
        public string this[string property]
        {
            get
            {
                string value;
                return properties.TryGetValue(property, out value) ? value : "";
            }
            set
            {
                properties[property] = value ?? "";
            }
        }
    }

    public class CustomActionAttribute : System.Attribute
    {
    }

    public enum ActionResult
    {
        Success
    }
}
