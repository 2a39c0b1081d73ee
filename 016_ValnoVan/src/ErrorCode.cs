using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ValnoVan
{
public partial class FtpClient : IDisposable
{
    /// <summary>
    /// Error code definitions for the class library
    /// </summary>
    public enum ErrorCode : int
    {
        /// <summary>
        /// No error
        /// </summary>
        None                            = 0,
        /// <summary>
        /// Not a valid module handle
        /// </summary>
        NotHandleOwner                  = 10001, // errorNotHandleOwner
        /// <summary>
        /// File not found
        /// </summary>
        FileNotFound                    = 10002, // errorFileNotFound
        /// <summary>
        /// File not created
        /// </summary>
        FileNotCreated                  = 10003, // errorFileNotCreated
        /// <summary>
        /// Operation canceled
        /// </summary>
        OperationCanceled               = 10004, // errorOperationCanceled
        /// <summary>
        /// Invalid file type
        /// </summary>
        InvalidFileType                 = 10005, // errorInvalidFileType
        /// <summary>
        /// Invalid device
        /// </summary>
        InvalidDevice                   = 10006, // errorInvalidDevice
        /// <summary>
        /// Too many parameters
        /// </summary>
        TooManyParameters               = 10007, // errorTooManyParameters
        /// <summary>
        /// Invalid file name specified
        /// </summary>
        InvalidFileName                 = 10008, // errorInvalidFileName
        /// <summary>
        /// Invalid file handle
        /// </summary>
        InvalidFileHandle               = 10009, // errorInvalidFileHandle
        /// <summary>
        /// File read failed
        /// </summary>
        FileReadFailed                  = 10010, // errorFileReadFailed
        /// <summary>
        /// File write failed
        /// </summary>
        FileWriteFailed                 = 10011, // errorFileWriteFailed
        /// <summary>
        /// Out of memory
        /// </summary>
        OutOfMemory                     = 10012, // errorOutOfMemory
        /// <summary>
        /// Access denied
        /// </summary>
        AccessDenied                    = 10013, // errorAccessDenied
        /// <summary>
        /// Invalid argument
        /// </summary>
        InvalidParameter                = 10014, // errorInvalidParameter
        /// <summary>
        /// Clipboard unavailable
        /// </summary>
        ClipboardUnavailable            = 10015, // errorClipboardUnavailable
        /// <summary>
        /// Clipboard empty or does not contain text
        /// </summary>
        ClipboardEmpty                  = 10016, // errorClipboardEmpty
        /// <summary>
        /// File is empty
        /// </summary>
        FileEmpty                       = 10017, // errorFileEmpty
        /// <summary>
        /// File exists
        /// </summary>
        FileExists                      = 10018, // errorFileExists
        /// <summary>
        /// End of file
        /// </summary>
        EndOfFile                       = 10019, // errorEndOfFile
        /// <summary>
        /// Device not found
        /// </summary>
        DeviceNotFound                  = 10020, // errorDeviceNotFound
        /// <summary>
        /// Directory not found
        /// </summary>
        DirectoryNotFound               = 10021, // errorDirectoryNotFound
        /// <summary>
        /// Invalid I/O buffer
        /// </summary>
        InvalidBuffer                   = 10022, // errorInvalidBuffer
        /// <summary>
        /// I/O buffer too small
        /// </summary>
        BufferTooSmall                  = 10023, // errorBufferTooSmall
        /// <summary>
        /// No handles available
        /// </summary>
        NoHandles                       = 10024, // errorNoHandles
        /// <summary>
        /// Operation would block
        /// </summary>
        OperationWouldBlock             = 10035, // errorOperationWouldBlock
        /// <summary>
        /// Operation now in progress
        /// </summary>
        OperationInProgress             = 10036, // errorOperationInProgress
        /// <summary>
        /// Operation already in progress
        /// </summary>
        AlreadyInProgress               = 10037, // errorAlreadyInProgress
        /// <summary>
        /// Invalid socket handle
        /// </summary>
        InvalidHandle                   = 10038, // errorInvalidHandle
        /// <summary>
        /// Invalid socket address
        /// </summary>
        InvalidAddress                  = 10039, // errorInvalidAddress
        /// <summary>
        /// Message is too large
        /// </summary>
        InvalidSize                     = 10040, // errorInvalidSize
        /// <summary>
        /// Protocol is invalid for this socket
        /// </summary>
        InvalidProtocol                 = 10041, //errorInvalidProtocol
        /// <summary>
        /// Protocol not available
        /// </summary>
        ProtocolNotAvailable            = 10042, // errorProtocolNotAvailable
        /// <summary>
        /// Protocol is not supported
        /// </summary>
        ProtocolNotSupported            = 10043, // errorProtocolNotSupported
        /// <summary>
        /// Specified socket type is not supported in this address family
        /// </summary>
        SocketNotSupported              = 10044, // errorSocketNotSupported
        /// <summary>
        /// Invalid socket option
        /// </summary>
        InvalidOption                   = 10045, // errorInvalidOption
        /// <summary>
        /// Protocol family is not supported
        /// </summary>
        ProtocolFamily                  = 10046, // errorProtocolFamily
        /// <summary>
        /// Protocol address is invalid for this socket
        /// </summary>
        ProtocolAddress                 = 10047, // errorProtocolAddress
        /// <summary>
        /// Specified address is already in use
        /// </summary>
        AddressInUse                    = 10048, // errorAddressInUse
        /// <summary>
        /// Specified address is not available from the local machine
        /// </summary>
        AddressUnavailable              = 10049, // errorAddressUnavailable
        /// <summary>
        /// Unable to communicate with the network
        /// </summary>
        NetworkUnavailable              = 10050, // errorNetworkUnavailable
        /// <summary>
        /// Network cannot be reached from this host
        /// </summary>
        NetworkUnreachable              = 10051, // errorNetworkUnreachable
        /// <summary>
        /// Network dropped connection on reset
        /// </summary>
        NetworkReset                    = 10052, // errorNetworkReset
        /// <summary>
        /// Connection was aborted by the local computer
        /// </summary>
        ConnectionAborted               = 10053, // errorConnectionAborted
        /// <summary>
        /// Connection was reset by the remote peer
        /// </summary>
        ConnectionReset                 = 10054, // errorConnectionReset
        /// <summary>
        /// No buffer space available to support the operation
        /// </summary>
        OutOfBuffers                    = 10055, // errorOutOfBuffers
        /// <summary>
        /// Socket is already connected
        /// </summary>
        AlreadyConnected                = 10056, // errorAlreadyConnected
        /// <summary>
        /// Socket is not connected
        /// </summary>
        NotConnected                    = 10057, // errorNotConnected
        /// <summary>
        /// Socket connection has been shut down
        /// </summary>
        ConnectionShutdown              = 10058, // errorConnectionShutdown
        /// <summary>
        /// Operation timed out
        /// </summary>
        OperationTimeout                = 10060, // errorOperationTimeout
        /// <summary>
        /// Connection was rejected by the remote host
        /// </summary>
        ConnectionRefused               = 10061, // errorConnectionRefused
        /// <summary>
        /// Remote host is unavailable
        /// </summary>
        HostUnavailable                 = 10064, // errorHostUnavailable
        /// <summary>
        /// Remote host cannot be reached from this host
        /// </summary>
        HostUnreachable                 = 10065, // errorHostUnreachable
        /// <summary>
        /// Unable to allocate resources for the socket
        /// </summary>
        TooManyProcesses                = 10067, // errorTooManyProcesses
        /// <summary>
        /// Limit on the maximum number of threads has been reached
        /// </summary>
        TooManyThreads                  = 10069, // errorTooManyThreads
        /// <summary>
        /// Limit on the maximum number of sessions has been reached
        /// </summary>
        TooManySessions                 = 10070, // errorTooManySessions
        /// <summary>
        /// A blocking operation cannot be performed at this time
        /// </summary>
        InternalFailure                 = 10082, // errorInternalFailure
        /// <summary>
        /// The network is not currently available
        /// </summary>
        NetworkNotReady                 = 10091, // errorNetworkNotReady
        /// <summary>
        /// The specified sockets version is not supported
        /// </summary>
        InvalidVersion                  = 10092, // errorInvalidVersion
        /// <summary>
        /// The network subsystem has not been initialized
        /// </summary>
        NetworkNotInitialized           = 10093, // errorNetworkNotInitialized
        /// <summary>
        /// The connection has been gracefully closed by the remote host
        /// </summary>
        RemoteShutdown                  = 10101, // errorRemoteShutdown
        /// <summary>
        /// Specified hostname contains an illegal character
        /// </summary>
        InvalidHostName                 = 11001, // errorInvalidHostName
        /// <summary>
        /// Specified hostname could not be found
        /// </summary>
        HostNameNotFound                = 11002, // errorHostNameNotFound
        /// <summary>
        /// Specified hostname was rejected by the name server
        /// </summary>
        HostNameRefused                 = 11003, // errorHostNameRefused
        /// <summary>
        /// Hostname resolution failed
        /// </summary>
        HostNameNotResolved             = 11004, // errorHostNameNotResolved
        /// <summary>
        /// Invalid or unsupported product license
        /// </summary>
        InvalidLicense                  = 12001, // errorInvalidLicense
        /// <summary>
        /// Specified product is not licensed
        /// </summary>
        ProductNotLicensed              = 12002, // errorProductNotLicensed
        /// <summary>
        /// Function not implemented
        /// </summary>
        NotImplemented                  = 12003, // errorNotImplemented
        /// <summary>
        /// Unable to determine local host name
        /// </summary>
        UnknownLocalhost                = 12004, // errorUnknownLocalhost
        /// <summary>
        /// Invalid host address specified
        /// </summary>
        InvalidHostAddress              = 12005, // errorInvalidHostAddress
        /// <summary>
        /// Invalid port number specified
        /// </summary>
        InvalidServicePort              = 12006, // errorInvalidServicePort
        /// <summary>
        /// Invalid service name specified
        /// </summary>
        InvalidServiceName              = 12007, // errorInvalidServiceName
        /// <summary>
        /// Invalid event identifier specified
        /// </summary>
        InvalidEventId                  = 12008, // errorInvalidEventId
        /// <summary>
        /// Invalid operation for non-blocking socket
        /// </summary>
        OperationNotBlocking            = 12009, // errorOperationNotBlocking
        /// <summary>
        /// Function requires a secure connection
        /// </summary>
        SecurityNotInitialized          = 12101, // errorSecurityNotInitialized
        /// <summary>
        /// Unable to create security context
        /// </summary>
        SecurityContext                 = 12102, // errorSecurityContext
        /// <summary>
        /// Unable to establish security credentials
        /// </summary>
        SecurityCredentials             = 12103, // errorSecurityCredentials
        /// <summary>
        /// Unable to validate client certificate
        /// </summary>
        SecurityCertificate             = 12104, // errorSecurityCertificate
        /// <summary>
        /// Unable to decrypt data stream
        /// </summary>
        SecurityDecryption              = 12105, // errorSecurityDecryption
        /// <summary>
        /// Unable to encrypt data stream
        /// </summary>
        SecurityEncryption              = 12106, // errorSecurityEncryption
        /// <summary>
        /// Operation not supported
        /// </summary>
        OperationNotSupported           = 12201, // errorOperationNotSupported
        /// <summary>
        /// Invalid protocol version specified
        /// </summary>
        InvalidProtocolVersion          = 12202, // errorInvalidProtocolVersion
        /// <summary>
        /// No response from server
        /// </summary>
        NoServerResponse                = 12203, // errorNoServerResponse
        /// <summary>
        /// Invalid response from server
        /// </summary>
        InvalidServerResponse           = 12204, // errorInvalidServerResponse
        /// <summary>
        /// Unexpected response from server
        /// </summary>
        UnexpectedServerResponse        = 12205, // errorUnexpectedServerResponse
        /// <summary>
        /// Transaction failed
        /// </summary>
        ServerTransactionFailed         = 12206, // errorServerTransactionFailed
        /// <summary>
        /// Service not available, closing connection
        /// </summary>
        ServiceUnavailable              = 12207, // errorServiceUnavailable
        /// <summary>
        /// Service not currently available
        /// </summary>
        ServiceNotReady                 = 12208, // errorServiceNotReady
        /// <summary>
        /// Unable to resynchronize with server
        /// </summary>
        ServerResyncFailed              = 12209, // errorServerResyncFailed
        /// <summary>
        /// Invalid proxy server type specified
        /// </summary>
        InvalidProxyType                = 12210, // errorInvalidProxyType
        /// <summary>
        /// A proxy server is required to establish the connection
        /// </summary>
        ProxyRequired                   = 12211, // errorProxyRequired
        /// <summary>
        /// Invalid proxy server login, access denied
        /// </summary>
        InvalidProxyLogin               = 12212, // errorInvalidProxyLogin
        /// <summary>
        /// Unable to resynchronize with proxy server
        /// </summary>
        ProxyResyncFailed               = 12213, // errorProxyResyncFailed
        /// <summary>
        /// Invalid FTP command specified
        /// </summary>
        InvalidCommand                  = 12214, // errorInvalidCommand
        /// <summary>
        /// Invalid parameter specified with FTP command
        /// </summary>
        InvalidCommandParameter         = 12215, // errorInvalidCommandParameter
        /// <summary>
        /// Invalid sequence of commands, command not accepted
        /// </summary>
        InvalidCommandSequence          = 12216, // errorInvalidCommandSequence
        /// <summary>
        /// Specified command not implemented by the server
        /// </summary>
        CommandNotImplemented           = 12217, // errorCommandNotImplemented
        /// <summary>
        /// Access denied for the specified command
        /// </summary>
        CommandNotAuthorized            = 12218, // errorCommandNotAuthorized
        /// <summary>
        /// Unable to cancel current file transfer
        /// </summary>
        CommandAborted                  = 12219, // errorCommandAborted
        /// <summary>
        /// Specified option not supported by the server
        /// </summary>
        OptionNotSupported              = 12220, // errorOptionNotSupported
        /// <summary>
        /// Requested action not taken by the server
        /// </summary>
        RequestNotCompleted             = 12221, // errorRequestNotCompleted
        /// <summary>
        /// Invalid user name specified
        /// </summary>
        InvalidUserName                 = 12222, // errorInvalidUserName
        /// <summary>
        /// Invalid password specified
        /// </summary>
        InvalidPassword                 = 12223, // errorInvalidPassword
        /// <summary>
        /// Invalid account name specified
        /// </summary>
        InvalidAccount                  = 12224, // errorInvalidAccount
        /// <summary>
        /// User requires an implicit account
        /// </summary>
        AccountRequired                 = 12225, // errorAccountRequired
        /// <summary>
        /// Specified authentication type is invalid
        /// </summary>
        InvalidAuthenticationType       = 12226, // errorInvalidAuthenticationType
        /// <summary>
        /// Login with user authentication is required
        /// </summary>
        AuthenticationRequired          = 12227, // errorAuthenticationRequired
        /// <summary>
        /// Login with proxy server authentication is required
        /// </summary>
        ProxyAuthenticationRequired     = 12228, // errorProxyAuthenticationRequired
        /// <summary>
        /// Connection is already authenticated
        /// </summary>
        AlreadyAuthenticated            = 12229, // errorAlreadyAuthenticated
        /// <summary>
        /// Authentication failed for the specified user
        /// </summary>
        AuthenticationFailed            = 12230, // errorAuthenticationFailed
        /// <summary>
        /// Connection is already open
        /// </summary>
        ConnectionOpen                  = 12255, // errorConnectionOpen
        /// <summary>
        /// Connection is already closed
        /// </summary>
        ConnectionClosed                = 12256, // errorConnectionClosed
        /// <summary>
        /// Command cannot be issued with passive transfer enabled
        /// </summary>
        ConnectionPassive               = 12257, // errorConnectionPassive
        /// <summary>
        /// Unable to establish connection with server
        /// </summary>
        ConnectionFailed                = 12258, // errorConnectionFailed
        /// <summary>
        /// Specified encryption type is invalid
        /// </summary>
        InvalidSecurityLevel            = 12259, // errorInvalidSecurityLevel
        /// <summary>
        /// Secure connection must utilize cached TLS sessions
        /// </summary>
        CachedTlsRequired               = 12260, // errorCachedTlsRequired
        /// <summary>
        /// Specified action not allowed on read-only data socket
        /// </summary>
        DataReadOnly                    = 12261, // errorDataReadOnly
        /// <summary>
        /// Specified action not allowed on write-only data socket
        /// </summary>
        DataWriteOnly                   = 12262, // errorDataWriteOnly
        /// <summary>
        /// End of data has been reached
        /// </summary>
        EndOfData                       = 12263, // errorEndOfData
        /// <summary>
        /// Remote file not available
        /// </summary>
        RemoteFileUnavailable           = 12264, // errorRemoteFileUnavailable
        /// <summary>
        /// Insufficient storage available
        /// </summary>
        InsufficientStorage             = 12265, // errorInsufficientStorage
        /// <summary>
        /// Exceeded storage allocation for the specified action
        /// </summary>
        StorageAllocation               = 12266, // errorStorageAllocation
        /// <summary>
        /// Directory already exists
        /// </summary>
        DirectoryExists                 = 12267, // errorDirectoryExists
        /// <summary>
        /// Directory is empty
        /// </summary>
        DirectoryEmpty                  = 12268, // errorDirectoryEmpty
        /// <summary>
        /// End of directory has been reached
        /// </summary>
        EndOfDirectory                  = 12269, // errorEndOfDirectory
        /// <summary>
        /// Unknown directory format
        /// </summary>
        UnknownDirectoryFormat          = 12270, // errorUnknownDirectoryFormat
        /// <summary>
        /// Invalid resource returned by server
        /// </summary>
        InvalidResource                 = 12271, // errorInvalidResource
        /// <summary>
        /// Requested resource has been moved to a new URL
        /// </summary>
        ResourceRedirected              = 12272, // errorResourceRedirected
        /// <summary>
        /// Access to the requested resource is restricted
        /// </summary>
        ResourceRestricted              = 12273, // errorResourceRestricted
        /// <summary>
        /// Requested resource has not been modified
        /// </summary>
        ResourceNotModified             = 12274, // errorResourceNotModified
        /// <summary>
        /// Resource not found on this server
        /// </summary>
        ResourceNotFound                = 12275, // errorResourceNotFound
        /// <summary>
        /// Request could not be completed due to a conflict
        /// </summary>
        ResourceConflict                = 12276, // errorResourceConflict
        /// <summary>
        /// Requested resource has been permanently removed
        /// </summary>
        ResourceRemoved                 = 12277, // errorResourceRemoved
        /// <summary>
        /// Server requires valid content length header
        /// </summary>
        ContentLengthRequired           = 12278, // errorContentLengthRequired
        /// <summary>
        /// Server precondition for the session has failed
        /// </summary>
        RequestPrecondition             = 12279, // errorRequestPrecondition
        /// <summary>
        /// Server does not support the request content type
        /// </summary>
        UnsupportedMediaType            = 12280, // errorUnsupportedMediaType
        /// <summary>
        /// Requested content range is not available from the server
        /// </summary>
        InvalidContentRange             = 12281, // errorInvalidContentRange
        /// <summary>
        /// Optional feature is not implemented by this library
        /// </summary>
        FeatureNotSupported             = 12330, // errorFeatureNotSupported
        /// <summary>
        /// File checksum does not match the expected value
        /// </summary>
        FileChecksumMismatch            = 12350, // errorFileChecksumMismatch
        /// <summary>
        /// Size of the file does not match the remote file
        /// </summary>
        FileSizeMismatch                = 12351, // errorFileSizeMismatch
        /// <summary>
        /// Service type is not valid for the server address
        /// </summary>
        InvalidServiceType              = 12366, // errorInvalidServiceType
        /// <summary>
        /// Client session is in the current state
        /// </summary>
        InvalidClientState              = 12384, // errorInvalidClientState
        /// <summary>
        /// Invalid response code received from server
        /// </summary>
        InvalidResultCode               = 12385, // errorInvalidResultCode
        /// <summary>
        /// Command required before this operation can be performed
        /// </summary>
        CommandRequired                 = 12386, // errorCommandRequired
        /// <summary>
        /// Operation is disabled in the current session
        /// </summary>
        CommandDisabled                 = 12387, // errorCommandDisabled
        /// <summary>
        /// Commands not issued in correct order
        /// </summary>
        CommandSequence                 = 12388, // errorCommandSequence
        /// <summary>
        /// Invalid transfer task specified
        /// </summary>
        InvalidTask                     = 12398, // errorInvalidTask
        /// <summary>
        /// Specified transfer task is active
        /// </summary>
        TaskActive                      = 12399, // errorTaskActive
        /// <summary>
        /// Specified transfer task has been queued
        /// </summary>
        TaskQueued                      = 12400, // errorTaskQueued
        /// <summary>
        /// Specified transfer task has been suspended
        /// </summary>
        TaskSuspended                   = 12401, // errorTaskSuspended
        /// <summary>
        /// Specified transfer task has finished
        /// </summary>
        TaskFinished                    = 12402, // errorTaskFinished
        /// <summary>
        /// Invalid queue handle specified
        /// </summary>
        InvalidQueueHandle              = 12457, // errorInvalidQueueHandle
        /// <summary>
        /// Invalid queue file specified
        /// </summary>
        InvalidQueueFile                = 12458, // errorInvalidQueueFile
        /// <summary>
        /// Transfer queue is already running
        /// </summary>
        QueueRunning                    = 12459, // errorQueueRunning
        /// <summary>
        /// Transfer queue has been stopped
        /// </summary>
        QueueStopped                    = 12460, // errorQueueStopped
        /// <summary>
        /// Transfer queue does not contain any files
        /// </summary>
        QueueEmpty                      = 12461, // errorQueueEmpty
        /// <summary>
        /// Transfer queue has been paused
        /// </summary>
        QueuePaused                     = 12462, // errorQueuePaused
        /// <summary>
        /// Transfer queue locked by another process
        /// </summary>
        QueueLocked                     = 12463, // errorQueueLocked
        /// <summary>
        /// File does not exist in transfer queue
        /// </summary>
        FileNotQueued                   = 12464, // errorFileNotQueued
        /// <summary>
        /// Transfer queue end of file marker encountered
        /// </summary>
        EndOfQueue                      = 12465, // errorEndOfQueue
        /// <summary>
        /// Transfer queue contains too many files
        /// </summary>
        TooManyFiles                    = 12466, // errorTooManyFiles
        /// <summary>
        /// Transfer queue does not contain any files to transfer
        /// </summary>
        NoQueuedTransfer                = 12467, // errorNoQueuedTransfer

        /// <summary>
        /// Everything from here down is a second, older name for a code defined above, with the
        /// same number. A C# enum allows two names to share one value, so ErrorCode.errorNone ==
        /// ErrorCode.None is true. A value from either name compares equal and can be cast to int
        /// and back without loss. Each alias must keep exactly the number of its newer name. Enum
        /// constants are compiled into calling assemblies as plain numbers, so changing an alias
        /// changes behaviour in callers only when they are rebuilt.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNone                       = 0,
        /// <summary>
        /// Because every value from 10001 upward has two names, Enum.ToString, Enum.GetName and the
        /// debugger may show either name for the same number. Code must compare values, never the
        /// text of a name. Enum.Parse and Enum.IsDefined still accept the old names.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNotHandleOwner             = 10001,
        /// <summary>
        /// A switch on ErrorCode cannot have a case for a new name and a case for its alias. Both
        /// are the same constant, so the compiler reports a duplicate case label.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileNotFound               = 10002,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileNotCreated             = 10003,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOperationCanceled          = 10004,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidFileType            = 10005,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidDevice              = 10006,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTooManyParameters          = 10007,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidFileName            = 10008,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidFileHandle          = 10009,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileReadFailed             = 10010,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileWriteFailed            = 10011,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOutOfMemory                = 10012,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAccessDenied               = 10013,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidParameter           = 10014,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorClipboardUnavailable       = 10015,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorClipboardEmpty             = 10016,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileEmpty                  = 10017,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileExists                 = 10018,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorEndOfFile                  = 10019,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorDeviceNotFound             = 10020,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorDirectoryNotFound          = 10021,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidBuffer              = 10022,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorBufferTooSmall             = 10023,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNoHandles                  = 10024,
        /// <summary>
        /// The numbers jump from 10024 to 10035, and this gap is repeated in the newer names above.
        /// A new code must not reuse an unused number here unless it is given both a new name and
        /// an alias with that same value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOperationWouldBlock        = 10035,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOperationInProgress        = 10036,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAlreadyInProgress          = 10037,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidHandle              = 10038,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidAddress             = 10039,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidSize                = 10040,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidProtocol            = 10041,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProtocolNotAvailable       = 10042,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProtocolNotSupported       = 10043,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorSocketNotSupported         = 10044,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidOption              = 10045,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProtocolFamily             = 10046,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProtocolAddress            = 10047,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAddressInUse               = 10048,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAddressUnavailable         = 10049,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNetworkUnavailable         = 10050,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNetworkUnreachable         = 10051,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNetworkReset               = 10052,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionAborted          = 10053,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionReset            = 10054,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOutOfBuffers               = 10055,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAlreadyConnected           = 10056,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNotConnected               = 10057,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionShutdown         = 10058,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOperationTimeout           = 10060,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionRefused          = 10061,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorHostUnavailable            = 10064,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorHostUnreachable            = 10065,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTooManyProcesses           = 10067,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTooManyThreads             = 10069,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTooManySessions            = 10070,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInternalFailure            = 10082,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNetworkNotReady            = 10091,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidVersion             = 10092,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNetworkNotInitialized      = 10093,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorRemoteShutdown             = 10101,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidHostName            = 11001,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorHostNameNotFound           = 11002,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorHostNameRefused            = 11003,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorHostNameNotResolved        = 11004,
        /// <summary>
        /// Codes from 12001 up belong to the library itself, not the socket layer. They fall into
        /// blocks: 12001 for general and licensing errors, 12101 for security, 12201 for server
        /// replies, logins and resources, then file checks, client state, tasks and the transfer
        /// queue. A new code belongs in the block that matches its kind.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidLicense             = 12001,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProductNotLicensed         = 12002,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNotImplemented             = 12003,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorUnknownLocalhost           = 12004,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidHostAddress         = 12005,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidServicePort         = 12006,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidServiceName         = 12007,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidEventId             = 12008,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOperationNotBlocking       = 12009,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorSecurityNotInitialized     = 12101,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorSecurityContext            = 12102,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorSecurityCredentials        = 12103,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorSecurityCertificate        = 12104,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorSecurityDecryption         = 12105,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorSecurityEncryption         = 12106,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOperationNotSupported      = 12201,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidProtocolVersion     = 12202,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNoServerResponse           = 12203,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidServerResponse      = 12204,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorUnexpectedServerResponse   = 12205,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorServerTransactionFailed    = 12206,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorServiceUnavailable         = 12207,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorServiceNotReady            = 12208,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorServerResyncFailed         = 12209,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidProxyType           = 12210,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProxyRequired              = 12211,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidProxyLogin          = 12212,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProxyResyncFailed          = 12213,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidCommand             = 12214,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidCommandParameter    = 12215,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidCommandSequence     = 12216,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorCommandNotImplemented      = 12217,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorCommandNotAuthorized       = 12218,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorCommandAborted             = 12219,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorOptionNotSupported         = 12220,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorRequestNotCompleted        = 12221,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidUserName            = 12222,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidPassword            = 12223,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidAccount             = 12224,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAccountRequired            = 12225,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidAuthenticationType  = 12226,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAuthenticationRequired     = 12227,
        /// <summary>
        /// This name is one character longer than the column, so its value is not aligned with the
        /// rest. Only the value matters here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorProxyAuthenticationRequired = 12228,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAlreadyAuthenticated       = 12229,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorAuthenticationFailed       = 12230,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionOpen             = 12255,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionClosed           = 12256,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionPassive          = 12257,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorConnectionFailed           = 12258,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidSecurityLevel       = 12259,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorCachedTlsRequired          = 12260,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorDataReadOnly               = 12261,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorDataWriteOnly              = 12262,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorEndOfData                  = 12263,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorRemoteFileUnavailable      = 12264,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInsufficientStorage        = 12265,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorStorageAllocation          = 12266,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorDirectoryExists            = 12267,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorDirectoryEmpty             = 12268,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorEndOfDirectory             = 12269,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorUnknownDirectoryFormat     = 12270,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidResource            = 12271,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorResourceRedirected         = 12272,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorResourceRestricted         = 12273,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorResourceNotModified        = 12274,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorResourceNotFound           = 12275,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorResourceConflict           = 12276,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorResourceRemoved            = 12277,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorContentLengthRequired      = 12278,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorRequestPrecondition        = 12279,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorUnsupportedMediaType       = 12280,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidContentRange        = 12281,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFeatureNotSupported        = 12330,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileChecksumMismatch       = 12350,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileSizeMismatch           = 12351,
        /// <summary>
        /// The numbers between blocks, for example from 12282 to 12329 and from 12403 to 12456,
        /// have no name in this enum. Any int can still be cast to ErrorCode, so a caller may hold
        /// a value here that has no name at all. Enum.IsDefined returns false for such a value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidServiceType         = 12366,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidClientState         = 12384,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidResultCode          = 12385,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorCommandRequired            = 12386,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorCommandDisabled            = 12387,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorCommandSequence            = 12388,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidTask                = 12398,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTaskActive                 = 12399,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTaskQueued                 = 12400,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTaskSuspended              = 12401,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTaskFinished               = 12402,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidQueueHandle         = 12457,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorInvalidQueueFile           = 12458,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorQueueRunning               = 12459,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorQueueStopped               = 12460,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorQueueEmpty                 = 12461,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorQueuePaused                = 12462,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorQueueLocked                = 12463,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorFileNotQueued              = 12464,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorEndOfQueue                 = 12465,
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorTooManyFiles               = 12466,
        /// <summary>
        /// This is the last member, so it has no trailing comma. A code added after it needs a
        /// comma here, and it also needs a new name above with the same number so that both
        /// spellings stay in step.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        errorNoQueuedTransfer           = 12467
    }
}
}
