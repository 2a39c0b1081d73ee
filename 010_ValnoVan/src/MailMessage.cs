using System;

using System.IO;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security;
using Microsoft.Win32;

namespace ValnoVan
{
    // This copy of MailMessageException is left out; the one built is in MailMessageException.cs.
#if false
    /// <summary>
    /// The <c>MailMessageException</c> class is used when an error occurs setting or retrieving
    /// a control property, or when an exception is thrown by the underlying ActiveX control
    /// </summary>
    [Serializable()]
    public class MailMessageException : System.ApplicationException
    {
        internal MailMessageException(int errorCode) : base()
        {
            // The HResult is the full library code. Message shows only its low 16 bits.
            HResult = errorCode;
        }

        internal MailMessageException(string message, int errorCode) : base(message)
        {
            HResult = errorCode;
        }

        /// <summary>
        /// Provides extra information about an exception
        /// </summary>
        public override string Message
        {
            get
            {
                // Only the low 16 bits of HResult are shown. Library codes carry 0x80040000 in the
                // high bits, so 0x80040000|12001 is reported as 12001.
                if (base.Message == null || base.Message.Length == 0)
                    return String.Format("Unhandled exception {0}", (HResult&0xFFFF));
                else
                    return String.Format("{0} [{1}]", base.Message, (HResult&0xFFFF));
            }
        }
    }
#endif

    /// <summary>
    /// The <c>MailMessage</c> class implements methods for composing, parsing and storing email messages
    /// </summary>
    public class MailMessage : IDisposable
    {
        #region Constants

        private const int invalidMessage    = -1;   // Invalid message number
        private const int invalidStorage    = -1;   // Invalid storage handle

        private const int maxErrorString    = 128;  // Maximum error string length
        private const int maxVersionString  = 64;   // Maximum version string length
        private const int maxFilePath       = 260;  // Maximum local file path length
        private const int maxMailAddress    = 256;  // Maximum mail address length
        private const int maxDateTime       = 64;   // Maximum date and time string
        private const int maxHeaderName     = 256;  // Maximum header name length
        private const int maxHeaderValue    = 2048; // Maximum header value length

        private const int minBufferLen      = 256;  // Minimum string buffer length

        private const int mimeError         = -1;   // General error value
        private const int mimePartDefault   = 0;    // Default message part
        private const int mimePartCurrent   = -1;   // Current message part

        private const uint mimeContentUnknown     = 0;  // Unknown content type
        private const uint mimeContentApplication = 1;  // Application content type
        private const uint mimeContentAudio       = 2;  // Audio content type
        private const uint mimeContentImage       = 3;  // Image content type
        private const uint mimeContentMessage     = 4;  // Message content type
        private const uint mimeContentMultipart   = 5;  // Multipart content type
        private const uint mimeContentText        = 6;  // Text content type
        private const uint mimeContentVideo       = 7;  // Video content type
        private const uint mimeContentDefault     = 6;  // Default content type

        private const uint mimeCharsetUnknown     = 0;  // Unknown character set
        private const uint mimeCharsetUSASCII     = 1;  // US-ASCII character set          
        private const uint mimeCharsetISO8859_1   = 2;  // ISO-8859-1 (Latin-1)                            
        private const uint mimeCharsetISO8859_2   = 3;  // ISO-8859-2 (Latin-2)    
        private const uint mimeCharsetISO8859_5   = 4;  // ISO-8859-5 (Cyrillic)   
        private const uint mimeCharsetISO8859_6   = 5;  // ISO-8859-6 (Arabic)     
        private const uint mimeCharsetISO8859_7   = 6;  // ISO-8859-7 (Greek)      
        private const uint mimeCharsetISO8859_8   = 7;  // ISO-8859-8 (Hebrew)     
        private const uint mimeCharsetISO8859_9   = 8;  // ISO-8859-9 (Latin-5)    
        private const uint mimeCharsetUTF7        = 9;  // Unicode Transformation Format 7
        private const uint mimeCharsetUTF8        = 10; // Unicode Transformation Format 8, the preferred character set
        private const uint mimeCharsetUTF16       = 11; // Unicode Transformation Format 16                  
        private const uint mimeCharsetISO8859_3   = 12; // ISO-8859-3 (Latin-3)
        private const uint mimeCharsetISO8859_4   = 13; // ISO-8859-4 (Latin-4)
        private const uint mimeCharsetISO8859_10  = 14; // ISO-8859-10 (Latin-6)
        private const uint mimeCharsetISO8859_13  = 15; // ISO-8859-13 (Latin-7)
        private const uint mimeCharsetISO8859_14  = 16; // ISO-8859-14 (Latin-8)
        private const uint mimeCharsetISO8859_15  = 17; // ISO-8859-15 (Latin-9)
        private const uint mimeCharsetISO2022_JP  = 18; // ISO-2022-JP (Japanese)
        private const uint mimeCharsetISO2022_KR  = 19; // ISO-2022-KR (Korean)
        private const uint mimeCharsetISO2022_CN  = 20; // ISO-2022-CN (Simplifed Chinese)
        private const uint mimeCharsetKOI8R       = 21; // KOI8-R (Cyrillic)
        private const uint mimeCharsetKOI8U       = 22; // KOI8-U (Cyrillic)
        private const uint mimeCharsetGB2312      = 23; // GB2312 (Simplifed Chinese)
        private const uint mimeCharsetGB18030     = 24; // GB18030 (Simplifed Chinese)
        private const uint mimeCharsetBIG5        = 25; // Big5 (Traditional Chinese)

        private const uint mimeCharsetDefault     = mimeCharsetUTF8;

        private const uint mimeEncodingUnknown    = 0;  // Unknown transfer encoding
        private const uint mimeEncoding_7bit      = 1;  // Plain 7-bit seven text
        private const uint mimeEncoding_8bit      = 2;  // Plain 8-bit text
        private const uint mimeEncodingBinary     = 3;  // Plain 8-bit binary data
        private const uint mimeEncodingQuoted     = 4;  // Quoted printable encoding
        private const uint mimeEncodingBase64     = 5;  // MIME Base64 encoding
        private const uint mimeEncodingUucode     = 6;  // Uucode encoding
        private const uint mimeEncodingDefault    = mimeEncoding_8bit;

        private const uint mimeAttachDefault      = 0;    // Default message attachment
        private const uint mimeAttachBase64       = 1;    // Encode attachment as Base64
        private const uint mimeAttachUucode       = 2;    // Encode attachment as uucode
        private const uint mimeAttachQuoted       = 3;    // Encode attachment as quoted printable
        private const uint mimeAttachAlternative  = 0x10000;
        private const uint mimeAttachInline       = 0x20000;

        private const uint mimeHeaderUnknown      = 0;  // Unknown MIME header type
        private const uint mimeHeaderFrom         = 1;  // MIME sender
        private const uint mimeHeaderTo           = 2;  // MIME recipient
        private const uint mimeHeaderDate         = 3;  // MIME date and time
        private const uint mimeHeaderSubject      = 4;  // MIME message subject
        private const uint mimeHeaderCc           = 5;  // MIME carbon copy recipient
        private const uint mimeHeaderOrganization = 6;  // MIME sender organization
        private const uint mimeHeaderMessageid    = 7;  // MIME unique message ID
        private const uint mimeHeaderVersion      = 8;  // MIME encoding version
        private const uint mimeHeaderContent      = 9;  // MIME content description
        private const uint mimeHeaderEncoding     = 10; // MIME transfer encoding type                    
        private const uint mimeHeaderContentid    = 11; // MIME content ID
        private const uint mimeHeaderDisposition  = 12; // MIME content disposition
        private const uint mimeHeaderContentmd5   = 13; // MIME content MD5 hash
        private const uint mimeHeaderMailer       = 14; // MIME sending mail agent

        private const uint mimeImportDefault      = 0;  // Default import mode
        private const uint mimeImportFile         = 1;  // Import mode is local file
        private const uint mimeImportClipboard    = 2;  // Import mode is clipboard
        private const uint mimeImportMemory       = 3;  // Import mode is memory
        private const uint mimeImportHGlobal      = 4;  // Import mode is global memory handle

        private const uint mimeExportDefault      = 0;  // Default export mode
        private const uint mimeExportFile         = 1;  // Export mode is local file
        private const uint mimeExportClipboard    = 2;  // Export mode is clipboard
        private const uint mimeExportMemory       = 3;  // Export mode is memory
        private const uint mimeExportHGlobal      = 4;  // Export mode is global memory handle

        private const uint mimeOptionNone         = 0;
        private const uint mimeOptionDefault      = mimeOptionNone;
        private const uint mimeOptionAllHeaders   = 0x0001;
        private const uint mimeOptionKeepOrder    = 0x0002;
        private const uint mimeOptionNoHeaders    = 0x0004;

        private const uint mimeStorageRead        = 0x0000;
        private const uint mimeStorageWrite       = 0x0001;
        private const uint mimeStorageCreate      = 0x0002;
        private const uint mimeStorageLock        = 0x0004;
        private const uint mimeStorageCompress    = 0x1000;
        private const uint mimeStorageMailbox     = 0x2000;

        private const uint mimeCopyStoredMessage  = 0x0001;

        private const uint mimeSearchDefault      = 0x0000;
        private const uint mimeSearchCaseSensitive = 0x0001;
        private const uint mimeSearchPartialMatch = 0x0002;
        private const uint mimeSearchDecodeHeaders = 0x0004;

        private const uint LMEM_FIXED          = 0x0000;
        private const uint LMEM_MOVEABLE       = 0x0002;
        private const uint LMEM_NOCOMPACT      = 0x0010;
        private const uint LMEM_NODISCARD      = 0x0020;
        private const uint LMEM_ZEROINIT       = 0x0040;
        private const uint LMEM_MODIFY         = 0x0080;
        private const uint LMEM_DISCARDABLE    = 0x0F00;
        private const uint LMEM_VALID_FLAGS    = 0x0F72;
        private const uint LMEM_INVALID_HANDLE = 0x8000;

        /// <summary>
        /// LHND = 0x0002 + 0x0040 = 0x0042. LPTR = 0x0000 + 0x0040 = 0x0040, which is fixed and
        /// zero-filled.
        /// </summary>
        private const uint LHND      = (LMEM_MOVEABLE + LMEM_ZEROINIT);
        private const uint LPTR      = (LMEM_FIXED + LMEM_ZEROINIT);

        #endregion

        #region Private Members

        private bool m_bDisposed = false;
        private uint m_dwExportOptions = 0;
        private uint m_dwFilter = 0;
        private bool m_bInitialized = false;
        private uint m_dwLastError = 0;
        private IntPtr m_hMessage = (IntPtr)invalidMessage;
        private IntPtr m_hStorage = (IntPtr)invalidStorage;
        private string m_strHeaderField = String.Empty;
        private int m_nLinkCount = -1;
        private string[] m_strLinks;
        private string m_strLastError = String.Empty;
        private bool m_bLocalize = false;
        private int m_nRecipients = -1;
        private string[] m_strRecipients;
        private int m_nStoreIndex = 0;
        private string m_strStoreFile = String.Empty;
        private bool m_bThrowError = false;
        private int m_nTimeZone = 0;
        private string m_strVersion = String.Empty;

        #endregion

        #region Nested Types

        /// <summary>
        /// The <c>ErrorEventArgs</c> class provides information about an error
        /// when the <c>OnError</c> event occurs
        /// </summary>
        public class ErrorEventArgs : System.EventArgs
        {
            internal int m_nErrorCode;
            /// <summary>
            /// Integer property that returns the current error code
            /// </summary>
            public ErrorCode Error
            {
                get
                {
                    return (ErrorCode)(m_nErrorCode);
                }
            }

            internal string m_strDescription = String.Empty;
            /// <summary>
            /// String property that returns a description of the error
            /// </summary>
            public string Description
            {
                get
                {
                    return m_strDescription;
                }
            }
        }

        /// <summary>
        /// The OnError event occurs whenever there is an error.
        /// </summary>
        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

        /// <summary>
        /// The <c>RuntimeLicenseAttribute</c> class is used to attach a runtime royalty license key
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class RuntimeLicenseAttribute : Attribute
        {
            private string m_strLicenseKey = String.Empty;

            /// <summary>
            /// Constructor that initializes the attribute
            /// </summary>
            /// <param name="licenseKey">Runtime royalty license key</param>
            public RuntimeLicenseAttribute(string licenseKey)
            {
                // A null key is kept as an empty string, and others are trimmed, so surrounding
                // whitespace never reaches validation.
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            /// <summary>
            /// Gets or sets the run-time license key embedded inside the assembly.
            /// </summary>
            public string LicenseKey
            {
                get
                {
                    return m_strLicenseKey;
                }
                set
                {
                    if (value == null) 
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                }
            }
        }

        /// <summary>
        /// Error codes reported by the component
        /// </summary>
        public enum ErrorCode : int
        {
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
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOutOfMemory = 10012,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAccessDenied = 10013,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidParameter = 10014,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorClipboardUnavailable = 10015,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorClipboardEmpty = 10016,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileEmpty = 10017,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileExists = 10018,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorEndOfFile = 10019,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDeviceNotFound = 10020,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDirectoryNotFound = 10021,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidBuffer = 10022,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorBufferTooSmall = 10023,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoHandles = 10024,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOperationWouldBlock = 10035,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOperationInProgress = 10036,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAlreadyInProgress = 10037,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidHandle = 10038,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidAddress = 10039,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidSize = 10040,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidProtocol = 10041,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorProtocolNotAvailable = 10042,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorProtocolNotSupported = 10043,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorSocketNotSupported = 10044,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidOption = 10045,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorProtocolFamily = 10046,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorProtocolAddress = 10047,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAddressInUse = 10048,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAddressUnavailable = 10049,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNetworkUnavailable = 10050,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNetworkUnreachable = 10051,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNetworkReset = 10052,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorConnectionAborted = 10053,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorConnectionReset = 10054,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOutOfBuffers = 10055,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAlreadyConnected = 10056,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNotConnected = 10057,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorConnectionShutdown = 10058,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOperationTimeout = 10060,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorConnectionRefused = 10061,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorHostUnavailable = 10064,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorHostUnreachable = 10065,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTooManyProcesses = 10067,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTooManyThreads = 10069,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTooManySessions = 10070,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInternalFailure = 10082,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNetworkNotReady = 10091,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidVersion = 10092,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNetworkNotInitialized = 10093,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorRemoteShutdown = 10101,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidHostName = 11001,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorHostNameNotFound = 11002,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorHostNameRefused = 11003,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorHostNameNotResolved = 11004,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidLicense = 12001,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorProductNotLicensed = 12002,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNotImplemented = 12003,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorUnknownLocalhost = 12004,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidHostAddress = 12005,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidServicePort = 12006,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidServiceName = 12007,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidEventId = 12008,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOperationNotBlocking = 12009,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorSecurityNotInitialized = 12101,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorSecurityContext = 12102,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorSecurityCredentials = 12103,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorSecurityCertificate = 12104,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorSecurityDecryption = 12105,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorSecurityEncryption = 12106,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOperationNotSupported = 12201,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoServerResponse = 12203,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidServerResponse = 12204,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorUnexpectedServerResponse = 12205,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorServiceUnavailable = 12207,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidCommand = 12214,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidCommandParameter = 12215,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidCommandSequence = 12216,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorCommandNotImplemented = 12217,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorCommandNotAuthorized = 12218,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorCommandAborted = 12219,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOptionNotSupported = 12220,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorRequestNotCompleted = 12221,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidUserName = 12222,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidPassword = 12223,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidAccount = 12224,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAccountRequired = 12225,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidAuthenticationType = 12226,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAuthenticationRequired = 12227,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorProxyAuthenticationRequired = 12228,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAlreadyAuthenticated = 12229,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAuthenticationFailed = 12230,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidMessagePart = 12282,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidMessageHeader = 12283,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidMessageBoundary = 12284,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoFileAttachment = 12285,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorUnknownFileType = 12286,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDataNotEncoded = 12287,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDataNotDecoded = 12288,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileNotEncoded = 12289,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileNotDecoded = 12290,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoMessageText = 12291,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidCharacterSet = 12292,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidEncodingType = 12293,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidMessageNumber = 12294,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoReturnAddress = 12295,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoValidRecipients = 12296,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidRecipient = 12297,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorRelayNotAuthorized = 12298,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorMailboxUnavailable = 12299,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorMailboxReadOnly = 12300,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorMailboxNotSelected = 12301,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidMailbox = 12302,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidDomain = 12303,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidSender = 12304,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorMessageNotDelivered = 12305,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorEndOfMessageData = 12306,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidMessageSize = 12307,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorMessageNotCreated = 12308,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoMoreMailboxes = 12309,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidTask = 12398,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTaskActive = 12399,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTaskQueued = 12400,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTaskSuspended = 12401,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTaskFinished = 12402,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidContentType = 12487,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorUnknownContentType = 12488,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidCharset = 12489,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidCodePage = 12490,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidHeaderType = 12491,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidHeaderName = 12492,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidHeaderValue = 12493,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorHeaderNotFound = 12494,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidUnicode = 12501,
        }

        /// <summary>
        /// Options used when attaching data or files to a message
        /// </summary>
        [Flags]
        public enum MimeAttachment : int
        {
            Default = 0,
            Base64 = 1,
            Uucode = 2,
            Quoted = 3,
            Alternative = 0x10000,
            Inline = 0x20000,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] attachDefault = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] attachBase64 = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] attachUucode = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] attachQuoted = 3,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] attachAlternative = 0x10000,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] attachInline = 0x20000,
        }

        /// <summary>
        /// Authentication results for a message
        /// </summary>
        [Flags]
        public enum MimeAuthentication : int
        {
            None = 0,
            SpfPassed = 1,
            SpfFailed = 2,
            DkimPassed = 16,
            DkimFailed = 32,
            DmarcPassed = 256,
            DmarcFailed = 512,
            TemporaryError = 4096,
            PermanentError = 8192,
            /// <summary>
            /// Passed = 273 = SpfPassed 1 + DkimPassed 16 + DmarcPassed 256.
            /// </summary>
            Passed = 273,
            /// <summary>
            /// Failed = 546 = 2 + 32 + 512, which is the three failure flags combined.
            /// </summary>
            Failed = 546,
            /// <summary>
            /// Error = 12288 = TemporaryError 4096 + PermanentError 8192.
            /// </summary>
            Error = 12288,
        }

        /// <summary>
        /// Character sets used when composing, encoding and decoding text
        /// </summary>
        public enum MimeCharacterSet : int
        {
            Unknown = 0,
            Ascii = 1,
            Latin1 = 2,
            Latin2 = 3,
            Latin3 = 12,
            Latin4 = 13,
            Latin5 = 8,
            Latin6 = 14,
            Latin7 = 15,
            Latin8 = 16,
            Latin9 = 17,
            Cyrillic = 21,
            Iso8859_5 = 4,
            Iso8859_6 = 5,
            Iso8859_7 = 6,
            Iso8859_8 = 7,
            Iso2022_JP = 18,
            Iso2022_KR = 19,
            Iso2022_CN = 20,
            Koi8U = 22,
            Gb2312 = 23,
            Gb18030 = 24,
            Big5 = 25,
            Utf7 = 9,
            Utf8 = 10,
            Utf16 = 11,
            /// <summary>
            /// Default has the same value as Utf8, so either name can be passed to the library.
            /// </summary>
            Default = 10,
            [EditorBrowsable(EditorBrowsableState.Never)] UsAscii = 1,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_1 = 2,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_2 = 3,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_3 = 12,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_4 = 13,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_9 = 8,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_10 = 14,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_13 = 15,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_14 = 16,
            [EditorBrowsable(EditorBrowsableState.Never)] Iso8859_15 = 17,
            [EditorBrowsable(EditorBrowsableState.Never)] Koi8R = 21,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetUnknown = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetDefault = 10,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetUSASCII = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_1 = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_2 = 3,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_3 = 12,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_4 = 13,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_5 = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_6 = 5,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_7 = 6,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_8 = 7,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_9 = 8,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_10 = 14,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_13 = 15,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_14 = 16,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO8859_15 = 17,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO2022_JP = 18,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO2022_KR = 19,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetISO2022_CN = 20,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetKOI8R = 21,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetKOI8U = 22,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetGB2312 = 23,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetGB18030 = 24,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetBIG5 = 25,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetUTF7 = 9,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetUTF8 = 10,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] charsetUTF16 = 11,
        }

        /// <summary>
        /// Message content types
        /// </summary>
        public enum MimeContent : int
        {
            Unknown = 0,
            Default = 6,
            Application = 1,
            Audio = 2,
            Image = 3,
            Message = 4,
            Multipart = 5,
            Text = 6,
            Video = 7,
            WideText = 8,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentUnknown = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentDefault = 6,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentApplication = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentAudio = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentImage = 3,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentMessage = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentMultipart = 5,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentText = 6,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentVideo = 7,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] contentWideText = 8,
        }

        /// <summary>
        /// Transfer encoding types
        /// </summary>
        public enum MimeEncoding : int
        {
            Unknown = 0,
            AsciiText = 1,
            AnsiText = 2,
            Binary = 3,
            Quoted = 4,
            Base64 = 5,
            Uucode = 6,
            /// <summary>
            /// Default has the same value as AnsiText, which the constants above call 8-bit.
            /// </summary>
            Default = 2,
            [EditorBrowsable(EditorBrowsableState.Never)] Text = 1,
            [EditorBrowsable(EditorBrowsableState.Never)] Utf8 = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingUnknown = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingDefault = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encoding7Bit = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encoding8Bit = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingBinary = 3,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingQuoted = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingBase64 = 5,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingUucode = 6,
        }

        /// <summary>
        /// Options used when exporting a message
        /// </summary>
        [Flags]
        public enum MimeExportOptions : int
        {
            Default = 0,
            AllHeaders = 1,
            KeepOrder = 2,
            NoHeaders = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] exportDefault = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] exportAllHeaders = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] exportKeepOrder = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] exportNoHeaders = 4,
        }

        /// <summary>
        /// Options used when filtering the message text
        /// </summary>
        [Flags]
        public enum MimeFilter : int
        {
            Default = 0,
            RemoveQuery = 1,
            RemoveCredentials = 2,
            RemoveLinks = 4,
            RemoveUnicode = 8,
            RejectLocal = 16,
            RejectIp = 32,
            RejectPunycode = 64,
            RejectHttp = 128,
            RejectUnsafe = 256,
            AllowPunycode = 65536,
            AllowUnsafe = 131072,
            /// <summary>
            /// Strict = 499 = 1+2+16+32+64+128+256. It combines the remove-query and
            /// remove-credentials flags with every reject flag, but not RemoveLinks or
            /// RemoveUnicode.
            /// </summary>
            Strict = 499,
        }

        /// <summary>
        /// Options used when searching the message store
        /// </summary>
        [Flags]
        public enum MimeSearch : int
        {
            Default = 0,
            CaseSensitive = 1,
            PartialMatch = 2,
            DecodeHeaders = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] searchDefault = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] searchCaseSensitive = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] searchPartialMatch = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] searchDecodeHeaders = 4,
        }

        /// <summary>
        /// Modes used when opening a message store
        /// </summary>
        [Flags]
        public enum MimeStorage : int
        {
            Read = 0,
            Write = 1,
            Create = 2,
            Lock = 4,
            Compress = 4096,
            Mailbox = 8192,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] storeRead = 0,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] storeWrite = 1,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] storeCreate = 2,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] storeLock = 4,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] storeCompress = 4096,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)] storeMailbox = 8192,
        }

        /// <summary>
        /// The fields follow the Win32 SYSTEMTIME layout, eight 16-bit values in this order.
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

        #endregion

        #region DLL Imports

        [DllImport("Kernel32.dll", SetLastError = false)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("Kernel32.dll", SetLastError = false)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        [DllImport("Kernel32.dll", SetLastError = false)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("Kernel32.dll", SetLastError = false)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr LocalAlloc(uint uFlags, uint uBytes);

        [DllImport("Kernel32.dll", SetLastError = false)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr LocalFree(IntPtr lpMem);

        /// <summary>
        /// lstrcpynW copies at most nLength characters, including the terminator, from a native
        /// UTF-16 pointer.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = false, CharSet = CharSet.Unicode, EntryPoint = "lstrcpynW")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, int nLength);

        [DllImport("Kernel32.dll", SetLastError = false, CharSet = CharSet.Unicode, EntryPoint = "lstrlenW")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int StringLength(IntPtr lpString);

        //
        // Mail Message Functions
        //

        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#5")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetErrorString(
            uint dwError,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#6")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetVersionString(
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#7")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#8")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GetTimeZoneOffset();

        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#854")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeAppendMessageText(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszText);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#855")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeAttachData(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
            uint cbBuffer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszContentName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszContentType,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#856")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeAttachFile(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#857")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeAttachImage(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszImageFile,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszContentId);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#858")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint MimeAttachThread(
            IntPtr hMessage,
            uint dwThreadId);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#859")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeClearMessageHeaders(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#860")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeClearMessageText(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#861")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeCloseMessage(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#862")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeCloseMessageStore(
            IntPtr hStorage, int bPurgeMessages);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#863")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeCompareMessageText(
            IntPtr hMessage,
            ref int lpnOffset,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszText,
            int cbText,
            int bCaseSensitive);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#864")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeComposeMessage(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFrom,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszTo,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCc,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszSubject,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszMessageText,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszMessageHTML,
            uint nCharacterSet,
            uint nEncodingType);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#865")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeConvertMessageStore(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszOldFile,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszNewFile,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#866")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeCopyMessageStore(
            IntPtr hStorage, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#867")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeCreateMessage();
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#868")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeCreateMessagePart(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#869")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeCreateMessagePartEx(
            IntPtr hMessage,
            uint nCharacterSet,
            uint nEncodingType,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszMessageText);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#871")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeDecodeTextEx(
            uint nCharacterSet,
            uint nEncodingType,
            uint dwReserved,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
            int cchInput,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
            int cchOutput);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#872")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeDeleteMessageHeader(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#873")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeDeleteMessagePart(
            IntPtr hMessage,
            int nPart);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#874")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeDeleteStoredMessage(
            IntPtr hStorage, int nMessageId);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#876")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeEncodeTextEx(
            uint nCharacterSet,
            uint nEncodingType,
            uint dwReserved,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
            int cchInput,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
            int cchOutput);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#877")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeEnumMessageHeaders(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpHeaderList,
            int nMaxHeaders);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#878")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeEnumMessageRecipients(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszExtraAddress,
            IntPtr lpBuffer,
            ref uint lpcchBuffer);
        /// <summary>
        /// Several imports share one export with different parameter types. The IntPtr forms are
        /// used with IntPtr.Zero to ask for a size, and the typed forms receive the data.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#878")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeEnumMessageRecipients(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszExtraAddress,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
            ref uint lpcchBuffer);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#879")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExportMessage(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#880")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExportMessageEx(
            IntPtr hMessage,
            uint dwExportMode,
            uint dwExportOptions,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
            ref uint lpdwMessageSize);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#880")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExportMessageEx(
            IntPtr hMessage,
            uint dwExportMode,
            uint dwExportOptions,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpMessage,
            ref uint lpdwMessageSize);
        /// <summary>
        /// This form receives an HGLOBAL that the library allocates. The caller must free it with
        /// GlobalFree.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#880")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExportMessageEx(
            IntPtr hMessage,
            uint dwExportMode,
            uint dwExportOptions,
            ref IntPtr hgblMessage,
            ref uint lpdwMessageSize);
        /// <summary>
        /// This form is used for file export, where no size comes back.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#880")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExportMessageEx(
            IntPtr hMessage,
            uint dwExportMode,
            uint dwExportOptions,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            IntPtr lpdwMessageSize);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#881")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExtractAllFiles(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#881")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExtractAllFiles(
            IntPtr hMessage,
            IntPtr lpszDirectory,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#882")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExtractFile(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#883")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExtractFileEx(
            IntPtr hMessage,
            int nMessagePart,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszAttachment,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#883")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeExtractFileEx(
            IntPtr hMessage,
            int nMessagePart,
            IntPtr lpszAttachment,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#884")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeFilterMessageText(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFilteredText,
            int nMaxLength,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#884")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeFilterMessageText(
            IntPtr hMessage,
            IntPtr lpszFilteredText,
            int nMaxLength,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#885")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeFindAttachment(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszAttachment);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#886")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeFindMessageTextEx(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPattern,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMatched,
            int nMaxLength,
            int nStartOffset,
            ref int lpnOffset,
            ref int lpnLength,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#886")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeFindMessageTextEx(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPattern,
            IntPtr lpszMatched,
            int nMaxLength,
            int nStartOffset,
            ref int lpnOffset,
            ref int lpnLength,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#887")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeFindStoredMessage(
            IntPtr hStorage,
            int nMessageId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszValue,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#888")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeFlushMessageStore(
            IntPtr hStorage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#889")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeFormatDate64(
            Int64 nSeconds,
            int nTimezone,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDate,
            int cchDate);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#890")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetAllHeaders(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#890")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetAllHeaders(
            IntPtr hMessage,
            IntPtr lpszBuffer,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#891")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetAllRecipients(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszExtraAddress,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszRecipients,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#891")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetAllRecipients(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszExtraAddress,
            IntPtr lpszRecipients,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#892")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetAttachedFileName(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#893")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint MimeGetAuthenticationResults(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#894")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetContentDigest(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDigest,
            int cchDigest);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#895")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetContentLength(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#896")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetExportOptions(
            IntPtr hMessage, ref uint lpdwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#897")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint MimeGetFileContentType(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
            int cchBuffer);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#898")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetFirstMessageHeader(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader,
            int cchHeader,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
            int cchValue);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#899")]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint MimeGetLastError();
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#900")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetLastStoredMessage(
            IntPtr hStorage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#901")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeGetMessageBoundary(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#902")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessageDateEx(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDate,
            int nMaxLength,
            int bLocalize);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#903")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeGetMessageHeader(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#904")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessageHeaderEx(
            IntPtr hMessage,
            int nPart,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
            int nMaxValue,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#905")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessageLinks(
            IntPtr hMessage,
            uint dwLinkTypes,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszLinkList,
            int nMaxLength,
            out int lpnLinkCount);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#905")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessageLinks(
            IntPtr hMessage,
            uint dwLinkTypes,
            IntPtr lpszLinkList,
            int nMaxLength,
            out int lpnLinkCount);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#906")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessagePart(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#907")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessagePartCount(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#908")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessageText(
            IntPtr hMessage,
            int nOffset,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszText,
            int cchText);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#908")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetMessageText(
            IntPtr hMessage,
            int nOffset,
            IntPtr lpszText,
            int cchText);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#909")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeGetMessageVersion(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#910")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetNextMessageHeader(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader,
            int cchHeader,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
            int cchValue);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#911")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeGetStoredMessage(
            IntPtr hStorage, int nMessageId, uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#912")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeGetStoredMessageCount(
            IntPtr hStorage,
            ref int nLastMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#913")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeImportMessage(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#914")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeImportMessageEx(
            IntPtr hMessage,
            uint dwImportMode,
            uint dwImportOptions,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpMessage,
            uint dwMessageSize);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#915")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeInitializeClass(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#916")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeNormalizeText(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
            int cchInput,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#916")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeNormalizeText(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
            int cchInput,
            IntPtr lpszOutput,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#917")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeOpenMessage(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#918")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr MimeOpenMessageStore(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
            uint dwOpenMode);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#919")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeParseAddress(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszString,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDomain,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
            int nMaxLength);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#920")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeParseDate64(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDate,
            int bLocalize, ref Int64 lpnSeconds,
            ref int lpnTimezone);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#921")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeParseHeader(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#922")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeParseText(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszText,
            int cchText);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#923")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimePurgeMessageStore(
            IntPtr hStorage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#924")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeReplaceStoredMessage(
            IntPtr hStorage,
            int nMessageId,
            IntPtr hMessage,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#925")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeResetMessage(
            IntPtr hMessage);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#926")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetExportOptions(
            IntPtr hMessage, uint dwOptions);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#927")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetFileContentType(
            IntPtr hMessage,
            uint nContentType,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszSubtype,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszExtension);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#928")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void MimeSetLastError(uint dwError);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#929")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetMessageDate(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDate,
            int bLocalize);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#930")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetMessageHeader(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszValue);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#931")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetMessageHeaderEx(
            IntPtr hMessage,
            int nPart,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszValue,
            uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#932")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetMessagePart(
            IntPtr hMessage,
            int nPart);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#933")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetMessageText(
            IntPtr hMessage,
            int nOffset,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszText);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#934")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeSetMessageVersion(
            IntPtr hMessage,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszVersion);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#935")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int MimeStoreMessage(
            IntPtr hStorage, IntPtr hMessage, uint dwReserved);
        [DllImport("ValnoVan12.Interop.dll", CharSet = CharSet.Unicode, EntryPoint = "#936")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void MimeUninitializeClass();

        #endregion

        #region Message Member Variables

        /// <summary>
        /// The <c>LinkArray</c> value provides access to the list of embedded links in a message
        /// </summary>
        public readonly LinkArray Link;
 
        /// <summary>
        /// The <c>RecipientArray</c> value provides access to the list of mail recipients
        /// </summary>
        public readonly RecipientArray Recipient;

        /// <summary>
        /// The <c>RecipientArray</c> class provides access to the list of mail recipients
        /// </summary>
        public class RecipientArray
        {
            private readonly MailMessage message;

            internal RecipientArray(MailMessage o)
            {
                message = o;
            }

            /// <summary>
            /// String property that returns the recipient at the specified index
            /// </summary>
            public string this[int index] 
            {
                get
                {
                    string strRecipient = String.Empty;

                    // Determine if the recipients have been enumerated
                    if (message.m_nRecipients == -1)
                        message.EnumRecipients();

                    // Validate the specified index
                    if (index < 0 || index > message.m_nRecipients)
                        throw new IndexOutOfRangeException();

                    // Return the specified header item
                    if (index < message.m_nRecipients)
                        strRecipient = message.m_strRecipients[index];

                    return strRecipient;
                }
            }
            
            /// <summary>
            /// Integer property that returns the number of recipients in the message
            /// </summary>
            public int Count 
            {
                get 
                {
                    // Determine if the recipients have been enumerated
                    if (message.m_nRecipients == -1)
                        message.EnumRecipients();

                    // If there's an error enumerating the recipients, then return
                    // zero; otherwise, return the actual number of recipients
                    if (message.m_nRecipients <= 0)
                        return 0;
                    else
                        return message.m_nRecipients;
                }
            }
                        
            /// <summary>
            /// Returns the recipients as a string, delimited by commas
            /// </summary>
            /// <returns>The recipients as a string</returns>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();

                // Determine if the recipients have been enumerated
                if (message.m_nRecipients == -1)
                    message.EnumRecipients();

                // The loop uses the raw count, so a failed enumeration (count 0) gives an empty
                // string.
                for (int index = 0; index < message.m_nRecipients; index++)
                {
                    if (builder.Length > 0)
                        builder.Append(",");
                    builder.Append(message.m_strRecipients[index]);
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// The <c>LinkArray</c> class provides access to the list of embedded links in a message
        /// </summary>
        public class LinkArray
        {
            private readonly MailMessage message;
            
            internal LinkArray(MailMessage o)
            {
                message = o;
            }

            /// <summary>
            /// String property that returns the link at the specified index
            /// </summary>
            public string this[int index] 
            {
                get
                {
                    string strLink = String.Empty;

                    // Determine if the links have been enumerated
                    if (message.m_nLinkCount == -1)
                        message.GetMessageLinks();

                    // Validate the specified index
                    if (index < 0 || index > message.m_nLinkCount)
                        throw new IndexOutOfRangeException();

                    // Return the specified header item
                    if (index < message.m_nLinkCount)
                        strLink = message.m_strLinks[index];

                    return strLink;
                }
            }
            
            /// <summary>
            /// Integer property that returns the number of links
            /// </summary>
            public int Count 
            {
                get 
                {
                    // Determine if the links have been enumerated
                    if (message.m_nLinkCount == -1)
                        message.GetMessageLinks();

                    // If there's an error enumerating the links, then return
                    // zero; otherwise, return the actual number of links
                    if (message.m_nLinkCount <= 0)
                        return 0;
                    else
                        return message.m_nLinkCount;
                }
            }
                        
            /// <summary>
            /// Returns the links as a string, delimited by spaces
            /// </summary>
            /// <returns>The links as a string</returns>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();

                // Determine if the links have been enumerated
                if (message.m_nLinkCount == -1)
                    message.GetMessageLinks();

                for (int index = 0; index < message.m_nLinkCount; index++)
                {
                    if (builder.Length > 0)
                        builder.Append(" ");
                    builder.Append(message.m_strLinks[index]);
                }

                return builder.ToString();
            }
        }

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Constructor that initializes the current instance of the class
        /// </summary>
        public MailMessage()
        {
            // Initialize our private members
            m_hMessage = (IntPtr)invalidMessage;     // Invalid message number
            m_hStorage = (IntPtr)invalidStorage;     // Invalid storage handle
            m_bInitialized = false;

            // Get the local time zone offset
            m_nTimeZone = GetTimeZoneOffset();

            // Create the member arrays that handle collections
            Recipient = new RecipientArray(this);
            Link = new LinkArray(this);

            // Get the current assembly 
            Assembly assembly = System.Reflection.Assembly.GetCallingAssembly();

            // Look for the runtime license attribute assigned to this assembly
            RuntimeLicenseAttribute runtimeLicense = (RuntimeLicenseAttribute)
                Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute));

            // If there isn't one specified, we will assume the project doesn't require a
            // royalty license key. Otherwise, validate what was embedded inside the assembly
            string licenseKey = String.Empty;
            if (runtimeLicense != null)
            {
                licenseKey = runtimeLicense.LicenseKey;
                // A present but empty key is treated like no attribute and is not validated.
                if (licenseKey.Length > 0)
                {
                    uint dwOptions = 0;
                    uint dwExpire = 0;
                    if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpire) == 0)
                        RaiseError(0x80040000 | (uint)ErrorCode.InvalidLicense);
                }
            }

            // Initialize the library
            if (MimeInitializeClass(licenseKey, 0) != 0)
            {
                m_bInitialized = true;
                // A message handle is created only when the library initialized. Otherwise
                // m_hMessage stays invalid, and the setters that create a handle on demand fill it
                // in later.
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                    RaiseError();
            }
        }

        // Private destructor prevents it from being called explicitly
        //
        // Note: Destructors and the Finalize method are the same in .NET,
        // they are what the garbage collector calls before the object is
        // deleted and its memory is reclaimed.
        ~MailMessage()
        {
            // Finalization passes false. The cleanup here touches only native handles, so it is
            // the same on both paths.
            Dispose(false);
        }

        /// <summary>
        /// Releases resources used by the current instance of the class
        /// </summary>
        /// <param name="disposing">True if the object is being disposed</param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if(!m_bDisposed)
            {
                // Close the message if it is still open
                if (m_hMessage != (IntPtr)invalidMessage)
                {
                    // The message and the store are closed before the library is uninitialized,
                    // because both handles belong to that library instance.
                    MimeCloseMessage(m_hMessage);
                    m_hMessage = (IntPtr)invalidMessage;
                }

                // Close the storage handle if it is still open
                if (m_hStorage != (IntPtr)invalidStorage)
                {
                    // Closing with 1 purges messages marked for deletion. CloseStore does the
                    // same, while Reset passes 0.
                    MimeCloseMessageStore(m_hStorage, 1);
                    m_hStorage = (IntPtr)invalidStorage;
                }

                // If this library instance is initialized, uninitialize it now
                if (m_bInitialized)
                {
                    // Uninitialize runs only if this instance initialized the library, so a failed
                    // or skipped initialization is not undone.
                    MimeUninitializeClass();
                    m_bInitialized = false;
                }

                // Reset internal members to their default value
                m_dwLastError = 0;

                // Mark as disposed so that this method is only executed once
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Releases all resources used by the current instance of the class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // Tell the garbage collector this object has been disposed of
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Local Methods

        // Set the last error for this object instance
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            // A zero argument means "ask the library". Callers that already hold a specific code
            // pass it in, so a later native call cannot overwrite it.
            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = MimeGetLastError();

            // Fire the On_Error event if an error occurs 
            if (bFireEvent && m_dwLastError != 0)
            {
                StringBuilder strError = new StringBuilder(256);
                MimeGetErrorString(m_dwLastError, strError, 256);
                Fire_OnError(m_dwLastError, strError.ToString());
            }

            // Throw an exception if necessary
            if (m_dwLastError != 0)
            {
                if (bThrowError)
                    throw new MailMessageException((int)m_dwLastError);
            }
        }

        /// <summary>
        /// Error uses the ThrowError setting and raises the event. RaiseError always throws and
        /// never raises the event.
        /// </summary>
        private void Error(uint dwError)       { Error(dwError, m_bThrowError, true); }
        private void Error()                   { Error(0, m_bThrowError, true); }
        private void RaiseError(uint dwError)  { Error(dwError, true, false); }
        private void RaiseError()              { Error(0, true, false); }

        // Convert a 64-bit timestamp value to a local date and time
        private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
        {
            // A zero year, month or day means the time was never set. The check also keeps the
            // DateTime constructor from throwing on those fields.
            if ((sysTime.wYear == 0) || (sysTime.wMonth == 0) || (sysTime.wDay == 0))
                return false;

            // Return the converted date
            dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay, sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            return true;
        }

        private bool ConvertSystemTime(ref SystemTime sysTime, ref string strTime)
        {
            if ((sysTime.wYear == 0) || (sysTime.wMonth == 0) || (sysTime.wDay == 0))
                return false;

            // Return the converted date as a string
            DateTime dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay, sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            strTime = dateTime.ToString("G");
            return true;
        }

        // Get a mail message header
        private string GetHeader(int messagePart, string headerName)
        {
            IntPtr lpszHeader = IntPtr.Zero;
            string strValue = String.Empty;
            int nLength = 0;

            int nCurrentPart = invalidMessage;

            // Set the message part for the header
            if (messagePart != mimePartCurrent)
            {
                nCurrentPart = MimeGetMessagePart(m_hMessage);
                if (MimeSetMessagePart(m_hMessage, messagePart) == mimeError)
                {
                    // If selecting the part fails, the current part was not changed, so nothing is
                    // restored before throwing.
                    RaiseError();
                    return String.Empty;
                }
            }

            // Get the mail message header
            if (m_hMessage != (IntPtr)invalidMessage)
            {
                lpszHeader = MimeGetMessageHeader(m_hMessage, headerName);
                if (lpszHeader != IntPtr.Zero)
                    nLength = StringLength(lpszHeader);
            }
                
            if (nLength > 0)
            {
                // Convert the UTF-16 encoded value to a string
                StringBuilder sbHeader = new StringBuilder(nLength + 1);
                // lstrcpynW counts the terminator in its limit, so length+1 is needed to copy
                // every character.
                CopyString(sbHeader, lpszHeader, nLength + 1);
                strValue = sbHeader.ToString();
            }

            // Restore the original message part
            if (messagePart != mimePartCurrent)
                MimeSetMessagePart(m_hMessage, nCurrentPart);

            return strValue;
        }

        // Enumerate the mail message recipients
        private int EnumRecipients()
        {
            IntPtr lpBuffer = IntPtr.Zero;
            string strBccAddresses = String.Empty;
            uint cchBuffer = 0;
            int nRecipients = 0;

            // Clearing the cache first means that any early return leaves the count at zero rather
            // than at -1. The accessors then do not enumerate again.
            m_strRecipients = null;
            m_nRecipients = 0;

            // The Bcc header is handed to the library as extra addresses, so blind copy recipients
            // are counted along with To and Cc.
            strBccAddresses = GetHeader(mimePartDefault, "Bcc");

            // Enumerate the recipients in the current message
            nRecipients = MimeEnumMessageRecipients(m_hMessage, strBccAddresses, IntPtr.Zero, ref cchBuffer);
            if (nRecipients > 0)
            {
                // The size query reports the buffer size in characters, but LocalAlloc takes
                // bytes, so the count is doubled. LPTR zero-fills the block. The loop below stops
                // at the first empty string, so it relies on that trailing zero.
                if ((lpBuffer = LocalAlloc(LPTR, cchBuffer * 2)) == IntPtr.Zero)
                    throw new OutOfMemoryException();

                nRecipients = MimeEnumMessageRecipients(m_hMessage, strBccAddresses, lpBuffer, ref cchBuffer);
                if (nRecipients == mimeError)
                {
                    LocalFree(lpBuffer);
                    RaiseError();
                    return 0;
                }

                // Iterate through the string; the list of recipients
                // is delimited by newlines.

                if (nRecipients > 0)
                {
                    IntPtr lpszPointer = lpBuffer;
                    int nLength;
                    int nAddress = 0;

                    // The array is sized from the count the library returned. The loop fills one
                    // slot per non-empty string until it meets the empty string that ends the
                    // list.
                    m_strRecipients  = new string[nRecipients];
                    m_nRecipients = nRecipients;

                    for( ;lpszPointer != IntPtr.Zero; ) 
                    {
                        // Get the length of the next string
                        nLength = StringLength(lpszPointer);

                        // If the length is zero, stop enumerating addresses; 
                        // the buffer must be double-null terminated
                        if (nLength == 0)
                            break;

                        // Convert the native string to a managed string
                        m_strRecipients[nAddress++] = Marshal.PtrToStringUni(lpszPointer, nLength);

                        // Move to the next string in the buffer
                        if (IntPtr.Size == 4)
                            lpszPointer = (IntPtr)(lpszPointer.ToInt32() + (nLength * 2) + 2);
                        else
                            lpszPointer = (IntPtr)(lpszPointer.ToInt64() + (nLength * 2) + 2);
                    }
                }

                // Free the memory allocated for the buffer
                if (lpBuffer != IntPtr.Zero)
                    LocalFree(lpBuffer);
            }

            return nRecipients;
        }

        // Get the current list of message links
        private int GetMessageLinks()
        {
            m_strLinks = null;
            m_nLinkCount = 0;

            int nLinkSize, nLinkCount;

            // Get the number of bytes required to enumerate the links
            nLinkSize = MimeGetMessageLinks(m_hMessage, 0, IntPtr.Zero, 0, out nLinkCount);
            if (nLinkSize > 0)
            {
                // Allocate a buffer large enough to store the internal 
                // representation of the local links
                StringBuilder sb = new StringBuilder(nLinkSize + 1);

                nLinkSize = MimeGetMessageLinks(m_hMessage, 0, sb, nLinkSize + 1, out nLinkCount);
                if (nLinkSize > 0)
                {
                    // The library separates links with single spaces, so the list is rebuilt by
                    // splitting on spaces. LinkArray.ToString joins them the same way.
                    m_strLinks = sb.ToString().Split(' ');
                    m_nLinkCount = nLinkCount;
                }
            }

            return m_nLinkCount;
        }

        // Parse address from a parsed string containing a full name and address
        private string ParseAddress(string strAddress)
        {
            StringBuilder sbAddress = new StringBuilder(maxMailAddress);
            // A null domain is passed, so only the address part is pulled out. Any failure becomes
            // an empty string rather than an error.
            int nResult = MimeParseAddress(strAddress, null, sbAddress, maxMailAddress);
            if (nResult > 0)
                return sbAddress.ToString();
            else
                return String.Empty;
        }

        #endregion

        #region Events

        //
        // Error event
        //
#pragma warning disable 67
        /// <summary>
        /// The On_Error event occurs whenever an error condition exists
        /// </summary>
        public event OnErrorEventHandler OnError;

        private void Fire_OnError(uint dwError, string strDescription)
        {
            // Make sure the delegate actually refers to something before
            // firing the event.
            if (OnError != null)
            {
                ErrorEventArgs e = new ErrorEventArgs();
                // Handlers get only the low 16 bits, so e.Error compares directly against
                // ErrorCode members.
                e.m_nErrorCode = (int)(dwError & 0xFFFF);
                e.m_strDescription = strDescription;
                OnError(this, e);
            }
        }
#pragma warning restore 67

        #endregion

        #region Properties

        /// <summary>
        /// String property that returns all of the message headers
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.AllHeaders);</c></example>
        public string AllHeaders
        {
            get
            {
                string strHeaders = String.Empty;
                
                // Get all of the message headers
                if (m_hMessage != (IntPtr)invalidMessage )
                {
                    // Passing no buffer and zero length returns the size the headers need. The
                    // second call fills a buffer one character larger.
                    int cbBuffer = MimeGetAllHeaders(m_hMessage, IntPtr.Zero, 0);
                    if (cbBuffer == mimeError)
                        Error();

                    StringBuilder sbHeaders = new StringBuilder(cbBuffer + 1);
                    MimeGetAllHeaders(m_hMessage, sbHeaders, cbBuffer);
                    strHeaders = sbHeaders.ToString();
                }

                return strHeaders;
            }
        }

        /// <summary>
        /// String property that returns all of the recipients of the message
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.AllRecipients);</c></example>
        public string AllRecipients
        {
            get
            {
                // Get the list of BCC recipients
                string strBccAddresses = GetHeader(mimePartDefault, "Bcc");

                string strRecipients = String.Empty;

                // Enumerate the recipients in the current message
                if (m_hMessage != (IntPtr)invalidMessage)
                {
                    // The Bcc list is passed as extra addresses so blind recipients are included,
                    // just as in EnumRecipients.
                    int cbBuffer = MimeGetAllRecipients(m_hMessage, strBccAddresses, IntPtr.Zero, 0);
                    if (cbBuffer == mimeError)
                        Error();

                    StringBuilder sbRecipients = new StringBuilder(cbBuffer + 1);
                    MimeGetAllRecipients(m_hMessage, strBccAddresses, sbRecipients, cbBuffer);
                    strRecipients = sbRecipients.ToString();
                }

                return strRecipients;
            }
        }

        /// <summary>
        /// String property that returns the name of the currently attached file
        /// </summary>
        /// <example>
        /// <code>string strFileName;
        /// strFileName = message.Attachment;
        /// while (strFileName != "")
        /// {
        ///     System.Diagnostics.Debug.Print("Saving attached file {0}...\n", strFileName);
        ///     message.ExtractFile(strFileName);
        ///     strFileName = message.Attachment;
        /// }</code>
        /// </example>
        public string Attachment
        {
            get
            {
                // Get the current attachment for the message
                if (m_hMessage != (IntPtr)invalidMessage)
                {
                    StringBuilder strFileName = new StringBuilder(maxFilePath);
                    if (MimeGetAttachedFileName(m_hMessage, strFileName, maxFilePath) > 0)
                        return strFileName.ToString();
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Returns the authentication results for the message
        /// </summary>
        /// <example>Debug.Print(message.Authentication);</example>
        public MimeAuthentication Authentication
        {
            get
            {
                if (m_hMessage != (IntPtr)invalidMessage)
                    return (MimeAuthentication)MimeGetAuthenticationResults(m_hMessage);

                // With no message, the result is None and no native call is made.
                return MimeAuthentication.None;
            }
        }

        /// <summary>
        /// String property that returns or sets the message BCC recipient list
        /// </summary>
        /// <example>message.Bcc = "secret@example.com";</example>
        public string Bcc
        {
            get
            {
                return GetHeader(mimePartDefault, "Bcc");
            }
            set
            {
                SetHeader(mimePartDefault, "Bcc", value);
            }
        }

        /// <summary>
        /// String property which returns the message boundary
        /// </summary>
        /// <example>strBoundary = message.Boundary;</example>
        public string Boundary
        {
            get
            {
                IntPtr lpBoundary = IntPtr.Zero;
                if (m_hMessage != (IntPtr)invalidMessage)
                    lpBoundary = MimeGetMessageBoundary(m_hMessage);
                if (lpBoundary != IntPtr.Zero)
                {
                    int cchBoundary = StringLength(lpBoundary);

                    // Convert the UTF-16 representation to a String
                    StringBuilder sbBoundary = new StringBuilder(cchBoundary + 1);
                    // As in GetHeader, the copy limit includes the terminator, so it is the string
                    // length plus one.
                    CopyString(sbBoundary, lpBoundary, cchBoundary + 1);
                    return sbBoundary.ToString();
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// String property that returns or sets the message carbon copy recipient list
        /// </summary>
        /// <example>message.Cc = "friend@example.org";</example>
        public string Cc
        {
            get
            {
                return GetHeader(mimePartDefault, "Cc");
            }
            set
            {
                SetHeader(mimePartDefault, "Cc", value);
            }
        }

        /// <summary>
        /// String property that returns the Content-ID header for the message
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.ContentId);</c></example>
        public string ContentId
        {
            get 
            {
                return GetHeader(mimePartCurrent, "Content-ID");
            }
        }

        /// <summary>
        /// Integer property that returns the length of the message body
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.ContentLength);</c></example>
        public int ContentLength
        {
            get
            {
                int nContentLength = 0;
                if (m_hMessage != (IntPtr)invalidMessage )
                {
                    nContentLength = MimeGetContentLength(m_hMessage);
                    // -1 from the library means failure. Zero is a valid length.
                    if (nContentLength == mimeError)
                    {
                        RaiseError();
                        return 0;
                    }
                }
                return nContentLength;
            }
        }

        /// <summary>
        /// String property that returns or sets the message content type
        /// </summary>
        /// <example>message.ContentType = "text/plain";</example>
        public string ContentType
        {
            get
            {
                return GetHeader(mimePartCurrent, "Content-Type");
            }
            set
            {
                SetHeader(mimePartCurrent, "Content-Type", value);
            }
        }

        /// <summary>
        /// String property that returns the message date
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.Date);</c></example>
        public string Date
        {
            get
            {
                if (m_hMessage != (IntPtr)invalidMessage)
                {
                    StringBuilder strDate = new StringBuilder(maxDateTime);
                    // Localize chooses whether the date is converted to local time or returned as
                    // stored.
                    if (MimeGetMessageDateEx(m_hMessage, strDate, maxDateTime, m_bLocalize ? 1 : 0) > 0)
                        return strDate.ToString();
                }

                return String.Empty;
            }
            set
            {
                if (m_hMessage == (IntPtr)invalidMessage)
                {
                    if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                    {
                        RaiseError();
                        return;
                    }
                }

                // The same Localize flag tells the library how to interpret the date string being
                // set.
                MimeSetMessageDate(m_hMessage, value, m_bLocalize ? 1 : 0);
            }
        }

        /// <summary>
        /// String property that returns or sets the message encoding
        /// </summary>
        /// <example>message.Encoding = "quoted-printable";</example>
        public string Encoding
        {
            get
            {
                return GetHeader(mimePartCurrent, "Content-Transfer-Encoding");
            }
            set
            {
                SetHeader(mimePartCurrent, "Content-Transfer-Encoding", value);
            }
        }

        /// <summary>
        /// Integer property that returns or sets the message filter
        /// </summary>
        /// <example>message.Filter = MimeFilter.RejectLocal | MimeFilter.RejectIp;</example>
        public MimeFilter Filter
        {
            get
            {
                return (MimeFilter)m_dwFilter;
            }
            set
            {
                m_dwFilter = (uint)value;
            }
        }

        /// <summary>
        /// String property that returns the text of the message filtered to remove embedded links
        /// </summary>
        public string FilteredText
        {
            get
            {
                // If no message handle, return empty string
                if (m_hMessage == (System.IntPtr)invalidMessage)
                    return string.Empty;

                // Get the size of the filtered text
                int nByteLen = MimeFilterMessageText(m_hMessage, IntPtr.Zero, 0, m_dwFilter);
                if (nByteLen > 0)
                {
                    // Resolve the amount of memory we need to allocate including terminator
                    StringBuilder lpBuffer = new StringBuilder(nByteLen + 1);

                    // Copy the bytes from the message buffer
                    nByteLen = MimeFilterMessageText(m_hMessage, lpBuffer, nByteLen + 1, m_dwFilter);

                    // If no bytes were copied, return the empty string
                    if (nByteLen > 0)
                        return lpBuffer.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// String property that returns or sets the message sender
        /// </summary>
        /// <example>message.From = "mbrown@example.com";</example>
        public string From
        {
            get
            {
                return GetHeader(mimePartDefault, "From");
            }
            set
            {
                SetHeader(mimePartDefault, "From", value);
            }
        }

        /// <summary>
        /// Integer property that returns the handle used by this instance
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.Handle);</c></example>
        public int Handle
        {
            get
            {
                // ToInt32 assumes the handle value fits in 32 bits.
                return m_hMessage.ToInt32();
            }
        }

        /// <summary>
        /// String property that returns or sets the name of a header
        /// </summary>
        public string HeaderField
        {
            get 
            {
                return m_strHeaderField;
            }
            set 
            {
                m_strHeaderField = value;
            }
        }

        /// <summary>
        /// String property that returns or sets the value of a header
        /// </summary>
        public string HeaderValue 
        {
            get
            {
                return GetHeader(mimePartDefault, m_strHeaderField);
            }
            set
            {
                SetHeader(mimePartDefault, m_strHeaderField, value);
            }
        }

        /// <summary>
        /// Boolean property which returns if the component is initialized and ready for use
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return m_bInitialized;
            }
        }

        /// <summary>
        /// Property which returns or sets the last error code
        /// </summary>
        public ErrorCode LastError
        {
            get
            {
                // The mask drops the 0x80040000 prefix, so the property returns plain ErrorCode
                // numbers.
                return (ErrorCode)(m_dwLastError & 0xFFFF);
            }
            set
            {
                // The value goes through the library and is read back, so m_dwLastError holds
                // whatever form the library stores.
                MimeSetLastError((uint)value);
                m_dwLastError = MimeGetLastError();
            }
        }

        /// <summary>
        /// String property which returns a description for the last error that occurred.
        /// This property can be used to obtain a more detailed description of the last error 
        /// that occurred. If no error has occurred, this property will return an empty string.
        /// </summary>
        public string LastErrorString
        {
            get
            {
                if (m_dwLastError == 0)
                {
                    m_strLastError = String.Empty;
                }
                else
                {
                    StringBuilder strError = new StringBuilder(maxErrorString);
                    if (MimeGetErrorString(m_dwLastError, strError, maxErrorString) > 0)
                        m_strLastError = strError.ToString();
                    else
                        m_strLastError = String.Format("Unknown error {0}", (m_dwLastError & 0xFFFF));
                }

                return m_strLastError;
            }
        }

        /// <summary>
        /// Integer property that returns the number of links contained in a message
        /// </summary>
        public int LinkCount
        {
            get
            {
                // Determine if the links have been enumerated
                if (m_nLinkCount == -1)
                    GetMessageLinks();

                // If there's an error enumerating the links, then return
                // zero; otherwise, return the actual number of links
                if (m_nLinkCount <= 0)
                    return 0;
                else
                    return m_nLinkCount;
            }
        }

        /// <summary>
        /// Boolean property that returns or sets the localization of date using local timezone
        /// </summary>
        public bool Localize
        {
            get
            {
                return m_bLocalize;
            }
            set 
            {
                m_bLocalize = value;
            }
        }

        /// <summary>
        /// String property that returns or sets the X-Mailer header value
        /// </summary>
        /// <example>message.Mailer = "ValnoVan";</example>
        public string Mailer
        {
            get
            {
                return GetHeader(mimePartDefault, "X-Mailer");
            }
            set
            {
                SetHeader(mimePartDefault, "X-Mailer", value);
            }
        }

        /// <summary>
        /// String property that returns or sets the text of the current message
        /// </summary>
        /// <example>message.Message = "The quick brown fox jumps over the lazy dog.";</example>
        public string Message
        {
            get
            {
                string strMessage = String.Empty;
                if (m_hMessage != (IntPtr)invalidMessage )
                {
                    IntPtr hgblMessage = IntPtr.Zero;
                    uint dwMessageSize = 0;
                    uint dwExportOptions = 0;

                    MimeGetExportOptions(m_hMessage, ref dwExportOptions);
                    // The message is exported into a global memory block that the library
                    // allocates. This code owns the block and must unlock and free it.
                    int nResult = MimeExportMessageEx(
                        m_hMessage,
                        mimeExportHGlobal,
                        dwExportOptions,
                        ref hgblMessage,
                        ref dwMessageSize);

                    if (nResult == 0)
                    {
                        RaiseError();
                        return String.Empty;
                    }

                    if (hgblMessage != IntPtr.Zero)
                    {
                        // Return a copy of the message as a String object
                        IntPtr lpMessage = GlobalLock(hgblMessage);
                        if (dwMessageSize > 0)
                        {
                            byte[] byteMessage = new byte[dwMessageSize];
                            Marshal.Copy(lpMessage, byteMessage, 0, (int)dwMessageSize);
            
                            // The exported bytes are decoded as UTF-8. The setter encodes with
                            // UTF-8 the same way, so the text round-trips.
                            strMessage = System.Text.Encoding.UTF8.GetString(byteMessage);
                        }
                        GlobalUnlock(hgblMessage);
                        GlobalFree(hgblMessage);
                    }
                }
                return strMessage;
            }
            set 
            {
                // Reset the the recipient and link counters
                m_nRecipients = m_nLinkCount = -1;

                if (m_hMessage == (IntPtr)invalidMessage)
                {
                    if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                    {
                        RaiseError();
                        return;
                    }
                }
                else if (MimeResetMessage(m_hMessage) == 0)
                {
                    RaiseError();
                    return;
                }

                // An empty value leaves the message reset with nothing imported.
                if (value.Length > 0)
                {
                    byte[] byteMessage = System.Text.Encoding.UTF8.GetBytes(value);
                    // The string is passed as UTF-8 bytes from memory, together with its byte
                    // length rather than its character count.
                    if (MimeImportMessageEx(m_hMessage, mimeImportMemory, mimeOptionDefault, byteMessage, (uint)byteMessage.Length) == 0)
                        RaiseError();
                }
            }
        }

        /// <summary>
        /// String property that returns or sets the unique message ID
        /// </summary>
        /// <example>message.MessageID = "<123@example.com>";</example>
        public string MessageID
        {
            get
            {
                return GetHeader(mimePartDefault, "Message-ID");
            }
            set
            {
                SetHeader(mimePartDefault, "Message-ID", value);
            }
        }

        /// <summary>
        /// String property that returns or sets the MIME-Version header value
        /// </summary>
        /// <example>message.MimeVersion = "1.0";</example>
        public string MimeVersion
        {
            get
            {
                return GetHeader(mimePartDefault, "MIME-Version");
            }
            set
            {
                SetHeader(mimePartDefault, "MIME-Version", value);
            }
        }

        /// <summary>
        /// Integer property that returns or sets the message export options
        /// </summary>
        /// <example>message.Options = MimeExportOptions.KeepOrder;</example>
        public MimeExportOptions Options
        {
            get
            {
                return (MimeExportOptions)m_dwExportOptions;
            }
            set
            {
                m_dwExportOptions = (uint)value;
            }
        }

        /// <summary>
        /// String property that returns or sets the message sender organization
        /// </summary>
        /// <example>message.Organization = "Example, Inc.";</example>
        public string Organization
        {
            get
            {
                return GetHeader(mimePartDefault, "Organization");
            }
            set
            {
                SetHeader(mimePartDefault, "Organization", value);
            }
        }

        /// <summary>
        /// Integer property that returns or sets the current message part
        /// </summary>
        /// <example>
        ///  for (message.Part = MimePartDefault; 
        ///       message.Part < message.PartCount;
        ///       message.Part++)
        ///  {
        ///      System.Diagnostics.Debug.Print(message.ContentType);
        ///  }
        ///</example>
        public int Part
        {
            get
            {
                int nCurrentPart = 0;
                if (m_hMessage != (IntPtr)invalidMessage )
                {
                    nCurrentPart = MimeGetMessagePart(m_hMessage);
                    if (nCurrentPart == mimeError)
                    {
                        RaiseError();
                        return 0;
                    }
                }
                return nCurrentPart;
            }
            set
            {
                if (m_hMessage == (IntPtr)invalidMessage)
                {
                    if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                    {
                        RaiseError();
                        return;
                    }
                }

                // A message handle is created first if needed, so the part can be set on a fresh
                // instance.
                if (MimeSetMessagePart(m_hMessage, value) == mimeError)
                {
                    RaiseError();
                    return;
                }

                // Force enumeration of message links
                m_nLinkCount = -1;
            }
        }
 
        /// <summary>
        /// Integer property that returns the number of parts in the message
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.PartCount);</c></example>
        public int PartCount
        {
            get
            {
                int nPartCount = 0;
                if (m_hMessage != (IntPtr)invalidMessage )
                {
                    nPartCount = MimeGetMessagePartCount(m_hMessage);
                    if (nPartCount == mimeError)
                    {
                        RaiseError();
                        return 0;
                    }
                }
                return nPartCount;
            }
        }

        /// <summary>
        /// String property that returns or sets the X-Priority header value
        /// </summary>
        /// <example>message.Priority = "urgent";</example>
        public string Priority
        {
            get
            {
                return GetHeader(mimePartDefault, "X-Priority");
            }
            set
            {
                SetHeader(mimePartDefault, "X-Priority", value);
            }
        }

        /// <summary>
        /// Integer property that returns the number of recipients in the message
        /// </summary>
        public int Recipients
        {
            get
            {
                // Determine if the recipients have been enumerated
                if (m_nRecipients == -1)
                    EnumRecipients();

                // If there's an error enumerating the recipients, then return
                // zero; otherwise, return the actual number of recipients
                if (m_nRecipients <= 0)
                    return 0;
                else
                    return m_nRecipients;
            }
        }

        /// <summary>
        /// String property that returns or sets the message reply address header
        /// </summary>
        /// <example>message.ReplyTo = "webmaster@example.com";</example>
        public string ReplyTo
        {
            get
            {
                return GetHeader(mimePartDefault, "Reply-To");
            }
            set
            {
                SetHeader(mimePartDefault, "Reply-To", value);
            }
        }

        /// <summary>
        /// String property that returns or sets the message sender
        /// </summary>
        /// <example>message.From = "mbrown@example.com";</example>
        public string Sender
        {
            get
            {
                string strSender;
                strSender = GetHeader(mimePartDefault, "X-Sender");
                // The sender is taken from the first non-empty header in this order: X-Sender,
                // Sender, From, Apparently-From. Only its address portion is returned.
                if (strSender.Length == 0)
                    strSender = GetHeader(mimePartDefault, "Sender");
                if (strSender.Length == 0)
                    strSender = GetHeader(mimePartDefault, "From");
                if (strSender.Length == 0)
                    strSender = GetHeader(mimePartDefault, "Apparently-From");
                if (strSender.Length > 0)
                    strSender = ParseAddress(strSender);
                return strSender;
            }
            set
            {
                // Use the X-Sender header, not the "From" field since this
                // may be used for sending messages to a bulk email server
                SetHeader(mimePartDefault, "X-Sender", value);
            }
        }
        /// <summary>
        /// Integer property that returns the number of messages stored in the message store
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.StoreCount);</c></example>
        public int StoreCount
        {
            get
            {
                int nCount = 0;
                int nLastMessage = 0;

                if (m_hStorage != (IntPtr)invalidStorage)
                {
                    // The count and the last message number are different values, because deleted
                    // messages keep their numbers. Only the count is returned here.
                    nCount = MimeGetStoredMessageCount(m_hStorage, ref nLastMessage);
                    if (nCount == mimeError)
                        RaiseError();
                }

                return nCount;
            }
        }

        /// <summary>
        /// String property that returns or sets a message store
        /// </summary>
        public string StoreFile
        {
            get
            {
                return m_strStoreFile;
            }
            set
            {
                m_strStoreFile = value;
            }
        }

        /// <summary>
        /// Integer property that returns or sets the current message in storage
        /// </summary>
        /// <example>for (message.StoreIndex = 1; message.StoreIndex <= message.StoreSize);message.StoreIndex++)</example>
        public int StoreIndex
        {
            get
            {
                return m_nStoreIndex;
            }
            set
            {
                // Store indexes are 1-based and run up to the last stored message.
                if (m_hStorage != (IntPtr)invalidStorage)
                {
                    int nLastMessage = MimeGetLastStoredMessage(m_hStorage);
                    if (nLastMessage == mimeError)
                        RaiseError();

                    // Validate that the value is within the allowed range
                    if (value < 1 || value > nLastMessage)
                        RaiseError(0x80040000 | (uint)ErrorCode.InvalidMessageNumber);
                }
                else
                {
                    // Only default (zero) is allowed, anything else is an error
                    if (value != 0)
                        RaiseError(0x80040000 | (uint)ErrorCode.InvalidMessageNumber);
                }

                // The value is stored even after a range error when ThrowError-style throwing does
                // not happen. RaiseError always throws, though, so an out-of-range value never
                // gets here.
                m_nStoreIndex = value;
            }
        }

        /// <summary>
        /// Integer property that returns the last message stored in the message store
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.StoreSize);</c></example>
        public int StoreSize
        {
            get
            {
                int nLastMessage = 0;
                if (m_hStorage != (IntPtr)invalidStorage)
                {
                    nLastMessage = MimeGetLastStoredMessage(m_hStorage);
                    if (nLastMessage == mimeError)
                        RaiseError();
                }
                return nLastMessage;
            }
        }

        /// <summary>
        /// String property that returns or sets the message subject
        /// </summary>
        /// <example>message.Subject = "Test message";</example>
        public string Subject
        {
            get
            {
                return GetHeader(mimePartDefault, "Subject");
            }
            set
            {
                SetHeader(mimePartDefault, "Subject", value);
            }
        }

        /// <summary>
        /// String property that returns or sets the text of the current message part
        /// </summary>
        /// <example>message.Text = "The quick brown fox jumps over the lazy dog.";</example>
        public string Text
        {
            get
            {
                string strMessageText = String.Empty;
                if (m_hMessage != (IntPtr)invalidMessage)
                {
                    int cchMessage = MimeGetContentLength(m_hMessage);
                    if (cchMessage == mimeError)
                    {
                        RaiseError();
                        return String.Empty;
                    }

                    // Create a string large enough to hold the text data, which
                    // should be plenty large enough to hold the converted UTF-8
                    // text data as UTF-16
                    StringBuilder strText = new StringBuilder(((cchMessage + 1) * 4));
                    
                    // Get the message text
                    cchMessage = MimeGetMessageText(m_hMessage, 0, strText, ((cchMessage + 1) * 4));
                    if (cchMessage == mimeError)
                    {
                        RaiseError();
                        return String.Empty;
                    }

                    strMessageText = strText.ToString();
                }

                return strMessageText;
            }
            set 
            {
                if (m_hMessage == (IntPtr)invalidMessage)
                {
                    if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                    {
                        RaiseError();
                        return;
                    }
                }

                if (MimeSetMessageText(m_hMessage, 0, value) == mimeError)
                    RaiseError();
            }
        }

        /// <summary>
        /// Integer property that returns the length of the current message part
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.TextLength);</c></example>
        public int TextLength
        {
            get
            {
                if (m_hMessage != (IntPtr)invalidMessage)
                {
                    // A null buffer with zero length returns only the text length.
                    int nResult = MimeGetMessageText(m_hMessage, 0, IntPtr.Zero, 0);
                    if (nResult > 0)
                        return nResult;
                }
                return 0;
            }
        }

        /// <summary>
        /// Boolean property that returns or sets the value which specifies whether or not exceptions are enabled
        /// </summary>
        public bool ThrowError 
        {
            get
            {
                return m_bThrowError;
            }
            set
            {
                m_bThrowError = value;
            }
        }

        /// <summary>
        /// Integer property that returns or sets the timezone offset in minutes
        /// </summary>
        public int TimeZone 
        {
            get
            {
                return m_nTimeZone;
            }
            set 
            {
                m_nTimeZone = value;
            }
        }

        /// <summary>
        /// String property that returns or sets the message recipient list
        /// </summary>
        /// <example>message.To = "info@example.com; support@example.org";</example>
        public string To
        {
            get
            {
                return GetHeader(mimePartDefault, "To");
            }
            set
            {
                SetHeader(mimePartDefault, "To", value);
            }
        }

        /// <summary>
        /// String property that returns the current version
        /// </summary>
        /// <example><c>System.Diagnostics.Debug.Print(message.Version);</c></example>
        public string Version 
        {
            get
            {
                // The version string is read from the library once and cached. An empty result is
                // fetched again on the next call.
                if (m_strVersion.Length == 0)
                {
                    StringBuilder strBuffer = new StringBuilder(maxVersionString);
                    if (MimeGetVersionString(strBuffer, maxVersionString) > 0)
                        m_strVersion = strBuffer.ToString();
                }
                return m_strVersion;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add one or more headers to the current MIME message
        /// </summary>
        /// <param name="headerList">One or more header fields and values separated by a carriage-return and newline sequence</param>
        /// <returns>Returns true if all headers have been added. Returns false if one or more headers could not be added to the MIME message</returns>
        /// <example>
        /// <code>message.AddHeaders("To: user@example.com\r\nSubject: example message");</code>
        /// </example>
        public bool AddHeaders(string headerList)
        {
            if (headerList == null || headerList.Trim().Length == 0)
                return false;

            // Splitting on CR and LF separately turns each CRLF into an empty line, and the
            // blank-line check skips it.
            foreach (string headerLine in headerList.Split(new [] {'\r', '\n' }))
            {
                if (headerLine.Trim().Length <= 0)
                    continue;
                // The line is split only at its first colon, so a value that contains colons stays
                // whole. For example, "Date: 10:30" gives "Date" and "10:30".
                string[] headerInfo = headerLine.Split(new [] { ':' }, 2);
                // Lines without a colon are ignored.
                if (headerInfo.Length == 2)
                {
                    // The method stops at the first header that fails. Headers set before it stay
                    // in place.
                    if (!SetHeader(mimePartDefault, headerInfo[0].Trim(), headerInfo[1].Trim()))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends message text to the current message part
        /// </summary>
        /// <param name="messageText">String which will be appended to the end of the body</param>
        /// <returns>Returns true if the text was appended successfully, false if the method failed</returns>
        /// <example>message.Append("The message text to add to the end of the body.");</example>
        public bool Append(string messageText)
        {
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    uint dwError = MimeGetLastError();
                    Error(dwError);
                    return false;
                }
            }

            // Empty text is not sent to the library, and the call still returns true.
            if (messageText.Length > 0 && MimeAppendMessageText(m_hMessage, messageText) == mimeError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Attach a data buffer to the current message
        /// </summary>
        /// <param name="buffer">A byte array which contains the data to be attached to the message</param>
        /// <param name="length">The number of bytes to be attached to the message</param>
        /// <param name="contentName">The name that should be reported for the attached buffer</param>
        /// <param name="contentType">The content type that should be reported for the attached buffer</param>
        /// <param name="options">The attachment options. This parameter is a flag field</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(byte[] buffer, int length, string contentName, string contentType,
                               MimeAttachment options)
        {
            // A negative length or one larger than the array means the whole array.
            if (length < 0 || length > buffer.Length)
                length = buffer.Length;

            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    uint dwError = MimeGetLastError();
                    Error(dwError);
                    return false;
                }
            }

            int nResult = MimeAttachData(
                m_hMessage,
                buffer,
                (uint)length,
                contentName,
                contentType,
                (uint)options);

            if (nResult == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Attach a data buffer to the current message
        /// </summary>
        /// <param name="buffer">A byte array which contains the data to be attached to the message</param>
        /// <param name="length">The number of bytes to be attached to the message</param>
        /// <param name="contentName">The name that should be reported for the attached buffer</param>
        /// <param name="contentType">The content type that should be reported for the attached buffer</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(byte[] buffer, int length, string contentName, string contentType)
        {
            return AttachData(buffer, length, contentName, contentType, MimeAttachment.Default);
        }

        /// <summary>
        /// Attach a data buffer to the current message
        /// </summary>
        /// <param name="buffer">A byte array which contains the data to be attached to the message</param>
        /// <param name="length">The number of bytes to be attached to the message</param>
        /// <param name="contentName">The name that should be reported for the attached buffer</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(byte[] buffer, int length, string contentName)
        {
            return AttachData(buffer, length, contentName, null, MimeAttachment.Default);
        }

        /// <summary>
        /// Attach a data buffer to the current message
        /// </summary>
        /// <param name="buffer">A byte array which contains the data to be attached to the message</param>
        /// <param name="length">The number of bytes to be attached to the message</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(byte[] buffer, int length)
        {
            return AttachData(buffer, length, null, null, MimeAttachment.Default);
        }

        /// <summary>
        /// Attach a string buffer to the current message
        /// </summary>
        /// <param name="buffer">A string which contains the data to be attached to the message</param>
        /// <param name="contentName">The name that should be reported for the attached buffer</param>
        /// <param name="contentType">The content type that should be reported for the attached buffer</param>
        /// <param name="options">The attachment options. This parameter is a flag field</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(string buffer, string contentName, string contentType,
                               MimeAttachment options)
        {
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    uint dwError = MimeGetLastError();
                    Error(dwError);
                    return false;
                }
            }

            // Force the string in UTF-8
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(buffer);
            int nResult = MimeAttachData(
                m_hMessage,
                bytes,
                (uint)bytes.Length,
                contentName,
                contentType,
                (uint)options);

            if (nResult == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Attach a string buffer to the current message
        /// </summary>
        /// <param name="buffer">A string which contains the data to be attached to the message</param>
        /// <param name="contentName">The name that should be reported for the attached buffer</param>
        /// <param name="contentType">The content type that should be reported for the attached buffer</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(string buffer, string contentName, string contentType)
        {
            return AttachData(buffer, contentName, contentType, MimeAttachment.Default);
        }

        /// <summary>
        /// Attach a string buffer to the current message
        /// </summary>
        /// <param name="buffer">A string which contains the data to be attached to the message</param>
        /// <param name="contentName">The name that should be reported for the attached buffer</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(string buffer, string contentName)
        {
            // With no content type given, string data is labelled text/plain.
            return AttachData(buffer, contentName, "text/plain", MimeAttachment.Default);
        }

        /// <summary>
        /// Attach a string buffer to the current message
        /// </summary>
        /// <param name="buffer">A string which contains the data to be attached to the message</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachData(string buffer)
        {
            return AttachData(buffer, null, "text/plain", MimeAttachment.Default);
        }

        /// <summary>
        /// Encode a file and attach it to the current message
        /// </summary>
        /// <param name="fileName">The name of the file that is to be embedded in the message</param>
        /// <param name="options">The attachment options. This parameter is a flag field</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachFile(string fileName, MimeAttachment options)
        {
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    uint dwError = MimeGetLastError();
                    Error(dwError);
                    return false;
                }
            }

            if (MimeAttachFile(m_hMessage, fileName, (uint)options) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Encode a file and attach it to the current message using the Base64 encoding algorithm
        /// </summary>
        /// <param name="fileName">The name of the file that is to be embedded in the message</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachFile(string fileName)
        {
            // With no options given, a file is attached Base64-encoded.
            return AttachFile(fileName, MimeAttachment.Base64);
        }

        /// <summary>
        /// Encode an GIF or JPEG image file and attach it to the current message
        /// </summary>
        /// <param name="fileName">The name of the file that is to be embedded in the message</param>
        /// <param name="contentId">The content ID associated with the file</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachImage(string fileName, string contentId)
        {
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    uint dwError = MimeGetLastError();
                    Error(dwError);
                    return false;
                }
            }

            if (MimeAttachImage(m_hMessage, fileName, contentId) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Encode an GIF or JPEG image file and attach it to the current message
        /// </summary>
        /// <param name="fileName">The name of the file that is to be embedded in the message</param>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        public bool AttachImage(string fileName)
        {
            return AttachImage(fileName, "");
        }

        /// <summary>
        /// Create a copy of the current message and attach it to the original message
        /// </summary>
        /// <returns>Returns true if the attachment was successfully created, false if the method failed</returns>
        [Obsolete("The AttachThread method has been deprecated")]
        public bool AttachThread()
        {
            uint dwThreadId = 0;
            dwThreadId = MimeAttachThread(m_hMessage, 0);
            // The library returns uint.MaxValue for failure. No error is recorded on this path.
            if (dwThreadId == uint.MaxValue)
                return false;

            return true;
        }

        /// <summary>
        /// Clear the contents of the current message object 
        /// </summary>
        /// <returns>Returns true if the message buffer was cleared successfully, false if the method failed</returns>
        /// <example>message.ClearMessage();</example>
        public bool Clear()
        {
            // Reset the recipient and link counters
            m_nRecipients = m_nLinkCount = -1;

            if (m_hMessage != (IntPtr)invalidMessage)
                MimeCloseMessage(m_hMessage);

            // The old handle is closed and a new one created. If creation fails, m_hMessage holds
            // the invalid value.
            if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Close the current message storage file 
        /// </summary>
        /// <returns>Returns true if the message store was closed successfully, false if the method failed</returns>
        /// <example>message.CloseStore();</example>
        public bool CloseStore()
        {
            if (m_hStorage != (IntPtr)invalidStorage)
            {
                if (MimeCloseMessageStore(m_hStorage, 1) == 0)
                {
                    Error();
                    return false;
                }

                m_hStorage = (IntPtr)invalidStorage;
                m_nStoreIndex = 0;
            }
            return true;
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageBcc">The blind carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <param name="messageHtml">The HTML formatted message text</param>
        /// <param name="characterSet">The character set to use when composing the message</param>
        /// <param name="encodingType">The encoding type to use when composing the message</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        public bool Compose(
           string messageFrom,
           string messageTo,
           string messageCc,
           string messageBcc,
           string messageSubject,
           string messageText,
           string messageHtml,
           MimeCharacterSet characterSet,
           MimeEncoding encodingType)
        {
            IntPtr hMessage = (IntPtr)invalidMessage;

            // The new message is built into a local handle, so a failed compose leaves the current
            // message untouched.
            hMessage = MimeComposeMessage(
                        messageFrom, messageTo, messageCc,
                        messageSubject, messageText, messageHtml,
                        (uint)characterSet, (uint)encodingType);

            if (hMessage == (IntPtr)invalidMessage)
            {
                Error();
                return false;
            }

            // Reset the recipient and link counters
            m_nRecipients = m_nLinkCount = -1;

            // The old message is closed only after the new one exists.
            if (m_hMessage != (IntPtr)invalidMessage)
                MimeCloseMessage(m_hMessage);

            m_hMessage = hMessage;

            // The ComposeMessage function doesn't let the application set the
            // blind carbon-copy list; however, it can be set by the application
            // using SetHeader after the message is composed
            SetHeader(mimePartDefault, "Bcc", messageBcc);

            return true;
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageBcc">The blind carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <param name="messageHtml">The HTML formatted message text</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        public bool Compose(
           string messageFrom,
           string messageTo,
           string messageCc,
           string messageBcc,
           string messageSubject,
           string messageText,
           string messageHtml)
        {
            // The shorter overloads compose with UTF-8 and 8-bit text (AnsiText).
            return Compose(messageFrom, messageTo, messageCc, messageBcc, messageSubject, messageText, messageHtml,
                           MimeCharacterSet.Utf8, MimeEncoding.AnsiText);
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageBcc">The blind carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        public bool Compose(
           string messageFrom,
           string messageTo,
           string messageCc,
           string messageBcc,
           string messageSubject,
           string messageText)
        {
            return Compose(messageFrom, messageTo, messageCc, messageBcc, messageSubject, messageText, null,
                           MimeCharacterSet.Utf8, MimeEncoding.AnsiText);
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        public bool Compose(
           string messageFrom,
           string messageTo,
           string messageCc,
           string messageSubject,
           string messageText)
        {
            return Compose(messageFrom, messageTo, messageCc, null, messageSubject, messageText,
                           null, MimeCharacterSet.Utf8, MimeEncoding.AnsiText);
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        public bool Compose(string messageFrom, string messageTo, string messageSubject, string messageText)
        {
            return Compose(messageFrom, messageTo, null, null, messageSubject, messageText,
                           null, MimeCharacterSet.Utf8, MimeEncoding.AnsiText);
        }

        /// <summary>
        /// Create a new message part from the specified text
        /// </summary>
        /// <param name="messageText">Plain text string to create message part</param>
        /// <param name="characterSet">The character set used when decoding the text</param>
        /// <param name="encodingType">The encoding type used when decoding the text</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.CreatePart("Test message");</example>
        public bool CreatePart(string messageText, MimeCharacterSet characterSet, MimeEncoding encodingType)
        {
            // Ensure that a message has been created
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    uint dwError = MimeGetLastError();
                    Error(dwError);
                    return false;
                }
            }

            // This overload sets the character set and encoding of the new part. The overload
            // without text uses the library defaults.
            if (MimeCreateMessagePartEx(m_hMessage, (uint)characterSet, (uint)encodingType, messageText) == mimeError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Create a new message part from the specified text
        /// </summary>
        /// <param name="messageText">Plain text string to create message part</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.CreatePart("Test message");</example>
        public bool CreatePart(string messageText)
        {
            return CreatePart(messageText, MimeCharacterSet.Utf8, MimeEncoding.AnsiText);
        }

        /// <summary>
        /// Create a new message part
        /// </summary>
        /// <returns>Returns true if the part was created successfully, false if the method failed</returns>
        /// <example>message.CreatePart()</example>
        public bool CreatePart()
        {
            // Ensure that a message has been created
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    uint dwError = MimeGetLastError();
                    Error(dwError);
                    return false;
                }
            }

            if (MimeCreateMessagePart(m_hMessage) == mimeError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decodes a Unicode text string that has been previously encoded
        /// </summary>
        /// <param name="encodedText">String containing encoded text to be decoded</param>
        /// <param name="messageText">On return, contains the decoded text</param>
        /// <param name="charSet">The character set used when decoding the text</param>
        /// <param name="encoding">The encoding type used when decoding the text</param>
        /// <returns>Returns total number of characters decoded, or -1 if the method failed</returns>
        /// <example>
        /// <code>if (message.DecodeText(strEncoded, ref strDecoded) &lt; 0)
        /// {
        ///     MessageBox.Show(message.LastErrorString);
        /// }</code>
        /// </example>
        public int DecodeText(string encodedText, ref string messageText, MimeCharacterSet charSet, MimeEncoding encoding)
        {
            int cbBuffer = 0;
            int nLength = 0;

            // The ref argument must be non-null on entry even though it is overwritten. Passing
            // null throws before any work is done.
            if (encodedText == null || messageText == null)
                throw new ArgumentNullException();

            messageText = String.Empty;
            if (encodedText.Length == 0)
                return 0;

            // The output is given four characters per input character, rounded up to a whole
            // multiple of minBufferLen. Integer division does the rounding. For example, 100 input
            // chars gives (400/256+1)*256 = 512, and 64 chars gives (256/256+1)*256 = 512.
            cbBuffer = ((encodedText.Length * 4 / minBufferLen) + 1) * minBufferLen;
            StringBuilder strBuffer = new StringBuilder(cbBuffer);
            // An input length of -1 tells the library to measure the null-terminated input itself.
            nLength = MimeDecodeTextEx((uint)charSet, (uint)encoding, 0, encodedText, -1, strBuffer, cbBuffer);
            if (nLength > 0)
                messageText = strBuffer.ToString();
            // A zero result leaves messageText empty without recording an error. Only -1 is
            // reported.
            if (nLength == mimeError)
                Error();

            return nLength;
        }

        /// <summary>
        /// Decodes a Unicode text string that has been previously encoded
        /// </summary>
        /// <param name="encodedText">String containing encoded text to be decoded</param>
        /// <param name="messageText">On return, contains the decoded text</param>
        /// <param name="encoding">The encoding type used when decoding the text</param>
        /// <returns>Returns total number of characters decoded, or -1 if the method failed</returns>
        /// <example>
        /// <code>if (message.DecodeText(strEncoded, ref strDecoded) &lt; 0)
        /// {
        ///     MessageBox.Show(message.LastErrorString);
        /// }</code>
        /// </example>
        public int DecodeText(string encodedText, ref string messageText, MimeEncoding encoding)
        {
            return DecodeText(encodedText, ref messageText, MimeCharacterSet.Utf8, encoding);
        }

        /// <summary>
        /// Decodes a Unicode text string that has been previously encoded
        /// </summary>
        /// <param name="encodedText">String containing encoded text to be decoded</param>
        /// <param name="messageText">On return, contains the decoded text</param>
        /// <returns>Returns total number of characters decoded, or -1 if the method failed</returns>
        /// <example>
        /// <code>if (message.DecodeText(strEncoded, ref strDecoded) &lt; 0)
        /// {
        ///     MessageBox.Show(message.LastErrorString);
        /// }</code>
        /// </example>
        public int DecodeText(string encodedText, ref string messageText)
        {
            return DecodeText(encodedText, ref messageText, MimeCharacterSet.Utf8, MimeEncoding.Base64);
        }

        /// <summary>
        /// Delete the specified message header
        /// </summary>
        /// <param name="messagePart">Numeric offset of message part</param>
        /// <param name="headerName">String containing name of header</param>
        /// <returns>Returns true if the header was deleted successfully, false if the method failed</returns>
        public bool DeleteHeader(int messagePart, string headerName)
        {
            return SetHeader(messagePart, headerName, null);
        }

        /// <summary>
        /// Delete the specified message header
        /// </summary>
        /// <param name="headerName">String containing name of header</param>
        /// <returns>Returns true if the header was deleted successfully, false if the method failed</returns>
        public bool DeleteHeader(string headerName)
        {
            return SetHeader(headerName, null);
        }

        /// <summary>
        /// Deletes the specified message from the current message storage file 
        /// </summary>
        /// <param name="messageIndex">Index of message to delete</param>
        /// <returns>Returns true if the message was deleted successfully, false if the method failed</returns>
        /// <example>for (nIndex = message.StoreSize; nIndex > 0; nIndex--) message.DeleteMessage(nIndex);</example>
        public bool DeleteMessage(int messageIndex)
        {
            if (m_hStorage == (IntPtr)invalidStorage)
            {
                // This code is reported when no message store is open. The store-based methods
                // below use the same check.
                Error(0x8004303A);
                return false;
            }
            if (MimeDeleteStoredMessage(m_hStorage, messageIndex) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the current message from the current message storage file 
        /// </summary>
        /// <returns>Returns true if the message was deleted successfully, false if the method failed</returns>
        /// <example>message.DeleteMessage(nIndex);</example>
        public bool DeleteMessage()
        {
            // The store index is 1-based, and 0 means no current message. Deleting with index 0 is
            // passed to the library as is.
            return DeleteMessage(m_nStoreIndex);
        }

        /// <summary>
        /// Deletes the specified message part from the message 
        /// </summary>
        /// <param name="messagePart">Message part to delete, use MimePartDefault for the entire message,
        /// or MimePartLast to delete all message parts</param>
        /// <returns>Returns true if the message part was deleted successfully, false if the method failed</returns>
        /// <example>message.DeletePart(MimePartDefault);</example>
        public bool DeletePart(int messagePart)
        {
            if (MimeDeleteMessagePart(m_hMessage, messagePart) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Encodes a Unicode text string so that it will be compatible with email
        /// or other text based transmission protocols
        /// </summary>
        /// <param name="messageText">String to be encoded</param>
        /// <param name="encodedText">On return, contains encoded text</param>
        /// <param name="charSet">The character set used when encoding the text</param>
        /// <param name="encoding">The encoding type used when encoding the text</param>
        /// <returns>Returns total number of characters encoded, or -1 if the method failed</returns>
        /// <example>
        /// <code>if (message.EncodeText(strDecoded, ref strEncoded) &lt; 0)
        /// {
        ///     MessageBox.Show(message.LastErrorString);
        /// }</code>
        /// </example>
        public int EncodeText(string messageText, ref string encodedText, MimeCharacterSet charSet, MimeEncoding encoding)
        {
            int cbBuffer = 0;
            int nLength = 0;

            if (messageText == null || encodedText == null)
                throw new ArgumentNullException();

            encodedText = String.Empty;
            if (messageText.Length == 0)
                return 0;

            // The output is sized the same way as in DecodeText: four characters per input
            // character, rounded up to a multiple of 256. For example, 300 chars gives
            // (1200/256+1)*256 = 1280.
            cbBuffer = ((messageText.Length * 4 / minBufferLen) + 1) * minBufferLen;
            StringBuilder strBuffer = new StringBuilder(cbBuffer);
            nLength = MimeEncodeTextEx((uint)charSet, (uint)encoding, 0, messageText, -1, strBuffer, cbBuffer);
            if (nLength > 0)
                encodedText = strBuffer.ToString();
            if (nLength == mimeError)
                Error();

            return nLength;
        }

        /// <summary>
        /// Encodes a Unicode text string so that it will be compatible with email
        /// or other text based transmission protocols
        /// </summary>
        /// <param name="messageText">String to be encoded</param>
        /// <param name="encodedText">On return, contains encoded text</param>
        /// <param name="encoding">The encoding type used when encoding the text</param>
        /// <returns>Returns total number of characters encoded, or -1 if the method failed</returns>
        /// <example>
        /// <code>if (message.EncodeText(strDecoded, ref strEncoded) &lt; 0)
        /// {
        ///     MessageBox.Show(message.LastErrorString);
        /// }</code>
        /// </example>
        public int EncodeText(string messageText, ref string encodedText, MimeEncoding encoding)
        {
            return EncodeText(messageText, ref encodedText, MimeCharacterSet.Utf8, encoding);
        }

        /// <summary>
        /// Encodes a Unicode text string so that it will be compatible with email
        /// or other text based transmission protocols
        /// </summary>
        /// <param name="messageText">String to be encoded</param>
        /// <param name="encodedText">On return, contains encoded text</param>
        /// <returns>Returns total number of characters encoded, or -1 if the method failed</returns>
        /// <example>
        /// <code>if (message.EncodeText(strDecoded, ref strEncoded) &lt; 0)
        ///  {
        ///      MessageBox.Show(message.LastErrorString);
        ///  }</code>
        /// </example>
        public int EncodeText(string messageText, ref string encodedText)
        {
            return EncodeText(messageText, ref encodedText, MimeCharacterSet.Utf8, MimeEncoding.Base64);
        }

        /// <summary>
        /// Export the current message to the specified file
        /// </summary>
        /// <param name="fileName">Name of file to save</param>
        /// <param name="options">Options used when exporting the message</param>
        /// <returns>Returns true if the message was exported successfully, false if the method failed</returns>
        public bool Export(string fileName, MimeExportOptions options)
        {
            // A null size pointer is passed because file export returns nothing through it.
            if (MimeExportMessageEx(m_hMessage, mimeExportFile, (uint)options, fileName, IntPtr.Zero) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Export the current message to the specified file
        /// </summary>
        /// <param name="fileName">Name of file to save</param>
        /// <returns>Returns true if the message was exported successfully, false if the method failed</returns>
        public bool Export(string fileName)
        {
            // The no-options overload uses the Options property value, not Default.
            return Export(fileName, (MimeExportOptions)m_dwExportOptions);
        }

        /// <summary>
        /// Write all attachments to the specified directory
        /// </summary>
        /// <param name="pathName">The directory where the extracted files will be created</param>
        /// <returns>The total number of files extracted, or -1 if the method fails</returns>
        public int ExtractAllFiles(string pathName)
        {
            int nResult = MimeExtractAllFiles(m_hMessage, pathName, 0);
            if (nResult == mimeError)
            {
                Error();
                return mimeError;
            }

            return nResult;
        }

        /// <summary>
        /// Extract all attachments of the current message to the current working directory
        /// </summary>
        /// <returns>The total number of files extracted, or -1 if the method fails</returns>
        public int ExtractAllFiles()
        {
            // A null directory pointer is passed for the case with no path, in place of an empty
            // string.
            int nResult = MimeExtractAllFiles(m_hMessage, IntPtr.Zero, 0);
            if (nResult == mimeError)
            {
                Error();
                return mimeError;
            }

            return nResult;
        }

        /// <summary>
        /// Decode the current MIME message part and write the data to a file
        /// </summary>
        /// <param name="messagePart">Message part containing the file data to extract</param>
        /// <param name="fileName">Name of the file that is to be created from the data</param>
        /// <returns>Return true if the file was created successfully, false if the method fails</returns>
        public bool ExtractFile(int messagePart, string fileName)
        {
            // A null attachment name means "use the given part" in this overload. The string
            // overload uses the current part and a name.
            if (MimeExtractFileEx(m_hMessage, messagePart, IntPtr.Zero, fileName, 0) == mimeError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decode the data associated with the specified attachment and write 
        /// it to a file 
        /// </summary>
        /// <param name="attachName">Name of the attachment that contains the file data to extract</param>
        /// <param name="fileName">Name of the file that is to be created from the data</param>
        /// <returns>Return true if the file was created successfully, false if the method fails</returns>
        public bool ExtractFile(string attachName, string fileName)
        {
            if (MimeExtractFileEx(m_hMessage, mimePartCurrent, attachName, fileName, 0) == mimeError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decode the current MIME message part and write the data to a file
        /// </summary>
        /// <param name="fileName">Name of the file that is to be created from the data</param>
        /// <returns>Return true if the file was created successfully, false if the method fails</returns>
        public bool ExtractFile(string fileName)
        {
            if (MimeExtractFile(m_hMessage, fileName) == mimeError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Find the attachment with the specified filename
        /// </summary>
        /// <param name="fileName">The filename which will be searched for</param>
        /// <returns>Returns the message part that contains the attachment filename, or -1 if the method failed</returns>
        public int FindAttachment(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException();

            int nResult = MimeFindAttachment(m_hMessage, fileName);
            if (nResult == mimeError)
                Error();

            return nResult;
        }

        /// <summary>
        /// Search the message store for a message with the specified header and value
        /// </summary>
        /// <param name="messageIndex">Starting message index</param>
        /// <param name="headerField">Name of the header to search for</param>
        /// <param name="headerValue">Header value to search for</param>
        /// <param name="searchOptions">Options used when searching for the message</param>
        /// <returns>Returns the index of the matching message if the search is successful, 
        /// otherwise it returns 0 if the value was not found or some other error has occurred
        /// </returns>
        public int FindMessage(int messageIndex, string headerField, string headerValue, MimeSearch searchOptions)
        {
            int nResult = 0;

            if (m_hStorage == (IntPtr)invalidStorage)
            {
                Error(0x8004303A);
                return 0;
            }

            // A result of 0 means no match. Both 0 and -1 come back as 0, so callers cannot tell
            // "not found" from "failed" without LastError.
            nResult = MimeFindStoredMessage(m_hStorage, messageIndex, headerField, headerValue, (uint)searchOptions);
            if (nResult == mimeError)
            {
                Error();
                return 0;
            }

            return nResult;
        }

        /// <summary>
        /// Search the message store for a message with the specified header and value
        /// </summary>
        /// <param name="messageIndex">Starting message index</param>
        /// <param name="headerField">Name of the header to search for</param>
        /// <param name="headerValue">Header value to search for</param>
        /// <returns>Returns the index of the matching message if the search is successful, 
        /// otherwise it returns 0 if the value was not found or some other error has occurred
        /// </returns>
        public int FindMessage(int messageIndex, string headerField, string headerValue)
        {
            return FindMessage(messageIndex, headerField, headerValue, MimeSearch.Default);
        }

        /// <summary>
        /// Search the message store for a message with the specified header and value
        /// </summary>
        /// <param name="headerField">Name of the header to search for</param>
        /// <param name="headerValue">Header value to search for</param>
        /// <param name="searchOptions">Options used when searching for the message</param>
        /// <returns>Returns the index of the matching message if the search is successful, 
        /// otherwise it returns 0 if the value was not found or some other error has occurred
        /// </returns>
        public int FindMessage(string headerField, string headerValue, MimeSearch searchOptions)
        {
            // Searches with no start index begin at message 1, the first store index.
            return FindMessage(1, headerField, headerValue, searchOptions);
        }

        /// <summary>
        /// Search the message store for a message with the specified header and value
        /// </summary>
        /// <param name="headerField">Name of the header to search for</param>
        /// <param name="headerValue">Header value to search for</param>
        /// <returns>Returns the index of the matching message if the search is successful, 
        /// otherwise it returns 0 if the value was not found or some other error has occurred
        /// </returns>
        public int FindMessage(string headerField, string headerValue)
        {
            return FindMessage(1, headerField, headerValue, MimeSearch.Default);
        }

        /// <summary>
        /// Get the first message header name and value
        /// </summary>
        /// <param name="headerName">Name of the header that will contain on return</param>
        /// <param name="headerValue">Value of the header that will contain on return</param>
        /// <returns>Returns true if a header value is available, or false if an error has occurred</returns>
        public bool GetFirstHeader(ref string headerName, ref string headerValue)
        {
            // Names are limited to maxHeaderName and values to maxHeaderValue characters,
            // including the terminator.
            StringBuilder strName = new StringBuilder(maxHeaderName);
            StringBuilder strValue = new StringBuilder(maxHeaderValue);

            headerName = String.Empty;
            headerValue = String.Empty;

            // Validate that a message has been created
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    Error();
                    return false;
                }
            }

            // This resets header iteration to the start. GetNextHeader continues from here and
            // fails when no headers are left.
            if (MimeGetFirstMessageHeader(m_hMessage, strName, maxHeaderName, strValue, maxHeaderValue) == 0)
            {
                Error();
                return false;
            }

            headerName = strName.ToString();
            headerValue = strValue.ToString();
            return true;
        }

        /// <summary>
        /// Get the specified message header
        /// </summary>
        /// <param name="messagePart">Numeric offset of message part</param>
        /// <param name="headerName">Name of the header to search for</param>
        /// <param name="headerValue">String will contain the value of the specified header on return</param>
        /// <returns>Returns true if the specified header was retrieved successfully, false if the method failed.</returns>
        public bool GetHeader(int messagePart, string headerName, ref string headerValue)
        {
            IntPtr lpszHeader = IntPtr.Zero;
            int cchHeader = 0;
            int nCurrentPart = invalidMessage;

            headerValue = String.Empty;

            // Set the message part for the header
            if (messagePart != mimePartCurrent)
            {
                // The previous part is saved so that it can be put back on both the success and
                // failure paths below.
                nCurrentPart = MimeGetMessagePart(m_hMessage);
                if (MimeSetMessagePart(m_hMessage, messagePart) == mimeError)
                {
                    Error();
                    return false;
                }
            }

            // Get the mail message header
            if ((lpszHeader = MimeGetMessageHeader(m_hMessage, headerName)) == IntPtr.Zero)
            {
                // The error is captured before the restore so that MimeSetMessagePart cannot
                // overwrite it.
                uint dwError = MimeGetLastError();
                if (messagePart != mimePartCurrent)
                    MimeSetMessagePart(m_hMessage, nCurrentPart);

                Error(dwError);
                return false;
            }

            if ((cchHeader = StringLength(lpszHeader)) > 0)
            {
                // Convert the UTF-16 encoded value to a string
                StringBuilder sbHeader = new StringBuilder(cchHeader + 1);
                CopyString(sbHeader, lpszHeader, cchHeader + 1);
                headerValue = sbHeader.ToString();
            }

            // Restore the original message part
            if (messagePart != mimePartCurrent)
                MimeSetMessagePart(m_hMessage, nCurrentPart);

            return true;
        }

        /// <summary>
        /// Get the specified message header
        /// </summary>
        /// <param name="headerName">Name of the header to retrieve</param>
        /// <param name="headerValue">String will contain the value of the specified header on return</param>
        /// <returns>Returns true if the specified header was retrieved successfully, false if the method failed.</returns>
        public bool GetHeader(string headerName, ref string headerValue)
        {
            // The short overload reads from the current part. The private GetHeader used by the
            // properties uses the default part.
            return GetHeader(mimePartCurrent, headerName, ref headerValue);
        }

        /// <summary>
        /// Get the next message header name and value
        /// </summary>
        /// <param name="headerName">Name of the header that will contain on return</param>
        /// <param name="headerValue">Value of the header that will contain on return</param>
        /// <returns>Returns true if a header value is available, or false if an error has occurred</returns>
        public bool GetNextHeader(ref string headerName, ref string headerValue)
        {
            StringBuilder strName = new StringBuilder(maxHeaderName);
            StringBuilder strValue = new StringBuilder(maxHeaderValue);

            headerName = String.Empty;
            headerValue = String.Empty;

            if (MimeGetNextMessageHeader(m_hMessage, strName, maxHeaderName, strValue, maxHeaderValue) == 0)
            {
                Error();
                return false;
            }

            headerName = strName.ToString();
            headerValue = strValue.ToString();
            return true;
        }

        // Get the current list of message links
        private string[] GetLinks()
        {
            int nLinkCount, nLinkSize;

            // This does the same two-step size query as GetMessageLinks but does not touch the
            // cached count. It returns an empty array when there are no links.
            nLinkSize = MimeGetMessageLinks(m_hMessage, 0, IntPtr.Zero, 0, out nLinkCount);
            if (nLinkSize > 0)
            {
                StringBuilder sb = new StringBuilder(nLinkSize + 1);
                nLinkSize = MimeGetMessageLinks(m_hMessage, 0, sb, nLinkSize + 1, out nLinkCount);
                if (nLinkSize > 0)
                    return sb.ToString().Split(' ');
            }

            return new string[0];
        }

        /// <summary>
        /// Import the message from the specified file
        /// </summary>
        /// <param name="fileName">Name of file to load</param>
        /// <returns>Returns true if the message was imported successfully, false if the method failed</returns>
        public bool Import(string fileName)
        {
            // Reset the recipient and link counters
            m_nRecipients = m_nLinkCount = -1;

            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    Error();
                    return false;
                }
            }

            if (MimeImportMessage(m_hMessage, fileName) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Initialize the library runtime and validate the license key, if required. If the
        /// application development license has been distributed, the runtime licence key 
        /// should be embedded inside the assembly manifest using the RuntimeLicense attribute.
        /// <param name="licenseKey">Runtime royalty license key</param>
        /// </summary>
        public bool Initialize(string licenseKey)
        {
            // Make sure the object is not disposed before executing
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // A null key is treated as empty, which skips validation.
            if (licenseKey == null)
                licenseKey = String.Empty;

            if (licenseKey.Length > 0)
            {
                uint dwOptions = 0;
                uint dwExpire = 0;
  
                // The key is checked even when the library is already initialized. A bad key
                // returns false without changing the initialized state.
                if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpire) == 0)
                {
                    Error(0x80040000 | (uint)ErrorCode.InvalidLicense);
                    return false;
                }
            }

            // The library is initialized only once per instance. Repeat calls return true.
            if (!m_bInitialized)
            {
                if (MimeInitializeClass(licenseKey, 0) == 0)
                {
                    Error();
                    return false;
                }

                m_bInitialized = true;
            }

            return m_bInitialized;
        }

        /// <summary>
        /// Initialize the library runtime.
        /// </summary>
        public bool Initialize()
        {
            // Make sure the object is not disposed before executing
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // If the runtime library is already initialized, do nothing
            if (m_bInitialized == true)
                return true;

            // Get the current assembly 
            Assembly assembly = System.Reflection.Assembly.GetCallingAssembly();

            // Look for the runtime license attribute assigned to this assembly
            RuntimeLicenseAttribute runtimeLicense = (RuntimeLicenseAttribute)
                Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute));

            // If there isn't one specified, we will assume the project doesn't require a
            // royalty license key. Otherwise, validate what was embedded inside the assembly
            string licenseKey = String.Empty;
            if (runtimeLicense != null)
                licenseKey = runtimeLicense.LicenseKey;

            // Initialize the library runtime and return the result
            return Initialize(licenseKey);
        }

        /// <summary>
        /// Normalizes a text string, encoding Unicode text as UTF-8
        /// </summary>
        /// <param name="messageText">String to be normalized</param>
        /// <returns>UTF-8 encoded string</returns>
        public string NormalizeText(string messageText)
        {
            if (messageText == null)
                throw new ArgumentNullException("messageText");

            // Get the length of the normalized string
            int nLength = MimeNormalizeText(messageText, -1, IntPtr.Zero, 0);
            if (nLength > 0)
            {
                // Resolve the amount of memory we need to allocate including terminator
                StringBuilder lpBuffer = new StringBuilder(nLength + 1);

                // Normalize the string and store the result in the buffer
                nLength = MimeNormalizeText(messageText, -1, lpBuffer, nLength + 1);
                if (nLength > 0) 
                    return lpBuffer.ToString();
            }

            return String.Empty;
        }

        /// <summary>
        /// Normalizes a text string, encoding Unicode text as UTF-8
        /// </summary>
        /// <param name="utf8Text">Byte buffer containing text to be normalized</param>
        /// <param name="length">Length of text to be normalized</param>
        /// <returns>UTF-8 encoded string</returns>
        public string NormalizeText(byte[] utf8Text, int length)
        {
            if (utf8Text == null)
                throw new ArgumentNullException("utf8Text");

            // A negative or too-large length means the whole array.
            if (length < 0 || length > utf8Text.Length)
                length = utf8Text.Length;

            try
            {
                // Convert the local UTF-8 buffer into a .NET string
                if (length > 0)
                {
                    string strMessageText = System.Text.Encoding.UTF8.GetString(utf8Text, 0, length);
                    if (strMessageText.Length > 0)
                        return NormalizeText(strMessageText);
                }
            }
            catch
            {
                ;
            }

            return String.Empty;
        }

        /// <summary>
        /// Opens the specified message file and replace the current message object
        /// </summary>
        /// <param name="fileName">Name of file to open</param>
        /// <returns>Returns true if the file was opened successfully, false if the method failed</returns>
        /// <example>message.Open("message.eml");</example>
        public bool Open(string fileName)
        {
            // Reset the recipient and link counters
            m_nRecipients = m_nLinkCount = -1;

            // The current message is closed before the open is tried. If the open fails, the
            // instance has no message.
            if (m_hMessage != (IntPtr)invalidMessage)
                MimeCloseMessage(m_hMessage);

            m_hMessage = MimeOpenMessage(fileName, 0);
            if (m_hMessage == (IntPtr)invalidMessage)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the specified message storage file 
        /// </summary>
        /// <param name="fileName">Name of file to open</param>
        /// <param name="openMode">Mode used when opening the message file</param>
        /// <returns>Returns true if the file was opened successfully, false if the method failed</returns>
        /// <example>message.OpenStore("message.mbx");</example>
        public bool OpenStore(string fileName, MimeStorage openMode)
        {
            // If there is already an open message store, close it immediately
            if (m_hStorage != (IntPtr)invalidStorage)
            {
                // An open store is closed, and marked messages purged, before another is opened. A
                // failed close leaves the old store open.
                if (MimeCloseMessageStore(m_hStorage, 1) == 0)
                {
                    Error();
                    return false;
                }

                m_hStorage = (IntPtr)invalidStorage;
                m_nStoreIndex = 0;
            }

            m_hStorage = MimeOpenMessageStore(fileName, (uint)openMode);
            if (m_hStorage == (IntPtr)invalidStorage)
            {
                Error();
                return false;
            }

            // StoreIndex starts at 1 only when the store already holds messages. An empty store
            // leaves it at 0.
            if (MimeGetLastStoredMessage(m_hStorage) > 0)
                m_nStoreIndex = 1;

            m_strStoreFile = fileName;
            return true;
        }

        /// <summary>
        /// Opens the specified message storage file 
        /// </summary>
        /// <param name="fileName">Name of file to open</param>
        /// <returns>Returns true if the file was opened successfully, false if the method failed</returns>
        /// <example>message.OpenStore("message.mbx");</example>
        public bool OpenStore(string fileName)
        {
            return OpenStore(fileName, MimeStorage.Read);
        }

        /// <summary>
        /// Parse a mail address from the given string, returning the address and optionally
        /// the domain name that was parsed
        /// </summary>
        /// <param name="mailAddress">String to be parsed</param>
        /// <param name="mailDomain">Domain name of mail client</param>
        /// <param name="parsedAddress">On return, contains the parsed mail address</param>
        /// <returns>Returns true if the message text is parsed successfully, false if the method failed</returns>
        /// <example>
        /// <code>string strValue = "Windows Product Support &lt;support@example.com&gt;";
        /// string strAddress;
        /// 
        /// if (message.ParseAddress(strValue, out strAddress) == false)
        /// {
        ///     MessageBox.Show(message.LastErrorString);
        /// }
        /// else
        /// {
        ///     System.Diagnostics.Debug.Print("Address is {0}", strAddress);
        /// }</code>
        /// </example>
        public bool ParseAddress(string mailAddress, string mailDomain, ref string parsedAddress)
        {
            StringBuilder sbAddress = new StringBuilder(maxMailAddress);
            int nResult = MimeParseAddress(mailAddress, mailDomain, sbAddress, maxMailAddress);

            parsedAddress = String.Empty;

            if (nResult == mimeError)
            {
                Error();
                return false;
            }
            else if (nResult == 0)
            {
                // A zero result means the text held no address. It sets InvalidAddress quietly,
                // without raising the event or throwing.
                Error(0x80040000 | (uint)ErrorCode.InvalidAddress, false, false);
                return false;
            }

            parsedAddress = sbAddress.ToString();
            return true;
        }

        /// <summary>
        /// Parse a mail address from the given string, returning the address and optionally
        /// the domain name that was parsed
        /// </summary>
        /// <param name="mailAddress">String to be parsed</param>
        /// <param name="parsedAddress">On return, contains the parsed mail address</param>
        /// <returns>Returns true if the message text is parsed successfully, false if the method failed</returns>
        /// <example>
        /// <code>string strValue = "Windows Product Support &lt;support@example.com&gt;";
        /// string strAddress;
        /// 
        /// if (message.ParseAddress(strValue, out strAddress) == false)
        /// {
        ///     MessageBox.Show(message.LastErrorString);
        /// }
        /// else
        /// {
        ///     System.Diagnostics.Debug.Print("Address is {0}", strAddress);
        /// }</code>
        /// </example>
        public bool ParseAddress(string mailAddress, ref string parsedAddress)
        {
            return ParseAddress(mailAddress, null, ref parsedAddress);
        }

        /// <summary>
        /// Parse the current message and replace the current message object
        /// </summary>
        /// <param name="messageText">Text of message that is to be parsed</param>
        /// <returns>Returns true if the message text is parsed successfully, false if the method failed</returns>
        /// <example>message.ParseMessage(strMessage);</example>
        public bool Parse(string messageText)
        {
            // Reset the recipient and link counters
            m_nRecipients = m_nLinkCount = -1;

            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    Error();
                    return false;
                }
            }

            // The length is passed in UTF-16 characters, not bytes.
            if (MimeParseText(m_hMessage, messageText, messageText.Length) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Purges all messages within a message store 
        /// </summary>
        /// <returns>Returns true if the messages were successfully purged from storage, false otherwise</returns>
        /// <example>message.PurgeStore();</example>
        public bool PurgeStore()
        {
            if (m_hStorage == (IntPtr)invalidStorage)
            {
                Error(0x8004303A);
                return false;
            }

            if (MimePurgeMessageStore(m_hStorage) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the specified message from the current message storage file 
        /// </summary>
        /// <param name="messageIndex">Index of message to read</param>
        /// <returns>Returns true if the message was read successfully, false if the method failed</returns>
        /// <example>message.ReadStore(5);</example>
        public bool ReadStore(int messageIndex)
        {
            IntPtr hMessage = (IntPtr)invalidMessage;

            if (m_hStorage == (IntPtr)invalidStorage)
            {
                Error(0x8004303A);
                return false;
            }

            // The copy flag hands back a handle this instance owns, so it can be closed like any
            // other message.
            hMessage = MimeGetStoredMessage(m_hStorage, messageIndex, mimeCopyStoredMessage);

            if (hMessage == (IntPtr)invalidMessage)
            {
                Error();
                return false;
            }

            // Reset the recipient and link counters
            m_nRecipients = m_nLinkCount = -1;

            // The old message is replaced only after the read succeeds, so a failed read keeps the
            // current message.
            if (m_hMessage != (IntPtr)invalidMessage)
                MimeCloseMessage(m_hMessage);

            m_hMessage = hMessage;
            // Reading a message makes it the current store message. ReadStore() and
            // ReplaceMessage() then use this index.
            m_nStoreIndex = messageIndex;
            return true;
        }

        /// <summary>
        /// Reads the current message from the current message storage file 
        /// </summary>
        /// <returns>Returns true if the message was read successfully, false if the method failed</returns>
        /// <example>message.ReadStore();</example>
        public bool ReadStore()
        {
            return ReadStore(m_nStoreIndex);
        }

        /// <summary>
        /// Replaces the specified message in the current message storage file 
        /// </summary>
        /// <param name="messageIndex">Index of message to replace (1-based)</param>
        /// <returns>Returns true if the message was replaced successfully, false if the method failed</returns>
        /// <example>message.ReplaceMessage(1);</example>
        public bool ReplaceMessage(int messageIndex)
        {
            if (m_hStorage == (IntPtr)invalidStorage)
            {
                Error(0x8004303A);
                return false;
            }

            // The current message's contents take the place of the stored one at that index, which
            // becomes the current index.
            if (MimeReplaceStoredMessage(m_hStorage, messageIndex, m_hMessage, 0) == 0)
            {
                Error();
                return false;
            }

            m_nStoreIndex = messageIndex;
            return true;
        }

        /// <summary>
        /// Replaces the specified message in the current message storage file 
        /// </summary>
        /// <returns>Returns true if the message was replaced successfully, false if the method failed</returns>
        /// <example>message.ReplaceMessage();</example>
        public bool ReplaceMessage()
        {
            return ReplaceMessage(m_nStoreIndex);
        }

        /// <summary>
        /// Reset the component, closing any opened messages and resetting the parameters back to their defaults.
        /// </summary>
        /// <example>message.Reset();</example>
        public void Reset()
        {
            if (m_hMessage != (IntPtr)invalidMessage)
                MimeCloseMessage(m_hMessage);
            if (m_hStorage != (IntPtr)invalidStorage)
                MimeCloseMessageStore(m_hStorage, 0);

            m_hMessage = (IntPtr)invalidMessage;     // Invalid message number
            m_hStorage = (IntPtr)invalidStorage;     // Invalid storage handle

            m_dwExportOptions = 0;
            m_dwFilter = 0;
            m_strHeaderField = String.Empty;
            m_dwLastError = 0;
            m_strLastError = String.Empty;
            m_nLinkCount = -1;
            m_strLinks = null;
            m_bLocalize = false;
            m_nRecipients = -1;
            m_strRecipients = null;
            m_strStoreFile = String.Empty;
            m_nStoreIndex = 0;
            m_bThrowError = false;
            // The time zone is read again from the system rather than kept from before.
            m_nTimeZone = GetTimeZoneOffset();

            // A fresh empty message is created only while the library is initialized. After
            // Uninitialize the handle stays invalid.
            if (m_bInitialized)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                    RaiseError();
            }
        }

        /// <summary>
        /// Set the specified message header and value
        /// </summary>
        /// <param name="messagePart">Numeric offset of message part</param>
        /// <param name="headerName">Name of header</param>
        /// <param name="headerValue">Value of header</param>
        /// <returns>Returns true if the header was set successfully, false if the method failed</returns>
        public bool SetHeader(int messagePart, string headerName, string headerValue)
        {
            // The part switch, the header change and the restore must stay in this order.
            // Otherwise the caller's current part would change as a side effect.
            int nCurrentPart = invalidMessage;
            int nResult = 0;
            uint dwError = 0;

            if (m_hMessage == (IntPtr)invalidMessage)
            {
                if ((m_hMessage = MimeCreateMessage()) == (IntPtr)invalidMessage)
                {
                    Error();
                    return false;
                }
            }

            // Set the message part for the header
            if (messagePart != mimePartCurrent)
            {
                nCurrentPart = MimeGetMessagePart(m_hMessage);
                if (MimeSetMessagePart(m_hMessage, messagePart) == mimeError)
                {
                    Error();
                    return false;
                }
            }

            // If no value was specified, then the user is actually attempting
            // to delete the header rather than set it
            if (headerValue == null || headerValue.Length == 0)
            {
                nResult = MimeDeleteMessageHeader(m_hMessage, headerName);
                // Deleting a header that does not exist is reported as InvalidMessageHeader. That
                // case counts as success, so clearing an absent header never fails.
                if (nResult == 0 && MimeGetLastError() == (0x80040000 | (uint)ErrorCode.InvalidMessageHeader))
                    nResult = 1;
            }
            else
            {
                // Set the mail message header
                nResult = MimeSetMessageHeader(m_hMessage, headerName, headerValue);
            }

            // The error is read before the part is restored, because the restoring call could
            // replace the library's last error.
            if (nResult == 0)
                dwError = MimeGetLastError();

            // Restore the original message part
            if (messagePart != mimePartCurrent)
                MimeSetMessagePart(m_hMessage, nCurrentPart);

            // Force recipient enumeration; we do this PRIOR to generating
            // any errors to avoid recursively setting the error code
            m_nRecipients = -1;

            if (dwError != 0)
            {
                Error(dwError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set the specified message header and value
        /// </summary>
        /// <param name="headerName">Name of header</param>
        /// <param name="headerValue">Value of header</param>
        /// <returns>Returns true if the header was set successfully, false if the method failed</returns>
        public bool SetHeader(string headerName, string headerValue)
        {
            return SetHeader(mimePartCurrent, headerName, headerValue);
        }

        /// <summary>
        /// Uninitializes the class library and releases any resources allocated for the current thread
        /// </summary>
        /// <example>message.Uninitialize();</example>
        public void Uninitialize()
        {
            if (m_bInitialized)
            {
                // If there is a message and/or store opened, close it immediately
                if (m_hMessage != (IntPtr)invalidMessage)
                {
                    MimeCloseMessage(m_hMessage);
                    m_hMessage = (IntPtr)invalidMessage;
                }

                if (m_hStorage != (IntPtr)invalidStorage)
                {
                    MimeCloseMessageStore(m_hStorage, 0);
                    m_hStorage = (IntPtr)invalidStorage;
                }

                // Uninitialize the library and note that we're no longer initialized
                MimeUninitializeClass();
                m_bInitialized = false;
            }

            // Reset the state of the object
            Reset();
        }

        /// <summary>
        /// Writes the current message to the message storage file at the current store index 
        /// </summary>
        /// <returns>Returns true if the message was written successfully, false if the method failed</returns>
        /// <example>message.WriteStore();</example>
        public bool WriteStore()
        {
            int nMessageId = 0;

            if (m_hStorage == (IntPtr)invalidStorage)
            {
                Error(0x8004303A);
                return false;
            }

            // The library returns the number assigned to the stored message. That number becomes
            // the current store index.
            nMessageId = MimeStoreMessage(m_hStorage, m_hMessage, 0);
            // Storing needs a store opened with write access. The open mode is not checked here.
            if (nMessageId == mimeError)
            {
                Error();
                return false;
            }

            m_nStoreIndex = nMessageId;
            return true;
        }

        #endregion

        #region Obsolete Methods

        /// <summary>
        /// Append message text to the current body part
        /// </summary>
        /// <param name="messageText">String which will be appended to the end of the body</param>
        /// <returns>Returns true if the message was appended successfully, false if the method failed</returns>
        /// <example>message.AppendMessage("The message text to add to the end of the body.");</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AppendMessage(string messageText)
        {
            return Append(messageText);
        }

        /// <summary>
        /// Clears the current message object 
        /// </summary>
        /// <returns>Returns true if the message object was cleared successfully, false if the method failed</returns>
        /// <example>message.ClearMessage();</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ClearMessage()
        {
            return Clear();
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageBcc">The blind carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <param name="messageHtml">The HTML formatted message text</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ComposeMessage(string messageFrom,
           string messageTo,
           string messageCc,
           string messageBcc,
           string messageSubject,
           string messageText,
           string messageHtml,
           MimeCharacterSet characterSet,
           MimeEncoding encodingType)
        {
            return Compose(messageFrom, messageTo, messageCc, messageBcc, messageSubject, messageText, messageHtml, characterSet, encodingType);
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageBcc">The blind carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <param name="messageHtml">The HTML formatted message text</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ComposeMessage(string messageFrom,
           string messageTo,
           string messageCc,
           string messageBcc,
           string messageSubject,
           string messageText,
           string messageHtml)
        {
            return Compose(messageFrom, messageTo, messageCc, messageBcc, messageSubject, messageText, messageHtml);
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageBcc">The blind carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ComposeMessage(string messageFrom,
           string messageTo,
           string messageCc,
           string messageBcc,
           string messageSubject,
           string messageText)
        {
            return Compose(messageFrom, messageTo, messageCc, messageBcc, messageSubject, messageText);
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageCc">The carbon-copy recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ComposeMessage(string messageFrom,
           string messageTo,
           string messageCc,
           string messageSubject,
           string messageText)
        {
            return Compose(messageFrom, messageTo, messageCc, messageSubject, messageText);
        }

        /// <summary>
        /// Compose a new message and replace the current message object
        /// </summary>
        /// <param name="messageFrom">The sender's email address</param>
        /// <param name="messageTo">The recipient list</param>
        /// <param name="messageSubject">The message subject</param>
        /// <param name="messageText">The plain text message</param>
        /// <returns>Returns true if the message object was created and initialized successfully, false if the method failed</returns>
        /// <example>message.ComposeMessage(m_strFrom, m_strTo, m_strCc, m_strSubject, m_strMessageText, m_strMessageHTML);</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ComposeMessage(string messageFrom,
           string messageTo,
           string messageSubject,
           string messageText)
        {
            return Compose(messageFrom, messageTo, messageSubject, messageText);
        }

        /// <summary>
        /// Export the current message to the specified file
        /// </summary>
        /// <param name="fileName">Name of file to save</param>
        /// <returns>Returns true if the message was exported successfully, false if the method failed</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ExportMessage(string fileName, MimeExportOptions options)
        {
            return Export(fileName, options);
        }

        /// <summary>
        /// Export the current message to the specified file
        /// </summary>
        /// <param name="fileName">Name of file to save</param>
        /// <returns>Returns true if the message was exported successfully, false if the method failed</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ExportMessage(string fileName)
        {
            return Export(fileName, (MimeExportOptions)m_dwExportOptions);
        }

        /// <summary>
        /// Import the message from the specified file
        /// </summary>
        /// <param name="fileName">Name of file to load</param>
        /// <returns>Returns true if the message was imported successfully, false if the method failed</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ImportMessage(string fileName)
        {
            return Import(fileName);
        }

        /// <summary>
        /// Parse the current message and replace the current message object
        /// </summary>
        /// <param name="messageText">Text of message that is to be parsed</param>
        /// <returns>Returns true if the message text is parsed successfully, false if the method failed</returns>
        /// <example>message.ParseMessage(strMessage);</example>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ParseMessage(string messageText)
        {
            return Parse(messageText);
        }

        #endregion
    }
}
