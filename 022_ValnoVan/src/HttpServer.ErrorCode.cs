using System;
using System.IO;
using System.Security;
using System.ComponentModel;

using ValnoVan.Internal;

namespace ValnoVan
{
    public partial class HttpServer : IDisposable
    {
        /// <summary>
        /// System error and exception codes returned by ValnoVan class methods.
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// No error
            /// </summary>
            None = 0,
            /// <summary>
            /// Function called by non-owner thread
            /// </summary>
            NotHandleOwner = 10001,
            /// <summary>
            /// File not found
            /// </summary>
            FileNotFound = 10002,
            /// <summary>
            /// File could not be created
            /// </summary>
            FileNotCreated = 10003,
            /// <summary>
            /// Blocking operation has been canceled
            /// </summary>
            OperationCanceled = 10004,
            /// <summary>
            /// Invalid file type specified
            /// </summary>
            InvalidFileType = 10005,
            /// <summary>
            /// Invalid device specified
            /// </summary>
            InvalidDevice = 10006,
            /// <summary>
            /// Too many parameters specified
            /// </summary>
            TooManyParameters = 10007,
            /// <summary>
            /// Invalid file name specified
            /// </summary>
            InvalidFileName = 10008,
            /// <summary>
            /// Invalid file handle
            /// </summary>
            InvalidFileHandle = 10009,
            /// <summary>
            /// File read operation failed
            /// </summary>
            FileReadFailed = 10010,
            /// <summary>
            /// File write operation failed
            /// </summary>
            FileWriteFailed = 10011,
            /// <summary>
            /// Insufficient memory to complete operation
            /// </summary>
            OutOfMemory = 10012,
            /// <summary>
            /// Access denied
            /// </summary>
            AccessDenied = 10013,
            /// <summary>
            /// Invalid function parameter specified
            /// </summary>
            InvalidParameter = 10014,
            /// <summary>
            /// Clipboard unavailable
            /// </summary>
            ClipboardUnavailable = 10015,
            /// <summary>
            /// Clipboard is empty or does not contain specified format
            /// </summary>
            ClipboardEmpty = 10016,
            /// <summary>
            /// File is empty or contains no data
            /// </summary>
            FileEmpty = 10017,
            /// <summary>
            /// File already exists
            /// </summary>
            FileExists = 10018,
            /// <summary>
            /// End of file
            /// </summary>
            EndOfFile = 10019,
            /// <summary>
            /// Device not found
            /// </summary>
            DeviceNotFound = 10020,
            /// <summary>
            /// Directory not found
            /// </summary>
            DirectoryNotFound = 10021,
            /// <summary>
            /// Invalid data buffer specified
            /// </summary>
            InvalidBuffer = 10022,
            /// <summary>
            /// Supplied buffer is not large enough
            /// </summary>
            BufferTooSmall = 10023,
            /// <summary>
            /// No more available handles
            /// </summary>
            NoHandles = 10024,
            /// <summary>
            /// Blocking operation
            /// </summary>
            OperationWouldBlock = 10035,
            /// <summary>
            /// Operation now in progress
            /// </summary>
            OperationInProgress = 10036,
            /// <summary>
            /// Operation already in progress
            /// </summary>
            AlreadyInProgress = 10037,
            /// <summary>
            /// Invalid handle
            /// </summary>
            InvalidHandle = 10038,
            /// <summary>
            /// Invalid network address specified
            /// </summary>
            InvalidAddress = 10039,
            /// <summary>
            /// Invalid network buffer size specified
            /// </summary>
            InvalidSize = 10040,
            /// <summary>
            /// Invalid network protocol specified
            /// </summary>
            InvalidProtocol = 10041,
            /// <summary>
            /// Network protocol not available
            /// </summary>
            ProtocolNotAvailable = 10042,
            /// <summary>
            /// Network protocol not supported
            /// </summary>
            ProtocolNotSupported = 10043,
            /// <summary>
            /// Network socket not supported
            /// </summary>
            SocketNotSupported = 10044,
            /// <summary>
            /// Invalid network option specified
            /// </summary>
            InvalidOption = 10045,
            /// <summary>
            /// Network protocol family not supported
            /// </summary>
            ProtocolFamily = 10046,
            /// <summary>
            /// Network protocol address not supported
            /// </summary>
            ProtocolAddress = 10047,
            /// <summary>
            /// Network address already in use
            /// </summary>
            AddressInUse = 10048,
            /// <summary>
            /// Network address unavailable
            /// </summary>
            AddressUnavailable = 10049,
            /// <summary>
            /// Network is unavailable
            /// </summary>
            NetworkUnavailable = 10050,
            /// <summary>
            /// Network is unreachable
            /// </summary>
            NetworkUnreachable = 10051,
            /// <summary>
            /// Network dropped connection on reset
            /// </summary>
            NetworkReset = 10052,
            /// <summary>
            /// Connection aborted due to timeout or other failure
            /// </summary>
            ConnectionAborted = 10053,
            /// <summary>
            /// Connection was reset by remote network
            /// </summary>
            ConnectionReset = 10054,
            /// <summary>
            /// No buffer space available
            /// </summary>
            OutOfBuffers = 10055,
            /// <summary>
            /// Socket is already connected
            /// </summary>
            AlreadyConnected = 10056,
            /// <summary>
            /// Socket is not connected
            /// </summary>
            NotConnected = 10057,
            /// <summary>
            /// Network connection has been shutdown
            /// </summary>
            ConnectionShutdown = 10058,
            /// <summary>
            /// Operation timed out
            /// </summary>
            OperationTimeout = 10060,
            /// <summary>
            /// Connection was refused
            /// </summary>
            ConnectionRefused = 10061,
            /// <summary>
            /// Host is unavailable
            /// </summary>
            HostUnavailable = 10064,
            /// <summary>
            /// Host is unreachable
            /// </summary>
            HostUnreachable = 10065,
            /// <summary>
            /// Too many processes are using the network
            /// </summary>
            TooManyProcesses = 10067,
            /// <summary>
            /// Too many threads have been created
            /// </summary>
            TooManyThreads = 10069,
            /// <summary>
            /// Too many client sessions
            /// </summary>
            TooManySessions = 10070,
            /// <summary>
            /// Unrecoverable internal failure occurred
            /// </summary>
            InternalFailure = 10082,
            /// <summary>
            /// Network is not ready for network communications
            /// </summary>
            NetworkNotReady = 10091,
            /// <summary>
            /// Unable to support the requested protocol version
            /// </summary>
            InvalidVersion = 10092,
            /// <summary>
            /// The network subsystem has not been initialized
            /// </summary>
            NetworkNotInitialized = 10093,
            /// <summary>
            /// The remote network connection has been closed
            /// </summary>
            RemoteShutdown = 10101,
            /// <summary>
            /// Host name not valid
            /// </summary>
            InvalidHostName = 11001,
            /// <summary>
            /// Host name not found in name server database
            /// </summary>
            HostNameNotFound = 11002,
            /// <summary>
            /// Host name not found
            /// </summary>
            HostNameRefused = 11003,
            /// <summary>
            /// Host name resolution error occurred on name server
            /// </summary>
            HostNameNotResolved = 11004,
            /// <summary>
            /// This version of the ValnoVan product is not licensed
            /// </summary>
            InvalidLicense = 12001,
            /// <summary>
            /// This action requires a version of the specified product
            /// </summary>
            ProductNotLicensed = 12002,
            /// <summary>
            /// Function has not been implemented on this platform
            /// </summary>
            NotImplemented = 12003,
            /// <summary>
            /// Unable to determine local host name
            /// </summary>
            UnknownLocalhost = 12004,
            /// <summary>
            /// Specified network host adapter is invalid
            /// </summary>
            InvalidHostAddress = 12005,
            /// <summary>
            /// Specified network service port number is invalid
            /// </summary>
            InvalidServicePort = 12006,
            /// <summary>
            /// Network service is unknown or unavailable
            /// </summary>
            InvalidServiceName = 12007,
            /// <summary>
            /// Specified event object was not created by the application
            /// </summary>
            InvalidEventId = 12008,
            /// <summary>
            /// Operation can not be performed on a non-blocking handle
            /// </summary>
            OperationNotBlocking = 12009,
            /// <summary>
            /// Network security subsystem has not been initialized
            /// </summary>
            SecurityNotInitialized = 12101,
            /// <summary>
            /// Network security context could not be initialized
            /// </summary>
            SecurityContext = 12102,
            /// <summary>
            /// Failure occurred while attempting to load network security credentials
            /// </summary>
            SecurityCredentials = 12103,
            /// <summary>
            /// Specified security certificate is invalid or has not been initialized.
            /// </summary>
            SecurityCertificate = 12104,
            /// <summary>
            /// Failure occurred during decryption of network data
            /// </summary>
            SecurityDecryption = 12105,
            /// <summary>
            /// Failure occurred during encryption of network data
            /// </summary>
            SecurityEncryption = 12106,
            /// <summary>
            /// Requested operation is not supported
            /// </summary>
            OperationNotSupported = 12201,
            /// <summary>
            /// Specified protocol version is not valid
            /// </summary>
            InvalidProtocolVersion = 12202,
            /// <summary>
            /// Server did not respond to command or request
            /// </summary>
            NoServerResponse = 12203,
            /// <summary>
            /// Invalid or unrecognized response received from the server
            /// </summary>
            InvalidServerResponse = 12204,
            /// <summary>
            /// Unexpected response received from the server
            /// </summary>
            UnexpectedServerResponse = 12205,
            /// <summary>
            /// Server was unable to complete the transaction
            /// </summary>
            ServerTransactionFailed = 12206,
            /// <summary>
            /// Server is unavailable
            /// </summary>
            ServiceUnavailable = 12207,
            /// <summary>
            /// Server is not ready to start a new session
            /// </summary>
            ServiceNotReady = 12208,
            /// <summary>
            /// Unable to resynchronize with the server
            /// </summary>
            ServerResyncFailed = 12209,
            /// <summary>
            /// Specified proxy type is invalid
            /// </summary>
            InvalidProxyType = 12210,
            /// <summary>
            /// Proxy server was not explicitly specified
            /// </summary>
            ProxyRequired = 12211,
            /// <summary>
            /// Proxy server user name or password is invalid
            /// </summary>
            InvalidProxyLogin = 12212,
            /// <summary>
            /// Unable to resynchronize with proxy server
            /// </summary>
            ProxyResyncFailed = 12213,
            /// <summary>
            /// Command was not recognized or supported by the server
            /// </summary>
            InvalidCommand = 12214,
            /// <summary>
            /// Command contained an invalid parameter
            /// </summary>
            InvalidCommandParameter = 12215,
            /// <summary>
            /// Command was not expected at the current time
            /// </summary>
            InvalidCommandSequence = 12216,
            /// <summary>
            /// Specified command has not been implemented
            /// </summary>
            CommandNotImplemented = 12217,
            /// <summary>
            /// Authentication is required before issuing commands to the server
            /// </summary>
            CommandNotAuthorized = 12218,
            /// <summary>
            /// Command has been aborted
            /// </summary>
            CommandAborted = 12219,
            /// <summary>
            /// Specified option has not been implemented
            /// </summary>
            OptionNotSupported = 12220,
            /// <summary>
            /// Request to perform operation has not been completed
            /// </summary>
            RequestNotCompleted = 12221,
            /// <summary>
            /// Specified user name is not valid
            /// </summary>
            InvalidUserName = 12222,
            /// <summary>
            /// Specified authentication password is not valid
            /// </summary>
            InvalidPassword = 12223,
            /// <summary>
            /// Specified account name is not valid
            /// </summary>
            InvalidAccount = 12224,
            /// <summary>
            /// Account name must be provided before authentication is attempted
            /// </summary>
            AccountRequired = 12225,
            /// <summary>
            /// Specified authentication type is invalid
            /// </summary>
            InvalidAuthenticationType = 12226,
            /// <summary>
            /// User name and/or password has not been specified
            /// </summary>
            AuthenticationRequired = 12227,
            /// <summary>
            /// Proxy server user name and/or password has not been specified
            /// </summary>
            ProxyAuthenticationRequired = 12228,
            /// <summary>
            /// Client has already authenticated with the current server
            /// </summary>
            AlreadyAuthenticated = 12229,
            /// <summary>
            /// User name, password or account information was rejected by the host
            /// </summary>
            AuthenticationFailed = 12230,
            /// <summary>
            /// Data connection is already open
            /// </summary>
            ConnectionOpen = 12255,
            /// <summary>
            /// Data connection is not open
            /// </summary>
            ConnectionClosed = 12256,
            /// <summary>
            /// Server will open data connection when required
            /// </summary>
            ConnectionPassive = 12257,
            /// <summary>
            /// Server could not open data connection
            /// </summary>
            ConnectionFailed = 12258,
            /// <summary>
            /// Specified security level is not valid
            /// </summary>
            InvalidSecurityLevel = 12259,
            /// <summary>
            /// TLS session did not use the cached session credentials
            /// </summary>
            CachedTlsRequired = 12260,
            /// <summary>
            /// Data channel is in read-only mode and cannot accept data
            /// </summary>
            DataReadOnly = 12261,
            /// <summary>
            /// Data channel is in write-only mode and cannot return data
            /// </summary>
            DataWriteOnly = 12262,
            /// <summary>
            /// No more data can be read from the socket
            /// </summary>
            EndOfData = 12263,
            /// <summary>
            /// Remote file is unavailable
            /// </summary>
            RemoteFileUnavailable = 12264,
            /// <summary>
            /// Server is out of memory or disk space
            /// </summary>
            InsufficientStorage = 12265,
            /// <summary>
            /// Resource is not available or is not in a usable format
            /// </summary>
            InvalidResource = 12271,
            /// <summary>
            /// Resource has moved to a different URL
            /// </summary>
            ResourceRedirected = 12272,
            /// <summary>
            /// Access to specified resource is forbidden
            /// </summary>
            ResourceRestricted = 12273,
            /// <summary>
            /// Requested resource has not been modified
            /// </summary>
            ResourceNotModified = 12274,
            /// <summary>
            /// Specified resource does not exist on this server
            /// </summary>
            ResourceNotFound = 12275,
            /// <summary>
            /// Specified resource already exists
            /// </summary>
            ResourceConflict = 12276,
            /// <summary>
            /// Requested resource is no longer available
            /// </summary>
            ResourceRemoved = 12277,
            /// <summary>
            /// Request requires the Content-Length header be set
            /// </summary>
            ContentLengthRequired = 12278,
            /// <summary>
            /// Server does not meet one or more request preconditions
            /// </summary>
            RequestPrecondition = 12279,
            /// <summary>
            /// The limit on the server must be increased to service this client
            /// </summary>
            MaximumConnections = 12337,
            /// <summary>
            /// Unable to create a new thread for the specified object
            /// </summary>
            ThreadCreationFailed = 12338,
            /// <summary>
            /// Specified thread object is invalid or no longer valid
            /// </summary>
            InvalidThreadHandle = 12339,
            /// <summary>
            /// Specified thread object has unexpectedly terminated
            /// </summary>
            ThreadTerminated = 12340,
            /// <summary>
            /// Specified thread object is deadlocked with another thread
            /// </summary>
            ThreadDeadlock = 12341,
            /// <summary>
            /// Specified client identifier is not in the list of registered clients
            /// </summary>
            InvalidClientMoniker = 12342,
            /// <summary>
            /// Specified client identifier already exists and cannot be used
            /// </summary>
            ClientMonikerExists = 12343,
            /// <summary>
            /// Client connection has marked by the server to become inactive
            /// </summary>
            ServerInactive = 12344,
            /// <summary>
            /// Server has suspended access to the client
            /// </summary>
            ServerSuspended = 12345,
            /// <summary>
            /// File transfer failed due to checksum mismatch
            /// </summary>
            FileChecksumMismatch = 12350,
            /// <summary>
            /// File transfer failed due to size mismatch
            /// </summary>
            FileSizeMismatch = 12351,
            /// <summary>
            /// Server or resource has invalid configuration settings
            /// </summary>
            InvalidConfiguration = 12379,
            /// <summary>
            /// Server is active and accepting client connections
            /// </summary>
            ServerActive = 12380,
            /// <summary>
            /// Server already has a port bound for listening
            /// </summary>
            ServerPortBound = 12381,
            /// <summary>
            /// Server does not have a client session with the specified identifier
            /// </summary>
            InvalidClientSession = 12382,
            /// <summary>
            /// Server does not have any identifying information about the client
            /// </summary>
            ClientNotIdentified = 12383,
            /// <summary>
            /// Server encountered an invalid condition during processing
            /// </summary>
            InvalidClientState = 12384,
            /// <summary>
            /// Server has returned an invalid result code for the current command
            /// </summary>
            InvalidResultCode = 12385,
            /// <summary>
            /// Command is required to complete the current operation
            /// </summary>
            CommandRequired = 12386,
            /// <summary>
            /// Command is currently disabled and not allowed by the server
            /// </summary>
            CommandDisabled = 12387,
            /// <summary>
            /// Command was not expected during the current operation
            /// </summary>
            CommandSequence = 12388,
            /// <summary>
            /// Command has already been completed by the server
            /// </summary>
            CommandCompleted = 12389,
            /// <summary>
            /// Specified program name is invalid
            /// </summary>
            InvalidProgramName = 12390,
            /// <summary>
            /// Request header is invalid or malformed
            /// </summary>
            InvalidRequestHeader = 12391,
            /// <summary>
            /// Request included an invalid server or virtual host name
            /// </summary>
            InvalidVirtualHost = 12392,
            /// <summary>
            /// Specified virtual host does not exist
            /// </summary>
            VirtualHostNotFound = 12393,
            /// <summary>
            /// Cannot add virtual host, server instance limit reached
            /// </summary>
            TooManyVirtualHosts = 12394,
            /// <summary>
            /// Virtual directory path is invalid
            /// </summary>
            InvalidVirtualPath = 12395,
            /// <summary>
            /// Specified virtual directory does not exist
            /// </summary>
            VirtualPathNotFound = 12396,
            /// <summary>
            /// Cannot add virtual directory, virtual host limit reached
            /// </summary>
            TooManyVirtualPaths = 12397,

            /// <summary>
            /// The members from here down are older names for the codes above. Each one is given
            /// the same number as its modern counterpart, so the two names are the same enum value
            /// at run time. For example, errorNone == None and (int)errorNone == 0. Any change to a
            /// number here must be made to its partner above as well, or the two names will stop
            /// comparing equal.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNone = 0,
            /// <summary>
            /// Because two names share each value, calling ToString or Enum.GetName on a code such
            /// as 10001 may return either NotHandleOwner or errorNotHandleOwner. Code that shows or
            /// stores error names should map from the numeric value rather than rely on which name
            /// comes back.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotHandleOwner = 10001,
            /// <summary>
            /// A switch over ErrorCode cannot have case labels for both FileNotFound and
            /// errorFileNotFound. Both are the constant 10002, so the compiler rejects the second
            /// label as a duplicate. Callers need to use one name or the other.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotFound = 10002,
            /// <summary>
            /// Obsolete is applied without an error flag, so code that still uses
            /// errorFileNotCreated compiles with a warning rather than failing. That keeps existing
            /// callers building while steering them to FileNotCreated.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotCreated = 10003,
            /// <summary>
            /// EditorBrowsable(Never) hides this name from IntelliSense in projects that reference
            /// the compiled assembly. It is still a public member, so it can be typed, parsed and
            /// compared like any other.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationCanceled = 10004,
            /// <summary>
            /// Enum.GetNames and Enum.GetValues list these hidden aliases too. Any code that builds
            /// a table or menu from the enum will see each number twice, for example 10005 under
            /// both InvalidFileType and errorInvalidFileType.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileType = 10005,
            /// <summary>
            /// Enum.Parse accepts either "InvalidDevice" or "errorInvalidDevice" and returns the
            /// same value, 10006. Saved text that uses the older names therefore still reads back
            /// correctly.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidDevice = 10006,
            /// <summary>
            /// This alias must stay at 10007 to match TooManyParameters. Removing it would break
            /// source code that uses the older name, while keeping it costs nothing at run time.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyParameters = 10007,
            /// <summary>
            /// The values 10008 and 10009 must stay paired with InvalidFileName and
            /// InvalidFileHandle. Callers that compare against either spelling depend on the
            /// numbers being identical.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileName = 10008,
            /// <summary>
            /// This alias matches InvalidFileHandle at 10009. Keep it in step if the modern member
            /// is ever renumbered.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileHandle = 10009,
            /// <summary>
            /// File read and write failures, 10010 and 10011, keep their older names here. Each
            /// older name has exactly the same value as the modern member above.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileReadFailed = 10010,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileWriteFailed = 10011,
            /// <summary>
            /// This alias matches OutOfMemory at 10012. Note that it is an enum value and is
            /// separate from the runtime's OutOfMemoryException.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfMemory = 10012,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAccessDenied = 10013,
            /// <summary>
            /// The older form of InvalidParameter, 10014, is hidden from the editor but still valid
            /// in comparisons, casts and parsing.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidParameter = 10014,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardUnavailable = 10015,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardEmpty = 10016,
            /// <summary>
            /// The numbers from 10015 to 10024 run without gaps, in the same order as the modern
            /// block. Keeping the same order in both halves makes a mismatch easy to spot.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileEmpty = 10017,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileExists = 10018,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfFile = 10019,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDeviceNotFound = 10020,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryNotFound = 10021,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidBuffer = 10022,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferTooSmall = 10023,
            /// <summary>
            /// After 10024 the numbers jump to 10035. The gap is copied exactly from the modern
            /// members, and no alias should be given a value that has no modern counterpart.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoHandles = 10024,
            /// <summary>
            /// The numbers from 10035 onward are network codes. Each alias repeats the value of the
            /// modern name with the same suffix, for example errorOperationWouldBlock and
            /// OperationWouldBlock are both 10035.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationWouldBlock = 10035,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationInProgress = 10036,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyInProgress = 10037,
            /// <summary>
            /// InvalidHandle is 10038, which is separate from InvalidFileHandle at 10009. The two
            /// older names follow the same split, so take care not to mix up which alias belongs to
            /// which value.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHandle = 10038,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAddress = 10039,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSize = 10040,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocol = 10041,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotAvailable = 10042,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotSupported = 10043,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSocketNotSupported = 10044,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidOption = 10045,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolFamily = 10046,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolAddress = 10047,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressInUse = 10048,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressUnavailable = 10049,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnavailable = 10050,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnreachable = 10051,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkReset = 10052,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionAborted = 10053,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionReset = 10054,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfBuffers = 10055,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyConnected = 10056,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotConnected = 10057,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionShutdown = 10058,
            /// <summary>
            /// The value 10059 is skipped, so OperationTimeout is 10060. The alias keeps the same
            /// gap.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationTimeout = 10060,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionRefused = 10061,
            /// <summary>
            /// The values 10062 and 10063 are skipped, so HostUnavailable is 10064. The alias
            /// repeats that number exactly.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnavailable = 10064,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnreachable = 10065,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyProcesses = 10067,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyThreads = 10069,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManySessions = 10070,
            /// <summary>
            /// InternalFailure is 10082, which sits apart from the nearby thread and session codes.
            /// Its alias must share that value.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInternalFailure = 10082,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotReady = 10091,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVersion = 10092,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotInitialized = 10093,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteShutdown = 10101,
            /// <summary>
            /// The host name resolution codes start at 11001. Each of the four aliases here matches
            /// its modern name, with values 11001 to 11004.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostName = 11001,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotFound = 11002,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameRefused = 11003,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotResolved = 11004,
            /// <summary>
            /// The licensing and general codes start at 12001. The aliases carry those values
            /// unchanged.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidLicense = 12001,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProductNotLicensed = 12002,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotImplemented = 12003,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownLocalhost = 12004,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostAddress = 12005,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServicePort = 12006,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceName = 12007,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidEventId = 12008,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotBlocking = 12009,
            /// <summary>
            /// The security codes run from 12101 to 12106. Each alias is equal to the modern
            /// SecurityXxx member with the same suffix.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityNotInitialized = 12101,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityContext = 12102,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCredentials = 12103,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCertificate = 12104,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityDecryption = 12105,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityEncryption = 12106,
            /// <summary>
            /// The protocol and command codes start at 12201. Both names in each pair must keep the
            /// same value.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotSupported = 12201,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocolVersion = 12202,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoServerResponse = 12203,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServerResponse = 12204,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnexpectedServerResponse = 12205,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerTransactionFailed = 12206,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceUnavailable = 12207,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceNotReady = 12208,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerResyncFailed = 12209,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyType = 12210,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyRequired = 12211,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyLogin = 12212,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyResyncFailed = 12213,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommand = 12214,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandParameter = 12215,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandSequence = 12216,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotImplemented = 12217,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotAuthorized = 12218,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandAborted = 12219,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOptionNotSupported = 12220,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestNotCompleted = 12221,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidUserName = 12222,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPassword = 12223,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAccount = 12224,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAccountRequired = 12225,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAuthenticationType = 12226,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationRequired = 12227,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyAuthenticationRequired = 12228,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyAuthenticated = 12229,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationFailed = 12230,
            /// <summary>
            /// There is a gap between 12230 and 12255, and these aliases jump with it.
            /// ConnectionOpen and errorConnectionOpen are both 12255.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionOpen = 12255,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionClosed = 12256,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionPassive = 12257,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionFailed = 12258,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSecurityLevel = 12259,
            /// <summary>
            /// CachedTlsRequired is 12260. Its alias is equal to it, so tests against either name
            /// behave the same.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCachedTlsRequired = 12260,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDataReadOnly = 12261,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDataWriteOnly = 12262,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfData = 12263,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteFileUnavailable = 12264,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInsufficientStorage = 12265,
            /// <summary>
            /// The resource codes start at 12271, after a gap from 12265. The aliases follow the
            /// same numbering.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResource = 12271,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRedirected = 12272,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRestricted = 12273,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotModified = 12274,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotFound = 12275,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceConflict = 12276,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRemoved = 12277,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorContentLengthRequired = 12278,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestPrecondition = 12279,
            /// <summary>
            /// The server thread and session codes start at 12337. Each alias holds the value of
            /// its modern partner.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorMaximumConnections = 12337,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorThreadCreationFailed = 12338,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidThreadHandle = 12339,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorThreadTerminated = 12340,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorThreadDeadlock = 12341,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientMoniker = 12342,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClientMonikerExists = 12343,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerInactive = 12344,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerSuspended = 12345,
            /// <summary>
            /// The file transfer mismatch codes are 12350 and 12351, which leaves a gap after
            /// 12345. The alias follows the same gap.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileChecksumMismatch = 12350,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileSizeMismatch = 12351,
            /// <summary>
            /// The configuration and server state codes start at 12379. The aliases must not
            /// overlap the values of other members.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidConfiguration = 12379,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerActive = 12380,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerPortBound = 12381,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientSession = 12382,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClientNotIdentified = 12383,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientState = 12384,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResultCode = 12385,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandRequired = 12386,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandDisabled = 12387,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandSequence = 12388,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandCompleted = 12389,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProgramName = 12390,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidRequestHeader = 12391,
            /// <summary>
            /// The virtual host and virtual path codes run from 12392 to 12397. These are the
            /// highest values in the enum.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVirtualHost = 12392,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorVirtualHostNotFound = 12393,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyVirtualHosts = 12394,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVirtualPath = 12395,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorVirtualPathNotFound = 12396,
            /// <summary>
            /// This is the last alias, and it matches TooManyVirtualPaths at 12397. Any new modern
            /// code added later needs its own number, and it only needs an older alias if older
            /// callers already use that name.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyVirtualPaths = 12397,
        }
    }
}
