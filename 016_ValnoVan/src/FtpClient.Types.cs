using System;
using System.Runtime.InteropServices;

namespace ValnoVan
{
    /// <summary>
    /// Class <c>FtpClient</c> implements the FTP protocol
    /// </summary>
    public partial class FtpClient : IDisposable
    {
        #region Enumerations
        /// <summary>
        /// FTP channel mode enumeration; the values are ftpChannelClear and ftpChannelSecure
        /// </summary>
        public enum FtpChannelMode
        {
            /// <summary>Clear channel, not using SSL/TLS encryption</summary>
            Clear = 0x0000,
            /// <summary>Secure channel, using SSL/TLS encryption</summary>
            Secure = 0x0001
        }

        /// <summary>FTP file permissions; the bits are the fileXxx constants</summary>
        [Flags]
        public enum FtpPermissions
        {
            /// <summary>Indicates that the file or directory is a symbolic link</summary>
            SymbolicLink = 0x1000,
            /// <summary>Owner has permission to read the file</summary>
            OwnerRead = 0x0400,
            /// <summary>Owner has permission to write to the file</summary>
            OwnerWrite = 0x0200,
            /// <summary>Owner has permission to execute the file</summary>
            OwnerExecute = 0x0100,
            /// <summary>Group has permission to read the file</summary>
            GroupRead = 0x0040,
            /// <summary>Group has permission to write to the file</summary>
            GroupWrite = 0x0020,
            /// <summary>Group has permission to execute the file</summary>
            GroupExecute = 0x0010,
            /// <summary>World has permission to read the file</summary>
            WorldRead = 0x0004,
            /// <summary>World has permission to write to the file</summary>
            WorldWrite = 0x0002,
            /// <summary>World has permission to execute the file</summary>
            WorldExecute = 0x0001
        }
        #endregion

        #region Structures
        /// <summary>Internet address structure: a 4-byte family and 16 address bytes, 20 bytes in all</summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct InternetAddress
        {
            public Int32 ipFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
            public Byte[] ipNumber;
        };

        /// <summary>FTP transfer status information</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpTransferStatus
        {
            public UInt32 dwBytesTotal;
            public UInt32 dwBytesCopied;
            public UInt32 dwBytesPerSecond;
            public UInt32 dwTimeElapsed;
            public UInt32 dwTimeEstimated;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szLocalFile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szRemoteFile;
        };

        /// <summary>FTP transfer status information with 64-bit byte counts</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpTransferStatusEx
        {
            public UInt64 uiBytesTotal;
            public UInt64 uiBytesCopied;
            public UInt32 dwBytesPerSecond;
            public UInt32 dwTimeElapsed;
            public UInt32 dwTimeEstimated;
            public UInt32 dwReserved;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szLocalFile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szRemoteFile;
        };

        /// <summary>Remote file status</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpFileStatus
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileOwner;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileGroup;
            public Int32 bIsDirectory;
            public UInt32 dwFileSize;
            public UInt32 dwFileLinks;
            public UInt32 dwFileVersion;
            public UInt32 dwFilePerms;
            public SystemTime stFileDate;
        };

        /// <summary>Remote file status with 64-bit file size</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpFileStatusEx
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileOwner;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileGroup;
            public Int32 bIsDirectory;
            public UInt64 uiFileSize;
            public UInt32 dwFileLinks;
            public UInt32 dwFileVersion;
            public UInt32 dwFilePerms;
            public UInt32 dwFileFlags;
            public SystemTime stFileDate;
        };

        /// <summary>The parts of an FTP URL as the native side lays them out: three values, then five text pointers</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpUrl
        {
            public UInt32 nServiceType;
            public UInt32 nServicePort;
            public UInt32 nFileType;
            public IntPtr lpszHostName;
            public IntPtr lpszPathName;
            public IntPtr lpszFileName;
            public IntPtr lpszUserName;
            public IntPtr lpszPassword;
        };

        /// <summary>FTP client quota information</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpClientQuota
        {
            public UInt32 dwFileCount;
            public UInt32 dwFileLimit;
            public UInt32 dwDiskUsage;
            public UInt32 dwDiskLimit;
        };
        #endregion

        #region Delegates
        /// <summary>Callback function for FTP event notification</summary>
        private delegate void FtpEventDelegate(IntPtr hClient, UInt32 nEventId, UInt32 dwError, IntPtr dwParam);

        private delegate void OnCommandEventHandler(object sender, CommandEventArgs e);
        private delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);
        private delegate void OnFileListEventHandler(object sender, FileListEventArgs e);
        private delegate void OnGetFileEventHandler(object sender, GetFileEventArgs e);
        private delegate void OnProgressEventHandler(object sender, ProgressEventArgs e);
        private delegate void OnPutFileEventHandler(object sender, PutFileEventArgs e);
        private delegate void OnTaskBeginEventHandler(object sender, TaskBeginEventArgs e);

        /// <summary>
        /// Delegate to define OnTaskEnd event handler
        /// </summary>
        public delegate void OnTaskEndEventHandler(object sender, TaskEndEventArgs e);

        /// <summary>
        /// Delegate to define OnTaskRun event handler
        /// </summary>
        public delegate void OnTaskRunEventHandler(object sender, TaskRunEventArgs e);
        #endregion

        /// <summary>
        /// Releases the object
        /// </summary>
        public void Dispose()
        {
            m_bDisposed = true;
            GC.SuppressFinalize(this);
        }
    }
}
