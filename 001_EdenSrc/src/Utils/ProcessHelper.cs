/*
 * Finds and ends a stuck copy of this program through process and session queries. HangedInstance
 * lists the processes named like the executing assembly. For each one without a window, it
 * compares the owner fetched through WMI by GetProcessOwner and the session from
 * GetCurrentUserSessionId with those of the current process. CurrentUserForMutex gives the current
 * user name in a shape that fits a mutex name.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Eden.Src.Utils
{
    public static class ProcessHelper
    {
        [DllImport("Kernel32.dll", EntryPoint = "WTSGetActiveConsoleSessionId", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern int WTSGetActiveConsoleSessionId();

        /// <summary>The active console session; where Windows' call is missing (Mono), this process's session.</summary>
        public static int GetCurrentUserSessionId()
        {
            try
            {
                return WTSGetActiveConsoleSessionId();
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                return Process.GetCurrentProcess().SessionId;
            }
        }

        public static string CurrentUserForMutex()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            return identity != null ? identity.Name.Replace("\\", "--") : null;
        }

        public static bool HangedInstance()
        {
            int curId = Process.GetCurrentProcess().Id;
            Process[] processes = Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name);
            foreach (Process pr in processes)
            {
                if (curId != pr.Id && pr.MainWindowHandle == IntPtr.Zero)
                {
                    string processOwner = GetProcessOwner(pr.Id);
                    string currentOwner = GetProcessOwner(curId);
                    // A candidate must have a known owner equal to this process's owner and sit in
                    // the active console session. Only the first match is killed, and the method
                    // returns true right after it.
                    if (!string.IsNullOrEmpty(processOwner) && processOwner == currentOwner && pr.SessionId == GetCurrentUserSessionId())
                    {
                        pr.Kill();
                        return true;
                    }
                }
            }

            return false;
        }

        public static string GetProcessOwner(int processId)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Process Where ProcessID = " + processId))
            {
                return searcher.Get()
                    .Cast<ManagementObject>()
                    .Select(managementObject => new
                    {
                        managementObject,
                        argList = new object[] { string.Empty, string.Empty }
                    }).Select(a => new
                    {
                        a,
                        result = Convert.ToInt32(a.managementObject.InvokeMethod("GetOwner", a.argList))
                    })
                    .Where(a => a.result == 0)
                    .Select(a => String.Format("{1}\\{0}", a.a.argList))
                    .FirstOrDefault();
            }
        }
    }
}
