/*
 * Reads the PnP device IDs of the network adapters through WMI and turns them into one per-user
 * registry value, EnableWPS. Main runs its stages in order: list the interfaces, run the WMI scan
 * that fills the hashtable ht, then walk ht to write the registry value. Every failure goes to
 * ndsDBGError as a trace line, then Environment.Exit(0) ends the process, so a failed stage stops
 * the later ones and the exit code is 0 either way.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Collections;

namespace cfWPSEnabler
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                String subkey = @"SOFTWARE\SOLVIMEX\ConfigFree\";
                Hashtable ht = new Hashtable();
                try
                {
                    ManagementScope scope = new ManagementScope(@"root\cimv2");
                    scope.Connect();
                    // Only these two columns are fetched; PNPDeviceID can come back null for an
                    // adapter, and the check below skips such rows.
                    ObjectQuery query = new ObjectQuery("select Description,PNPDeviceID from Win32_NetworkAdapter");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                    ManagementObjectCollection collection = searcher.Get();
                    foreach (NetworkInterface n in interfaces)
                    {
                        // Only the adapters of the interfaces that report 802.11 fill the table:
                        // each such interface takes the rows whose Description is its own.
                        if (n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        {
                            foreach (ManagementObject share in collection)
                            {
                                {
                                    if (share.GetPropertyValue("PNPDeviceID") != null && n.Description.Equals(share.GetPropertyValue("Description")))
                                    {
                                        // Characters 4 to 11 of the ID become the value:
                                        // "PCI\VEN_168C&DEV_..." gives "VEN_168C", and
                                        // "USB\VID_0BDA&PID_..." gives "VID_0BDA". An ID shorter
                                        // than 12 characters makes Substring throw, which the
                                        // catch below traces as a scope.Connect() failure before
                                        // exiting.
                                        ht[share.GetPropertyValue("PNPDeviceID").ToString()] = share.GetPropertyValue("PNPDeviceID").ToString().Substring(4, 8);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ndsDBGError(1, -1, "cfWPSEnabler", "scope.Connect():" + e.Message);
                    Environment.Exit(0);
                }

                try
                {
                    // Opens the key for writing and creates it if absent, so an empty table still
                    // leaves the key in place with no EnableWPS value written.
                    RegistryKey reg = Registry.CurrentUser.CreateSubKey(subkey);
                    bool found = false;
                    // Hashtable order is unspecified, so the stored value comes from the last
                    // entry visited. Example: entries VEN_8086 then VEN_168C write 0, then 1,
                    // leaving 1. Integers are stored as REG_DWORD.
                    foreach (DictionaryEntry item in ht)
                    {
                        if (item.Value.ToString().CompareTo(null) != 0)
                        {
                            switch (item.Value.ToString())
                            {
                                case "VEN_8086":
                                    reg.SetValue("EnableWPS", 0);
                                    break;
                                case "VEN_168C":
                                    reg.SetValue("EnableWPS", 1);
                                    found = true;
                                    break;
                                case "VID_0BDA":
                                    reg.SetValue("EnableWPS", 3);
                                    found = true;
                                    break;
                                default:
                                    reg.SetValue("EnableWPS", 0);
                                    break;
                            }
                            // Stops at the first VEN_168C or VID_0BDA entry so that no later entry
                            // can overwrite its value.
                            if (found)
                            {
                                break;
                            }
                        }
                    }
                    reg.Close();
                }
                catch (Exception e)
                {
                    ndsDBGError(1, -1, "cfWPSEnabler", "Registry.CurrentUser.CreateSubKey:" + e.Message);
                    Environment.Exit(0);
                }
            }
            catch (Exception e)
            {
                // Reached only for failures before the WMI stage, since both inner stages catch
                // everything and exit themselves.
                ndsDBGError(1, -1, "cfWPSEnabler", "IPGlobalProperties:" + e.Message);
                Environment.Exit(0);
            }
        }
        /**
        *+++NFunctionHeader+++
        * NAME      : ndsDBGError
        * Parameter :
        * 		IN :
        * 			i
        * 			err
        * 			function
        * 			error
        * 		OUT :
        * 			none
        * RETURN    : none
        * DATE         : 2016/08/05: Main Function
        * REMARKS : デバッグ表示
        *---NFunctionHeader---
        */
        private static void ndsDBGError(int i, int err, string function, string error)
        {
            String pre;
            // Any level other than 1 gets the Fatal: prefix; every call here passes 1. Example:
            // (1, -1, "cfWPSEnabler", "x") traces Warining:"x" in cfWPSEnabler(-1).
            switch (i)
            {
                case 1:
                    pre = "Warining:";
                    System.Diagnostics.Trace.WriteLine(pre + "\"" + error + "\" in " + function + "(" + err + ")");
                    break;
                default:
                    pre = "Fatal:";
                    System.Diagnostics.Trace.WriteLine(pre + "\"" + error + "\" in " + function + "(" + err + ")");
                    break;
            }
        }
    }
}
