/*
 * Gathers the constants, instance state and native bindings behind a mail client class that speaks
 * SMTP, POP3 and IMAP, builds and parses MIME messages, and resolves DNS names. Managed calls
 * reach native code through P/Invoke: Kernel32 supplies memory and UTF-16 string helpers, and a
 * separate interop library supplies the protocol functions, which are bound by export ordinal.
 * Most protocol bindings take a native handle as their first argument; the handle comes from a
 * Connect, Create or Open binding and is passed back on later calls. Text comes back through
 * StringBuilder buffers whose size is given by a length argument, and error codes come back as
 * uint from a GetLastError binding for each protocol.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security;

namespace ValnoVan
{
	/// <summary>
	/// Implements an email API which supports standard Internet messaging services using the SMTP, POP3 and IMAP4 protocols.
	/// </summary>
	public partial class InternetMail : IDisposable
	{
		#region Internet Mail Constants
		/// <summary>
		/// Mail server constants
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int mailPortPop3 = 110;
		/// <summary>
		/// EditorBrowsable(Never) hides these public constants from IntelliSense completion lists,
		/// but they stay public and callers can still use them. Because they are const, the
		/// compiler copies their values into any assembly that uses them, so changing a value here
		/// has no effect on a caller until that caller is recompiled. 995 is the well-known port
		/// for POP3 over implicit TLS, and 110 above is plain POP3.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int mailPortPop3s = 995;
		/// <summary>
		/// 143 is the well-known port for IMAP over a plain connection, which may later be upgraded
		/// to TLS.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int mailPortImap4 = 143;
		/// <summary>
		/// 993 is the well-known port for IMAP over implicit TLS, where the TLS handshake happens
		/// as soon as the connection is made.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int mailPortImap4s = 993;
		/// <summary>
		/// 25 is the well-known SMTP relay port.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int mailPortSmtp = 25;
		/// <summary>
		/// mailTimeout has the same value as defTimeout below, 20, but the two are separate
		/// constants, so editing one does not change the other.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int mailTimeout = 20;
		
		/// <summary>
		/// The client and message sentinels are -1, while the window sentinel is 0. A check written
		/// against one of them cannot be reused for another.
		/// </summary>
		private const int invalidClient = -1;
		private const int invalidMessage = -1;
		private const int invalidWindow = 0; // NULL window handle

		private const int addressNone = 0;
		/// <summary>
		/// These are the Winsock address family numbers on Windows: 2 is AF_INET and 23 is
		/// AF_INET6. They match the int nAddressFamily parameters of the GetAddress, GetHostAddress
		/// and GetLocalAddress bindings. Other platforms use different numbers for IPv6, so these
		/// values fit only the Windows native side.
		/// </summary>
		private const int addressIpv4 = 2;
		private const int addressIpv6 = 23;
		/// <summary>
		/// When one of these sizes is used both as a StringBuilder capacity and as the matching
		/// nMaxLength or cch argument, the two values must agree. The native side writes up to the
		/// length it is told into memory sized by the builder's capacity.
		/// </summary>
		private const int maxHostAddress = 64;
		private const int maxHostName = 128; 
		private const int maxServiceName = 128; 
		private const int maxErrorString = 128;
		private const int maxResultString = 1024;
		private const int maxVersionString = 64; 
		/// <summary>
		/// 260 is the classic Windows MAX_PATH character limit, and it matches dnsMaxFileNameLen in
		/// the DNS group.
		/// </summary>
		private const int maxFilePath = 260;
		private const int maxDateTime = 64;
		private const int maxMailAddress = 128;
		private const int maxMessageUID = 128;
		/// <summary>
		/// maxMailboxes and maxMailboxName are both 256, but one counts mailboxes and the other
		/// counts characters in a single name. They are not interchangeable, even though their
		/// values happen to be equal.
		/// </summary>
		private const int maxMailboxes = 256;
		private const int maxMailboxName = 256;
		private const int maxDelimiter = 128;
		private const int maxRecipients = 100;
		private const int maxHeaderName = 256;
		private const int maxHeaderValue = 2048;
		/// <summary>
		/// A default of 20 seconds sits above the 10-second floor, so the default timeout is always
		/// at least the minimum.
		/// </summary>
		private const int minTimeout = 10;			// 10 seconds
		private const int defBufferSize = 4096;		// 4K buffer
		private const int defTimeout = 20;			// 20 seconds
		/// <summary>
		/// The cast applies only to 0x8000. The ushort is promoted to int, 0x0101 is added, and the
		/// result is 0x8101, that is 33025, which then converts implicitly to uint because the
		/// constant is in range. 0x8000 is the first value of the Windows application-defined
		/// message range, WM_APP. The uint type matches the uEventMsg parameter of the AsyncConnect
		/// and EnableEvents bindings.
		/// </summary>
		private const uint eventMessage = (UInt16)0x8000 + 0x0101;
		private const uint initClassOptions = 0x0002;

		#region DNS Constants

		private const int dnsError = -1;		// Function error return value
		private const int dnsPortDefault = 53;
		private const int dnsTimeout = 15;		// 15 seconds
		/// <summary>
		/// The default of 4 retries lies inside the range of dnsMinRetries (1) to dnsMaxRetries (8)
		/// declared below. The timeout, retry count and option constants line up with the three
		/// parameters of DnsCreateHandle.
		/// </summary>
		private const int dnsRetries = 4;		// 4 times
		private const int dnsMaxNameServers = 4;// Maximum servers in resolver config
		private const int dnsMinRetries = 1;	// Minimum query retries
		private const int dnsMaxRetries = 8;	// Maximum query retries
		/// <summary>
		/// dnsMaxMailExchanges and dnsMaxHostAliases are both 255. These are element counts that
		/// fit the nMaxMailExchanges and nMaxAliases arguments of the enumeration bindings, so any
		/// IntPtr array passed there needs at least that many slots.
		/// </summary>
		private const int dnsMaxMailExchanges = 255;	// Maximum mail exchanges
		private const int dnsMaxHostAliases = 255;	// Maximum host aliases
		private const int dnsMaxHostNameLen = 128;	// Maximum hostname length
		private const int dnsMaxHostAddrLen = 128;	// Maximum host address length
		private const int dnsMaxHostInfo = 128;	// Maximum host information string
		private const int dnsMaxServiceNameLen = 128;	// Maximum service name
		private const int dnsMaxRecordLen = 1024;	// Maximum query return length
		private const int dnsMaxFileNameLen = 260;// Maximum filename length
		private const int dnsMaxVerInfoLen = 64;// Maximum version info length
		private const uint dnsOptionNone = 0x00000000;	// No options specified
		/// <summary>
		/// dnsOptionNone and dnsOptionDefault are both zero, so passing either one sets no option
		/// bits.
		/// </summary>
		private const uint dnsOptionDefault = 0x00000000;	// Allow unreachable networks
		/// <summary>
		/// 0x00080000 is also the FreeThread bit in the IMAP, POP3 and SMTP option groups. Each
		/// protocol uses the same bit position for this option.
		/// </summary>
		private const uint dnsOptionFreeThread = 0x00080000;	// Free thread on close

		#endregion

		#region IMAP Constants
		private const int imapError = -1;

		private const uint imapOptionNone = 0x00000000;   // No options
		/// <summary>
		/// The IMAP option values are distinct single bits, so they can be combined with OR. For
		/// example, Secure | PreferIPv6 gives 0x00041000. The combined value matches the uint
		/// dwOptions parameter of ImapConnect and ImapAsyncConnect. A default of zero means no
		/// option bits are set.
		/// </summary>
		private const uint imapOptionSecure = 0x00001000;   // Use secure connection
		private const uint imapOptionSecureFallback = 0x00008000;   // Permit secure fallback
		private const uint imapOptionPreferIPv6 = 0x00040000;   // Prefer IPv6 connections
		private const uint imapOptionFreeThread = 0x00080000;   // Terminate thread on close
		private const uint imapOptionDefault = 0x00000000;   // Default connection options

		/// <summary>
		/// The authentication values are numbered choices, not bits, so exactly one is passed as
		/// idAuthType to ImapLogin. Each protocol numbers its mechanisms differently: XOAUTH2 is 4
		/// for IMAP, 6 for POP3 and 3 for SMTP. A value from one group therefore cannot be reused
		/// in another.
		/// </summary>
		private const uint imapAuthLogin = 0;                // AUTH LOGIN support
		private const uint imapAuthPlain = 1;                // AUTH PLAIN support
		private const uint imapAuthCramMD5 = 2;                // AUTH CRAM-MD5 support
		private const uint imapAuthNtlm = 3;                // AUTH NTLM support
		private const uint imapAuthXOAuth2 = 4;                // AUTH XOAUTH2 support
		private const uint imapAuthBearer = 5;                // AUTH BEARER support
		/// <summary>
		/// Anonymous uses 0xff, well away from the sequential numbers 0 to 5, so adding further
		/// mechanisms to the sequence does not collide with it.
		/// </summary>
		private const uint imapAuthAnonymous = 0xff;              // Anonymous login
		private const uint imapAuthDefault = imapAuthLogin;  // Default authentication type

		/// <summary>
		/// The result values 0 to 4 are compared with ==, not tested as bits. Zero is the unknown
		/// or failed state, so a result that was never set reads as failure.
		/// </summary>
		private const uint imapResultUnknown = 0;                // Operation failed
		private const uint imapResultOk = 1;                // Operation succeeded
		private const uint imapResultNo = 2;                // Non-fatal condition
		private const uint imapResultBad = 3;                // Fatal error condition
		private const uint imapResultContinue = 4;                // Continuation requested

		/// <summary>
		/// The access values are numbered states; only one is ever meant at a time, and they are
		/// not bits to combine.
		/// </summary>
		private const uint imapAccessReadOnly = 0;                // Mailbox is read-only
		private const uint imapAccessReadWrite = 1;                // Mailbox is read-write

		/// <summary>
		/// Message flags use the low byte plus 0x100 and 0x200, while mailbox attributes start at
		/// 0x10000. Because the ranges do not overlap, both kinds can travel in one uint. For
		/// example, Seen | Deleted is 0x208, and masking that value with 0xFFFF0000 leaves no
		/// mailbox bits.
		/// </summary>
		private const uint imapFlagNone = 0x00000000;   // No flags
		private const uint imapFlagAnswered = 0x00000001;   // Message has been answered
		private const uint imapFlagDraft = 0x00000002;   // Message marked as draft
		private const uint imapFlagUrgent = 0x00000004;   // Message is high priority
		private const uint imapFlagSeen = 0x00000008;   // Message has been read
		private const uint imapFlagRecent = 0x00000100;   // Message is recent
		private const uint imapFlagDeleted = 0x00000200;   // Message has been deleted
		/// <summary>
		/// The mailbox attribute bits, 0x10000 to 0x80000, are of the kind that the lpdwFlags
		/// output of ImapGetFirstMailbox and ImapGetNextMailbox is typed to carry.
		/// </summary>
		private const uint imapFlagNoInferiors = 0x00010000;   // No child mailboxes are permitted
		private const uint imapFlagNoSelect = 0x00020000;   // No mailboxes may be selected
		private const uint imapFlagMarked = 0x00040000;   // Mailbox has been marked
		private const uint imapFlagUnmarked = 0x00080000;   // Mailbox contains new messages

		/// <summary>
		/// These are modes for the nMode argument of ImapSetMessageFlags, and the flags to apply go
		/// separately in dwMessageFlags. Add (1) has the same number as imapFlagAnswered, and both
		/// are uint. Swapping the two arguments therefore still compiles, but it changes the
		/// meaning of the call.
		/// </summary>
		private const uint imapFlagsReplace = 0x00000000;   // Replace first flags from second
		private const uint imapFlagsAdd = 0x00000001;   // Add flags in second flags to first
		private const uint imapFlagsRemove = 0x00000002;   // Remove flags in second from first

		/// <summary>
		/// The list options are bits. For example, Subscribed | Folders gives 3. They match the
		/// uint dwOptions parameter of ImapGetFirstMailbox.
		/// </summary>
		private const uint imapListDefault = 0x00000000;   // List mailboxes
		private const uint imapListSubscribed = 0x00000001;   // List subscribed mailboxes
		private const uint imapListFolders = 0x00000002;   // List mailboxes that are folders
		private const uint imapListHidden = 0x00000004;   // List mailboxes that are hidden

		/// <summary>
		/// Header, MimeHeader and Body are separate bits, and Preview sits higher at 0x1000. A
		/// value of zero selects none of them.
		/// </summary>
		private const uint imapSectionDefault = 0x00000000;   // Return entire message
		private const uint imapSectionHeader = 0x00000001;   // Return only headers
		private const uint imapSectionMimeHeader = 0x00000002;   // Return only mime headers
		private const uint imapSectionBody = 0x00000004;   // Return only body
		private const uint imapSectionPreview = 0x00001000;   // Use Fetch attached message command

		/// <summary>
		/// The IMAP event values are single bits from 0x01 to 0x80, and they are the same numbers
		/// as the POP3 and SMTP event groups. They match the uEventMask argument of
		/// ImapEnableEventsEx and the nEventId argument of ImapRegisterEvent.
		/// </summary>
		private const uint imapEventConnect = 0x00000001;   // Connection established
		private const uint imapEventDisconnect = 0x00000002;   // Connection has been closed
		private const uint imapEventRead = 0x00000004;   // Data available to read
		private const uint imapEventWrite = 0x00000008;   // Ready to write data
		private const uint imapEventTimeout = 0x00000010;   // A blocking operation has timed out
		private const uint imapEventCancel = 0x00000020;   // A blocking operation has been canceled
		private const uint imapEventCommand = 0x00000040;   // A command has been sent to the server
		private const uint imapEventProgress = 0x00000080;   // Progress status on current operation
		private const uint imapEventsAll = 0xffffffff; // Enable all events
		/// <summary>
		/// The socket-only mask 0x0f is the sum 1 + 2 + 4 + 8, covering Connect, Disconnect, Read
		/// and Write. Command and Progress are left out, so they are not reported under this mask.
		/// The all-events mask sets every bit, including bits that no listed event uses.
		/// </summary>
		private const uint imapEventsSocket = 0x0000000f; // Enable socket events only

		#endregion

		#region MIME Constants
		private const int mimeError = -1;

		/// <summary>
		/// The part selectors are ints, matching the nMessagePart and nPart parameters of the MIME
		/// and IMAP part bindings. Default is 0, and Current is the negative value -1, so a part
		/// index must be signed wherever it is stored.
		/// </summary>
		private const int mimePartDefault = 0;           // Default message part
		private const int mimePartCurrent = -1;          // Current position in message

		/// <summary>
		/// The content types are sequential numbers from 0 to 7, with zero meaning unknown. They
		/// match the uint nContentType parameter of MimeSetFileContentType.
		/// </summary>
		private const uint mimeContentUnknown = 0;                // Unknown content type
		private const uint mimeContentApplication = 1;                // Application content type
		private const uint mimeContentAudio = 2;                // Audio content type
		private const uint mimeContentImage = 3;                // Image content type
		private const uint mimeContentMessage = 4;                // Message content type
		private const uint mimeContentMultipart = 5;                // Multipart content type
		private const uint mimeContentText = 6;                // Text content type
		private const uint mimeContentVideo = 7;                // Video content type
		private const uint mimeContentDefault = mimeContentText; // Default content type

		/// <summary>
		/// The character set numbers do not follow ISO order. ISO 8859-3 is 12 and follows UTF-16
		/// at 11, so no range test on these values can be assumed to select a family of sets. They
		/// match the nCharacterSet parameter of MimeComposeMessage and MimeCreateMessagePartEx.
		/// </summary>
		private const uint mimeCharsetUnknown = 0;                // Unknown character set
		private const uint mimeCharsetUSASCII = 1;                // US-ASCII
		private const uint mimeCharsetISO8859_1 = 2;                // ISO 8859-1 (Latin 1)
		private const uint mimeCharsetISO8859_2 = 3;                // ISO 8859-2 (Central European)
		private const uint mimeCharsetISO8859_5 = 4;                // ISO 8859-5 (Cyrillic)
		private const uint mimeCharsetISO8859_6 = 5;                // ISO 8859-6 (Arabic)
		private const uint mimeCharsetISO8859_7 = 6;                // ISO 8859-7 (Greek)
		private const uint mimeCharsetISO8859_8 = 7;                // ISO 8859-8 (Hebrew)
		private const uint mimeCharsetISO8859_9 = 8;                // ISO 8859-9 (Turkish)
		private const uint mimeCharsetUTF7 = 9;                // Unicode (UTF-7)
		private const uint mimeCharsetUTF8 = 10;               // Unicode (UTF-8)
		private const uint mimeCharsetUTF16 = 11;               // Unicode (UTF-16)
		private const uint mimeCharsetISO8859_3 = 12;               // ISO 8859-3 (Maltese)
		private const uint mimeCharsetISO8859_4 = 13;               // ISO 8859-4 (Baltic)
		private const uint mimeCharsetISO8859_10 = 14;               // ISO 8859-10 (Nordic)
		private const uint mimeCharsetISO8859_13 = 15;               // ISO 8859-13 (Baltic)
		private const uint mimeCharsetISO8859_14 = 16;               // ISO 8859-14 (Celtic)
		private const uint mimeCharsetISO8859_15 = 17;               // ISO 8859-15 (Latin 9)
		private const uint mimeCharsetISO2022_JP = 18;               // ISO 2022-JP (Japanese)
		private const uint mimeCharsetISO2022_KR = 19;               // ISO 2022-KR (Korean Hangul)
		private const uint mimeCharsetISO2022_CN = 20;               // ISO 2022-CN (Chinese Simplified)
		private const uint mimeCharsetKOI8R = 21;               // KOI8-R (Cyrillic/RUS)
		private const uint mimeCharsetKOI8U = 22;               // KOI8-U (Cyrillic/UKR)
		private const uint mimeCharsetGB2312 = 23;               // GB2312 (Simplified Chinese)
		private const uint mimeCharsetGB18030 = 24;               // GB18030 (Simplified Chinese)
		private const uint mimeCharsetBIG5 = 25;               // Big5 (Traditional Chinese)
		/// <summary>
		/// The default resolves to 10, the UTF-8 entry.
		/// </summary>
		private const uint mimeCharsetDefault = mimeCharsetUTF8; // Default character set

		/// <summary>
		/// The encoding numbers run from 0 to 6, with zero meaning unknown. They match the
		/// nEncodingType parameter of MimeComposeMessage and MimeCreateMessagePartEx, and the
		/// default resolves to 2.
		/// </summary>
		private const uint mimeEncodingUnknown = 0;                // Unknown content encoding
		private const uint mimeEncoding_7bit = 1;                // 7 bit content encoding
		private const uint mimeEncoding_8bit = 2;                // 8 bit content encoding
		private const uint mimeEncodingBinary = 3;                // Binary content encoding
		private const uint mimeEncodingQuoted = 4;                // Quoted printable content encoding
		private const uint mimeEncodingBase64 = 5;                // Base64 content encoding
		private const uint mimeEncodingUucode = 6;                // Uucode content encoding
		private const uint mimeEncodingDefault = mimeEncoding_8bit; // Default content encoding

		/// <summary>
		/// The low attach values are read as a single number, not as independent bits: 0x3 equals
		/// 0x1 | 0x2, so OR-ing Base64 with Uucode produces the Quoted value. Alternative and
		/// Inline are separate high bits that can be added on top. For example, Base64 | Inline
		/// gives 0x00020001.
		/// </summary>
		private const uint mimeAttachDefault = 0x00000000;   // Default attachment options
		private const uint mimeAttachBase64 = 0x00000001;   // Use Base64 encoding
		private const uint mimeAttachUucode = 0x00000002;   // Use Uucode encoding
		private const uint mimeAttachQuoted = 0x00000003;   // Use Quoted printable encoding
		private const uint mimeAttachAlternative = 0x00010000;   // Create alternative part
		private const uint mimeAttachInline = 0x00020000;   // Create inline part

		/// <summary>
		/// The header identifiers are consecutive from 1 to 14, with 0 meaning unknown. The header
		/// bindings in this class take header names as strings, not these numbers.
		/// </summary>
		private const uint mimeHeaderUnknown = 0;   // Invalid header type
		private const uint mimeHeaderFrom = 1;   // From header
		private const uint mimeHeaderTo = 2;   // To header
		private const uint mimeHeaderDate = 3;   // Date header
		private const uint mimeHeaderSubject = 4;   // Subject header
		private const uint mimeHeaderCc = 5;   // CC header
		private const uint mimeHeaderOrganization = 6;   // Organization header
		private const uint mimeHeaderMessageid = 7;   // Message-ID header
		private const uint mimeHeaderVersion = 8;   // MIME-Version header
		private const uint mimeHeaderContent = 9;   // Content-Type header
		private const uint mimeHeaderEncoding = 10;  // Content-Transfer-Encoding header
		private const uint mimeHeaderContentid = 11;  // Content-Id header
		private const uint mimeHeaderDisposition = 12;  // Content-Description header
		private const uint mimeHeaderContentmd5 = 13;  // Content-MD5 header
		private const uint mimeHeaderMailer = 14;  // X-Mailer header

		/// <summary>
		/// The import modes are numbered choices from 0 to 4, and they match the dwImportMode
		/// parameter of MimeImportMessageEx.
		/// </summary>
		private const uint mimeImportDefault = 0;        // Default import method
		private const uint mimeImportFile = 1;        // Import message from file
		private const uint mimeImportClipboard = 2;        // Import message from clipboard
		private const uint mimeImportMemory = 3;        // Import message from memory buffer
		private const uint mimeImportHGlobal = 4;        // Import message from memory handle

		/// <summary>
		/// The export modes are numbered choices from 0 to 4. The four MimeExportMessageEx
		/// overloads accept a byte array, a StringBuilder, a ref IntPtr or a file name in the same
		/// position. Native code only ever receives a pointer there, so nothing at compile time
		/// ties a mode value to a particular overload.
		/// </summary>
		private const uint mimeExportDefault = 0;        // Default export method
		private const uint mimeExportFile = 1;        // Export message to file
		private const uint mimeExportClipboard = 2;        // Export message from clipboard
		private const uint mimeExportMemory = 3;        // Export message from memory buffer
		private const uint mimeExportHGlobal = 4;        // Export message from memory handle

		/// <summary>
		/// The MIME options are bits for the MimeSetExportOptions binding and the uint returned by
		/// MimeGetExportOptions. AllHeaders | KeepOrder gives 3.
		/// </summary>
		private const uint mimeOptionNone = 0x00000000;   // No options specified
		private const uint mimeOptionDefault = mimeOptionNone;
		private const uint mimeOptionAllHeaders = 0x00000001;   // Copy all headers
		private const uint mimeOptionKeepOrder = 0x00000002;   // Keep attachment order
		#endregion

		#region POP3 Constants
		private const int popError = -1;				// Function error return value

		/// <summary>
		/// The POP3 option bits reuse the IMAP positions where the meaning is shared: Secure is
		/// 0x1000, SecureFallback 0x8000, PreferIPv6 0x40000 and FreeThread 0x80000. POP3 adds
		/// LineBreak at 0x1 and ImplicitSSL at 0x2000. For example, Secure | ImplicitSSL gives
		/// 0x3000.
		/// </summary>
		private const uint popOptionNone = 0x00000000;   // No options specified
		private const uint popOptionLineBreak = 0x00000001;   // Send line breaks as CR+LF
		private const uint popOptionSecure = 0x00001000;   // Use secure connection
		private const uint popOptionImplicitSSL = 0x00002000;   // Use implicit TLS when establishing connection
		private const uint popOptionSecureFallback = 0x00008000;   // Connect on then fall back to non-secure
		private const uint popOptionPreferIPv6 = 0x00040000;   // Prefer IPv6 connections
		private const uint popOptionFreeThread = 0x00080000;   // Free thread when client is closed
		private const uint popOptionDefault = 0x00000000;   // Default connection options

		/// <summary>
		/// The POP3 mechanisms are numbered from 0 to 7 and passed as nAuthType to PopLogin. The
		/// default resolves to 0.
		/// </summary>
		private const uint popAuthPass = 0;                  // Username and password
		private const uint popAuthApop = 1;                  // Encrypted login using the APOP command
		private const uint popCramMD5 = 2;                  // Encrypted login using the CRAM-MD5 algorithm
		private const uint popAuthLogin = 3;                  // AUTH LOGIN authentication mechanism
		private const uint popAuthPlain = 4;                  // AUTH PLAIN authentication mechanism
		private const uint popAuthDigest = 5;                  // AUTH DIGEST authentication mechanism
		private const uint popAuthXOAuth2 = 6;                  // AUTH XOAUTH2 authentication mechanism
		private const uint popAuthBearer = 7;                  // AUTH BEARER authentication mechanism
		private const uint popAuthDefault = popAuthPass;    // Username and password authentication

		/// <summary>
		/// The POP3 event bits have the same values as the IMAP and SMTP groups, so the socket-only
		/// mask 0x0f again covers Connect, Disconnect, Read and Write.
		/// </summary>
		private const uint popEventConnect = 0x00000001;   // Connection established
		private const uint popEventDisconnect = 0x00000002;   // Connection has been closed
		private const uint popEventRead = 0x00000004;   // Data available to read
		private const uint popEventWrite = 0x00000008;   // Ready to write data
		private const uint popEventTimeout = 0x00000010;   // A blocking operation has timed out
		private const uint popEventCancel = 0x00000020;   // A blocking operation has been canceled
		private const uint popEventCommand = 0x00000040;   // A command has been sent to the server
		private const uint popEventProgress = 0x00000080;   // Progress status on current operation
		private const uint popEventsAll = 0xffffffff; // Enable all events
		private const uint popEventsSocket = 0x0000000f; // Enable socket events only

		#endregion

		#region SMTP Constants

		private const int smtpError = -1;			// Function error return value

		/// <summary>
		/// Unlike the IMAP and POP3 groups, the SMTP default is not zero: it is the extended
		/// option, 0x1. Building a value from smtpOptionNone loses that bit, whereas
		/// smtpOptionDefault | smtpOptionSecure gives 0x1001. The combined value matches the
		/// dwOptions parameter of SmtpConnect.
		/// </summary>
		private const uint smtpOptionNone = 0x00000000;   // No options specified
		private const uint smtpOptionExtended = 0x00000001;   // Use extended HELO/EHLO command
		private const uint smtpOptionSecure = 0x00001000;   // Use secure connection
		private const uint smtpOptionImplicitSSL = 0x00002000;   // Use implicit TLS when establishing connection
		private const uint smtpOptionPreferIPv6 = 0x00040000;   // Prefer IPv6 connections
		private const uint smtpOptionFreeThread = 0x00080000;   // Free thread when client is closed
		private const uint smtpOptionDefault = smtpOptionExtended;

		/// <summary>
		/// The SMTP mechanisms are numbered from 0 to 4 and passed as nAuthType to
		/// SmtpAuthenticate. The default resolves to 0.
		/// </summary>
		private const uint smtpAuthLogin = 0;	// AUTH LOGIN ext.
		private const uint smtpAuthPlain = 1;	// AUTH PLAIN ext.
		private const uint smtpAuthCramMD5 = 2;	// AUTH CRAM-MD5 ext.
		private const uint smtpAuthXOAuth2 = 3; // AUTH XAUTH2 ext.
		private const uint smtpAuthBearer = 4; // AUTH BEARER ext.
		private const uint smtpAuthDefault = smtpAuthLogin;	// Default auth type

		/// <summary>
		/// The extension values are single bits from 0x01 to 0x80, suited to the uint that
		/// SmtpGetExtendedOptions fills. To test a capability, AND the value with one bit. For
		/// example, (options &amp; 0x80) != 0 tests smtpExtOptStartTLS.
		/// </summary>
		private const uint smtpExtOptExpn = 0x00000001;   // EXPN command supported
		private const uint smtpExtOptVrfy = 0x00000002;   // VRFY command supported
		private const uint smtpExtOptDsn = 0x00000004;   // DSN support
		private const uint smtpExtOptSize = 0x00000008;   // MESG SIZE support
		private const uint smtpExtOptEtrn = 0x00000010;   // ETRN support
		private const uint smtpExtOpt8bitMime = 0x00000020;   // 8BITMIME supported
		private const uint smtpExtOptAuthLogin = 0x00000040;   // AUTH LOGIN supported
		private const uint smtpExtOptStartTLS = 0x00000080;   // STARTTLS supported

		/// <summary>
		/// The notify and return values are bits from 0x01 to 0x20 for SmtpSetDeliveryOptions. For
		/// example, Success | Failure gives 0x6, and adding ReturnHeaders makes 0x16.
		/// </summary>
		private const uint smtpNotifyDefault = 0x00000000;   // No delivery options
		private const uint smtpNotifyNever = 0x00000001;   // Never send delivery status mail
		private const uint smtpNotifySuccess = 0x00000002;   // Notify on successful delivery
		private const uint smtpNotifyFailure = 0x00000004;   // Notify on delivery failure
		private const uint smtpNotifyDelay = 0x00000008;   // Notify if there is delivery delay
		private const uint smtpReturnHeaders = 0x00000010;   // Return headers only in error message
		private const uint smtpReturnMessage = 0x00000020;   // Return entire message in error message

		/// <summary>
		/// These message modes are numbered choices, even though they are written in hex. Clipboard
		/// (3) equals Memory | File (1 | 2), so the values cannot be combined.
		/// </summary>
		private const uint smtpMessageDefault = 0x00000000;   // Default message mode
		private const uint smtpMessageMemory = 0x00000001;   // Use memory buffer containing message
		private const uint smtpMessageFile = 0x00000002;   // Send message from file
		private const uint smtpMessageClipboard = 0x00000003;   // Send message from clipboard
		private const uint smtpMessageHGlobal = 0x00000004;   // Use global memory handle containing message

		/// <summary>
		/// The SMTP event bits have the same values as the IMAP and POP3 groups.
		/// </summary>
		private const uint smtpEventConnect = 0x00000001;   // Connection established
		private const uint smtpEventDisconnect = 0x00000002;   // Connection has been closed
		private const uint smtpEventRead = 0x00000004;   // Data available to read
		private const uint smtpEventWrite = 0x00000008;   // Ready to write data
		private const uint smtpEventTimeout = 0x00000010;   // A blocking operation has timed out
		private const uint smtpEventCancel = 0x00000020;   // A blocking operation has been canceled
		private const uint smtpEventCommand = 0x00000040;   // A command has been sent to the server
		private const uint smtpEventProgress = 0x00000080;   // Progress status on current operation
		#endregion
		#endregion

		#region Private Members
		/// <summary>
		/// The instance flags and counters are plain fields with no locking, so any code that
		/// touches them from callback threads and from the caller's thread at once must coordinate
		/// that access itself.
		/// </summary>
		private bool m_bDisposed;
		private bool m_bActive;
		private bool m_bAutoDetected;
		private bool m_bCanceled;
		private bool m_bConnected;
		private int m_nDelivered;
		private bool m_bInitialized;
		/// <summary>
		/// The field is a uint, the same type returned by the GetLastError bindings and taken by
		/// GetErrorString, so a stored code can be passed there without conversion.
		/// </summary>
		private uint m_dwLastError;
		private bool m_bLocalize;
		private int m_nMailboxes;
		private int m_nMessageId;
		private int m_nNewMessages;
		private string[] m_strRecipients;
		private bool m_bReadOnly;
		private int m_nRelayPort;
		private int m_nRemotePort;
		private bool m_bSecure;
		private uint m_dwSecureProtocol;
		private bool m_bThrowError;
		/// <summary>
		/// The field is an int, which matches the return type of GetTimeZoneOffset and the
		/// nTimezone parameter of MimeFormatDate64.
		/// </summary>
		private int m_nTimeZone;
		private bool m_bTrace;
		/// <summary>
		/// The trace flags are a uint, matching the dwTraceFlags parameter of EnableTrace.
		/// </summary>
		private uint m_dwTraceFlags;

		private InternetMailOptions m_mailOptions;
		private MailServerType m_mailServerType;
		private ThreadingModel m_threadModel;

		/// <summary>
		/// These fields have the same delegate types as the callback parameters of
		/// ImapRegisterEvent, PopRegisterEvent, SmtpRegisterEvent and ImapIdle. A delegate handed
		/// to native code as a function pointer must stay reachable for as long as native code may
		/// call it, because the garbage collector does not track the native copy. A field such as
		/// these is one way to keep it alive.
		/// </summary>
		private ImapEventDelegate m_imapEventHandler;
		private PopEventDelegate m_popEventHandler;
		private SmtpEventDelegate m_smtpEventHandler;
		private ImapIdleDelegate m_idleEventHandler;
		#endregion

		#region Public Properties

		/// <summary>
		/// This is a struct field of the same type as the ref ImapMailbox parameter of the select,
		/// examine, expunge and reselect bindings. Passing the field itself by ref lets the native
		/// call write its results straight into the stored copy.
		/// </summary>
		private ImapMailbox m_imapMailbox;

		/// <summary>
		/// This has the same type as the ref SecurityInfo parameter of the
		/// ImapGetSecurityInformation, PopGetSecurityInformation and SmtpGetSecurityInformation
		/// bindings.
		/// </summary>
		private SecurityInfo m_securityInfo;

		/// <summary>
		/// Readonly fixes which object each of these fields refers to once construction ends, but
		/// the contents of those objects can still change.
		/// </summary>
		public readonly MailboxArray Mailbox;
		public readonly NameServerArray NameServer;
		public readonly RecipientArray Recipient;
		#endregion

		#region Interop

		/// <summary>
		/// With LMEM_FIXED, LocalAlloc returns a pointer that can be used directly. With
		/// LMEM_MOVEABLE it returns a handle that must be locked before use, and LocalLock is not
		/// among these bindings.
		/// </summary>
		const UInt32 LMEM_FIXED = 0x0000;
		const UInt32 LMEM_MOVEABLE = 0x0002;
		const UInt32 LMEM_NOCOMPACT = 0x0010;
		const UInt32 LMEM_NODISCARD = 0x0020;
		const UInt32 LMEM_ZEROINIT = 0x0040;
		const UInt32 LMEM_MODIFY = 0x0080;
		const UInt32 LMEM_DISCARDABLE = 0x0F00;
		const UInt32 LMEM_VALID_FLAGS = 0x0F72;
		const UInt32 LMEM_INVALID_HANDLE = 0x8000;

		/// <summary>
		/// LHND is 0x0002 | 0x0040 = 0x0042, a zero-filled moveable block. LPTR is 0x0000 | 0x0040
		/// = 0x0040, a zero-filled fixed block whose return value is already a usable pointer.
		/// </summary>
		const UInt32 LHND = LMEM_MOVEABLE | LMEM_ZEROINIT;
		const UInt32 LPTR = LMEM_FIXED | LMEM_ZEROINIT;

		/// <summary>
		/// GlobalLock turns a global memory handle into an address and raises its lock count. The
		/// address stays valid until a matching GlobalUnlock, and each successful lock needs its
		/// own unlock.
		/// </summary>
		[DllImport("Kernel32.dll")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr GlobalLock(IntPtr hMem);

		/// <summary>
		/// GlobalUnlock lowers the lock count taken by GlobalLock. A zero return can mean either
		/// that the block is now fully unlocked or that the call failed.
		/// </summary>
		[DllImport("Kernel32.dll")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int GlobalUnlock(IntPtr hMem);

		/// <summary>
		/// GlobalFree returns NULL on success and returns the handle it was given on failure, so a
		/// non-zero result is the failure signal.
		/// </summary>
		[DllImport("Kernel32.dll")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr GlobalFree(IntPtr hMem);

		/// <summary>
		/// uBytes is declared as a 32-bit UInt32, so a request must fit in 32 bits. LPTR gives
		/// zero-filled fixed memory that is used through the returned pointer, and LocalFree
		/// releases it.
		/// </summary>
		[DllImport("Kernel32.dll")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr LocalAlloc(UInt32 uFlags, UInt32 uBytes);

		/// <summary>
		/// LocalFree returns NULL on success and returns the original pointer on failure, the same
		/// convention as GlobalFree.
		/// </summary>
		[DllImport("Kernel32.dll")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr LocalFree(IntPtr lpMem);

		/// <summary>
		/// lstrcpynW copies at most nLength - 1 characters and always writes a terminator, so the
		/// builder's capacity must be at least nLength. For example, if StringLength reports 12
		/// characters, nLength 13 copies all 12 plus the terminator, and nLength 12 would drop the
		/// last one.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, int nLength);

		/// <summary>
		/// lstrlenW counts UTF-16 code units up to the terminator, not bytes, and the terminator
		/// itself is not included. This count plus one is the nLength that CopyString needs to copy
		/// the whole string.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int StringLength(IntPtr lpString);
		#endregion

		#region Interop

		// Message Window Management Functions

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr CreateMessageWindow();

		/// <summary>
		/// DestroyMessageWindow takes the handle CreateMessageWindow returned. That handle is the
		/// kind of value the hEventWnd parameters of the AsyncConnect and EnableEvents bindings
		/// take, and invalidWindow (0) is the null handle to compare it with.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void DestroyMessageWindow(IntPtr hWnd);

		// Global Management Functions

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DisableTrace();

		/// <summary>
		/// The file name is marshalled as a UTF-16 pointer, and the flags are a uint, the same type
		/// as m_dwTraceFlags. DisableTrace above takes no arguments.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int EnableTrace(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile,
			uint dwTraceFlags);

		/// <summary>
		/// The uint code is the same type the GetLastError bindings return. The builder must be
		/// created with a capacity of at least nMaxLength, for example maxErrorString (128),
		/// because the native side writes into memory of the builder's size.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int GetErrorString(
			uint dwError,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
			int nMaxLength);

		/// <summary>
		/// The version text goes into a caller-sized builder, and maxVersionString (64) is the
		/// matching size constant.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int GetVersionString(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
			int nMaxLength);

		/// <summary>
		/// Both uint arguments are passed by ref, so the native call receives their addresses and
		/// can write back into the caller's variables. C# requires a ref argument to be assigned
		/// before the call.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ValidateLicense(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey,
			ref uint lpdwOptions,
			ref uint lpdwExpires);

		/// <summary>
		/// The offset comes back as a signed int, which matches m_nTimeZone and the nTimezone
		/// parameter of MimeFormatDate64.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#8")]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int GetTimeZoneOffset();

		// Domain Name Service API Functions

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#178", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint DnsAttachThread(
			IntPtr hClient,
			uint dwThreadId);

		/// <summary>
		/// DnsCancel and DnsCloseHandle both take the IntPtr that DnsCreateHandle returns.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#179", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsCancel(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#180", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsCloseHandle(
			IntPtr hClient);

		/// <summary>
		/// The parameter order is timeout, retries, options, which lines up with dnsTimeout (15),
		/// dnsRetries (4) and the dnsOption bits declared above.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#181", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr DnsCreateHandle(
			int nTimeout,
			int nRetries,
			uint dwOptions);

		/// <summary>
		/// A blittable IntPtr array is pinned during the call, so pointers written by the native
		/// side appear directly in the managed array. The array needs at least nMaxAliases slots.
		/// Each pointer can be read with StringLength and CopyString, or with
		/// Marshal.PtrToStringUni.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#182", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsEnumHostAliases(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			[MarshalAs(UnmanagedType.LPArray)] IntPtr[] lpHostAlias,
			int nMaxAliases);

		/// <summary>
		/// This binding follows the same array pattern as the alias enumeration: the caller's
		/// IntPtr array must have at least nMaxMailExchanges slots, for example dnsMaxMailExchanges
		/// (255), and each slot that is filled points at native UTF-16 text.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#183", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsEnumMailExchanges(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			[MarshalAs(UnmanagedType.LPArray)] IntPtr[] lpMailExchange,
			int nMaxMailExchanges);

		/// <summary>
		/// The InternetAddress struct is passed by ref, so the native call reads the caller's
		/// struct through its address. The result text goes into a builder of cchAddress
		/// characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#184", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsFormatAddress(
			ref InternetAddress lpAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int cchAddress);

		/// <summary>
		/// No client handle is taken, so this parse does not depend on a DNS handle. nAddressFamily
		/// expects addressIpv4 (2) or addressIpv6 (23).
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#185", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
			int nAddressFamily,
			ref InternetAddress lpAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#186", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetDefaultHostFile(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName, 
			int nMaxLength);

		/// <summary>
		/// The family argument comes before the host name in this binding, which is the reverse of
		/// DnsGetAddress. Passing the arguments in the wrong order still compiles whenever the
		/// types happen to line up.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#187", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetHostAddress(
			IntPtr hClient,
			int nAddressFamily,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#190", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetHostFile(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
			int nMaxLength);

		/// <summary>
		/// The host information goes into a builder of nMaxLength characters, and dnsMaxHostInfo
		/// (128) is the matching size constant.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#191", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetHostInfo(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#192", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetHostName(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#193", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetHostServices(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			int nProtocol,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int nMaxLength);

		/// <summary>
		/// DnsGetLastError takes no handle, so the error code it returns is not tied to a
		/// particular client handle. DnsSetLastError writes the same value.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#194", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint DnsGetLastError();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#195", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetLocalAddress(
			IntPtr hClient,
			int nAddressFamily,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#196", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetLocalDomain(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDomain,
			int cbDomain);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#197", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetLocalName(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszLocalName,
			int nMaxLength);

		/// <summary>
		/// The preference is passed by ref as an int, so the caller must initialize it before the
		/// call, and the native side writes the exchange's preference back into it.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#198", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetMailExchange(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			ref int lpnPreference,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int nMaxLength);

		/// <summary>
		/// nRecordType is a plain int with no constant group in this class. The record text goes
		/// into a builder sized by nMaxLength, and dnsMaxRecordLen (1024) is the matching size
		/// constant.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#199", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetRecord(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRecordName,
			int nRecordType,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#200", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetResolverAddress(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#201", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint DnsGetResolverOptions(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#202", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetRetryCount(
			IntPtr hClient);

		/// <summary>
		/// nServer is an int index into the resolver's server list, and dnsMaxNameServers (4) is
		/// the size constant for that list. DnsRegisterServer and DnsUnregisterServer take the same
		/// index.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#203", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetServerAddress(
			IntPtr hClient,
			int nServer,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#204", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetServerPort(
			IntPtr hClient,
			int nServer);

		/// <summary>
		/// DnsGetServiceName and DnsGetServicePort translate in opposite directions between a port
		/// number and a service name, and neither takes a client handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#205", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetServiceName(
			int nServicePort,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#206", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetServicePort(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#207", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsGetTimeout(
			IntPtr hClient);

		/// <summary>
		/// The runtime key is passed as a UTF-16 string together with a uint options value.
		/// DnsUninitializeClass takes no arguments and returns nothing.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#209", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsInitializeClass(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
			uint dwOptions);

		/// <summary>
		/// bResolve is a Win32-style BOOL passed as a plain int, so the caller passes 0 or 1 rather
		/// than a C# bool.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#210", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsMatchHostName(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostMask,
			int bResolve);

		/// <summary>
		/// The host address is a string and the port an int, for example dnsPortDefault (53). The
		/// server slot is picked by nServer.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#212", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsRegisterServer(
			IntPtr hClient,
			int nServer,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostAddress,
			int nPort);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#213", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsReset(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#214", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsSetHostFile(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		/// <summary>
		/// DnsSetLastError returns void, so the only way to see its effect is through a later call
		/// to DnsGetLastError.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#215", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void DnsSetLastError(
			uint dwError);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#216", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsSetLocalDomain(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszDomain);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#217", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsSetResolverOptions(
			IntPtr hClient,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#218", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsSetRetryCount(
			IntPtr hClient,
			int nRetries);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#219", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsSetTimeout(
			IntPtr hClient,
			int nTimeout);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#220", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void DnsUninitializeClass();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#221", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int DnsUnregisterServer(
			IntPtr hClient,
			int nServer);

		// Internet Message Access Protocol (IMAP) API Functions

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#762", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr ImapAsyncConnect(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			uint nPort,
			uint nTimeout,
			uint dwOptions,
			IntPtr lpCredentials,
			IntPtr hEventWnd,
			uint uEventMsg);

		/// <summary>
		/// The thread id is a uint, and a uint comes back.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#763", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapAttachThread(
			IntPtr hClient,
			uint dwThreadId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#764", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCancel(
			IntPtr hClient);

		/// <summary>
		/// Both counts are passed by ref as uint, so they must be assigned before the call, and the
		/// native side can overwrite them with the mailbox totals.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#765", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCheckMailbox(
			IntPtr hClient,
			ref uint lpnMessages,
			ref uint lpnUnseen);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#766", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCloseMessage(
			IntPtr hClient);

		/// <summary>
		/// The command and its parameter are passed as two separate UTF-16 strings.
		/// ImapGetResultCode and ImapGetResultString read the reply afterwards from the same client
		/// handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#767", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCommand(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCommand,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

		/// <summary>
		/// The port and timeout are unsigned here, while SmtpConnect takes signed ints, so casts
		/// differ between the protocols. lpCredentials is the IntPtr that
		/// ImapCreateSecurityCredentials writes into its ref argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#768", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr ImapConnect(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			uint nPort,
			uint nTimeout,
			uint dwOptions,
			IntPtr lpCredentials);

		/// <summary>
		/// The message id is an int and the destination mailbox name is a UTF-16 string.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#769", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCopyMessage(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#770", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCreateMailbox(
			IntPtr hClient,
			[MarshalAs (UnmanagedType.LPWStr)] string lpszMailbox);

		/// <summary>
		/// ImapCreateMessage has two overloads sharing one export. In this one, raw bytes from a
		/// pinned byte[] reach the native side unchanged.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#771", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCreateMessage(
			IntPtr hClient,
			[MarshalAs (UnmanagedType.LPWStr)] string lpszMailbox,
			uint dwReserved,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
			uint dwLength,
			uint dwFlags);

		/// <summary>
		/// This overload passes the message as a UTF-16 string pointer to the same export, so each
		/// character occupies two bytes. The caller computes dwLength, and for a 5-character string
		/// that is 5 characters but 10 bytes.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#771", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCreateMessage(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox,
			uint dwReserved,
			[MarshalAs (UnmanagedType.LPWStr)] string lpMessage,
			uint dwLength,
			uint dwFlags);

		/// <summary>
		/// The credentials pointer is passed by ref, so the native call can store a new pointer in
		/// the caller's variable. That pointer is later handed to ImapConnect or ImapAsyncConnect
		/// and finally to ImapDeleteSecurityCredentials.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#772", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapCreateSecurityCredentials(
			uint dwProtocol,
			uint dwOptions,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCertName,
			IntPtr lpvReserved,
			ref IntPtr lppCredentials);

		/// <summary>
		/// The code page is a uint, the input name a string, and the output a builder sized by
		/// nMaxLength. ImapEncodeMailboxName has the same shape and works in the reverse direction.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#773", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapDecodeMailboxName(
			uint nCodePage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailboxName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDecodedName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#774", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapDeleteMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#775", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapDeleteMessage(
			IntPtr hClient,
			int nMessageId);

		/// <summary>
		/// The credentials pointer is passed by ref, so the native side gets the variable's address
		/// and can update the caller's copy.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#776", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void ImapDeleteSecurityCredentials(
			ref IntPtr lppCredentials);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#777", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapDisableEvents(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#778", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapDisconnect(
			IntPtr hClient);

		/// <summary>
		/// ImapEnableEvents takes a window handle and a message id, for example eventMessage
		/// (0x8101). ImapEnableEventsEx adds a uint mask built from the imapEvent bits.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#779", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapEnableEvents(
			IntPtr hClient,
			IntPtr hEventWnd,
			uint uEventMsg);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#780", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapEnableEventsEx(
			IntPtr hClient,
			IntPtr hEventWnd,
			uint uEventMsg,
			uint uEventMask);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#781", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapEncodeMailboxName(
			uint nCodePage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailboxName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszEncodedName,
			int nMaxLength);

		/// <summary>
		/// The message list is a ref to a single struct. To fill several, callers pass the first
		/// element of an array with at least nMaxMessages entries, and that only works when the
		/// struct is blittable, because it is then pinned in place rather than copied.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#782", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapEnumMessages(
			IntPtr hClient,
			uint nFirstMessageId,
			uint nLastMessageId,
			uint dwMessageFlags,
			uint dwReserved,
			ref ImapMessage lpMessageList,
			int nMaxMessages);

		/// <summary>
		/// ImapExamineMailbox and ImapSelectMailbox take the same ref ImapMailbox layout, and the
		/// native side writes mailbox details into it.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#784", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapExamineMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox,
			ref ImapMailbox lpMailboxInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#785", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapExpungeMailbox(
			IntPtr hClient,
			ref ImapMailbox lpMailboxInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#786", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapFormatAddress(
			ref InternetAddress lpAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		/// <summary>
		/// The bool is marshalled as a 4-byte Win32 BOOL. PopFreezeEvents and SmtpFreezeEvents take
		/// a plain int for the same purpose, so their callers pass 0 or 1.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#787", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapFreezeEvents(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.Bool)] bool bFreeze);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#788", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
			int nAddressFamily,
			ref InternetAddress lpAddress);

		/// <summary>
		/// The capability text comes back through a builder sized by nMaxLength.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#789", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetCapability(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCapability,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#790", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetCurrentMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMailbox,
			int nMaxLength);

		/// <summary>
		/// The message ids are a ref to one uint. Passing ref ids[0] from a uint[] pins the array,
		/// so up to nMaxMessages ids land in it. The same pattern applies to ImapGetNewMessages,
		/// ImapGetUnseenMessages and ImapSortMailbox.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#791", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetDeletedMessages(
			IntPtr hClient,
			ref uint lpnMessageIds,
			int nMaxMessages);

		/// <summary>
		/// The reference and wildcard strings, the list option bits and a ref uint for the mailbox
		/// attribute bits are passed together in this call. ImapGetNextMailbox takes no reference
		/// or wildcard of its own, so it relies on the listing started here on the same client.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#792", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetFirstMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszReference,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszWildcard,
			uint dwOptions,
			IntPtr lpvReserved,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMailbox,
			int nMaxLength,
			ref uint lpdwFlags);

		/// <summary>
		/// This binding reads a header value by message id into a builder sized by nMaxLength.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#793", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetHeaderValue(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int nMaxLength);

		/// <summary>
		/// The Ex form adds a part number, which can be mimePartDefault (0) or mimePartCurrent
		/// (-1), and a reserved IntPtr that the caller passes as IntPtr.Zero.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#794", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetHeaderValueEx(
			IntPtr hClient,
			int nMessageId,
			int nMessagePart,
			IntPtr lpvReserved,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#795", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetHostAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			int nAddressFamily,
			ref InternetAddress lpAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#796", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetHostName(
			ref InternetAddress lpAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
			int nMaxLength);

		/// <summary>
		/// This returns a uint thread id for the client handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#797", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapGetIdleThreadId(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#798", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapGetLastError();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#799", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetLocalAddress(
			IntPtr hClient,
			int nAddressFamily,
			ref InternetAddress lpAddress,
			ref int lpnPort);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#800", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetLocalName(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#801", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMailboxDelimiter(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDelimiter,
			int nMaxLength);

		/// <summary>
		/// The quota and size bindings return a uint directly, with no separate output argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#802", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapGetMailboxQuota(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#803", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapGetMailboxSize(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#804", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMailboxStatus(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox,
			ref ImapMailboxStatus lpStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#805", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapGetMailboxUid(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox);

		/// <summary>
		/// This is the byte[] overload of ImapGetMessage. lpdwLength is passed by ref, so the
		/// caller must set it before the call and the native side can write a length back.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#806", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessage(
			IntPtr hClient,
			int nMessageId,
			int nMessagePart,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
			ref uint lpdwLength,
			uint dwOptions);

		/// <summary>
		/// This overload shares export #806 but passes hgblMessage by ref, so the native side can
		/// return a memory handle in it. Reading such a handle goes through GlobalLock, and the
		/// caller finishes with GlobalUnlock and GlobalFree.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#806", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessage(
			IntPtr hClient,
			int nMessageId,
			int nMessagePart,
			ref IntPtr hgblMessage,
			ref uint lpdwLength,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#807", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageCount(
			IntPtr hClient);

		/// <summary>
		/// This overload takes both outputs by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#808", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageCountEx(
			IntPtr hClient,
			ref int lpnLastMessage,
			ref uint lpdwMailboxSize);

		/// <summary>
		/// This overload of the same export takes the mailbox size as a raw IntPtr, so a caller can
		/// pass IntPtr.Zero in that position instead of a variable.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#808", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageCountEx(
			IntPtr hClient,
			ref int lpnLastMessage,
			IntPtr lpdwMailboxSize);

		/// <summary>
		/// The flags are passed by ref and read with the imapFlag bit values above.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#809", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageFlags(
			IntPtr hClient,
			int nMessageId,
			ref uint lpdwMessageFlags);

		/// <summary>
		/// These are the byte[] and ref IntPtr overloads for reading headers, with the same
		/// length-by-ref shape as ImapGetMessage.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#810", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageHeaders(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpHeaders,
			ref uint lpdwLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#810", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageHeaders(
			IntPtr hClient,
			int nMessageId,
			ref IntPtr hgblHeaders,
			ref uint lpdwLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#811", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageId(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessageId,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#812", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageParts(
			IntPtr hClient,
			int nMessageId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#813", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetMessageSender(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#814", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapGetMessageSize(
			IntPtr hClient,
			int nMessageId);

		/// <summary>
		/// The IMAP UID comes back as a uint return value, while PopGetMessageUid writes a string
		/// into a builder. The two kinds of UID are handled differently.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#815", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint ImapGetMessageUid(
			IntPtr hClient,
			int nMessageId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#816", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetNewMessages(
			IntPtr hClient,
			ref uint lpnMessageIds,
			int nMaxMessages);

		/// <summary>
		/// Each call writes one mailbox name into the builder and one set of attribute bits into
		/// lpdwFlags.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#817", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetNextMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMailbox,
			int nMaxLength,
			ref uint lpdwFlags);

		/// <summary>
		/// The result code comes back as an int, and the imapResult constants above are typed uint,
		/// so a comparison between them needs a cast.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#818", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetResultCode(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#819", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetResultString(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage,
			int cbMessage);

		/// <summary>
		/// The native side writes into the caller's SecurityInfo struct, for example m_securityInfo
		/// passed by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#820", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetSecurityInformation(
			IntPtr hClient,
			ref SecurityInfo lpSecurityInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#821", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetServiceName(
			int nServicePort,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#822", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetServicePort(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#823", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetStatus(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#824", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetTimeout(
			IntPtr hClient);

		/// <summary>
		/// The transfer status comes back into a caller-owned struct passed by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#825", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetTransferStatus(
			IntPtr hClient,
			ref ImapTransferStatus lpStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#826", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapGetUnseenMessages(
			IntPtr hClient,
			ref uint lpnMessageIds,
			int nMaxMessages);

		/// <summary>
		/// lpfnIdleProc is marshalled as a native function pointer. The delegate must remain
		/// referenced, for example from m_idleEventHandler, for as long as the idle call can invoke
		/// it, or the collector may reclaim it. dwParam is passed through as a raw IntPtr.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#827", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapIdle(
			IntPtr hClient,
			uint dwOptions,
			uint nTimeout,
			ImapIdleDelegate lpfnIdleProc,
			IntPtr dwParam);

		/// <summary>
		/// The runtime key is a UTF-16 string, and the reserved argument is a uint.
		/// ImapUninitializeClass takes no arguments.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#828", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapInitializeClass(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#829", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapIsBlocking(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#830", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapIsConnected(
			IntPtr hClient);

		/// <summary>
		/// The byte count available to read comes back through a ref uint, and the timeout is
		/// unsigned.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#831", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapIsReadable(
			IntPtr hClient,
			uint nTimeout,
			ref uint lpdwAvail);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#832", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapIsWritable(
			IntPtr hClient,
			uint nTimeout);

		/// <summary>
		/// idAuthType expects one of the numbered imapAuth values, not a combination of them.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#833", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapLogin(
			IntPtr hClient,
			uint idAuthType,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszUsername,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

		/// <summary>
		/// ImapOpenMessage opens a message for reading. ImapOpenMessageEx adds a part, an offset
		/// and a ref length. After opening, the data is read in chunks with ImapRead and the
		/// message is closed with ImapCloseMessage on the same handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#834", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapOpenMessage(
			IntPtr hClient,
			int nMessageId,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#835", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapOpenMessageEx(
			IntPtr hClient,
			int nMessageId,
			int nMessagePart,
			uint dwOffset,
			ref uint lpdwLength,
			uint dwOptions);

		/// <summary>
		/// The byte[] is pinned, and cbBuffer must not exceed its length, because native code
		/// writes up to cbBuffer bytes into that memory.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#836", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapRead(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			int cbBuffer);

		/// <summary>
		/// nEventId expects one imapEvent bit. The delegate must stay reachable for as long as the
		/// registration is active.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#837", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapRegisterEvent(
			IntPtr hClient,
			uint nEventId,
			ImapEventDelegate lpfnEventProc,
			IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#838", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapRenameMailbox(
			IntPtr hClient,
			[MarshalAs (UnmanagedType.LPWStr)] string lpszOldMailbox,
			[MarshalAs (UnmanagedType.LPWStr)] string lpszNewMailbox);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#839", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapReselectMailbox(
			IntPtr hClient,
			ref ImapMailbox lpMailboxInfo);

		/// <summary>
		/// The ids come back in an int[] array, which is unlike the ref uint form of
		/// ImapGetNewMessages. nMaxMessages must not exceed the array's length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#840", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapSearchMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCriteria,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCharacterSet,
			uint dwReserved,
			[MarshalAs(UnmanagedType.LPArray)] int[] lpnMessageIds,
			int nMaxMessages);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#841", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapSelectMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox,
			ref ImapMailbox lpMailboxInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#842", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void ImapSetLastError(
			uint dwError);

		/// <summary>
		/// The quota is a uint, the same type that ImapGetMailboxQuota returns.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#843", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapSetMailboxQuota(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox,
			uint dwQuota);

		/// <summary>
		/// nMode expects Replace (0), Add (1) or Remove (2), and dwMessageFlags carries the
		/// imapFlag bits. For example, Add with 0x8 sets Seen and leaves any other flags unchanged.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#844", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapSetMessageFlags(
			IntPtr hClient,
			int nMessageId,
			uint nMode,
			uint dwMessageFlags);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#845", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapSetTimeout(
			IntPtr hClient,
			int nTimeout);

		/// <summary>
		/// The sort criteria, the search criteria and the character set are three separate strings.
		/// The ids come back through a pinned ref to the first element of a uint array.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#846", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapSortMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszSortCriteria,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszSearchCriteria,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCharacterSet,
			uint dwReserved,
			ref uint lpnMessageIds,
			int nMaxMessages);

		/// <summary>
		/// The message is written to a file, whose path is passed as a UTF-16 string.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#847", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapStoreMessage(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#848", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapSubscribeMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#849", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapUndeleteMessage(
			IntPtr hClient,
			int nMessageId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#850", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void ImapUninitializeClass();

		/// <summary>
		/// bExpunge is marshalled as a 4-byte BOOL.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#851", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapUnselectMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.Bool)] bool bExpunge);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#852", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapUnsubscribeMailbox(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMailbox);
		/// <summary>
		/// ImapWrite has two overloads on export #853. In this byte[] form, cbBuffer bytes go out
		/// exactly as given.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#853", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapWrite(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			int cbBuffer);

		/// <summary>
		/// The string form of ImapWrite passes UTF-16 text, so each character occupies two bytes.
		/// The caller's cbBuffer must be in whatever unit the native side reads: for "hello" that
		/// is 5 characters but 10 bytes.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#853", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int ImapWrite(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpBuffer,
			int cbBuffer);

		// MIME Message Parsing and Encoding Functions

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#854", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeAppendMessageText(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszText);

		/// <summary>
		/// The data is a pinned byte[] with a uint length, followed by the content name and type
		/// strings. dwOptions expects the mimeAttach values, one encoding value plus optional
		/// Alternative or Inline bits.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#855", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeAttachData(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			uint cbBuffer,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszContentName,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszContentType,
			uint dwOptions);

		/// <summary>
		/// This attaches a file by path, with the same mimeAttach option values as MimeAttachData.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#856", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeAttachFile(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			uint dwOptions);

		/// <summary>
		/// The image file and its content id are two UTF-16 strings.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#857", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeAttachImage(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszImageFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszContentId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#858", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint MimeAttachThread(
			IntPtr hMessage,
			uint dwThreadId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#859", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeClearMessageHeaders(
			IntPtr hMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#860", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeClearMessageText(
			IntPtr hMessage);

		/// <summary>
		/// MimeCloseMessage takes a message handle. MimeCloseMessageStore takes a storage handle
		/// plus an int bPurgeMessages, which the caller passes as 0 or 1.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#861", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeCloseMessage(
			IntPtr hMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#862", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeCloseMessageStore(
			IntPtr hStorage,
			int bPurgeMessages);

		/// <summary>
		/// The offset is passed by ref, so the caller must initialize it. cbText and bCaseSensitive
		/// are plain ints, and the caller passes 0 or 1 for the flag.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#863", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeCompareMessageText(
			IntPtr hMessage,
			ref int lpnOffset,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszText,
			int cbText,
			int bCaseSensitive);

		/// <summary>
		/// This binding returns a message handle as an IntPtr. nCharacterSet and nEncodingType
		/// expect the mimeCharset and mimeEncoding numbers, for example the defaults 10 and 2.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#864", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeComposeMessage(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFrom,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszTo,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCc,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszSubject,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMessageText,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMessageHTML,
			uint nCharacterSet,
			uint nEncodingType);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#865", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeConvertMessageStore(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOldFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszNewFile,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#866", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeCopyMessageStore(
			IntPtr hStorage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		/// <summary>
		/// MimeCreateMessage takes no arguments and returns a message handle as an IntPtr.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#867", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeCreateMessage();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#868", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeCreateMessagePart(
			IntPtr hMessage);

		/// <summary>
		/// The part is created with its own character set, encoding and initial text.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#869", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeCreateMessagePartEx(
			IntPtr hMessage,
			uint nCharacterSet,
			uint nEncodingType,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszMessageText);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#872", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeDeleteMessageHeader(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#873", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeDeleteMessagePart(
			IntPtr hMessage,
			int nPart);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#874", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeDeleteStoredMessage(
			IntPtr hStorage,
			int nMessageId);

		/// <summary>
		/// The header list comes back through a StringBuilder whose capacity must be at least
		/// nMaxHeaders.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#877", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeEnumMessageHeaders(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpHeaderList,
			int nMaxHeaders);

		/// <summary>
		/// lpBuffer is raw memory rather than a builder, so the caller owns it, for example memory
		/// from LocalAlloc with LPTR that is freed with LocalFree afterwards. The size is passed by
		/// ref as a uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#878", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeEnumMessageRecipients(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszExtraAddress,
			IntPtr lpBuffer,
			ref uint lpcbBuffer);

		/// <summary>
		/// MimeExportMessage writes the message to the named file.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#879", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExportMessage(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		/// <summary>
		/// This byte[] overload pins the array, and lpdwMessageSize is passed by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#880", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExportMessageEx(
			IntPtr hMessage,
			uint dwExportMode,
			uint dwExportOptions,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
			ref uint lpdwMessageSize);

		/// <summary>
		/// The StringBuilder overload receives UTF-16 text, so the size value passed here counts in
		/// a different unit from the byte[] form.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#880", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExportMessageEx(
			IntPtr hMessage,
			uint dwExportMode,
			uint dwExportOptions,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpMessage,
			ref uint lpdwMessageSize);

		/// <summary>
		/// In the ref IntPtr overload, the native side can place a memory handle in the caller's
		/// variable, which is then read under GlobalLock.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#880", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExportMessageEx(
			IntPtr hMessage,
			uint dwExportMode,
			uint dwExportOptions,
			ref IntPtr hgblMessage,
			ref uint lpdwMessageSize);

		/// <summary>
		/// The file name overload passes the size as a raw IntPtr, so IntPtr.Zero can be passed in
		/// place of a size variable.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#880", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExportMessageEx(			
			IntPtr hMessage,
			uint dwExportMode,
			uint dwExportOptions,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			IntPtr lpdwMessageSize);

		/// <summary>
		/// There are two overloads on export #881: a directory string, or a raw IntPtr such as
		/// IntPtr.Zero in that position.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#881", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExtractAllFiles(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#881", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExtractAllFiles(
			IntPtr hMessage,
			IntPtr lpszDirectory,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#882", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExtractFile(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		/// <summary>
		/// There are two overloads on export #883, and the attachment name can be passed either as
		/// a string or as a raw IntPtr.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#883", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExtractFileEx(
			IntPtr hMessage,
			int nMessagePart,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAttachment,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#883", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeExtractFileEx(
			IntPtr hMessage,
			int nMessagePart,
			IntPtr lpszAttachment,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			uint dwReserved);

		/// <summary>
		/// MimeFilterMessageText has a builder overload and a raw IntPtr overload on export #884.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#884", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeFilterMessageText(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFilteredText,
			int nMaxLength,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#884", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeFilterMessageText(
			IntPtr hMessage,
			IntPtr lpszFilteredText,
			int nMaxLength,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#885", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeFindAttachment(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAttachment);

		/// <summary>
		/// The start offset goes in by value, and the match offset and length come back through ref
		/// ints. Both overloads on export #886 differ only in how the matched text is received.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#886", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeFindMessageTextEx(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPattern,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMatched,
			int nMaxLength,
			int nStartOffset,
			ref int lpnOffset,
			ref int lpnLength,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#886", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeFindMessageTextEx(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPattern,
			IntPtr lpszMatched,
			int nMaxLength,
			int nStartOffset,
			ref int lpnOffset,
			ref int lpnLength,
			uint dwOptions);

		/// <summary>
		/// This binding searches a message store by header name and value, starting from
		/// nMessageId.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#887", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeFindStoredMessage(
			IntPtr hStorage,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszValue,
			uint dwOptions);

		/// <summary>
		/// The time is a 64-bit count of seconds together with an int time zone, and the date text
		/// is written into a builder of cchDate characters. MimeParseDate64 takes the same pair by
		/// ref, so it works in the reverse direction.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#889", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeFormatDate64(
			long nSeconds,
			int nTimezone,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDate,
			int cchDate);

		/// <summary>
		/// There are two overloads on export #890: a StringBuilder, or a raw IntPtr buffer owned by
		/// the caller.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#890", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetAllHeaders(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#890", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetAllHeaders(
			IntPtr hMessage,
			IntPtr lpszBuffer,
			int nMaxLength);

		/// <summary>
		/// There are two overloads on export #891, and both take an extra address string ahead of
		/// the output.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#891", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetAllRecipients(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszExtraAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszRecipients,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#891", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetAllRecipients(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszExtraAddress,
			IntPtr lpszRecipients,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#892", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetAttachedFileName(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
			int cbFileName);

		/// <summary>
		/// The digest text goes into a builder of cchDigest characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#894", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetContentDigest(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDigest,
			int cchDigest);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#895", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetContentLength(
			IntPtr hMessage);

		/// <summary>
		/// The options come back by ref and are read with the mimeOption bits.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#896", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetExportOptions(
			IntPtr hMessage,
			ref uint lpdwOptions);

		/// <summary>
		/// The uint return type matches the mimeContent numbers, while the type text is written
		/// into a builder of cchBuffer characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#897", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint MimeGetFileContentType(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int cchBuffer);

		/// <summary>
		/// The header name and its value go into two separate builders, each with its own length
		/// argument. MimeGetNextMessageHeader uses the same shape to continue through the headers.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#898", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetFirstMessageHeader(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader,
			int cchHeader,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int cchValue);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#899", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint MimeGetLastError();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#900", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetLastStoredMessage(
			IntPtr hStorage);

		/// <summary>
		/// The boundary comes back as a raw pointer, not a string. To read it, call StringLength
		/// first, then CopyString into a builder with capacity and nLength set to that count plus
		/// one.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#901", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeGetMessageBoundary(
			IntPtr hMessage);

		/// <summary>
		/// bLocalize is an int, so a bool such as m_bLocalize must be converted to 0 or 1 before it
		/// is passed.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#902", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetMessageDateEx(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDate,
			int nMaxLength,
			int bLocalize);

		/// <summary>
		/// The header value comes back as a raw pointer and is read with StringLength and
		/// CopyString in the same way as the boundary.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#903", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeGetMessageHeader(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader);

		/// <summary>
		/// The part comes before the header name, and the reserved uint is the last argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#904", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetMessageHeaderEx(
			IntPtr hMessage,
			int nPart,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int nMaxValue,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#906", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetMessagePart(
			IntPtr hMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#907", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetMessagePartCount(
			IntPtr hMessage);

		/// <summary>
		/// nOffset picks where reading starts, and cchText is the builder's size in characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#908", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetMessageText(
			IntPtr hMessage,
			int nOffset,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszText,
			int cchText);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#909", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeGetMessageVersion(
			IntPtr hMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#910", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetNextMessageHeader(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader,
			int cchHeader,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int cchValue);

		/// <summary>
		/// This binding returns a message handle taken from a store handle by message id.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#911", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeGetStoredMessage(
			IntPtr hStorage,
			int nMessageId,
			uint dwOptions);

		/// <summary>
		/// The last message id comes back through a ref int, which must be assigned before the
		/// call.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#912", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeGetStoredMessageCount(
			IntPtr hStorage,
			ref int nLastMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#913", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeImportMessage(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		/// <summary>
		/// The message is passed as a pinned byte[] of dwMessageSize bytes. dwImportMode expects a
		/// mimeImport value.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#914", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeImportMessageEx(
			IntPtr hMessage,
			uint dwImportMode,
			uint dwImportOptions,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
			uint dwMessageSize);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#915", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeInitializeClass(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
			uint dwReserved);

		/// <summary>
		/// This binding opens a message store file and returns the store handle as an IntPtr. The
		/// find, get, replace, store and close bindings that take a storage handle use that value.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#918", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr MimeOpenMessageStore(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			uint dwOpenMode);

		/// <summary>
		/// The domain string is a separate argument, and the parsed address comes back in a
		/// builder.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#919", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeParseAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszString,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszDomain,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		/// <summary>
		/// The seconds and time zone come back through a ref long and a ref int, matching the
		/// argument pair of MimeFormatDate64.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#920", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeParseDate64(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszDate,
			int bLocalize,
			ref long lpnSeconds,
			ref int lpnTimezone);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#921", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeParseHeader(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#922", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeParseText(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszText,
			int cchText);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#923", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimePurgeMessageStore(
			IntPtr hStorage);

		/// <summary>
		/// The message handle replaces the stored message with id nMessageId.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#924", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeReplaceStoredMessage(
			IntPtr hStorage,
			int nMessageId,
			IntPtr hMessage,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#925", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeResetMessage(
			IntPtr hMessage);

		/// <summary>
		/// dwOptions takes the mimeOption bits, such as AllHeaders | KeepOrder = 3.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#926", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetExportOptions(
			IntPtr hMessage,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#927", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetFileContentType(
			IntPtr hMessage,
			uint nContentType,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszSubtype,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszExtension);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#928", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void MimeSetLastError(
			uint dwError);

		/// <summary>
		/// bLocalize is a plain int, so the caller passes 0 or 1.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#929", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetMessageDate(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszDate,
			int bLocalize);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#930", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetMessageHeader(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszValue);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#931", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetMessageHeaderEx(
			IntPtr hMessage,
			int nPart,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszValue,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#932", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetMessagePart(
			IntPtr hMessage,
			int nPart);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#933", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetMessageText(
			IntPtr hMessage,
			int nOffset,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszText);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#934", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeSetMessageVersion(
			IntPtr hMessage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszVersion);

		/// <summary>
		/// This binding takes a store handle, a message handle and a reserved uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#935", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeStoreMessage(
			IntPtr hStorage,
			IntPtr hMessage,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#936", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void MimeUninitializeClass();

		/// <summary>
		/// Ordinal #888 is declared after #936, which is harmless: binding by ordinal makes the
		/// position of a declaration in the source irrelevant.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#888", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int MimeFlushMessageStore(
			IntPtr hStorage);

		// Post Office Protocol (POP) API Functions

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1087", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr PopAsyncConnect(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			uint nRemotePort,
			uint nTimeout,
			uint dwOptions,
			IntPtr lpCredentials,
			IntPtr hEventWnd,
			uint uEventMsg);

		/// <summary>
		/// This is the POP3 attach-thread binding, which takes a uint thread id and returns a uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1088", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint PopAttachThread(
			IntPtr hClient,
			uint dwThreadId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1089", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopCancel(
			IntPtr hClient);

		/// <summary>
		/// The user name, old password and new password are passed as three UTF-16 strings.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1090", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopChangePassword(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOldPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszNewPassword);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1091", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopCloseMessage(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1092", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopCommand(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCommand,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

		/// <summary>
		/// The port and timeout are uint. lpCredentials is the pointer that
		/// PopCreateSecurityCredentials writes back through its ref argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1093", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr PopConnect(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			uint nPort,
			uint nTimeout,
			uint dwOptions,
			IntPtr lpCredentials);

		/// <summary>
		/// This has the same signature as ImapCreateSecurityCredentials, and
		/// PopDeleteSecurityCredentials takes the resulting pointer by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1094", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopCreateSecurityCredentials(
			uint dwProtocol,
			uint dwOptions,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCertName,
			IntPtr lpvReserved,
			ref IntPtr lppCredentials);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1095", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopDeleteMessage(
			IntPtr hClient,
			int nMessageId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1096", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void PopDeleteSecurityCredentials(
			ref IntPtr lppCredentials);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1097", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopDisableEvents(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1098", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopDisconnect(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1099", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopEnableEvents(
			IntPtr hClient,
			IntPtr hEventWnd,
			uint uEventMsg);

		/// <summary>
		/// uEventMask expects the popEvent bits. For example, popEventsSocket (0x0f) limits the
		/// events to the socket events.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1100", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopEnableEventsEx(
			IntPtr hClient,
			IntPtr hEventWnd,
			uint uEventMsg,
			uint uEventMask);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1101", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopFormatAddress(
			ref InternetAddress lpAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		/// <summary>
		/// bFreeze is a plain int here, not a marshalled bool, so the caller passes 0 or 1.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1102", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopFreezeEvents(
			IntPtr hClient,
			int bFreeze);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1103", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
			int nAddressFamily,
			ref InternetAddress lpAddress);

		/// <summary>
		/// The header value is written into a builder of cchValue characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1104", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetHeaderValue(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int cchValue);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1105", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetHostAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			int nAddressFamily,
			ref InternetAddress lpAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1106", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetHostName(
			ref InternetAddress lpAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1107", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint PopGetLastError();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1108", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetLocalAddress(
			IntPtr hClient,
			int nAddressFamily,
			ref InternetAddress lpAddress,
			ref int lpnPort);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1109", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetLocalName(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
			int nMaxLength);

		/// <summary>
		/// These are the byte[] and ref IntPtr overloads on export #1110. lpdwLength is passed by
		/// ref, and dwReserved is the last argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1110", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessage(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			ref uint lpdwLength,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1110", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessage(
			IntPtr hClient,
			int nMessageId,
			ref IntPtr hgblBuffer,
			ref uint lpdwLength,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1111", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageCount(
			IntPtr hClient);

		/// <summary>
		/// PopGetMessageCountEx has three overloads on export #1112. This one takes both outputs by
		/// ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1112", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageCountEx(
			IntPtr hClient,
			ref int lpnLastMessage,
			ref uint lpdwMailboxSize);

		/// <summary>
		/// This overload lets the last-message argument be a raw IntPtr, such as IntPtr.Zero, while
		/// the size stays by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1112", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageCountEx(
			IntPtr hClient,
			IntPtr lpnLastMessage,
			ref uint lpdwMailboxSize);

		/// <summary>
		/// This overload lets the size argument be a raw IntPtr, while the last-message id stays by
		/// ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1112", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageCountEx(
			IntPtr hClient,
			ref int lpnLastMessage,
			IntPtr lpdwMailboxSize);

		/// <summary>
		/// These are the byte[] and ref IntPtr overloads on export #1113, with the same pattern as
		/// PopGetMessage.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1113", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageHeaders(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			ref uint lpdwLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1113", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageHeaders(
			IntPtr hClient,
			int nMessageId,
			ref IntPtr hgblBuffer,
			ref uint lpdwLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1114", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageId(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessageId,
			int cchMessageId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1115", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageSender(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int cchAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1116", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint PopGetMessageSize(
			IntPtr hClient,
			int nMessageId);

		/// <summary>
		/// The UID comes back as text in a builder sized by nMaxLength, for example maxMessageUID
		/// (128), which is unlike the uint UID of IMAP.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1117", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMessageUid(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessageUID,
			int nMaxLength);

		/// <summary>
		/// The multi-line setting comes back through a ref int, while PopSetMultiLine takes a
		/// marshalled bool.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1118", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetMultiLine(
			IntPtr hClient,
			ref int lpbMultiLine);

		/// <summary>
		/// The result code comes back as an int, and the result string goes into a builder of
		/// cbMessage characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1119", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetResultCode(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1120", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetResultString(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage,
			int cbMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1121", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetSecurityInformation(
			IntPtr hClient,
			ref SecurityInfo lpSecurityInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1122", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetServiceName(
			int nServicePort,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1123", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetServicePort(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1124", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetStatus(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1125", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetTimeout(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1126", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopGetTransferStatus(
			IntPtr hClient,
			ref PopTransferStatus lpStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1127", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopInitializeClass(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1128", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopIsBlocking(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1129", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopIsConnected(
			IntPtr hClient);

		/// <summary>
		/// The number of bytes available comes back through a ref uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1130", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopIsReadable(
			IntPtr hClient,
			uint nTimeout,
			ref uint lpdwAvail);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1131", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopIsWritable(
			IntPtr hClient,
			uint nTimeout);

		/// <summary>
		/// nAuthType expects one of the numbered popAuth values.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1132", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopLogin(
			IntPtr hClient,
			uint nAuthType,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszUsername,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

		/// <summary>
		/// A message opened here is read with PopRead and closed with PopCloseMessage.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1133", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopOpenMessage(
			IntPtr hClient,
			int nMessageId,
			uint dwReserved);

		/// <summary>
		/// cbBuffer must not exceed the length of the pinned array.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1134", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopRead(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			int cbBuffer);

		/// <summary>
		/// The delegate must stay reachable, for example through m_popEventHandler, while the
		/// registration is active.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1135", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopRegisterEvent(
			IntPtr hClient,
			uint nEventId,
			PopEventDelegate lpfnEventProc,
			IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1136", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopReset(
			IntPtr hClient);

		/// <summary>
		/// PopSendMessage has two overloads on export #1137: a byte[], or a UTF-16 string whose
		/// characters take two bytes each.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1137", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopSendMessage(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
			uint dwMessageSize,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1137", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopSendMessage(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpMessage,
			uint dwMessageSize,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1138", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void PopSetLastError(
			uint dwError);

		/// <summary>
		/// bMultiLine is marshalled as a 4-byte BOOL.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1139", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopSetMultiLine(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.Bool)] bool bMultiLine);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1140", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopSetTimeout(
			IntPtr hClient,
			int nTimeout);

		/// <summary>
		/// The message is written to the named file.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1141", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopStoreMessage(
			IntPtr hClient,
			int nMessageId,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1142", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void PopUninitializeClass();

		/// <summary>
		/// PopWrite has the same pair of byte[] and string overloads as ImapWrite, with the same
		/// question of counting bytes versus characters for the string form.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1143", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopWrite(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			int cbBuffer);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1143", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int PopWrite(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpBuffer,
			int cbBuffer);

		// Simple Mail Transfer Protocol (SMTP) API Functions

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1207", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpAddRecipient(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1212", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint SmtpAttachThread(
			IntPtr hClient,
			uint dwThreadId);

		/// <summary>
		/// Authentication is a separate call that takes a client handle. nAuthType expects one of
		/// the smtpAuth numbers.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1213", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpAuthenticate(
			IntPtr hClient,
			uint nAuthType,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1214", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpCancel(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1215", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpCloseMessage(
			IntPtr hClient);

		/// <summary>
		/// The command and its parameter are two separate strings. SmtpGetResultCode and
		/// SmtpGetResultString read the reply afterwards.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1216", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpCommand(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCommand,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

		/// <summary>
		/// Unlike the IMAP and POP3 connects, the port and timeout here are signed ints, and a
		/// local host name string is added before the credentials.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1217", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern IntPtr SmtpConnect(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			int nRemotePort,
			int nTimeout,
			uint dwOptions,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszLocalName,
			IntPtr lpCredentials);

		/// <summary>
		/// The sender string is followed by a uint size and a reserved uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1218", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpCreateMessage(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszSender,
			uint dwMessageSize,
			uint dwReserved);

		/// <summary>
		/// This has the same shape as the IMAP and POP3 credential bindings, and
		/// SmtpDeleteSecurityCredentials takes the resulting pointer by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1219", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpCreateSecurityCredentials(
			uint dwProtocol,
			uint dwOptions,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszCertName,
			IntPtr lpvReserved,
			ref IntPtr lppCredentials);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1220", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void SmtpDeleteSecurityCredentials(
			ref IntPtr lppCredentials);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1221", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpDisableEvents(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1222", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpDisconnect(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1223", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpEnableEvents(
			IntPtr hClient,
			IntPtr hEventWnd,
			uint uEventMsg);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1224", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpEnableEventsEx(
			IntPtr hClient,
			IntPtr hEventWnd,
			uint uEventMsg,
			uint uEventMask);

		/// <summary>
		/// The expansion result goes into a builder of cbBuffer characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1226", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpExpandAddress(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int cbBuffer);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1227", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpFormatAddress(
			ref InternetAddress lpAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1228", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpFreezeEvents(
			IntPtr hClient,
			int bFreeze);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1229", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
			int nAddressFamily,
			ref InternetAddress lpAddress);

		/// <summary>
		/// No client handle is taken, so the date text is written into a builder of cbMaxDate
		/// characters without any connection.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1230", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetCurrentDate(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDate,
			int cbMaxDate);

		/// <summary>
		/// The delivery options come back by ref as smtpNotify and smtpReturn bits.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1231", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetDeliveryOptions(
			IntPtr hClient,
			ref uint lpdwOptions);

		/// <summary>
		/// The extended options come back by ref and are tested with the smtpExtOpt bits.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1232", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetExtendedOptions(
			IntPtr hClient,
			ref uint lpdwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1233", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetHostAddress(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
			int nAddressFamily,
			ref InternetAddress lpAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1234", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetHostName(
			ref InternetAddress lpAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1235", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern uint SmtpGetLastError();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1236", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetLocalAddress(
			IntPtr hClient,
			int nAddressFamily,
			ref InternetAddress lpAddress,
			ref int lpnPort);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1237", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetLocalName(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
			int nMaxLength);

		/// <summary>
		/// The result code comes back as an int.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1238", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetResultCode(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1239", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetResultString(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage,
			int cbMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1240", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetSecurityInformation(
			IntPtr hClient,
			ref SecurityInfo lpSecurityInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1241", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetServiceName(
			int nServicePort,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1242", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetServicePort(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1243", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetStatus(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1247", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetTimeout(
			IntPtr hClient);

		/// <summary>
		/// The native side writes into a caller-owned SmtpTransferStatus struct passed by ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1248", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpGetTransferStatus(
			IntPtr hClient, 
			ref SmtpTransferStatus lpStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1249", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpInitializeClass(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
			uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1250", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpIsBlocking(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1251", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpIsConnected(
			IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1252", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpIsReadable(
			IntPtr hClient,
			uint nTimeout,
			ref uint lpdwAvail);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1253", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpIsWritable(
			IntPtr hClient,
			uint nTimeout);

		/// <summary>
		/// The delegate must stay reachable, for example through m_smtpEventHandler, while the
		/// registration is active.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1254", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpRegisterEvent(
			IntPtr hClient,
			uint nEventId,
			SmtpEventDelegate lpfnEventProc,
			IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1255", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpReset(
			IntPtr hClient);

		/// <summary>
		/// The sender and recipient are strings, and the message is a pinned byte[] with an int
		/// size, so a message larger than int.MaxValue bytes cannot be described in this call.
		/// dwOptions is the final uint argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1256", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpSendMessage(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszSender,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRecipient,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
			int nMessageSize,
			uint dwOptions);

		/// <summary>
		/// dwOptions takes the smtpNotify and smtpReturn bits. For example, Success | Failure |
		/// ReturnHeaders gives 0x16.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1257", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpSetDeliveryOptions(
			IntPtr hClient,
			uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1258", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void SmtpSetLastError(
			uint dwError);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1259", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpSetTimeout(
			IntPtr hClient,
			int nTimeout);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1267", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern void SmtpUninitializeClass();

		/// <summary>
		/// The verification result goes into a builder of cbBuffer characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1268", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpVerifyAddress(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int cbBuffer);

		/// <summary>
		/// SmtpWrite has the same pair of byte[] and string overloads as ImapWrite and PopWrite on
		/// export #1269.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1269", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpWrite(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
			int cbBuffer);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1269", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity()]
		private static extern int SmtpWrite(
			IntPtr hClient,
			[MarshalAs(UnmanagedType.LPWStr)] string lpBuffer,
			int cbBuffer);
		#endregion
	}
}
