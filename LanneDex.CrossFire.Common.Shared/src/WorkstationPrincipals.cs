namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Security.Principal;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Class for manipulating WIN32 API.
    /// </summary>
    public class WorkstationPrincipals
    {
        /// <summary>
        /// Gets the list of local groples.
        /// </summary>
        /// <param name="_Icol">
        /// collection to fill with the group names, further if this is a List(of
        /// string) the method will also automatically cast the argument to a list of string,
        /// so you can use either a plain ICollection or a strongly typed List(of string)
        /// as the argument to this method.
        /// </param>
        /// <returns>true if the method succeeded. Otherwise, false.</returns>
        public static bool GetGroups(ICollection _Icol)
        {
            // If _Icol does not implement IList, this gives null and the first Add throws
            // NullReferenceException.
            IList strGrpNames = _Icol as IList;

            uint dwLevel = 1;
            // MAX_PREFERRED_LENGTH asks NetAPI to return every entry in one buffer, so no resume
            // handle is needed.
            uint dwPrefMaxLen = 0xFFFFFFFF;   // Maximum out up to 4 billions bytes - or the limit of available memory.
            uint dwTotalEntries = 0;
            uint dwEntriesRead = 0;
            IntPtr siPtr = IntPtr.Zero;

            // The status code is ignored; on failure dwTotalEntries stays 0 and the list stays
            // empty.
            Win32API.NetLocalGroupEnum(IntPtr.Zero, dwLevel, ref siPtr, dwPrefMaxLen, ref dwTotalEntries, ref dwEntriesRead, IntPtr.Zero);

            if (dwTotalEntries > 0)
            {
                Win32API.LOCALGROUP_INFO_1[] LGroups = new Win32API.LOCALGROUP_INFO_1[dwTotalEntries];
                IntPtr ptr = siPtr;
                // The loop uses the total count, not dwEntriesRead; this only matches because the
                // whole set is returned in one buffer.
                for (int i = 0; i < dwTotalEntries; i++)
                {
                    LGroups[i] = (Win32API.LOCALGROUP_INFO_1)Marshal.PtrToStructure(ptr, typeof(Win32API.LOCALGROUP_INFO_1));
                    // The structures are stored back to back, so the pointer moves forward one
                    // struct size each time; 64-bit arithmetic keeps the addresses correct in
                    // 64-bit processes.
                    ptr = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(Win32API.LOCALGROUP_INFO_1)));
                    strGrpNames.Add(LGroups[i].lgrpi1_name);
                }
            }

            // The strings were already copied into managed memory by PtrToStructure, so the buffer
            // can be freed after the loop, and it must be freed only once.
            Win32API.NetApiBufferFree(siPtr);

            // Success means "at least one entry is in the list", which also counts entries added
            // before the call.
            if (strGrpNames.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the list of local groples and their descriptions. Possible list goes like that:
        /// 'Guests', 'PowerUsers', 'Administrators', 'Replicator', 'Users'.
        /// </summary>
        /// <param name="_Icol">
        /// collection to fill with the group names, further if this is a List(of
        /// string) the method will also automatically cast the argument to a list of string,
        /// so you can use either a plain ICollection or a strongly typed List(of string)
        /// as the argument to this method.
        /// </param>
        /// <returns>true if the method succeeded. Otherwise, false.</returns>
        public static bool GetGroupsAndDescription(ICollection _Icol)
        {
            // Any IList works; a collection without IList gives null and fails on Add.
            IList strGrpNames = _Icol as IList;

            uint dwLevel = 1;
            uint dwPrefMaxLen = 0xFFFFFFFF;   // Maximum out up to 4 billions bytes - or the limit of available memory.
            uint dwTotalEntries = 0;
            uint dwEntriesRead = 0;
            IntPtr siPtr = IntPtr.Zero;

            Win32API.NetLocalGroupEnum(IntPtr.Zero, dwLevel, ref siPtr, dwPrefMaxLen, ref dwTotalEntries, ref dwEntriesRead, IntPtr.Zero);

            if (dwTotalEntries > 0)
            {
                Win32API.LOCALGROUP_INFO_1[] LGroups = new Win32API.LOCALGROUP_INFO_1[dwTotalEntries];
                IntPtr ptr = siPtr;
                for (int i = 0; i < dwTotalEntries; i++)
                {
                    LGroups[i] = (Win32API.LOCALGROUP_INFO_1)Marshal.PtrToStructure(ptr, typeof(Win32API.LOCALGROUP_INFO_1));
                    ptr = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(Win32API.LOCALGROUP_INFO_1)));
                    // The GroupAndDescription constructor copies both strings, so a null comment
                    // would throw there.
                    GroupAndDescription gad = new GroupAndDescription(LGroups[i].lgrpi1_name, LGroups[i].lgrpi1_comment);
                    strGrpNames.Add(gad);
                }
            }

            Win32API.NetApiBufferFree(siPtr);

            if (strGrpNames.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets users.
        /// </summary>
        /// <param name="_Icol">
        /// collection to fill with the users, further if this is a List(of
        /// string) the method will also automatically cast the argument to a list of string,
        /// so you can use either a plain ICollection or a strongly typed List(of string)
        /// as the argument to this method.
        /// </param>
        /// <returns>true if the method succeeded. Otherwise, false.</returns>
        public static bool GetUsers(ICollection _Icol)
        {
            // Any IList works; a collection without IList gives null and fails on Contains.
            IList strUsers = _Icol as IList;
            List<string> strGroups = new List<string>();
            // The result of this call is ignored; if no groups are found, the loop does nothing
            // and the method returns false.
            WorkstationPrincipals.GetGroups(strGroups);//get the groups...

            foreach (string strGroupName in strGroups)
            {
                uint dwEntries = 0;
                uint dwTotalEntries = 0;
                uint dwLevel = 3;
                uint dwPrefMaxLen = 0xFFFFFFFF;   // Maximum out up to 4 billions bytes - or the limit of available memory.
                IntPtr siPtr = IntPtr.Zero;

                // Level 3 returns names in "DOMAIN\name" form. A null server name means the local
                // machine.
                Win32API.NetLocalGroupGetMembers(null, strGroupName, dwLevel, ref siPtr, dwPrefMaxLen, ref dwEntries, ref dwTotalEntries, IntPtr.Zero);

                if (dwEntries > 0)
                {
                    Win32API.LOCALGROUP_MEMBERS_INFO_3[] Accounts = new Win32API.LOCALGROUP_MEMBERS_INFO_3[dwEntries];
                    IntPtr ptr = siPtr;
                    for (int i = 0; i < dwEntries; i++)
                    {
                        Accounts[i] = (Win32API.LOCALGROUP_MEMBERS_INFO_3)Marshal.PtrToStructure(ptr, typeof(Win32API.LOCALGROUP_MEMBERS_INFO_3));
                        ptr = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(Win32API.LOCALGROUP_MEMBERS_INFO_3)));
                        // A user who belongs to several groups is added only once; Contains is a
                        // linear search, so the cost grows with the square of the member count.
                        if (!strUsers.Contains(Accounts[i].lgrmi3_domainandname))
                        {
                            strUsers.Add(Accounts[i].lgrmi3_domainandname);
                        }
                    }

                    // The buffer is only freed when entries came back, so a call that returned no
                    // entries but allocated a buffer leaves it unfreed.
                    Win32API.NetApiBufferFree(siPtr);
                }
            }

            if (strUsers.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the name of logged in Windows User.
        /// </summary>
        public static string Name
        {
            get
            {
                WindowsIdentity ident = WindowsIdentity.GetCurrent();
                // The name is uppercased before the Contains check below, so that check is
                // case-insensitive only if ServerMachineName is also in uppercase.
                string userName = ident.Name.ToUpperInvariant();

                try
                {
                    // For an NTLM identity on a remote host, the local machine name in the account
                    // is replaced with the server's machine name, presumably so the name refers to
                    // the server-side account.
                    if (ident.AuthenticationType == "NTLM" &&
                        ClientServerConnection.Instance.Host.ToLower() != "localhost" &&
                        !string.IsNullOrEmpty(ClientServerConnection.Instance.ServerMachineName) &&
                        !userName.Contains(ClientServerConnection.Instance.ServerMachineName))
                    {
                        userName = userName.Replace(CoreEnvironment.MachineName, ClientServerConnection.Instance.ServerMachineName);
                    }
                    else
                    {
                        // In every other case the name is taken unchanged from the identity and
                        // uppercased at the end.
                        userName = ident.Name;
                    }
                }
                catch (System.Security.SecurityException)
                {
                    // This covers a SecurityException thrown while reading the connection settings
                    // inside the try block.
                    if (ident != null && ident.IsAuthenticated)
                    {
                        userName = ident.Name;
                    }
                    else
                    {
                        userName = string.Empty;
                    }
                }

                // The result is always uppercase, whichever branch ran.
                userName = userName.ToUpperInvariant();

                return userName;
            }
        }
        #region Internal Structures and Data

        /// <summary>
        /// Group Name and class to hold Group name and its description
        /// </summary>
        public struct GroupAndDescription
        {
            /// <summary>
            /// Group Name
            /// </summary>
            private string _strGroup;
            /// <summary>
            /// Group Description
            /// </summary>
            private string _strGroupDescription;

            /// <summary>
            /// Gets or sets group name.
            /// </summary>
            /// <value>group name.</value>
            public string Group
            {
                get
                {
                    return _strGroup;
                }
                set
                {
                    _strGroup = value;
                }
            }

            /// <summary>
            /// Gets or sets group description.
            /// </summary>
            /// <value>group description.</value>
            public string Description
            {
                get
                {
                    return _strGroupDescription;
                }
                set
                {
                    _strGroupDescription = value;
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GroupAndDescription"/> struct.
            /// </summary>
            /// <param name="strGrp">
            /// group name.
            /// </param>
            /// <param name="strDesc">
            /// group description.
            /// </param>
            public GroupAndDescription(string strGrp, string strDesc)
            {
                // A null strGrp or strDesc throws NullReferenceException here.
                _strGroup = new string(strGrp.ToCharArray());
                _strGroupDescription = new string(strDesc.ToCharArray());
            }
        }

        /// <summary>
        /// Class to hold Win32 APIs to get local groups.
        /// </summary>
        internal class Win32API
        {
            [DllImport("netapi32.dll", EntryPoint = "NetApiBufferFree")]
            internal static extern void NetApiBufferFree(IntPtr bufptr);

            [DllImport("Netapi32.dll", EntryPoint = "NetLocalGroupGetMembers")]
            internal static extern UInt32 NetLocalGroupGetMembers([MarshalAs(UnmanagedType.LPWStr)] string servername, [MarshalAs(UnmanagedType.LPWStr)] string localgroupname, UInt32 level, ref IntPtr siPtr, uint prefMaxLen, ref uint entriesRead, ref uint totalEntries, IntPtr resumeHandle);

            [DllImport("netapi32.dll", EntryPoint = "NetLocalGroupEnum")]
            internal static extern UInt32 NetLocalGroupEnum(IntPtr ServerName, UInt32 level, ref IntPtr siPtr, uint prefMaxLen, ref uint entriesRead, ref uint totalEntries, IntPtr resumeHandle);

            /// <summary>
            /// local group structure.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            internal struct LOCALGROUP_INFO_1
            {
                /// <summary>
                /// Name of local group.
                /// </summary>
                [MarshalAs(UnmanagedType.LPWStr)]
                public string lgrpi1_name;
                /// <summary>
                /// comment of local group.
                /// </summary>
                [MarshalAs(UnmanagedType.LPWStr)]
                public string lgrpi1_comment;
            }

            /// <summary>
            /// Contains the name of a member of the local group.
            /// This structure is used with the NetLocalGroupAddMembers, NetLocalGroupDelMembers,
            /// and NetLocalGroupGetMembers functions.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct LOCALGROUP_MEMBERS_INFO_1
            {
                /// <summary>
                /// Pointer to the security identifier — type SID — of the member.
                /// </summary>
                public int lgrmi1_sid;
                /// <summary>
                /// SID type usage. This member can be one of the SID_NAME_USE enumeration values.
                /// </summary>
                public int lgrmi1_sidusage;
                /// <summary>
                /// Pointer to a string that specifies the account name of the member.The account name
                /// can be specified in one of the following formats:
                /// As an account name only, such as UserName.
                /// As a domain and account name, separated by a backslash, such as DomainName\UserName.
                /// As a UPN name, such as UserName@DomainName.
                /// </summary>
                public string lgrmi1_name;
            }

            /// <summary>
            /// Contains the domain and account name of a member of the local group.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct LOCALGROUP_MEMBERS_INFO_3
            {
                /// <summary>
                /// Domain and account name of the member.
                /// </summary>
                public string lgrmi3_domainandname;
            }
        }
        #endregion Internal Structures and Data
    }
}
