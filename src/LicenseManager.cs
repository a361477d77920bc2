/*
 * Produces and checks machine-bound license data. ComputeMachineCode joins the product version,
 * MAC count, each MAC, computer name, registered owner and organisation with '|', encrypts that
 * text with a cipher derived from the product key and encodes it with KeyEncoding. ValidateLicense
 * runs the reverse path on a license key, reads its fields by position and requires at least one
 * listed MAC to match an adapter reported now by MacAddressReader. Both sides need the same
 * product key, since it alone yields the cipher key and IV.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Collections.Generic;

class LicenseManager
{
    internal static string ComputeMachineCode(string sProductVer, string sProdKey)
    {
        string[] arrStrs = MacAddressReader.GetMacAddresses();
        StringBuilder 

 builder = new StringBuilder();
        builder.Append(sProductVer);
        builder.Append('|');
        // Example: version V, adapters M1 and M2, host H, owner O and organisation G give
        // "V|2|M1|M2|H|O|G"; with no adapters it is "V|0|H|O|G".
        builder.Append(arrStrs.Length.ToString());
        builder.Append('|');
        foreach (string sMAC in arrStrs)
        {
            builder.Append(sMAC);
            builder.Append('|');
        }
        builder.Append(SystemInformation.ComputerName);

        // Add registry details
        {
            // Get user and organisation
            string sTemp;
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion", false);
            if (key != null)
            {
                sTemp = key.GetValue("RegisteredOwner") as string;
                builder.Append('|');
                builder.Append(sTemp);
                sTemp = key.GetValue("RegisteredOrganization") as string;
                builder.Append('|');
                builder.Append(sTemp);
            }
            else
            {
                // Keeps the field count fixed when the registry key can't be opened; a missing or
                // non-string value likewise appends an empty field.
                builder.Append("||");
            }

            // Now add encrypted version
            sTemp = builder.ToString();
            Rijndael rijndaelAlg = RijndaelCrypto.CreateCipher(sProdKey);
            byte[] vtemp = RijndaelCrypto.Encrypt(rijndaelAlg, sTemp);
            sTemp = KeyEncoding.Encode(vtemp);
            return sTemp;
        }
    }


    // Validates the license
    internal static void ValidateLicense(string sLicKey, string sProdKey, bool checkMacs)
    {
        // Decrypted the license key and check values
        try
        {
            string[] subs;
            // Get key
            Rijndael rijndaelAlg = RijndaelCrypto.CreateCipher(sProdKey);

            // Get Encrypted string
            int outlen;
            byte[] vtemp = KeyEncoding.Decode(sLicKey, out outlen);
            string sTemp = RijndaelCrypto.Decrypt(rijndaelAlg, vtemp);
            subs = sTemp.Split('|');
            string tag = subs[0];
            string version = subs[1];
            // Layout is tag|version|count|MACs|computer|user|date|org, so with count 2 the MACs
            // are subs[3] and subs[4], the computer is subs[5] and the organisation is subs[8]. A
            // short key or a non-numeric or negative count throws here, and the catch turns that
            // into "Invalid License key".
            int nummacs = int.Parse(subs[2]);
            int macindex = 3;
            string[] macs = new string[nummacs];
            for (int i = 0; i < nummacs; i++, macindex++)
                macs[i] = subs[macindex];
            string computer = subs[macindex++];
            string user = subs[macindex++];
            DateTime datetime = DateTime.FromOADate(double.Parse(subs[macindex++]));
            string organisation = subs[macindex++];

            // With checkMacs false, a key that decrypts and parses is accepted without any machine
            // check.
            if (false == checkMacs)
                return;

            string[] arrMacs = MacAddressReader.GetMacAddresses();
            // We need at least 1 match
            foreach (string szMac1 in arrMacs)
            {
                foreach (string szMac2 in macs)
                {
                    // MAC strings are compared exactly, so they must match MacAddressReader's
                    // output character for character.
                    if (szMac1 == szMac2)
                        return;
                }
            }
        }
        catch (Exception)
        {
            throw new Exception("Invalid License key");
        }
        // Outside the try, so it is reached only when no MAC matched, including when either list
        // is empty.
        throw new Exception("License info mismatch - this tool is not licensed to run on this machine.");
    }
}

static class MacAddressReader
{
    internal static string[] GetMacAddresses()
    {
        string sMac = null;
        IPGlobalProperties tmpProperties = IPGlobalProperties.GetIPGlobalProperties();
        NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

        List<string> sl = new List<string>();
        foreach (NetworkInterface adapter in interfaces)
        {
            IPInterfaceProperties properties = adapter.GetIPProperties();
            // Only Ethernet variants, token ring and Wi-Fi adapters are kept, in the order the
            // system lists them; empty addresses are skipped and duplicates are kept.
            if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet || 
                adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet3Megabit || 
                adapter.NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx || 
                adapter.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT || 
                adapter.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet || 
                adapter.NetworkInterfaceType == NetworkInterfaceType.TokenRing || 
                adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
            {
                sMac = adapter.GetPhysicalAddress().ToString();
                if (string.IsNullOrEmpty(sMac) == false)
                    sl.Add(sMac);
            }
        }
        return sl.ToArray();
    }
}
