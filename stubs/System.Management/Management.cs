// Stand-in for WMI (the framework's System.Management), which throws NotImplementedException under Mono.
// Written from its callers in src/ (frmServerConfig.UtilitiesAndComponents.cs GetMACIDs, frmSatellite.EventsAndViewerLoad.cs): they create
// ManagementClass("Win32_NetworkAdapter") or ("Win32_NetworkAdapterConfiguration"), enumerate
// GetInstances() as ManagementObject and read obj["MACAddress"] (WMI property names are case-insensitive).
// Instances are built from this machine's adapters (System.Net.NetworkInformation), in their order.
// The callers dispose the class, the collection and the objects; nothing here holds a resource.
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private string sClassName;

        public ManagementClass(string path)
        {
            // A full path ("\\.\root\cimv2:Win32_NetworkAdapter") names the class after the colon.
            sClassName = path.Substring(path.LastIndexOf(':') + 1);
        }

        public ManagementObjectCollection GetInstances()
        {
            if (!sClassName.Equals("Win32_NetworkAdapter", StringComparison.OrdinalIgnoreCase)
                && !sClassName.Equals("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Invalid class " + sClassName);

            List<ManagementObject> lstObjs = new List<ManagementObject>();
            foreach (NetworkInterface oNic in NetworkInterface.GetAllNetworkInterfaces())
            {
                ManagementObject oObj = new ManagementObject();
                oObj.oProps["MACAddress"] = FormatMac(oNic);
                lstObjs.Add(oObj);
            }
            return new ManagementObjectCollection(lstObjs);
        }

        // WMI's form "AA:BB:CC:DD:EE:FF"; adapters without an address (loopback, tunnels) give null.
        private static string FormatMac(NetworkInterface oNic)
        {
            if (oNic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                return null;
            byte[] aBytes = oNic.GetPhysicalAddress().GetAddressBytes();
            bool bAllZero = true;
            foreach (byte b in aBytes)
                if (b != 0) bAllZero = false;
            if (bAllZero)
                return null;
            return BitConverter.ToString(aBytes).Replace('-', ':');
        }

        public void Dispose() { }
    }

    public class ManagementObject : IDisposable
    {
        internal Dictionary<string, object> oProps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get
            {
                object oVal;
                if (!oProps.TryGetValue(propertyName, out oVal))
                    throw new ArgumentException("Not found", propertyName);
                return oVal;
            }
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementObject> lstObjs;

        internal ManagementObjectCollection(List<ManagementObject> objs)
        {
            lstObjs = objs;
        }

        public IEnumerator GetEnumerator()
        {
            return lstObjs.GetEnumerator();
        }

        public void Dispose() { }
    }
}
