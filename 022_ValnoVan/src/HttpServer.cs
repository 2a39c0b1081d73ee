/*
 * Declares the constants, per-instance state and platform-invoke signatures for a managed HTTP
 * server that drives a native server library bound by export ordinal. Most native calls take the
 * IntPtr server handle returned by HttpServerStart or HttpServerRestart, plus a numeric client or
 * virtual-host id, so one handle runs through every per-client and per-host call. Text comes back
 * through caller-sized StringBuilder buffers bounded by the max* constants. Several entry points
 * are imported more than once with IntPtr parameters so a raw or zero pointer can replace a typed
 * argument, and the flag constants are single bits that OR together.
 */
using System;
using System.Text;
using System.Security;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace ValnoVan
{
    /// <summary>
    /// The HttpServer class implements a Hypertext Transfer Protocol server.
    /// </summary>
    /// <remarks>
    /// HttpServer is a multithreaded class that enables you to perform
    /// asynchronous HTTP server operations. The standard HTTP protocol
    /// allows a client to request a file by name, or submitting a request that
    /// returns a dynamically generated file.
    /// </remarks>
    public partial class HttpServer : IDisposable
    {
        #region Fields

        /// <summary>
        /// Identifies the default virtual host.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int defaultHost = 0;

        /// <summary>
        /// Identifies an invalid virtual host.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int invalidHost = -1;

        /// <summary>
        /// This is an int, while every server handle in the imports below is an IntPtr, so a
        /// comparison needs a conversion such as new IntPtr(invalidServer); -1 is not IntPtr.Zero,
        /// so a zero handle would not match this value.
        /// </summary>
        private const int invalidServer = -1;          // Invalid server handle value
        /// <summary>
        /// Converted to IntPtr this equals IntPtr.Zero, the same type CreateMessageWindow returns
        /// and DestroyMessageWindow takes.
        /// </summary>
        private const int invalidWindow = 0;           // Invalid window handle value
        /// <summary>
        /// The two share the value -1, so an int status can be tested against either. Read as uint,
        /// the same bit pattern is 4294967295, which equals ignoreValue.
        /// </summary>
        private const int httpError = -1;              // Generic error return value
        private const int inetError = -1;              // Generic error return value

        /// <summary>
        /// UInt32.MaxValue is 0xFFFFFFFF, or 4294967295. It has the same bits as
        /// unchecked((uint)-1), so the public invalidHost constant cast to uint compares equal to
        /// it.
        /// </summary>
        private const uint ignoreValue = UInt32.MaxValue;

        /// <summary>
        /// Caps the entry count for the adapter list. If each entry takes inetAddressSize bytes, 64
        /// entries need 64 × 20 = 1280 bytes of unmanaged buffer. The int type matches the
        /// nMaxAddresses parameter of InetEnumNetworkAddresses.
        /// </summary>
        private const int maxAdapters = 64;
        /// <summary>
        /// At most 32 aliases per virtual host; HttpAddVirtualHostAlias adds them one at a time by
        /// host id.
        /// </summary>
        private const int maxHostAliases = 32;
        /// <summary>
        /// This constant and the max* values that follow are character counts for the StringBuilder
        /// buffers passed with an nMaxLength argument. The builder's capacity must be at least the
        /// length passed, because the native side may write up to that many UTF-16 characters into
        /// it.
        /// </summary>
        private const int maxHostAddress = 64;
        private const int maxHostName = 128;
        private const int maxUserName = 64;
        private const int maxPassword = 64;
        private const int maxErrorString = 128;
        private const int maxVersionString = 64;
        private const int maxIdentity = 64;
        /// <summary>
        /// 260 is the classic Windows MAX_PATH limit, terminator included, which sizes local-path
        /// buffers such as those for HttpGetClientLocalPath and HttpGetServerDirectory.
        /// </summary>
        private const int maxFilePath = 260;
        /// <summary>
        /// Virtual paths get 1024 characters, about four times the local-path limit, so a virtual
        /// path longer than 259 characters can still be mapped back even though its local path may
        /// not fit.
        /// </summary>
        private const int maxVirtualPath = 1024;
        /// <summary>
        /// The standard textual GUID is 36 characters; with braces that is 38, and with a
        /// terminator 39, which fits within 40.
        /// </summary>
        private const int maxUuidString = 40;
        private const int maxCommandName = 32;

        /// <summary>
        /// Cache time runs from 60 to 86400 (24 × 60 × 60); the default of 7200 lies inside. If
        /// these count seconds, the range is one minute to one day.
        /// </summary>
        private const int minCacheTime = 60;
        private const int maxCacheTime = 86400;
        /// <summary>
        /// Idle time runs from 10 to 300, with a default of 60.
        /// </summary>
        private const int minIdleTime = 10;
        private const int maxIdleTime = 300;
        /// <summary>
        /// Execution time runs from 1 to 30, with a default of 5.
        /// </summary>
        private const int minExecTime = 1;
        private const int maxExecTime = 30;
        /// <summary>
        /// Log level runs from 0 to 10. The default of 0 sits at the minimum.
        /// </summary>
        private const int minLogLevel = 0;
        private const int maxLogLevel = 10;
        /// <summary>
        /// Request count runs from 1 to 100; zero is below the minimum.
        /// </summary>
        private const int minRequests = 1;
        private const int maxRequests = 100;
        /// <summary>
        /// 100 × 1024 = 102,400. The maximum below is 100 × 1024 × 1024 = 104,857,600, which is
        /// 1024 times this minimum.
        /// </summary>
        private const int minPostSize = 100 * 1024;
        private const int maxPostSize = 100 * 1024 * 1024;
        /// <summary>
        /// 1024 × 1024 = 1,048,576, ten times minPostSize and one hundredth of maxPostSize.
        /// </summary>
        private const int maxRequestSize = 1024 * 1024;

        /// <summary>
        /// 80 and 443 are the well-known ports for HTTP and HTTPS. HttpServerStart takes its port
        /// as uint, so these int values need a cast when passed there.
        /// </summary>
        private const int httpPortDefault = 80;
        private const int httpPortSecure = 443;

        /// <summary>
        /// With at most 8 connections from one address, reaching the limit of 100 clients takes at
        /// least 13 distinct addresses, since 12 × 8 = 96.
        /// </summary>
        private const int defMaxClients = 100;
        private const int defMaxPerAddress = 8;
        /// <summary>
        /// A log format of 0 equals httpLogFileNone, and a log level of 0 equals minLogLevel.
        /// </summary>
        private const int defLogFormat = 0;
        private const int defLogLevel = 0;
        /// <summary>
        /// 7200 = 2 × 3600, well inside the 60 to 86400 range above.
        /// </summary>
        private const int defCacheTime = 7200;
        private const int defIdleTime = 60;
        private const int defExecTime = 5;
        /// <summary>
        /// 8192 is 8 KiB.
        /// </summary>
        private const int defBufferSize = 8192;

        /// <summary>
        /// Declared uint to match the uMsg parameter of HttpServerAsyncNotify, which also takes the
        /// window handle that CreateMessageWindow returns.
        /// </summary>
        private const uint eventMessage = 0x00008101;   // Async event message ID

        /// <summary>
        /// The stack-size constants are uint, like HttpSetServerStackSize, HttpGetServerStackSize
        /// and m_dwStackSize. The 32-bit range is 128 KiB to 4 MiB with a 256 KiB default. The
        /// 64-bit set doubles each value: 256 KiB to 8 MiB, with a 512 KiB default. In both sets
        /// the default is twice the minimum.
        /// </summary>
        private const uint minStackSize32 = 128 * 1024;
        private const uint maxStackSize32 = 4096 * 1024;
        private const uint defStackSize32 = 256 * 1024;
        private const uint minStackSize64 = 256 * 1024;
        private const uint maxStackSize64 = 8192 * 1024;
        private const uint defStackSize64 = 512 * 1024;

        // Constants used with various functions

        private const uint httpAuthNone = 0x00000000;
        /// <summary>
        /// Basic is bit 0. httpAuthNone is 0, so OR-ing it into a value changes nothing.
        /// </summary>
        private const uint httpAuthBasic = 0x00000001;
        /// <summary>
        /// The default is defined by an expression over httpAuthBasic rather than a literal, so
        /// changing httpAuthBasic changes the default with it. The parentheses have no effect.
        /// </summary>
        private const uint httpAuthDefault = (httpAuthBasic);
        
        /// <summary>
        /// Default is 0. Memory, String, HGlobal, File and Handle are bits 0 through 4 (1, 2, 4, 8,
        /// 0x10). Discard is at 0x100, outside those bits, so it can be OR-ed with one of them; for
        /// example, File | Discard = 0x108.
        /// </summary>
        private const uint httpRequestDefault = 0x00000000;
        private const uint httpRequestMemory = 0x00000001;
        private const uint httpRequestString = 0x00000002;
        private const uint httpRequestHGlobal = 0x00000004;
        private const uint httpRequestFile = 0x00000008;
        private const uint httpRequestHandle = 0x00000010;
        private const uint httpRequestDiscard = 0x00000100;

        /// <summary>
        /// These are 1, 2 and 4, the same values as httpRequestMemory, httpRequestString and
        /// httpRequestHGlobal. A value from this group cannot be told apart from one of those if
        /// the two are mixed in one word.
        /// </summary>
        private const uint httpRequestFlagProtected = 0x00000001;
        private const uint httpRequestFlagProgram = 0x00000002;
        private const uint httpRequestFlagScript = 0x00000004;

        /// <summary>
        /// Mirrors the request layout: Memory through Handle use the same five low bits. Dynamic
        /// (0x100) and NoCache (0x200) are separate higher bits, so File | NoCache = 0x208.
        /// httpResponseDynamic has the same value as httpRequestDiscard.
        /// </summary>
        private const uint httpResponseDefault = 0x00000000;
        private const uint httpResponseMemory = 0x00000001;
        private const uint httpResponseString = 0x00000002;
        private const uint httpResponseHGlobal = 0x00000004;
        private const uint httpResponseFile = 0x00000008;
        private const uint httpResponseHandle = 0x00000010;
        private const uint httpResponseDynamic = 0x00000100;
        private const uint httpResponseNoCache = 0x00000200;

        /// <summary>
        /// These are choices, not flags: 3 equals 1 | 2, so OR-ing Permanent with Temporary yields
        /// Other. Pass exactly one value, as the nMethod of HttpRedirectRequest takes a single
        /// uint.
        /// </summary>
        private const uint httpRedirectPermanent = 0x00000001;
        private const uint httpRedirectTemporary = 0x00000002;
        private const uint httpRedirectOther = 0x00000003;

        /// <summary>
        /// Each non-zero option is a distinct single bit (1, 2, 4, 8, 0x10, 0x40, 0x80, 0x200,
        /// 0x1000), so they combine with OR; for example, MultiUser | ReadOnly = 0x11. The bits
        /// 0x20, 0x100, 0x400 and 0x800 are not assigned here.
        /// </summary>
        private const uint httpServerDefault = 0x00000000;
        private const uint httpServerMultiUser = 0x00000001;
        private const uint httpServerRestricted = 0x00000002;
        private const uint httpServerLocalUser = 0x00000004;
        private const uint httpServerNoIndex = 0x00000008;
        private const uint httpServerReadOnly = 0x00000010;
        private const uint httpServerLockFiles = 0x00000040;
        private const uint httpServerHiddenFiles = 0x00000080;
        private const uint httpServerExternal = 0x00000200;
        private const uint httpServerSecure = 0x00001000;

        /// <summary>
        /// Header-type selectors of 0 and 1, both uint like the nHeaderType parameter of the client
        /// header imports.
        /// </summary>
        private const uint httpHeadersRequest = 0x00000000;
        private const uint httpHeadersResponse = 0x00000001;

        /// <summary>
        /// Formats 0 to 3 are sequential values, not bits. Delete (0x10000000) is a high bit
        /// outside them, so Combined | Delete = 0x10000002, and masking with 0x0FFFFFFF recovers
        /// format 2. These are int, while HttpSetServerLogFile takes uint. All are positive, so a
        /// cast keeps their values.
        /// </summary>
        private const int httpLogFileNone = 0x00000000;
        private const int httpLogFileCommon = 0x00000001;
        private const int httpLogFileCombined = 0x00000002;
        private const int httpLogFileExtended = 0x00000003;
        private const int httpLogFileDelete = 0x10000000;

        /// <summary>
        /// Permissions live in the low 16 bits: Read | Write | Execute | List is 0xF, and All
        /// (0xFFFF) covers those four plus the unassigned bits up to 0x8000. Restricted (0x100000),
        /// Anonymous (0x200000) and Default (0x800000) lie outside 0xFFFF, so All does not include
        /// them. For example, Read | List = 0x9.
        /// </summary>
        private const uint httpAccessNone = 0x00000000;              // Client has no access
        private const uint httpAccessAll = 0x0000FFFF;               // Client has all access
        private const uint httpAccessRead = 0x00000001;              // Client has read access
        private const uint httpAccessWrite = 0x00000002;             // Client has write access
        private const uint httpAccessExecute = 0x00000004;           // Client has execute access
        private const uint httpAccessList = 0x00000008;              // Client has list access
        private const uint httpAccessRestricted = 0x00100000;        // Client is restricted
        private const uint httpAccessAnonymous = 0x00200000;         // Client is anonymous
        private const uint httpAccessDefault = 0x00800000;           // Default client access

        /// <summary>
        /// Priorities are the int values 0 to 4, matching the int nPriority of
        /// HttpSetServerPriority and the int return of HttpGetServerPriority.
        /// </summary>
        private const int httpPriorityBackground = 0;
        private const int httpPriorityLow = 1;
        private const int httpPriorityNormal = 2;
        private const int httpPriorityHigh = 3;
        private const int httpPriorityCritical = 4;

        /// <summary>
        /// These are aliases, not new levels: Lowest equals Background (0), Highest equals Critical
        /// (4), and Default equals Normal (2). Together they bound the range 0 to 4.
        /// </summary>
        private const int httpPriorityLowest = 0;
        private const int httpPriorityHighest = 4;
        private const int httpPriorityDefault = 2;

        /// <summary>
        /// Client event codes are the sequential values 1 to 9, not bits. Execute (9) equals Upload
        /// | Connect (8 | 1), so test them with equality, never with masks.
        /// </summary>
        private const uint httpClientConnect = 1;
        private const uint httpClientDisconnect = 2;
        private const uint httpClientTimeout = 3;
        private const uint httpClientCommand = 4;
        private const uint httpClientResult = 5;
        private const uint httpClientUserAuth = 6;
        private const uint httpClientDownload = 7;
        private const uint httpClientUpload = 8;
        private const uint httpClientExecute = 9;

        /// <summary>
        /// Notification codes run from 1 to 7 and overlap the client codes numerically; for
        /// example, 5 is both httpClientResult and httpNotifyConnect. The group must be known from
        /// context before a value is decoded.
        /// </summary>
        private const uint httpNotifyStartup = 1;
        private const uint httpNotifyListen = 2;
        private const uint httpNotifySuspend = 3;
        private const uint httpNotifyRestart = 4;
        private const uint httpNotifyConnect = 5;
        private const uint httpNotifyDisconnect = 6;
        private const uint httpNotifyShutdown = 7;

        // Address family constants

        private const int inetAddressNone = 0;             // No expected address family
        /// <summary>
        /// Default equals the IPv4 value 2. The no-family and unknown-protocol constants are both
        /// 0, so a zero family cannot tell them apart.
        /// </summary>
        private const int inetAddressIpv4 = 2;             // Internet Protocol v4 (AF_INET)
        private const int inetAddressIpv6 = 23;            // Internet Protocol v6 (AF_INET6)
        private const int inetAddressDefault = 2;          // Default address family

        // Constants for determining the protocol used for the connection

        private const int inetAddressUnknown = 0;          // The connection is using an unknown (unspecified) protocol
        /// <summary>
        /// A buffer of n such entries needs n × 20 bytes. If this count and the marshaled size of
        /// InternetAddress differ, Marshal.SizeOf gives the size the runtime uses when copying one.
        /// </summary>
        private const int inetAddressSize = 20;            // Size of the InternetAddress structure

        // Tracing level constants

        private const uint inetTraceInfo = 0;               // Default trace level, include basic information
        /// <summary>
        /// Info is 0, so it adds nothing when OR-ed. Error, Warning and HexDump are bits 0 to 2,
        /// and Process is 0x1000; for example, Error | Warning | Process = 0x1003. The uint type
        /// matches EnableTrace's dwTraceFlags and m_dwTraceFlags.
        /// </summary>
        private const uint inetTraceError = 1;              // Include error messages
        private const uint inetTraceWarning = 2;            // Include warning messages
        private const uint inetTraceHexDump = 4;            // Include network data in hexadecimal format
        private const uint inetTraceProcess = 0x00001000;   // Include process and thread ID in the tracing information

        // Internal instance variables

        private bool m_bDisposed = false;
        /// <summary>
        /// int, matching the int return of InetEnumNetworkAddresses.
        /// </summary>
        private int m_nAdapterCount;
        /// <summary>
        /// Holds an int family in the same form as the inetAddress constants and the nAddressFamily
        /// parameters below, where 2 is IPv4 and 23 is IPv6.
        /// </summary>
        private int m_nAddressFamily;
        private int m_nClientCount;
        private bool m_bInitialized;
        /// <summary>
        /// uint, matching the return of InetGetLastError and the parameter of InetSetLastError.
        /// </summary>
        private uint m_dwLastError;
        /// <summary>
        /// int, like the httpLogFile constants; the native log calls take uint, so values cross via
        /// a cast.
        /// </summary>
        private int m_nLogFormat;
        private int m_nLogLevel;
        /// <summary>
        /// uint, the type of the httpServer option bits and of the dwOptions parameter of
        /// HttpServerStart and HttpGetServerOptions.
        /// </summary>
        private uint m_dwOptions;
        /// <summary>
        /// uint, like the stack-size constants and the native stack-size calls.
        /// </summary>
        private uint m_dwStackSize;
        private bool m_bThrowError;
        private bool m_bTrace;
        /// <summary>
        /// uint, like the inetTrace bits and the dwTraceFlags parameter of EnableTrace.
        /// </summary>
        private uint m_dwTraceFlags;
        /// <summary>
        /// Has the type of the lpServProc callback parameter of HttpServerStart. A delegate handed
        /// to native code must stay reachable from managed code for as long as native code may call
        /// it; otherwise the garbage collector can reclaim it and a later callback would jump into
        /// freed code.
        /// </summary>
        private HttpServerEventDelegate m_eventHandler;

        /// <summary>
        /// Gets all adapter addresses available on the local adapter.
        /// </summary>
        /// <value>
        /// Read-only <see cref="AdapterAddress"/> array that returns the network adapter
        /// addresses that are available on the local system.
        /// </value>
        /// <remarks>
        /// This property is used to obtain all network address information for the network
        /// adapters the local system.
        /// </remarks>
        public readonly AdapterAddressArray AdapterAddress;

        // Event handlers

        private OnAuthenticateEventHandler m_onAuthenticate;
        /// <summary>
        /// These delegate fields are null until a handler is attached. Invoking a null delegate
        /// throws NullReferenceException, so each must be checked, or copied to a local and
        /// checked, before it is raised.
        /// </summary>
        private OnCommandEventHandler m_onCommand;
        private OnConnectEventHandler m_onConnect;
        private OnDisconnectEventHandler m_onDisconnect;
        private OnDownloadEventHandler m_onDownload;
        private OnErrorEventHandler m_onError;
        private OnExecuteEventHandler m_onExecute;
        /// <summary>
        /// Idle, Start and Stop use the plain EventHandler, so their handlers receive only
        /// EventArgs and no event-specific data.
        /// </summary>
        private EventHandler m_onIdle;
        private OnResultEventHandler m_onResult;
        private EventHandler m_onStart;
        private EventHandler m_onStop;
        private OnTimeoutEventHandler m_onTimeout;
        private OnUploadEventHandler m_onUpload;
        #endregion

        #region Native Methods

        /// <summary>
        /// Returns a pointer to the contents of a global memory handle, or IntPtr.Zero on failure.
        /// Each lock must be balanced by GlobalUnlock before the block is freed.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GlobalLock")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        /// <summary>
        /// Decrements the lock count. A zero return means the count reached zero or the call
        /// failed, so success is not a plain nonzero test.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GlobalUnlock")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        /// <summary>
        /// Returns IntPtr.Zero on success and the original handle on failure, which is the reverse
        /// of the usual non-null-means-success pattern.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GlobalFree")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        /// <summary>
        /// Binds RtlMoveMemory under the name CopyMemory. It copies nLength bytes from unmanaged
        /// memory into the managed array, which the marshaler pins for the call. The array must
        /// hold at least nLength bytes, or memory past its end is overwritten. nLength is an IntPtr
        /// so its width follows the pointer size.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void CopyMemory([MarshalAs(UnmanagedType.LPArray)] byte[] lpDestination, IntPtr lpSource, IntPtr nLength);

        /// <summary>
        /// Counts UTF-16 characters before the terminator, not bytes, so a byte count is twice this
        /// value.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int StringLength(IntPtr lpSource);

        /// <summary>
        /// Copies at most nLength − 1 characters and always adds a terminator; with nLength 5 and
        /// the source "abcdefg", the result is "abcd". The StringBuilder needs a capacity of at
        /// least nLength.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, int nLength);

        /// <summary>
        /// An EntryPoint beginning with '#' binds to an export ordinal, not a name. If the
        /// library's ordinals change, each import calls whichever function now has that number,
        /// with no load error. SuppressUnmanagedCodeSecurity skips the per-call stack walk for the
        /// unmanaged-code permission.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        /// <summary>
        /// Takes the IntPtr that CreateMessageWindow returned; after this call that handle value
        /// must not be reused.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int DisableTrace();

        /// <summary>
        /// Takes a trace file path and uint flags in the inetTrace bit layout; DisableTrace, above,
        /// takes nothing.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int EnableTrace(string lpszTraceFile, uint dwTraceFlags);

        /// <summary>
        /// Fills lpszError with at most nMaxLength characters; maxErrorString gives 128.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GetErrorString(uint dwError, StringBuilder lpszError, int nMaxLength);

        /// <summary>
        /// maxVersionString, 64, sizes this buffer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GetVersionString(StringBuilder lpszVersion, int nMaxLength);

        /// <summary>
        /// Both ref uint parameters are copied in and back out by the marshaler, so the caller's
        /// variables must be assigned before the call.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense(string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

        /// <summary>
        /// The list is an IntPtr to a caller-allocated unmanaged buffer, not a managed array, so
        /// the caller must allocate and free it around the call and size it for nMaxAddresses
        /// entries.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#35", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int InetEnumNetworkAddresses(int nAddressFamily, IntPtr lpAdapterList, int nMaxAddresses);

        /// <summary>
        /// Takes a managed InternetAddress by ref; the marshaler copies it in and out.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int InetFormatAddress(ref InternetAddress lpAddress, StringBuilder lpszAddress, int cchAddress);

        /// <summary>
        /// Same ordinal as the overload above, but it reads the address from a raw pointer, for
        /// example one entry inside an unmanaged buffer, with no copy into a managed struct first.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int InetFormatAddress(IntPtr lpAddress, StringBuilder lpszAddress, int cchAddress);

        /// <summary>
        /// Parses the string for the requested family and fills ipAddress through the ref.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#42", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int InetGetAddress(string lpszAddress, int nAddressFamily, ref InternetAddress ipAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#41", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int InetGetAddressFamily(string lpszAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#52", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetClientThreads(IntPtr hServer);

        /// <summary>
        /// Fills lpAddress through the ref for the given family, like InetGetAddress but with no
        /// input text.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#54", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int InetGetExternalAddress(int nAddressFamily, ref InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#58", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint InetGetLastError();

        /// <summary>
        /// cchHostName is a character count; maxHostName, 128, sizes the buffer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#61", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int InetGetLocalName(StringBuilder lpszHostName, int cchHostName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#120", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void InetSetLastError(uint dwError);

        /// <summary>
        /// Returns the new host id as uint, while the public defaultHost and invalidHost are int:
        /// invalidHost cast to uint is 4294967295. The returned id is the nHostId that the alias,
        /// path, user, handler and delete imports take.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#478", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpAddVirtualHost(IntPtr hServer, string lpszHostName, uint nHostPort, string lpszDirectory);

        /// <summary>
        /// Adds one alias per call to an existing host id; maxHostAliases sets the count at 32.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#477", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpAddVirtualHostAlias(IntPtr hServer, uint nHostId, string lpszHostAlias);

        /// <summary>
        /// dwFileAccess is a uint access word, the same type as the httpAccess bits.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#479", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpAddVirtualPath(IntPtr hServer, uint nHostId, uint dwFileAccess, string lpszVirtualPath, string lpszLocalPath);

        /// <summary>
        /// maxUserName and maxPassword, both 64, are the character limits for these strings.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#480", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpAddVirtualUser(IntPtr hServer, uint nHostId, uint dwUserAccess, string lpszUserName, string lpszPassword, string lpszDirectory);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#494", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpAuthenticateClient(IntPtr hServer, uint nClientId, uint dwUserAccess);

        /// <summary>
        /// Checks a virtual path for a client against a uint access word, with the client id and
        /// path passed separately.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#498", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpCheckVirtualPath(IntPtr hServer, uint nClientId, string lpszVirtualPath, uint dwFileAccess);

        /// <summary>
        /// Writes the created credentials into lpCredentials through the ref. That IntPtr is the
        /// type HttpServerStart accepts as lpCredentials and HttpDeleteServerCredentials releases.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#510", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpCreateServerCredentials(uint dwProtocol, uint dwOptions, string lpszUserName, string lpszPassword, string lpszCertStore, string lpszCertName, IntPtr lpvReserved, ref IntPtr lpCredentials);

        /// <summary>
        /// Clears every header of one type for a client; HttpDeleteClientHeader, next, removes a
        /// single named header.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#512", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpDeleteAllClientHeaders(IntPtr hServer, uint nClientId, uint nHeaderType);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#513", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpDeleteClientHeader(IntPtr hServer, uint nClientId, uint nHeaderType, string lpszHeaderName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#518", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void HttpDeleteServerCredentials(ref IntPtr lpCredentials);

        /// <summary>
        /// The three delete imports are keyed by the uint host id from HttpAddVirtualHost, and the
        /// path and user forms add a name within that host.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#519", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpDeleteVirtualHost(IntPtr hServer, uint nHostId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#520", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpDeleteVirtualPath(IntPtr hServer, uint nHostId, string lpszVirtualPath);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#521", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpDeleteVirtualUser(IntPtr hServer, uint nHostId, string lpszUserName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#525", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpDisconnectClient(IntPtr hServer, uint nClientId);

        /// <summary>
        /// bEnable is an int, not a bool, so the caller passes 0 or a nonzero value.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#528", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpEnableClientAccess(IntPtr hServer, uint nClientId, uint dwUserAccess, int bEnable);

        /// <summary>
        /// Commands are named by string; maxCommandName, 32, gives the size for command-name
        /// buffers.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#529", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpEnableCommand(IntPtr hServer, string lpszCommand, int bEnable);

        /// <summary>
        /// With the array form, nMaxClients must not exceed the array's length, or the native side
        /// may write past the end of the buffer the marshaler pins.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#534", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpEnumServerClients(IntPtr hServer, uint dwReserved, [MarshalAs(UnmanagedType.LPArray)] uint[] lpIdList, int nMaxClients);

        /// <summary>
        /// The same ordinal with an IntPtr lets the caller pass an unmanaged buffer or IntPtr.Zero
        /// in place of an array.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#534", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpEnumServerClients(IntPtr hServer, uint dwReserved, IntPtr lpIdList, int nMaxClients);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#539", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetActiveClient(IntPtr hServer);

        /// <summary>
        /// Returns all headers of one type into a StringBuilder sized by nMaxLength.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#541", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetAllClientHeaders(IntPtr hServer, uint nClientId, uint nHeaderType, StringBuilder lpszHeaders, int nMaxLength);

        /// <summary>
        /// The IntPtr overload accepts an unmanaged buffer or IntPtr.Zero in place of the
        /// StringBuilder.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#541", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetAllClientHeaders(IntPtr hServer, uint nClientId, uint nHeaderType, IntPtr lpszHeaders, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#543", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientAccess(IntPtr hServer, uint nClientId, ref uint lpdwUserAccess);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#545", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientAddress(IntPtr hServer, uint nClientId, StringBuilder lpszAddress, int nMaxLength);

        /// <summary>
        /// All three overloads share one ordinal and differ only in which out parameter is typed.
        /// This one fills both the address and the port.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#544", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientAddressEx(IntPtr hServer, uint nClientId, ref InternetAddress lpAddress, ref uint lpnPort);

        /// <summary>
        /// Here the address is a raw pointer, so IntPtr.Zero can be passed while only the port is
        /// read back.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#544", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientAddressEx(IntPtr hServer, uint nClientId, IntPtr lpAddress, ref uint lpnPort);

        /// <summary>
        /// Here the port is a raw pointer, so IntPtr.Zero can be passed while only the address is
        /// read back.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#544", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientAddressEx(IntPtr hServer, uint nClientId, ref InternetAddress lpAddress, IntPtr lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#546", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientCredentials(IntPtr hServer, uint nClientId, ref HttpClientCredentials lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#547", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientDirectory(IntPtr hServer, uint nClientId, StringBuilder lpszDirectory, int nMaxLength);

        /// <summary>
        /// Fetches one named header of the selected type into a caller-sized builder.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#548", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientHeader(IntPtr hServer, uint nClientId, uint nHeaderType, string lpszHeaderName, StringBuilder lpszHeaderValue, int nMaxLength);

        /// <summary>
        /// IntPtr form of the same ordinal, taking an unmanaged buffer or zero pointer for the
        /// value.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#548", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientHeader(IntPtr hServer, uint nClientId, uint nHeaderType, string lpszHeaderName, IntPtr lpszHeaderValue, int nMaxLength);

        /// <summary>
        /// Returns a uint and also reports elapsed time through the ref.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#549", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetClientIdleTime(IntPtr hServer, uint nClientId, ref uint lpnElapsed);

        /// <summary>
        /// Same ordinal with the elapsed pointer as IntPtr, so IntPtr.Zero can be passed when only
        /// the return value is wanted.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#549", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetClientIdleTime(IntPtr hServer, uint nClientId, IntPtr lpnElapsed);

        /// <summary>
        /// Maps a virtual path to a local path for one client; maxFilePath, 260, sizes the output
        /// buffer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#550", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientLocalPath(IntPtr hServer, uint nClientId, string lpszVirtualPath, StringBuilder lpszLocalPath, int nMaxLength);

        /// <summary>
        /// The only client lookup here that takes no server handle: from a client id alone it
        /// returns the IntPtr server handle that owns that client.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#552", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpGetClientServer(uint nClientId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#553", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetClientThreadId(IntPtr hServer, uint nClientId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#554", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientUserName(IntPtr hServer, uint nClientId, StringBuilder lpszUserName, int nMaxLength);

        /// <summary>
        /// Reads a named client variable into a builder; HttpSetClientVariable writes one.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#555", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientVariable(IntPtr hServer, uint nClientId, string lpszName, StringBuilder lpszValue, int nMaxLength);

        /// <summary>
        /// IntPtr form of the same ordinal for an unmanaged or zero buffer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#555", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientVariable(IntPtr hServer, uint nClientId, string lpszName, IntPtr lpszValue, int nMaxLength);

        /// <summary>
        /// Gives the client's virtual host as text; HttpGetClientVirtualHostId, next, gives the
        /// uint id.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#557", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientVirtualHost(IntPtr hServer, uint nClientId, StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#556", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetClientVirtualHostId(IntPtr hServer, uint nClientId);

        /// <summary>
        /// The reverse of HttpGetClientLocalPath: local path in, virtual path out; maxVirtualPath,
        /// 1024, fits this output.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#558", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetClientVirtualPath(IntPtr hServer, uint nClientId, string lpszLocalPath, StringBuilder lpszVirtualPath, int nMaxLength);

        /// <summary>
        /// The HttpGetCommand imports each return one part of the current client request into a
        /// caller-sized builder. Line, Query, Resource and Result also have IntPtr overloads on the
        /// same ordinal for unmanaged or zero buffers.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#559", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandFile(IntPtr hServer, uint nClientId, StringBuilder lpszFileName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#560", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandLine(IntPtr hServer, uint nClientId, StringBuilder lpszCmdLine, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#560", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandLine(IntPtr hServer, uint nClientId, IntPtr lpszCmdLine, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#561", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandName(IntPtr hServer, uint nClientId, StringBuilder lpszCommand, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#562", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandQuery(IntPtr hServer, uint nClientId, StringBuilder lpszParameters, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#562", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandQuery(IntPtr hServer, uint nClientId, IntPtr lpszParameters, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#563", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandResource(IntPtr hServer, uint nClientId, StringBuilder lpszResource, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#563", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandResource(IntPtr hServer, uint nClientId, IntPtr lpszResource, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#564", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandResult(IntPtr hServer, uint nClientId, StringBuilder lpszResult, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#564", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandResult(IntPtr hServer, uint nClientId, IntPtr lpszResult, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#565", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetCommandUrl(IntPtr hServer, uint nClientId, StringBuilder lpszCmdUrl, int nMaxLength);

        /// <summary>
        /// The exit code arrives through the ref uint, separate from the int status.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#591", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetProgramExitCode(IntPtr hServer, uint nClientId, ref uint lpdwExitCode);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#592", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetProgramName(IntPtr hServer, uint nClientId, StringBuilder lpszProgramName, int nMaxLength);

        /// <summary>
        /// Raw program output goes into an unmanaged buffer of dwBufferSize bytes; the uint result
        /// is separate from the int status used by the text form below.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#593", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetProgramOutput(IntPtr hServer, uint nClientId, IntPtr lpBuffer, uint dwBufferSize);

        /// <summary>
        /// Text form of the program output into a builder; an IntPtr overload on the same ordinal
        /// follows.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#594", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetProgramText(IntPtr hServer, uint nClientId, StringBuilder lpszBuffer, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#594", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetProgramText(IntPtr hServer, uint nClientId, IntPtr lpszBuffer, int nMaxLength);

        /// <summary>
        /// Server address as text for a given client id; the Ex form below fills an InternetAddress
        /// and port instead.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#604", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerAddress(IntPtr hServer, uint nClientId, StringBuilder lpszAddress, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#603", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerAddressEx(IntPtr hServer, uint nClientId, ref InternetAddress lpAddress, ref uint lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#605", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerDirectory(IntPtr hServer, StringBuilder lpszDirectory, int nMaxLength);

        /// <summary>
        /// Returns the uint error code and also writes its text into lpszError.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#606", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetServerError(IntPtr hServer, StringBuilder lpszError, int nMaxLength);

        /// <summary>
        /// IntPtr form of the same ordinal; passing IntPtr.Zero reads the code without the text.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#606", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetServerError(IntPtr hServer, IntPtr lpszError, int nMaxLength);

        /// <summary>
        /// maxIdentity, 64, sizes the identity buffer; HttpSetServerIdentity writes it.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#607", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerIdentity(IntPtr hServer, StringBuilder lpszIdentity, int nMaxLength);

        /// <summary>
        /// All four overloads share one ordinal. This one returns format, level and file name
        /// together.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#608", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerLogFile(IntPtr hServer, ref uint lpnLogFormat, ref uint lpnLogLevel, StringBuilder lpszFileName, int nMaxLength);

        /// <summary>
        /// Skips the format and the file name by passing IntPtr.Zero, reading only the level.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#608", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerLogFile(IntPtr hServer, IntPtr lpnLogFormat, ref uint lpnLogLevel, IntPtr lpszFileName, int nMaxLength);

        /// <summary>
        /// Reads only the format and passes IntPtr.Zero for the level and the name.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#608", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerLogFile(IntPtr hServer, ref uint lpnLogFormat, IntPtr lpnLogLevel, IntPtr lpszFileName, int nMaxLength);

        /// <summary>
        /// Reads only the file name, with IntPtr.Zero for both numeric outputs.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#608", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerLogFile(IntPtr hServer, IntPtr lpnLogFormat, IntPtr lpnLogLevel, StringBuilder lpszFileName, int nMaxLength);

        /// <summary>
        /// The memory figure is a 64-bit ulong, so it does not wrap at 4 GiB the way a uint would.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#609", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerMemoryUsage(IntPtr hServer, ref ulong lpMemUsage);

        /// <summary>
        /// The server name is per client id; HttpSetServerName takes the same id.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#610", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerName(IntPtr hServer, uint nClientId, StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#611", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerOptions(IntPtr hServer, ref uint lpdwOptions);

        /// <summary>
        /// Returns the priority as int in the 0 to 4 range of the httpPriority constants.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#612", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerPriority(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#613", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetServerStackSize(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#614", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetServerThreadId(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#615", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerTransferInfo(IntPtr hServer, uint nClientId, ref HttpServerTransfer lpTransferInfo);

        /// <summary>
        /// HttpServer.Guid names the nested type, not System.Guid, despite the using System
        /// directive.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#616", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerUuid(IntPtr hServer, ref HttpServer.Guid lpUuid);

        /// <summary>
        /// Text form of the same UUID; maxUuidString, 40, sizes the builder.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#617", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetServerUuidString(IntPtr hServer, StringBuilder lpszUuid, int nMaxLength);

        /// <summary>
        /// Looks up a host id by name and port, the reverse of HttpGetVirtualHostName, which maps
        /// an id to a name.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#629", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpGetVirtualHostId(IntPtr hServer, string lpszHostName, uint nHostPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#630", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpGetVirtualHostName(IntPtr hServer, uint nHostId, StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#634", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpIsClientAuthenticated(IntPtr hServer, uint nClientId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#635", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpIsCommandEnabled(IntPtr hServer, string lpszCommand);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#638", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpIsServerListening(IntPtr hServer);

        /// <summary>
        /// The buffer is a managed byte array; lpdwLength is in and out, so it must hold the array
        /// size on entry and holds the count written on return.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#659", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpReceiveRequest(IntPtr hServer, uint nClientId, uint dwOptions, ref HttpRequest lpRequest, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, ref uint lpdwLength);

        /// <summary>
        /// Same ordinal, but the native side writes a pointer into lphgblBuffer instead of filling
        /// a caller array; lpdwLength again carries the length back.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#659", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpReceiveRequest(IntPtr hServer, uint nClientId, uint dwOptions, ref HttpRequest lpRequest, ref IntPtr lphgblBuffer, ref uint lpdwLength);

        /// <summary>
        /// nMethod takes one of the httpRedirect values, not a combination of them.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#660", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpRedirectRequest(IntPtr hServer, uint nClientId, uint nMethod, string lpszLocation);

        /// <summary>
        /// Registers a program by file extension; HttpRegisterProgram, next, registers one by
        /// virtual path. Both are scoped by host id.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#663", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpRegisterHandler(IntPtr hServer, uint nHostId, string lpszExtension, string lpszProgramFile, string lpszParameters, string lpszDirectory);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#664", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpRegisterProgram(IntPtr hServer, uint nHostId, string lpszVirtualPath, string lpszProgramFile, string lpszParameters, string lpszDirectory);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#665", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpRenameServerLogFile(IntPtr hServer, string lpszFileName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#666", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpRequireAuthentication(IntPtr hServer, uint nClientId, uint nAuthType, string lpszRealm);

        /// <summary>
        /// Sends an error status and message for one client in a single call.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#667", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSendErrorResponse(IntPtr hServer, uint nClientId, uint nErrorCode, string lpszMessage);

        /// <summary>
        /// The three overloads share one ordinal and differ in how the body is supplied: this one
        /// uses a managed byte array of dwLength bytes.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#669", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSendResponse(IntPtr hServer, uint nClientId, uint dwOptions, ref HttpResponse lpResponse, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, uint dwLength);

        /// <summary>
        /// Here the body is a string marshaled as UTF-16 because of CharSet.Unicode; dwLength is
        /// passed separately and is not computed from the string.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#669", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSendResponse(IntPtr hServer, uint nClientId, uint dwOptions, ref HttpResponse lpResponse, string lpszBuffer, uint dwLength);

        /// <summary>
        /// Here the body is a raw pointer, so unmanaged memory or IntPtr.Zero can be passed.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#669", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSendResponse(IntPtr hServer, uint nClientId, uint dwOptions, ref HttpResponse lpResponse, IntPtr lpBuffer, uint dwLength);

        /// <summary>
        /// Sends dwLength bytes from an unmanaged buffer and reports a result through lpdwResponse.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#668", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSendResponseData(IntPtr hServer, uint nClientId, IntPtr lpvBuffer, uint dwLength, ref uint lpdwResponse);

        /// <summary>
        /// Takes the server handle, a window handle and a uint message, the same types as
        /// CreateMessageWindow's result and eventMessage.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#670", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpServerAsyncNotify(IntPtr hServer, IntPtr hWnd, uint uMsg);

        /// <summary>
        /// Takes a runtime key string and uint options; HttpUninitializeServerClass, at the end of
        /// this list, takes no arguments.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#632", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpInitializeServerClass(string lpszRuntimeKey, uint dwOptions);

        /// <summary>
        /// Unlike Suspend, Resume and Stop, which return int, Restart returns an IntPtr, the same
        /// type as the handle from HttpServerStart.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#671", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpServerRestart(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#672", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpServerResume(IntPtr hServer);

        /// <summary>
        /// Returns the server handle that the other imports take. The config is passed by ref, the
        /// delegate becomes the native callback, dwServParam is a pointer-sized value, and
        /// lpCredentials may be the IntPtr from HttpCreateServerCredentials.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#673", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpServerStart(string lpszLocalHost, uint nLocalPort, uint dwOptions, ref HttpServerConfig lpConfig, HttpServerEventDelegate lpServProc, IntPtr dwServParam, IntPtr lpCredentials);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#674", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpServerStop(IntPtr hServer);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#675", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpServerSuspend(IntPtr hServer);

        /// <summary>
        /// The limits are uint; defMaxClients (100) and defMaxPerAddress (8) are int and would need
        /// casts here.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#676", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpServerThrottle(IntPtr hServer, uint nMaxClients, uint nMaxClientsPerAddress, uint dwConnectionRate);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#678", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetClientAccess(IntPtr hServer, uint nClientId, uint dwUserAccess);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#679", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetClientHeader(IntPtr hServer, uint nClientId, uint nHeaderType, string lpszHeaderName, string lpszHeaderValue);

        /// <summary>
        /// Returns a uint, unlike the int status of the other setters.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#680", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint HttpSetClientIdleTime(IntPtr hServer, uint nClientId, uint nTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#682", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetClientVariable(IntPtr hServer, uint nClientId, string lpszName, string lpszValue);

        /// <summary>
        /// The string form passes a file name; the IntPtr overload on the same ordinal accepts a
        /// raw pointer or IntPtr.Zero.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#683", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetCommandFile(IntPtr hServer, uint nClientId, string lpszFileName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#683", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetCommandFile(IntPtr hServer, uint nClientId, IntPtr lpszFileName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#695", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void HttpSetServerError(IntPtr hServer, uint dwError);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#696", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetServerIdentity(IntPtr hServer, string lpszIdentity);

        /// <summary>
        /// The string overload passes a log file name; the IntPtr overload below accepts
        /// IntPtr.Zero in its place. Format and level are uint here, while the matching constants
        /// and fields are int.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#697", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetServerLogFile(IntPtr hServer, uint nLogFormat, uint nLogLevel, string lpszFileName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#697", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetServerLogFile(IntPtr hServer, uint nLogFormat, uint nLogLevel, IntPtr lpszFileName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#698", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetServerName(IntPtr hServer, uint nClientId, string lpszHostName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#700", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetServerPriority(IntPtr hServer, int nPriority);

        /// <summary>
        /// Takes the stack size as uint; the 32-bit and 64-bit min, max and default constants above
        /// use the same type.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#701", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpSetServerStackSize(IntPtr hServer, uint dwStackSize);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#712", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void HttpUninitializeServerClass();
        #endregion
    }
}
