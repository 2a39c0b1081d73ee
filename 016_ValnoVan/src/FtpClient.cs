/*
 * Declares the shared vocabulary of the FtpClient partial class: numeric codes for statuses,
 * options, features, permissions and events, the per-instance state fields, and the native entry
 * points that do the actual work. Each FTP operation is a static extern call into
 * ValnoVan12.Interop.dll, bound by export ordinal. Calls that act on a connection take the native
 * client handle as their first IntPtr argument, and the connect calls return such a handle.
 * Results come back as int or uint codes; text comes back through StringBuilder buffers, whose
 * capacity must cover the length argument passed with them. The Kernel32 imports copy raw memory
 * and strings out of pointers and handles that the native side writes back.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security;

#pragma warning disable 1591

namespace ValnoVan
{
    public partial class FtpClient : IDisposable
    {
        /// <summary>
        /// EditorBrowsable(Never) only hides these members from IntelliSense; they stay public and
        /// compile normally. Because they are const, their values are copied into every calling
        /// assembly at compile time, so changing one here means rebuilding those callers too.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int ftpPortDefault = 21;
        /// <summary>
        /// 22 is the well-known SSH port. It is public alongside 21, so callers can pick the port
        /// that matches the service they connect to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int ftpPortSSH = 22;
        /// <summary>
        /// 990 is the well-known port for FTP over implicit TLS, as opposed to 21 for plain or
        /// explicit-TLS sessions.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int ftpPortSecure = 990;
        /// <summary>
        /// A plain count with no unit given here. The native connect calls take nTimeout as uint,
        /// so passing this int needs a cast.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int ftpTimeout = 20;

        /// <summary>
        /// Sentinel for a native client handle that is not usable. It is an int while handles
        /// travel as IntPtr, so a comparison has to convert one side.
        /// </summary>
        private const int invalidClient = -1;
        /// <summary>
        /// Sentinel for a window handle. Zero is the value an IntPtr holds by default, so an
        /// unassigned handle already reads as invalid.
        /// </summary>
        private const int invalidWindow = 0;

        /// <summary>
        /// Address family codes passed as nAddressFamily to FtpGetAddress, FtpGetHostAddress and
        /// FtpGetLocalAddress. The value 0 is reserved for "none".
        /// </summary>
        private const int addressNone = 0;
        private const int addressIpv4 = 2;
        private const int addressIpv6 = 23;

        /// <summary>
        /// Capacities for the text buffers handed to the native string getters. A StringBuilder
        /// created with one of these capacities can be passed with the same value as its length
        /// argument without the native side writing past the buffer.
        /// </summary>
        private const int maxHostAddress = 64;
        private const int maxHostName = 128;
        private const int maxServiceName = 128;
        private const int maxErrorString = 128;
        private const int maxVersionString = 64;
        /// <summary>
        /// 260 matches the classic Windows MAX_PATH limit for local file paths.
        /// </summary>
        private const int maxFilePath = 260;
        /// <summary>
        /// Starting size for file-list text buffers: 32768, which is 2^15.
        /// </summary>
        private const int defFileListSize = 32768;
        /// <summary>
        /// The buffer-size bounds are 256 and 1048576 (2^20), with the default of 8192 between
        /// them. Any size chosen for FtpSetBufferSize is meant to fall in that range.
        /// </summary>
        private const int maxBufferSize = 1048576;
        private const int minBufferSize = 256;
        private const int defBufferSize = 8192;
        private const int maxResultString = 1024;
        private const int maxServerInfo = 256;
        private const int maxServerPath = 512;
        /// <summary>
        /// URL buffer bounds for FtpCreateUrl. A StringBuilder sized from 128 up to 5120 characters
        /// fits its uint nMaxLength argument.
        /// </summary>
        private const int minUrlLength = 128;
        private const int maxUrlLength = 5120;
        /// <summary>
        /// Equals the number of channel indices below, 0 for command and 1 for data. An array of
        /// this length can therefore be indexed directly by ftpChannelCommand or ftpChannelData.
        /// </summary>
        private const int maxChannels = 2;

        /// <summary>
        /// Declared uint to match the uEventMsg parameter of FtpEnableEvents, FtpEnableEventsEx and
        /// the two async connect calls. That lets it be passed without a cast.
        /// </summary>
        private const uint eventMessage = 33025;

        /// <summary>
        /// Windows code page identifiers: 0 selects the system ANSI code page and 65001 selects
        /// UTF-8.
        /// </summary>
        private const int cpACP = 0;
        private const int cpUTF8 = 65001;

        /// <summary>
        /// Declared as -1, shared by name with invalidClient. The int-returning natives give back
        /// plain int codes, which can be compared against it.
        /// </summary>
        private const int ftpError = -1;

        /// <summary>
        /// Connection status values from 0 to 10 form a plain enumeration, not flags, so they must
        /// be compared with ==. Masking gives wrong answers: for example 3 &amp; 2 == 2, so a mask
        /// test for Connect (2) would also match Read (3).
        /// </summary>
        private const int ftpStatusUnused = 0;
        private const int ftpStatusIdle = 1;
        private const int ftpStatusConnect = 2;
        private const int ftpStatusRead = 3;
        private const int ftpStatusWrite = 4;
        private const int ftpStatusDisconnect = 5;
        private const int ftpStatusOpenfile = 6;
        private const int ftpStatusClosefile = 7;
        private const int ftpStatusGetfile = 8;
        private const int ftpStatusPutfile = 9;
        /// <summary>
        /// The last status value. FtpGetStatus returns int, matching the type of every status
        /// constant here.
        /// </summary>
        private const int ftpStatusFilelist = 10;

        /// <summary>
        /// Server type codes run 0 through 5, with 255 for "other". Values 6 to 254 have no
        /// constant, so a switch over FtpGetServerType results should keep a default branch.
        /// </summary>
        private const int ftpServerUnknown = 0;
        private const int ftpServerUnix = 1;
        private const int ftpServerMsdos = 2;
        private const int ftpServerWindows = 3;
        private const int ftpServerVms = 4;
        private const int ftpServerNetware = 5;
        private const int ftpServerOther = 255;

        /// <summary>
        /// Proxy types are declared uint to match idProxyType in FtpProxyConnect and
        /// FtpAsyncProxyConnect. FtpGetProxyType and m_nProxyType are int, so moving a value
        /// between the two needs a cast.
        /// </summary>
        private const uint ftpProxyNone = 0;
        private const uint ftpProxyUser = 1;
        private const uint ftpProxyLogin = 2;
        private const uint ftpProxyOpen = 3;
        private const uint ftpProxySite = 4;
        private const uint ftpProxyOther = 255;

        /// <summary>
        /// Directory listing formats 0 through 7 are declared uint. FtpSetDirectoryFormat takes int
        /// idFormat and m_nDirFormat is int, so these values are cast when passed or stored.
        /// </summary>
        private const uint ftpDirectoryAuto = 0;
        private const uint ftpDirectoryUnix = 1;
        private const uint ftpDirectoryMsdos = 2;
        private const uint ftpDirectoryVms = 3;
        private const uint ftpDirectorySterling1 = 4;
        private const uint ftpDirectorySterling2 = 5;
        private const uint ftpDirectoryNetware = 6;
        private const uint ftpDirectoryMlsd = 7;

        /// <summary>
        /// Open modes for the dwOpenMode argument of FtpOpenFile and FtpOpenFileEx. They form a
        /// plain sequence from 0 to 3, so only one mode can be given at a time.
        /// </summary>
        private const uint ftpFileRead = 0;
        private const uint ftpFileWrite = 1;
        private const uint ftpFileAppend = 2;
        private const uint ftpFileUnique = 3;

        /// <summary>
        /// Transfer option values for the dwOptions of file transfers. Default is 0, so leaving
        /// options unset means no append.
        /// </summary>
        private const uint ftpTransferDefault = 0;
        private const uint ftpTransferAppend = 1;

        /// <summary>
        /// Listing option values. Default is 0, and 1 asks for names only.
        /// </summary>
        private const uint ftpListDefault = 0;
        private const uint ftpListNameOnly = 1;

        /// <summary>
        /// Bounds for active-mode data ports: 1025 up to 65535, which is every port above 1024. The
        /// narrower default range 1025 to 4999 holds 4999 - 1025 + 1 = 3975 ports.
        /// FtpSetActivePorts takes uint, so these int values need casting.
        /// </summary>
        private const int ftpActiveMinPort = 1025;
        private const int ftpActiveMaxPort = 65535;
        private const int ftpActiveLowPort = 1025;
        private const int ftpActiveHighPort = 4999;

        /// <summary>
        /// Channel indices and channel modes use the same numbers, 0 and 1, with different
        /// meanings. In FtpSetChannelMode(hClient, nChannel, nMode), swapping the two arguments
        /// still compiles and runs, just against the other meaning.
        /// </summary>
        private const int ftpChannelCommand = 0;
        private const int ftpChannelData = 1;
        private const int ftpChannelClear = 0;
        private const int ftpChannelSecure = 1;

        /// <summary>
        /// Feature bits are distinct powers of two from 2^0 (SIZE) up to 2^22 (TVFS), 23 flags in
        /// all. They combine by OR into the single uint that FtpGetFeatures returns and
        /// FtpSetFeatures takes. For example SIZE | MDTM | REST = 1 + 4 + 8 = 13, and (13 &amp;
        /// ftpFeatureREST) != 0 tests for REST.
        /// </summary>
        private const uint ftpFeatureSIZE = 1;
        private const uint ftpFeatureSTAT = 2;
        private const uint ftpFeatureMDTM = 4;
        private const uint ftpFeatureREST = 8;
        private const uint ftpFeatureSITE = 16;
        private const uint ftpFeatureIDLE = 32;
        private const uint ftpFeatureCHMOD = 64;
        private const uint ftpFeatureAUTH = 128;
        private const uint ftpFeaturePBSZ = 256;
        private const uint ftpFeaturePROT = 512;
        private const uint ftpFeatureCCC = 1024;
        private const uint ftpFeatureHOST = 2048;
        private const uint ftpFeatureMLST = 4096;
        private const uint ftpFeatureMFMT = 8192;
        private const uint ftpFeatureXCRC = 16384;
        private const uint ftpFeatureXMD5 = 32768;
        private const uint ftpFeatureLANG = 65536;
        private const uint ftpFeatureUTF8 = 131072;
        private const uint ftpFeatureXQUOTA = 262144;
        private const uint ftpFeatureUTIME = 524288;
        private const uint ftpFeatureEPRT = 1048576;
        private const uint ftpFeatureEPSV = 2097152;
        /// <summary>
        /// TVFS is 4194304 = 2^22, the highest feature bit. Bits 23 and up are left clear, so a
        /// mask built from these constants never exceeds 8388607.
        /// </summary>
        private const uint ftpFeatureTVFS = 4194304;

        /// <summary>
        /// Filename encoding codes for FtpSetFileNameEncoding and FtpGetFileNameEncoding.
        /// ftpEncodingDefault has the same value as ftpEncodingUTF8 (2), so the two cannot be told
        /// apart in a returned value.
        /// </summary>
        private const int ftpEncodingNone = 0;
        private const int ftpEncodingANSI = 1;
        private const int ftpEncodingUTF8 = 2;
        private const int ftpEncodingDefault = 2;

        /// <summary>
        /// Priorities run from 0 to 4. Lowest and Highest are aliases of Background and Critical,
        /// and Default is an alias of Normal (2). Invalid is -1, outside the 0..4 range, so a range
        /// check separates it from every real level.
        /// </summary>
        private const int ftpPriorityBackground = 0;
        private const int ftpPriorityLow = 1;
        private const int ftpPriorityNormal = 2;
        private const int ftpPriorityHigh = 3;
        private const int ftpPriorityCritical = 4;
        private const int ftpPriorityInvalid = -1;
        private const int ftpPriorityDefault = 2;
        private const int ftpPriorityLowest = 0;
        private const int ftpPriorityHighest = 4;

        /// <summary>
        /// Text is an alias of Ascii (1) and Binary is an alias of Image (3). A switch with case
        /// labels for both members of an alias pair will not compile, because the case values are
        /// duplicates.
        /// </summary>
        private const uint fileTypeAuto = 0;
        private const uint fileTypeAscii = 1;
        private const uint fileTypeEbcdic = 2;
        private const uint fileTypeImage = 3;
        private const uint fileTypeText = 1;
        private const uint fileTypeBinary = 3;

        /// <summary>
        /// Structure and mode codes are small uint sequences passed to FtpSetFileStructure and
        /// FtpSetFileMode. Each call takes exactly one value, not a combination.
        /// </summary>
        private const uint fileStructNone = 0;
        private const uint fileStructRecord = 1;
        private const uint fileStructPage = 2;

        private const uint fileModeStream = 0;
        private const uint fileModeBlock = 1;
        private const uint fileModeCompressed = 2;

        /// <summary>
        /// Permission bits give each class its own 4-bit nibble: world in bits 0-2, group in bits
        /// 4-6, owner in bits 8-10, and the symbolic-link flag at bit 12. The layout differs from
        /// octal Unix mode bits. For example, rwxr-xr-- is octal 0754 (492), but built from these
        /// constants it is 1024 + 512 + 256 + 64 + 16 + 4 = 1876.
        /// </summary>
        private const uint fileSymbolicLink = 4096;
        private const uint fileOwnerRead = 1024;
        private const uint fileOwnerWrite = 512;
        private const uint fileOwnerExecute = 256;
        private const uint fileGroupRead = 64;
        private const uint fileGroupWrite = 32;
        private const uint fileGroupExecute = 16;
        private const uint fileWorldRead = 4;
        private const uint fileWorldWrite = 2;
        /// <summary>
        /// The world bits (1, 2, 4) are the only ones that coincide with their Unix octal
        /// positions. Every other class sits at a different bit here.
        /// </summary>
        private const uint fileWorldExecute = 1;

        /// <summary>
        /// Sterling status flags occupy bits 26 through 31. 2147483648 is 2^31, which exceeds
        /// int.MaxValue, so this group has to stay uint.
        /// </summary>
        private const uint ftpSterlingStatusTcp = 67108864;
        private const uint ftpSterlingStatusFtp = 134217728;
        private const uint ftpSterlingStatusBsc = 268435456;
        private const uint ftpSterlingStatusAsc = 536870912;
        private const uint ftpSterlingStatusFts = 1073741824;
        private const uint ftpSterlingStatusOther = 2147483648;

        /// <summary>
        /// Idle timeout range and default: minimum 30, maximum 7200, default 300, which lies inside
        /// the range. FtpSetIdleTimeout takes int, matching these values and m_nIdleTime.
        /// </summary>
        private const int ftpIdleMinimum = 30;
        private const int ftpIdleMaximum = 7200;
        private const int ftpIdleDefault = 300;

        /// <summary>
        /// Task states are 0, 1, 2 and 4, each a single bit, so a state word can be tested with a
        /// mask. Default is 0, meaning no state bit is set.
        /// </summary>
        private const uint ftpTaskDefault = 0;
        private const uint ftpTaskActive = 1;
        private const uint ftpTaskSuspended = 2;
        private const uint ftpTaskFinished = 4;

        /// <summary>
        /// Connection option bits are ORed into the dwOptions argument of the connect calls. Each
        /// is a distinct power of two except where two names share a value below.
        /// </summary>
        private const uint ftpOptionNone = 0;
        private const uint ftpOptionPassive = 1;
        private const uint ftpOptionFirewall = 2;
        private const uint ftpOptionNoAuth = 4;
        private const uint ftpOptionKeepAlive = 8;
        private const uint ftpOptionNoAuthRSA = 16;
        private const uint ftpOptionNoPwdNul = 32;
        private const uint ftpOptionNoRekey = 64;
        private const uint ftpOptionCompatSID = 128;
        private const uint ftpOptionCompatHMAC = 256;
        private const uint ftpOptionVirtualHost = 512;
        private const uint ftpOptionVerify = 1024;
        private const uint ftpOptionTrustedSite = 2048;
        /// <summary>
        /// ftpOptionSecure and ftpOptionImplicitSSL are both 4096, so testing either one matches
        /// the other. ExplicitSSL (8192) and SecureShell (16384) are separate bits. For example,
        /// ExplicitSSL | Passive = 8193.
        /// </summary>
        private const uint ftpOptionSecure = 4096;
        private const uint ftpOptionImplicitSSL = 4096;
        private const uint ftpOptionExplicitSSL = 8192;
        private const uint ftpOptionSecureShell = 16384;
        private const uint ftpOptionSecureFallback = 32768;
        private const uint ftpOptionTunnel = 65536;
        private const uint ftpOptionKeepAliveInTransfer = 131072;
        private const uint ftpOptionPreferIPv6 = 262144;
        private const uint ftpOptionFreeThread = 524288;
        private const uint ftpOptionHiResTimer = 1048576;
        private const uint ftpOptionTLSReuse = 2097152;
        /// <summary>
        /// Default has the same value as ftpOptionPassive (1), so the default options select
        /// passive mode and nothing else.
        /// </summary>
        private const uint ftpOptionDefault = 1;

        /// <summary>
        /// Service kinds form a plain sequence from 0 to 3, each matching one of the standard,
        /// secure and SSH port choices above.
        /// </summary>
        private const uint ftpServiceNone = 0;
        private const uint ftpServiceStandard = 1;
        private const uint ftpServiceSecure = 2;
        private const uint ftpServiceSSH = 3;

        /// <summary>
        /// URL processing flags combine by OR. For example, Encode | Collapse = 1 + 4 = 5.
        /// </summary>
        private const uint ftpUrlEncode = 1;
        private const uint ftpUrlDecode = 2;
        private const uint ftpUrlCollapse = 4;
        private const uint ftpUrlFileType = 8;

        /// <summary>
        /// Event bits from 1 to 2048, one per event kind, passed as uEventMask to
        /// FtpEnableEventsEx. They are also usable as nEventId in FtpRegisterEvent.
        /// </summary>
        private const uint ftpEventConnect = 1;
        private const uint ftpEventDisconnect = 2;
        private const uint ftpEventOpenFile = 4;
        private const uint ftpEventCloseFile = 8;
        private const uint ftpEventReadFile = 16;
        private const uint ftpEventWriteFile = 32;
        private const uint ftpEventTimeout = 64;
        private const uint ftpEventCancel = 128;
        private const uint ftpEventCommand = 256;
        private const uint ftpEventProgress = 512;
        private const uint ftpEventGetFile = 1024;
        private const uint ftpEventPutFile = 2048;
        /// <summary>
        /// 4294967295 is uint.MaxValue, with all 32 bits set, so every event bit, including
        /// unassigned ones, passes the mask.
        /// </summary>
        private const uint ftpEventsAll = 4294967295;
        /// <summary>
        /// 63 = 1 + 2 + 4 + 8 + 16 + 32, which covers Connect, Disconnect, OpenFile, CloseFile,
        /// ReadFile and WriteFile. It leaves out Timeout (64) and every later event.
        /// </summary>
        private const uint ftpEventsSocket = 63;

        /// <summary>
        /// Per-instance state. Until other members of the class assign them, fields hold false, 0
        /// or null, so a new instance reads as not disposed, not connected, not authenticated and
        /// not initialized.
        /// </summary>
        private bool m_bDisposed;
        private bool m_bAuthenticated;
        private bool m_bAutoResolve;
        private bool m_bConnected;
        /// <summary>
        /// Held as int, while the ftpDirectory constants are uint. Storing one here needs a cast.
        /// </summary>
        private int m_nDirFormat;
        /// <summary>
        /// Sized as uint to hold a combination of ftpFeature bits, the same type FtpGetFeatures
        /// returns and FtpSetFeatures takes.
        /// </summary>
        private uint m_dwFeatures;
        private bool m_bFeaturesChanged;
        private bool m_bFileList;
        private int m_nFileType;
        /// <summary>
        /// int, matching the parameter of FtpSetIdleTimeout and the return of FtpGetIdleTimeout.
        /// </summary>
        private int m_nIdleTime;
        private bool m_bInitialized;
        private bool m_bKeepAlive;
        /// <summary>
        /// uint, the same type that FtpGetLastError returns and FtpSetLastError takes, so an error
        /// code can move between them unchanged.
        /// </summary>
        private uint m_dwLastError;
        private bool m_bLocalize;
        /// <summary>
        /// Ports are kept as int here, but the native connect calls take nRemotePort and nProxyPort
        /// as uint, so they are cast when passed.
        /// </summary>
        private int m_nProxyPort;
        private int m_nProxyType;
        private int m_nRemotePort;
        private bool m_bSecure;
        /// <summary>
        /// uint, matching the dwProtocol parameter of FtpCreateSecurityCredentials.
        /// </summary>
        private uint m_dwSecureProtocol;
        /// <summary>
        /// uint, the type FtpGetTaskId returns and every FtpTask call takes.
        /// </summary>
        private uint m_nTaskId;
        private bool m_bThrowError;
        /// <summary>
        /// int, matching the ref int parameter of FtpGetServerTimeZone.
        /// </summary>
        private int m_nTimeZone;
        private bool m_bTrace;
        /// <summary>
        /// uint, matching the dwTraceFlags parameter of FtpEnableTrace.
        /// </summary>
        private uint m_dwTraceFlags;
        /// <summary>
        /// ulong keeps byte counts above uint.MaxValue (4294967295, about 4 GiB) from wrapping.
        /// </summary>
        private ulong m_ulTransferBytes;
        private uint m_dwTransferRate;
        private uint m_dwTransferTime;
        /// <summary>
        /// Held as int while FtpGetDefaultZoneId, FtpSetDefaultZoneId and the file zone calls use
        /// uint. A cast is needed in each direction.
        /// </summary>
        private int m_nZoneId;
        private ThreadingModel m_threadModel;
        /// <summary>
        /// A delegate handed to native code, through FtpRegisterEvent or the async and download
        /// calls, must stay reachable for as long as native code may call it. Otherwise the garbage
        /// collector can reclaim it and a later callback faults. Holding it in a field keeps it
        /// alive as long as this instance.
        /// </summary>
        private FtpEventDelegate m_eventHandler;
        private FtpEventDelegate m_asyncHandler;

        /// <summary>
        /// Backing stores for the class's events. Each is null while nothing is subscribed, so
        /// raising one must check for null first.
        /// </summary>
        private EventHandler m_onCancel;
        private OnCommandEventHandler m_onCommand;
        private EventHandler m_onConnect;
        private EventHandler m_onDisconnect;
        private OnErrorEventHandler m_onError;
        private OnFileListEventHandler m_onFileList;
        private OnGetFileEventHandler m_onGetFile;
        private EventHandler m_onOpenFile;
        private OnProgressEventHandler m_onProgress;
        private OnPutFileEventHandler m_onPutFile;
        private EventHandler m_onRead;
        private OnTaskBeginEventHandler m_onTaskBegin;
        private OnTaskEndEventHandler m_onTaskEnd;
        private OnTaskRunEventHandler m_onTaskRun;
        private EventHandler m_onTimeout;
        private EventHandler m_onWrite;

        /// <summary>
        /// Kernel32 GlobalLock returns a pointer to the first byte of a global memory block and
        /// raises its lock count. Every successful lock needs a matching GlobalUnlock before the
        /// block is freed.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GlobalLock")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        /// <summary>
        /// Lowers the lock count taken by GlobalLock. The returned pointer must not be used after
        /// this call.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GlobalUnlock")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        /// <summary>
        /// Releases a global memory handle. A handle passed here must not be locked or used
        /// afterwards.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GlobalFree")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        /// <summary>
        /// LocalFree releases memory from the local heap. It returns IntPtr.Zero on success and the
        /// same handle on failure.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "LocalFree")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr LocalFree(IntPtr hMem);

        /// <summary>
        /// Binds RtlMoveMemory under the name CopyMemory, copying nLength bytes from a raw pointer
        /// into a managed byte array. The array must hold at least nLength bytes, because nothing
        /// bounds the copy. nLength is IntPtr so it matches the native pointer-sized count.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void CopyMemory([MarshalAs(UnmanagedType.LPArray)] byte[] lpDestination, IntPtr lpSource, IntPtr nLength);

        /// <summary>
        /// Second binding of the same routine, targeting a managed FtpUrl by reference. It lets a
        /// raw pointer, such as the one FtpParseUrl writes through lpURL, be copied into a struct.
        /// nLength must not exceed the struct's marshalled size.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void CopyMemory(ref FtpUrl lpDestination, IntPtr lpSource, IntPtr nLength);

        /// <summary>
        /// lstrcpynW copies at most nLength - 1 UTF-16 characters and always writes a terminator.
        /// The StringBuilder's capacity must be at least nLength.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDestination, IntPtr lpszSource, int nLength);

        /// <summary>
        /// lstrlenW counts UTF-16 characters up to the terminator, excluding it. Combined with
        /// CopyString, it sizes a StringBuilder before copying a native string.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int StringLength(IntPtr lpszString);

        /// <summary>
        /// EntryPoint "#1" binds by export ordinal rather than by name. The C# method name is free
        /// to choose, but the ordinal must match the DLL's export exactly, or a different function
        /// is called with this signature. The DLL is loaded on first call, so a missing file
        /// surfaces as DllNotFoundException there rather than at construction.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        /// <summary>
        /// Releases a window handle from CreateMessageWindow. invalidWindow (0) is the value of a
        /// handle that was never created.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        /// <summary>
        /// SuppressUnmanagedCodeSecurity, used on nearly every import here, skips the per-call
        /// permission stack walk under .NET Framework code access security. It has no effect on
        /// runtimes without that model.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpDisableTrace();

        /// <summary>
        /// Takes the trace file path as a UTF-16 string and the flag word held in m_dwTraceFlags.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnableTrace([MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile, uint dwTraceFlags);

        /// <summary>
        /// Writes the text for an error code into lpszError. nMaxLength should not exceed the
        /// StringBuilder's capacity; maxErrorString (128) suits both.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        /// <summary>
        /// Writes a version string into lpszVersion, bounded by nMaxLength. maxVersionString (64)
        /// gives a matching capacity.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, int nMaxLength);

        /// <summary>
        /// Both uint arguments are passed by ref, so the native side can read and write them.
        /// Callers must initialize them before the call and read them back after.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

        /// <summary>
        /// Takes no client handle and returns a plain int, so it does not depend on any connection.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#8")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GetTimeZoneOffset();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#222", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpAccount(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszAccount);

        /// <summary>
        /// Both sizes are uint, so a length above uint.MaxValue cannot be expressed through this
        /// call.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#227", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpAllocate(IntPtr hClient, uint dwFileLength, uint dwRecSize);

        /// <summary>
        /// Asynchronous connect. The final two parameters have the types of CreateMessageWindow's
        /// result and of eventMessage, tying the connection to a window and message number. It
        /// returns the client handle as IntPtr, like FtpConnect.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#228", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr FtpAsyncConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, uint nTimeout, uint dwOptions, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

        /// <summary>
        /// The result is a uint, the same type the FtpTask calls accept. The delegate passed as
        /// lpfnEventProc must stay reachable while the operation can still call it.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#229", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpAsyncFileList(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

        /// <summary>
        /// lpvBuffer is a raw pointer, not a marshalled array, so the memory behind it must stay
        /// valid and fixed in place for as long as native code uses it. lpdwLength is by ref, so it
        /// can carry a length both in and out.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#230", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpAsyncGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, IntPtr lpvBuffer, ref uint lpdwLength, uint dwReserved, FtpEventDelegate lpEventProc, IntPtr dwParam);

        /// <summary>
        /// The 64-bit ulong offset lets a transfer start past 4 GiB in the file. Async file calls
        /// return uint, the type used by the FtpTask calls.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#232", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpAsyncGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset, FtpEventDelegate lpEventProc, IntPtr dwParam);

        /// <summary>
        /// Proxy variant of the async connect. It adds the proxy type, host, port and proxy
        /// credentials, and keeps the same window and message pair at the end.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#233", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr FtpAsyncProxyConnect(uint idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, uint nProxyPort, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nTimeout, uint dwOptions, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

        /// <summary>
        /// dwLength is passed by value here, unlike the ref length in FtpAsyncGetData. The memory
        /// behind lpvBuffer must hold at least dwLength bytes and stay valid while native code
        /// reads it.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#234", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpAsyncPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, IntPtr lpvBuffer, uint dwLength, uint dwReserved, FtpEventDelegate lpEventProc, IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#236", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpAsyncPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset, FtpEventDelegate lpEventProc, IntPtr dwParam);

        /// <summary>
        /// Takes a thread id as uint and returns uint.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#237")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpAttachThread(IntPtr hClient, uint dwThreadId);

        /// <summary>
        /// Takes only the handle, so it acts on whatever the client is currently doing.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#239")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpCancel(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#241", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpChangeDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#242")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpChangeDirectoryUp(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#245")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpCloseDirectory(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#246")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpCloseFile(IntPtr hClient);

        /// <summary>
        /// Sends a command name and a separate parameter string, both marshalled as UTF-16 with
        /// terminators.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#247", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpCommand(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand, [MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

        /// <summary>
        /// lpCredentials is the IntPtr type that FtpCreateSecurityCredentials writes through its
        /// ref parameter, so a credential pointer can be passed straight through. Port and timeout
        /// are uint here, while the matching fields and constants are int.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#249", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr FtpConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, uint nTimeout, uint dwOptions, IntPtr lpCredentials);

        /// <summary>
        /// Connects from one URL string plus a timeout and option bits, returning the client handle
        /// as IntPtr.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#248", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr FtpConnectUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, uint nTimeout, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#250", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpCreateDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName);

        /// <summary>
        /// Writes a credential pointer back through lppCredentials. The same pointer type is taken
        /// by the connect calls and released through FtpDeleteSecurityCredentials.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#251", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpCreateSecurityCredentials(uint dwProtocol, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName, IntPtr lpvReserved, ref IntPtr lppCredentials);

        /// <summary>
        /// The length parameter is uint here, unlike the int lengths elsewhere. The StringBuilder's
        /// capacity must still be at least nMaxLength, with minUrlLength and maxUrlLength (128 and
        /// 5120) as the sizes this class defines.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#253", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpCreateUrl(ref FtpUrl lpFtpUrl, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszURL, uint nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#254", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpDeleteFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

        /// <summary>
        /// The pointer is passed by ref, so the native side can overwrite the caller's variable
        /// after releasing it.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#255", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void FtpDeleteSecurityCredentials(ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#260")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpDisableEvents(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#261")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpDisconnect(IntPtr hClient);

        /// <summary>
        /// Standalone transfer from a URL, with no client handle. The status struct is filled
        /// through ref, and the delegate must stay reachable until the call returns.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#263", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref FtpTransferStatus lpStatus, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

        /// <summary>
        /// Ex form that fills FtpTransferStatusEx instead and adds a reserved argument, passed as 0
        /// where nothing else is needed.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#264", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpDownloadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, uint dwReserved, ref FtpTransferStatusEx lpStatusEx, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

        /// <summary>
        /// Ties client events to a window and message number. FtpEnableEventsEx adds uEventMask,
        /// which accepts the ftpEvent bits, including ftpEventsAll and ftpEventsSocket.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#267")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnableEvents(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#268")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

        /// <summary>
        /// bEnable is an int used as a Win32 BOOL, so true and false are passed as 1 and 0. A bool
        /// needs converting first.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#269")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnableFeature(IntPtr hClient, uint dwFeature, int bEnable);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#270")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnableKeepAlive(IntPtr hClient, int bEnable);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#271")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEndOfFile(IntPtr hClient);

        /// <summary>
        /// lpFileList is a raw pointer, so the memory behind it must have room for nMaxFiles
        /// entries of whatever structure the native side writes.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#272", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnumFiles(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwOptions, IntPtr lpFileList, int nMaxFiles);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#273", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnumFilesEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwOptions, IntPtr lpFileList, int nMaxFiles);

        /// <summary>
        /// The managed uint array is marshalled as a C array. nMaxTasks must not exceed its length,
        /// because nothing bounds native writes to what the array holds.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#276")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpEnumTasks([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nMaxTasks, uint dwOptions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#277", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpFileList(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName, uint dwOptions);

        /// <summary>
        /// Turns an address struct into text, bounded by nMaxLength; maxHostAddress (64) gives a
        /// matching capacity.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#279", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

        /// <summary>
        /// bFreeze is an int used as a BOOL: 1 freezes, 0 unfreezes.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#280")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpFreezeEvents(IntPtr hClient, int bFreeze);

        /// <summary>
        /// Both ports are written back through ref uint, so the caller reads the current low and
        /// high bounds after a successful call.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#282")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetActivePorts(IntPtr hClient, ref uint nLowPort, ref uint nHighPort);

        /// <summary>
        /// bScanFile is an int used as a BOOL. The result is compared with the fileType constants
        /// (1 text, 3 binary).
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#284", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetAutoFileType(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, int bScanFile);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#285")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetBufferSize(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#286")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetChannelMode(IntPtr hClient, int nChannel);

        /// <summary>
        /// Fills FtpClientQuota through ref. Its fields are read only after the call succeeds.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#298")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetClientQuota(IntPtr hClient, ref FtpClientQuota lpClientQuota);

        /// <summary>
        /// Reads remote data into a managed byte array. lpnLength is by ref, so it can go in as the
        /// array's capacity and come back changed. The array must be at least as long as the value
        /// passed in.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#313", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, ref uint lpnLength, uint dwReserved);

        /// <summary>
        /// Second binding of the same export, ordinal 313. It passes hgblBuffer by ref so native
        /// code can write a pointer-sized handle back, instead of filling a managed array.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#313", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, ref IntPtr hgblBuffer, ref uint lpdwLength, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#314")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetDefaultZoneId(IntPtr hClient, ref uint lpdwZoneId);

        /// <summary>
        /// Current directory text. cchBuffer must not exceed the StringBuilder's capacity;
        /// maxServerPath (512) suits both.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#315", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int cchBuffer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#316")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetDirectoryFormat(IntPtr hClient);

        /// <summary>
        /// Returns the feature bit mask that m_dwFeatures is sized for.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#317")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpGetFeatures(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#319", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong dwOffset);

        /// <summary>
        /// Writes a listing into lpszBuffer. nMaxLength must not exceed its capacity;
        /// defFileListSize (32768) is the starting size defined here.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#320", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileList(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#321", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileMask(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileMask, int cchFileMask);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#322")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileNameEncoding(IntPtr hClient);

        /// <summary>
        /// The permissions are written through ref uint in the nibble layout of the fileOwner,
        /// fileGroup and fileWorld constants.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#323", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFilePermissions(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref uint lpdwPermissions);

        /// <summary>
        /// The file size is returned through a ref ulong, so sizes above 4 GiB fit.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#325", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileSizeEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref ulong lpFileSize);

        /// <summary>
        /// Two shapes of file status: FtpFileStatus and FtpFileStatusEx. FtpGetFirstFile and
        /// FtpGetNextFile fill the first, and the Ex pair fills the second, so a listing loop stays
        /// with one pair.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#327", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileStatus(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref FtpFileStatus lpFileStatus);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#326", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileStatusEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref FtpFileStatusEx lpFileStatusEx);

        /// <summary>
        /// bLocalize is an int used as a BOOL. m_bLocalize is a bool, so it becomes 1 or 0 when
        /// passed.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#328", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileTime(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref SystemTime lpstFileTime, int bLocalize);

        /// <summary>
        /// Two bindings of ordinal 329. One takes a StringBuilder for the host URL text. The other
        /// takes a raw IntPtr, so a pointer can be passed instead of a marshalled buffer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#329", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref uint lpdwZoneId, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostUrl, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#329", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref uint lpdwZoneId, IntPtr lpszHostUrl, int nMaxLength);

        /// <summary>
        /// Starts a listing walk by filling the first entry. Later entries come from FtpGetNextFile
        /// with the same struct type.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#330", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFirstFile(IntPtr hClient, ref FtpFileStatus lpFileStatus);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#331", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetFirstFileEx(IntPtr hClient, ref FtpFileStatusEx lpFileStatusEx);

        /// <summary>
        /// Both address lookups take a string, an address family code (addressNone, addressIpv4 or
        /// addressIpv6) and a struct filled through ref.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#283", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#332", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, int nAddressFamily, ref InternetAddress lpAddress);

        /// <summary>
        /// Reverse lookup from an address struct to a name, bounded by nMaxLength; maxHostName
        /// (128) gives a matching capacity.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#333", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetHostName(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#334")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetIdleTimeout(IntPtr hClient);

        /// <summary>
        /// Takes no handle, so the code it returns is not selected by client. It has the same uint
        /// type as m_dwLastError.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#335")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpGetLastError();

        /// <summary>
        /// Writes both the local address struct and the port back through ref.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#336")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetLocalAddress(IntPtr hClient, int nAddressFamily, ref InternetAddress lpAddress, ref int lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#337", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        /// <summary>
        /// Transfers a directory's files that match lpszFileMask. The reserved argument is passed
        /// as 0 where nothing else is needed.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#338", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetMultipleFiles(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwReserved);

        /// <summary>
        /// Continues a walk begun by FtpGetFirstFile, using the same FtpFileStatus type for each
        /// entry.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#339", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetNextFile(IntPtr hClient, ref FtpFileStatus lpFileStatus);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#340", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetNextFileEx(IntPtr hClient, ref FtpFileStatusEx lpFileStatusEx);

        /// <summary>
        /// Returns an int on the 0..4 priority scale defined above.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#341")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetPriority(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#346")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetProxyType(IntPtr hClient);

        /// <summary>
        /// The numeric reply code and its text are separate calls. The text buffer's capacity must
        /// cover cbMessage; maxResultString (1024) is the size defined here.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#348")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetResultCode(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#349", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetResultString(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage, int cbMessage);

        /// <summary>
        /// Fills SecurityInfo through ref, so its fields are read only after a successful call.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#350", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetSecurityInformation(IntPtr hClient, ref SecurityInfo lpSecurityInfo);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#351", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetSecurityZoneId([MarshalAs(UnmanagedType.LPWStr)] string lpszResource, ref uint lpdwZoneId);

        /// <summary>
        /// Server information and status text are both bounded by cbParam; maxServerInfo (256)
        /// gives a matching capacity.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#357", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetServerInformation(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszParam, int cbParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#364", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetServerStatus(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszParam, int cbParam);

        /// <summary>
        /// The time zone is written back through ref int, the type of m_nTimeZone.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#366")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetServerTimeZone(IntPtr hClient, ref int lpnTimeZone);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#368")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetServerType(IntPtr hClient);

        /// <summary>
        /// These two map between service names and ports in both directions. The name buffer uses
        /// maxServiceName (128).
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#371", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetServiceName(int nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#372", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

        /// <summary>
        /// Returns one of the ftpStatus values from 0 to 10, compared by equality as described
        /// above.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#373")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetStatus(IntPtr hClient);

        /// <summary>
        /// The task calls are keyed by the uint task id alone, with no client handle.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#374")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpGetTaskError(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#376")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpGetTaskId(IntPtr hClient);

        /// <summary>
        /// Fills FtpTransferStatusEx for a task through ref. dwReserved is passed as 0 where
        /// nothing else is needed.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#377", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetTaskStatusEx(uint nTaskId, uint dwReserved, ref FtpTransferStatusEx lpStatusEx);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#379")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetTimeout(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#381", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpGetTransferStatusEx(IntPtr hClient, ref FtpTransferStatusEx lpStatusEx);

        /// <summary>
        /// Takes a runtime key string and a reserved uint. FtpUninitializeClass takes no arguments.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#382", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#384")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpIsBlocking(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#388")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpIsConnected(IntPtr hClient);

        /// <summary>
        /// lpdwAvail is written back through ref uint, alongside the int result.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#389")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpIsReadable(IntPtr hClient, int nTimeout, ref uint lpdwAvail);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#391")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpIsWritable(IntPtr hClient, int nTimeout);

        /// <summary>
        /// Sends user name, password and account as three UTF-16 strings in one call.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#392", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpLogin(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszAccount);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#393", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpLogout(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#394", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpMountStructure(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#397", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpOpenDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory);

        /// <summary>
        /// The offset is uint here, limiting it to 4 GiB. FtpOpenFileEx takes a ulong offset, for
        /// positions beyond that.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#398", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpOpenFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwOpenMode, uint dwFileOffset);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#399", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpOpenFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwOpenMode, uint dwReserved, ulong uiFileOffset);

        /// <summary>
        /// Writes a pointer back through lpURL. CopyMemory's FtpUrl overload can copy from such a
        /// pointer into a managed struct.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#400", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpParseUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, uint dwOptions, ref IntPtr lpURL);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#401", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpPassword(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#402", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr FtpProxyConnect(uint idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, uint nProxyPort, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nTimeout, uint dwOptions, IntPtr lpCredentials);

        /// <summary>
        /// Uploads the bytes of a managed array. dwLength must not exceed the array's length.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#403", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, uint dwLength, uint dwReserved);

        /// <summary>
        /// Second binding of ordinal 403. The buffer is a string marshalled as UTF-16 with a
        /// terminator, while dwLength is still passed separately.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#403", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, uint dwLength, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#405", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#406", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpPutMultipleFiles(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwReserved);

        /// <summary>
        /// Reads into a managed array. cbData must not exceed the array's length, because the
        /// native side is bounded only by that count.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#407")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpRead(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpData, int cbData);

        /// <summary>
        /// bParsed is passed by ref as an int BOOL, so it can report back whether parsing took
        /// place.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#408")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpReadFileList(IntPtr hClient, ref int bParsed);

        /// <summary>
        /// Registers a callback for one event id from the ftpEvent bits. The delegate must stay
        /// reachable for as long as the registration lasts, as held by m_eventHandler.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#409")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpRegisterEvent(IntPtr hClient, uint nEventId, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#410", CharSet = CharSet.Unicode)]
        private static extern int FtpRegisterFileType(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszExtension, uint nFileType);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#413", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpRemoveDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#414", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpRenameFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszOldName, [MarshalAs(UnmanagedType.LPWStr)] string lpszNewName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#416")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpReset(IntPtr hClient);

        /// <summary>
        /// Both ports are uint, so the int ftpActive constants need casting. The default range is
        /// 1025 to 4999.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#425")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetActivePorts(IntPtr hClient, uint nLowPort, uint nHighPort);

        /// <summary>
        /// Takes an int size. The class defines 256, 8192 and 1048576 as its minimum, default and
        /// maximum.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#426")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetBufferSize(IntPtr hClient, int nBufferSize);

        /// <summary>
        /// nChannel selects command (0) or data (1), and nMode selects clear (0) or secure (1).
        /// Because the values coincide, argument order is the only thing separating them.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#427")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetChannelMode(IntPtr hClient, int nChannel, int nMode);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#434")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetDefaultZoneId(IntPtr hClient, uint dwZoneId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#435")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetDirectoryFormat(IntPtr hClient, int idFormat);

        /// <summary>
        /// Returns uint, the same type as the feature mask it takes.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#436")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint FtpSetFeatures(IntPtr hClient, uint dwFeatures);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#437", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileMask(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask);

        /// <summary>
        /// File mode, structure and type are each set by a uint code from their own constant group.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#438")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileMode(IntPtr hClient, uint fuMode);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#439")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileNameEncoding(IntPtr hClient, int nEncoding);

        /// <summary>
        /// Takes permissions in the same nibble layout that FtpGetFilePermissions returns.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#440", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFilePermissions(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwPermissions);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#441")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileStructure(IntPtr hClient, uint fuStructure);

        /// <summary>
        /// The time is passed by ref as a SystemTime struct.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#442", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileTime(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref SystemTime lpstFileTime);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#443")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileType(IntPtr hClient, uint fuType);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#444", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, uint dwZoneId, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostUrl);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#444", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, uint dwZoneId, IntPtr lpszHostUrl);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#445")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetIdleTimeout(IntPtr hClient, int nIdleTime);

        /// <summary>
        /// Sets the same error word that FtpGetLastError reads, with no client handle.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#446")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void FtpSetLastError(uint dwError);

        /// <summary>
        /// bPassive is an int used as a BOOL: 1 for passive, 0 for active.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#447")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetPassiveMode(IntPtr hClient, int bPassive);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#448")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetPriority(IntPtr hClient, int nPriority);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#457")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpSetTimeout(IntPtr hClient, int nTimeout);

        /// <summary>
        /// Both abort and wait take a millisecond count as uint. FtpTaskWait also writes the
        /// elapsed time and the task's error back through its two ref outputs.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#458")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpTaskAbort(uint nTaskId, uint dwMilliseconds);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#459")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpTaskDone(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#460")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpTaskResume(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#461")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpTaskSuspend(uint nTaskId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#462")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpTaskWait(uint nTaskId, uint dwMilliseconds, uint dwReserved, ref uint lpdwElapsed, ref uint lpdwError);

        /// <summary>
        /// The task arrays are marshalled as C arrays, and nTasks must not exceed their length.
        /// WaitAll and WaitAny differ only in how many of the tasks must finish.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#463")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpTaskWaitAll([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#464")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpTaskWaitAny([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#465")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void FtpUninitializeClass();

        /// <summary>
        /// Standalone upload to a URL, mirroring FtpDownloadFile. The status struct is filled
        /// through ref, and the delegate must stay reachable until the call returns.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#468", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpUploadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref FtpTransferStatus lpStatus, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#469", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpUploadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, uint dwReserved, ref FtpTransferStatusEx lpStatusEx, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#470", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpUsername(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName);

        /// <summary>
        /// Checks a single URL string and returns an int result.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#471", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpValidateUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszUrl);

        /// <summary>
        /// Compares a local file with a remote one, controlled by option bits in dwOptions.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#472", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpVerifyFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions);

        /// <summary>
        /// Writes from a managed array. nLength must not exceed the array's length, because only
        /// that count bounds the native read.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#473")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int FtpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int nLength);
    }
}
