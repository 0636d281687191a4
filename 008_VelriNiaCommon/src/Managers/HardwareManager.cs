/*
 * Gathers machine facts through WMI, the VisualBasic ComputerInfo object, the registry or
 * /etc/machine-id, and turns some of them into fingerprint strings. The static constructor runs
 * InitializeMembers once. That call caches the total memory sizes, the OS version from
 * Win32_OperatingSystem, and an AppFingerPrint built from CPU, BIOS and motherboard text plus the
 * user name. Fingerprint text is made of labelled "LABEL >> value | value" lines joined by
 * newlines, hashed with MD5 or SHA-256, then written as dashed uppercase hex or plain lowercase
 * hex. Most public Get methods run their own WMI query and swallow errors, returning an empty
 * string, zero, null or an "Unknown" placeholder. GetHardwareData() tries every public static
 * method by reflection to build a report.
 */
using System;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Gets information about the computer.
    /// </summary>
    public static class HardwareManager
    {
        #region Private members

        /// <summary>
        /// Kept for the life of the process so AvailablePhysicalMemory and AvailableVirtualMemory
        /// can read live values from it, while the totals below are read only once at startup.
        /// </summary>
        private static Microsoft.VisualBasic.Devices.ComputerInfo _computerInfo;

        /// <summary>
        /// Snapshot of ComputerInfo.TotalPhysicalMemory, cast from an unsigned value to long in
        /// InitializeMembers.
        /// </summary>
        private static long _totalPhysicalMemory;

        private static long _totalVirtualMemory;

        /// <summary>
        /// Version parsed from Win32_OperatingSystem at startup; stays null if that query or the
        /// parse fails, and GetWindowsOsVersion falls back to Environment.OSVersion in that case.
        /// </summary>
        private static Version _windowsOsVersion;

        /// <summary>
        /// Joins the fields of one hardware group. A four-field group always has three separators
        /// even when some fields read as Undefined, so field positions in the hashed text stay
        /// fixed.
        /// </summary>
        private const string HardwareDataSeparator = " | ";

        /// <summary>
        /// {0} takes the group label and {1} its joined fields; label "CPU" with fields "X | 3600"
        /// gives "CPU &gt;&gt; X | 3600".
        /// </summary>
        private const string HardwareDataFormat = "{0} >> {1}";


        // WMI Classes and properties
        private const string Win32_BIOS                         = "Win32_BIOS";
        private const string Win32_BaseBoard                    = "Win32_BaseBoard";
        private const string Win32_DiskDrive                    = "Win32_DiskDrive";
        private const string Win32_VideoController              = "Win32_VideoController";
        private const string Win32_NetworkAdapterConfiguration  = "Win32_NetworkAdapterConfiguration";
        private const string Win32_Processor                    = "Win32_Processor";


        /// <summary>
        /// Sentinel returned by the GetHardwareData overloads for any missing, blank or unreadable
        /// value; GetProcessorData compares against it by value to decide whether to fall back to
        /// the next property.
        /// </summary>
        private const string Undefined = "Undefined";


        /// <summary>
        /// Value name read under HKLM\SOFTWARE\Microsoft\Cryptography by GetMachineGuid.
        /// </summary>
        private const string Win32_Registry_LocalMachine_Cryptography_MachineGuid = "MachineGuid";

        #endregion

        #region Static constructor and initialization

        /// <summary>
        /// Runs once, before the first use of any member, so the cached totals and AppFingerPrint
        /// are ready on first access. That first access also pays for several WMI queries. If
        /// anything here throws, the runtime reports it as a TypeInitializationException and the
        /// type cannot be used afterwards.
        /// </summary>
        static HardwareManager()
        {
            InitializeMembers();
        }

        private static void InitializeMembers()
        {
            // Must be created before the two casts below read from it.
            _computerInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();

            // ComputerInfo reports unsigned values; the cast lets them be exposed through the
            // long-typed public properties.
            _totalPhysicalMemory = (long)_computerInfo.TotalPhysicalMemory;
            _totalVirtualMemory = (long)_computerInfo.TotalVirtualMemory;
            // Cached here so WindowsOsVersion needs no further WMI query.
            _windowsOsVersion = GetOsVersionInformation();

            // Uses the five-argument overload with hardware text plus the user name, and no random
            // GUID, clock ticks or extra data. The same hardware readings and user name therefore
            // give the same value each run. webVersion true gives 32 lowercase hex characters with
            // no dashes.
            AppFingerPrint = CreateAppFingerPrint(true, false, false, null, true);
        }

        #endregion

        #region Unique hardware data

        /// <summary>
        /// A string containing all the hardware information.
        /// </summary>
        /// <returns>A string containing the hardware information.</returns>
        private static string GetUniqueHardwareData()
        {
            // Fixed order of CPU, BIOS and motherboard, each on its own line. Changing the order,
            // the separators or the included groups changes every fingerprint derived from this
            // text; disk, video and MAC lines are not part of it.
            return GetProcessorData() + Environment.NewLine +
                   GetBiosData() + Environment.NewLine +
                   GetMotherboardData();
        }

        /// <summary>
        /// Creates a hashed string from the specified <see cref="text"/>.
        /// </summary>
        /// <param name="text">The text string that gets hashed.</param>
        /// <param name="webVersion">Set to true if the returned string is used on the web.</param>
        /// <returns></returns>
        private static string GetHexString(string text, bool webVersion)
        {
            // Uses MD5

            // Instantiate an MD5 Provider
            MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();

            // Convert the input string to a byte array and compute the hash
            byte[] buffer = new UTF8Encoding().GetBytes(text);
            // An MD5 digest is always 16 bytes, so the OS form below is 39 characters (32 hex
            // digits plus 7 dashes) and the web form is 32 characters.
            byte[] hash = md5Provider.ComputeHash(buffer);

            if (!webVersion)
            {
                return GetHexStringOSVersion(hash);
            }

            return GetHexStringWebVersion(hash);
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first, and inserts a dash
        /// after every second byte except the last. For a 16-byte hash that makes eight four-digit
        /// groups; bytes AB 0F 12 34 start the text as "AB0F-1234-".
        /// </summary>
        private static string GetHexStringOSVersion(byte[] bytes)
        {
            string hexString = string.Empty;

            // Loop through each byte of the hashed data and format each one as a hexadecimal string starting with uppercase letters
            for (int counter = 0; counter < bytes.Length; counter++)
            {
                byte b = bytes[counter];
                // n1 is the low nibble and n2 the high one; for byte 0xAB, n2 = 10 and n1 = 11,
                // which map to 'A' and 'B' through the offset from 'A'.
                int n1 = b & 15;
                int n2 = (b >> 4) & 15;

                if (n2 > 9)
                {
                    hexString += ((char)(n2 - 10 + 'A')).ToString();
                }
                else
                {
                    hexString += n2.ToString();
                }

                if (n1 > 9)
                {
                    hexString += ((char)(n1 - 10 + 'A')).ToString();
                }
                else
                {
                    // ToLower has no effect on a string of digits, so letters come only from the
                    // branch above and stay uppercase.
                    hexString += n1.ToString().ToLower();
                }

                // The length check keeps a dash from trailing the final group, and (counter + 1) %
                // 2 places one after the 2nd, 4th, 6th byte and so on.
                if ((counter + 1) != bytes.Length && (counter + 1) % 2 == 0)
                {
                    hexString += "-";
                }
            }

            return hexString;
        }

        /// <summary>
        /// Uses the same nibble split as the OS form, but lowercases the letters and adds no
        /// dashes, so a 16-byte hash becomes 32 lowercase characters such as "ab0f1234...".
        /// </summary>
        private static string GetHexStringWebVersion(byte[] bytes)
        {
            string hexString = string.Empty;

            // Loop through each byte of the hashed data and format each one as a hexadecimal string
            for (int counter = 0; counter < bytes.Length; counter++)
            {
                byte b = bytes[counter];
                int n1 = b & 15;
                int n2 = (b >> 4) & 15;

                if (n2 > 9)
                {
                    hexString += ((char)(n2 - 10 + 'A')).ToString().ToLower();
                }
                else
                {
                    hexString += n2.ToString();
                }
                if (n1 > 9)
                {
                    hexString += ((char)(n1 - 10 + 'A')).ToString().ToLower();
                }
                else
                {
                    hexString += n1.ToString().ToLower();
                }
            }

            return hexString;
        }

        /// <summary>
        /// Returns the first instance's value for the property as text, or Undefined. Errors from
        /// opening the class, enumerating instances or reading the property are all swallowed. A
        /// null value moves on to the next instance, while a blank value still ends the search and
        /// becomes Undefined.
        /// </summary>
        private static string GetHardwareData(string wmiClassPath, string wmiProperty)
        {
            string result = string.Empty;

            try
            {
                ManagementClass managementClass = new ManagementClass(wmiClassPath);
                foreach (ManagementObject managementObject in managementClass.GetInstances())
                {
                    if (result == string.Empty)
                    {
                        // Add the first instance of the property value.
                        try
                        {
                            object propertyValue = managementObject.GetPropertyValue(wmiProperty);

                            if (propertyValue != null)
                            {
                                result = propertyValue.ToString();
                                // Stops at the first instance with a non-null value, even if its
                                // text is blank.
                                break;
                            }
                        }
                        catch
                        {
                            // Ignore errors. 
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }



            // Turns empty and whitespace results, including every failure path, into the Undefined
            // sentinel, so callers never get an empty string.
            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }

            return Undefined;
        }

        /// <summary>
        /// Like the two-argument overload, but only instances whose wmiMustBeTrue property prints
        /// as "True" count, such as the first adapter with IPEnabled set. Any exception from the
        /// filter check, such as a null filter property, is caught outside the loop and ends the
        /// whole search.
        /// </summary>
        private static string GetHardwareData(string wmiClassPath, string wmiProperty, string wmiMustBeTrue)
        {
            string result = string.Empty;

            try
            {
                ManagementClass managementClass = new ManagementClass(wmiClassPath);
                foreach (ManagementObject managementObject in managementClass.GetInstances())
                {
                    // A boxed true prints as "True", so a boolean property set to true passes this
                    // text comparison.
                    if (managementObject[wmiMustBeTrue].ToString() == "True" && result == string.Empty)
                    {
                        // Add the first instance of the property value.
                        try
                        {
                            // A null property value throws here and is caught just below, so the
                            // loop moves on to the next instance.
                            result = managementObject[wmiProperty].ToString();
                            break;
                        }
                        catch
                        {
                            // Ignore errors. 
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }

            return Undefined;
        }

        /// <summary>
        /// Picks the most specific CPU identifier available, in order: UniqueId, then ProcessorId,
        /// then Name, then Manufacturer. Only the name or manufacturer fallbacks get the maximum
        /// clock speed appended. With no ids, name X and MaxClockSpeed 3600, the result is "CPU
        /// &gt;&gt; X | 3600".
        /// </summary>
        private static string GetProcessorData()
        {
            // Get the UniqueId of the CPU (WMI Class)
            string uniqueId = GetHardwareData(Win32_Processor, "UniqueId");

            if (uniqueId == Undefined)
            {
                // If the UniqueId is not available, get the ProcessorId.
                uniqueId = GetHardwareData(Win32_Processor, "ProcessorId");

                if (uniqueId == Undefined)
                {
                    // If the ProcessorId is not available, get the CPU name first.
                    uniqueId = GetHardwareData(Win32_Processor, "Name");

                    if (uniqueId == Undefined)
                    {
                        // If the CPU name is not available, then get the Manufacturer name.
                        uniqueId = GetHardwareData(Win32_Processor, "Manufacturer");
                    }

                    // Runs whenever both ids are missing, so even an Undefined name gains the
                    // clock part, giving "Undefined | Undefined" if the speed is missing too.
                    uniqueId += HardwareDataSeparator + GetHardwareData(Win32_Processor, "MaxClockSpeed");
                }
            }

            return string.Format(HardwareDataFormat, "CPU", string.IsNullOrWhiteSpace(uniqueId) ? Undefined : uniqueId);
        }

        /// <summary>
        /// Six BIOS properties are read with separate WMI queries and joined in a fixed order; any
        /// missing one shows as Undefined, so the line always has five separators.
        /// </summary>
        private static string GetBiosData()
        {
            // Get Information about BIOS   UniqueId IdentifyingNumber
            string biosVendor = GetHardwareData(Win32_BIOS, "Manufacturer");
            string biosVersion = GetHardwareData(Win32_BIOS, "SMBIOSBIOSVersion");
            string identificationCode = GetHardwareData(Win32_BIOS, "IdentificationCode");
            string serialNumber = GetHardwareData(Win32_BIOS, "SerialNumber");
            string releaseDate = GetHardwareData(Win32_BIOS, "ReleaseDate");
            string version = GetHardwareData(Win32_BIOS, "Version"); ;
            string result = biosVendor + HardwareDataSeparator + biosVersion + HardwareDataSeparator + identificationCode + HardwareDataSeparator +
                            serialNumber + HardwareDataSeparator + releaseDate + HardwareDataSeparator + version;
            return string.Format(HardwareDataFormat, "BIOS", result);
        }

        /// <summary>
        /// The output order is Model, Manufacturer, Name, SerialNumber, as the calls below read
        /// them, whatever the local variable names say.
        /// </summary>
        private static string GetMotherboardData()
        {
            string manufacturer = GetHardwareData(Win32_BaseBoard, "Model");
            string model = GetHardwareData(Win32_BaseBoard, "Manufacturer");
            string name = GetHardwareData(Win32_BaseBoard, "Name");
            string serialNumber = GetHardwareData(Win32_BaseBoard, "SerialNumber");
            string result = manufacturer + HardwareDataSeparator + model + HardwareDataSeparator + name + HardwareDataSeparator + serialNumber;

            return string.Format(HardwareDataFormat, "MOTHERBOARD", result);
        }

        /// <summary>
        /// Builds a "DISK &gt;&gt; ..." line from the first drive instance's Model, Manufacturer,
        /// Signature and TotalHeads, in that order.
        /// </summary>
        private static string GetDiskData()
        {
            string model = GetHardwareData(Win32_DiskDrive, "Model");
            string manufacturer = GetHardwareData(Win32_DiskDrive, "Manufacturer");
            string signature = GetHardwareData(Win32_DiskDrive, "Signature");
            string totalHeads = GetHardwareData(Win32_DiskDrive, "TotalHeads");
            string result = model + HardwareDataSeparator + manufacturer + HardwareDataSeparator + signature + HardwareDataSeparator + totalHeads;

            return string.Format(HardwareDataFormat, "DISK", result);
        }

        /// <summary>
        /// Builds a "VIDEO CONTROLLER &gt;&gt; driverVersion | name" line from the first video
        /// controller instance.
        /// </summary>
        private static string GetVideoControllerData()
        {
            string driverVersion = GetHardwareData(Win32_VideoController, "DriverVersion");
            string name = GetHardwareData(Win32_VideoController, "Name");
            string result = driverVersion + HardwareDataSeparator + name;

            return string.Format(HardwareDataFormat, "VIDEO CONTROLLER", result);
        }

        /// <summary>
        /// Uses the filtered overload, so the address comes from the first adapter whose IPEnabled
        /// is true; unlike GetMacAddress, it keeps its separators.
        /// </summary>
        private static string GetMacData()
        {
            string macAddress = GetHardwareData(Win32_NetworkAdapterConfiguration, "MACAddress", "IPEnabled");
            string result = string.IsNullOrWhiteSpace(macAddress) ? Undefined : macAddress;

            return string.Format(HardwareDataFormat, "MAC", result);
        }

        #endregion

        #region Public static properties

        /// <summary>
        /// Returns the total physical memory for this computer.
        /// </summary>
        public static long TotalPhysicalMemory
        {
            // Fixed at the value read during type initialization.
            get { return _totalPhysicalMemory; }
        }

        /// <summary>
        /// Returns the available free physical memory for this computer.
        /// </summary>
        public static long AvailablePhysicalMemory
        {
            // Read fresh from ComputerInfo on every access, unlike the cached total.
            get { return (long)_computerInfo.AvailablePhysicalMemory; }
        }

        /// <summary>
        /// Returns the total virtual memory for this computer.
        /// </summary>
        public static long TotalVirtualMemory
        {
            get { return _totalVirtualMemory; }
        }

        /// <summary>
        /// Returns the available free virtual memory for this computer.
        /// </summary>
        public static long AvailableVirtualMemory
        {
            // Also read live on each access.
            get { return (long)_computerInfo.AvailableVirtualMemory; }
        }

        /// <summary>
        /// Gets a string that uniquelly identifies a user and a computer.
        /// </summary>
        public static string AppFingerPrint { get; private set; }

        /// <summary>
        /// Checks if the current OS is higher than Windows 7.
        /// </summary>
        public static bool IsWindowsOS8OrHigher
        {
            get
            {
                var osVersion = Environment.OSVersion;
                // Compares against version 6.2.9200.0 as reported by Environment.OSVersion, not
                // against the WMI value cached in WindowsOsVersion.
                var _win8Version = new Version(6, 2, 9200, 0);

                // The platform check makes this false on any non-NT platform, whatever the version
                // number.
                return osVersion.Platform == PlatformID.Win32NT && osVersion.Version >= _win8Version;
            }
        }

        /// <summary>
        /// Returns the Windows OS Version for this computer.
        /// </summary>
        public static Version WindowsOsVersion
        {
            get { return _windowsOsVersion; }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Creates a finger print (GUID) using MachineGuid + UserName only.
        /// No hardware info. No WMI. No registry writes.
        /// </summary>
        /// <param name="useSha256">If true, returns SHA256 hash instead of raw concatenated ID.</param>
        /// <param name="webVersion">
        /// If true:
        /// - with SHA256 → returns lowercase hex without dashes
        /// - without SHA256 → returns lowercase hex without dashes
        /// 
        /// If false:
        /// - with SHA256 → returns uppercase hex WITH dashes
        /// - without SHA256 → returns MD5 hash logic
        /// </param>
        public static string CreateAppFingerPrint(bool useSha256 = false, bool webVersion = true)
        {
            // Reads no WMI data, so the result depends only on the machine id and the login name.
            // A call with no arguments binds to this overload and returns the 32-character
            // lowercase MD5 form.
            string machineGuid = GetMachineGuid();
            string userName = Environment.UserName;

            // Throws rather than hashing partial input; without this, every machine lacking an id
            // would hash the same "|user" text for a given user.
            if (string.IsNullOrWhiteSpace(machineGuid) || string.IsNullOrWhiteSpace(userName))
            {
                throw new InvalidOperationException("Cannot generate fingerprint. Missing MachineGuid or UserName.");
            }

            // The "|" keeps the machine id and the user name apart in the hashed text.
            string raw = machineGuid + "|" + userName;
            string result;

            if (useSha256)
            {
                byte[] hashBytes = ComputeSha256(raw);

                // SHA-256 gives 32 bytes, so the web form is 64 lowercase characters and the other
                // form is 79: 64 uppercase digits plus 15 dashes.
                result = webVersion ? ToHex(hashBytes, lowercase: true) : ToHexWithDashes(hashBytes);
            }
            else
            {
                // The MD5 path reuses the hardware fingerprint's hex formats: 32 lowercase
                // characters or 39 dashed uppercase ones.
                result = GetHexString(raw, webVersion);
            }

            return result;
        }

        /// <summary>
        /// Returns the per-installation id as text, or an empty string when the file, key or value
        /// is missing; CreateAppFingerPrint turns that empty string into an exception.
        /// </summary>
        private static string GetMachineGuid()
        {
            // Off Windows the registry has no MachineGuid; the machine id that systemd/dbus keep
            // in /etc/machine-id is the same kind of per-installation identifier.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                const string machineIdFilePath = "/etc/machine-id";
                // Trim removes any trailing newline from the file, which would otherwise become
                // part of the hashed text.
                return System.IO.File.Exists(machineIdFilePath) ? System.IO.File.ReadAllText(machineIdFilePath).Trim() : string.Empty;
            }

            // OpenSubKey returns null when the key is absent; the null-conditional chain below
            // turns that, or a missing value, into an empty string.
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
            {
                return key?.GetValue(Win32_Registry_LocalMachine_Cryptography_MachineGuid)?.ToString() ?? string.Empty;
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the input; the algorithm object is disposed once the hash is
        /// computed.
        /// </summary>
        private static byte[] ComputeSha256(string input)
        {
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(input));
            }
        }

        /// <summary>
        /// Writes two digits per byte with "x2" or "X2", so the builder is sized to exactly twice
        /// the byte count; byte 0x0A becomes "0a" in lowercase.
        /// </summary>
        private static string ToHex(byte[] bytes, bool lowercase = true)
        {
            var sb = new StringBuilder(bytes.Length * 2);

            foreach (byte b in bytes)
            {
                sb.AppendFormat(lowercase ? "{0:x2}" : "{0:X2}", b);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Uppercase hex with a dash after every second byte except the last, the same grouping as
        /// GetHexStringOSVersion; bytes 01 02 03 give "0102-03".
        /// </summary>
        private static string ToHexWithDashes(byte[] bytes)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                sb.AppendFormat("{0:X2}", bytes[i]);

                if ((i + 1) % 2 == 0 && (i + 1) < bytes.Length)
                {
                    sb.Append("-");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Creates a unique application finger print based on various hardware and software parameters.
        /// </summary>
        /// <param name="useUserName">Determines whether to use the name of user.</param>
        /// <param name="useNewGuid">Determines whether to use the a new GUID.</param>
        /// <param name="useCurrentTime">Determines whether to use the current time.</param>
        /// <param name="additionalData">Anything that the developer wants to add to the generated string.</param>
        /// <param name="webVersion">Set to true if generation is for a web version of a program.</param>
        public static string CreateAppFingerPrint(bool useUserName, bool useNewGuid, bool useCurrentTime, string additionalData, bool webVersion)
        {
            // Starts from the CPU, BIOS and motherboard lines. Each enabled option below appends
            // one more labelled line, so the order of these blocks is part of the fingerprint.
            string unique = GetUniqueHardwareData();

            // Add user name
            if (useUserName)
            {
                unique += Environment.NewLine + string.Format(HardwareDataFormat, "USERNAME", Environment.UserName);
            }

            // Add a GUID
            if (useNewGuid)
            {
                // A fresh GUID makes every call return a different fingerprint, so the result
                // cannot be reproduced on a later run.
                unique += Environment.NewLine + string.Format(HardwareDataFormat, "GUID", System.Guid.NewGuid());
            }

            // Add the current time
            if (useCurrentTime)
            {
                // Local-time ticks, which advance every 100 nanoseconds, also make each call
                // differ.
                unique += Environment.NewLine + string.Format(HardwareDataFormat, "TICKS NUMBER", System.DateTime.Now.Ticks);
            }

            // Add additional data
            if (additionalData != null)
            {
                // A null additionalData adds nothing, but an empty string still adds a labelled
                // line and so changes the hash.
                unique += Environment.NewLine + string.Format(HardwareDataFormat, "ADDITIONAL DATA", additionalData);
            }


            // The whole text, newlines included, is hashed with MD5 and written as hex in one of
            // the two formats chosen by webVersion.
            return GetHexString(unique, webVersion);
        }

        /// <summary>
        /// Gets all the hardware data in one string.
        /// </summary>
        public static string GetHardwareData()
        {
            // Builds a numbered report by calling each public static method of this class through
            // reflection, with no arguments, giving one "N) Name() : value" line per method.
            // Property getters such as get_TotalPhysicalMemory are public static methods too, so
            // they appear in the list.
            string allData = string.Empty;

            try
            {
                MethodInfo[] methodInfos;

                // GetMethods returns only public methods, so the private helpers never appear; it
                // also returns the instance methods inherited from object, which the Static check
                // below filters out.
                methodInfos = typeof(HardwareManager).GetMethods();
                int counter = 0;
                foreach (MethodInfo mi in methodInfos)
                {
                    try
                    {
                        // Skips this method itself, since invoking it would recurse without end.
                        if ("GetHardwareData".Equals(mi.Name))
                        {
                            continue;
                        }

                        // Methods that take arguments, such as both CreateAppFingerPrint
                        // overloads, pass this check but throw when invoked with no arguments; the
                        // catch below records that as an error line.
                        if (mi.Attributes.HasFlag(MethodAttributes.Static) && mi.Attributes.HasFlag(MethodAttributes.Public))
                        {
                            allData += ++counter + ") " + mi.Name + "() : ";
                            // Invoke accepts a null target because the method is static; a null
                            // return value prints as an empty value.
                            allData += mi.Invoke(null, null)?.ToString() + "\r\n";
                        }
                    }
                    catch (Exception exc)
                    {
                        // The "N) Name() : " prefix is already appended, so the error text lands
                        // after it on the same line and the numbering continues. Failures inside a
                        // called method arrive wrapped by reflection, so the message shown is the
                        // wrapper's.
                        allData += "Error: " + exc.Message + "\r\n";
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return allData;
        }

        /// <summary>
        /// Gets the manufacturer ID of the CPU.
        /// </summary>
        public static string GetProcessorId()
        {
            // Reads processorID from the first processor instance only; a missing or null value
            // throws inside the try and leaves the empty string.
            string cpuInfo = string.Empty;
            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = mc.GetInstances();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        cpuInfo = mo.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return cpuInfo;
        }

        /// <summary>
        /// Gets the hardware serial number of the computer.
        /// </summary>
        public static string GetHddSerialNo()
        {
            // Appends every logical disk's VolumeSerialNumber with no separator, so serials A1 and
            // B2 give "A1B2". Convert.ToString turns a null value into an empty string, so a disk
            // without a serial adds nothing.
            System.Text.StringBuilder hardDiskInfo = new System.Text.StringBuilder();
            try
            {
                ManagementClass mc = new ManagementClass("Win32_LogicalDisk");
                ManagementObjectCollection moc = mc.GetInstances();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        hardDiskInfo.Append(Convert.ToString(mo["VolumeSerialNumber"]));
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return hardDiskInfo.ToString();
        }

        /// <summary>
        /// Gets the MAC Address of the active network adapter.
        /// </summary>
        public static string GetMacAddress()
        {
            // The empty-string check makes the first IP-enabled adapter win; the loop keeps
            // running but reads no further values.
            string macAddress = string.Empty;
            try
            {
                var mc = new ManagementClass(Win32_NetworkAdapterConfiguration);
                var moc = mc.GetInstances();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        if (macAddress == string.Empty)
                        {
                            // The unboxing cast throws if IPEnabled is null, which ends the search
                            // through the outer catch with an empty result.
                            if ((bool)mo["IPEnabled"])
                            {
                                macAddress = mo["MacAddress"].ToString();
                            }
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(macAddress))
                {
                    // Strips the colons, so a 17-character address of six pairs becomes 12 hex
                    // characters.
                    macAddress = macAddress.Replace(":", "");
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return macAddress;
        }

        /// <summary>
        /// Gets the motherboard maker.
        /// </summary>
        public static string GetBoardMaker()
        {
            // With no break in the loop, the value returned is the Manufacturer of the last
            // Win32_BaseBoard instance. A failed read stores a placeholder that a later instance
            // can overwrite; a failed or empty query returns an empty string.
            string boardMaker = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard");
                var moc = searcher.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            boardMaker = mo.GetPropertyValue("Manufacturer").ToString();
                        }
                        catch
                        {
                            boardMaker = "Board Maker: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return boardMaker;
        }

        /// <summary>
        /// Gets the main product ID of the motherboard.
        /// </summary>
        public static string GetBoardProductId()
        {
            // Same pattern as GetBoardMaker, reading Product: the last instance's value, or its
            // placeholder, is returned.
            string boardProductId = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard");
                ManagementObjectCollection moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            boardProductId = mo.GetPropertyValue("Product").ToString();
                        }
                        catch
                        {
                            boardProductId = "Product: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return boardProductId;
        }

        /// <summary>
        /// Gets the drive letter for the first CD-ROM.
        /// </summary>
        public static string GetCdRomDrive()
        {
            // Reads Drive from each Win32_CDROMDrive instance in turn and keeps the last one; with
            // no such instance the result is an empty string.
            string cdRomDrive = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_CDROMDrive");
                var moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            cdRomDrive = mo.GetPropertyValue("Drive").ToString();
                        }
                        catch
                        {
                            cdRomDrive = "CD ROM Drive Letter: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return cdRomDrive;
        }

        /// <summary>
        /// Gets the BIOS Maker as String.
        /// </summary>
        public static string GetBiosMaker()
        {
            // Returns the Manufacturer of the last Win32_BIOS instance, or "BIOS Maker: Unknown"
            // if the read for that instance failed.
            string manufacturer = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
                var moc = searcher.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            manufacturer = mo.GetPropertyValue("Manufacturer").ToString();
                        }
                        catch
                        {
                            manufacturer = "BIOS Maker: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return manufacturer;
        }

        /// <summary>
        /// Returns the SerialNumber of the last Win32_BIOS instance, with the same error and
        /// placeholder rules as GetBiosMaker.
        /// </summary>
        public static string GetBiosSerNo()
        {
            string serNo = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
                var moc = searcher.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            serNo = mo.GetPropertyValue("SerialNumber").ToString();
                        }
                        catch
                        {
                            serNo = "BIOS Serial Number: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return serNo;
        }

        /// <summary>
        /// Same pattern again, for the BIOS Caption property.
        /// </summary>
        public static string GetBiosCaption()
        {
            string caption = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
                var moc = searcher.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            caption = mo.GetPropertyValue("Caption").ToString();
                        }
                        catch
                        {
                            caption = "BIOS Caption: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return caption;
        }

        /// <summary>
        /// Gets the name of the current user account.
        /// </summary>
        public static string GetAccountName()
        {
            // Walks every Win32_UserAccount instance the query returns and keeps the Name of the
            // last one, or a placeholder when that read fails.
            string name = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_UserAccount");
                var moc = searcher.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            name = mo.GetPropertyValue("Name").ToString();
                        }
                        catch
                        {
                            name = "User Account Name: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return name;
        }

        /// <summary>
        /// Gets the size of total physic memory in bytes.
        /// </summary>
        public static long GetPhysicalMemory()
        {
            // Sums Capacity over all Win32_PhysicalMemory instances in the default WMI scope, so
            // two modules of 8589934592 bytes give 17179869184. A null Capacity converts to 0, an
            // error partway through returns the partial sum, and 0 overall means nothing was read.
            long capacity = 0;
            try
            {
                // Get the physical memory size by adding all single ram module sizes together
                ManagementScope theScope = new ManagementScope();
                ObjectQuery theQuery = new ObjectQuery("SELECT Capacity FROM Win32_PhysicalMemory");
                ManagementObjectSearcher theSearcher = new ManagementObjectSearcher(theScope, theQuery);
                foreach (ManagementObject theMgtObj in theSearcher.Get())
                {
                    // Convert the value to a long to do the math.
                    long size = Convert.ToInt64(theMgtObj["Capacity"]);
                    capacity += size;
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return capacity;
        }

        /// <summary>
        /// Gets the total number of ram slots on the motherboard.
        /// </summary>
        public static string GetNoRamSlots()
        {
            // Each Win32_PhysicalMemoryArray instance overwrites ramSlots, so the reported text is
            // the MemoryDevices value of the last array returned; "0" means nothing was read.
            int ramSlots = 0;
            try
            {
                // Get the number of ram slots on the motherboard by adding the ram devices
                ManagementScope theScope = new ManagementScope();
                ObjectQuery theQuery = new ObjectQuery("SELECT MemoryDevices FROM Win32_PhysicalMemoryArray");
                ManagementObjectSearcher theSearcher = new ManagementObjectSearcher(theScope, theQuery);
                foreach (ManagementObject theMgtObj in theSearcher.Get())
                {
                    // Convert the value to an integer.
                    ramSlots = Convert.ToInt32(theMgtObj["MemoryDevices"]);
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return ramSlots.ToString();
        }

        /// <summary>
        /// Keeps the first non-empty Manufacturer among processor instances; a null value throws
        /// and ends the search with an empty result.
        /// </summary>
        public static string GetCpuManufacturer()
        {
            string cpuMan = string.Empty;
            try
            {
                ManagementClass mc = new ManagementClass(Win32_Processor);
                ManagementObjectCollection moc = mc.GetInstances();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        if (cpuMan == string.Empty)
                        {
                            cpuMan = mo.Properties["Manufacturer"].Value.ToString();
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return cpuMan;
        }

        /// <summary>
        /// Keeps the first non-zero CurrentClockSpeed, parsed from its text; 0 means nothing was
        /// read or the read failed.
        /// </summary>
        public static int GetCpuCurrentClockSpeed()
        {
            int cpuCClockSpeed = 0;
            try
            {
                ManagementClass mc = new ManagementClass(Win32_Processor);
                ManagementObjectCollection moc = mc.GetInstances();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        if (cpuCClockSpeed == 0)
                        {
                            cpuCClockSpeed = Convert.ToInt32(mo.Properties["CurrentClockSpeed"].Value.ToString());
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return cpuCClockSpeed;
        }

        /// <summary>
        /// Takes the gateways of the first IP-enabled adapter; an adapter with several gateways
        /// gives them joined by " ; ".
        /// </summary>
        public static string GetDefaultIpGateway()
        {
            string gateway = string.Empty;
            try
            {
                ManagementClass mc = new ManagementClass(Win32_NetworkAdapterConfiguration);
                ManagementObjectCollection moc = mc.GetInstances();

                if (moc != null && moc.Count > 0)
                {
                    // Once we know that at least one network adapter was found
                    // we need to look for the network adapter that has the IP address
                    // and not something else.
                    foreach (ManagementObject mo in moc)
                    {
                        // Make sure this is a IP enabled device. Not something like memory card or VM Ware
                        if (gateway == string.Empty)
                        {
                            if ((bool)mo["IPEnabled"])
                            {
                                // If the adapter has no gateway the cast yields null and
                                // string.Join throws, which ends the search with an empty result.
                                string[] gateways = (string[])mo["DefaultIPGateway"];
                                gateway = string.Join(" ; ", gateways);
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            // Colons are removed from the whole joined text, so any address written with colons
            // loses them as well.
            return gateway.Replace(":", "");
        }

        /// <summary>
        /// Scales the first processor's CurrentClockSpeed by 0.001, so 2400 becomes about 2.4; the
        /// result is null when no instance was read.
        /// </summary>
        public static double? GetCpuSpeedInGHz()
        {
            double? res;

            res = null;

            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = mc.GetInstances();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        // Unboxing needs the value to be exactly a uint, so a null or any other
                        // type throws and leaves res null.
                        res = 0.001 * (uint)mo.Properties["CurrentClockSpeed"].Value;
                        break;
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return res;
        }

        /// <summary>
        /// Reads CurrentLanguage from the first Win32_BIOS instance that yields a value; a failed
        /// read stores a placeholder and moves on to the next instance.
        /// </summary>
        public static string GetCurrentLanguage()
        {
            string currentlanguage = string.Empty;
            try
            {
                var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
                var moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            currentlanguage = mo.GetPropertyValue("CurrentLanguage").ToString();

                            break;
                        }
                        catch
                        {
                            currentlanguage = "Current Language: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return currentlanguage;
        }

        /// <summary>
        /// Prefers the WMI version cached at startup and falls back to Environment.OSVersion. It
        /// returns only the major number when the minor is 0, otherwise major.minor: 10.0.12345
        /// gives "10" and 6.1.7601 gives "6.1".
        /// </summary>
        public static string GetWindowsOsVersion()
        {
            Version version = WindowsOsVersion;
            if (version == null)
            {
                version = Environment.OSVersion.Version;
            }

            string result;
            if (version == null)
            {
                result = "NT";
            }
            else
            {
                result = (version.Minor == 0) ? version.ToString(1) : version.ToString(2);
            }

            return result;
        }

        /// <summary>
        /// Formats the first operating system instance as "Caption, Version, OSArchitecture" with
        /// the caption trimmed. A null caption throws on Trim and leaves the placeholder, unless a
        /// later instance succeeds.
        /// </summary>
        public static string GetOsInformation()
        {
            string name = string.Empty;

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectCollection moc = searcher.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            name = ((string)mo["Caption"]).Trim() + ", " + (string)mo["Version"] + ", " + (string)mo["OSArchitecture"];
                            break;
                        }
                        catch
                        {
                            name = "Operating System: Unknown";
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return name;
        }

        /// <summary>
        /// Parses the Version property into a Version object; a missing or non-string value makes
        /// the as-cast give null, TryParse fail and the result stay null. The static initializer
        /// calls this method.
        /// </summary>
        public static Version GetOsVersionInformation()
        {
            Version version = null;

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectCollection moc = searcher.Get();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            Version.TryParse(mo["Version"] as string, out version);
                            break;
                        }
                        catch
                        {
                            // Ignore errors. 
                        }
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return version;
        }

        /// <summary>
        /// Builds "Name, Caption, SocketDesignation" for each processor and keeps the last.
        /// Trademark markers become symbols, and spaces are collapsed in one pass, so four spaces
        /// become one but three become two.
        /// </summary>
        public static string GetProcessorInformation()
        {
            string info = string.Empty;

            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = mc.GetInstances();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        // A null Name throws on Replace and ends the loop, returning the text of
                        // an earlier processor or an empty string.
                        string name = (string)mo["Name"];
                        name = name.Replace("(TM)", "™").Replace("(tm)", "™").Replace("(R)", "®").Replace("(r)", "®").Replace("(C)", "©").Replace("(c)", "©").Replace("    ", " ").Replace("  ", " ");

                        info = name + ", " + (string)mo["Caption"] + ", " + (string)mo["SocketDesignation"];
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return info;
        }

        /// <summary>
        /// Returns the Name of the last Win32_ComputerSystem instance, or an empty string when the
        /// query fails or returns nothing.
        /// </summary>
        public static string GetComputerName()
        {
            string name = string.Empty;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();

                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        name = (string)mo["Name"];
                    }
                }
            }
            catch
            {
                // Ignore errors. 
            }

            return name;
        }

        #endregion
    }
}
