/*
 * Checks and records the component's license state in the local-machine registry. TestRegKey is
 * the entry point: it opens or creates a key holding RegCode and RegKey, treats the literal RegKey
 * "Trial" as a trial whose age in days it leaves in _day_diff, and otherwise validates the key
 * through TestKeyValid. The install timestamp is kept as two separate registry values, whose paths
 * and names are stored Base32-encoded and decoded by DecStr. GetAMIgoInstallDate accepts it only
 * when both copies match, and WriteIDate writes both. Base32 packs bytes into a private
 * 32-character alphabet, least significant bits first.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Net.Sockets;
using System.Text;
using System.Data;

using Microsoft.Win32;

using AMIgo.Configuration;
using AMIgo.Properties;

namespace AMIgo
{
    public partial class AMI_Client : Component
    {
        // Manage license usage in the application
        private partial class RegistryLicenseProvider : LicenseProvider
        {
            // This method tests for a license key and returns one if found
            public int TestRegKey(Type Type, LicenseContext Context, out byte Options1, out byte Options2)
            {
                // Returns 0 for any trial and for a RegKey that passes TestKeyValid. Otherwise it
                // returns -1, including when no key can be opened or created.
                int ret = -1;
                string InstDate;
                string RegistryPath = "Software\\JalviRel\\AMIgo";
                string RegistryPath64 = "Software\\Wow6432Node\\JalviRel\\AMIgo";

                Options1 = 0;
                Options2 = 0;

                // The plain path is tried first and the Wow6432Node path only if the first is
                // absent. The create steps below use the same order.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryPath);
                if (key == null)  // not 32 bit
                    key = Registry.LocalMachine.OpenSubKey(RegistryPath64);

                // First run, when no license key exists: the install date is recorded if needed
                // and a new trial key is created. Any registry exception is swallowed, leaving ret
                // at -1. If the key was created before an exception, key is still non-null and is
                // read below.
                if (key == null)
                {
                    try
                    {
                        string theDate;

                        // The install date must exist before GetRegCode runs, because GetRegCode
                        // encodes it and yields an empty code when GetAMIgoInstallDate fails.
                        if (GetAMIgoInstallDate(out theDate) == -1)
                        {
                            WriteIDate(out theDate);
                        }

                        if ((key = Registry.LocalMachine.CreateSubKey(RegistryPath, RegistryKeyPermissionCheck.Default)) == null)
                            key = Registry.LocalMachine.CreateSubKey(RegistryPath64, RegistryKeyPermissionCheck.Default);

                        if (key != null)
                        {
                            GetRegCode(Type, out _reg_code);
                            key.SetValue("RegCode", _reg_code);
                            key.SetValue("RegKey", "Trial");
                            ret = 0;
                        }

                    }
                    catch (System.Exception)
                    {
                    }
                }

                if (key != null)
                {
                    // Reads back whatever is stored, so a key just created above goes through the
                    // same trial path as an existing one.
                    _reg_code = (String)key.GetValue("RegCode");

                    _reg_key = (String)key.GetValue("RegKey");
                    if (_reg_key != null)
                    {
                        // Test for a trial
                        if (String.Compare("Trial", _reg_key, false) == 0)
                        {
                            // WriteIDate always returns the current time in InstDate, even when
                            // neither registry write succeeds, so the conversion below always has
                            // a value.
                            if (GetAMIgoInstallDate(out InstDate) == -1)
                            {
                                WriteIDate(out InstDate);
                            }
                            double myTime = Convert.ToDouble(TimeNowToUnixTimeStamp());
                            double InstallDate = Convert.ToDouble(InstDate);
                            double dtemp = myTime - InstallDate;
                            // The difference is divided by 24*60*60, so the timestamps are treated
                            // as seconds. For example, a difference of 200000 gives 2.31, which is
                            // floored to 2 days.
                            _day_diff = (int)Math.Floor(dtemp / (24 * 60 * 60));
                            // Allow expired trial to extend a few more days
                            if ((_day_diff >= 30 - 1) && (InstallDate < 1302120793)) // 1302120793 is the first date this was deployed
                            {
                                // Restarts the trial clock for installs stamped before the
                                // threshold once they reach 29 days. The install date is rewritten
                                // to now, the day count is reset and the trial RegCode/RegKey pair
                                // is written again.
                                WriteIDate(out InstDate);
                                _day_diff = 0;

                                if ((key = Registry.LocalMachine.CreateSubKey(RegistryPath, RegistryKeyPermissionCheck.Default)) == null)
                                    key = Registry.LocalMachine.CreateSubKey(RegistryPath64, RegistryKeyPermissionCheck.Default);

                                if (key != null)
                                {
                                    GetRegCode(Type, out _reg_code);
                                    key.SetValue("RegCode", _reg_code);
                                    key.SetValue("RegKey", "Trial");
                                    ret = 0;
                                }

                            }
                            // A trial returns 0 whatever its age, so expiry has to be judged from
                            // _day_diff.
                            ret = 0;  // "RegKey" is "Trial" return OK. 
                        }
                        else
                        {
                            byte TestOptions1;
                            byte TestOptions2;
                            byte Years1;
                            // Test if the key is valid, and get the options and years bytes back 
                            if (TestKeyValid(Type, _reg_key, out TestOptions1, out TestOptions2, out Years1) == 0)
                            {
                                // Save the license key for runtime.
                                String theKey = (String)Context.GetSavedLicenseKey(typeof(AMI_Client), null);
                                // A key already saved in the context is kept; only an empty slot
                                // is filled with the registry key.
                                if (theKey == null)
                                    Context.SetSavedLicenseKey(typeof(AMI_Client), _reg_key);

                                _day_diff = -1;  // Tell IsValid that this is a registered user. 
                                ret = 0;
                                // Options1 is the byte that TestKeyValid matched against the
                                // assembly's major version. Options2 is the key's last byte.
                                Options1 = TestOptions1;
                                Options2 = TestOptions2;
                            }
                        }
                    }
                    // Closes whichever key object key refers to at this point.
                    key.Close();
                }
                return ret;
            }


            // Encode the AMIgo Install Date as a license 
            // Return: 0 if LicyKey is generated, non-zero -1 if an error occurred
            private int GetRegCode(System.Type type, out String RegCode)
            {
                // Returns 0 and a 13-character code when the install date is readable. Otherwise
                // it returns -1 and an empty string.
                int ret = -1;

                String inst_date;

                RegCode = "";

                if (GetAMIgoInstallDate(out inst_date) == 0)
                {
                    int testTot = 0;

                    // Use the version number to control Registry Key Expirations 
                    Assembly assemA;
                    AssemblyName theAN;

                    assemA = Assembly.GetEntryAssembly();
                    theAN = assemA.GetName();
                    Version theVersion = theAN.Version;

                    byte[] k_bytes = new byte[8];

                    // Splits the install-date string into five two-digit pairs stored in reverse,
                    // so "0102030405" gives byte 1 = 5, byte 2 = 4, byte 3 = 3, byte 4 = 2 and
                    // byte 5 = 1. The string needs at least ten characters, and each pair must
                    // parse as 0-255, or Substring/Convert throws.
                    k_bytes[1] = Convert.ToByte(inst_date.Substring(8, 2));
                    k_bytes[2] = Convert.ToByte(inst_date.Substring(6, 2));
                    k_bytes[3] = Convert.ToByte(inst_date.Substring(4, 2));
                    k_bytes[4] = Convert.ToByte(inst_date.Substring(2, 2));
                    k_bytes[5] = Convert.ToByte(inst_date.Substring(0, 2));

                    // Byte 6 carries the licensed type's assembly major version, truncated to a
                    // byte.
                    k_bytes[6] = (byte)type.Assembly.GetName().Version.Major;
                    k_bytes[7] = (byte)0x00;

                    for (int ix = 1; ix < 8; ix++)
                    {
                        testTot += k_bytes[ix];
                    }
                    // Check byte that makes the sum of all eight bytes a multiple of 10. If bytes
                    // 1-7 sum to 123, byte 0 is 10 - 3 = 7 and the total is 130; a sum already
                    // ending in 0 gives 10. TestSavedLicenceKeyValid tests this sum.
                    k_bytes[0] = (byte)(0x0A - (testTot % 10));

                    // Eight bytes encode to 13 Base32 characters.
                    RegCode = Base32.ToBase32String(k_bytes);
                    ret = 0;
                }

                return ret;
            }

            /// <summary>
            /// Reads the install timestamp from two separately stored registry values. It returns 0
            /// only when both exist and are equal; otherwise it returns -1 with Idate empty. Each
            /// location is looked up under its 64 path first, then its plain one.
            /// </summary>
            private int GetAMIgoInstallDate(out String Idate)
            {
                int ret = -1;
                string TestDate1 = "";
                string TestDate2 = "";
                String today = TimeNowToUnixTimeStamp();

                Idate = "";

                RegistryKey key = Registry.LocalMachine.OpenSubKey(DecStr(b_regs64));
                if (key == null)
                    key = Registry.LocalMachine.OpenSubKey(DecStr(b_regs));

                if (key != null)
                {
                    if (key.GetValue(DecStr(b_Value1), null) != null)
                        TestDate1 = key.GetValue(DecStr(b_Value1)).ToString();

                    // key is reassigned here, so from this point it refers to the second location.
                    if ((key = Registry.LocalMachine.OpenSubKey(DecStr(c_regs64))) == null)
                        key = Registry.LocalMachine.OpenSubKey(DecStr(c_regs));

                    if (key != null)
                    {
                        if (key.GetValue(DecStr(c_Value1), null) != null)
                        {
                            TestDate2 = key.GetValue(DecStr(c_Value1)).ToString();
                            if (TestDate1 == TestDate2)
                            {
                                Idate = (String)TestDate1;
                                ret = 0;
                            }
                        }
                    }
                }
                return ret;
            }

            /// <summary>
            /// Writes the current timestamp to both install-date values and returns 0 only if both
            /// were written. DateStr receives the timestamp whether or not the writes succeed.
            /// </summary>
            private int WriteIDate(out String DateStr)
            {
                int ret = -1;

                DateStr = TimeNowToUnixTimeStamp();

                try
                {
                    // The plain paths are tried first. An exception on the first value switches to
                    // the 64 pair. An exception on only the second value is swallowed, leaving ret
                    // at -1 with the first value already written.
                    RegistryKey key = Registry.LocalMachine.CreateSubKey(DecStr(b_regs), RegistryKeyPermissionCheck.Default);
                    key.SetValue(DecStr(b_Value1), DateStr);
                    try
                    {
                        key = Registry.LocalMachine.CreateSubKey(DecStr(c_regs), RegistryKeyPermissionCheck.Default);
                        key.SetValue(DecStr(c_Value1), DateStr);
                        key.Close();
                        ret = 0;
                    }
                    catch (System.Exception) { }
                }
                catch (System.Exception)
                {
                    try
                    {
                        RegistryKey key = Registry.LocalMachine.CreateSubKey(DecStr(b_regs64), RegistryKeyPermissionCheck.Default);
                        key.SetValue(DecStr(b_Value1), DateStr);
                        try
                        {
                            key = Registry.LocalMachine.CreateSubKey(DecStr(c_regs64), RegistryKeyPermissionCheck.Default);
                            key.SetValue(DecStr(c_Value1), DateStr);
                            key.Close();
                            ret = 0;
                        }
                        catch (System.Exception) { }
                    }
                    catch (System.Exception) { }
                }
                 return ret;
            }

            /// <summary>
            /// Each character is truncated to its low byte before encoding, so only characters up
            /// to U+00FF round-trip through DecStr.
            /// </summary>
            private String EncStr(String Str)
            {
                String ret = "";

                byte[] bytes = new byte[Str.Length];

                for (int ix = 0; ix < Str.Length; ix++)
                {
                    bytes[ix] = (byte)Str[ix];
                }

                ret = Base32.ToBase32String(bytes);

                return ret;
            }

            /// <summary>
            /// Inverse of EncStr: decodes the Base32 text and widens each byte to a char. It is
            /// called at every access to the registry paths and value names below.
            /// </summary>
            private String DecStr(String Str)
            {
                String ret = "";
                byte[] bytes;

                bytes = Base32.FromBase32String(Str);

                for (int ix = 0; ix < bytes.Length; ix++)
                {
                    ret = ret + (char)bytes[ix];
                }

                return ret;
            }


            // Test whether a license key is valid and unpack the options
            private int TestKeyValid(System.Type type, String RegKey, out byte P1, out byte P2, out byte P3)
            {
                // Returns 0 only when the key decodes to exactly 8 bytes, its date bytes match the
                // stored install date, and byte 6 equals the assembly major version. The check
                // byte is not examined here.
                int ret = -1;
                String InstDate = "";
                String TestDate = "";

                // Convert the Registration key into error_check, options and option parameters 
                byte[] k_bytes = Base32.FromBase32String(RegKey);
                P1 = 0;
                P2 = 0;
                P3 = 0;

                // A 13-character key decodes to 8 bytes (13 * 5 / 8). The date bytes are then read
                // in the order 5, 3, 4, 1, 2, unlike GetRegCode's 5, 4, 3, 2, 1, and each is
                // zero-padded to two digits, so only byte values 0-99 can match a pair.
                if (k_bytes.Length == 8)  // Correct length
                {
                    // Create a sortable date TestDate
                    TestDate =
                        k_bytes[5].ToString().PadLeft(2, '0') +
                        k_bytes[3].ToString().PadLeft(2, '0') +
                        k_bytes[4].ToString().PadLeft(2, '0') +
                        k_bytes[1].ToString().PadLeft(2, '0') +
                        k_bytes[2].ToString().PadLeft(2, '0');

                    // P1 is the version byte, P2 the last byte and P3 the check byte.
                    P1 = k_bytes[6];
                    P2 = k_bytes[7];
                    P3 = k_bytes[0];

                    if (GetAMIgoInstallDate(out InstDate) != -1)
                    {
                        // An empty stored date is rejected even though GetAMIgoInstallDate
                        // reported success.
                        if ((InstDate != "") && (InstDate == TestDate))
                        {
                            // Check the major version number
                            int testTot = 0;

                            // Only IF the license key is valid, check the version number
                            testTot = type.Assembly.GetName().Version.Major;
                            if (P1 == (byte)testTot)
                            {
                                ret = 0;
                            }
                        }
                    }
                }
                return ret;
            }


            // Test whether a license key is valid and unpack the options
            private int TestSavedLicenceKeyValid(System.Type type, String RegKey, out byte P1, out byte P2, out byte P3)
            {
                // Validates without reading the registry. The eight bytes must sum to a multiple
                // of 10, the rule GetRegCode's byte 0 produces, and byte 6 must equal the assembly
                // major version. No date is compared.
                int ret = -1;
                int calcTot = 0;

                // Convert the Registration key into error_check, options and option parameters 
                byte[] k_bytes = Base32.FromBase32String(RegKey);
                P1 = 0;
                P2 = 0;
                P3 = 0;

                if (k_bytes.Length == 8)
                {
                    // extract the options  
                    P1 = k_bytes[6];
                    P2 = k_bytes[7];
                    P3 = k_bytes[0];

                    // calculate the error-check
                    for (int ix = 0; ix < 8; ix++)
                    {
                        // The sum is kept in an int, so eight bytes of at most 255 each cannot
                        // overflow it.
                        calcTot += k_bytes[ix];
                    }

                    if (calcTot % 10 == 0)
                    {
                        // Check the major version number
                        int testTot = 0;

                        // Only IF the license key is valid, check the version number
                        testTot = type.Assembly.GetName().Version.Major;
                        if (P1 == (byte)testTot)
                        {
                            ret = 0;
                        }
                    }
                }

                return ret;
            }


            /// <summary>
            /// Registry subkey paths for the first install-date copy, stored in Base32 and decoded
            /// with DecStr at each use. The plain and 64 variants are alternates tried in turn.
            /// </summary>
            private static String b_regs = "6m672nXnzbun2VHFF8S244RV56JeYVXnF68ec4XV6p49umFVbkJD9mJna6D94uXRVp4eHb3RapDTc4JRJp49uTFV2k7Q";
            private static String b_regs64 = "6m672nXnzbun2VXn58X7pm79b36W9bH7Dn6bc3FV58DW963VDmHb943758X9YVReH6D24bJRu6Hn9JRVF88D9V3nap8n9SzR568bYVRez6DecSQ";

        /// <summary>
        /// Base32-encoded name of the value holding the first copy.
        /// </summary>
        private const string b_Value1 = "a1WQY";

        /// <summary>
        /// Paths for the second install-date copy, used the same way as the b_ pair.
        /// </summary>
        private static String c_regs = "6m672nXnzbun2VHFF8S244RV56JeYVXnF68ec4XV6p49umFVbkJD9mJna6D94uXRVp4euT3VapHbccH7DnTeuT3V";
        private static String c_regs64 = "6m672nXnzbun2VXn58X7pm79b36W9bH7Dn6bc3FV58DW963VDmHb943758X9YVReH6D24bJRu6Hn9JRVF88D9V3ezpXn9naRRkJSHQ3ezpXQ";

        /// <summary>
        /// Base32-encoded name of the value holding the second copy.
        /// </summary>
        private const string c_Value1 = "z1319ma7";
        }


        // Class License used at Runtime to gain the license key
        private class RuntimeRegistryLicense : License
        {
            private Type type;

            private String _licenseCode;
            private String _licenseKey;
            private Byte _options1;
            private Byte _options2;

            /// <summary>
            /// Rejects a null type with NullReferenceException; the other arguments are stored as
            /// given, null included.
            /// </summary>
            public RuntimeRegistryLicense(Type type, String LicenseCode, String LicenseKey, byte Options1, byte Options2)
            {
                if (type == null)
                    throw new NullReferenceException("The licensed type reference may not be null.");

                this.type = type;

                _licenseCode = LicenseCode;
                _licenseKey = LicenseKey;
                _options1 = Options1;
                _options2 = Options2;
            }

            /// <summary>
            /// The only license data this class exposes.
            /// </summary>
            public override String LicenseKey
            {
                get
                {
                    return _licenseKey;
                }
            }
            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            public override void Dispose()
            {
            }
        }

        // Add a license check at Design Time for this component
        private class DesigntimeRegistryLicense : License
        {
            private Type type;
            private String _licenseCode;
            private String _licenseKey;

            private Byte _options1;
            private Byte _options2;

            /// <summary>
            /// Same contract as the runtime license: a null type throws, and everything else is
            /// stored unchanged.
            /// </summary>
            public DesigntimeRegistryLicense(Type type, String LicenseCode, String LicenseKey, byte Options1, byte Options2)
            {
                if (type == null)
                    throw new NullReferenceException("The licensed type reference may not be null.");

                this.type = type;

                _licenseCode = LicenseCode;
                _licenseKey = LicenseKey;
                _options1 = Options1;
                _options2 = Options2;
            }

            public override String LicenseKey
            {
                get
                {
                    return _licenseKey;
                }
            }
            public override void Dispose()
            {
            }
        }

        // Base32 Converter
        private sealed class Base32
        {
            /// <summary>
            /// Emits one character per 5-bit group, least significant bits first. hi records where
            /// in the current byte the next group ends, so 5 bytes give 8 characters and 8 bytes
            /// give 13. A trailing partial group is padded with zero bits, and empty input gives an
            /// empty string.
            /// </summary>
            public static string ToBase32String(byte[] bytes)
            {
                StringBuilder sb = new StringBuilder();
                byte index;
                int hi = 5;
                int i = 0;

                while (i < bytes.Length)
                {
                    if (hi > 8)
                    {
                        // The group straddles two bytes: it takes the high bits of bytes[i] and,
                        // unless that was the last byte, the low bits of the next one.
                        index = (byte)(bytes[i++] >> (hi - 5));
                        if (i != bytes.Length)
                            index = (byte)(((byte)(bytes[i] << (16 - hi)) >> 3) | index);
                        hi -= 3;
                    }
                    else if (hi == 8)
                    {
                        index = (byte)(bytes[i++] >> 3);
                        hi -= 3;
                    }
                    else
                    {
                        // The group lies inside the current byte. Shifting left then right
                        // isolates its 5 bits without consuming the byte.
                        index = (byte)((byte)(bytes[i] << (8 - hi)) >> 3);
                        hi += 5;
                    }
                    sb.Append(ValidChars[index]);
                }
                return sb.ToString();
            }

            public static byte[] FromBase32String(string str)
            {
                // The output length is rounded down, so leftover bits of the last character are
                // dropped. The first two characters are read unconditionally, so the input needs
                // at least two.
                int numBytes = str.Length * 5 / 8;
                byte[] bytes = new Byte[numBytes];

                if (str.Length < 3)
                {
                    bytes[0] = (byte)(ValidChars.IndexOf(str[0]) | ValidChars.IndexOf(str[1]) << 5);
                    return bytes;
                }

                // bitBuffer holds unconsumed bits, low end first. It is refilled 5 bits per
                // character until it holds at least 8 bits or the string ends.
                int bitBuffer = (ValidChars.IndexOf(str[0]) | ValidChars.IndexOf(str[1]) << 5);
                int bitsInBuffer;
                int charIdx;

                bitsInBuffer = 10;
                charIdx = 2;

                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)bitBuffer;
                    bitBuffer >>= 8;
                    bitsInBuffer -= 8;

                    while (bitsInBuffer < 8 && charIdx < str.Length)
                    {
                        bitBuffer |= ValidChars.IndexOf(str[charIdx++]) << bitsInBuffer;
                        bitsInBuffer += 5;
                    }
                }

                return bytes;
            }

            /// <summary>
            /// A character's index in this string is its 5-bit value, so encoding and decoding
            /// depend on this exact order.
            /// </summary>
            static string ValidChars = "Qz1p2a9YeFnk7RV5T3b6uHc4SJm8DXWg";
        }

        /// <summary>
        /// Values are numbered from IDLE = 0 in declaration order.
        /// </summary>
        public enum AMI_ClientState
        {
            IDLE,
            RUNNING,
            CONNECTING,
            CONNECTED,
            LOGGING,
            LOGGED,
            READY,
            LOGGING_OFF,
            DISCONNECTING,
            STOPPING
        };

        private delegate void ParserFunction(string[] InStrs);
    }
}
