using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace ValnoVan
{
    /// <summary>
    /// Class <c>HttpClient</c> implements the HTTP protocol.
    /// </summary>
    public partial class HttpClient : IDisposable
    {
        #region Enumerations

        /// <summary>
        /// Client error codes.
        /// </summary>
        public enum ErrorCode : int
        {
            /// <summary>
            /// No error
            /// </summary>
            None = 0,
            /// <summary>
            /// The specified file handle is no longer valid
            /// </summary>
            NotHandleOwner = 10001,
            /// <summary>
            /// The specified file or directory does not exist
            /// </summary>
            FileNotFound = 10002,
            /// <summary>
            /// The specified file could not be created
            /// </summary>
            FileNotCreated = 10003,
            /// <summary>
            /// The blocking operation has been canceled
            /// </summary>
            OperationCanceled = 10004,
            /// <summary>
            /// The specified socket is not a stream socket
            /// </summary>
            InvalidFileType = 10005,
            /// <summary>
            /// The specified file handle is invalid
            /// </summary>
            InvalidDevice = 10006,
            /// <summary>
            /// A bad address was specified by the system
            /// </summary>
            TooManyParameters = 10007,
            /// <summary>
            /// The file or directory name is invalid
            /// </summary>
            InvalidFileName = 10008,
            /// <summary>
            /// The specified file handle is not valid
            /// </summary>
            InvalidFileHandle = 10009,
            /// <summary>
            /// The file could not be read by the system
            /// </summary>
            FileReadFailed = 10010,
            /// <summary>
            /// The file could not be written by the system
            /// </summary>
            FileWriteFailed = 10011,
            /// <summary>
            /// Insufficient memory available
            /// </summary>
            OutOfMemory = 10012,
            /// <summary>
            /// Access to the specified file is denied
            /// </summary>
            AccessDenied = 10013,
            /// <summary>
            /// An invalid argument was specified to a function
            /// </summary>
            InvalidParameter = 10014,
            /// <summary>
            /// The clipboard is currently unavailable
            /// </summary>
            ClipboardUnavailable = 10015,
            /// <summary>
            /// There is no text in the clipboard
            /// </summary>
            ClipboardEmpty = 10016,
            /// <summary>
            /// The specified file contains no data
            /// </summary>
            FileEmpty = 10017,
            /// <summary>
            /// The specified file already exists
            /// </summary>
            FileExists = 10018,
            /// <summary>
            /// The end of the file has been reached
            /// </summary>
            EndOfFile = 10019,
            /// <summary>
            /// The specified file or device is not available
            /// </summary>
            DeviceNotFound = 10020,
            /// <summary>
            /// The specified directory does not exist
            /// </summary>
            DirectoryNotFound = 10021,
            /// <summary>
            /// An invalid buffer was specified by the system
            /// </summary>
            InvalidBuffer = 10022,
            /// <summary>
            /// A buffer of insufficient size was specified by the system
            /// </summary>
            BufferTooSmall = 10023,
            /// <summary>
            /// No more file handles available to the system
            /// </summary>
            NoHandles = 10024,
            /// <summary>
            /// The operation would block
            /// </summary>
            OperationWouldBlock = 10035,
            /// <summary>
            /// A blocking operation is currently in progress
            /// </summary>
            OperationInProgress = 10036,
            /// <summary>
            /// The specified operation has already been initiated
            /// </summary>
            AlreadyInProgress = 10037,
            /// <summary>
            /// The specified socket handle is invalid
            /// </summary>
            InvalidHandle = 10038,
            /// <summary>
            /// The specified network address is invalid
            /// </summary>
            InvalidAddress = 10039,
            /// <summary>
            /// The specified datagram is too large to fit in the buffer provided
            /// </summary>
            InvalidSize = 10040,
            /// <summary>
            /// Invalid network protocol type is specified
            /// </summary>
            InvalidProtocol = 10041,
            /// <summary>
            /// The specified network is not available
            /// </summary>
            ProtocolNotAvailable = 10042,
            /// <summary>
            /// The specified protocol is not supported
            /// </summary>
            ProtocolNotSupported = 10043,
            /// <summary>
            /// The specified address family is not supported by the protocol
            /// </summary>
            SocketNotSupported = 10044,
            /// <summary>
            /// Invalid network protocol option specified
            /// </summary>
            InvalidOption = 10045,
            /// <summary>
            /// The protocol address family does not exist
            /// </summary>
            ProtocolFamily = 10046,
            /// <summary>
            /// The specified network address is invalid
            /// </summary>
            ProtocolAddress = 10047,
            /// <summary>
            /// The specified network address is already in use
            /// </summary>
            AddressInUse = 10048,
            /// <summary>
            /// The specified network address cannot be assigned
            /// </summary>
            AddressUnavailable = 10049,
            /// <summary>
            /// The network is currently unavailable
            /// </summary>
            NetworkUnavailable = 10050,
            /// <summary>
            /// The network subsystem is not able to reach the remote host
            /// </summary>
            NetworkUnreachable = 10051,
            /// <summary>
            /// The network subsystem dropped the connection on reset
            /// </summary>
            NetworkReset = 10052,
            /// <summary>
            /// The connection has been aborted by the system
            /// </summary>
            ConnectionAborted = 10053,
            /// <summary>
            /// The network subsystem has been reset
            /// </summary>
            ConnectionReset = 10054,
            /// <summary>
            /// No buffer space is available
            /// </summary>
            OutOfBuffers = 10055,
            /// <summary>
            /// The specified socket is already connected
            /// </summary>
            AlreadyConnected = 10056,
            /// <summary>
            /// The specified socket is not connected
            /// </summary>
            NotConnected = 10057,
            /// <summary>
            /// The specified socket has been closed
            /// </summary>
            ConnectionShutdown = 10058,
            /// <summary>
            /// Connection timed out
            /// </summary>
            OperationTimeout = 10060,
            /// <summary>
            /// The connection has been refused by the server
            /// </summary>
            ConnectionRefused = 10061,
            /// <summary>
            /// The specified host is currently unavailable
            /// </summary>
            HostUnavailable = 10064,
            /// <summary>
            /// The specified host is unreachable
            /// </summary>
            HostUnreachable = 10065,
            /// <summary>
            /// Too many processes are using the network subsystem
            /// </summary>
            TooManyProcesses = 10067,
            /// <summary>
            /// Too many threads are using the network subsystem
            /// </summary>
            TooManyThreads = 10069,
            /// <summary>
            /// Too many sessions are using the network subsystem
            /// </summary>
            TooManySessions = 10070,
            /// <summary>
            /// A general Windows error occurred within the network subsystem
            /// </summary>
            InternalFailure = 10082,
            /// <summary>
            /// The underlying network subsystem is not ready for network communication
            /// </summary>
            NetworkNotReady = 10091,
            /// <summary>
            /// This version of the network subsystem is not supported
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
            /// The specified host name is invalid
            /// </summary>
            InvalidHostName = 11001,
            /// <summary>
            /// The specified host name could not be found
            /// </summary>
            HostNameNotFound = 11002,
            /// <summary>
            /// The name server refused to process the request
            /// </summary>
            HostNameRefused = 11003,
            /// <summary>
            /// No name server entry available for the specified host
            /// </summary>
            HostNameNotResolved = 11004,
            /// <summary>
            /// The software is not licensed
            /// </summary>
            InvalidLicense = 12001,
            /// <summary>
            /// The product is not licensed on this system
            /// </summary>
            ProductNotLicensed = 12002,
            /// <summary>
            /// The requested method is not implemented
            /// </summary>
            NotImplemented = 12003,
            /// <summary>
            /// Local host name cannot be determined
            /// </summary>
            UnknownLocalhost = 12004,
            /// <summary>
            /// The specified socket address is invalid
            /// </summary>
            InvalidHostAddress = 12005,
            /// <summary>
            /// The specified socket port is invalid
            /// </summary>
            InvalidServicePort = 12006,
            /// <summary>
            /// The specified service name is invalid
            /// </summary>
            InvalidServiceName = 12007,
            /// <summary>
            /// An invalid event identifier was specified
            /// </summary>
            InvalidEventId = 12008,
            /// <summary>
            /// The specified socket is non-blocking
            /// </summary>
            OperationNotBlocking = 12009,
            /// <summary>
            /// SSL/TLS support not available
            /// </summary>
            SecurityNotInitialized = 12101,
            /// <summary>
            /// Unable to initialize security context
            /// </summary>
            SecurityContext = 12102,
            /// <summary>
            /// Unable to read client credentials
            /// </summary>
            SecurityCredentials = 12103,
            /// <summary>
            /// Unable to validate server certificate
            /// </summary>
            SecurityCertificate = 12104,
            /// <summary>
            /// Unable to decrypt data stream
            /// </summary>
            SecurityDecryption = 12105,
            /// <summary>
            /// Unable to encrypt data stream
            /// </summary>
            SecurityEncryption = 12106,
            /// <summary>
            /// The requested operation is not supported
            /// </summary>
            OperationNotSupported = 12201,
            /// <summary>
            /// The requested protocol version is not supported
            /// </summary>
            InvalidProtocolVersion = 12202,
            /// <summary>
            /// No response received from server
            /// </summary>
            NoServerResponse = 12203,
            /// <summary>
            /// Invalid response received from server
            /// </summary>
            InvalidServerResponse = 12204,
            /// <summary>
            /// Unexpected response received from server
            /// </summary>
            UnexpectedServerResponse = 12205,
            /// <summary>
            /// The server reported that the transaction has failed
            /// </summary>
            ServerTransactionFailed = 12206,
            /// <summary>
            /// Service not available, closing transmission channel
            /// </summary>
            ServiceUnavailable = 12207,
            /// <summary>
            /// Service is not ready
            /// </summary>
            ServiceNotReady = 12208,
            /// <summary>
            /// Unable to synchronize transaction state with server
            /// </summary>
            ServerResyncFailed = 12209,
            /// <summary>
            /// The specified socks proxy server type is invalid
            /// </summary>
            InvalidProxyType = 12210,
            /// <summary>
            /// A socks proxy request is required
            /// </summary>
            ProxyRequired = 12211,
            /// <summary>
            /// An invalid socks proxy server login name specified
            /// </summary>
            InvalidProxyLogin = 12212,
            /// <summary>
            /// Unable to synchronize socks proxy server state
            /// </summary>
            ProxyResyncFailed = 12213,
            /// <summary>
            /// Syntax error, command unrecognized
            /// </summary>
            InvalidCommand = 12214,
            /// <summary>
            /// Syntax error in command parameters or arguments
            /// </summary>
            InvalidCommandParameter = 12215,
            /// <summary>
            /// Command not implemented, or invalid for the current state
            /// </summary>
            InvalidCommandSequence = 12216,
            /// <summary>
            /// The specified command has not been implemented
            /// </summary>
            CommandNotImplemented = 12217,
            /// <summary>
            /// The specified command or action is not authorized
            /// </summary>
            CommandNotAuthorized = 12218,
            /// <summary>
            /// The specified command has been aborted
            /// </summary>
            CommandAborted = 12219,
            /// <summary>
            /// The specified operation and parameter are not supported
            /// </summary>
            OptionNotSupported = 12220,
            /// <summary>
            /// The requested action was not completed
            /// </summary>
            RequestNotCompleted = 12221,
            /// <summary>
            /// An invalid user name was specified
            /// </summary>
            InvalidUserName = 12222,
            /// <summary>
            /// An invalid password was specified
            /// </summary>
            InvalidPassword = 12223,
            /// <summary>
            /// An invalid account was specified
            /// </summary>
            InvalidAccount = 12224,
            /// <summary>
            /// A login password is required
            /// </summary>
            AccountRequired = 12225,
            /// <summary>
            /// An invalid authentication method was specified
            /// </summary>
            InvalidAuthenticationType = 12226,
            /// <summary>
            /// User authentication required
            /// </summary>
            AuthenticationRequired = 12227,
            /// <summary>
            /// Proxy authentication required
            /// </summary>
            ProxyAuthenticationRequired = 12228,
            /// <summary>
            /// User already authenticated
            /// </summary>
            AlreadyAuthenticated = 12229,
            /// <summary>
            /// User authentication failed
            /// </summary>
            AuthenticationFailed = 12230,
            /// <summary>
            /// The data connection is already open
            /// </summary>
            ConnectionOpen = 12255,
            /// <summary>
            /// The data connection is closed
            /// </summary>
            ConnectionClosed = 12256,
            /// <summary>
            /// Passive mode is required for this connection
            /// </summary>
            ConnectionPassive = 12257,
            /// <summary>
            /// Unable to open the data connection
            /// </summary>
            ConnectionFailed = 12258,
            /// <summary>
            /// The specified security level cannot be selected
            /// </summary>
            InvalidSecurityLevel = 12259,
            /// <summary>
            /// The client must reuse the existing TLS session for the data connection
            /// </summary>
            CachedTlsRequired = 12260,
            /// <summary>
            /// The connection is read-only by the server
            /// </summary>
            DataReadOnly = 12261,
            /// <summary>
            /// The connection is write-only by the server
            /// </summary>
            DataWriteOnly = 12262,
            /// <summary>
            /// The end of the list of results was reached
            /// </summary>
            EndOfData = 12263,
            /// <summary>
            /// The remote file is temporarily unavailable
            /// </summary>
            RemoteFileUnavailable = 12264,
            /// <summary>
            /// Insufficient storage space to complete the operation
            /// </summary>
            InsufficientStorage = 12265,
            /// <summary>
            /// Unable to allocate storage space for the file
            /// </summary>
            StorageAllocation = 12266,
            /// <summary>
            /// The specified directory already exists
            /// </summary>
            DirectoryExists = 12267,
            /// <summary>
            /// The specified directory does not contain any files
            /// </summary>
            DirectoryEmpty = 12268,
            /// <summary>
            /// The end of the list of files has been reached
            /// </summary>
            EndOfDirectory = 12269,
            /// <summary>
            /// The format of the file list is not recognized
            /// </summary>
            UnknownDirectoryFormat = 12270,
            /// <summary>
            /// The specified resource is invalid
            /// </summary>
            InvalidResource = 12271,
            /// <summary>
            /// The requested resource has been redirected
            /// </summary>
            ResourceRedirected = 12272,
            /// <summary>
            /// The requested resource allocation has been restricted
            /// </summary>
            ResourceRestricted = 12273,
            /// <summary>
            /// The requested resource has not been modified
            /// </summary>
            ResourceNotModified = 12274,
            /// <summary>
            /// The requested resource could not be found
            /// </summary>
            ResourceNotFound = 12275,
            /// <summary>
            /// There is a conflict with the current state of the resource
            /// </summary>
            ResourceConflict = 12276,
            /// <summary>
            /// The requested resource is no longer available at this location
            /// </summary>
            ResourceRemoved = 12277,
            /// <summary>
            /// The size of the file must be supplied to the server
            /// </summary>
            ContentLengthRequired = 12278,
            /// <summary>
            /// The specified resource header precondition failed
            /// </summary>
            RequestPrecondition = 12279,
            /// <summary>
            /// The server does not support the specified media type
            /// </summary>
            UnsupportedMediaType = 12280,
            /// <summary>
            /// The specified range exceeds the size of the resource
            /// </summary>
            InvalidContentRange = 12281,
            /// <summary>
            /// The function is not supported by this subsystem
            /// </summary>
            FeatureNotSupported = 12330,
            /// <summary>
            /// Checksum verification failed
            /// </summary>
            FileChecksumMismatch = 12350,
            /// <summary>
            /// File size verification failed
            /// </summary>
            FileSizeMismatch = 12351,
            /// <summary>
            /// The specified socket type is not supported by the subsystem
            /// </summary>
            InvalidServiceType = 12366,
            /// <summary>
            /// The client is in an invalid state for the specified operation
            /// </summary>
            InvalidClientState = 12384,
            /// <summary>
            /// The server returned an invalid result code
            /// </summary>
            InvalidResultCode = 12385,
            /// <summary>
            /// No command has been specified for execution
            /// </summary>
            CommandRequired = 12386,
            /// <summary>
            /// The specified command has been disabled by the server
            /// </summary>
            CommandDisabled = 12387,
            /// <summary>
            /// Command not valid for the current state
            /// </summary>
            CommandSequence = 12388,
            /// <summary>
            /// The specified task is not valid
            /// </summary>
            InvalidTask = 12398,
            /// <summary>
            /// The specified task is currently active and cannot be queued
            /// </summary>
            TaskActive = 12399,
            /// <summary>
            /// The specified task has already been queued
            /// </summary>
            TaskQueued = 12400,
            /// <summary>
            /// The task has been suspended and cannot be queued
            /// </summary>
            TaskSuspended = 12401,
            /// <summary>
            /// The task has finished running and cannot be queued
            /// </summary>
            TaskFinished = 12402,
            /// <summary>
            /// The specified task queue handle is invalid
            /// </summary>
            InvalidQueueHandle = 12457,
            /// <summary>
            /// The queued transfer file cannot be created or updated
            /// </summary>
            InvalidQueueFile = 12458,
            /// <summary>
            /// Task queue processing is currently running
            /// </summary>
            QueueRunning = 12459,
            /// <summary>
            /// Task queue processing has been stopped
            /// </summary>
            QueueStopped = 12460,
            /// <summary>
            /// Task queue is empty
            /// </summary>
            QueueEmpty = 12461,
            /// <summary>
            /// Task queue processing has been paused
            /// </summary>
            QueuePaused = 12462,
            /// <summary>
            /// System task queue cannot be modified
            /// </summary>
            QueueLocked = 12463,
            /// <summary>
            /// This file transfer is not part of the current task queue
            /// </summary>
            FileNotQueued = 12464,
            /// <summary>
            /// No more file transfers in the task queue
            /// </summary>
            EndOfQueue = 12465,
            /// <summary>
            /// Too many file transfers in the task queue
            /// </summary>
            TooManyFiles = 12466,
            /// <summary>
            /// No queued transfer identifier has been specified
            /// </summary>
            NoQueuedTransfer = 12467,
            /// <summary>
            /// No error
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNone = 0,
            /// <summary>
            /// The specified file handle is no longer valid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotHandleOwner = 10001,
            /// <summary>
            /// The specified file or directory does not exist
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotFound = 10002,
            /// <summary>
            /// The specified file could not be created
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotCreated = 10003,
            /// <summary>
            /// The blocking operation has been canceled
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationCanceled = 10004,
            /// <summary>
            /// The specified socket is not a stream socket
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileType = 10005,
            /// <summary>
            /// The specified file handle is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidDevice = 10006,
            /// <summary>
            /// A bad address was specified by the system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyParameters = 10007,
            /// <summary>
            /// The file or directory name is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileName = 10008,
            /// <summary>
            /// The specified file handle is not valid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileHandle = 10009,
            /// <summary>
            /// The file could not be read by the system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileReadFailed = 10010,
            /// <summary>
            /// The file could not be written by the system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileWriteFailed = 10011,
            /// <summary>
            /// Insufficient memory available
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfMemory = 10012,
            /// <summary>
            /// Access to the specified file is denied
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAccessDenied = 10013,
            /// <summary>
            /// An invalid argument was specified to a function
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidParameter = 10014,
            /// <summary>
            /// The clipboard is currently unavailable
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardUnavailable = 10015,
            /// <summary>
            /// There is no text in the clipboard
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardEmpty = 10016,
            /// <summary>
            /// The specified file contains no data
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileEmpty = 10017,
            /// <summary>
            /// The specified file already exists
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileExists = 10018,
            /// <summary>
            /// The end of the file has been reached
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfFile = 10019,
            /// <summary>
            /// The specified file or device is not available
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDeviceNotFound = 10020,
            /// <summary>
            /// The specified directory does not exist
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryNotFound = 10021,
            /// <summary>
            /// An invalid buffer was specified by the system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidBuffer = 10022,
            /// <summary>
            /// A buffer of insufficient size was specified by the system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferTooSmall = 10023,
            /// <summary>
            /// No more file handles available to the system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoHandles = 10024,
            /// <summary>
            /// The operation would block
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationWouldBlock = 10035,
            /// <summary>
            /// A blocking operation is currently in progress
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationInProgress = 10036,
            /// <summary>
            /// The specified operation has already been initiated
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyInProgress = 10037,
            /// <summary>
            /// The specified socket handle is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHandle = 10038,
            /// <summary>
            /// The specified network address is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAddress = 10039,
            /// <summary>
            /// The specified datagram is too large to fit in the buffer provided
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSize = 10040,
            /// <summary>
            /// Invalid network protocol type is specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocol = 10041,
            /// <summary>
            /// The specified network is not available
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotAvailable = 10042,
            /// <summary>
            /// The specified protocol is not supported
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotSupported = 10043,
            /// <summary>
            /// The specified address family is not supported by the protocol
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSocketNotSupported = 10044,
            /// <summary>
            /// Invalid network protocol option specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidOption = 10045,
            /// <summary>
            /// The protocol address family does not exist
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolFamily = 10046,
            /// <summary>
            /// The specified network address is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolAddress = 10047,
            /// <summary>
            /// The specified network address is already in use
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressInUse = 10048,
            /// <summary>
            /// The specified network address cannot be assigned
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressUnavailable = 10049,
            /// <summary>
            /// The network is currently unavailable
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnavailable = 10050,
            /// <summary>
            /// The network subsystem is not able to reach the remote host
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnreachable = 10051,
            /// <summary>
            /// The network subsystem dropped the connection on reset
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkReset = 10052,
            /// <summary>
            /// The connection has been aborted by the system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionAborted = 10053,
            /// <summary>
            /// The network subsystem has been reset
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionReset = 10054,
            /// <summary>
            /// No buffer space is available
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfBuffers = 10055,
            /// <summary>
            /// The specified socket is already connected
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyConnected = 10056,
            /// <summary>
            /// The specified socket is not connected
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotConnected = 10057,
            /// <summary>
            /// The specified socket has been closed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionShutdown = 10058,
            /// <summary>
            /// Connection timed out
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationTimeout = 10060,
            /// <summary>
            /// The connection has been refused by the server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionRefused = 10061,
            /// <summary>
            /// The specified host is currently unavailable
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnavailable = 10064,
            /// <summary>
            /// The specified host is unreachable
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnreachable = 10065,
            /// <summary>
            /// Too many processes are using the network subsystem
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyProcesses = 10067,
            /// <summary>
            /// Too many threads are using the network subsystem
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyThreads = 10069,
            /// <summary>
            /// Too many sessions are using the network subsystem
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManySessions = 10070,
            /// <summary>
            /// A general Windows error occurred within the network subsystem
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInternalFailure = 10082,
            /// <summary>
            /// The underlying network subsystem is not ready for network communication
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotReady = 10091,
            /// <summary>
            /// This version of the network subsystem is not supported
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVersion = 10092,
            /// <summary>
            /// The network subsystem has not been initialized
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotInitialized = 10093,
            /// <summary>
            /// The remote network connection has been closed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteShutdown = 10101,
            /// <summary>
            /// The specified host name is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostName = 11001,
            /// <summary>
            /// The specified host name could not be found
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotFound = 11002,
            /// <summary>
            /// The name server refused to process the request
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameRefused = 11003,
            /// <summary>
            /// No name server entry available for the specified host
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotResolved = 11004,
            /// <summary>
            /// The software is not licensed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidLicense = 12001,
            /// <summary>
            /// The product is not licensed on this system
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProductNotLicensed = 12002,
            /// <summary>
            /// The requested method is not implemented
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotImplemented = 12003,
            /// <summary>
            /// Local host name cannot be determined
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownLocalhost = 12004,
            /// <summary>
            /// The specified socket address is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostAddress = 12005,
            /// <summary>
            /// The specified socket port is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServicePort = 12006,
            /// <summary>
            /// The specified service name is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceName = 12007,
            /// <summary>
            /// An invalid event identifier was specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidEventId = 12008,
            /// <summary>
            /// The specified socket is non-blocking
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotBlocking = 12009,
            /// <summary>
            /// SSL/TLS support not available
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityNotInitialized = 12101,
            /// <summary>
            /// Unable to initialize security context
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityContext = 12102,
            /// <summary>
            /// Unable to read client credentials
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCredentials = 12103,
            /// <summary>
            /// Unable to validate server certificate
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCertificate = 12104,
            /// <summary>
            /// Unable to decrypt data stream
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityDecryption = 12105,
            /// <summary>
            /// Unable to encrypt data stream
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityEncryption = 12106,
            /// <summary>
            /// The requested operation is not supported
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotSupported = 12201,
            /// <summary>
            /// The requested protocol version is not supported
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocolVersion = 12202,
            /// <summary>
            /// No response received from server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoServerResponse = 12203,
            /// <summary>
            /// Invalid response received from server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServerResponse = 12204,
            /// <summary>
            /// Unexpected response received from server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnexpectedServerResponse = 12205,
            /// <summary>
            /// The server reported that the transaction has failed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerTransactionFailed = 12206,
            /// <summary>
            /// Service not available, closing transmission channel
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceUnavailable = 12207,
            /// <summary>
            /// Service is not ready
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceNotReady = 12208,
            /// <summary>
            /// Unable to synchronize transaction state with server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerResyncFailed = 12209,
            /// <summary>
            /// The specified socks proxy server type is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyType = 12210,
            /// <summary>
            /// A socks proxy request is required
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyRequired = 12211,
            /// <summary>
            /// An invalid socks proxy server login name specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyLogin = 12212,
            /// <summary>
            /// Unable to synchronize socks proxy server state
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyResyncFailed = 12213,
            /// <summary>
            /// Syntax error, command unrecognized
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommand = 12214,
            /// <summary>
            /// Syntax error in command parameters or arguments
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandParameter = 12215,
            /// <summary>
            /// Command not implemented, or invalid for the current state
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandSequence = 12216,
            /// <summary>
            /// The specified command has not been implemented
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotImplemented = 12217,
            /// <summary>
            /// The specified command or action is not authorized
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotAuthorized = 12218,
            /// <summary>
            /// The specified command has been aborted
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandAborted = 12219,
            /// <summary>
            /// The specified operation and parameter are not supported
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOptionNotSupported = 12220,
            /// <summary>
            /// The requested action was not completed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestNotCompleted = 12221,
            /// <summary>
            /// An invalid user name was specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidUserName = 12222,
            /// <summary>
            /// An invalid password was specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPassword = 12223,
            /// <summary>
            /// An invalid account was specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAccount = 12224,
            /// <summary>
            /// A login password is required
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAccountRequired = 12225,
            /// <summary>
            /// An invalid authentication method was specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAuthenticationType = 12226,
            /// <summary>
            /// User authentication required
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationRequired = 12227,
            /// <summary>
            /// Proxy authentication required
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyAuthenticationRequired = 12228,
            /// <summary>
            /// User already authenticated
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyAuthenticated = 12229,
            /// <summary>
            /// User authentication failed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationFailed = 12230,
            /// <summary>
            /// The data connection is already open
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionOpen = 12255,
            /// <summary>
            /// The data connection is closed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionClosed = 12256,
            /// <summary>
            /// Passive mode is required for this connection
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionPassive = 12257,
            /// <summary>
            /// Unable to open the data connection
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionFailed = 12258,
            /// <summary>
            /// The specified security level cannot be selected
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSecurityLevel = 12259,
            /// <summary>
            /// The client must reuse the existing TLS session for the data connection
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCachedTlsRequired = 12260,
            /// <summary>
            /// The connection is read-only by the server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDataReadOnly = 12261,
            /// <summary>
            /// The connection is write-only by the server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDataWriteOnly = 12262,
            /// <summary>
            /// The end of the list of results was reached
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfData = 12263,
            /// <summary>
            /// The remote file is temporarily unavailable
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteFileUnavailable = 12264,
            /// <summary>
            /// Insufficient storage space to complete the operation
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInsufficientStorage = 12265,
            /// <summary>
            /// Unable to allocate storage space for the file
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorStorageAllocation = 12266,
            /// <summary>
            /// The specified directory already exists
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryExists = 12267,
            /// <summary>
            /// The specified directory does not contain any files
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryEmpty = 12268,
            /// <summary>
            /// The end of the list of files has been reached
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfDirectory = 12269,
            /// <summary>
            /// The format of the file list is not recognized
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownDirectoryFormat = 12270,
            /// <summary>
            /// The specified resource is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResource = 12271,
            /// <summary>
            /// The requested resource has been redirected
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRedirected = 12272,
            /// <summary>
            /// The requested resource allocation has been restricted
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRestricted = 12273,
            /// <summary>
            /// The requested resource has not been modified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotModified = 12274,
            /// <summary>
            /// The requested resource could not be found
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotFound = 12275,
            /// <summary>
            /// There is a conflict with the current state of the resource
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceConflict = 12276,
            /// <summary>
            /// The requested resource is no longer available at this location
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRemoved = 12277,
            /// <summary>
            /// The size of the file must be supplied to the server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorContentLengthRequired = 12278,
            /// <summary>
            /// The specified resource header precondition failed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestPrecondition = 12279,
            /// <summary>
            /// The server does not support the specified media type
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnsupportedMediaType = 12280,
            /// <summary>
            /// The specified range exceeds the size of the resource
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidContentRange = 12281,
            /// <summary>
            /// The function is not supported by this subsystem
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFeatureNotSupported = 12330,
            /// <summary>
            /// Checksum verification failed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileChecksumMismatch = 12350,
            /// <summary>
            /// File size verification failed
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileSizeMismatch = 12351,
            /// <summary>
            /// The specified socket type is not supported by the subsystem
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceType = 12366,
            /// <summary>
            /// The client is in an invalid state for the specified operation
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientState = 12384,
            /// <summary>
            /// The server returned an invalid result code
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResultCode = 12385,
            /// <summary>
            /// No command has been specified for execution
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandRequired = 12386,
            /// <summary>
            /// The specified command has been disabled by the server
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandDisabled = 12387,
            /// <summary>
            /// Command not valid for the current state
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandSequence = 12388,
            /// <summary>
            /// The specified task is not valid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidTask = 12398,
            /// <summary>
            /// The specified task is currently active and cannot be queued
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskActive = 12399,
            /// <summary>
            /// The specified task has already been queued
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskQueued = 12400,
            /// <summary>
            /// The task has been suspended and cannot be queued
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskSuspended = 12401,
            /// <summary>
            /// The task has finished running and cannot be queued
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskFinished = 12402,
            /// <summary>
            /// The specified task queue handle is invalid
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidQueueHandle = 12457,
            /// <summary>
            /// The queued transfer file cannot be created or updated
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidQueueFile = 12458,
            /// <summary>
            /// Task queue processing is currently running
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueRunning = 12459,
            /// <summary>
            /// Task queue processing has been stopped
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueStopped = 12460,
            /// <summary>
            /// Task queue is empty
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueEmpty = 12461,
            /// <summary>
            /// Task queue processing has been paused
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueuePaused = 12462,
            /// <summary>
            /// System task queue cannot be modified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueLocked = 12463,
            /// <summary>
            /// This file transfer is not part of the current task queue
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotQueued = 12464,
            /// <summary>
            /// No more file transfers in the task queue
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfQueue = 12465,
            /// <summary>
            /// Too many file transfers in the task queue
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyFiles = 12466,
            /// <summary>
            /// No queued transfer identifier has been specified
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoQueuedTransfer = 12467
        };
        #endregion
    }
}
