using System;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;

namespace Eden.Src.Utils;

public static class OsInfoHelper
{
    public static string MemoryAvailable()
    {
        //PerformanceCounter jest tylko 10 i 8, XP nie działa.
        var os = GetOsInfo();
        if (os.Contains("8") || os.Contains("10"))
        {
            try
            {
                using var pc = new PerformanceCounter("Memory", "Available Bytes");

                var ram = Convert.ToInt64(pc.NextValue()) / 1024 / 1024;
                return ram + " MB";
            }
            catch (Exception)
            {
            }   
        }

        return "";
    }

    public static string GetOsInfo()
    {
        //Get Operating system information.
        var os = Environment.OSVersion;

        //Get version information about the os.
        var vs = os.Version;

        //Variable to hold our return value
        var operatingSystem = "";

        if (os.Platform == PlatformID.Win32Windows)
        {
            //This is a pre-NT version of Windows
            switch (vs.Minor)
            {
                case 0:
                    operatingSystem = "95";
                    break;
                case 10:
                    operatingSystem = vs.Revision.ToString(CultureInfo.InvariantCulture) == "2222A" ? "98SE" : "98";
                    break;
                case 90:
                    operatingSystem = "Me";
                    break;
                default:
                    break;
            }
        }
        else if (os.Platform == PlatformID.Win32NT)
        {
            switch (vs.Major)
            {
                case 3:
                    operatingSystem = "NT 3.51";
                    break;
                case 4:
                    operatingSystem = "NT 4.0";
                    break;
                case 5:
                    if (vs.Minor == 0)
                        operatingSystem = "2000";
                    else if (vs.Minor == 1)
                        operatingSystem = "XP";
                    else if (vs.Minor == 2)
                        operatingSystem = "2003";
                    else
                        operatingSystem = "XP";
                    break;
                case 6:
                    if (vs.Minor == 0)
                        operatingSystem = "Vista";
                    else if (vs.Minor == 1)
                        operatingSystem = "7";
                    else if (vs.Minor == 2)
                        operatingSystem = "8";
                    else if (vs.Minor == 3)
                        operatingSystem = "8.1";
                    else
                        operatingSystem = "8";
                    break;
                case 10:
                    operatingSystem = "10";
                    break;
                default:
                    break;
            }
        }

        //Make sure we actually got something in our OS check
        if (operatingSystem != "")
        {
            //Got something.  Let's prepend "Windows" and get more info.
            operatingSystem = "Windows " + operatingSystem;
            //See if there's a service pack installed.
            if (os.ServicePack != "")
            {
                //Append it to the OS name.  i.e. "Windows XP Service Pack 3"
                operatingSystem += " " + os.ServicePack;
            }
        }

        //Return the information we've gathered.
        return operatingSystem;
    }


    public static string GetFramework()
    {
        using var ndpKey =
            RegistryKey
                .OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)
                .OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\");
        return CheckFor45DotVersion(Convert.ToInt32(ndpKey?.GetValue("Release")));
    }

    private static string CheckFor45DotVersion(int releaseKey)
    {
        if (releaseKey >= 393273)
        {
            return "4.6 RC or later";
        }

        if ((releaseKey >= 379893))
        {
            return "4.5.2 or later";
        }

        if ((releaseKey >= 378675))
        {
            return "4.5.1 or later";
        }

        if ((releaseKey >= 378389))
        {
            return "4.5 or later";
        }

        // This line should never execute. A non-null release key should mean
        // that 4.5 or later is installed.
        return $"No 4.5 or later version detected  {releaseKey}";
    }
}
