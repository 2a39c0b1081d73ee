/*
 * Wraps a native finger client library, imported by ordinal from an interop module, behind a
 * managed object with properties, events and Connect, Read and Disconnect methods. The constructor
 * initializes the library, reading an optional license key and thread model from attributes on the
 * calling assembly. The caller then sets host, port, user and options and calls Connect, which
 * opens a native session handle, registers FingerEventHandler as the native callback and sends the
 * user query. Read pulls data from that handle, and Disconnect, Reset, Uninitialize or Dispose
 * close the handle and any message window. Library failures go through Error, which records the
 * last error, raises OnCancel, OnTimeout or OnError, and throws FingerClientException when asked
 * to. Blocking sessions send the query inside Connect, while non-blocking ones use a message
 * window from the interop module and send it from the connect callback.
 */
using System;
using System.Text;
using System.Reflection;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace ValnoVan
{
	/// <summary>
	/// State lives in fields. m_hClient is the native session handle and equals invalidClient
	/// whenever no session is open; most members test it before calling the library. m_hWnd is the
	/// event message window and equals invalidWindow when none exists. Dispose releases both, plus
	/// tracing and library initialization, and the finalizer does the same through Dispose(false).
	/// </summary>
	public class FingerClient : IDisposable
	{
		#region Constants

		/// <summary>
		/// Well-known TCP port of the finger service. RemotePort starts at 0, so callers must pass
		/// this to Connect or assign it through RemotePort or RemoteService.
		/// </summary>
		public const int fingerPortDefault = 79;
		/// <summary>
		/// Has the same value as defTimeout and the initial m_nTimeout; Reset restores 20 as well.
		/// </summary>
		public const int fingerTimeout = 20;

		/// <summary>
		/// Native module that supplies the message-window and finger entry points below. They are
		/// bound by ordinal ("#n"), so each ordinal must match that module's exports.
		/// </summary>
		private const string INTEROP_MODULE = "ValnoVan8.Interop.dll";

		/// <summary>
		/// Sentinel kept in m_hClient when no native session exists. Connect also treats this value
		/// as a failed return from FingerAsyncConnect.
		/// </summary>
		private const int invalidClient = -1;
		/// <summary>
		/// Sentinel for m_hWnd. Blocking and Connect treat a CreateMessageWindow result equal to
		/// this value as failure.
		/// </summary>
		private const int invalidWindow = 0;

		/// <summary>
		/// Address-family arguments for the lookup calls. Every lookup starts with addressNone and
		/// switches to addressIpv6 when the IPv6-only bit is set in m_dwOptions.
		/// </summary>
		private const int addressNone = 0;
		private const int addressIpv4 = 2;
		private const int addressIpv6 = 23;

		/// <summary>
		/// Capacities for StringBuilder buffers. Each constant serves as both the builder capacity
		/// and the nMaxLength argument, so the length given to the native call equals the space
		/// allocated.
		/// </summary>
		private const int maxHostAddress = 64;
		private const int maxHostName = 128;
		private const int maxServiceName = 128;
		private const int maxErrorString = 128;
		private const int maxVersionString = 64;
		private const int maxFilePath = 260;
		private const int defBufferSize = 4096;
		private const int defTimeout = 20;

		/// <summary>
		/// Window message id handed to the library together with the message window in non-blocking
		/// mode.
		/// </summary>
		private const uint eventMessage = 0x8101;
		/// <summary>
		/// Failure return value of most int-returning library calls, compared against results
		/// throughout the class.
		/// </summary>
		private const int fingerError = -1;

		// Error values returned by the library carry this facility in the high word
		private const uint errorFacility = 0x80040000;

		/// <summary>
		/// Native option bits; m_dwOptions holds a combination of them. Only fingerOptionFreeThread
		/// and fingerOptionIpv6Only are tested in this class: the first mirrors ThreadModel, the
		/// second selects addressIpv6 for lookups.
		/// </summary>
		private const uint fingerOptionNone = 0x00000000;
		private const uint fingerOptionDefault = 0x00000000;
		private const uint fingerOptionIpv6Only = 0x00040000;
		private const uint fingerOptionFreeThread = 0x00080000;

		private const uint fingerSearchAny = 0;
		private const uint fingerSearchHandle = 1;
		private const uint fingerSearchName = 2;
		private const uint fingerSearchMailbox = 3;

		/// <summary>
		/// Native session states. FingerStatus repeats the same values, so Status can cast the
		/// library result directly.
		/// </summary>
		private const uint fingerStatusUnused = 0;
		private const uint fingerStatusIdle = 1;
		private const uint fingerStatusConnect = 2;
		private const uint fingerStatusRead = 3;
		private const uint fingerStatusWrite = 4;
		private const uint fingerStatusDisconnect = 5;

		/// <summary>
		/// Event bits are powers of two so they combine into a mask. fingerEventsSocket is 1|2|4|8
		/// = 0xF, the connect, disconnect, read and write bits. Connect registers ~0xF = 0xFFFFFFF0
		/// for blocking sessions and 0xFFFFFFFF for non-blocking ones.
		/// </summary>
		private const uint fingerEventConnect = 1;
		private const uint fingerEventDisconnect = 2;
		private const uint fingerEventRead = 4;
		private const uint fingerEventWrite = 8;
		private const uint fingerEventTimeout = 16;
		private const uint fingerEventCancel = 32;
		private const uint fingerEventsAll = 0xFFFFFFFF;
		private const uint fingerEventsSocket = 0x0000000F;

		#endregion // Constants

		#region Enumerations

		/// <summary>
		/// Low 16 bits of library error codes. A library error carries errorFacility in its high
		/// word, so errorInvalidHandle (10038, 0x2736) appears natively as 0x80042736. LastError
		/// and Fire_OnError mask with 0xFFFF to recover these values, and code that builds an error
		/// uses errorFacility | (uint)code.
		/// </summary>
		public enum ErrorCode
		{
			errorNone = 0,
			errorNotHandleOwner = 10001,
			errorFileNotFound = 10002,
			errorFileNotCreated = 10003,
			errorOperationCanceled = 10004,
			errorInvalidFileType = 10005,
			errorInvalidDevice = 10006,
			errorTooManyParameters = 10007,
			errorInvalidFileName = 10008,
			errorInvalidFileHandle = 10009,
			errorFileReadFailed = 10010,
			errorFileWriteFailed = 10011,
			errorOutOfMemory = 10012,
			errorAccessDenied = 10013,
			errorInvalidParameter = 10014,
			errorClipboardUnavailable = 10015,
			errorClipboardEmpty = 10016,
			errorFileEmpty = 10017,
			errorFileExists = 10018,
			errorEndOfFile = 10019,
			errorDeviceNotFound = 10020,
			errorDirectoryNotFound = 10021,
			errorInvalidbuffer = 10022,
			errorBufferTooSmall = 10023,
			errorNoHandles = 10024,
			errorOperationWouldBlock = 10035,
			errorOperationInProgress = 10036,
			errorAlreadyInProgress = 10037,
			errorInvalidHandle = 10038,
			errorInvalidAddress = 10039,
			errorInvalidSize = 10040,
			errorInvalidProtocol = 10041,
			errorProtocolNotAvailable = 10042,
			errorProtocolNotSupported = 10043,
			errorSocketNotSupported = 10044,
			errorInvalidOption = 10045,
			errorProtocolFamily = 10046,
			errorProtocolAddress = 10047,
			errorAddressInUse = 10048,
			errorAddressUnavailable = 10049,
			errorNetworkUnavailable = 10050,
			errorNetworkUnreachable = 10051,
			errorNetworkReset = 10052,
			errorConnectionAborted = 10053,
			errorConnectionReset = 10054,
			errorOutOfBuffers = 10055,
			errorAlreadyConnected = 10056,
			errorNotConnected = 10057,
			errorConnectionShutdown = 10058,
			errorOperationTimeout = 10060,
			errorConnectionRefused = 10061,
			errorHostUnavailable = 10064,
			errorHostUnreachable = 10065,
			errorTooManyProcesses = 10067,
			errorTooManyThreads = 10069,
			errorTooManySessions = 10070,
			errorInternalFailure = 10082,
			errorNetworkNotReady = 10091,
			errorInvalidVersion = 10092,
			errorNetworkNotInitialized = 10093,
			errorRemoteShutdown = 10101,
			errorInvalidHostName = 11001,
			errorHostNameNotFound = 11002,
			errorHostNameRefused = 11003,
			errorHostNameNotResolved = 11004,
			errorInvalidLicense = 12001,
			errorProductNotLicensed = 12002,
			errorNotImplemented = 12003,
			errorUnknownLocalhost = 12004,
			errorInvalidHostAddress = 12005,
			errorInvalidServicePort = 12006,
			errorInvalidServiceName = 12007,
			errorInvalidEventId = 12008,
			errorOperationNotBlocking = 12009,
			errorSecurityNotInitialized = 12101,
			errorSecurityContext = 12102,
			errorSecurityCredentials = 12103,
			errorSecurityCertificate = 12104,
			errorSecurityDecryption = 12105,
			errorSecurityEncryption = 12106,
			errorOperationNotSupported = 12201,
			errorInvalidProtocolVersion = 12202,
			errorNoServerResponse = 12203,
			errorInvalidServerResponse = 12204,
			errorUnexpectedServerResponse = 12205,
			errorServerTransactionFailed = 12206,
			errorServiceUnavailable = 12207,
			errorServiceNotReady = 12208,
			errorServerResyncFailed = 12209,
			errorInvalidProxyType = 12210,
			errorProxyRequired = 12211,
			errorInvalidProxyLogin = 12212,
			errorProxyResyncFailed = 12213,
			errorInvalidCommand = 12214,
			errorInvalidCommandParameter = 12215,
			errorInvalidCommandSequence = 12216,
			errorCommandNotImplemented = 12217,
			errorCommandNotAuthorized = 12218,
			errorCommandAborted = 12219,
			errorOptionNotSupported = 12220,
			errorRequestNotCompleted = 12221,
			errorInvalidUserName = 12222,
			errorInvalidPassword = 12223,
			errorInvalidAccount = 12224,
			errorAccountRequired = 12225,
			errorInvalidAuthenticationType = 12226,
			errorAuthenticationRequired = 12227,
			errorProxyAuthenticationRequired = 12228,
			errorAlreadyAuthenticated = 12229,
			errorAuthenticationFailed = 12230,
			errorNetworkAdapter = 12251,
			errorInvalidRecordType = 12252,
			errorInvalidRecordName = 12253,
			errorInvalidRecordData = 12254,
			errorConnectionOpen = 12255,
			errorConnectionClosed = 12256,
			errorConnectionPassive = 12257,
			errorConnectionFailed = 12258,
			errorInvalidSecurityLevel = 12259,
			errorCachedTLSRequired = 12260,
			errorDataReadOnly = 12261,
			errorDataWriteOnly = 12262,
			errorEndOfData = 12263,
			errorRemoteFileUnavailable = 12264,
			errorInsufficientStorage = 12265,
			errorStorageallocation = 12266,
			errorDirectoryExists = 12267,
			errorDirectoryEmpty = 12268,
			errorEndOfDirectory = 12269,
			errorUnknownDirectoryFormat = 12270,
			errorInvalidResource = 12271,
			errorResourceRedirected = 12272,
			errorResourceRestricted = 12273,
			errorResourceNotModified = 12274,
			errorResourceNotFound = 12275,
			errorResourceConflict = 12276,
			errorResourceRemoved = 12277,
			errorContentLengthRequired = 12278,
			errorRequestPrecondition = 12279,
			errorUnsupportedMediaType = 12280,
			errorInvalidContentRange = 12281,
			errorInvalidMessagePart = 12282,
			errorInvalidMessageHeader = 12283,
			errorInvalidMessageBoundary = 12284,
			errorNoFileAttachment = 12285,
			errorUnknownFileType = 12286,
			errorDataNotEncoded = 12287,
			errorDataNotDecoded = 12288,
			errorFileNotEncoded = 12289,
			errorFileNotDecoded = 12290,
			errorNoMessageText = 12291,
			errorInvalidCharacterSet = 12292,
			errorInvalidEncodingType = 12293,
			errorInvalidMessageNumber = 12294,
			errorNoReturnAddress = 12295,
			errorNoValidRecipients = 12296,
			errorInvalidRecipient = 12297,
			errorRelayNotAuthorized = 12298,
			errorMailboxUnavailable = 12299,
			errorMailboxReadOnly = 12300,
			errorMailboxNotSelected = 12301,
			errorInvalidMailbox = 12302,
			errorInvalidDomain = 12303,
			errorInvalidSender = 12304,
			errorMessageNotDelivered = 12305,
			errorEndOfMessageData = 12306,
			errorInvalidmessageSize = 12307,
			errorMessageNotCreated = 12308,
			errorNoMoreMailboxes = 12309,
			errorInvalidEmulationType = 12310,
			errorInvalidFontHandle = 12311,
			errorInvalidFontName = 12312,
			errorInvalidPacketSize = 12313,
			errorInvalidPacketData = 12314,
			errorInvalidPacketId = 12315,
			errorPacketTTLExpired = 12316,
			errorInvalidNewsGroup = 12317,
			errorNoNewsgroupSelected = 12318,
			errorEmptyNewsgroup = 12319,
			errorInvalidArticle = 12320,
			errorNoArticleSelected = 12321,
			errorFirstArticle = 12322,
			errorLastArticle = 12323,
			errorArticleExists = 12324,
			errorArticleRejected = 12325,
			errorArticleTransferFailed = 12326,
			errorArticlePostingDenied = 12327,
			errorArticlePostingFailed = 12328,
			errorInvalidDateFormat = 12329,
			errorFeatureNotSupported = 12330,
			errorInvalidFormHandle = 12331,
			errorInvalidFormAction = 12332,
			errorInvalidFormMethod = 12333,
			errorInvalidFormType = 12334,
			errorInvalidFormField = 12335,
			errorEmptyForm = 12336,
			errorMaximumConnections = 12337,
			errorThreadCreationFailed = 12338,
			errorInvalidThreadHandle = 12339,
			errorThreadTerminated = 12340,
			errorThreadDeadlock = 12341,
			errorInvalidClientMoniker = 12342,
			errorClientMonikerExists = 12343,
			errorServerInactive = 12344,
			errorServerSuspended = 12345,
			errorNoMessageStore = 12346,
			errorMessageStoreChanged = 12347,
			errorMessageNotFound = 12348,
			errorMessageDeleted = 12349,
			errorFileChecksumMismatch = 12350,
			errorFileSizeMismatch = 12351,
			errorInvalidFeedUrl = 12352,
			errorInvalidFeedFormat = 12353,
			errorInvalidFeedVersion = 12354,
			errorChannelEmpty = 12355,
			errorInvalidItemNumber = 12356,
			errorItemNotFound = 12357,
			errorItemEmpty = 12358,
			errorInvalidItemProperty = 12359,
			errorItemPropertyNotFound = 12360,
			errorInvalidChannelTitle = 12361,
			errorInvalidChannelLink = 12362,
			errorInvalidChannelDescription = 12363,
			errorInvalidItemText = 12364,
			errorInvalidItemLink = 12365,
			errorInvalidServiceType = 12366,
			errorServiceSuspended = 12367,
			errorServiceRestricted = 12368,
			errorInvalidProviderName = 12369,
			errorInvalidPhoneNumber = 12370,
			errorGatewayNotFound = 12371,
			errorMessageTooLong = 12372,
			errorInvalidProviderData = 12373,
			errorInvalidGatewayData = 12374,
			errorMultipleProviders = 12375,
			errorProviderNotFound = 12376,
			errorInvalidMessageService = 12377,
			errorInvalidMessageFormat = 12378,
			errorInvalidConfiguration = 12379,
			errorServerActive = 12380,
			errorServerPortBound = 12381,
			errorInvalidClientSession = 12382,
			errorClientNotIdentified = 12383,
			errorInvalidClientState = 12384,
			errorInvalidResultCode = 12385,
			errorCommandRequired = 12386,
			errorCommandDisabled = 12387,
			errorCommandSequence = 12388,
			errorCommandCompleted = 12389,
			errorInvalidProgramName = 12390,
			errorInvalidRequestHeader = 12391,
			errorInvalidVirtualHost = 12392,
			errorVirtualHostNotFound = 12393,
			errorTooManyVirtualHosts = 12394,
			errorInvalidVirtualPath = 12395,
			errorVirtualPathNotFound = 12396,
			errorTooManyVirtualPaths = 12397,
			errorInvalidTask = 12398,
			errorTaskActive = 12399,
			errorTaskQueued = 12400,
			errorTaskSuspended = 12401,
			errorTaskFinished = 12402,
		}

		/// <summary>
		/// Assembly-level attribute that the constructor and Initialize() read from the calling
		/// assembly to get a license key. The key is trimmed and null becomes an empty string, so
		/// LicenseKey never returns null.
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
		public class RuntimeLicenseAttribute : Attribute
		{
			private string m_strLicenseKey = String.Empty;

			/// <summary>
			/// Initializes a new instance of the <see cref="RuntimeLicenseAttribute"/> class.
			/// </summary>
			/// <param name="licenseKey">The run-time license key</param>
			public RuntimeLicenseAttribute(string licenseKey) {
				if (licenseKey != null)
					m_strLicenseKey = licenseKey.Trim();
			}

			/// <summary>
			/// Gets and sets the license key for the component
			/// </summary>
			/// <value>A string that specifies the license key. If no license key is defined, an
			/// empty string is returned.</value>
			public string LicenseKey {
				get {return m_strLicenseKey;}
				set {
					if (value == null)
						m_strLicenseKey = String.Empty;
					else
						m_strLicenseKey = value.Trim();
				}
			}
		}

		/// <summary>
		/// Assembly-level attribute giving the thread model for instances created from that
		/// assembly. The constructor and Reset cast its Model to ThreadingModel, which works
		/// because both enums use 0 and 1.
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
		public class ThreadModelAttribute : Attribute
		{
			public enum Model
			{
				SingleThread = 0,
				FreeThread = 1
			}

			private ThreadModelAttribute.Model m_threadModel;

			/// <summary>
			/// Initializes a new instance of the <see cref="ThreadModelAttribute"/> class.
			/// </summary>
			/// <param name="threadModel">The thread model</param>
			public ThreadModelAttribute(ThreadModelAttribute.Model threadModel) {
				// Any nonzero value, including one outside the enum such as (Model)5, is
				// normalized to FreeThread, so only the two defined values are ever stored. The
				// setter applies the same rule.
				m_threadModel = threadModel;
				if (m_threadModel != 0)
					m_threadModel = Model.FreeThread;
			}

			public ThreadModelAttribute.Model ThreadModel {
				get {return m_threadModel;}
				set {
					m_threadModel = value;
					if (m_threadModel != 0)
						m_threadModel = Model.FreeThread;
				}
			}
		}

		/// <summary>
		/// Payload for OnError. The fields are internal, so only Fire_OnError fills them, and it
		/// masks the code to its low 16 bits first.
		/// </summary>
		public class ErrorEventArgs : EventArgs
		{
			internal int m_nErrorCode;
			internal string m_strDescription = String.Empty;

			public ErrorEventArgs() {
			}

			public FingerClient.ErrorCode Error {
				get {return (FingerClient.ErrorCode)m_nErrorCode;}
			}

			public string Description {
				get {return m_strDescription;}
			}
		}

		public delegate void OnErrorEventHandler(object sender, FingerClient.ErrorEventArgs e);

		/// <summary>
		/// Public view of the option bits, with values matching the private fingerOption constants
		/// so Options can cast m_dwOptions both ways. Bits not named here, such as the IPv6-only
		/// bit, still pass through the cast unchanged.
		/// </summary>
		[Flags]
		public enum FingerOptions
		{
			optionNone = 0x00000000,
			optionDefault = 0x00000000,
			optionFreeThread = 0x00080000
		}

		/// <summary>
		/// Trace flag bits passed to FingerEnableTrace. traceInfo and traceDefault are both zero,
		/// so they add nothing when combined with other flags.
		/// </summary>
		[Flags]
		public enum TraceOptions
		{
			traceDefault = 0x00000000,
			traceInfo = 0x00000000,
			traceError = 0x00000001,
			traceWarning = 0x00000002,
			traceHexDump = 0x00000004,
			traceProcess = 0x00001000
		}

		public enum FingerStatus
		{
			statusUnused = 0,
			statusIdle = 1,
			statusConnect = 2,
			statusRead = 3,
			statusWrite = 4,
			statusDisconnect = 5
		}

		public enum ThreadingModel
		{
			modelSingleThread = 0,
			modelFreeThread = 1
		}

		#endregion // Enumerations

		#region Private Members

		/// <summary>
		/// Signature of the native event callback. Passing an instance to FingerRegisterEvent
		/// marshals it as a function pointer, so the delegate object must stay referenced for as
		/// long as the library may call it. m_eventHandler and the KeepAlive in Dispose provide
		/// that reference.
		/// </summary>
		private delegate void FingerEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);

		/// <summary>
		/// Marshaled address buffer: an address family plus a fixed 16-byte array, which fits an
		/// IPv6 address. ByValArray stores the array inline in the struct.
		/// </summary>
		private struct InternetAddress
		{
			public int ipFamily;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] ipNumber;
		}

		/// <summary>
		/// Same field order as the Win32 SYSTEMTIME structure (eight 16-bit fields), so native code
		/// can fill it.
		/// </summary>
		private struct SystemTime
		{
			public ushort wYear;
			public ushort wMonth;
			public ushort wDayOfWeek;
			public ushort wDay;
			public ushort wHour;
			public ushort wMinute;
			public ushort wSecond;
			public ushort wMilliseconds;
		}

		/// <summary>
		/// Native session handle. invalidClient means no session, and every teardown path writes
		/// invalidClient back.
		/// </summary>
		private IntPtr m_hClient = new IntPtr(invalidClient);
		/// <summary>
		/// Message window used only in non-blocking mode. Blocking or Connect creates it on demand;
		/// Disconnect, Uninitialize and Dispose destroy it.
		/// </summary>
		private IntPtr m_hWnd = new IntPtr(invalidWindow);

		/// <summary>
		/// Set by Dispose. Initialize checks it and throws ObjectDisposedException.
		/// </summary>
		private bool m_bDisposed = false;
		/// <summary>
		/// When true, setting HostName or HostAddress also runs the opposite lookup: name to
		/// address, or address to name.
		/// </summary>
		private bool m_bAutoResolve = false;
		private bool m_bBlocking = true;
		/// <summary>
		/// True once the user query has been sent. Connect sets it for blocking sessions and the
		/// connect callback sets it otherwise; Disconnect and the other teardown paths clear it.
		/// </summary>
		private bool m_bConnected = false;
		/// <summary>
		/// Tracks whether FingerInitializeClass has succeeded and not been undone. Trace changes
		/// are only stored until this is true.
		/// </summary>
		private bool m_bInitialized = false;

		private string m_strHostAddress = String.Empty;
		private string m_strHostName = String.Empty;
		private string m_strLastError = String.Empty;

		/// <summary>
		/// Full native error value, facility high word included. Public properties expose only the
		/// low 16 bits.
		/// </summary>
		private uint m_dwLastError = 0;
		/// <summary>
		/// Native option bits for the next Connect. Address lookups also check this field for the
		/// IPv6-only bit.
		/// </summary>
		private uint m_dwOptions = 0;

		private int m_nRemotePort = 0;
		private int m_nTimeout = 20;
		/// <summary>
		/// Decides whether Error(uint) and Error() throw after raising events. RaiseError ignores
		/// it and always throws when an error is present.
		/// </summary>
		private bool m_bThrowError = false;

		private bool m_bTrace;
		private string m_strTraceFile = String.Empty;
		private uint m_dwTraceFlags = 0;
		private string m_strUserName = String.Empty;
		private string m_strVersion = String.Empty;
		/// <summary>
		/// The Options and ThreadModel setters keep this in step with the fingerOptionFreeThread
		/// bit of m_dwOptions.
		/// </summary>
		private FingerClient.ThreadingModel m_threadModel;
		/// <summary>
		/// Holds the callback delegate registered with the library, so the garbage collector cannot
		/// reclaim it while the session can still call back.
		/// </summary>
		private FingerClient.FingerEventDelegate m_eventHandler = null;

		#endregion // Private Members

		#region Interop Methods

		/// <summary>
		/// Kernel32 memory and string helpers. CopyString binds the ANSI lstrcpynA, which copies at
		/// most nLength characters including the terminator.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "GlobalLock"), SuppressUnmanagedCodeSecurity]
		private extern static IntPtr GlobalLock(IntPtr hMem);

		[DllImport("Kernel32.dll", EntryPoint = "GlobalUnlock"), SuppressUnmanagedCodeSecurity]
		private extern static int GlobalUnlock(IntPtr hMem);

		[DllImport("Kernel32.dll", EntryPoint = "GlobalFree"), SuppressUnmanagedCodeSecurity]
		private extern static IntPtr GlobalFree(IntPtr hMem);

		[DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory"), SuppressUnmanagedCodeSecurity]
		private extern static void CopyMemory(
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpDestination,
			IntPtr lpSource, uint dwLength);

		[DllImport("Kernel32.dll", EntryPoint = "lstrcpynA", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static IntPtr CopyString(StringBuilder lpszDest, IntPtr lpSource,
			int nLength);

		/// <summary>
		/// Interop entry points bound by ordinal. CharSet.Ansi marshals strings as ANSI, and
		/// BestFitMapping = false stops characters with no ANSI form from being swapped for
		/// look-alikes. Most int results signal failure with fingerError. ValidateLicense,
		/// FingerInitializeClass and FingerEnableTrace signal failure with zero, and the callers
		/// test them that way.
		/// </summary>
		[DllImport(INTEROP_MODULE, EntryPoint = "#1", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static IntPtr CreateMessageWindow();

		[DllImport(INTEROP_MODULE, EntryPoint = "#2", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static void DestroyMessageWindow(IntPtr hWnd);

		[DllImport(INTEROP_MODULE, EntryPoint = "#3", ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerDisableTrace();

		[DllImport(INTEROP_MODULE, EntryPoint = "#4", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerEnableTrace(string lpszTraceFile, uint dwTraceFlags);

		[DllImport(INTEROP_MODULE, EntryPoint = "#5", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetErrorString(uint dwError,
			StringBuilder lpszError, int nMaxLength);

		[DllImport(INTEROP_MODULE, EntryPoint = "#6", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetVersionString(StringBuilder lpszVersion, int nMaxLength);

		[DllImport(INTEROP_MODULE, EntryPoint = "#7", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int ValidateLicense(string lpszLicenseKey, ref uint lpdwOptions,
			ref uint lpdwExpires);

		[DllImport(INTEROP_MODULE, EntryPoint = "#62", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static IntPtr FingerAsyncConnect(string lpszRemoteHost, uint nRemotePort,
			uint nTimeout, uint dwOptions, IntPtr hEventWnd, uint uEventMsg);

		/// <summary>
		/// Returns uint rather than int; AttachThread treats 0xFFFFFFFF as failure.
		/// </summary>
		[DllImport(INTEROP_MODULE, EntryPoint = "#63", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static uint FingerAttachThread(IntPtr hClient, uint dwThreadId);

		[DllImport(INTEROP_MODULE, EntryPoint = "#64", CharSet = CharSet.Ansi, BestFitMapping = false, 
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerCancel(IntPtr hClient);

		[DllImport(INTEROP_MODULE, EntryPoint = "#65", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static IntPtr FingerConnect(string lpszRemoteHost, uint nRemotePort,
			uint nTimeout, uint dwOptions);

		[DllImport(INTEROP_MODULE, EntryPoint = "#66", CharSet = CharSet.Ansi, BestFitMapping = false, 
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerDisableEvents(IntPtr hClient);

		[DllImport(INTEROP_MODULE, EntryPoint = "#67", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerDisconnect(IntPtr hClient);

		[DllImport(INTEROP_MODULE, EntryPoint = "#68", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerEnableEvents(IntPtr hClient, IntPtr hEventWnd,
			uint uEventMsg);

		[DllImport(INTEROP_MODULE, EntryPoint = "#69", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerEnableEventsEx(IntPtr hClient, IntPtr hEventWnd,
			uint uEventMsg, uint uEventMask);
 
		[DllImport(INTEROP_MODULE, EntryPoint = "#70", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerFormatAddress(ref InternetAddress lpAddress,
			StringBuilder lpszAddress, int nMaxLength);

		[DllImport(INTEROP_MODULE, EntryPoint = "#71", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerFreezeEvents(IntPtr hClient, int bFreeze);

		[DllImport(INTEROP_MODULE, EntryPoint = "#72", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetAddress(string lpszAddress, int nAddressFamily,
			ref InternetAddress lpAddress);

		[DllImport(INTEROP_MODULE, EntryPoint = "#73", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetHostAddress(string lpszHostName, int nAddressFamily,
			ref InternetAddress lpAddress);

		[DllImport(INTEROP_MODULE, EntryPoint = "#74", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetHostName(ref InternetAddress lpAddress,
			StringBuilder lpszHostName, int nMaxLength);

		[DllImport(INTEROP_MODULE, EntryPoint = "#75", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static uint FingerGetLastError();

		[DllImport(INTEROP_MODULE, EntryPoint = "#76", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetLocalAddress(IntPtr hClient, int nAddressFamily,
			ref InternetAddress lpAddress, ref int lpnPort);

		[DllImport(INTEROP_MODULE, EntryPoint = "#77", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetLocalName(StringBuilder lpszHostName, int nMaxLength);

		[DllImport(INTEROP_MODULE, EntryPoint = "#78", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetServiceName(int nServicePort, StringBuilder lpszServiceName,
			int nMaxLength);

		[DllImport(INTEROP_MODULE, EntryPoint = "#79", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetServicePort(string lpszServiceName);

		[DllImport(INTEROP_MODULE, EntryPoint = "#80", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetStatus(IntPtr hClient);

		[DllImport(INTEROP_MODULE, EntryPoint = "#81", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerGetTimeout(IntPtr hClient);

		[DllImport(INTEROP_MODULE, EntryPoint = "#82", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerInitializeClass(string lpszRuntimeKey, uint dwOptions);

		[DllImport(INTEROP_MODULE, EntryPoint = "#83", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerIsBlocking(IntPtr hClient);

		[DllImport(INTEROP_MODULE, EntryPoint = "#84", CharSet = CharSet.Ansi, BestFitMapping = false, 
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerIsConnected(IntPtr hClient);

		[DllImport(INTEROP_MODULE, EntryPoint = "#85", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerIsReadable(IntPtr hClient, int nTimeout,
			ref uint lpdwAvail);

		[DllImport(INTEROP_MODULE, EntryPoint = "#86", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerRead(IntPtr hClient, byte[] lpBuffer, int cbBuffer);

		/// <summary>
		/// Registers lpfnEventProc for the events whose bits are set in nEventId. Connect passes a
		/// combined mask here, not a single id.
		/// </summary>
		[DllImport(INTEROP_MODULE, EntryPoint = "#87", CharSet = CharSet.Ansi, BestFitMapping = false, 
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerRegisterEvent(IntPtr hClient, uint nEventId,
			FingerClient.FingerEventDelegate lpfnEventProc, IntPtr dwParam);

		[DllImport(INTEROP_MODULE, EntryPoint = "#88", CharSet = CharSet.Ansi, BestFitMapping=false, 
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static void FingerSetLastError(uint dwError);

		[DllImport(INTEROP_MODULE, EntryPoint = "#89", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerSetTimeout(IntPtr hClient, int nTimeout);

		[DllImport(INTEROP_MODULE, EntryPoint = "#90", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static void FingerUninitializeClass();

		[DllImport(INTEROP_MODULE, EntryPoint = "#91", CharSet = CharSet.Ansi, BestFitMapping = false,
			ExactSpelling = true), SuppressUnmanagedCodeSecurity]
		private extern static int FingerUser(IntPtr hClient, string lpszUserName);

		#endregion // Interop Methods

		#region Internal Methods

		// Event handler delegate
		private void FingerEventHandler(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam)
		{
			// The library calls this with one event id at a time. Ids other than the four socket
			// events fall through the switch with no action. Connect registers the connect bit
			// only for non-blocking sessions, so the connect case is where those sessions send the
			// query. On success it marks the session connected, raises OnConnect and calls
			// FingerUser with the stored user name. A failed query or failed connect tears the
			// session down and reports through events only, never by throwing.
			switch (nEventId) {
				// Connect event
				case FingerClient.fingerEventConnect:
					// Connection request was sucessful
					if (dwError == 0) {
						// Connection is accepted...
						m_bConnected = true;

						// Fire OnConnect event notification...
						Fire_OnConnect();

						// Submit the user query...
						if (FingerUser(hClient, m_strUserName) == fingerError) {
							// The application has failed, cancel the blocking
							// connection and generate an exception
							dwError = FingerGetLastError();
							// The error is captured before Disconnect, which makes further library
							// calls, so the value reported is the one left by FingerUser.
							Disconnect();
							Error(dwError, false, true);
						}
					} else {
						// A nonzero dwError from the library means the connection attempt failed.
						// The handle and window are released and the error is reported without
						// throwing.
						Disconnect();
						Error(dwError, false, true);
					}
					break;

				// Disconnect event
				case FingerClient.fingerEventDisconnect:
					// Fire OnDisconnect event notification...
					Fire_OnDisconnect();
					break;

				// Read event
				case FingerClient.fingerEventRead:
					// Fire OnRead event notification...
					Fire_OnRead();
					break;

				// Write event
				case FingerClient.fingerEventWrite:
					// Fire OnWrite event notification...
					Fire_OnWrite();
					break;
			}
		}

		// Record the last error, fire the matching event and optionally throw an exception
		private void Error(uint dwError, bool bThrowError, bool bFireEvent)
		{
			// A zero dwError means "ask the library", so callers that just saw a failed call pass
			// 0 and the native last error is used. Example for the remap below: 0x80042736
			// (errorInvalidHandle) with m_hClient at invalidClient is stored as 0x80042749
			// (errorNotConnected).
			if (dwError != 0)
				m_dwLastError = dwError;
			else
				m_dwLastError = FingerGetLastError();

			// An invalid handle without an active session means the client is not connected
			if (m_dwLastError == (errorFacility | (uint)ErrorCode.errorInvalidHandle) &&
				m_hClient == new IntPtr(invalidClient))
				m_dwLastError = errorFacility | (uint)ErrorCode.errorNotConnected;

			// Cancel and timeout raise their own events instead of OnError. Every other nonzero
			// error is looked up as text and passed to OnError. A zero error raises nothing.
			if (bFireEvent == true && m_dwLastError != 0) {
				if (m_dwLastError == (errorFacility | (uint)ErrorCode.errorOperationCanceled)) {
					Fire_OnCancel();
				} else if (m_dwLastError == (errorFacility | (uint)ErrorCode.errorOperationTimeout)) {
					Fire_OnTimeout();
				} else {
					// This 256-character buffer is sized independently of maxErrorString, which
					// LastErrorString uses.
					StringBuilder strError = new StringBuilder(256);
					FingerGetErrorString(m_dwLastError, strError, 256);
					Fire_OnError(m_dwLastError, strError.ToString());
				}
			}

			// Throwing comes after the events, so listeners have already been told. The exception
			// carries the full value, facility word included.
			if (m_dwLastError != 0 && bThrowError == true)
				throw new FingerClientException((int)m_dwLastError);
		}

		/// <summary>
		/// Reports through events, and throws only when the ThrowError property is set.
		/// </summary>
		private void Error(uint dwError)
		{
			Error(dwError, m_bThrowError, true);
		}

		private void Error()
		{
			Error(0, m_bThrowError, true);
		}

		/// <summary>
		/// Used by property accessors: it always throws when an error is present and raises no
		/// events. With dwError 0 and a native last error of 0, it returns without throwing.
		/// </summary>
		private void RaiseError(uint dwError)
		{
			Error(dwError, true, false);
		}

		private void RaiseError()
		{
			Error(0, true, false);
		}

		/// <summary>
		/// Returns false and leaves dateTime untouched when the year, month or day is zero. If
		/// other fields are out of range, the DateTime constructor throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
		{
			if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
				return false;

			dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay,
				sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
			return true;
		}

		private bool ConvertSystemTime(ref SystemTime sysTime, ref string strTime)
		{
			if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
				return false;

			DateTime dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay,
				sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
			// "G" is the current culture's general date with long time pattern.
			strTime = dateTime.ToString("G");
			return true;
		}

		/// <summary>
		/// Each Fire_ helper checks for subscribers first, because invoking an event with no
		/// handlers would dereference null.
		/// </summary>
		private void Fire_OnCancel()
		{
			if (OnCancel != null)
				OnCancel(this, new EventArgs());
		}

		private void Fire_OnConnect()
		{
			if (OnConnect != null)
				OnConnect(this, new EventArgs());
		}

		private void Fire_OnDisconnect()
		{
			if (OnDisconnect != null)
				OnDisconnect(this, new EventArgs());
		}

		private void Fire_OnError(uint dwError, string strDescription)
		{
			if (OnError != null) {
				ErrorEventArgs e = new ErrorEventArgs();
				// Keeps only the low 16 bits, so 0x80042749 becomes 10057,
				// ErrorCode.errorNotConnected.
				e.m_nErrorCode = (int)dwError & 0xFFFF;
				e.m_strDescription = strDescription;
				OnError(this, e);
			}
		}

		private void Fire_OnRead()
		{
			if (OnRead != null)
				OnRead(this, new EventArgs());
		}

		private void Fire_OnTimeout()
		{
			if (OnTimeout != null)
				OnTimeout(this, new EventArgs());
		}

		private void Fire_OnWrite()
		{
			if (OnWrite != null)
				OnWrite(this, new EventArgs());
		}

		#endregion // Internal Methods

		#region Public Events

		/// <summary>
		/// Error raises OnCancel, OnTimeout and OnError; FingerEventHandler raises OnConnect,
		/// OnDisconnect, OnRead and OnWrite.
		/// </summary>
		public event EventHandler OnCancel;
		public event EventHandler OnConnect;
		public event EventHandler OnDisconnect;
		public event FingerClient.OnErrorEventHandler OnError;
		public event EventHandler OnRead;
		public event EventHandler OnTimeout;
		public event EventHandler OnWrite;

		#endregion // Public Events

		#region Public Properties

		public bool AutoResolve {
			get {return m_bAutoResolve;}
			set {m_bAutoResolve = value;}
		}

		/// <summary>
		/// The value is stored for the next Connect. With a live session it also switches the
		/// library's event delivery: false creates the message window if needed and enables window
		/// events, true disables them. If window creation or the native call fails, m_bBlocking
		/// keeps its old value.
		/// </summary>
		public bool Blocking {
			get {return m_bBlocking;}
			set {
				if (m_hClient != new IntPtr(invalidClient)) {
					IntPtr hEventWnd = IntPtr.Zero;
					uint uEventMsg = 0;

					if (value == false) {
						if (m_hWnd == new IntPtr(invalidWindow)) {
							m_hWnd = CreateMessageWindow();
							if (m_hWnd == new IntPtr(invalidWindow))
								return;
						}
						hEventWnd = m_hWnd;
						uEventMsg = eventMessage;
					}

					if (hEventWnd != IntPtr.Zero) {
						if (FingerEnableEvents(m_hClient, hEventWnd, uEventMsg) == fingerError) {
							RaiseError();
							return;
						}
					} else if (FingerDisableEvents(m_hClient) == fingerError) {
						RaiseError();
						return;
					}
				}
				m_bBlocking = value;
			}
		}

		/// <summary>
		/// Casts the native handle to int, so an absent session reads as -1.
		/// </summary>
		public int Handle {
			get {return (int)m_hClient;}
		}

		public string HostAddress {
			get {
				// Lookup on demand: only when no address is cached and a session exists is the
				// stored host name resolved, formatted and cached. A failed lookup leaves the
				// cache empty, so the next read tries again.
				if (m_strHostAddress.Length == 0 && m_hClient != new IntPtr(invalidClient)) {
					InternetAddress hostAddress = new InternetAddress();
					int nAddressFamily = addressNone;

					if ((m_dwOptions & fingerOptionIpv6Only) != 0)
						nAddressFamily = addressIpv6;

					if (FingerGetHostAddress(m_strHostName, nAddressFamily, ref hostAddress) != fingerError) {
						StringBuilder strAddress = new StringBuilder(maxHostAddress);
						FingerFormatAddress(ref hostAddress, strAddress, maxHostAddress);
						m_strHostAddress = strAddress.ToString();
					}
				}
				return m_strHostAddress;
			}
			// A blank value clears the cached address without touching HostName.
			set {
				string strAddress = value.Trim();
				if (strAddress.Length == 0) {
					m_strHostAddress = strAddress;
					return;
				}

				InternetAddress hostAddress = new InternetAddress();
				int nAddressFamily = addressNone;

				if ((m_dwOptions & fingerOptionIpv6Only) != 0)
					nAddressFamily = addressIpv6;

				// Only numeric addresses are accepted here, and a FingerGetAddress failure throws
				// through RaiseError. The library's formatted address is stored, and HostName is
				// cleared so it cannot name a different host. A reverse lookup refills HostName
				// when AutoResolve is set.
				if (FingerGetAddress(strAddress, nAddressFamily, ref hostAddress) == fingerError) {
					RaiseError();
					return;
				}

				StringBuilder strFormatted = new StringBuilder(maxHostAddress);
				FingerFormatAddress(ref hostAddress, strFormatted, maxHostAddress);
				m_strHostAddress = strFormatted.ToString();
				m_strHostName = String.Empty;

				if (m_bAutoResolve == true) {
					StringBuilder strHostName = new StringBuilder(maxHostName);
					FingerGetHostName(ref hostAddress, strHostName, maxHostName);
					m_strHostName = strHostName.ToString();
				}
			}
		}

		public string HostName {
			get {return m_strHostName;}
			// The value is first tried as a numeric address. If that parse fails, it is kept as a
			// name and the address is cleared, then forward-resolved when AutoResolve is set. If
			// it parses, it goes into HostAddress and HostName stays empty unless AutoResolve
			// fills it by reverse lookup.
			set {
				string strHostName = value.Trim();
				if (strHostName.Length == 0) {
					m_strHostName = strHostName;
					return;
				}

				InternetAddress hostAddress = new InternetAddress();
				int nAddressFamily = addressNone;

				if ((m_dwOptions & fingerOptionIpv6Only) != 0)
					nAddressFamily = addressIpv6;

				if (FingerGetAddress(strHostName, nAddressFamily, ref hostAddress) == fingerError) {
					// The value is a host name rather than an address
					m_strHostName = strHostName;
					m_strHostAddress = String.Empty;

					if (m_bAutoResolve == true &&
						FingerGetHostAddress(m_strHostName, nAddressFamily, ref hostAddress) != fingerError) {
						StringBuilder strAddress = new StringBuilder(maxHostAddress);
						FingerFormatAddress(ref hostAddress, strAddress, maxHostAddress);
						m_strHostAddress = strAddress.ToString();
					}
				} else {
					StringBuilder strAddress = new StringBuilder(maxHostAddress);
					FingerFormatAddress(ref hostAddress, strAddress, maxHostAddress);
					m_strHostAddress = strAddress.ToString();
					m_strHostName = String.Empty;

					if (m_bAutoResolve == true) {
						StringBuilder strResolved = new StringBuilder(maxHostName);
						FingerGetHostName(ref hostAddress, strResolved, maxHostName);
						m_strHostName = strResolved.ToString();
					}
				}
			}
		}

		public bool IsBlocked {
			// Asks the library only when a session exists; otherwise false.
			get {return m_hClient != new IntPtr(invalidClient) && FingerIsBlocking(m_hClient) != 0;}
		}

		public bool IsConnected {
			get {return m_bConnected;}
		}

		public bool IsInitialized {
			get {return m_bInitialized;}
		}

		public bool IsReadable {
			get {
				if (m_hClient != new IntPtr(invalidClient)) {
					uint dwAvail = 0;
					// A zero timeout makes this a poll. The available byte count it returns is
					// discarded.
					return FingerIsReadable(m_hClient, 0, ref dwAvail) != 0;
				}
				return false;
			}
		}

		public FingerClient.ErrorCode LastError {
			get {return (FingerClient.ErrorCode)(m_dwLastError & 0xFFFF);}
			// The setter goes through the library and reads back its last error, so the stored
			// value is whatever the library reports, facility bits included. The getter masks that
			// to the low 16 bits.
			set {
				FingerSetLastError((uint)value);
				m_dwLastError = FingerGetLastError();
			}
		}

		public string LastErrorString {
			get {
				// Rebuilt on every read. The fallback shows the low word: for example, 0x80042736
				// with no library text gives "Unknown error 10038".
				if (m_dwLastError == 0) {
					m_strLastError = String.Empty;
				} else {
					StringBuilder strError = new StringBuilder(maxErrorString);
					if (FingerGetErrorString(m_dwLastError, strError, maxErrorString) > 0)
						m_strLastError = strError.ToString();
					else
						m_strLastError = String.Format("Unknown error {0}", m_dwLastError & 0xFFFF);
				}
				return m_strLastError;
			}
		}

		public string LocalAddress {
			get {
				InternetAddress localAddress = new InternetAddress();
				int nLocalPort = 0;
				int nAddressFamily = addressNone;

				if ((m_dwOptions & fingerOptionIpv6Only) != 0)
					nAddressFamily = addressIpv6;

				// If the native query fails, RaiseError throws when a native error is recorded, so
				// formatting below normally runs only after a successful query.
				if (FingerGetLocalAddress(m_hClient, nAddressFamily, ref localAddress, ref nLocalPort) == fingerError)
					RaiseError();

				StringBuilder strAddress = new StringBuilder(maxHostAddress);
				FingerFormatAddress(ref localAddress, strAddress, maxHostAddress);
				return strAddress.ToString();
			}
		}

		public string LocalName {
			get {
				StringBuilder strHostName = new StringBuilder(maxHostName);
				// Needs no session; a failure throws through RaiseError.
				if (FingerGetLocalName(strHostName, maxHostName) == fingerError)
					RaiseError();
				return strHostName.ToString();
			}
		}

		public int LocalPort {
			get {
				int nLocalPort = 0;
				// Returns 0 when no session exists; otherwise returns the port from the same
				// local-address query that LocalAddress uses.
				if (m_hClient != new IntPtr(invalidClient)) {
					InternetAddress localAddress = new InternetAddress();
					int nAddressFamily = addressNone;

					if ((m_dwOptions & fingerOptionIpv6Only) != 0)
						nAddressFamily = addressIpv6;

					if (FingerGetLocalAddress(m_hClient, nAddressFamily, ref localAddress, ref nLocalPort) == fingerError)
						RaiseError();
				}
				return nLocalPort;
			}
		}

		public FingerClient.FingerOptions Options {
			get {return (FingerClient.FingerOptions)m_dwOptions;}
			set {
				// Every assignment also sets ThreadModel from the free-thread bit, keeping both
				// views of that bit in step.
				m_dwOptions = (uint)value;
				if ((m_dwOptions & fingerOptionFreeThread) == 0)
					m_threadModel = ThreadingModel.modelSingleThread;
				else
					m_threadModel = ThreadingModel.modelFreeThread;
			}
		}

		public int RemotePort {
			get {return m_nRemotePort;}
			set {
				// The port can change only while no session is open, and it must lie in 0 to
				// 65535. Either violation throws through RaiseError with the facility-tagged code
				// and leaves the port unchanged. Connect writes m_nRemotePort directly and skips
				// these checks.
				if (m_hClient != new IntPtr(invalidClient)) {
					RaiseError(errorFacility | (uint)ErrorCode.errorAlreadyConnected);
					return;
				}
				if (value < 0 || value > 65535) {
					RaiseError(errorFacility | (uint)ErrorCode.errorInvalidServicePort);
					return;
				}
				m_nRemotePort = value;
			}
		}

		public string RemoteService {
			get {
				string strService = String.Empty;
				// Ports outside 1 to 65535 give an empty name without calling the library.
				if (m_nRemotePort > 0 && m_nRemotePort < 65536) {
					StringBuilder strServiceName = new StringBuilder(maxServiceName);
					FingerGetServiceName(m_nRemotePort, strServiceName, maxServiceName);
					strService = strServiceName.ToString();
				}
				return strService;
			}
			set {
				// Translates a service name to its port through the library. fingerError throws
				// and leaves the port unchanged. Unlike the RemotePort setter, this path does not
				// refuse while a session is open.
				int nServicePort = FingerGetServicePort(value);
				if (nServicePort == fingerError) {
					RaiseError();
					return;
				}
				m_nRemotePort = nServicePort;
			}
		}

		public FingerClient.FingerStatus Status {
			get {
				int nStatus = 0;
				// Without a session this reports 0, statusUnused.
				if (m_hClient != new IntPtr(invalidClient))
					nStatus = FingerGetStatus(m_hClient);
				return (FingerClient.FingerStatus)nStatus;
			}
		}

		public FingerClient.ThreadingModel ThreadModel {
			get {return m_threadModel;}
			set {
				// Nonzero values collapse to modelFreeThread. The free-thread bit of m_dwOptions
				// is then set or cleared to match, the mirror image of the Options setter.
				m_threadModel = value;
				if (m_threadModel != 0)
					m_threadModel = ThreadingModel.modelFreeThread;

				switch (m_threadModel) {
					case ThreadingModel.modelSingleThread:
						m_dwOptions &= ~fingerOptionFreeThread;
						break;
					case ThreadingModel.modelFreeThread:
						m_dwOptions |= fingerOptionFreeThread;
						break;
				}
			}
		}

		public bool ThrowError {
			get {return m_bThrowError;}
			set {m_bThrowError = value;}
		}

		public int Timeout {
			get {return m_nTimeout;}
			set {
				// A live session gets the new timeout first. If that native call fails, the stored
				// timeout is not changed.
				if (m_hClient != new IntPtr(invalidClient) && FingerSetTimeout(m_hClient, value) == fingerError) {
					RaiseError();
					return;
				}
				m_nTimeout = value;
			}
		}

		public bool Trace {
			get {return m_bTrace;}
			set {
				// The flag is stored even before initialization so Initialize can start tracing
				// later. Once initialized, a failed FingerEnableTrace resets the flag to false.
				m_bTrace = value;
				if (m_bInitialized == false)
					return;

				if (m_bTrace == true) {
					if (FingerEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
						m_bTrace = false;
				} else {
					FingerDisableTrace();
				}
			}
		}

		public string TraceFile {
			get {return m_strTraceFile;}
			set {
				m_strTraceFile = value;
				// Before initialization or while tracing is off, the value is only stored; the
				// next Trace or Initialize applies it.
				if (m_bInitialized == false || m_bTrace == false)
					return;

				// Tracing is stopped and restarted so the new file takes effect. If the restart
				// fails, Trace becomes false.
				FingerDisableTrace();
				if (FingerEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
					m_bTrace = false;
			}
		}

		public FingerClient.TraceOptions TraceFlags {
			get {return (FingerClient.TraceOptions)m_dwTraceFlags;}
			set {
				m_dwTraceFlags = (uint)value;
				if (m_bInitialized == false || m_bTrace == false)
					return;

				// Same restart as TraceFile, so the new flags take effect immediately; a failed
				// restart turns Trace off.
				FingerDisableTrace();
				if (FingerEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
					m_bTrace = false;
			}
		}

		public string UserName {
			get {return m_strUserName;}
			// Trimmed on assignment. Connect uses this value when its userName argument is null.
			set {m_strUserName = value.Trim();}
		}

		public string Version {
			get {
				// Fetched from the library once and cached. An empty result is fetched again on
				// the next read.
				if (m_strVersion.Length == 0) {
					StringBuilder strVersion = new StringBuilder(maxVersionString);
					if (FingerGetVersionString(strVersion, maxVersionString) > 0)
						m_strVersion = strVersion.ToString();
				}
				return m_strVersion;
			}
		}

		#endregion // Public Properties

		#region Public Methods

		// Constructor
		public FingerClient()
		{
			m_hClient = new IntPtr(invalidClient);
			m_hWnd = new IntPtr(invalidWindow);
			m_bInitialized = false;

			// Check for any run-time licensing attributes and initialize the component.
			Assembly assembly = Assembly.GetCallingAssembly();

			// GetCallingAssembly resolves to the assembly whose code called this constructor, so
			// the license key and thread model come from the caller.
			RuntimeLicenseAttribute runtime = (RuntimeLicenseAttribute)
				Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute));

			string strLicense = String.Empty;
			uint nOptions, nExpires;

			if (runtime != null) {
				strLicense = runtime.LicenseKey;
				if (strLicense.Length > 0) {
					nOptions = 0;
					nExpires = 0;
					// A key that fails validation throws through RaiseError, so construction
					// fails. An empty key skips validation and is passed unchanged to
					// initialization.
					if (ValidateLicense(strLicense, ref nOptions, ref nExpires) == 0)
						RaiseError(errorFacility | (uint)ErrorCode.errorInvalidLicense);
				}
			}

			// Initialization failure does not throw. IsInitialized stays false, and Initialize can
			// be called later to try again.
			if (FingerInitializeClass(strLicense, FingerClient.fingerOptionNone) != 0)
				m_bInitialized = true;

			// Check what threading model has been specified for this assembly.
			ThreadModelAttribute threadModel = (ThreadModelAttribute)
				Attribute.GetCustomAttribute(assembly, typeof(ThreadModelAttribute));

			if (threadModel != null)
				m_threadModel = (FingerClient.ThreadingModel)threadModel.ThreadModel;

			// A free-thread model is carried into the option bits used by the next Connect.
			if (m_threadModel == ThreadingModel.modelFreeThread)
				m_dwOptions |= FingerClient.fingerOptionFreeThread;
		}

		// Destructor
		~FingerClient()
		{
			// The finalizer passes false, so the event delegate field is left alone while native
			// resources are released.
			Dispose(false);
		}

		// Dispose of all resources used by this object
		protected virtual void Dispose(bool disposing) {

			// Explicitly remove the event handler reference. A local copy keeps the delegate alive
			// until the session is closed.
			FingerClient.FingerEventDelegate eventHandler = m_eventHandler;
			// Only explicit disposal clears the field. The local copy above keeps the delegate
			// reachable through the KeepAlive below in both cases.
			if (disposing == true)
				m_eventHandler = null;

			// Make sure the object is only disposed once and the last error is reset
			if (m_bDisposed == true)
				return;

			// Teardown order: close the session (attaching the thread first, as every close path
			// does), destroy the message window, stop tracing, and undo library initialization
			// last.
			if (m_hClient != new IntPtr(invalidClient)) {
				FingerAttachThread(m_hClient, 0);
				FingerDisconnect(m_hClient);
				// Keeps the delegate reachable until after FingerDisconnect returns.
				GC.KeepAlive(eventHandler);
				m_hClient = new IntPtr(invalidClient);
			}

			if (m_hWnd != new IntPtr(invalidWindow)) {
				DestroyMessageWindow(m_hWnd);
				m_hWnd = new IntPtr(invalidWindow);
			}

			if (m_bTrace == true) {
				FingerDisableTrace();
				m_bTrace = false;
			}

			if (m_bInitialized == true) {
				FingerUninitializeClass();
				m_bInitialized = false;
			}

			// Clears the last error, and the flag set next makes later Dispose calls return early.
			m_dwLastError = 0;
			m_bDisposed = true;
		}

		// Dispose of all resources used by this object
		public void Dispose()
		{
			// Suppressing finalization after a full Dispose prevents a second teardown from the
			// finalizer.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public bool AttachThread()
		{
			// FingerAttachThread returns 0xFFFFFFFF on failure; any other value counts as success.
			// This is the same call, with thread id 0, that each close path makes before
			// FingerDisconnect.
			if (FingerAttachThread(m_hClient, 0) == 0xFFFFFFFF)
				return false;
			return true;
		}

		public void Cancel()
		{
			// A failure reports through Error(), which throws only when ThrowError is set.
			if (FingerCancel(m_hClient) == fingerError)
				Error();
		}

		public bool Connect(string hostName, int hostPort, string userName, int timeout, FingerClient.FingerOptions options)
		{
			// Sentinel arguments select the current property values: a null hostName (HostName, or
			// HostAddress if the name is blank), hostPort -1, a null userName, timeout -1, and
			// options cast from -1, which is 0xFFFFFFFF as a uint. For example, Connect(name)
			// passes -1, null, -1 and -1, so it uses RemotePort, UserName, Timeout and Options.
			uint dwOptions = (uint)options;
			IntPtr hEventWnd = IntPtr.Zero;
			uint uEventMsg = 0;
			uint dwEventMask = 0;

			// Use the current property values for any unspecified arguments
			if (hostName == null) {
				hostName = m_strHostName.Trim();
				if (hostName.Length == 0)
					hostName = m_strHostAddress.Trim();
			}

			if (hostPort == -1)
				hostPort = m_nRemotePort;

			if (userName == null)
				userName = m_strUserName.Trim();

			if (timeout == -1)
				timeout = m_nTimeout;

			if (dwOptions == 0xFFFFFFFF)
				dwOptions = m_dwOptions;

			// Close any existing session
			if (m_hClient != new IntPtr(invalidClient)) {
				// Closing first means one object never holds two native handles. The connected
				// flag is cleared along with the handle.
				FingerAttachThread(m_hClient, 0);
				FingerDisconnect(m_hClient);
				m_hClient = new IntPtr(invalidClient);
				m_bConnected = false;
			}

			// Non-blocking mode always gets a fresh message window. A creation failure is reported
			// as errorAccessDenied through Error, which throws only when ThrowError is set.
			if (m_bBlocking == false) {
				if (m_hWnd != new IntPtr(invalidWindow))
					DestroyMessageWindow(m_hWnd);

				m_hWnd = CreateMessageWindow();
				if (m_hWnd == new IntPtr(invalidWindow)) {
					Error(errorFacility | (uint)ErrorCode.errorAccessDenied);
					return false;
				}
				hEventWnd = m_hWnd;
				uEventMsg = eventMessage;
			}

			// Blocking sessions pass a zero window and message id here. A returned invalidClient
			// handle means the connect failed, and the native last error is reported.
			m_hClient = FingerAsyncConnect(hostName, (uint)hostPort, (uint)timeout, dwOptions, hEventWnd, uEventMsg);
			if (m_hClient == new IntPtr(invalidClient)) {
				Error();
				return false;
			}

			// Properties are updated only after a handle exists. Assigning through the HostName
			// setter rather than the field means a numeric address argument ends up in HostAddress
			// and any AutoResolve lookups run.
			HostName = hostName;
			m_nRemotePort = hostPort;
			m_nTimeout = timeout;
			m_dwOptions = dwOptions;
			m_strUserName = userName;

			// Blocking sessions only receive the non-socket events
			if (m_bBlocking == true)
				dwEventMask = ~fingerEventsSocket;
			else
				dwEventMask = fingerEventsAll;

			// The delegate is stored in m_eventHandler before registration, so the library's
			// function pointer has a referenced target for the life of the session. Blocking
			// sessions register 0xFFFFFFF0, leaving out the four socket bits; non-blocking ones
			// register every bit.
			m_eventHandler = new FingerClient.FingerEventDelegate(FingerEventHandler);
			if (FingerRegisterEvent(m_hClient, dwEventMask, m_eventHandler, IntPtr.Zero) == fingerError) {
				// The error is captured before Disconnect makes more library calls, then reported.
				// The FingerUser failure below follows the same pattern.
				uint dwError = FingerGetLastError();
				Disconnect();
				Error(dwError);
				return false;
			}

			// In blocking mode the user query is sent here and the session is marked connected at
			// once. In non-blocking mode both happen in FingerEventHandler when the connect event
			// arrives, so a true return only means the attempt started.
			if (m_bBlocking == true) {
				if (FingerUser(m_hClient, userName) == fingerError) {
					uint dwError = FingerGetLastError();
					Disconnect();
					Error(dwError);
					return false;
				}
				m_bConnected = true;
			}

			return true;
		}

		public bool Connect(string hostName, int hostPort, string userName)
		{
			// These overloads fill each unspecified argument with the -1 or null sentinel that the
			// full Connect resolves.
			return Connect(hostName, hostPort, userName, -1, (FingerClient.FingerOptions)(-1));
		}

		public bool Connect(string hostName, int hostPort, int timeout)
		{
			return Connect(hostName, hostPort, null, timeout, (FingerClient.FingerOptions)(-1));
		}

		public bool Connect(string hostName, int hostPort)
		{
			return Connect(hostName, hostPort, null, -1, (FingerClient.FingerOptions)(-1));
		}

		public bool Connect(string hostName)
		{
			return Connect(hostName, -1, null, -1, (FingerClient.FingerOptions)(-1));
		}

		public bool Connect()
		{
			return Connect(null, -1, null, -1, (FingerClient.FingerOptions)(-1));
		}

		public void Disconnect()
		{
			// Resets the session fields even when nothing was open, so repeated calls are
			// harmless. Host, port, user and options are kept for the next Connect.
			if (m_hClient != new IntPtr(invalidClient)) {
				FingerAttachThread(m_hClient, 0);
				FingerDisconnect(m_hClient);
			}

			if (m_hWnd != new IntPtr(invalidWindow))
				DestroyMessageWindow(m_hWnd);

			m_hClient = new IntPtr(invalidClient);
			m_hWnd = new IntPtr(invalidWindow);
			m_bConnected = false;
		}

		public bool Initialize(string licenseKey)
		{
			// Throws on a disposed object. A null key is treated as empty, and a non-empty key
			// must validate or the call fails with errorInvalidLicense, which throws only when
			// ThrowError is set.
			if (m_bDisposed == true)
				throw new ObjectDisposedException(GetType().FullName);

			if (licenseKey == null)
				licenseKey = String.Empty;

			if (licenseKey.Length > 0) {
				uint nOptions = 0;
				uint nExpires = 0;
				if (ValidateLicense(licenseKey, ref nOptions, ref nExpires) == 0) {
					Error(errorFacility | (uint)ErrorCode.errorInvalidLicense);
					return false;
				}
			}

			// Library initialization runs once. A later call with another key still validates that
			// key but does not initialize again.
			if (m_bInitialized == false) {
				if (FingerInitializeClass(licenseKey, fingerOptionNone) == 0) {
					Error();
					return false;
				}
				m_bInitialized = true;
			}

			// Starts tracing if Trace was set before initialization. A failed start turns Trace
			// off but does not fail Initialize.
			if (m_bTrace == true && FingerEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
				m_bTrace = false;

			return m_bInitialized;
		}

		public bool Initialize()
		{
			if (m_bDisposed == true)
				throw new ObjectDisposedException(GetType().FullName);

			// When already initialized, returns true without reading attributes. Otherwise the
			// license key comes from the attribute on the assembly that called this method.
			if (m_bInitialized == true)
				return true;

			Assembly assembly = Assembly.GetCallingAssembly();

			RuntimeLicenseAttribute runtime = (RuntimeLicenseAttribute)
				Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute));

			string strLicense = String.Empty;
			if (runtime != null)
				strLicense = runtime.LicenseKey;

			return Initialize(strLicense);
		}

		public int Read(byte[] buffer, int length)
		{
			// length must lie in 1 to buffer.Length, so the native read never writes past the
			// array; anything else gives errorInvalidParameter and -1. Otherwise the library's
			// byte count is returned, or -1 after a failure is reported.
			if (length < 1 || length > buffer.Length) {
				Error(errorFacility | (uint)ErrorCode.errorInvalidParameter);
				return -1;
			}

			int nResult = FingerRead(m_hClient, buffer, length);
			if (nResult == fingerError)
				Error();

			return nResult;
		}

		public int Read(byte[] buffer)
		{
			// An empty array gives length 0 and therefore errorInvalidParameter.
			return Read(buffer, buffer.Length);
		}

		public int Read(ref string buffer, int length)
		{
			if (length < 1) {
				Error(errorFacility | (uint)ErrorCode.errorInvalidParameter);
				return -1;
			}

			// Reads into a new array of the requested size and decodes it as ASCII, so bytes above
			// 127 become '?'. buffer receives only the nResult bytes read and is left unchanged on
			// failure.
			byte[] byteBuffer = new byte[length];
			int nResult = FingerRead(m_hClient, byteBuffer, length);
			if (nResult == fingerError) {
				Error();
				return -1;
			}

			buffer = new ASCIIEncoding().GetString(byteBuffer, 0, nResult);
			return nResult;
		}

		public int Read(ref string buffer)
		{
			// Reads up to defBufferSize, 4096 bytes.
			return Read(ref buffer, defBufferSize);
		}

		public void Reset()
		{
			// GetCallingAssembly here resolves to the assembly that called Reset, which then
			// supplies the thread model.
			Reset(Assembly.GetCallingAssembly());
		}

		private void Reset(Assembly assembly)
		{
			// Closes the session and stops tracing, then restores each setting to its field
			// default. m_bInitialized is left as it is, so Connect can be called again without
			// Initialize.
			if (m_hClient != new IntPtr(invalidClient)) {
				FingerAttachThread(m_hClient, 0);
				FingerDisconnect(m_hClient);
			}

			if (m_bTrace == true)
				FingerDisableTrace();

			m_hClient = new IntPtr(invalidClient);
			m_bAutoResolve = false;
			m_bBlocking = true;
			m_bConnected = false;
			m_strHostAddress = String.Empty;
			m_strHostName = String.Empty;
			m_dwLastError = 0;
			m_strLastError = String.Empty;
			m_dwOptions = 0;
			m_nRemotePort = 0;
			m_bThrowError = false;
			m_nTimeout = 20;
			m_bTrace = false;
			m_strTraceFile = String.Empty;
			m_dwTraceFlags = 0;
			m_strUserName = String.Empty;
			m_threadModel = ThreadingModel.modelSingleThread;
			// The delegate reference is dropped only after the session was closed above.
			m_eventHandler = null;

			// Check what threading model has been specified for this assembly.
			// The attribute is read from the assembly that called Reset or Uninitialize.
			ThreadModelAttribute threadModel = (ThreadModelAttribute)
				Attribute.GetCustomAttribute(assembly, typeof(ThreadModelAttribute));

			if (threadModel != null)
				m_threadModel = (FingerClient.ThreadingModel)threadModel.ThreadModel;

			if (m_threadModel == ThreadingModel.modelFreeThread)
				m_dwOptions |= FingerClient.fingerOptionFreeThread;
		}

		public void Uninitialize()
		{
			// When initialized, tears down in the same order as Dispose. Reset then restores the
			// defaults, using the caller's thread model. When not initialized, only the Reset
			// runs.
			if (m_bInitialized == true) {
				if (m_hClient != new IntPtr(invalidClient)) {
					FingerAttachThread(m_hClient, 0);
					FingerDisconnect(m_hClient);
					m_hClient = new IntPtr(invalidClient);
					m_bConnected = false;
				}

				if (m_hWnd != new IntPtr(invalidWindow)) {
					DestroyMessageWindow(m_hWnd);
					m_hWnd = new IntPtr(invalidWindow);
				}

				if (m_bTrace == true) {
					FingerDisableTrace();
					m_bTrace = false;
				}

				FingerUninitializeClass();
				m_bInitialized = false;
			}

			Reset(Assembly.GetCallingAssembly());
		}

		#endregion // Public Methods
	}
}
