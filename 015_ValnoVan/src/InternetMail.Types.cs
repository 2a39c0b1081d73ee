/*
 * Declares the types nested in InternetMail: the numeric ErrorCode set, the option bits, the
 * server kind and threading model, four native callback signatures and sequential-layout
 * structures exchanged with native code. These structures hold only numbers, fixed-length arrays
 * and raw pointers, so each one's native size follows from its field order alone. Reordering their
 * fields changes what native code reads. Dispose only records disposal and suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace ValnoVan
{
	/// <summary>
	/// The nested types that the declarations in ValnoVan.InternetMail.cs name. The error codes and the shapes
	/// shared with the other mail parts are theirs (010 MailMessage, 004 SmtpClient, 011 DnsClient); the IMAP
	/// structures and the mail options follow the import signatures and constants that use them.
	/// </summary>
	public partial class InternetMail : IDisposable
	{
		/// <summary>
		/// Error codes reported by the component
		/// </summary>
		public enum ErrorCode : int
		{
			/// <summary>
			/// None is 0, the default an ErrorCode field holds before anything fails; the numbers
			/// are not contiguous, so walk them with Enum.GetValues rather than by counting up.
			/// </summary>
			None = 0,
			NotHandleOwner = 10001,
			FileNotFound = 10002,
			FileNotCreated = 10003,
			OperationCanceled = 10004,
			InvalidFileType = 10005,
			InvalidDevice = 10006,
			TooManyParameters = 10007,
			InvalidFileName = 10008,
			InvalidFileHandle = 10009,
			FileReadFailed = 10010,
			FileWriteFailed = 10011,
			OutOfMemory = 10012,
			AccessDenied = 10013,
			InvalidParameter = 10014,
			ClipboardUnavailable = 10015,
			ClipboardEmpty = 10016,
			FileEmpty = 10017,
			FileExists = 10018,
			EndOfFile = 10019,
			DeviceNotFound = 10020,
			DirectoryNotFound = 10021,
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
			/// <summary>
			/// Codes from 12001 on form a range apart from the 10001 to 10101 and 11001 to 11004
			/// codes above; an int cast to ErrorCode converts even when no name matches, so check
			/// it with Enum.IsDefined first.
			/// </summary>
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
			NoServerResponse = 12203,
			InvalidServerResponse = 12204,
			UnexpectedServerResponse = 12205,
			ServiceUnavailable = 12207,
			InvalidCommand = 12214,
			InvalidCommandParameter = 12215,
			InvalidCommandSequence = 12216,
			CommandNotImplemented = 12217,
			CommandNotAuthorized = 12218,
			CommandAborted = 12219,
			OptionNotSupported = 12220,
			RequestNotCompleted = 12221,
			InvalidUserName = 12222,
			InvalidPassword = 12223,
			InvalidAccount = 12224,
			AccountRequired = 12225,
			InvalidAuthenticationType = 12226,
			AuthenticationRequired = 12227,
			ProxyAuthenticationRequired = 12228,
			AlreadyAuthenticated = 12229,
			AuthenticationFailed = 12230,
			InvalidMessagePart = 12282,
			InvalidMessageHeader = 12283,
			InvalidMessageBoundary = 12284,
			NoFileAttachment = 12285,
			UnknownFileType = 12286,
			DataNotEncoded = 12287,
			DataNotDecoded = 12288,
			FileNotEncoded = 12289,
			FileNotDecoded = 12290,
			NoMessageText = 12291,
			InvalidCharacterSet = 12292,
			InvalidEncodingType = 12293,
			InvalidMessageNumber = 12294,
			NoReturnAddress = 12295,
			NoValidRecipients = 12296,
			InvalidRecipient = 12297,
			RelayNotAuthorized = 12298,
			MailboxUnavailable = 12299,
			MailboxReadOnly = 12300,
			MailboxNotSelected = 12301,
			InvalidMailbox = 12302,
			InvalidDomain = 12303,
			InvalidSender = 12304,
			MessageNotDelivered = 12305,
			EndOfMessageData = 12306,
			InvalidMessageSize = 12307,
			MessageNotCreated = 12308,
			NoMoreMailboxes = 12309,
			InvalidTask = 12398,
			TaskActive = 12399,
			TaskQueued = 12400,
			TaskSuspended = 12401,
			TaskFinished = 12402,
			InvalidContentType = 12487,
			UnknownContentType = 12488,
			InvalidCharset = 12489,
			InvalidCodePage = 12490,
			InvalidHeaderType = 12491,
			InvalidHeaderName = 12492,
			InvalidHeaderValue = 12493,
			HeaderNotFound = 12494,
			InvalidUnicode = 12501,
		}

		/// <summary>Connection options; the bits shared by the imapOption, popOption and smtpOption constants</summary>
		[Flags]
		public enum InternetMailOptions : int
		{
			/// <summary>
			/// Bits combine with |: Secure | ImplicitSSL is 0x00003000, and (options &amp; Secure)
			/// != 0 tests one bit whatever the others are.
			/// </summary>
			None = 0x00000000,
			Secure = 0x00001000,
			ImplicitSSL = 0x00002000,
			SecureFallback = 0x00008000,
			PreferIPv6 = 0x00040000,
			/// <summary>
			/// FreeThread here is bit 0x00080000, not the value 1 of ThreadingModel.FreeThread, so
			/// casting one enum into the other gives a different meaning.
			/// </summary>
			FreeThread = 0x00080000
		}

		/// <summary>The kind of mail server, as the mailPort constants name them</summary>
		public enum MailServerType : int
		{
			None = 0,
			Pop3 = 1,
			Imap4 = 2,
			Smtp = 3
		}

		public enum ThreadingModel : int
		{
			SingleThread = 0,
			FreeThread = 1
		}

		/// <summary>
		/// All four callback shapes take the client handle, an event id, an error code and a
		/// pointer-sized parameter; any instance passed to native code must stay referenced from
		/// managed code while it can still be called, or the garbage collector may reclaim it.
		/// </summary>
		private delegate void ImapEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);
		private delegate void PopEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);
		private delegate void SmtpEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);
		private delegate void ImapIdleDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);

		/// <summary>
		/// Sequential layout puts the fields into native memory in declared order: 4 bytes of
		/// ipFamily, then 16 bytes of ipNumber, 20 bytes in all.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct InternetAddress
		{
			public int ipFamily;
			/// <summary>
			/// The marshaller copies exactly 16 bytes, room for an IPv6 address; an array of any
			/// other length fails to marshal.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] ipNumber;
		}

		/// <summary>
		/// Eight ushort fields, 16 bytes, in Win32 SYSTEMTIME order; wDayOfWeek sits between wMonth
		/// and wDay, and moving it would shift every later field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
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

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct SecurityInfo
		{
			/// <summary>
			/// The eight uint fields take 32 bytes and the two SystemTime fields 32 more, so the
			/// pointers start at byte 64 and the structure is 88 bytes in a 64-bit process, 76 in a
			/// 32-bit one.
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
			/// <summary>
			/// These three are raw native addresses that the marshaller neither converts nor frees;
			/// test for IntPtr.Zero before reading a string from one.
			/// </summary>
			public IntPtr lpszCertIssuer;
			public IntPtr lpszCertSubject;
			public IntPtr lpszFingerprint;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct SmtpTransferStatus
		{
			/// <summary>
			/// dwBytesCopied over dwBytesTotal gives progress: 512 of 2048 bytes is 25 percent; a
			/// total of 0 must be checked before dividing.
			/// </summary>
			public uint dwBytesTotal;
			public uint dwBytesCopied;
			public uint dwBytesPerSecond;
			public uint dwTimeElapsed;
			public uint dwTimeEstimated;
		}

		/// <summary>
		/// Same five uint fields and 20 bytes as SmtpTransferStatus and ImapTransferStatus; they
		/// remain distinct types, so a value moves between them only field by field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct PopTransferStatus
		{
			public uint dwBytesTotal;
			public uint dwBytesCopied;
			public uint dwBytesPerSecond;
			public uint dwTimeElapsed;
			public uint dwTimeEstimated;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct ImapTransferStatus
		{
			public uint dwBytesTotal;
			public uint dwBytesCopied;
			public uint dwBytesPerSecond;
			public uint dwTimeElapsed;
			public uint dwTimeEstimated;
		}

		/// <summary>One entry of the list ImapEnumMessages fills: the message and its imapFlag bits</summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct ImapMessage
		{
			/// <summary>
			/// Four uint fields make 16 bytes per entry, so in a packed native list entry n starts
			/// at byte n * 16; entry 3, for example, starts at byte 48.
			/// </summary>
			public uint nMessageId;
			public uint nMessageUid;
			public uint dwMessageFlags;
			public uint dwMessageSize;
		}

		/// <summary>A selected or examined mailbox: its counts, UIDs, imapFlag bits and imapAccess mode</summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct ImapMailbox
		{
			/// <summary>
			/// Seven uint fields, 28 bytes; the first five have the names and order of
			/// ImapMailboxStatus.
			/// </summary>
			public uint nMessages;
			public uint nRecent;
			public uint nUnseen;
			public uint nUidValidity;
			public uint nUidNext;
			public uint dwFlags;
			public uint dwAccess;
		}

		/// <summary>The counts ImapGetMailboxStatus reports for a mailbox</summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct ImapMailboxStatus
		{
			public uint nMessages;
			public uint nRecent;
			public uint nUnseen;
			public uint nUidValidity;
			public uint nUidNext;
		}

		/// <summary>The IMAP mailbox names (Mailbox)</summary>
		public class MailboxArray
		{
		}

		/// <summary>The DNS name servers (NameServer)</summary>
		public class NameServerArray
		{
		}

		/// <summary>The recipient addresses (Recipient)</summary>
		public class RecipientArray
		{
		}

		/// <summary>
		/// Sets m_bDisposed and, through GC.SuppressFinalize, keeps the runtime from running a
		/// finalizer for this instance; a second call only repeats both steps.
		/// </summary>
		public void Dispose()
		{
			m_bDisposed = true;
			GC.SuppressFinalize(this);
		}
	}
}
