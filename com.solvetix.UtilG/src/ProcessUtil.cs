using System;
using System.Collections;
using System.Diagnostics;
using System.Management;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Counts the running processes of the programs and their users.
    /// </summary>
    public sealed class ProcessUtil
    {
        private ProcessUtil() { }

        /// <summary>
        /// The names of the running processes whose names start with the prefix, one entry per
        /// process.
        /// </summary>
        public static ArrayList GetProcessNamesLike(string prefix)
        {
            ArrayList names = new ArrayList();
            foreach (Process process in Process.GetProcesses())
            {
                // a process that ends while the processes are listed has no name any more
                string name;
                try { name = process.ProcessName; }
                catch (InvalidOperationException) { continue; }
                if (name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    names.Add(name);
                }
            }
            return names;
        }

        public static int GetNumberOfProcesses(string prefix)
        {
            return GetProcessNamesLike(prefix).Count;
        }

        public static ArrayList GetCapViewProcessNames()
        {
            return GetProcessNamesLike("CapView");
        }

        /// <summary>
        /// The user names owning the processes of the given names, each user once.
        /// </summary>
        public static ArrayList GetCurrentUsers(ArrayList processNames)
        {
            ArrayList users = new ArrayList();
            foreach (string owner in GetOwners(processNames))
            {
                if (!users.Contains(owner))
                {
                    users.Add(owner);
                }
            }
            return users;
        }

        /// <summary>
        /// How many processes of the given names the user runs.
        /// </summary>
        public static int GetNumberOfCurrentRuns(ArrayList processNames, string loginName)
        {
            int count = 0;
            foreach (string owner in GetOwners(processNames))
            {
                if (string.Equals(owner, loginName, StringComparison.OrdinalIgnoreCase))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The owner of each process of the names (each name looked up once). Where the system
        /// cannot tell the owner (no WMI), the process counts as the current user's.
        /// </summary>
        private static ArrayList GetOwners(ArrayList processNames)
        {
            ArrayList owners = new ArrayList();
            ArrayList done = new ArrayList();
            foreach (string name in processNames)
            {
                if (done.Contains(name))
                {
                    continue;
                }
                done.Add(name);
                foreach (Process process in Process.GetProcessesByName(name))
                {
                    owners.Add(GetOwner(process.Id));
                }
            }
            return owners;
        }

        private static string GetOwner(int processId)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                    "SELECT * FROM Win32_Process WHERE ProcessId = " + processId))
                {
                    foreach (ManagementObject process in searcher.Get())
                    {
                        object[] owner = new object[] { "", "" };
                        if (Convert.ToInt32(process.InvokeMethod("GetOwner", owner)) == 0)
                        {
                            return (string)owner[0];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return Environment.UserName;
        }
    }
}
