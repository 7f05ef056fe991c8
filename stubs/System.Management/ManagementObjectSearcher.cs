// Stand-in for the part of Windows' System.Management (WMI) that SecurityHelper calls, for
// machines without WMI: Mono's own System.Management throws NotImplementedException.
// It answers only "SELECT * FROM Win32_ComputerSystem", with this machine's model as the
// firmware names it in /sys/class/dmi/id/product_name.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private const string ComputerSystemQuery = "SELECT * FROM Win32_ComputerSystem";
        private const string ProductNamePath = "/sys/class/dmi/id/product_name";

        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObject[] Get()
        {
            if (!string.Equals(query.Trim(), ComputerSystemQuery, StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Only \"" + ComputerSystemQuery + "\" is answered here: " + query);
            }

            string model = File.Exists(ProductNamePath) ? File.ReadAllText(ProductNamePath).Trim() : "";
            return new[] { new ManagementObject(new Dictionary<string, object> { ["Model"] = model }) };
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] => properties[propertyName];
    }
}
