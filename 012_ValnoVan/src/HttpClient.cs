using System;
using System.Security;
using System.Text;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ValnoVan
{
    public partial class HttpClient : System.IDisposable
    {
        #region HttpClient

        /// <summary>
        /// Public const values are copied into calling assemblies at compile time, so changing this
        /// number leaves already-built callers using the old one until they are rebuilt. The
        /// attribute only hides it from the editor's member lists; it stays public.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const Int32 httpPortDefault = 80;

        /// <summary>
        /// Copied into callers at compile time like httpPortDefault, and hidden only from editor
        /// member lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const Int32 httpPortSecure = 443;

        /// <summary>
        /// Holds the same value as the private defTimeout, so the two should be changed together.
        /// Callers that are already compiled keep the old value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const Int32 httpTimeout = 20;

        //
        // Constant values used by this library
        //

        private const Int32 invalidClient = -1;
        /// <summary>
        /// Sentinel for a failed or absent form handle. It uses the same -1 as invalidClient.
        /// </summary>
        private const Int32 invalidForm = -1;
        /// <summary>
        /// A window handle of zero means no window, so zero serves as the "no message window"
        /// marker.
        /// </summary>
        private const Int32 invalidWindow = 0;

        // Internet address family identifiers
        private const Int32 addressNone = 0;
        /// <summary>
        /// Matches the Windows socket value for IPv4 (AF_INET).
        /// </summary>
        private const Int32 addressIpv4 = 2;
        /// <summary>
        /// Matches the Windows socket value for IPv6 (AF_INET6). It is 23 on Windows, not the value
        /// used on other platforms.
        /// </summary>
        private const Int32 addressIpv6 = 23;

        // Data buffer and string size limits
        private const Int32 maxHostAddress = 64;
        /// <summary>
        /// These limits are buffer sizes for the StringBuilder and length arguments passed to the
        /// native calls. A StringBuilder given a smaller capacity than the length argument passed
        /// with it lets native code write past its end.
        /// </summary>
        private const Int32 maxHostName = 128;
        /// <summary>
        /// Also serves as the capacity for HttpGetServiceName output.
        /// </summary>
        private const Int32 maxServiceName = 128;
        /// <summary>
        /// Buffer length for HttpGetErrorString text.
        /// </summary>
        private const Int32 maxErrorString = 128;
        /// <summary>
        /// Buffer length for HttpGetResultString text.
        /// </summary>
        private const Int32 maxResultString = 1024;
        /// <summary>
        /// Buffer length for HttpGetVersionString text.
        /// </summary>
        private const Int32 maxVersionString = 64;
        /// <summary>
        /// Equal to the classic Windows MAX_PATH of 260 characters.
        /// </summary>
        private const Int32 maxFilePath = 260;
        /// <summary>
        /// Header names and values get separate limits because HttpGetFirstHeader and
        /// HttpGetNextHeader take separate buffers and lengths for each.
        /// </summary>
        private const Int32 maxHeaderName = 256;
        /// <summary>
        /// Values may be much longer than names, so this buffer is 16 times maxHeaderName.
        /// </summary>
        private const Int32 maxHeaderValue = 4096;
        /// <summary>
        /// Count limit, not a character length.
        /// </summary>
        private const Int32 maxCookies = 32;
        /// <summary>
        /// Cookie name, value, path and domain are each returned into their own buffer with its own
        /// length argument.
        /// </summary>
        private const Int32 maxCookieName = 256;
        private const Int32 maxCookieValue = 1024;
        private const Int32 maxCookiePath = 512;
        private const Int32 maxCookieDomain = 128;
        /// <summary>
        /// Lower and upper bounds for a URL buffer. The maximum is five times the minimum: 5120 = 5
        /// * 1024.
        /// </summary>
        private const Int32 minUrlLength = 1024;
        /// <summary>
        /// Upper bound used for URL buffers such as HttpCreateUrl, HttpGetResourceUrl and
        /// HttpGetRedirectUrl output.
        /// </summary>
        private const Int32 maxUrlLength = 5120;
        /// <summary>
        /// Buffer length for HttpGetDefaultUserAgent.
        /// </summary>
        private const Int32 maxUserAgent = 1024;

        // Default I/O buffer size
        private const Int32 defBufferSize = 8192;

        // Default I/O timeout
        private const Int32 defTimeout = 20;

        // Synchronous event callback message numbers
        private const UInt32 eventMessage = 0x8101;

        // Character sets
        private const Int32 cpACP = 0;      // Default client code page
        /// <summary>
        /// 65001 is the Windows code page identifier for UTF-8. cpACP (0) instead selects the
        /// system's active ANSI code page, so results vary by machine.
        /// </summary>
        private const Int32 cpUTF8 = 65001; // Unicode UTF-8 code page

        // Error value that is returned by functions
        private const Int32 httpError = -1;

        // HTTP address family constants
        private const UInt32 httpAddressAny = 0x00000000;    // Address family is not specified
        /// <summary>
        /// All bits set, which is distinct from httpAddressAny (0). The first means "do not set a
        /// family"; the second means "any family".
        /// </summary>
        private const UInt32 httpAddressNone = 0xFFFFFFFF;   // No address family will be set

        // HTTP protocol version constants
        private const UInt32 httpVersion09   = 9;            // HTTP/0.9
        /// <summary>
        /// Versions from 1.0 up put the major number in the high 16 bits and the minor number in
        /// the low 16 bits. For example, 0x00010001 is 1.1 and 0x00020000 is 2.0. httpVersion09 is
        /// plain 9 and does not follow that layout.
        /// </summary>
        private const UInt32 httpVersion10   = 0x00010000;   // HTTP/1.0
        private const UInt32 httpVersion11   = 0x00010001;   // HTTP/1.1
        private const UInt32 httpVersion20   = 0x00020000;   // HTTP/2.0

        // HTTP client option enumeration
        private const UInt32 httpOptionNone        = 0x00000000;   // No client options
        /// <summary>
        /// Option values are single bits, so they are combined with bitwise OR. Each new option
        /// needs a bit not already used here.
        /// </summary>
        private const UInt32 httpOptionNocache     = 0x00000001;   // Do not cache resources returned by the server
        private const UInt32 httpOptionKeepAlive   = 0x00000002;   // Keep the connection alive
        private const UInt32 httpOptionRedirect    = 0x00000004;   // Automatically redirect to new URI
        private const UInt32 httpOptionProxy       = 0x00000008;   // Connection is using proxy server
        private const UInt32 httpOptionErrorData   = 0x00000010;   // Store error data to local buffer or file
        private const UInt32 httpOptionTunnel      = 0x00000400;   // Data tunnel through proxy server
        private const UInt32 httpOptionTrustedSite = 0x00000800;   // Connecting site is trusted
        private const UInt32 httpOptionSecure      = 0x00001000;   // Connection will be secured
        /// <summary>
        /// Bit 0x8000, set alongside httpOptionSecure (0x1000) when fallback is wanted.
        /// </summary>
        private const UInt32 httpOptionSecureFallback = 0x00008000;// Client may fallback if negotiation fails
        private const UInt32 httpOptionPreferIPv6  = 0x00040000;   // Prefer IPv6 if available
        private const UInt32 httpOptionFreeThread  = 0x00080000;   // Application is free threaded
        private const UInt32 httpOptionHiResTimer  = 0x00100000;   // Enable high resolution read/write timer
        /// <summary>
        /// Default equals httpOptionNone: no option bits set.
        /// </summary>
        private const UInt32 httpOptionDefault     = 0x00000000;

        // HTTP proxy types
        private const Int32 httpProxyNone    = 0;    // Direct connection, no proxy
        private const Int32 httpProxyCern    = 1;    // CERN or HTTP proxy
        private const Int32 httpProxyTunnel  = 2;    // SOCKS 4.0 tunneling proxy
        private const Int32 httpProxyWindows = 3;    // Use Microsoft Internet Explorer proxy settings
        /// <summary>
        /// 255 lies outside the 0 to 3 range of the named types.
        /// </summary>
        private const Int32 httpProxyOther   = 255;  // Other proxy server type
        /// <summary>
        /// The default proxy type uses the system proxy settings rather than a direct connection.
        /// </summary>
        private const Int32 httpProxyDefault = httpProxyWindows;

        // HTTP client authentication methods
        private const UInt32 httpAuthNone        = 0;   // Do not attempt authentication
        private const UInt32 httpAuthBasic       = 1;   // Basic authentication
        private const UInt32 httpAuthDigest      = 2;   // Use Digest (MD5) authentication
        private const UInt32 httpAuthNTLM        = 3;   // Use NTLM authentication
        private const UInt32 httpAuthBearer      = 4;   // Use Bearer authentication

        // HTTP headers type
        private const UInt32 httpHeadersRequest  = 0;   // request headers
        /// <summary>
        /// Selects the response header set. httpHeadersRequest (0) selects the request set in
        /// HttpDeleteHeaders, HttpGetFirstHeader and HttpGetNextHeader.
        /// </summary>
        private const UInt32 httpHeadersResponse = 1;   // response headers

        // Preferred document content types returned by the server
        private const UInt32 httpContentUnknown   = 0;  // Content type is not recognized
        private const UInt32 httpContentBinary    = 1;  // Content is binary
        private const UInt32 httpContentText      = 2;  // Content is text (HTML, plain, etc.)
        private const UInt32 httpContentAudio     = 3;  // Content is audio stream
        private const UInt32 httpContentImage     = 4;  // Content is image stream (GIF, JPEG, etc.)
        private const UInt32 httpContentMessage   = 5;  // Content is electronic message
        private const UInt32 httpContentMultipart = 6;  // Content contains attachments
        private const UInt32 httpContentVideo     = 7;  // Content is video stream
        private const UInt32 httpContentFont      = 8;  // Content is font resource
        private const UInt32 httpContentModel     = 9;  // Content is model resource

        // Data transfer options
        private const UInt32 httpTransferDefault  = 0x00000000; // Default transfer mode
        /// <summary>
        /// Transfer options are bit flags and may be combined with OR.
        /// </summary>
        private const UInt32 httpTransferConvert  = 0x00000001; // Convert text resource data
        private const UInt32 httpTransferCompress = 0x00000002; // Request content be compressed
        /// <summary>
        /// Same bit value (0x4) as httpPostErrorData.
        /// </summary>
        private const UInt32 httpTransferErrorData= 0x00000004; // Data is returned on error
        /// <summary>
        /// 0x1000 keeps this flag clear of the low option bits.
        /// </summary>
        private const UInt32 httpTransferUnicode  = 0x00001000; // Convert Unicode resource data

        // HTTP data transfer encoding enumeration
        private const Int32 httpPostDefault   = 0x00000000;   // Encode data using recommended encoding type
        /// <summary>
        /// Post options are bit flags. httpPostErrorData shares the value 0x4 with
        /// httpTransferErrorData.
        /// </summary>
        private const Int32 httpPostConvert   = 0x00000001;   // Convert data to specified character encoding
        private const Int32 httpPostMultipart = 0x00000002;   // Encode as multipart/formdata MIME attachments
        private const Int32 httpPostErrorData = 0x00000004;   // Store error data to local buffer or file

        // HTTP client submit form methods
        private const Int32 httpMethodDefault = 0;
        private const Int32 httpMethodGet     = 1;
        private const Int32 httpMethodPost    = 2;
        /// <summary>
        /// Aliases: the default submit method is httpMethodDefault (0). The convert submit flag
        /// reuses httpPostConvert (1), so the two must stay numerically equal.
        /// </summary>
        private const Int32 httpSubmitDefault = httpMethodDefault;
        /// <summary>
        /// Same value as httpPostConvert by definition.
        /// </summary>
        private const Int32 httpSubmitConvert = httpPostConvert;

        // HTTP form data encoding methods
        private const Int32 httpFormDefault   = 0;
        /// <summary>
        /// The form encoding numbers (0 to 2) are a separate sequence from the httpPost flags.
        /// httpFormMultipart is 2, which happens to equal httpPostMultipart.
        /// </summary>
        private const Int32 httpFormEncoded   = 1;
        private const Int32 httpFormMultipart = 2;

        // HTTP resource encoding type
        private const Int32 httpEncodingNone   = 0; // No special encoding
        private const Int32 httpEncodingUrl    = 1; // URL encoding
        private const Int32 httpEncodingXml    = 2; // XML encoding
        private const Int32 httpEncodingJson   = 3; // JSON encoding
        private const Int32 httpEncodingUtf8   = 4; // UTF-8 (Unicode) encoding
        private const Int32 httpEncodingAnsi   = 5; // ANSI encoding
        private const Int32 httpEncodingXmlUrl = 6; // XML/URL encoding
        /// <summary>
        /// The default encoding type is URL encoding (1), not httpEncodingNone.
        /// </summary>
        private const Int32 httpEncodingDefault = httpEncodingUrl;

        // HTTP client service ports
        private const UInt32 httpServiceNone     = 0; // No service port is specified
        /// <summary>
        /// These are service selectors, not port numbers. 1 and 2 stand for ports 80 and 443, which
        /// are httpPortDefault and httpPortSecure.
        /// </summary>
        private const UInt32 httpServiceStandard = 1; // The standard HTTP service port (80)
        private const UInt32 httpServiceSecure   = 2; // The standard HTTP/SSL service port (443)

        // URL encode/decode options
        private const UInt32 httpUrlEncode   = 0x00000001;   // URL encode string
        /// <summary>
        /// Encode and decode are separate bits. httpUrlCollapse (0x4) can be ORed with either.
        /// </summary>
        private const UInt32 httpUrlDecode   = 0x00000002;   // URL decode string
        private const UInt32 httpUrlCollapse = 0x00000004;   // Collapse query parameters

        // HTTP client cookie flags
        private const UInt32 httpCookieSecure  = 1;          // This cookie will only be set for secure connections
        /// <summary>
        /// Cookie flags are bits, so a cookie can be both secure and session (value 3).
        /// </summary>
        private const UInt32 httpCookieSession = 2;          // Session cookie, do not persist when client disconnects

        // HTTP client task options
        private const UInt32 httpTaskDefault   = 0x00000000; // Default client task options
        /// <summary>
        /// Task state bits. Finished (0x4) is separate from active and suspended.
        /// </summary>
        private const UInt32 httpTaskActive    = 0x00000001; // Task is in an active state
        private const UInt32 httpTaskSuspended = 0x00000002; // Task is in suspended state
        private const UInt32 httpTaskFinished  = 0x00000004; // Background task has completed

        // Task scheduler priority
        private const Int32 httpPriorityBackground = 0;     // Priority lower than all other tasks
        private const Int32 httpPriorityLow        = 1;     // Priority lower than normal tasks
        private const Int32 httpPriorityNormal     = 2;     // Default task priority
        private const Int32 httpPriorityHigh       = 3;     // Priority higher than normal tasks
        private const Int32 httpPriorityCritical   = 4;     // Priority higher than any other task
        /// <summary>
        /// -1 falls below httpPriorityBackground (0), so any value outside 0 to 4 can be treated as
        /// invalid.
        /// </summary>
        private const Int32 httpPriorityInvalid    = -1;    // Prority value is invalid
        /// <summary>
        /// The default is the middle priority, Normal (2).
        /// </summary>
        private const Int32 httpPriorityDefault    = httpPriorityNormal;
        /// <summary>
        /// Lowest and Highest are aliases bounding the valid range: 0 to 4.
        /// </summary>
        private const Int32 httpPriorityLowest     = httpPriorityBackground;
        private const Int32 httpPriorityHighest    = httpPriorityCritical;

        // HTTP client event notification identifiers
        private const UInt32 httpEventConnect    = 0x00000001;   // Client has connected to host
        private const UInt32 httpEventDisconnect = 0x00000002;   // Client has disconnected from host
        private const UInt32 httpEventRead       = 0x00000004;   // Data is available to be read by client
        /// <summary>
        /// Event identifiers are single bits so they can be ORed into the mask passed to
        /// HttpEnableEventsEx.
        /// </summary>
        private const UInt32 httpEventWrite       = 0x00000008;   // Client can write data to the host
        private const UInt32 httpEventTimeout    = 0x00000010;   // Operation has timed out
        private const UInt32 httpEventCancel     = 0x00000020;   // Current blocking operation has been canceled
        private const UInt32 httpEventCommand    = 0x00000040;   // An invalid command has been sent
        private const UInt32 httpEventProgress   = 0x00000080;   // Progress update during data transfer
        private const UInt32 httpEventRedirect   = 0x00000100;   // Resource permanently moved to new URL
        /// <summary>
        /// All 32 bits set, which also covers any event bits not named here.
        /// </summary>
        private const UInt32 httpEventsAll       = 0xFFFFFFFF;   // Enable all event notifications
        /// <summary>
        /// 0xF = connect (0x1) | disconnect (0x2) | read (0x4) | write (0x8). It does not include
        /// timeout, cancel, command, progress or redirect.
        /// </summary>
        private const UInt32 httpEventsSocket    = 0x0000000F;   // Enable all socket event notifications

        //
        // Private instance variables
        //
        private bool m_bDisposed;
        /// <summary>
        /// Holds one of the httpAuth values (0 to 4).
        /// </summary>
        private UInt32 m_nAuthType;
        private bool m_bAuthenticated;
        private bool m_bAutoRedirect;
        private bool m_bAutoResolve;
        private bool m_bCompression;
        private bool m_bConnected;
        /// <summary>
        /// 64-bit to match the UInt64 output of HttpGetContentLengthEx, so lengths over 4 GB are
        /// not truncated.
        /// </summary>
        private UInt64 m_ulContentLength;
        private Int32 m_nCookies;
        private Int32 m_nFormMethod;
        private Int32 m_nFormType;
        private bool m_bInitialized;
        private bool m_bKeepAlive;
        private UInt32 m_dwLastError;
        private bool m_bLocalize;
        private UInt32 m_dwOptions;
        private Int32 m_nProxyPort;
        private Int32 m_nProxyType;
        private Int32 m_nRemotePort;
        private Int32 m_nResult;
        private bool m_bSecure;
        private UInt32 m_dwSecureProtocol;
        /// <summary>
        /// UInt32 to match the task identifiers taken and returned by the HttpTask functions,
        /// HttpGetTaskId and HttpEnumTasks.
        /// </summary>
        private UInt32 m_nTaskId;
        private bool m_bThrowError;
        private Int32 m_nTimeZone;
        private bool m_bTrace;
        private UInt32 m_dwTraceFlags;
        /// <summary>
        /// 64-bit so byte counts for transfers over 4 GB do not wrap.
        /// </summary>
        private UInt64 m_ulTransferBytes;
        private UInt32 m_dwTransferRate;
        private UInt32 m_dwTransferTime;
        private bool m_bUpdateHeaders;
        private Int32 m_nZoneId;
        private IEnumerator m_enumResponse;
        private ThreadingModel m_threadModel;
        /// <summary>
        /// Delegates handed to native code as callbacks must stay referenced from managed code for
        /// as long as native code may call them. Otherwise the garbage collector can reclaim them
        /// and the callback faults. These fields hold those references.
        /// </summary>
        private HttpEventDelegate m_eventHandler;
        /// <summary>
        /// Kept in a field for the same reason as m_eventHandler, for callbacks that run after the
        /// starting call returns.
        /// </summary>
        private HttpEventDelegate m_asyncHandler;

        // Public class instances
        public readonly CookieNameArray CookieName;
        public readonly CookieValueArray CookieValue;

        // Event handler delegates
        private EventHandler m_evtAccept;
        private OnCommandEventHandler m_evtCommand;
        private EventHandler m_evtConnect;
        private EventHandler m_evtDisconnect;
        private OnErrorEventHandler m_evtError;
        private OnProgressEventHandler m_evtProgress;
        private EventHandler m_evtRead;
        private OnRedirectEventHandler m_evtRedirect;
        private OnTaskBeginEventHandler m_evtTaskBegin;
        private OnTaskEndEventHandler m_evtTaskEnd;
        private OnTaskRunEventHandler m_evtTaskRun;
        private EventHandler m_evtTimeout;
        private EventHandler m_evtWrite;

        /// <summary>
        /// GlobalLock returns a pointer valid only until the matching GlobalUnlock. Each lock must
        /// be balanced with an unlock before GlobalFree releases the handle.
        /// </summary>
        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        /// <summary>
        /// Returns nonzero while the memory remains locked by other lock calls, and zero once the
        /// lock count reaches zero.
        /// </summary>
        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        /// <summary>
        /// Returns IntPtr.Zero on success and the handle itself on failure.
        /// </summary>
        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        /// <summary>
        /// Like GlobalFree, returns IntPtr.Zero on success and the original handle on failure.
        /// </summary>
        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr LocalFree(IntPtr hMem);

        /// <summary>
        /// RtlMoveMemory copies nLength bytes from lpSource into the managed array. The array must
        /// be at least that long or memory past it is overwritten. nLength is pointer-sized, so it
        /// is passed as IntPtr.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void CopyMemory([MarshalAs(UnmanagedType.LPArray)] byte[] lpDestination, IntPtr lpSource, IntPtr nLength);

        /// <summary>
        /// Same entry point as the byte array overload, but it copies into an HttpUrl structure.
        /// nLength must not exceed Marshal.SizeOf(typeof(HttpUrl)).
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void CopyMemory(ref HttpUrl lpDestination, IntPtr lpSource, IntPtr nLength);

        /// <summary>
        /// lstrcpynW copies at most nLength - 1 characters and always adds a terminator. The
        /// StringBuilder capacity must be at least nLength characters.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "lstrcpynW")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, int nLength);

        /// <summary>
        /// lstrlenW counts UTF-16 characters, excluding the terminator, and returns 0 for a null
        /// pointer.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "lstrlenW")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int StringLength(IntPtr lpszString);

        //
        // Class imports
        //

        // Convert a Unicode string to a multibyte code page
        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int WideCharToMultiByte(UInt32 CodePage, UInt32 dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string lpWideCharStr, int cchWideChar,
            [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder lpMultiByteStr, int cbMultiByte, IntPtr lpDefaultChar, IntPtr lpUsedDefaultChar);

        // Create a temporary window that can receive messages on this thread
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        // Destroy the specified window created by a previous call to CreateMessageWindow
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        // Disable tracing of network function calls
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3")]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDisableTrace();

        // Enable tracing of network function calls to a specified file
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpEnableTrace([MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile, UInt32 dwTraceFlags);

        // Return a description for the specified error code
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetErrorString(UInt32 dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, Int32 nMaxLength);

        // Return a string which identifies the current version of the library
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, Int32 nMaxLength);

        // Validate the runtime license key based on the product options
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref UInt32 lpdwOptions, ref UInt32 lpdwExpires);

        // Return the local time zone
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#8")]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 GetTimeZoneOffset();

        // Add a field to the current form request
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#474", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpAddFormField(IntPtr hForm, [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpFieldData, Int32 cbFieldData, UInt32 dwReserved);

        // Append a file to the current form request as a field value of type "file"
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#475", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpAddFormFile(IntPtr hForm, [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, UInt32 dwReserved);

        // Asynchronously connect to the specified resource using the HTTP protocol
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#481", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpAsyncConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, UInt32 nRemotePort, UInt32 nTimeout,
            UInt32 dwOptions, UInt32 dwVersion, IntPtr lpCredentials, IntPtr hEventWnd, UInt32 uEventMsg);

        // Asynchronously download a resource to the client and invoke the callback method when finished
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#482", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            IntPtr lpvBuffer, ref UInt32 lpdwLength, UInt32 dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Asynchronously download a resource to a file and invoke the callback method when finished
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#484", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, UInt32 dwOptions, UInt64 uiOffset, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Asynchronously submit a form request to the server by posting data to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#485", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncPostData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            IntPtr lpvBuffer, UInt32 cbBuffer, IntPtr lpvResult, ref UInt32 lpcbResult, UInt32 dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Asynchronously submit a form request to the server by posting JSON data to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#486", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncPostJson(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszJsonData, IntPtr lpvResult, ref UInt32 lpcbResult, UInt32 dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Asynchronously submit a form request to the server by posting XML data to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#487", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncPostXml(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszXmlData, IntPtr lpvResult, ref UInt32 lpcbResult, UInt32 dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Asynchronously connect to the specified resource through a proxy server and using the HTTP protocol
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#488", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpAsyncProxyConnect(UInt32 idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, UInt32 nProxyPort,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
            UInt32 nRemotePort, UInt32 nTimeout, UInt32 dwOptions, UInt32 dwVersion, IntPtr lpCredentials, IntPtr hEventWnd, UInt32 uEventMsg);

        // Asynchronously upload a resource to a server by storing the content at the specified resource location
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#489", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            IntPtr lpvBuffer, UInt32 dwLength, UInt32 dwReserved, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Asynchronously upload a file to a server by storing the content at the specified resource location
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#491", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, UInt32 dwOptions, UInt64 uiOffset, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Asynchronously submit a form request to a server using the specified HTTP form action and type
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#492", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAsyncSubmitForm(IntPtr hClient, IntPtr hForm, IntPtr lpvResult, ref UInt32 lpcbResult, UInt32 dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

        // Attach the client handle to the specified thread
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#493", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpAttachThread(IntPtr hClient, UInt32 dwThreadId);

        // Authenticate the current client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#495", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpAuthenticate(IntPtr hClient, UInt32 idMethod, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

        // Cancel the current blocking socket operation
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#496", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpCancel(IntPtr hClient);

        // Clear all fields for the specified form object
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#499", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpClearForm(IntPtr hForm);

        // Close the file currently opened by the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#502", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpCloseFile(IntPtr hClient);

        // Send an arbitrary command to the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#503", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpCommand(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpParameter, Int32 cbParameter, UInt32 dwReserved);

        /// <summary>
        /// Second binding of ordinal #503. Passing IntPtr.Zero here sends no parameter block, which
        /// the byte array overload cannot express. Both declarations bind the same export, so their
        /// parameter lists must stay in step.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#503", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpCommand(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            IntPtr lpParameter, Int32 cbParameter, UInt32 dwReserved);

        // Connect to the specified resource using the HTTP protocol
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#505", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, UInt32 nRemotePort,
            UInt32 nTimeout, UInt32 dwOptions, UInt32 dwVersion, IntPtr lpCredentials);

        /// <summary>
        /// Takes one URL string in place of separate host and port, plus the timeout and options.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#504", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpConnectUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, UInt32 nTimeout, UInt32 dwOptions);

        // Allocate a new file on a local system using the specified name and file dimensions
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#506", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpCreateFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, UInt32 dwLength, UInt32 dwOffset);

        // Allocate a new file on a local system using the specified name and file dimensions
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#507", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpCreateFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, UInt32 dwOptions, UInt64 uiLength, UInt64 uiOffset);

        // Allocate an instance of an HTTP form object and assigns it an object handle
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#508", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpCreateForm([MarshalAs(UnmanagedType.LPWStr)] string lpszFormAction, UInt32 nFormMethod, UInt32 nFormType, UInt32 dwReserved);

        // Allocate and initialize a security credentials structure for the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#509", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int HttpCreateSecurityCredentials(UInt32 dwProtocol, UInt32 dwOptions, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName, IntPtr lpvReserved, ref IntPtr lppCredentials);

        // Create a URL using the value of the URL structure
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#511", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpCreateUrl(ref HttpUrl lpHttpUrl, UInt32 dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszURL, UInt32 nMaxLength);

        // Delete a file on the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#514", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDeleteFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

        // Delete a field from the specified form object
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#515", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDeleteFormField(IntPtr hForm, [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName);

        // Delete all headers associated with the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#516", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDeleteHeaders(IntPtr hClient, UInt32 nHeaderType);

        // Delete the security credentials for the client and invalidate the security context
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#517", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void HttpDeleteSecurityCredentials(ref IntPtr lppCredentials);

        // Clear all fields for the specified form object and free memory allocated for the form object
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#522", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDestroyForm(IntPtr hForm);

        // Disable notification events for this client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#523", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDisableEvents(IntPtr hClient);

        // Disconnect from the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#524", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDisconnect(IntPtr hClient);

        // Download a file from the server, specified by URL, to the local system
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#526", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, UInt32 nTimeout,
            UInt32 dwOptions, ref HttpTransferStatus lpStatus, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

        /// <summary>
        /// Ex form: fills HttpTransferStatusEx instead of HttpTransferStatus. The structure passed
        /// must match the entry point, #527 here versus #526.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#527", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpDownloadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL,
            UInt32 nTimeout, UInt32 dwOptions, ref HttpTransferStatusEx lpStatusEx, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

        // Enable or disable data compression for the current client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#530", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpEnableCompression(IntPtr hClient, Int32 bEnable);

        // Enable event notification for this client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#531", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpEnableEvents(IntPtr hClient, IntPtr hEventWnd, UInt32 uEventMsg);

        // Enable or disable event notification for this client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#532", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, UInt32 uEventMsg, UInt32 uEventMask);

        // Enumerate the background tasks created by the application
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#535", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpEnumTasks([MarshalAs(UnmanagedType.LPArray)] UInt32[] lpTasks, Int32 nMaxTasks, UInt32 dwOptions);

        // Convert a binary Internet address to a string
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#537", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, Int32 nMaxLength);

        // Disable or enable event notification for this client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#538", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpFreezeEvents(IntPtr hClient, Int32 bFreeze);

        // Convert a string to a binary Internet address
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#540", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, Int32 nAddressFamily, ref InternetAddress lpAddress);

        // Return detailed cookie attributes
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#568", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieValue,
            Int32 nCookieValue, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookiePath, Int32 nCookiePath, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieDomain, Int32 nCookieDomain,
            ref SystemTime lpstCookieExpires, ref UInt32 lpdwCookieFlags);

        /// <summary>
        /// Second binding of ordinal #568 with IntPtr in place of the path, domain, expiry and
        /// flags outputs. This lets IntPtr.Zero be passed when only the cookie value is wanted.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#568", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieValue,
            Int32 nCookieValue, IntPtr lpszCookiePath, Int32 nCookiePath, IntPtr lpszCookieDomain, Int32 nCookieDomain,
            IntPtr lpstCookieExpires, IntPtr lpdwCookieFlags);

        // Read data from the server using the HTTP protocol
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#569", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, ref UInt32 lpdwLength, UInt32 dwOptions);

        /// <summary>
        /// Second binding of #569 that returns a memory handle through hgblBuffer instead of
        /// filling a caller array. The GlobalLock, GlobalUnlock and GlobalFree bindings above are
        /// declared for reading and releasing handles of this kind.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#569", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, ref IntPtr hgblBuffer, ref UInt32 lpdwLength, UInt32 dwOptions);

        // Return the type of encoding used on the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#572", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetEncodingType(IntPtr hClient);

        // Download a file from the server and store it to a local file
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#574", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, UInt32 dwOptions, UInt64 uiOffset);

        // Return the size of the file on the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#576", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetFileSizeEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref UInt64 lpFileSize);

        // Return the last modification time of the specified file
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#577", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetFileTime(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref SystemTime lpstFileTime, Int32 bLocalize);

        // Return the zone ID and host URL for the local file specified
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#578", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, ref UInt32 dwZoneId, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostUrl, Int32 nMaxLength);

        /// <summary>
        /// IntPtr overload of #578 so IntPtr.Zero can be passed when the host URL is not wanted.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#578", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, ref UInt32 dwZoneId, IntPtr lpszHostUrl, Int32 nMaxLength);

        // Return the active cookie name and value for the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#579", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpGetFirstCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszName, ref Int32 lpcchName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, ref Int32 lpcchValue);

        // Return the active header name and value for the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#580", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetFirstHeader(IntPtr hClient, UInt32 nHeaderType, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader, ref Int32 lpcchHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, ref Int32 lpcchValue);

        // Return the properties for the current form object
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#581", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetFormProperties(IntPtr hForm, ref HttpFormProperties lpFormProp);

        // Convert a host name or address to an Internet address
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#582", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, Int32 nAddressFamily, ref InternetAddress lpAddress);

        // Convert an Internet address to a host name
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#583", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetHostName(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, Int32 nMaxLength);

        // Return the last error code and reset the last error for the current thread
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#584", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpGetLastError();

        // Return the local address and port number for the specified client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#585", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetLocalAddress(IntPtr hClient, Int32 nAddressFamily, ref InternetAddress lpAddress, ref Int32 lpnPort);

        // Return the local host name for the system
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#586", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, Int32 nMaxLength);

        // Return the next cookie name and value for the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#587", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpGetNextCookie(IntPtr hClient, UInt32 dwCookie, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieName, ref Int32 lpnCookieName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieValue, ref Int32 lpnCookieValue);

        // Return the next header name and value for the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#588", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetNextHeader(IntPtr hClient, UInt32 nHeaderType, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader, ref Int32 lpcchHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, ref Int32 lpcchValue);

        // Return the value of a client socket option
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#589", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetOption(IntPtr hClient, UInt32 dwOption, ref Int32 lpbEnabled);

        // Return the priority assigned to a background task associated with the specified client connection
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#590", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetPriority(IntPtr hClient);

        // Return the request headers for the current client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#596", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetRequestHeader(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, Int32 cchValue);

        // Return a response header for the current client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#598", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetResponseHeader(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, Int32 cchValue);

        // Return the result code for the last client command and reset it to zero
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#599", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetResultCode(IntPtr hClient);

        // Return the result string for the last client command
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#600", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetResultString(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage, Int32 cchMessage);

        // Return security information for the current client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#601", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetSecurityInformation(IntPtr hClient, ref SecurityInfo lpSecurityInfo);

        // Return the zone ID for the system's Internet settings
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#602", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetSecurityZoneId([MarshalAs(UnmanagedType.LPWStr)] string lpszResource, ref UInt32 lpdwZoneId);

        // Return the service name associated with the standard port number
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#618", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetServiceName(Int32 nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, Int32 nMaxLength);

        // Return the standard port number associated with the service name
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#619", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

        // Return the current client status and activity
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#620", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetStatus(IntPtr hClient);

        // Return the error code for a background task
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#621", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpGetTaskError(UInt32 nTaskId);

        // Return the task ID for this client handle
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#623", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern UInt32 HttpGetTaskId(IntPtr hClient);

        // Return information about data transfer for a background task
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#624", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetTaskStatusEx(UInt32 nTaskId, UInt32 dwReserved, ref HttpTransferStatusEx lpStatusEx);

        // Return the timeout period for the specified client connection
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#626", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetTimeout(IntPtr hClient);

        // Return information about the current data transfer in progress
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#628", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetTransferStatusEx(IntPtr hClient, ref HttpTransferStatusEx lpStatusEx);

        // Initialize the library and validate the specified runtime license key
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#631", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, UInt32 dwReserved);

        // Determine if the client socket is in blocking mode
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#633", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpIsBlocking(IntPtr hClient);

        // Determine if the client is connected to the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#636", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpIsConnected(IntPtr hClient);

        // Determine if data is available to read by the client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#637", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpIsReadable(IntPtr hClient, UInt32 nTimeout, ref UInt32 lpdwAvail);

        // Determine if data can be written to the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#639", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpIsWritable(IntPtr hClient, UInt32 nTimeout);

        // Create a new file or open an existing file on the local system for writing
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#642", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpOpenFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, UInt32 dwOffset);

        /// <summary>
        /// Ex form takes an options word and a 64-bit offset, where HttpOpenFile takes a 32-bit
        /// offset.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#643", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpOpenFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, UInt32 dwOptions, UInt64 uiOffset);

        // Parse a URL and return it as an HttpUrl structure
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#644", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpParseUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, UInt32 dwOptions, ref IntPtr lpURL);

        // Submit a form request by posting data to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#646", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, UInt32 cbBuffer, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Same export (#646) returning the response as a memory handle in hgblResult instead of a
        /// fixed-size byte array.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#646", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, UInt32 cbBuffer, ref IntPtr hgblResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Third binding of #646: the request body is marshaled from a string as UTF-16. cbBuffer
        /// is passed through unchanged, so the caller must supply it in the unit the native call
        /// expects.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#646", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, UInt32 cbBuffer, ref IntPtr hgblResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        // Submit a form request by posting the contents of a file to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#647", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName, UInt32 dwOptions, UInt32 dwReserved);

        // Submit a form request to the server by posting JSON data to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#648", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostJson(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszJsonData, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Handle-returning binding of #648. Use it when the response size is not known in advance.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#648", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostJson(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszJsonData, ref IntPtr hgblResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        // Submit a form request to the server by posting text data to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#649", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostText(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszTextData, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Handle-returning binding of #649.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#649", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostText(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszTextData, ref IntPtr hgblResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Writes the result as text into a StringBuilder. lpcchResult is a character count, and
        /// nCodePage can be cpACP or cpUTF8.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#650", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostTextEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszTextData, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszResult, ref UInt32 lpcchResult, UInt32 nCodePage, UInt32 dwOptions);

        // Submit a form request to the server by posting XML data to the specified resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#651", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostXml(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszXmlData, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref uint lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Handle-returning binding of #651.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#651", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPostXml(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszXmlData, ref IntPtr hgblResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        // Connect to the specified resource through a proxy server and using the HTTP protocol
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#652", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr HttpProxyConnect(UInt32 idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, UInt32 nProxyPort,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
            UInt32 nRemotePort, UInt32 nTimeout, UInt32 dwOptions, UInt32 dwVersion, IntPtr lpCredentials);

        // Upload a resource to a server by storing the content at the specified resource location
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#653", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, UInt32 dwLength, UInt32 dwReserved);

        /// <summary>
        /// Ex form adds a response buffer (lpResult, lpcbResult) and options, which HttpPutData
        /// (#653) lacks.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#654", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPutDataEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, UInt32 cbBuffer, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Handle-returning binding of #654.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#654", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPutDataEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, UInt32 cbBuffer, ref IntPtr hgblpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        // Upload a file to a server by storing the content at the specified resource location
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#656", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, UInt32 dwOptions, UInt64 uiOffset);

        // Upload a resource to a server by storing the content at the specified resource location
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#657", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPutTextEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPWStr)] string lpszBuffer, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Bound by ordinal #645, so the managed name does not have to match the export name. Only
        /// the ordinal and signature matter.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#645", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPatchData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPatchData, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Handle-returning binding of #645.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#645", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpPatchData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPatchData, ref IntPtr hgblResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        // Read data from the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#658", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpRead(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, Int32 cbBuffer);

        // Register an event callback function for an HTTP client event
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#661", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpRegisterEvent(IntPtr hClient, UInt32 nEventId, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

        // Store a cookie name and value for the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#684", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieName, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieValue);

        // Set the default user-agent for all client applications
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#685", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetDefaultUserAgent([MarshalAs(UnmanagedType.LPWStr)] string lpszUserAgent);

        // Set the default security zone authenticated for the specified client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#686")]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetDefaultZoneId(IntPtr hClient, UInt32 dwZoneId);

        // Enable or disable data encoding for the specified client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#687", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetEncodingType(IntPtr hClient, Int32 nEncodingType);

        // Set the security zone information for the specified local file
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#688", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, UInt32 dwZoneId, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostUrl);

        /// <summary>
        /// IntPtr overload of #688, used to pass IntPtr.Zero for the host URL.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#688", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, UInt32 dwZoneId, IntPtr lpszHostUrl);

        // Set the properties for the specified form object
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#689", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetFormProperties(IntPtr hForm, ref HttpFormProperties lpFormProp);

        // Set the last error code for the current thread
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#690", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void HttpSetLastError(UInt32 dwError);

        // Set the value of a client socket option
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#691", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetOption(IntPtr hClient, UInt32 dwOption, Int32 bEnabled);

        // Set the priority of a background task associated with the specified client connection
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#692", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetPriority(IntPtr hClient, Int32 nPriority);

        // Set a request header for the current client session
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#693", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetRequestHeader(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader, [MarshalAs(UnmanagedType.LPWStr)] string lpszValue);

        // Set the timeout period for the specified client connection
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#702", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSetTimeout(IntPtr hClient, Int32 nTimeout);

        // Submit a form request to a server using the specified HTTP form action and type
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#703", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSubmitForm(IntPtr hClient, IntPtr hForm, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        /// <summary>
        /// Handle-returning binding of #703.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#703", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpSubmitForm(IntPtr hClient, IntPtr hForm, ref IntPtr hgblResult, ref UInt32 lpcbResult, UInt32 dwOptions);

        // Abort the specified background task
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#704", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpTaskAbort(UInt32 nTaskId, UInt32 dwMilliseconds);

        // Determine if a background task has finished performing its operation
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#705", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpTaskDone(UInt32 nTaskId);

        // Resume a task that has been suspended by the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#706", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpTaskResume(UInt32 nTaskId);

        // Suspend a task that is being performed in the background
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#707", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpTaskSuspend(UInt32 nTaskId);

        // Wait for the specified task to complete, fail or be canceled
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#708", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpTaskWait(UInt32 nTaskId, UInt32 dwMilliseconds, UInt32 dwReserved, ref UInt32 lpdwElapsed, ref UInt32 lpdwError);

        // Wait for one or more background tasks to complete, fail or be canceled
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#709", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpTaskWaitAll([MarshalAs(UnmanagedType.LPArray)] UInt32[] lpTasks, Int32 nTasks, UInt32 dwMilliseconds, UInt32 dwReserved);

        // Wait for any one of the specified background tasks to complete, fail or be canceled
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#710", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpTaskWaitAny([MarshalAs(UnmanagedType.LPArray)] UInt32[] lpTasks, Int32 nTasks, UInt32 dwMilliseconds, UInt32 dwReserved);

        // Uninitialize the class library and release any allocated resources
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#711", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void HttpUninitializeClass();

        // Upload a file from the local system to the server, specified by URL
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#714", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpUploadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, UInt32 nTimeout, UInt32 dwOptions, ref HttpTransferStatus lpStatus, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

        /// <summary>
        /// Ex form, which fills HttpTransferStatusEx. It must be paired with #715, not #714.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#715", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpUploadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, UInt32 nTimeout, UInt32 dwOptions, ref HttpTransferStatusEx lpStatusEx, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

        // Validate a location given a URL
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#716", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpValidateUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszUrl);

        // Verify that the contents of a local file match those of a resource that is referenced by a URL
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#717", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpVerifyFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, UInt32 dwReserved);

        // Write data to the server
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#718", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, Int32 cbBuffer);

        /// <summary>
        /// String overload of #718. The text is marshaled as UTF-16, and cbBuffer is passed
        /// unchanged, so it must match the unit the native side expects.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#718", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszBuffer, Int32 cbBuffer);

        // Return the default user-agent for all client applications
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#570", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetDefaultUserAgent([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszUserAgent, Int32 nMaxLength);

        // Return the default security zone for the specified client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#571")]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetDefaultZoneId(IntPtr hClient, ref UInt32 lpdwZoneId);

        // Return the URL of the current resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#597", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetResourceUrl(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszResourceUrl, Int32 nMaxLength);

        // Return the URL the resource was redirected to
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#595", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetRedirectUrl(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszRedirectUrl, Int32 nMaxLength);

        // Clear the headers associated with the client
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#500")]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpClearHeaders(IntPtr hClient);

        // Return the content length of the current resource
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#567")]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 HttpGetContentLengthEx(IntPtr hClient, ref UInt64 lpLength);

        #endregion
    }
}
