/*
 * Wraps a native socket-server library, reached through P/Invoke by ordinal, in one managed class
 * that starts a listening server and raises .NET events for its clients. Start merges the cached
 * option properties into one bit mask and, when the Secure bit is set, builds temporary security
 * credentials. It then hands the native start call a delegate to InetEventHandler, which turns
 * native event ids into the public On* events. Per-client members take a handle, and a handle of 0
 * means the client bound to the calling thread, found through InetGetThreadClient(0); they are
 * therefore meant to be called from inside event handlers. Failures go through Error, which stores
 * the native code, raises OnError, OnCancel or OnTimeout, and may throw InternetServerException.
 * Initialize, or the constructor, sets up the native library; Dispose or Uninitialize stops the
 * server and tears the library down.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;

using Microsoft.Win32.SafeHandles;

using ValnoVan;

namespace ValnoVan
{
    /// <summary>
    /// Holds at most one native server handle plus cached settings that the next Start applies.
    /// Most setters only update the cache, but KeepAlive, NoDelay, Timeout and Priority also push
    /// the new value to the client of the calling thread. StackSize and Priority also push it to
    /// the running server.
    /// </summary>
    public class InternetServer : IDisposable
    {
        #region Class constants
        // Internet server specific constants
        private const int invalidSocket = -1;
        /// <summary>
        /// Zero marks that no message window is held, just as invalidSocket (-1) marks that no
        /// socket or server is held. Every handle check in this class compares against these two
        /// values, not against IntPtr.Zero.
        /// </summary>
        private const int invalidWindow = 0;

        /// <summary>
        /// Sizes both m_strAdapterList and the native buffer in EnumNetworkAdapters. That buffer
        /// gets one spare entry: (64 + 1) * inetAddressSize = 65 * 20 = 1300 bytes.
        /// </summary>
        private const int maxAdapters = 64;             // Maximum number of network adapters
        private const int maxHostAliases = 32;          // Maximum number of host aliases
        /// <summary>
        /// Used both as the StringBuilder capacity and as the length limit passed to
        /// InetFormatAddress. A formatted address must therefore fit in 64 characters, which covers
        /// IPv6 text forms.
        /// </summary>
        private const int maxHostAddress = 64;          // Maximum length of an IP address
        private const int maxHostName = 128;            // Maximum length of a host name
        private const int maxServiceName = 128;         // Maximum length of a service name

        /// <summary>
        /// Only LastErrorString uses this limit. Error builds its message with the larger
        /// INET_ERRORSTRING_MAX (256), so the same code can produce text of different lengths on
        /// the two paths.
        /// </summary>
        private const int maxErrorString = 128;         // Maximum length of an error message
        private const int maxVersionString = 64;        // Maximum length of version string

        private const int maxFilePath = 260;            // Maximum length of a file path
        /// <summary>
        /// ClientName reads monikers with this capacity. The setter applies no length limit of its
        /// own before calling the native function.
        /// </summary>
        private const int maxMoniker = 127;             // Maximum length of a client moniker string

        /// <summary>
        /// The Backlog setter and Start both clamp to these bounds. For example, a backlog of 0
        /// becomes 1 and a backlog of 500 becomes 200.
        /// </summary>
        private const int maxBacklog = 200;             // Maximum size of listening backlog
        private const int minBacklog = 1;               // Minimum size of listening backlog
        private const int defBacklog = 5;               // Default size of listening backlog

        /// <summary>
        /// Default length for the text Read, Peek and ReadLine overloads that take no length. Those
        /// overloads read or peek up to 8192 bytes per call.
        /// </summary>
        private const int defBufferSize = 8192;         // Default buffer size (8K)
        /// <summary>
        /// Starting value of m_nTimeout, which Reset restores. The Start overloads without a
        /// timeout argument pass m_nTimeout through unchanged.
        /// </summary>
        private const int defTimeout = 20;              // Default timeout period (20 seconds)

        private const uint eventMessage = 0x8101;       // Window message ID
        /// <summary>
        /// The StackSize setter picks the 32-bit or the 64-bit set by checking IntPtr.Size. A value
        /// of 0 selects the default for the process, and any other value is clamped into [min,
        /// max].
        /// </summary>
        private const uint minStackSize32 = 131072;     // Minimum thread stack size (x86)
        private const uint maxStackSize32 = 4194304;    // Maximum thread stack size (x86)
        private const uint defStackSize32 = 262144;     // Default thread stack size (x86)

        /// <summary>
        /// For example, in a 64-bit process a requested 100000 becomes 262144, 10000000 becomes
        /// 8388608, and 0 becomes 524288.
        /// </summary>
        private const uint minStackSize64 = 262144;     // Minimum thread stack size (x64)
        private const uint maxStackSize64 = 8388608;    // Maximum thread stack size (x64)
        private const uint defStackSize64 = 524288;     // Default thread stack size (x64)

        // Internet address structure
        private const int inetError = -1;
        private const int inetAddressNone = 0;
        /// <summary>
        /// These family values are what m_nAddressFamily is passed as to the resolve and enumerate
        /// functions. inetAddressNone and inetAddressUnknown share 0, the field's starting value.
        /// </summary>
        private const int inetAddressIpv4 = 2;
        private const int inetAddressIpv6 = 23;
        private const int inetAddressDefault = 2;
        private const int inetAddressUnknown = 0;
        /// <summary>
        /// Matches the marshaled InternetAddress layout: a 4-byte Int32 family plus a 16-byte
        /// inline array gives 20 bytes. EnumNetworkAdapters advances through the native array in
        /// steps of this size, so it must stay equal to that struct's size.
        /// </summary>
        private const int inetAddressSize = 20;

        // Internet protocol types
        private const int inetProtocolNone = 0;
        private const int inetProtocolTcp = 6;
        private const int inetProtocolUdp = 17;
        private const int inetProtocolRaw = 255;

        // Internet server option
        private const uint inetOptionNone = 0;
        /// <summary>
        /// The bits shared with the public ServerOptions enum have equal values: KeepAlive 4,
        /// ReuseAddress 8, NoDelay 16, Secure 0x1000 = 4096 and SecureFallback 0x8000 = 32768. This
        /// lets Options and the Start overloads cast directly between the enum and m_dwOptions.
        /// </summary>
        private const uint inetOptionBroadcast = 0x00000001;
        private const uint inetOptionDontRoute = 0x00000002;
        private const uint inetOptionKeepAlive = 0x00000004;
        private const uint inetOptionReuseAddress = 0x00000008;
        private const uint inetOptionNoDelay = 0x00000010;
        private const uint inetOptionInline = 0x00000020;
        private const uint inetOptionSecure = 0x00001000;
        private const uint inetOptionSecureFallback = 0x00008000;
        private const uint inetOptionPreferIPv6 = 0x00040000;
        private const uint inetOptionFreeThread = 0x00080000;
        private const uint inetOptionSuspended = 0x40000000;
        private const uint inetOptionUserThread = 0x80000000;

        // Internet server status
        private const int inetServerInactive = 0;
        /// <summary>
        /// Matches the ServerStatus enum value for value. Status casts the native result straight
        /// to that enum, and IsListening compares it with inetServerListening.
        /// </summary>
        private const int inetServerStarted = 1;
        private const int inetServerListening = 2;
        private const int inetServerSuspended = 3;
        private const int inetServerShutdown = 4;

        // Internet suspend options for a server
        private const uint inetSuspendDefault = 0;
        private const uint inetSuspendDisconnect = 1;
        private const uint inetSuspendWait = 2;

        // Internet debugging options
        private const uint inetTraceInfo = 0x00000000;
        /// <summary>
        /// Every InetEnableTrace call in this class ORs inetTraceProcess (0x1000) into the caller's
        /// flags. Tracing is therefore always requested with the process bit set, whatever
        /// TraceFlags holds.
        /// </summary>
        private const uint inetTraceError = 0x00000001;
        private const uint inetTraceWarning = 0x00000002;
        private const uint inetTraceHexDump = 0x00000004;
        private const uint inetTraceProcess = 0x00001000;

        // Internet server priority
        private const int inetPriorityBackground = 0;
        /// <summary>
        /// The Priority setter accepts only 0 through inetPriorityCritical (4), the same range as
        /// the named ServerPriority values other than Invalid.
        /// </summary>
        private const int inetPriorityLow = 1;
        private const int inetPriorityNormal = 2;
        private const int inetPriorityHigh = 3;
        private const int inetPriorityCritical = 4;
        private const int inetPriorityLowest = inetPriorityBackground;
        private const int inetPriorityHighest = inetPriorityCritical;
        private const int inetPriorityDefault = inetPriorityNormal;

        // Event Ids
        private const uint inetEventAccept = 0x00000001;        // Accept new client connection
        /// <summary>
        /// InetEventHandler switches on these ids. An id with no case there, such as
        /// inetEventProgress, passes through the switch without raising any event.
        /// </summary>
        private const uint inetEventConnect = 0x00000002;       // New client connection established
        private const uint inetEventDisconnect = 0x00000004;    // Client connection closed
        private const uint inetEventRead = 0x00000008;          // Client has data to read
        private const uint inetEventWrite = 0x00000010;         // Client can be written to
        private const uint inetEventTimeout = 0x00000020;       // Client operation has timed out
        private const uint inetEventCancel = 0x00000040;        // Client operation has been canceled
        private const uint inetEventProgress = 0x00000080;      // Client file transfer progress

        // Return values and error codes used by the interop library
        private const int FALSE = 0;
        /// <summary>
        /// Native functions return int. Each method tests a given result either against FALSE or
        /// against inetError (-1), and which test applies to which call is fixed in that method.
        /// </summary>
        private const int TRUE = 1;
        /// <summary>
        /// Capacity and length limit for the message that Error fetches before it raises OnError.
        /// </summary>
        private const int INET_ERRORSTRING_MAX = 256;

        /// <summary>
        /// Full 32-bit native codes. LastError and Fire_OnError keep only the low 16 bits, which
        /// are then read as ErrorCode. For example, 0x8004271E &amp; 0xFFFF = 0x271E = 10014, which
        /// is ErrorCode.InvalidParameter.
        /// </summary>
        private const uint INET_ERROR_OPERATION_CANCELED = 0x80042714;
        private const uint INET_ERROR_INVALID_PARAMETER = 0x8004271E;
        private const uint INET_ERROR_INVALID_BUFFER = 0x80042726;
        private const uint INET_ERROR_INVALID_HANDLE = 0x80042736;
        private const uint INET_ERROR_OPERATION_TIMEOUT = 0x8004274C;
        private const uint INET_ERROR_LICENSE_INVALID = 0x80042EE1;
        private const uint INET_ERROR_INVALID_OPERATION = 0x80042FA9;
        private const uint INET_ERROR_SERVICE_NOT_AVAILABLE = 0x80043036;
        private const uint INET_ERROR_SERVER_NOT_STARTED = 0x80043038;

        #endregion

        #region Delegates
        /// <summary>
        /// Signature of the native event callback. The instance handed to InetServerStart lives in
        /// m_eventHandler, because the native side keeps only a function pointer and a collected
        /// delegate cannot be called.
        /// </summary>
        private delegate void InetEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);
        #endregion

        #region Private members
        /// <summary>
        /// Set only at the end of the cleanup block in Dispose(bool). Both Initialize overloads
        /// test it and throw ObjectDisposedException.
        /// </summary>
        private bool m_bDisposed;
        /// <summary>
        /// Holds -1 whenever no server is running. Start and Restart assign it, and Stop, Reset and
        /// Dispose set it back to -1. Many members test it before making a native call.
        /// </summary>
        private IntPtr m_hServer = (IntPtr)invalidSocket;
        /// <summary>
        /// Dispose and Uninitialize destroy the window only while this is non-zero, and then reset
        /// it to 0 so the window is never destroyed twice.
        /// </summary>
        private IntPtr m_hWnd = (IntPtr)invalidWindow;
        /// <summary>
        /// Zero means the adapters have not been enumerated yet, so EnumNetworkAdapters queries
        /// again. Reset sets it to zero to force a fresh enumeration.
        /// </summary>
        private int m_nAdapterCount;
        /// <summary>
        /// Passed to Resolve, ExternalAddress and adapter enumeration as the address family to use.
        /// </summary>
        private int m_nAddressFamily;
        private int m_nBacklog = defBacklog;
        /// <summary>
        /// Fixed at maxAdapters entries and filled by EnumNetworkAdapters. Only indexes below
        /// m_nAdapterCount are valid, and AdapterAddressArray enforces that bound.
        /// </summary>
        private string[] m_strAdapterList = new string[maxAdapters];
        private string m_strCertName = String.Empty;
        private string m_strCertPassword = String.Empty;
        private string m_strCertStore = String.Empty;
        private string m_strCertUser = String.Empty;
        /// <summary>
        /// Cached client count that EnumServerClients compares with a fresh native count. The
        /// connect and disconnect paths set it to 0, which forces the next enumeration to rebuild
        /// m_hClientList.
        /// </summary>
        private int m_nClientCount;
        /// <summary>
        /// Rebuilt by EnumServerClients with one slot more than the client count. ClientHandleArray
        /// reads handles from it by position.
        /// </summary>
        private IntPtr[] m_hClientList = new IntPtr[0];
        /// <summary>
        /// Code page for text Read, Peek, Write and Broadcast. Encoding.GetEncoding(0) returns the
        /// platform's default encoding, so 0 does not mean "no encoding".
        /// </summary>
        private int m_nCodePage;
        /// <summary>
        /// True once InetInitializeClass has succeeded. Dispose and Uninitialize use it to decide
        /// whether to call InetUninitializeClass, and the trace setters use it to decide whether to
        /// touch native tracing.
        /// </summary>
        private bool m_bInitialized;
        private bool m_bKeepAlive;
        private string m_strLastError = String.Empty;
        /// <summary>
        /// Full native code from the last failure, or 0. LastError and LastErrorString derive their
        /// values from it.
        /// </summary>
        private uint m_dwLastError;
        private int m_nMaxClients;
        private bool m_bNoDelay;
        /// <summary>
        /// Option bits that the Start overloads without an options argument pass in. The KeepAlive,
        /// NoDelay, ReuseAddress, Secure and SecureProtocol setters set or clear their bits here,
        /// and Start stores the merged mask back.
        /// </summary>
        private uint m_dwOptions;
        /// <summary>
        /// Default priority given to InetServerStart. While the server runs, the Priority setter
        /// also sends new values to the native server.
        /// </summary>
        private int m_nPriority = inetPriorityNormal;
        private bool m_bReuseAddress = true;
        private bool m_bSecure;
        private uint m_dwSecureProtocol;
        private string m_strServerAddress = String.Empty;
        private int m_nServerPort;
        /// <summary>
        /// Applied with InetSetServerStackSize after each successful Start, and immediately when
        /// StackSize is set on a running server.
        /// </summary>
        private uint m_dwStackSize;
        /// <summary>
        /// Read by Error(h) and Error(h, code). RaiseError ignores it and always throws.
        /// </summary>
        private bool m_bThrowError;
        private int m_nTimeout = defTimeout;
        /// <summary>
        /// Records whether tracing is wanted. The trace setters and Initialize set it back to false
        /// when InetEnableTrace fails.
        /// </summary>
        private bool m_bTrace;
        private string m_strTraceFile = String.Empty;
        private uint m_dwTraceFlags;
        /// <summary>
        /// Cache for Version. It stays empty until a native query returns text, so a failed query
        /// is retried on the next read.
        /// </summary>
        private string m_strVersion = String.Empty;

        // Time of last heap compaction
        private DateTime m_timeLastCompact = DateTime.MinValue;

        // 30 seconds minimum interval between compactions
        private readonly TimeSpan m_minInterval = TimeSpan.FromSeconds(30);

        // Delegate to the unmanaged event handler function
        private InetEventDelegate m_eventHandler;
        #endregion

        #region Private methods

        #region Interop structures
        // Internet address structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct InternetAddress
        {
            /// <summary>
            /// ipFamily takes one of the inetAddress* family values. ipNumber is marshaled inline
            /// as 16 bytes, enough for an IPv6 address, so the struct occupies the 20 bytes that
            /// inetAddressSize assumes.
            /// </summary>
            public Int32 ipFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] ipNumber;
        }

        // SystemTime structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SystemTime
        {
            /// <summary>
            /// Eight 16-bit fields in the order of the Windows SYSTEMTIME structure.
            /// ConvertSystemTime reads every field except wDayOfWeek.
            /// </summary>
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        // SecurityInfo structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SecurityInfo
        {
            /// <summary>
            /// The three trailing fields are marshaled as raw pointers rather than strings, so the
            /// marshaler neither copies nor frees the text they point to.
            /// </summary>
            public uint dwSize;
            public uint dwProtocol;
            public uint dwCipher;
            public uint dwCipherStrength;
            public uint dwHash;
            public uint dwHashStrength;
            public uint dwKeyExchange;
            public uint dwCertStatus;
            public SystemTime stCertIssued;
            public SystemTime stCertExpires;
            public IntPtr lpszCertIssuer;
            public IntPtr lpszCertSubject;
            public IntPtr lpszFingerprint;
        }

        // StreamInfo structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct StreamInfo
        {
            public uint dwStreamThread;
            public uint dwStreamSize;
            public uint dwStreamCopied;
            public uint dwStreamMode;
            public uint dwStreamError;
            public uint dwBytesPerSecond;
            public uint dwTimeElapsed;
            public uint dwTimeEstimated;
        }
        #endregion

        #region Kernel32 Functions
        // Declarations for handle functions that are imported from "KERNEL32.DLL".

        [DllImport("Kernel32.dll"), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("Kernel32.dll"), SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        [DllImport("Kernel32.dll"), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int StringLength(IntPtr lpSource);

        [DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString(
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest,
            IntPtr lpSource,
            int nLength);
        #endregion

        #region ValnoVan Interop Functions
        // Common Functions
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1"), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        /// <summary>
        /// Each native import names its export by ordinal ("#n"), not by name, so every ordinal has
        /// to match the export table of the interop library. Several ordinals below are declared
        /// twice with different parameter types.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2"), SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3"), SuppressUnmanagedCodeSecurity]
        private static extern int InetDisableTrace();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnableTrace(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile,
            uint dwTraceFlags);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
            int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
            int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey,
            ref uint lpdwOptions,
            ref uint lpdwExpires);

        // Internet Server Functions
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#9", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetAbort(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#10", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAccept(IntPtr hSocket, uint nTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#11", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAcceptEx(IntPtr hSocket, uint nTimeout, uint dwOptions, IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#12", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAsyncAccept(IntPtr hSocket, uint nTimeout, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#13", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAsyncAcceptEx(IntPtr hSocket, uint nTimeout, uint dwOptions, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#14", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAsyncConnect(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
            uint nRemotePort,
            uint nProtocol,
            uint nTimeout,
            uint dwOptions,
            IntPtr lpCredentials,
            IntPtr hEventWnd,
            uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#15", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAsyncConnectEx(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
            uint nRemotePort,
            uint nProtocol,
            uint nTimeout,
            uint dwOptions,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
            uint nLocalPort,
            IntPtr lpCredentials,
            IntPtr hEventWnd,
            uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#16", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAsyncListen(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
            uint nLocalPort,
            IntPtr hEventWnd,
            uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#17", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetAsyncListenEx(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
            uint nLocalPort,
            uint nBacklog,
            uint dwOptions,
            IntPtr hEventWnd,
            uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#18", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetAttachSocket(IntPtr hSocket, uint dwProcessId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#19", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetAttachThread(IntPtr hSocket, uint dwThreadId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#20", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetCancel(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#21", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetClientBroadcast(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer, int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#22", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetConnect(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
            uint nRemotePort,
            uint nProtocol,
            uint nTimeout,
            uint dwOptions,
            IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#23", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetConnectEx(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
            uint nRemotePort,
            uint nProtocol,
            uint nTimeout,
            uint dwOptions,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalHost,
            uint nLocalPort,
            IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#25", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetCreateSecurityCredentials(
            uint dwProtocol,
            uint dwOptions,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName,
            IntPtr lpvReserved,
            ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#26", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern void InetDeleteSecurityCredentials(ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#27", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetDetachSocket(IntPtr hSocket, uint dwThreadId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#28", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetDisableEvents(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#29", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetDisableSecurity(IntPtr hSocket, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#30", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetDisconnect(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#31", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnableEvents(IntPtr hSocket, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#32", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnableEventsEx(IntPtr hSocket, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#33", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnableSecurity(IntPtr hSocket, uint dwReserved, IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#34", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnumHostAliasesEx(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
            int nAddressFamily,
            uint dwOptions,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
            int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#35", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnumNetworkAddresses(
            int nAddressFamily,
            IntPtr lpAdapterList,
            int nMaxAdapters);

        /// <summary>
        /// This array form of ordinal 36 fills lpClients with up to nMaxClients handles and returns
        /// how many it wrote.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#36", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnumServerClients(IntPtr hServer, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] lpClients, int nMaxClients);

        /// <summary>
        /// EnumServerClients calls this pointer form with a zero pointer and a zero length, and
        /// treats the result as the number of clients to size its array for.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#36", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetEnumServerClients(IntPtr hServer, IntPtr lpClients, int nMaxClients);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#37", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetFindClientMoniker(IntPtr hServer, [MarshalAs(UnmanagedType.LPWStr)] string lpszMoniker);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#38", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetFlush(IntPtr hSocket);

        /// <summary>
        /// This form of ordinal 39 formats one managed InternetAddress.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int cchAddress);

        /// <summary>
        /// This form of ordinal 39 takes a raw pointer so that EnumNetworkAdapters can format
        /// entries in place inside its native buffer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetFormatAddress(IntPtr lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int cchAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#40", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetFreezeEvents(IntPtr hSocket, int bFreeze);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#42", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref InternetAddress ipAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#41", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetAddressFamily([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#43", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetBlockingSocket();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#44", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetClientData(IntPtr hClient, ref IntPtr lppvData);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#45", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetGetClientHandle(IntPtr hServer, uint dwClientId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#46", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetClientId(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#47", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetClientIdleTime(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#48", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetClientMoniker(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMoniker, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#49", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetClientPriority(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#50", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetGetClientServer(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#51", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetClientThreadId(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#52", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetClientThreads(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#53", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetDefaultHostFile([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName, int cchMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#54", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetExternalAddress(int nAddressFamily, ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#55", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetHostAddress(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
            int nAddressFamily,
            ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#56", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetHostFile([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
            int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#57", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetHostName(
            ref InternetAddress lpAddress,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
            int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#58", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetLastError();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#59", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetLocalAddress(IntPtr hSocket, int nAddressFamily, ref InternetAddress lpAddress, ref int lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#60", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetLocalAddressEx(IntPtr hSocket, int nAddressFamily, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#61", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int cchHostName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#62", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetGetLockedServer(ref uint lpdwThreadId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#63"), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetMemoryUsage(IntPtr hSocket, ref ulong lpMemUsage);

        /// <summary>
        /// MemoryUsage uses the ref ulong form above with a zero socket handle. This form of
        /// ordinal 63 takes the result location as a raw pointer instead.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#63"), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetMemoryUsage(IntPtr hSocket, IntPtr lpMemUsage);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#64", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetOption(IntPtr hSocket, uint dwOption, ref int lpbEnabled);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#65", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetPeerAddress(IntPtr hSocket, ref InternetAddress lpAddress, ref int lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#66", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetPhysicalAddress([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int cchAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#67", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetSecurityInformation(IntPtr hSocket, ref SecurityInfo lpSecurityInfo);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#68", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetGetServerClient(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#69", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetServerData(IntPtr hServer, ref IntPtr lppvData);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#74", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetServiceName(int nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int cchServiceName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#75", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#76", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetSocketAddressFamily(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#77", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetSocketOptions(IntPtr hSocket, ref uint lpdwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#72", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetServerStatus(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#71", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetServerStackSize(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#78", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetStatus(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#79", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetStreamInfo(IntPtr hSocket, ref StreamInfo lpStreamInfo);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#73", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetServerThreadId(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#80", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetGetThreadClient(uint dwThreadId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#81", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetGetTimeout(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#85", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetInitializeClass(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
            uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#86", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetIsBlocking(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#87", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetIsClosed(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#88", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetIsConnected(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#89", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetIsListening(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#90", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetIsReadable(IntPtr hSocket, uint dwTimeout, ref uint lpdwAvail);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#91", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetIsUrgent(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#92", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetIsWritable(IntPtr hSocket, uint dwTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#93", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetListen(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
            uint nLocalPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#94", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetListenEx(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
            uint nLocalPort,
            uint nBacklog,
            uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#95", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetMatchHostName(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHostMask,
            int bResolve);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#97", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetPeek(
            IntPtr hSocket,
            [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer,
            int cbBuffer);

        /// <summary>
        /// Peek(int) calls this form with a zero pointer and a zero length, and reads the result as
        /// the count of bytes waiting.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#97", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetPeek(
            IntPtr hSocket,
            IntPtr lpBuffer,
            int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#98", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetRead(
            IntPtr hSocket,
            [MarshalAs(UnmanagedType.LPArray)] Byte[]  lpBuffer,
            int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#99", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetReadEx(
            IntPtr hSocket,
            [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer,
            int cbBuffer,
            uint dwReserved,
            ref InternetAddress lpRemoteAddress,
            ref uint lpnRemotePort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#100", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetReadLine(
            IntPtr hSocket,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpBuffer,
            ref int lpnLength);

        /// <summary>
        /// The four declarations of ordinal 101 cover each pairing of a managed byte array or a
        /// global memory handle for the data with a marker array or a raw marker pointer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetReadStream(
            IntPtr hSocket,
            [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer,
            ref int lpdwLength,
            uint dwOptions,
            [MarshalAs(UnmanagedType.LPArray)] Byte[] lpMarker,
            uint cbMarker,
            uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetReadStream(
            IntPtr hSocket,
            ref IntPtr hgblBuffer,
            ref int lpdwLength,
            uint dwOptions,
            [MarshalAs(UnmanagedType.LPArray)] Byte[] lpMarker,
            uint cbMarker,
            uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetReadStream(
            IntPtr hSocket,
            [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer,
            ref int lpdwLength,
            uint dwOptions,
            IntPtr lpMarker,
            uint cbMarker,
            uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetReadStream(
            IntPtr hSocket,
            ref IntPtr hgblBuffer,
            ref int lpdwLength,
            uint dwOptions,
            IntPtr lpMarker,
            uint cbMarker,
            uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#102", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetRegisterEvent(
            IntPtr hSocket,
            uint nEventId,
            InetEventDelegate lpfnEventProc,
            IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#103", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetReject(IntPtr hSocket);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#105", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerBroadcast(IntPtr hServer, [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer, int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#106", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerLock(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#107", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetServerRestart(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#108", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerResume(IntPtr hServer);

        /// <summary>
        /// The delegate is marshaled as a bare function pointer that the native server keeps after
        /// this call returns. The delegate object must therefore stay reachable for as long as the
        /// server runs, which m_eventHandler and the KeepAlive in Dispose ensure.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#109", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr InetServerStart(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            int nLocalPort,
            int nBacklog,
            int nMaxClients,
            int nTimeout,
            int nPriority,
            uint dwOptions,
            [MarshalAs(UnmanagedType.FunctionPtr)] InetEventDelegate lpfnEventProc,
            IntPtr dwEventParam,
            IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#110", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerStop(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#111", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerStopEx(IntPtr hServer, uint dwMilliseconds);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#112", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerSuspend(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#113", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerSuspendEx(IntPtr hServer, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#114", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerThrottle(IntPtr hServer, uint nMaxClients, uint nMaxClientsPerAddress, uint dwConnectionRate);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#115", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetServerUnlock(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#116", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetClientData(IntPtr hClient, IntPtr lpvData);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#117", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetClientMoniker(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszMoniker);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#118", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetClientPriority(IntPtr hClient, int nPriority);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#119", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetHostFile([MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#120", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern void InetSetLastError(uint dwError);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#121", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetOption(IntPtr hSocket, uint dwOption, int bEnable);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#122", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetServerData(IntPtr hServer, IntPtr lpvData);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#123", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetServerPriority(IntPtr hServer, int nPriority);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#124", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetServerStackSize(IntPtr hServer, uint dwStackSize);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#125", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetSetTimeout(IntPtr hSocket, int nTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#126", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetShutdown(IntPtr hSocket, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#128", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetStoreStream(IntPtr hSocket, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            uint dwLength, ref uint lpdwCopied, uint dwOffset, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#129", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern void InetUninitializeClass();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#130", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetWrite(IntPtr hSocket, [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer,
            int cbBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#131", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetWriteEx(IntPtr hSocket, [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer, int cbBuffer,
            uint dwReserved, ref InternetAddress lpRemoteAddress, uint nRemotePort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#132", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetWriteLine(IntPtr hSocket, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, ref int lpnLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#133", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetWriteStream(IntPtr hSocket, [MarshalAs(UnmanagedType.LPArray)] Byte[] lpBuffer, ref uint lpdwLength, uint dwOptions);

        /// <summary>
        /// Second form of ordinal 133. It takes a global memory handle by reference instead of a
        /// managed byte array.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#133", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int InetWriteStream(IntPtr hSocket, ref IntPtr hgblBuffer, ref uint lpdwLength, uint dwOptions);
        #endregion

        #region ValnoVan Event Handlers
        // Event handler for all socket events
        private void InetEventHandler(
            IntPtr hSocket,             // Handle to the socket
            uint nEventId,              // Event identifier
            uint dwError,               // Error encountered, if any
            IntPtr dwParam)             // User-defined parameter
        {
            // Runs on whatever thread the native library calls it from. Handlers reached from here
            // can therefore use the handle-0 overloads, which look up the client bound to that
            // thread.
            switch (nEventId)
            {
                case inetEventAccept:
                    Fire_OnAccept(hSocket);
                    break;

                case inetEventConnect:
                    // Zeroing the cached count guarantees a mismatch in EnumServerClients whenever
                    // clients exist, so the next ClientHandle lookup re-reads the handle list that
                    // this connect changed.
                    m_nClientCount = 0;
                    Fire_OnConnect(hSocket);
                    break;

                case inetEventDisconnect:
                    m_nClientCount = 0;
                    // Subscribers see the disconnect before the thread count is checked. A count
                    // of 1 at that point is read as the disconnecting client's thread being the
                    // last one still counted.
                    Fire_OnDisconnect(hSocket);

                    // If this is the last client thread, signal the OnIdle event

                    if (InetGetClientThreads(m_hServer) == 1)
                        Fire_OnIdle();

                    break;

                case inetEventRead:
                    Fire_OnRead(hSocket);
                    break;

                case inetEventWrite:
                    Fire_OnWrite(hSocket);
                    break;

                case inetEventCancel:
                    Fire_OnCancel(hSocket);
                    break;

                case inetEventTimeout:
                    Fire_OnTimeout(hSocket);
                    break;
            }
            return;
        }
        #endregion

        #region Class utility functions
        // This function converts the SystemTime structure used by ValnoVan into a DateTime
        // value which is returned to the caller if it is valid date
        private Boolean ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
        {
            // If the first three fields are not valid, then we can't convert
            // the structure and return a null date to the caller

            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            // Convert the SystemTime structure into a DateTime value
            dateTime = new DateTime((int)sysTime.wYear, (int)sysTime.wMonth, (int)sysTime.wDay,
                                    (int)sysTime.wHour, (int)sysTime.wMinute, (int)sysTime.wSecond,
                                    (int)sysTime.wMilliseconds);

            // On success dateTime holds the converted value. On failure it is left as the caller
            // passed it, so callers must test the result. Only zero year, month or day is
            // rejected; the DateTime constructor throws for other out-of-range fields.
            return true;
        }

        // This function converts the SystemTime structure used by ValnoVan into a string
        // value with the date and time using the current culture formatting.
        private Boolean ConvertSystemTime(ref SystemTime sysTime, ref String strTime)
        {
            // If the first three fields are not valid, then we can't convert
            // the structure and return a null date to the caller

            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            // Convert the SystemTime structure into a DateTime value
            // and then format the value using the current culture

            DateTime dateTime = new DateTime((int)sysTime.wYear, (int)sysTime.wMonth, (int)sysTime.wDay,
                                             (int)sysTime.wHour, (int)sysTime.wMinute, (int)sysTime.wSecond,
                                             (int)sysTime.wMilliseconds);

            // The "G" format combines the current culture's short date and long time patterns, so
            // milliseconds, although passed to the constructor, are not shown.
            strTime = dateTime.ToString("G");
            return true;
        }
        #endregion

        #region Class helper methods
        /// <summary>
        /// Enumerates at most once per cache cycle. It fills m_strAdapterList from a temporary
        /// native buffer and returns the cached count. Reset, or a failed enumeration, puts the
        /// count back to 0 so the next call queries again.
        /// </summary>
        private int EnumNetworkAdapters()
        {
            if (m_nAdapterCount == 0)
            {
                // One spare entry beyond maxAdapters is allocated, while only maxAdapters is
                // passed as the limit, so the native side never writes past the buffer.
                IntPtr lpAdapters = Marshal.AllocHGlobal((maxAdapters + 1) * inetAddressSize);
                IntPtr lpAddress = lpAdapters;

                if (lpAdapters == IntPtr.Zero)
                    return 0;

                // The result is either the number of 20-byte entries written or -1. With -1 the
                // loop below runs zero times and the error branch after it handles the failure.
                m_nAdapterCount = InetEnumNetworkAddresses(m_nAddressFamily, lpAdapters, maxAdapters);
                for (int i = 0; i < m_nAdapterCount; i++)
                {
                    StringBuilder sb = new StringBuilder(maxHostAddress);
                    InetFormatAddress(lpAddress, sb, maxHostAddress);
                    m_strAdapterList[i] = sb.ToString();
                    // Pointer arithmetic goes through ToInt64 so the same step works in 32-bit and
                    // 64-bit processes. For example, entry 2 starts 40 bytes after lpAdapters.
                    lpAddress = (IntPtr)(lpAddress.ToInt64() + (long)inetAddressSize);
                }

                Marshal.FreeHGlobal(lpAdapters);
                // The error branch runs only after FreeHGlobal, so the buffer is released even
                // though RaiseError throws.
                if (m_nAdapterCount == inetError)
                {
                    m_nAdapterCount = 0;
                    RaiseError(m_hServer);
                }
            }

            return m_nAdapterCount;
        }

        /// <summary>
        /// Asks the native side for the current count with a zero buffer, and rebuilds the handle
        /// list when asked to, when the count is below 1, or when it differs from the cache. For
        /// example, with 3 clients, a cache of 3 and bRefresh false, the old list is kept and 3 is
        /// returned. After a connect event zeroes the cache, the same call rebuilds the list.
        /// </summary>
        private int EnumServerClients(Boolean bRefresh)
        {
            int nMaxClients = 0;

            if (m_hServer != (IntPtr)invalidSocket)
                nMaxClients = InetEnumServerClients(m_hServer, (IntPtr)((Int64)0), 0);

            if (nMaxClients < 1 || nMaxClients != m_nClientCount)
                bRefresh = true;

            if (bRefresh)
            {
                // The array has one spare slot, so 3 clients give 4 entries. With no server
                // running, nMaxClients is 0, a one-slot array is made and the native call receives
                // the -1 handle.
                m_hClientList = new IntPtr[nMaxClients + 1];
                m_nClientCount = InetEnumServerClients(m_hServer, m_hClientList, nMaxClients);
                if (m_nClientCount == inetError)
                    m_nClientCount = 0;
            }

            return m_nClientCount;
        }

        // Periodically compact the managed heap
        private void CompactHeaps()
        {
            // UtcNow keeps the 30-second spacing independent of local clock adjustments. Because
            // m_timeLastCompact starts at MinValue, the first call always collects.
            if (DateTime.UtcNow - m_timeLastCompact >= m_minInterval)
            {
                // Mark the current time
                m_timeLastCompact = DateTime.UtcNow;

                // Call the methods
                GC.Collect();
                // Blocks the calling thread, here the native disconnect callback thread, until
                // pending finalizers have run.
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion

        #endregion

        #region Public methods

        // Constructor
        public InternetServer()
        {
            // Initialize instance variables
            m_hServer = (IntPtr)invalidSocket;
            m_hWnd = (IntPtr)invalidWindow;
            // Picks the default stack size for the process bitness: 524288 when IntPtr.Size is 8,
            // otherwise 262144. Reset repeats the same choice.
            m_dwStackSize = (uint)((IntPtr.Size == 8) ? defStackSize64 : defStackSize32);
            m_bInitialized = false;

            // Create instances of the various collection objects
            AdapterAddress = new AdapterAddressArray(this);
            // Both collections keep a reference back to this instance and read its cached lists
            // and counts directly.
            ClientHandle = new ClientHandleArray(this);

            // Verify the product license, if one has been embedded into the assembly
            Assembly oExecutingAssembly = System.Reflection.Assembly.GetCallingAssembly();
            // Looks for the license attribute on the assembly whose code called this constructor,
            // not on the assembly that defines this class.
            Object[] aAttributes = oExecutingAssembly.GetCustomAttributes(typeof(RuntimeLicenseAttribute), true);
            String strLicenseKey = String.Empty;

            if (aAttributes.Length > 0)
            {
                RuntimeLicenseAttribute clsLicenseAttr = (RuntimeLicenseAttribute)aAttributes[0];
                // The key read here is passed to InetInitializeClass below even when it is empty.
                // A failure there only leaves m_bInitialized false and raises no error, so
                // Initialize can try again later.
                strLicenseKey = clsLicenseAttr.LicenseKey;

                // If a runtime license key has been embedded into the calling assembly, automatically
                // validate the license key when the class instance is created
                if (strLicenseKey.Length > 0)
                {
                    uint dwOptions = 0;
                    uint dwExpires = 0;
                    // A rejected embedded key throws InternetServerException out of the
                    // constructor through RaiseError, before library initialization is attempted.
                    if (ValidateLicense(strLicenseKey, ref dwOptions, ref dwExpires) == FALSE)
                        RaiseError(m_hServer, INET_ERROR_LICENSE_INVALID);
                }
            }

            // Initialize the ValnoVan runtime library
            if (InetInitializeClass(strLicenseKey, 0) != FALSE)
                m_bInitialized = true;
        }

        // Destructor
        ~InternetServer()
        {
            // Call the internal cleanup function
            Dispose(false);
        }

        // Return the current server instance handle
        public int ServerHandle
        {
            // Returns -1 when no server is running, otherwise the native handle converted to int.
            get
            {
                if (m_hServer == (IntPtr)invalidSocket)
                    return invalidSocket;
                else
                    return (int)m_hServer;
            }
        }

        // Return a object that is used to enumerate network adapter IP addresses
        public readonly AdapterAddressArray AdapterAddress;

        // Return a object that is used to enumerate client sockets
        public readonly ClientHandleArray ClientHandle;

        // Release the resources allocated for this instance
        protected void Dispose(Boolean disposing)
        {
            // Only the managed delegate reference is dropped when disposing. The native teardown
            // below runs for both explicit disposal and finalization. A local copy keeps the
            // delegate alive until the server has stopped.
            InetEventDelegate eventHandler = m_eventHandler;
            if (disposing)
            {
                // Remove reference to event handler delegate
                m_eventHandler = null;
            }

            if (!m_bDisposed)
            {
                // Make sure the server is stopped. This will cancel any
                // outstanding blocking calls and terminate the server thread
                if (m_hServer != (IntPtr)invalidSocket)
                {
                    // The stop call comes before anything else is torn down, so no callback can
                    // arrive through a window or library that has already been released.
                    InetServerStop(m_hServer);
                    GC.KeepAlive(eventHandler);
                    m_hServer = (IntPtr)invalidSocket;
                }

                // If a message window has been created for this instance,
                // it must be explicitly destroyed to ensure that the
                // resources allocated to it are freed.
                if (m_hWnd != (IntPtr)invalidWindow)
                {
                    DestroyMessageWindow(m_hWnd);
                    m_hWnd = (IntPtr)invalidWindow;
                }

                // If trace logging is enabled, disable it now
                if (m_bTrace != false)
                {
                    InetDisableTrace();
                    m_bTrace = false;
                }

                // Uninitialize the socket library
                if (m_bInitialized != false)
                {
                    // Runs after the server stop and the trace shutdown, so those native calls
                    // still happen while the library is initialized.
                    InetUninitializeClass();
                    m_bInitialized = false;
                }

                // Clear the last error code and set the disposed
                // flag to indicate that no further operations should
                // be performed using this instance
                m_dwLastError = 0;
                // A second Dispose call finds this flag set and skips the whole native teardown.
                m_bDisposed = true;
            }
        }

        // This method releases the resources allocated for this object
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already done the native teardown, so the finalizer is taken off
            // the queue and Dispose(false) does not run later.
            GC.SuppressFinalize(this);
        }

        // This method is called internally to handle errors from the control
        private void Error(IntPtr hSocket, uint dwError, Boolean bThrowError, Boolean bFireEvent)
        {
            // If an error code is provided, set the LastError
            // property to that value; otherwise, query the
            // LastError property

            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = InetGetLastError();

            // Without a server, an invalid-handle failure is reported as "server not started". For
            // example, Suspend called before Start surfaces INET_ERROR_SERVER_NOT_STARTED.
            if (m_dwLastError == INET_ERROR_INVALID_HANDLE && m_hServer == (IntPtr)invalidSocket)
                m_dwLastError = INET_ERROR_SERVER_NOT_STARTED;

            // Fire the error event if enabled. Note that this will not
            // generate an exception if the error occurred within the
            // event handler itself; otherwise, we'll wind up with runaway
            // recursion as the method continuously generates exceptions

            if (bFireEvent && m_dwLastError != 0)
            {
                // Canceled and timed-out operations go to OnCancel and OnTimeout instead of
                // OnError. For example, Error(h, INET_ERROR_OPERATION_TIMEOUT) with ThrowError
                // false raises OnTimeout and returns; with ThrowError true it raises OnTimeout and
                // then throws.
                switch (m_dwLastError)
                {
                    case INET_ERROR_OPERATION_CANCELED:
                        Fire_OnCancel(hSocket);
                        break;

                    case INET_ERROR_OPERATION_TIMEOUT:
                        Fire_OnTimeout(hSocket);
                        break;

                    default:
                        // The message text is fetched only on the OnError path and is passed to
                        // subscribers. It is not stored in m_strLastError.
                        StringBuilder lpszError = new StringBuilder(INET_ERRORSTRING_MAX);
                        InetGetErrorString(m_dwLastError, lpszError, INET_ERRORSTRING_MAX);
                        Fire_OnError(hSocket, m_dwLastError, lpszError.ToString());
                        break;
                }
            }
            else if (m_dwLastError == 0)
                return;

            // Generate an exception if the ThrowError property is enabled
            // or if the caller needs the error to thrown locally

            if (bThrowError)
                throw new InternetServerException((int)hSocket, (int)m_dwLastError);
        }

        /// <summary>
        /// Reports an explicit code. Events fire, and the exception follows the ThrowError
        /// property.
        /// </summary>
        private void Error(IntPtr hSocket, uint dwError)
        {
            Error(hSocket, dwError, m_bThrowError, true);
        }

        /// <summary>
        /// Reports whatever InetGetLastError returns. Events fire, and the exception follows
        /// ThrowError.
        /// </summary>
        private void Error(IntPtr hSocket)
        {
            Error(hSocket, 0, m_bThrowError, true);
        }

        /// <summary>
        /// Throws InternetServerException for a nonzero code without raising any event. Property
        /// accessors, the constructor and the ClientHandle string indexer use this form.
        /// </summary>
        private void RaiseError(IntPtr hSocket, uint dwError)
        {
            Error(hSocket, dwError, true, false);
        }

        /// <summary>
        /// Same as the form above, but the code comes from InetGetLastError. When that code is 0,
        /// the method returns without throwing.
        /// </summary>
        private void RaiseError(IntPtr hSocket)
        {
            Error(hSocket, 0, true, false);
        }

        // The Reset method clears the current state of the object
        public void Reset()
        {
            // Stops the native server without raising OnStop, and leaves m_bInitialized and the
            // message window untouched.
            if (m_hServer != (IntPtr)invalidSocket)
                InetServerStop(m_hServer);

            // Disable debugging if it has been enabled
            if (m_bTrace != false)
                InetDisableTrace();

            // The handle is cleared even when no server was running, so IsActive reads false
            // afterwards.
            m_hServer = (IntPtr)invalidSocket;
            m_nAdapterCount = 0;
            m_nBacklog = defBacklog;
            m_strCertName = String.Empty;
            m_strCertPassword = String.Empty;
            m_strCertStore = String.Empty;
            m_strCertUser = String.Empty;
            m_nClientCount = 0;
            m_nCodePage = 0;
            m_bKeepAlive = false;
            m_dwLastError = 0;
            m_strLastError = String.Empty;
            m_nMaxClients = 0;
            m_bNoDelay = false;
            m_dwOptions = 0;
            m_nPriority = inetPriorityNormal;
            m_bReuseAddress = true;
            m_bSecure = false;
            m_dwSecureProtocol = 0;
            m_strServerAddress = String.Empty;
            m_nServerPort = 0;
            m_dwStackSize = (uint)((IntPtr.Size == 8) ? defStackSize64 : defStackSize32);
            m_bThrowError = false;
            m_nTimeout = defTimeout;
            m_bTrace = false;
            m_strTraceFile = String.Empty;
            m_dwTraceFlags = 0;
            // Dropped only after the stop above, so a server that was running no longer holds a
            // pointer to this delegate.
            m_eventHandler = null;
        }

        // Resolve a domain or IP address to its complement
        public Boolean Resolve(String hostName, ref String hostAddress)
        {
            // Resolves through the native library using m_nAddressFamily. On failure, hostAddress
            // is set to empty before Error runs, so an exception raised by Error still leaves the
            // out value defined.
            InternetAddress ipAddress = new InternetAddress();
            if (InetGetHostAddress(hostName, m_nAddressFamily, ref ipAddress) == inetError)
            {
                hostAddress = String.Empty;
                Error(m_hServer);
                return false;
            }

            StringBuilder sb = new StringBuilder(maxHostAddress);
            // The formatted text is limited to maxHostAddress characters.
            InetFormatAddress(ref ipAddress, sb, maxHostAddress);
            hostAddress = sb.ToString();
            return true;
        }

        // Resume listening for client connections
        public Boolean Resume()
        {
            // Without a server, this reports SERVER_NOT_STARTED itself instead of passing -1 to
            // the native resume.
            if (m_hServer == (IntPtr)invalidSocket)
            {
                Error(m_hServer, INET_ERROR_SERVER_NOT_STARTED);
                return false;
            }

            if (InetServerResume(m_hServer) == FALSE)
            {
                Error(m_hServer);
                return false;
            }

            return true;
        }
        #endregion

        #region Property accessors
        // AdapterCount property
        public int AdapterCount
        {
            get
            {
                // Each read calls EnumNetworkAdapters, which makes a native query only while the
                // cached count is 0.
                return EnumNetworkAdapters();
            }
        }

        // Backlog property
        public int Backlog
        {
            get
            {
                return m_nBacklog;
            }

            set
            {
                // Out-of-range values are clamped rather than rejected. For example, 0 becomes 1
                // and 1000 becomes 200. Start clamps the backlog it receives again.
                m_nBacklog = value;
                if (m_nBacklog < minBacklog)
                    m_nBacklog = minBacklog;
                else if (m_nBacklog > maxBacklog)
                    m_nBacklog = maxBacklog;
            }
        }

        // CertificateName property
        public String CertificateName
        {
            get
            {
                return m_strCertName;
            }

            set
            {
                // Start reads the four certificate strings only when it creates credentials for a
                // secure start, so changing them while the server runs has no effect until the
                // next Start.
                m_strCertName = value;
            }
        }

        // CertificatePassword property
        public String CertificatePassword
        {
            get
            {
                return m_strCertPassword;
            }

            set
            {
                m_strCertPassword = value;
            }
        }

        // CertificateStore property
        public String CertificateStore
        {
            get
            {
                return m_strCertStore;
            }

            set
            {
                m_strCertStore = value;
            }
        }

        // CertificateUser property
        public String CertificateUser
        {
            get
            {
                return m_strCertUser;
            }

            set
            {
                m_strCertUser = value;
            }
        }

        // ClientAddress property
        public String ClientAddress
        {
            get
            {
                // The code treats -1 as "no client on the calling thread", and in that case
                // returns an empty string. Outside a client thread this property is therefore
                // empty.
                IntPtr hClient = InetGetThreadClient(0);
                String strAddress = String.Empty;

                if (hClient != (IntPtr)invalidSocket)
                {
                    InternetAddress ipAddress = new InternetAddress();
                    int nClientPort = 0;

                    // A failed peer query throws through RaiseError, so formatting below only runs
                    // on an address the native side filled in.
                    if (InetGetPeerAddress(hClient, ref ipAddress, ref nClientPort) == inetError)
                        RaiseError(hClient);

                    StringBuilder sb = new StringBuilder(maxHostAddress);
                    InetFormatAddress(ref ipAddress, sb, maxHostAddress);
                    strAddress = sb.ToString();
                }
                return strAddress;
            }
        }

        // ClientCount property
        public int ClientCount
        {
            get
            {
                // Always passes true, so every read rebuilds m_hClientList from a fresh native
                // enumeration.
                return EnumServerClients(true);
            }
        }

        // ClientHost property
        public String ClientHost
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);
                String strHost = String.Empty;

                if (hClient != (IntPtr)invalidSocket)
                {
                    InternetAddress ipAddress = new InternetAddress();
                    int nClientPort = 0;

                    if (InetGetPeerAddress(hClient, ref ipAddress, ref nClientPort) == inetError)
                        RaiseError(hClient);

                    StringBuilder sb = new StringBuilder(maxHostName);
                    // Does a reverse name lookup on the peer address, with room for up to
                    // maxHostName characters.
                    InetGetHostName(ref ipAddress, sb, maxHostName);
                    strHost = sb.ToString();
                }
                return strHost;
            }
        }

        // ClientId property
        public int ClientId
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);
                uint dwClientId = 0;
                // Returns 0 when the calling thread has no client.
                if (hClient != (IntPtr)invalidSocket)
                    dwClientId = InetGetClientId(hClient);
                return (int)dwClientId;
            }
        }

        // ClientName property
        public String ClientName
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);
                String strClientName = String.Empty;

                if (hClient != (IntPtr)invalidSocket)
                {
                    StringBuilder sb = new StringBuilder(maxMoniker);
                    // Text is copied only when the native call returns a positive length.
                    // Otherwise the name stays empty.
                    if (InetGetClientMoniker(hClient, sb, maxMoniker) > 0)
                        strClientName = sb.ToString();
                }

                return strClientName;
            }

            set
            {
                IntPtr hClient = InetGetThreadClient(0);
                // A null value throws at Trim before any native call. On a thread without a
                // client, the trimmed name is discarded.
                String strClientName = value.Trim();

                if (hClient != (IntPtr)invalidSocket)
                    InetSetClientMoniker(hClient, strClientName);
            }
        }

        // ClientPort property
        public int ClientPort
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);
                int nClientPort = 0;

                if (hClient != (IntPtr)invalidSocket)
                {
                    InternetAddress ipAddress = new InternetAddress();
                    // The address is read only for its port. A failed query throws through
                    // RaiseError.
                    if (InetGetPeerAddress(hClient, ref ipAddress, ref nClientPort) == inetError)
                        RaiseError(hClient);
                }

                 return nClientPort;
            }
        }

        // ClientThread property
        public int ClientThread
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);
                uint dwClientThread = 0;

                // Returns 0 when the calling thread has no client.
                if (hClient != (IntPtr)invalidSocket)
                    dwClientThread = InetGetClientThreadId(hClient);

                return (int)dwClientThread;
            }
        }

        // CodePage property
        public int CodePage
        {
            get
            {
                return m_nCodePage;
            }

            set
            {
                // Accepts 0 through 65001, where 65001 is the UTF-8 code page. Values outside that
                // range throw ArgumentOutOfRangeException before any encoding lookup.
                if (value < 0 || value > 65001)
                    throw new ArgumentOutOfRangeException("CodePage", "The specified code page is invalid");

                // Registers the code-pages provider so that legacy Windows code pages resolve on
                // .NET Core. GetEncoding throws for a page that is still unknown after that.
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(value);
                // The value is kept only when the resolved encoding reports a Windows code page.
                // Otherwise the previous code page stays in place and no error is raised.
                if (encoding.WindowsCodePage != 0)
                    m_nCodePage = value;
            }
        }

        // ExternalAddress property
        public String ExternalAddress
        {
            get
            {
                InternetAddress ipAddress = new InternetAddress();
                String strAddress = String.Empty;

                // On failure this returns an empty string and raises no error, unlike most getters
                // here.
                if (InetGetExternalAddress(m_nAddressFamily, ref ipAddress) != inetError)
                {
                    StringBuilder sb = new StringBuilder(maxHostAddress);
                    InetFormatAddress(ref ipAddress, sb, maxHostAddress);
                    strAddress = sb.ToString();
                }

                return strAddress;
            }
        }

        // IdleTime property
        public int IdleTime
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);
                uint dwIdleTime = 0;

                if (hClient != (IntPtr)invalidSocket)
                    dwIdleTime = InetGetClientIdleTime(hClient);

                // The native idle time is divided by 1000 with integer division. For example, 2500
                // becomes 2 and 999 becomes 0.
                return (int)(dwIdleTime / 1000);
            }
        }

        // IsActive property
        public Boolean IsActive
        {
            get
            {
                // Reflects only whether a handle is held, not whether the server is listening.
                // IsListening and Status ask the native side.
                return (m_hServer != (IntPtr)invalidSocket) ? true : false;
            }
        }

        // IsBlocked property
        public Boolean IsBlocked
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);

                // Returns false when the calling thread has no client.
                if (hClient != (IntPtr)invalidSocket)
                    return (InetIsBlocking(hClient) != FALSE) ? true : false;

                return false;
            }
        }

        // IsClosed property
        public Boolean IsClosed
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);

                // Returns false when the calling thread has no client.
                if (hClient != (IntPtr)invalidSocket)
                    return (InetIsClosed(hClient) != FALSE) ? true : false;

                return false;
            }
        }

        // IsInitialized property
        public Boolean IsInitialized
        {
            get
            {
                return m_bInitialized;
            }
        }

        // IsListening property
        public Boolean IsListening
        {
            get
            {
                // The short-circuit keeps the -1 handle from ever reaching InetGetServerStatus.
                return (m_hServer != (IntPtr)invalidSocket &&
                    InetGetServerStatus(m_hServer) == inetServerListening) ? true : false;
            }
        }

        // IsLocked property
        public Boolean IsLocked
        {
            get
            {
                uint dwThreadId = 0;
                // Not tied to this instance's handle; the query reports whether any server is
                // locked. The thread id the call returns is discarded.
                return (InetGetLockedServer(ref dwThreadId) != (IntPtr)invalidSocket) ? true : false;
            }
        }

        // IsReadable property
        public Boolean IsReadable
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);
                if (hClient != (IntPtr)invalidSocket)
                {
                    uint dwAvail = 0;
                    // A zero timeout makes this a poll that does not wait. The available byte
                    // count the call writes is discarded.
                    return (InetIsReadable(hClient, 0, ref dwAvail) != FALSE) ? true : false;
                }
                return false;
            }
        }

        // IsWritable property
        public Boolean IsWritable
        {
            get
            {
                IntPtr hClient = InetGetThreadClient(0);

                // Uses a zero timeout and returns false when the calling thread has no client.
                if (hClient != (IntPtr)invalidSocket)
                    return (InetIsWritable(hClient, 0) != FALSE) ? true : false;

                return false;
            }
        }

        // KeepAlive property
        public Boolean KeepAlive
        {
            get
            {
                return m_bKeepAlive;
            }

            set
            {
                // On a client thread, the option is applied to that connection first. A native
                // failure throws before the cache changes.
                IntPtr hClient = InetGetThreadClient(0);
                if (hClient != (IntPtr)invalidSocket)
                {
                    if (InetSetOption(hClient, inetOptionKeepAlive, (value ? TRUE : FALSE)) == inetError)
                        RaiseError(hClient);
                }

                // The bool and the bit in m_dwOptions change together, so the Start overloads that
                // pass m_dwOptions keep the setting even when it is false.
                m_bKeepAlive = value;
                if (value)
                    m_dwOptions |= inetOptionKeepAlive;
                else
                    m_dwOptions &= ~inetOptionKeepAlive;
            }
        }

        // LastError property
        public ErrorCode LastError
        {
            get
            {
                // Only the low 16 bits are exposed. For example, INET_ERROR_INVALID_PARAMETER
                // reads as ErrorCode.InvalidParameter (10014).
                return (ErrorCode)(int)(m_dwLastError & 0x0000ffff);
            }

            set
            {
                // The value round-trips through the native store, so m_dwLastError ends up holding
                // whatever the native side keeps for the code that was set.
                InetSetLastError((uint)value);
                m_dwLastError = InetGetLastError();
            }
        }

        // LastErrorString property
        public String LastErrorString
        {
            get
            {
                // Rebuilt on every read from m_dwLastError. When the native lookup returns no
                // text, the fallback shows the low 16 bits, for example "Unknown error 10014".
                if (m_dwLastError == 0)
                    m_strLastError = String.Empty;
                else
                {
                    StringBuilder sb = new StringBuilder(maxErrorString);
                    if (InetGetErrorString(m_dwLastError, sb, maxErrorString) > 0)
                        m_strLastError = sb.ToString();
                    else
                        m_strLastError = String.Format("Unknown error {0}", (int)(m_dwLastError & 0x0000ffff));
                }
                return m_strLastError;
            }
        }

        // MaxClients property
        public int MaxClients
        {
            get
            {
                return m_nMaxClients;
            }

            set
            {
                // Stored unchecked and used by the Start overloads that take no maxClients
                // argument.
                m_nMaxClients = value;
            }
        }

        // MemoryUsage methods
        public long MemoryUsage
        {
            get
            {
                ulong lpulMemUsage = 0;
                // A zero handle is passed, and the result is not tested. If the call fails the
                // local stays 0, so the property reads 0.
                InetGetMemoryUsage(IntPtr.Zero, ref lpulMemUsage);
                return (long)lpulMemUsage;
            }
        }

        // NoDelay property
        public Boolean NoDelay
        {
            get
            {
                return m_bNoDelay;
            }

            set
            {
                // On a client thread, the option is applied to that connection first. A native
                // failure throws before the cache changes.
                IntPtr hClient = InetGetThreadClient(0);

                if (hClient != (IntPtr)invalidSocket)
                {
                    if (InetSetOption(hClient, inetOptionNoDelay, (value ? TRUE : FALSE)) == inetError)
                        RaiseError(hClient);
                }

                // The bool and the bit in m_dwOptions are kept in step for later Start calls.
                m_bNoDelay = value;
                if (value)
                    m_dwOptions |= inetOptionNoDelay;
                else
                    m_dwOptions &= ~inetOptionNoDelay;
            }
        }

        // Options property
        public ServerOptions Options
        {
            get
            {
                // Returns the stored bits as they are, so the result can include bits that Start
                // merged in from the bool properties.
                return (ServerOptions)m_dwOptions;
            }

            set
            {
                // Replaces every bit, then re-derives the four cached bools. For example,
                // KeepAlive | Secure (4 | 4096) leaves m_bKeepAlive and m_bSecure true, and
                // m_bNoDelay and m_bReuseAddress false.
                m_dwOptions = (uint)value;

                m_bKeepAlive = (((m_dwOptions & inetOptionKeepAlive) == 0) ? false : true);
                m_bNoDelay = (((m_dwOptions & inetOptionNoDelay) == 0) ? false : true);
                m_bReuseAddress = (((m_dwOptions & inetOptionReuseAddress) == 0) ? false : true);
                m_bSecure = (((m_dwOptions & inetOptionSecure) == 0) ? false : true);
            }
        }

        // Priority property
        public ServerPriority Priority
        {
            get
            {
                // If the server is active, get the priority assigned to
                // the thread; otherwise get the cached priority value

                int nPriority = m_nPriority;
                // Asks the native side only when a server runs and the calling thread has a
                // client. Otherwise the cached value is returned.
                if (m_hServer != (IntPtr)invalidSocket)
                {
                    IntPtr hClient = InetGetThreadClient(0);
                    if (hClient != (IntPtr)invalidSocket)
                        nPriority = InetGetClientPriority(hClient);
                }

                return (ServerPriority)nPriority;
            }

            set
            {
                int nPriority = (int)value;
                // Values outside 0..4, such as ServerPriority.Invalid (-1), throw through
                // RaiseError and leave the cache unchanged.
                if (nPriority < 0 || nPriority > inetPriorityCritical)
                {
                    RaiseError(m_hServer, INET_ERROR_INVALID_PARAMETER);
                    return;
                }

                // If the server is active, explicitly set the priority
                // for the thread that was created to handle this client;
                // otherwise set the default server priority which will be
                // applied when the next client session is created

                if (m_hServer != (IntPtr)invalidSocket)
                {
                    // On a client thread, both that client's priority and the server's default
                    // change. Off a client thread, only the server default changes.
                    IntPtr hClient = InetGetThreadClient(0);
                    if (hClient != (IntPtr)invalidSocket)
                        InetSetClientPriority(hClient, nPriority);

                    // This runs whether or not the calling thread has a client, so clients created
                    // later pick up the new default.
                    InetSetServerPriority(m_hServer, nPriority);
                }

                // Cache the new server priority
                m_nPriority = nPriority;
            }
        }

        // ReuseAddress property
        public Boolean ReuseAddress
        {
            get
            {
                return m_bReuseAddress;
            }

            set
            {
                // Starts out true, and Reset restores true, so Start adds the reuse-address bit
                // unless this is turned off.
                m_bReuseAddress = value;
                if (value)
                    m_dwOptions |= inetOptionReuseAddress;
                else
                    m_dwOptions &= ~inetOptionReuseAddress;
            }
        }

        // Secure property
        public Boolean Secure
        {
            get
            {
                return m_bSecure;
            }

            set
            {
                // Can be changed only while no server runs. On a running server, setting the same
                // value does nothing, and setting a different value throws INVALID_OPERATION.
                if (m_hServer == (IntPtr)invalidSocket)
                {
                    m_bSecure = value;
                    if (value)
                        m_dwOptions |= inetOptionSecure;
                    else
                        m_dwOptions &= ~inetOptionSecure;
                    return;
                }
                else if (m_bSecure == value)
                    return;

                RaiseError(m_hServer, INET_ERROR_INVALID_OPERATION);
            }
        }

        // SecureProtocol property
        public SecurityProtocols SecureProtocol
        {
            get
            {
                return (SecurityProtocols)m_dwSecureProtocol;
            }

            set
            {
                // A running server rejects protocol changes by throwing through RaiseError.
                if (m_hServer != (IntPtr)invalidSocket)
                {
                    RaiseError(m_hServer, INET_ERROR_INVALID_OPERATION);
                    return;
                }

                // Any protocol other than None turns secure mode on. For example, Tls12 (16), or
                // Default (48 = Tls12 | Tls13), sets the Secure bit and m_bSecure.
                m_dwSecureProtocol = (uint)value;

                // If the secure protocol is disabled, clear the internal options
                if (m_dwSecureProtocol == (uint)SecurityProtocols.None)
                {
                    m_dwOptions &= ~inetOptionSecure;
                    m_bSecure = false;
                }
                else
                {
                    m_dwOptions = (m_dwOptions | inetOptionSecure);
                    m_bSecure = true;
                }
            }
        }

        // ServerAddress property
        public String ServerAddress
        {
            get
            {
                return m_strServerAddress;
            }

            set
            {
                // Trimmed before it is stored, so a null value throws. Start(int) and Start() read
                // this cached address.
                m_strServerAddress = value.Trim();
            }
        }

        // ServerName property
        public String ServerName
        {
            get
            {
                StringBuilder sb = new StringBuilder(maxHostName);

                // A -1 result throws through RaiseError instead of returning partial text.
                if (InetGetLocalName(sb, maxHostName) == inetError)
                    RaiseError(m_hServer);

                return sb.ToString();
            }
        }

        // ServerPort property
        public int ServerPort
        {
            get
            {
                return m_nServerPort;
            }

            set
            {
                // Stored unchecked and used only by Start().
                m_nServerPort = value;
            }
        }

        // ServerStatus property
        public ServerStatus Status
        {
            get
            {
                int nStatus = inetServerInactive;

                // Reports Inactive without a native call when no server is running.
                if (m_hServer != (IntPtr)invalidSocket)
                    nStatus = InetGetServerStatus(m_hServer);

                return (ServerStatus)nStatus;
            }
        }

        // ServerThread property
        public int ServerThread
        {
            get
            {
                uint dwServerThread = 0;

                // Returns 0 when no server is running.
                if (m_hServer != (IntPtr)invalidSocket)
                    dwServerThread = InetGetServerThreadId(m_hServer);

                return (int)dwServerThread;
            }
        }

        // StackSize property
        public int StackSize
        {
            get
            {
                return (int)m_dwStackSize;
            }

            set
            {
                // A negative value wraps around when cast to uint and is then clamped to the
                // maximum. For example, -1 becomes 4294967295 and then 8388608 in a 64-bit
                // process.
                uint dwStackSize = (uint)value;
                if (IntPtr.Size == 8)
                {
                    if (dwStackSize == 0)
                    {
                        dwStackSize = defStackSize64;
                    }
                    else
                    {
                        if (dwStackSize < minStackSize64)
                            dwStackSize = minStackSize64;
                        if (dwStackSize > maxStackSize64)
                            dwStackSize = maxStackSize64;
                    }
                }
                else
                {
                    if (dwStackSize == 0)
                    {
                        dwStackSize = defStackSize32;
                    }
                    else
                    {
                        if (dwStackSize < minStackSize32)
                            dwStackSize = minStackSize32;
                        if (dwStackSize > maxStackSize32)
                            dwStackSize = maxStackSize32;
                    }
                }

                // A running server gets the new size at once. Start also re-applies m_dwStackSize
                // after every successful start.
                if (m_hServer != (IntPtr)invalidSocket)
                    InetSetServerStackSize(m_hServer, dwStackSize);

                m_dwStackSize = dwStackSize;
            }
        }

        // ThrowError property
        public Boolean ThrowError
        {
            get
            {
                return m_bThrowError;
            }

            set
            {
                // Affects only the Error overloads. RaiseError paths throw whatever this holds.
                m_bThrowError = value;
            }
        }

        // Timeout property
        public int Timeout
        {
            get
            {
                return m_nTimeout;
            }

            set
            {
                // On a client thread, the timeout is applied to that connection. A native failure
                // throws before the cache changes.
                IntPtr hClient = InetGetThreadClient(0);

                if (hClient != (IntPtr)invalidSocket)
                {
                    if (InetSetTimeout(hClient, value) == inetError)
                    {
                        RaiseError(hClient);
                        return;
                    }
                }

                // Reached only after any native update succeeded, and used by the Start overloads
                // that take no timeout argument.
                m_nTimeout = value;
            }
        }

        // Trace property
        public Boolean Trace
        {
            get
            {
                return m_bTrace;
            }

            set
            {
                // Stored before the library is checked, so a request made before initialization is
                // acted on later by Initialize.
                m_bTrace = value;
                if (m_bInitialized == false)
                    return;
                else if (m_bTrace != false)
                {
                    // If enabling fails, the flag is turned back off, so reading Trace reports
                    // what actually took effect.
                    if (InetEnableTrace(m_strTraceFile, (m_dwTraceFlags | inetTraceProcess)) == FALSE)
                        m_bTrace = false;
                }
                else
                    InetDisableTrace();
            }
        }

        // TraceFile property
        public String TraceFile
        {
            get
            {
                return m_strTraceFile;
            }

            set
            {
                // A new file name takes effect only by stopping and restarting native tracing, and
                // only when tracing is on and the library is initialized.
                m_strTraceFile = value;
                if (m_bInitialized == false || m_bTrace == false)
                    return;

                InetDisableTrace();
                if (InetEnableTrace(m_strTraceFile, (m_dwTraceFlags | inetTraceProcess)) == FALSE)
                    m_bTrace = false;
            }
        }

        // TraceOptions property
        public TraceOptions TraceFlags
        {
            get
            {
                return (TraceOptions)m_dwTraceFlags;
            }

            set
            {
                // Like TraceFile, new flags take effect by restarting tracing. The process bit is
                // still ORed in, whatever value is set here.
                m_dwTraceFlags = (uint)value;
                if (m_bInitialized == false || m_bTrace == false)
                    return;

                InetDisableTrace();
                if (InetEnableTrace(m_strTraceFile, (m_dwTraceFlags | inetTraceProcess)) == FALSE)
                    m_bTrace = false;
            }
        }

        // Version property
        public String Version
        {
            get
            {
                // Queried only while the cache is empty. A failed query leaves it empty, so the
                // next read tries again.
                if (m_strVersion.Length == 0)
                {
                    StringBuilder sb = new StringBuilder(maxVersionString);
                    if (InetGetVersionString(sb, maxVersionString) > 0)
                        m_strVersion = sb.ToString();
                }
                return m_strVersion;
            }
        }
        #endregion

        #region Public methods

        // The Abort method aborts the current blocking operation
        public void Abort(int handle)
        {
            // A handle of 0 means the client bound to the calling thread. This same handle-0 rule
            // applies to every per-client method below.
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            // The abort result is tested against FALSE, whereas Cancel tests its result against
            // inetError.
            if (InetAbort((IntPtr)handle) == FALSE)
                Error((IntPtr)handle);
        }

        public void Abort()
        {
            Abort(0);
        }

        // Broadcast a message to clients attached to this server
        // this may be called from within a client thread to write
        // to all clients other than this client
        public int Broadcast(Byte[] buffer, int length)
        {
            // The client is looked up before the arguments are validated. The lookup decides below
            // between sending to all clients and sending to all but this one.
            IntPtr hClient = InetGetThreadClient(0);
            int nWritten;

            // Make sure that the caller has passed in a valid buffer
            if (buffer == null)
            {
                Error(m_hServer, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            // Make sure the requested length is valid
            if (length < 1 || length > buffer.Length)
            {
                Error(m_hServer, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // If hClient is invalid, then broadcast to all clients
            if (hClient == (IntPtr)invalidSocket)
            {
                // With no client on the calling thread, every client of the server receives the
                // data. The result is the native byte count or -1.
                nWritten = InetServerBroadcast(m_hServer, buffer, length);
                if (nWritten == inetError)
                    Error(m_hServer);
            }
            // Broadcast to all clients except this one
            else
            {
                // From a client thread, every other client receives the data but the caller's own
                // connection does not.
                nWritten = InetClientBroadcast(hClient, buffer, length);
                if (nWritten == inetError)
                    Error(hClient);
            }

            return nWritten;
        }

        // Overloaded version of Broadcast() that uses the default length
        public int Broadcast(Byte[] buffer)
        {
            return Broadcast(buffer, buffer.Length);
        }

        // Broadcast a message to clients attached to this server
        // this may be called from within a client thread to write
        // to all clients other than this client
        public int Broadcast(String buffer, int length)
        {
            IntPtr hClient = InetGetThreadClient(0);
            int nWritten;

            // Make sure that the caller has passed in a valid buffer
            if (buffer == null)
            {
                Error(m_hServer, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            // Make sure the requested length is valid
            if (length < 1 || length > buffer.Length)
            {
                Error(m_hServer, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // Perform any required data conversion to bytes if necessary
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(m_nCodePage);
            // The array is sized for the whole string, but only the first length characters are
            // encoded. For example, with UTF-8, "héllo" and length 2 give a 6-byte array; encoding
            // "hé" yields 3 bytes, and only those 3 are sent.
            Byte[] bytes = new Byte[encoding.GetByteCount(buffer)];
            // nBytes, not the array length, bounds what is sent, so trailing zero bytes in the
            // array never go out.
            int nBytes = encoding.GetBytes(buffer, 0, length, bytes, 0);

            // If hClient is invalid, then broadcast to all clients
            if (hClient == (IntPtr)invalidSocket)
            {
                nWritten = InetServerBroadcast(m_hServer, bytes, nBytes);
                if (nWritten == inetError)
                    Error(m_hServer);
            }
            // Broadcast to all clients except this one
            else
            {
                nWritten = InetClientBroadcast(hClient, bytes, nBytes);
                if (nWritten == inetError)
                    Error(hClient);
            }

            return nWritten;
        }

        // Overloaded version of Broadcast() that uses the default length
        public int Broadcast(String buffer)
        {
            return Broadcast(buffer, buffer.Length);
        }

        // Cancel the current blocking operation
        public void Cancel(int handle)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            // Unlike Abort, this treats only -1 as failure.
            if (InetCancel((IntPtr)handle) == inetError)
                Error((IntPtr)handle);
        }

        public void Cancel()
        {
            Cancel(0);
        }

        // Clear the internal read and write buffers
        public Boolean Flush(int handle)
        {
            // A handle of 0 means the client bound to the calling thread.
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (InetFlush((IntPtr)handle) == inetError)
            {
                Error((IntPtr)handle);
                return false;
            }

            return true;
        }

        public Boolean Flush()
        {
            // Passes the calling thread's client straight to the native flush, with no -1 test
            // before the call.
            IntPtr hClient = InetGetThreadClient(0);
            if (InetFlush(hClient) == inetError)
            {
                Error(hClient);
                return false;
            }

            return true;
        }

        // Disconnect the specified client
        public void Disconnect(int handle)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            // When no client is found, nothing is sent to the native side and no error is
            // reported.
            if ((IntPtr)handle != (IntPtr)invalidSocket)
                InetDisconnect((IntPtr)handle);
        }

        public void Disconnect()
        {
            Disconnect(0);
        }

        // Returns an instance handle for the client whose connection has been bound to the
        // specified moniker.  This method allows the application to associate related
        // client connections in the server process with the underlying socket handle.
        public int FindClient(String clientName)
        {
            IntPtr hClient = (IntPtr)invalidSocket;

            // Looks up by moniker. When no server is running, no native call is made and the
            // lookup counts as not found.
            if (m_hServer != (IntPtr)invalidSocket)
                hClient = InetFindClientMoniker(m_hServer, clientName);

            if (hClient == (IntPtr)invalidSocket)
            {
                // A missing moniker is reported as SERVICE_NOT_AVAILABLE, and the method returns
                // -1.
                Error(m_hServer, INET_ERROR_SERVICE_NOT_AVAILABLE);
                return inetError;
            }

            return (int)hClient;
        }

        public int FindClient(int clientId)
        {
            IntPtr hClient = (IntPtr)invalidSocket;

            // Looks up by numeric client id. A failure reports the native last error rather than a
            // fixed code.
            if (m_hServer != (IntPtr)invalidSocket)
                hClient = InetGetClientHandle(m_hServer, (uint)clientId);

            if (hClient == (IntPtr)invalidSocket)
            {
                Error(m_hServer);
                return inetError;
            }

            return (int)hClient;
        }

        // Initialize the class library. This method must be called prior
        // to any other method; some methods will perform the initialization
        // automatically, but if you intend to change any of the default
        // properties, you should call this method first.
        public Boolean Initialize(String licenseKey)
        {
            // A disposed instance cannot be brought back, because Dispose has already
            // uninitialized the library.
            if (m_bDisposed)
                throw new System.ObjectDisposedException(GetType().FullName);

            // Check the license key, possibly validating a runtime license
            if (licenseKey == null)
                licenseKey = String.Empty;

            // An empty key skips validation and is passed to InetInitializeClass as it is.
            if (licenseKey.Length > 0)
            {
                uint dwOptions = 0;
                uint dwExpires = 0;

                if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == FALSE)
                {
                    Error(m_hServer, INET_ERROR_LICENSE_INVALID);
                    return false;
                }
            }

            // Initialize the ValnoVan class library
            if (m_bInitialized == false)
            {
                // The library is initialized at most once per instance; later calls only validate
                // the key and re-apply tracing.
                if (InetInitializeClass(licenseKey, 0) == FALSE)
                {
                    Error(m_hServer);
                    return false;
                }
                m_bInitialized = true;
            }

            // Enable tracing if it was requested
            if (m_bTrace != false)
            {
                // Enables tracing that was requested through Trace before the library was ready. A
                // failure turns the flag back off.
                if (InetEnableTrace(m_strTraceFile, (m_dwTraceFlags | inetTraceProcess)) == FALSE)
                    m_bTrace = false;
            }

            // Returns true here whenever initialization has happened, including on earlier calls.
            return m_bInitialized;
        }

        // Initialize the class library with no license key. In the event
        // that a runtime license key was added to the assembly, it will
        // be used to validate the license key
        public Boolean Initialize()
        {
            if (m_bDisposed)
                throw new System.ObjectDisposedException(GetType().FullName);

            // Returns early so that the assembly attributes are not read again once the library is
            // ready.
            if (m_bInitialized != false)
                return true;

            // Get a reference to the calling assembly
            Assembly oExecutingAssembly = System.Reflection.Assembly.GetCallingAssembly();
            // Reads the attribute from the assembly that called Initialize(), which can differ
            // from the one that created the instance.
            Object[] aAttributes = oExecutingAssembly.GetCustomAttributes(typeof(RuntimeLicenseAttribute), true);
            String strLicenseKey = String.Empty;

            // Check to see if it has the runtime license attribute
            if (aAttributes.Length > 0)
            {
                // Only the first attribute is used; AttributeUsage allows one per assembly.
                RuntimeLicenseAttribute clsLicenseAttr = (RuntimeLicenseAttribute)aAttributes[0];
                strLicenseKey = clsLicenseAttr.LicenseKey;
            }

            // Initialize the library using the license key, if any
            return this.Initialize(strLicenseKey);
        }

        // The Lock method prevents any other client thread from executing.
        // This should only be called from within the client thread which
        // is current executing. Failure to call Unlock() will result in
        // all other client threads blocking, waiting until they can execute.
        public Boolean Lock()
        {
            // Locks through the server handle. Every Lock must be matched by an Unlock on the same
            // thread, or the other client threads stay blocked.
            if (InetServerLock(m_hServer) == FALSE)
            {
                Error(m_hServer);
                return false;
            }
            return true;
        }

        // Read bytes from the internal buffers or socket connection up to the
        // length of the buffer; data read from the socket is returned as binary data
        public int Peek(int handle, Byte[] buffer, int length)
        {
            // A handle of 0 means the client bound to the calling thread.
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            if (length < 1 || length > buffer.Length)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // Copies up to length bytes without removing them from the connection, and returns the
            // byte count or -1.
            int nBytesPeeked = InetPeek((IntPtr)handle, buffer, length);
            if (nBytesPeeked == inetError)
                Error((IntPtr)handle);

            return nBytesPeeked;
        }

        public int Peek(int handle, Byte[] buffer)
        {
            return Peek(handle, buffer, buffer.Length);
        }

        public int Peek(Byte[] buffer, int length)
        {
            return Peek(0, buffer, length);
        }

        public int Peek(Byte[] buffer)
        {
            return Peek(0, buffer, buffer.Length);
        }

        // Read bytes from the internal buffers or socket connection up to the
        // length of the buffer; data read from the socket is returned as text
        // decoded using the current code page
        public int Peek(int handle, ref String buffer, int length)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            // Only a lower bound is checked, because this overload allocates its own byte array of
            // exactly length bytes.
            if (length < 1)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // Allocate enough memory to store the entire string; just because
            // encoding.GetCharCount(bytes, 0, length-1) is less than length,
            // this doesn't guarantee that GetString() will return the same
            // thing
            Byte[] bytes = new Byte[length];

            // Read the text as bytes
            int nBytesPeeked = InetPeek((IntPtr)handle, bytes, length);
            if (nBytesPeeked == inetError)
            {
                Error((IntPtr)handle);
                return inetError;
            }

            // Encode the bytes to a string
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(m_nCodePage);
            // Decodes only the bytes actually peeked, and the method returns that byte count, not
            // a character count. For example, the 5 UTF-8 bytes of "héll" return 5 with a
            // 4-character string. A multibyte character cut off at the end is decoded by the
            // encoding's fallback.
            buffer = encoding.GetString(bytes, 0, nBytesPeeked);

            // Return the number of characters
            return nBytesPeeked;
        }

        public int Peek(int handle, ref String buffer)
        {
            return Peek(handle, ref buffer, defBufferSize);
        }

        public int Peek(ref String buffer, int length)
        {
            return Peek(0, ref buffer, length);
        }

        public int Peek(ref String buffer)
        {
            return Peek(0, ref buffer, defBufferSize);
        }

        // Returns the number of bytes currently available to read from the
        // socket without blocking; does not actually read the bytes
        public int Peek(int handle)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            // A zero pointer with a zero length asks only for the count of bytes waiting, and no
            // data is copied.
            int nBytesPeeked = InetPeek((IntPtr)handle, IntPtr.Zero, 0);
            if (nBytesPeeked == inetError)
            {
                Error((IntPtr)handle);
                return inetError;
            }

            return nBytesPeeked;
        }

        public int Peek()
        {
            return Peek(0);
        }

        // Read bytes from the internal buffers or socket connection up to the
        // length of the buffer; data read from the socket is returned as binary data
        public int Read(int handle, Byte[] buffer, int length)
        {
            // A handle of 0 means the client bound to the calling thread.
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            if (length < 1 || length > buffer.Length)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // Consumes up to length bytes and returns the count read or -1.
            int nBytesRead = InetRead((IntPtr)handle, buffer, length);
            if (nBytesRead == inetError)
                Error((IntPtr)handle);

            return nBytesRead;
        }

        public int Read(int handle, Byte[] buffer)
        {
            return Read(handle, buffer, buffer.Length);
        }

        public int Read(Byte[] buffer, int length)
        {
            return Read(0, buffer, length);
        }

        public int Read(Byte[] buffer)
        {
            return Read(0, buffer, buffer.Length);
        }

        // Read bytes from the internal buffers or socket connection up to the
        // length of the buffer; data read from the socket is returned as text
        // decoded using the current code page
        public int Read(int handle, ref String buffer, int length)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            // Only a lower bound is checked, because the byte array below is allocated at exactly
            // length bytes.
            if (length < 1)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // Allocate enough memory to store the entire string; just because
            // encoding.GetCharCount(bytes, 0, length-1) is less than length,
            // this doesn't guarantee that GetString() will return the same
            // thing
            Byte[] bytes = new Byte[length];

            // Read the text as bytes
            int nBytesRead = InetRead((IntPtr)handle, bytes, length);
            if (nBytesRead == inetError)
            {
                Error((IntPtr)handle);
                return inetError;
            }

            // Encode the bytes to a string
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(m_nCodePage);
            // As with text Peek, the return value is the byte count, which can exceed the string's
            // length for multibyte text.
            buffer = encoding.GetString(bytes, 0, nBytesRead);

            // Return the number of characters
            return nBytesRead;
        }

        public int Read(int handle, ref String buffer)
        {
            return Read(handle, ref buffer, defBufferSize);
        }

        public int Read(ref String buffer, int length)
        {
            return Read(0, ref buffer, length);
        }

        public int Read(ref String buffer)
        {
            return Read(0, ref buffer, defBufferSize);
        }

        // Read text data from the server up to and including a terminating
        // carriage-return and linefeed
        public Boolean ReadLine(int handle, ref String buffer, int length)
        {
            // The out string is emptied at the start, so every failure path below leaves it empty.
            buffer = String.Empty;

            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return false;
            }

            // A negative length returns false without reporting an error.
            if (length < 0)
                return false;

            // On input, length gives the StringBuilder's capacity and the native limit. On return
            // it holds the count read, which decides below whether any text is copied.
            StringBuilder sb = new StringBuilder(length);
            // On input to InetReadLine(), the length parameter should be the
            // total size of the buffer; this is because it can also return
            // binary data as well and needs to know how many bytes to read.
            if (InetReadLine((IntPtr)handle, sb, ref length) == FALSE)
            {
                // The native last error is read straight away. A false result with a zero error
                // returns false silently instead of raising OnError.
                uint dwError = InetGetLastError();
                buffer = String.Empty;
                if (dwError != 0)
                    Error((IntPtr)handle, dwError);
                return false;
            }

            // Since length gets modified by the InetReadLine function, don't
            // check its value until after the function has returned to determine
            // if any data was actually read.
            if (length > 0)
                buffer = sb.ToString();

            // True with an empty buffer means the call succeeded but returned a length of 0.
            return true;
        }

        public Boolean ReadLine(int handle, ref String buffer)
        {
            return ReadLine(handle, ref buffer, defBufferSize);
        }

        public Boolean ReadLine(ref String buffer, int length)
        {
            return ReadLine(0, ref buffer, length);
        }

        public Boolean ReadLine(ref String buffer)
        {
            return ReadLine(0, ref buffer, defBufferSize);
        }

        // Reject a client connection
        public Boolean Reject(int handle)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            // Rejects the connection of the given client, or of the calling thread's client when
            // the handle is 0.
            if (InetReject((IntPtr)handle) == FALSE)
            {
                Error((IntPtr)handle);
                return false;
            }

            return true;
        }

        public Boolean Reject()
        {
            return Reject(0);
        }

        // Restart listening for client connections
        public Boolean Restart()
        {
            // Without a server, this reports SERVER_NOT_STARTED instead of passing -1 to the
            // native restart.
            if (m_hServer == (IntPtr)invalidSocket)
            {
                Error(m_hServer, INET_ERROR_SERVER_NOT_STARTED);
                return false;
            }

            // The returned handle replaces the old one. A -1 result leaves no server held, so
            // IsActive turns false and later invalid-handle errors map to "not started".
            m_hServer = InetServerRestart(m_hServer);
            // Cleared whether or not the restart worked, so the next enumeration rebuilds the
            // client list.
            m_nClientCount = 0;

            if (m_hServer == (IntPtr)invalidSocket)
            {
                Error(m_hServer);
                return false;
            }

            return true;
        }

        // Start listening as a server on the specified port
        public Boolean Start(String localAddress, int localPort, int backlog,
                int maxClients, int timeout, ServerOptions options)
        {
            // Options given to Start are merged with the KeepAlive, NoDelay, ReuseAddress and
            // Secure properties, which only add bits here. Their setters keep their bits in the
            // stored options in step, so a property set to false stays off in the overloads
            // without options.
            uint dwOptions = (uint)options;
            // Stays zero unless secure mode creates credentials below, and a zero pointer is what
            // the native start receives for a start without security.
            IntPtr lpCredentials = IntPtr.Zero;

            if (localAddress == null)
                localAddress = "0.0.0.0";

            // Clamped the same way as the Backlog setter. For example, 0 becomes 1.
            if (backlog < minBacklog)
                backlog = minBacklog;
            else if (backlog > maxBacklog)
                backlog = maxBacklog;

            // Apply the current socket option properties
            if (m_bKeepAlive != false)
                dwOptions |= inetOptionKeepAlive;
            if (m_bNoDelay != false)
                dwOptions |= inetOptionNoDelay;
            if (m_bReuseAddress != false)
                dwOptions |= inetOptionReuseAddress;
            if (m_bSecure != false)
                dwOptions |= inetOptionSecure;

            // If an instance already exists, stop it now
            if (m_hServer != (IntPtr)invalidSocket)
            {
                // The old server stops, without raising OnStop, before m_eventHandler is replaced
                // below. The old delegate therefore stays reachable until the old server is gone.
                InetServerStop(m_hServer);
                m_hServer = (IntPtr)invalidSocket;
            }

            // Make sure the delegate isn't garbage collected
            m_eventHandler = new InetEventDelegate(InetEventHandler);

            // Create the security credentials if secure mode was explicitly
            // enabled by the caller
            if ((dwOptions & inetOptionSecure) != 0)
            {
                // Credentials are built only when the merged options carry the Secure bit. A
                // failure returns false with no server held, because any previous server has
                // already been stopped.
                if (InetCreateSecurityCredentials(m_dwSecureProtocol, 0,
                    m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName,
                    IntPtr.Zero, ref lpCredentials) == FALSE)
                {
                    Error(m_hServer);
                    return false;
                }
            }

            // Create the server
            m_hServer = InetServerStart(localAddress, localPort, backlog,
                maxClients, timeout, m_nPriority, dwOptions, m_eventHandler, IntPtr.Zero,
                lpCredentials);

            // Delete the security credentials if they were created
            // internally for this connection
            if (lpCredentials != IntPtr.Zero)
            {
                // The credentials are deleted right after the start call, whether or not the start
                // succeeded.
                InetDeleteSecurityCredentials(ref lpCredentials);
            }

            // On failure, the handle stays -1, so Error reports an invalid handle as "server not
            // started".
            if (m_hServer == (IntPtr)invalidSocket)
            {
                Error(m_hServer);
                return false;
            }

            // The cached stack size is applied to every new server. The result of this call is not
            // tested.
            InetSetServerStackSize(m_hServer, m_dwStackSize);

            // Save the local address, port and socket options that were
            // specified when the server was created

            m_strServerAddress = localAddress;
            // These values are stored only after a successful start, so the parameterless
            // overloads reuse exactly what the last start used.
            m_nServerPort = localPort;
            m_nBacklog = backlog;
            m_nClientCount = 0;
            m_nMaxClients = maxClients;
            m_nTimeout = timeout;
            m_dwOptions = dwOptions;

            // Update the keep alive, no delay, reuse address and secure
            // flags to match the options that the server was started with

            m_bKeepAlive = (((dwOptions & inetOptionKeepAlive) == 0) ? false : true);
            // Re-derived from the merged mask, so a bit that came only from the options argument
            // now also shows in its property.
            m_bNoDelay = (((dwOptions & inetOptionNoDelay) == 0) ? false : true);
            m_bReuseAddress = (((dwOptions & inetOptionReuseAddress) == 0) ? false : true);
            m_bSecure = (((dwOptions & inetOptionSecure) == 0) ? false : true);

            // Inform the caller that the server has started
            Fire_OnStart();

            // OnStart has already been raised at this point.
            return true;
        }

        public Boolean Start(String localAddress, int localPort, int backlog,
                int maxClients, int timeout)
        {
            // Passes m_dwOptions, which includes bits left by earlier Start calls and the option
            // setters.
            return Start(localAddress, localPort, backlog,
                maxClients, timeout, (ServerOptions)m_dwOptions);
        }

        public Boolean Start(String localAddress, int localPort, int backlog,
                int maxClients)
        {
            // Reuses the cached timeout and options.
            return Start(localAddress, localPort, backlog, maxClients, m_nTimeout, (ServerOptions)m_dwOptions);
        }

        public Boolean Start(String localAddress, int localPort, int maxClients)
        {
            // Reuses the cached backlog, timeout and options.
            return Start(localAddress, localPort, m_nBacklog, maxClients, m_nTimeout, (ServerOptions)m_dwOptions);
        }

        public Boolean Start(String localAddress, int localPort)
        {
            // Every setting except the address and port comes from the cache.
            return Start(localAddress, localPort, m_nBacklog, m_nMaxClients, m_nTimeout, (ServerOptions)m_dwOptions);
        }

        public Boolean Start(int localPort)
        {
            // Uses the cached ServerAddress, which is empty unless set or stored by an earlier
            // Start.
            return Start(m_strServerAddress, localPort, m_nBacklog, m_nMaxClients, m_nTimeout, (ServerOptions)m_dwOptions);
        }

        public Boolean Start()
        {
            // Uses only cached settings, so ServerPort must be set first unless 0 is meant.
            return Start(m_strServerAddress, m_nServerPort, m_nBacklog, m_nMaxClients, m_nTimeout, (ServerOptions)m_dwOptions);
        }

        // Stop the current server that was started, terminating any client
        // connections that are active
        public Boolean Stop()
        {
            // With no server running, this returns true without raising OnStop.
            if (m_hServer != (IntPtr)invalidSocket)
            {
                // A failed stop keeps the handle, so the server still counts as active.
                if (InetServerStop(m_hServer) == FALSE)
                {
                    Error(m_hServer);
                    return false;
                }

                // The handle is cleared before OnStop runs, so handlers see IsActive as false. An
                // exception from a handler leaves this method.
                m_hServer = (IntPtr)invalidSocket;
                m_nClientCount = 0;
                Fire_OnStop();
            }
            return true;
        }

        // Suspend listening for client connections
        public Boolean Suspend(SuspendOptions options)
        {
            // The enum value goes to the native call unchanged, as a raw bit mask.
            uint dwOptions = (uint)options;

            // Without a server, the -1 handle reaches the native call, and Error maps the
            // resulting invalid-handle failure to "server not started".
            if (InetServerSuspendEx(m_hServer, dwOptions) == FALSE)
            {
                Error(m_hServer);
                return false;
            }

            return true;
        }

        public Boolean Suspend()
        {
            // Uses the native default suspend behavior, with no options.
            if (InetServerSuspend(m_hServer) == FALSE)
            {
                Error(m_hServer);
                return false;
            }

            return true;
        }

        // Throttle incoming connections to prevent denial-of-service attacks
        public Boolean Throttle(int maxClients, int maxClientsPerAddress, int connectionRate)
        {
            // Each int is cast to uint, so a negative argument becomes a very large limit. For
            // example, -1 becomes 4294967295.
            if (InetServerThrottle(m_hServer, (uint)maxClients,
                (uint)maxClientsPerAddress, (uint)connectionRate) == FALSE)
            {
                Error(m_hServer);
                return false;
            }

            return true;
        }

        // Throttle incoming connections without imposing a connection rate limit
        public Boolean Throttle(int maxClients, int maxClientsPerAddress)
        {
            // UInt32.MaxValue is what this overload sends for the connection rate.
            if (InetServerThrottle(m_hServer, (uint)maxClients,
                (uint)maxClientsPerAddress, UInt32.MaxValue) == FALSE)
            {
                Error(m_hServer);
                return false;
            }

            return true;
        }

        // Throttle incoming connections without imposing a limit per address or
        // a connection rate limit
        public Boolean Throttle(int maxClients)
        {
            // Both the per-address limit and the rate are sent as UInt32.MaxValue.
            if (InetServerThrottle(m_hServer, (uint)maxClients, UInt32.MaxValue, UInt32.MaxValue) == FALSE)
            {
                Error(m_hServer);
                return false;
            }

            return true;
        }

        // Uninitialize the class library
        public void Uninitialize()
        {
            // Reset the control to it's default state
            Reset();

            // If the message window was created, destroy it
            if (m_hWnd != (IntPtr)invalidWindow)
            {
                // Reset has already stopped the server, so the window is destroyed with no server
                // left to use it.
                DestroyMessageWindow(m_hWnd);
                m_hWnd = (IntPtr)invalidWindow;
            }

            // If the class has been initialized, uninitialize it
            if (m_bInitialized != false)
            {
                // m_bDisposed stays false, so Initialize can set the library up again after this
                // call.
                InetUninitializeClass();
                m_bInitialized = false;
            }
        }

        // The Unlock method unlocks the server from exclusive execution.
        // Unlock() should only be called by the same thread which called
        // the Lock() method.
        public Boolean Unlock()
        {
            // Must run on the thread that called Lock, through the same server handle.
            if (InetServerUnlock(m_hServer) == FALSE)
            {
                Error(m_hServer);
                return false;
            }
            return true;
        }

        // Writes the specified buffer to the client
        public int Write(int handle, Byte[] buffer, int length)
        {
            // A handle of 0 means the client bound to the calling thread.
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            if (length < 1 || length > buffer.Length)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // Sends exactly length bytes from the start of buffer, and returns the count written
            // or -1.
            int nBytesWritten = InetWrite((IntPtr)handle, buffer, length);
            if (nBytesWritten == inetError)
                Error((IntPtr)handle);

            return nBytesWritten;
        }

        public int Write(int handle, Byte[] buffer)
        {
            return Write(handle, buffer, buffer.Length);
        }

        public int Write(Byte[] buffer, int length)
        {
            return Write(0, buffer, length);
        }

        public int Write(Byte[] buffer)
        {
            return Write(0, buffer, buffer.Length);
        }

        // Writes the specified text to the client
        public int Write(int handle, String buffer, int length)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return inetError;
            }

            // length counts characters of the string, not encoded bytes.
            if (length < 1 || length > buffer.Length)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_PARAMETER);
                return inetError;
            }

            // Perform any required data conversion to bytes if necessary
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(m_nCodePage);
            // Sized for the whole string, though only the first length characters are encoded. For
            // example, "日本" with length 2 in UTF-8 gives 6 bytes.
            Byte[] bytes = new Byte[encoding.GetByteCount(buffer)];
            int nBytes = encoding.GetBytes(buffer, 0, length, bytes, 0);

            // The byte count written can exceed length when the text contains multibyte
            // characters.
            int nBytesWritten = InetWrite((IntPtr)handle, bytes, nBytes);
            if (nBytesWritten == inetError)
                Error((IntPtr)handle);

            return nBytesWritten;
        }

        public int Write(int handle, String buffer)
        {
            return Write(handle, buffer, buffer.Length);
        }

        public int Write(String buffer, int length)
        {
            return Write(0, buffer, length);
        }

        public int Write(String buffer)
        {
            return Write(0, buffer, buffer.Length);
        }

        // Writes the specified text to the client and appends a trailing CRLF
        public Boolean WriteLine(int handle, String buffer, ref int length)
        {
            if (handle == 0)
                handle = (int)InetGetThreadClient(0);

            if (buffer == null)
            {
                Error((IntPtr)handle, INET_ERROR_INVALID_BUFFER);
                return false;
            }

            // An out-of-range length is replaced by the full string length, not rejected. For
            // example, "abc" with length 10 or -1 sends all 3 characters.
            if (length < 0 || length > buffer.Length)
                length = buffer.Length;

            // length is passed by reference, so the caller's variable receives whatever the native
            // call writes back.
            if (InetWriteLine((IntPtr)handle, buffer, ref length) == FALSE)
            {
                Error((IntPtr)handle);
                return false;
            }

            return true;
        }

        public Boolean WriteLine(int handle, String buffer)
        {
            // A local copy is used, so callers of this overload do not see the updated length.
            int nLength = buffer.Length;
            return WriteLine(handle, buffer, ref nLength);
        }

        public Boolean WriteLine(String buffer, ref int length)
        {
            return WriteLine(0, buffer, ref length);
        }

        public Boolean WriteLine(String buffer)
        {
            int nLength = buffer.Length;
            return WriteLine(0, buffer, ref nLength);
        }

        // Writes a trailing CRLF to the client
        public Boolean WriteLine(int handle)
        {
            String buffer = String.Empty;
            int nLength = 0;
            // An empty string with length 0 passes both checks above.
            return WriteLine(handle, buffer, ref nLength);
        }

        public Boolean WriteLine()
        {
            String buffer = String.Empty;
            int nLength = 0;
            return WriteLine(0, buffer, ref nLength);
        }
        #endregion

        #region Events
        // OnAccept event
        public event OnAcceptEventHandler OnAccept;

        // OnCancel event
        public event OnCancelEventHandler OnCancel;

        // OnConnect event
        public event OnConnectEventHandler OnConnect;

        // OnDisconnect event
        public event OnDisconnectEventHandler OnDisconnect;

        // OnError event
        public event OnErrorEventHandler OnError;

        // OnIdle event
        public event EventHandler OnIdle;

        // OnRead event
        public event OnReadEventHandler OnRead;

        // OnStart event
        public event EventHandler OnStart;

        // OnStop event
        public event EventHandler OnStop;

        // OnTimeout event
        public event OnTimeoutEventHandler OnTimeout;

        // OnWrite event
        public event OnWriteEventHandler OnWrite;

        // Event generation methods
        private void Fire_OnAccept(IntPtr hSocket)
        {
            if (OnAccept != null)
            {
                // Only a NullReferenceException thrown by a subscriber is caught and discarded.
                // Any other exception leaves this method and reaches the native callback path. The
                // same pattern repeats in most Fire_ methods below.
                try
                {
                    // The handle returned for hSocket is the one whose peer address is read. If
                    // that query fails, the address stays empty and the port stays 0.
                    IntPtr hServer = InetGetServerClient(hSocket);

                    InternetAddress ipAddress = new InternetAddress();
                    int nClientPort = 0;
                    String strClientAddress = String.Empty;

                    if (InetGetPeerAddress(hServer, ref ipAddress, ref nClientPort) != inetError)
                    {
                        StringBuilder sb = new StringBuilder(maxHostAddress);
                        InetFormatAddress(ref ipAddress, sb, maxHostAddress);
                        strClientAddress = sb.ToString();
                    }

                    AcceptEventArgs e = new AcceptEventArgs();
                    e.m_hSocket = hSocket;
                    e.m_strClientAddress = strClientAddress;
                    e.m_nClientPort = nClientPort;
                    // The event arguments carry the original hSocket, not the handle used for the
                    // address query.
                    this.OnAccept(this, e);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }
        private void Fire_OnCancel(IntPtr hSocket)
        {
            if (OnCancel != null)
            {
                try
                {
                    CancelEventArgs e = new CancelEventArgs();
                    e.m_hSocket = hSocket;
                    this.OnCancel(this, e);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        private void Fire_OnConnect(IntPtr hSocket)
        {
            // Repeats the reset that InetEventHandler already did, so a call reaching here by
            // another route also forces a client list rebuild.
            m_nClientCount = 0;
            if (OnConnect != null)
            {
                try
                {
                    ConnectEventArgs e = new ConnectEventArgs();
                    e.m_hSocket = hSocket;
                    this.OnConnect(this, e);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        private void Fire_OnDisconnect(IntPtr hSocket)
        {
            // After the subscribers run, or when there are none, CompactHeaps runs and the thread
            // sleeps for 1 ms. A NullReferenceException from a subscriber returns early and skips
            // both.
            if (OnDisconnect != null)
            {
                try
                {
                    DisconnectEventArgs e = new DisconnectEventArgs();
                    e.m_hSocket = hSocket;
                    this.OnDisconnect(this, e);
                }
                catch (System.NullReferenceException)
                {
                    return;
                }
            }
            // Compact and clean the managed heap
            CompactHeaps();

            // All user code and the heap have been compacted. Allow other threads
            // to run for 1 millisecond.

            Thread.Sleep(1);
            return;
        }

        private void Fire_OnError(IntPtr hSocket, uint dwError, String strDescription)
        {
            if (OnError != null)
            {
                try
                {
                    ErrorEventArgs e = new ErrorEventArgs();
                    e.m_hSocket = hSocket;
                    // Only the low 16 bits are passed on, so the handler's ErrorCode matches
                    // LastError for the same failure.
                    e.m_nErrorCode = (int)(dwError & 0x0000ffff);
                    e.m_strDescription = strDescription;
                    this.OnError(this, e);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        private void Fire_OnIdle()
        {
            if (OnIdle != null)
            {
                try
                {
                    OnIdle(this, new EventArgs());
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// Drops read notifications for sockets whose client thread id is 0, before checking for
        /// subscribers.
        /// </summary>
        private void Fire_OnRead(IntPtr hSocket)
        {
            // Bail out if the client session is not active
            if (InetGetClientThreadId(hSocket) == 0)
                return;

            if (OnRead != null)
            {
                try
                {
                    ReadEventArgs e = new ReadEventArgs();
                    e.m_hSocket = hSocket;
                    this.OnRead(this, e);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        private void Fire_OnStart()
        {
            if (OnStart != null)
            {
                try
                {
                    OnStart(this, new EventArgs());
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        private void Fire_OnStop()
        {
            // Has no try/catch, so any exception from a subscriber leaves Stop and reaches its
            // caller.
            if (OnStop != null)
                OnStop(this, new EventArgs());
        }

        private void Fire_OnTimeout(IntPtr hSocket)
        {
            if (OnTimeout != null)
            {
                try
                {
                    // Raised both for native timeout events and for timeout errors that pass
                    // through Error.
                    TimeoutEventArgs e = new TimeoutEventArgs();
                    e.m_hSocket = hSocket;
                    this.OnTimeout(this, e);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// Drops write notifications for sockets whose client thread id is 0, before checking for
        /// subscribers.
        /// </summary>
        private void Fire_OnWrite(IntPtr hSocket)
        {
            // Bail out if the client session is not active
            if (InetGetClientThreadId(hSocket) == 0)
                return;

            if (OnWrite != null)
            {
                try
                {
                    WriteEventArgs e = new WriteEventArgs();
                    e.m_hSocket = hSocket;
                    this.OnWrite(this, e);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }
        #endregion

        #region Event classes
        // AcceptEventArgs class
        public class AcceptEventArgs : EventArgs
        {
            /// <summary>
            /// The fields are internal so that only the Fire_ methods fill them in. The defaults
            /// apply when a handler reads an instance that was never filled.
            /// </summary>
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;
            internal String m_strClientAddress = String.Empty;
            internal int m_nClientPort = 0;

            public String ClientAddress
            {
                get
                {
                    return m_strClientAddress;
                }
            }

            public int ClientPort
            {
                get
                {
                    return m_nClientPort;
                }
            }

            public int Handle
            {
                get
                {
                    // The native handle is converted to int, the same handle form that the public
                    // handle overloads accept.
                    return (int)m_hSocket;
                }
            }
        }

        // CancelEventArgs class
        public class CancelEventArgs : EventArgs
        {
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;

            public int Handle
            {
                get
                {
                    return (int)m_hSocket;
                }
            }
        }

        // ConnectEventArgs class
        public class ConnectEventArgs : EventArgs
        {
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;

            public int Handle
            {
                get
                {
                    return (int)m_hSocket;
                }
            }
        }

        // DisconnectEventArgs class
        public class DisconnectEventArgs : EventArgs
        {
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;

            public int Handle
            {
                get
                {
                    return (int)m_hSocket;
                }
            }
        }

        // ErrorEventArgs class
        public class ErrorEventArgs : EventArgs
        {
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;
            internal int m_nErrorCode = 0;
            internal String m_strDescription = String.Empty;

            public int Handle
            {
                get
                {
                    return (int)m_hSocket;
                }
            }

            public ErrorCode Error
            {
                get
                {
                    return (ErrorCode)m_nErrorCode;
                }
            }

            public String Description
            {
                get
                {
                    return m_strDescription;
                }
            }
        }

        // ReadEventArgs class
        public class ReadEventArgs : EventArgs
        {
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;

            public int Handle
            {
                get
                {
                    return (int)m_hSocket;
                }
            }
        }

        // TimeoutEventArgs class
        public class TimeoutEventArgs : EventArgs
        {
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;

            public int Handle
            {
                get
                {
                    return (int)m_hSocket;
                }
            }
        }

        // WriteEventArgs class
        public class WriteEventArgs : EventArgs
        {
            internal IntPtr m_hSocket = (IntPtr)invalidSocket;

            public int Handle
            {
                get
                {
                    return (int)m_hSocket;
                }
            }
        }
        #endregion

        #region Event handlers/delegates
        // AdapterAddress Properties collection
        public class AdapterAddressArray
        {
            /// <summary>
            /// Holds a reference back to the server and reads its private adapter cache directly.
            /// </summary>
            private readonly InternetServer oServer;
            internal AdapterAddressArray(InternetServer o)
            {
                oServer = o;
            }

            public String this[int index]
            {
                get
                {
                    // Fills the cache first, so that the bounds check below compares against a
                    // current count.
                    oServer.EnumNetworkAdapters();
                    if (index < 0 || index >= oServer.m_nAdapterCount)
                        throw new System.IndexOutOfRangeException();
                    return oServer.m_strAdapterList[index];
                }
            }

            public int Count
            {
                get
                {
                    // Enumerates on the first use and then returns the cached count until Reset
                    // clears it.
                    return oServer.EnumNetworkAdapters();
                }
            }
        }

        // ClientHandle Properties collection
        public class ClientHandleArray
        {
            private readonly InternetServer oServer;
            internal ClientHandleArray(InternetServer o)
            {
                oServer = o;
            }

            public int this[int index]
            {
                get
                {
                    // Passes false, so the list is rebuilt only when the native count differs from
                    // the cached count or is below 1.
                    int nMaxClients = oServer.EnumServerClients(false);
                    if (index < 0 || index >= nMaxClients)
                        throw new System.IndexOutOfRangeException();
                    // Reads the position from the list built by EnumServerClients, so the order
                    // follows the native enumeration.
                    return (int)oServer.m_hClientList[index];
                }
            }

            public int this[String index]
            {
                get
                {
                    // Same lookup as FindClient(String), but a missing moniker goes through
                    // RaiseError, which throws InternetServerException whatever ThrowError holds.
                    IntPtr hClient = (IntPtr)invalidSocket;

                    if (oServer.m_hServer != (IntPtr)invalidSocket)
                        hClient = InetFindClientMoniker(oServer.m_hServer, index);

                    if (hClient == (IntPtr)invalidSocket)
                    {
                        oServer.RaiseError(oServer.m_hServer, INET_ERROR_SERVICE_NOT_AVAILABLE);
                        return inetError;
                    }

                    return (int)hClient;
                }
            }

            public int Count
            {
                get
                {
                    // Always passes true, so every read rebuilds the handle list.
                    return oServer.EnumServerClients(true);
                }
            }
        }

        // OnAccept event handler
        public delegate void OnAcceptEventHandler(
            Object sender,
            InternetServer.AcceptEventArgs e
            );

        // OnCancel event handler
        public delegate void OnCancelEventHandler(
            Object sender,
            InternetServer.CancelEventArgs e
            );

        // OnConnect event handler
        public delegate void OnConnectEventHandler(
            Object sender,
            InternetServer.ConnectEventArgs e
            );

        // OnDisconnect event handler
        public delegate void OnDisconnectEventHandler(
            Object sender,
            InternetServer.DisconnectEventArgs e
            );

        // OnError event handler
        public delegate void OnErrorEventHandler(
            Object sender,
            InternetServer.ErrorEventArgs e
            );

        // OnRead event handler
        public delegate void OnReadEventHandler(
            Object sender,
            InternetServer.ReadEventArgs e
            );

        // OnTimeout event handler
        public delegate void OnTimeoutEventHandler(
            Object sender,
            InternetServer.TimeoutEventArgs e
            );

        // OnWrite event handler
        public delegate void OnWriteEventHandler(
            Object sender,
            InternetServer.WriteEventArgs e
            );
        #endregion

        #region Enumerations
        // Error codes
        public enum ErrorCode : int
        {
            /// <summary>
            /// Values are the low 16 bits of native error codes, which is how LastError and
            /// ErrorEventArgs.Error map native failures onto names.
            /// </summary>
            None = 0,
            NotHandleOwner = 10001,
            OperationCanceled = 10004,
            OutOfMemory = 10012,
            AccessDenied = 10013,
            InvalidParameter = 10014,
            InvalidBuffer = 10022,
            BufferTooSmall = 10023,
            NoHandles = 10024,
            OperationWouldBlock = 10035,
            OperationInProgress = 10036,
            AlreadyInProgress = 10037,
            InvalidHandle = 10038,
            InvalidAddress = 10039,
            InvalidSize = 10040,
            InvalidProtocol = 10041,
            ProtocolNotAvailable = 10042,
            ProtocolNotSupported = 10043,
            SocketNotSupported = 10044,
            InvalidOption = 10045,
            ProtocolFamily = 10046,
            ProtocolAddress = 10047,
            AddressInUse = 10048,
            AddressUnavailable = 10049,
            NetworkUnavailable = 10050,
            NetworkUnreachable = 10051,
            NetworkReset = 10052,
            ConnectionAborted = 10053,
            ConnectionReset = 10054,
            OutOfBuffers = 10055,
            AlreadyConnected = 10056,
            NotConnected = 10057,
            ConnectionShutdown = 10058,
            OperationTimeout = 10060,
            ConnectionRefused = 10061,
            HostUnavailable = 10064,
            HostUnreachable = 10065,
            TooManyProcesses = 10067,
            TooManyThreads = 10069,
            TooManySessions = 10070,
            InternalFailure = 10082,
            NetworkNotReady = 10091,
            InvalidVersion = 10092,
            NetworkNotInitialized = 10093,
            RemoteShutdown = 10101,
            InvalidHostName = 11001,
            HostNameNotFound = 11002,
            HostNameRefused = 11003,
            HostNameNotResolved = 11004,
            InvalidLicense = 12001,
            ProductNotLicensed = 12002,
            NotImplemented = 12003,
            UnknownLocalhost = 12004,
            InvalidHostAddress = 12005,
            InvalidServicePort = 12006,
            InvalidServiceName = 12007,
            InvalidEventId = 12008,
            OperationNotBlocking = 12009,
            SecurityNotInitialized = 12101,
            SecurityContext = 12102,
            SecurityCredentials = 12103,
            SecurityCertificate = 12104,
            SecurityDecryption = 12105,
            SecurityEncryption = 12106,
            OperationNotSupported = 12201,
            InvalidProtocolVersion = 12202,
            NetworkAdapter = 12251,
            /// <summary>
            /// The lowercase aliases repeat the values above. Obsolete warns at compile time, and
            /// EditorBrowsable Never hides them from completion lists.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNone = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNotHandleOwner = 10001,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationCanceled = 10004,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfMemory = 10012,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAccessDenied = 10013,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidParameter = 10014,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidBuffer = 10022,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferTooSmall = 10023,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoHandles = 10024,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationWouldBlock = 10035,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationInProgress = 10036,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyInProgress = 10037,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHandle = 10038,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAddress = 10039,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSize = 10040,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocol = 10041,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotAvailable = 10042,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotSupported = 10043,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSocketNotSupported = 10044,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidOption = 10045,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolFamily = 10046,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolAddress = 10047,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressInUse = 10048,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressUnavailable = 10049,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnavailable = 10050,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnreachable = 10051,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkReset = 10052,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionAborted = 10053,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionReset = 10054,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfBuffers = 10055,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyConnected = 10056,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNotConnected = 10057,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionShutdown = 10058,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationTimeout = 10060,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionRefused = 10061,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnavailable = 10064,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnreachable = 10065,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyProcesses = 10067,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyThreads = 10069,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManySessions = 10070,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInternalFailure = 10082,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotReady = 10091,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVersion = 10092,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotInitialized = 10093,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteShutdown = 10101,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostName = 11001,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotFound = 11002,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameRefused = 11003,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotResolved = 11004,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidLicense = 12001,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProductNotLicensed = 12002,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNotImplemented = 12003,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownLocalhost = 12004,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostAddress = 12005,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServicePort = 12006,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceName = 12007,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidEventId = 12008,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotBlocking = 12009,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityNotInitialized = 12101,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityContext = 12102,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCredentials = 12103,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCertificate = 12104,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityDecryption = 12105,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityEncryption = 12106,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotSupported = 12201,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocolVersion = 12202,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkAdapter = 12251,
        }

        // Security protocols
        [Flags]
        public enum SecurityProtocols : int
        {
            /// <summary>
            /// A bit set. Default is 48 = Tls12 (16) | Tls13 (32), and any nonzero value enables
            /// secure mode in the SecureProtocol setter.
            /// </summary>
            None = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            Ssl2 = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            Ssl3 = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            Tls10 = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            Tls11 = 8,
            Tls12 = 16,
            Tls13 = 32,
            Default = 48,
            Unknown = 4096,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolNone = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL2 = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL3 = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS10 = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS11 = 8,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS12 = 16,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS13 = 32,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL = 3,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS = 60,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS1 = 60,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolDefault = 48,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            protocolUnknown = 4096,
        }

        // Server options
        [Flags]
        public enum ServerOptions : int
        {
            /// <summary>
            /// Each value equals the matching inetOption* constant, so the Options property and the
            /// Start overloads can cast without translating.
            /// </summary>
            None = 0,
            DontRoute = 2,
            KeepAlive = 4,
            ReuseAddress = 8,
            NoDelay = 16,
            Secure = 4096,
            SecureFallback = 32768,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            optionNone = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            optionDontRoute = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            optionKeepAlive = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            optionReuseAddress = 8,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            optionNoDelay = 16,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            optionSecure = 4096,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            optionSecureFallback = 32768,
        }

        // Server priority
        [Flags]
        public enum ServerPriority : int
        {
            /// <summary>
            /// The Priority setter accepts only 0 through 4. Invalid (-1) is rejected, and Default,
            /// Lowest and Highest alias Normal, Background and Critical.
            /// </summary>
            Background = 0,
            Low = 1,
            Normal = 2,
            High = 3,
            Critical = 4,
            Invalid = -1,
            Default = 2,
            Lowest = 0,
            Highest = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityBackground = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityLow = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityNormal = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityHigh = 3,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityCritical = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityInvalid = -1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityDefault = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityLowest = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            priorityHighest = 4,
        }

        // Server status
        public enum ServerStatus : int
        {
            /// <summary>
            /// Values match the native status codes, which Status casts straight into this enum.
            /// </summary>
            Inactive = 0,
            Started = 1,
            Listening = 2,
            Suspended = 3,
            Shutdown = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            serverInactive = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            serverStarted = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            serverListening = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            serverSuspended = 3,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            serverShutdown = 4,
        }

        // Suspend options
        [Flags]
        public enum SuspendOptions : int
        {
            /// <summary>
            /// Suspend(SuspendOptions) sends these values to the native call unchanged.
            /// </summary>
            Default = 0,
            Reject = 1,
            Disconnect = 2,
            Wait = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            suspendDefault = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            suspendReject = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            suspendDisconnect = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            suspendWait = 4,
        }

        // Trace options
        [Flags]
        public enum TraceOptions : int
        {
            /// <summary>
            /// Process (4096) equals inetTraceProcess, which every enable call adds anyway. Default
            /// is 4100 = HexDump (4) | Process (4096).
            /// </summary>
            Info = 0,
            Error = 1,
            Warning = 2,
            HexDump = 4,
            Truncate = 8,
            Process = 4096,
            Default = 4100,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            traceInfo = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            traceError = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            traceWarning = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            traceHexDump = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            traceTruncate = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            traceProcess = 4096,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            traceDefault = 4,
        }
        #endregion

        #region RuntimeLicenseAttribute class
        /// <summary>
        /// At most one per assembly. The constructor and Initialize() read it from the calling
        /// assembly to obtain a license key.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class RuntimeLicenseAttribute : System.Attribute
        {
            public RuntimeLicenseAttribute(String licenseKey)
            {
                // A null key leaves the default empty string. Any other key is stored trimmed.
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            public String LicenseKey
            {
                get
                {
                    return m_strLicenseKey;
                }

                set
                {
                    // Same normalization as the constructor: null becomes empty and other values
                    // are trimmed.
                    if (value == null)
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                }
            }

            /// <summary>
            /// Starts empty, so readers never see null.
            /// </summary>
            private String m_strLicenseKey = String.Empty;
        }
        #endregion
    }
}
