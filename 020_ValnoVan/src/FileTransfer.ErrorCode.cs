using System;
using System.Security;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;

namespace ValnoVan
{
    public partial class FileTransfer : IDisposable
    {
        #region Enumerations

        /// <summary>
        /// Error codes that may be returned by this class.
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// No error.
            /// </summary>
            None                    = 0,
            /// <summary>
            /// Not a blocking operation library.
            /// </summary>
            NotHandleOwner          = 10001,
            /// <summary>
            /// Specified file does not exist.
            /// </summary>
            FileNotFound            = 10002,
            /// <summary>
            /// Specified file could not be created.
            /// </summary>
            FileNotCreated          = 10003,
            /// <summary>
            /// Blocking operation canceled.
            /// </summary>
            OperationCanceled       = 10004,
            /// <summary>
            /// Specified device is not a file.
            /// </summary>
            InvalidFileType         = 10005,
            /// <summary>
            /// Specified device is invalid.
            /// </summary>
            InvalidDevice           = 10006,
            /// <summary>
            /// Too many parameters specified.
            /// </summary>
            TooManyParameters       = 10007,
            /// <summary>
            /// Specified file name is invalid.
            /// </summary>
            InvalidFileName         = 10008,
            /// <summary>
            /// Invalid file handle.
            /// </summary>
            InvalidFileHandle       = 10009,
            /// <summary>
            /// Unable to read data from specified file.
            /// </summary>
            FileReadFailed          = 10010,
            /// <summary>
            /// Unable to write data to the specified file.
            /// </summary>
            FileWriteFailed         = 10011,
            /// <summary>
            /// Insufficient memory to perform specified operation.
            /// </summary>
            OutOfMemory             = 10012,
            /// <summary>
            /// Specified file cannot be accessed.
            /// </summary>
            AccessDenied            = 10013,
            /// <summary>
            /// General parameter validation failure.
            /// </summary>
            InvalidParameter        = 10014,
            /// <summary>
            /// The clipboard is unavailable.
            /// </summary>
            ClipboardUnavailable    = 10015,
            /// <summary>
            /// The system clipboard is empty.
            /// </summary>
            ClipboardEmpty          = 10016,
            /// <summary>
            /// The specified file is empty.
            /// </summary>
            FileEmpty               = 10017,
            /// <summary>
            /// The specified file already exists.
            /// </summary>
            FileExists              = 10018,
            /// <summary>
            /// End of file reached.
            /// </summary>
            EndOfFile               = 10019,
            /// <summary>
            /// The specified device does not exist.
            /// </summary>
            DeviceNotFound          = 10020,
            /// <summary>
            /// The specified directory does not exist.
            /// </summary>
            DirectoryNotFound       = 10021,
            /// <summary>
            /// The specified buffer is invalid.
            /// </summary>
            InvalidBuffer           = 10022,
            /// <summary>
            /// The specified buffer is too small.
            /// </summary>
            BufferTooSmall          = 10023,
            /// <summary>
            /// No more handles are available.
            /// </summary>
            NoHandles               = 10024,
            /// <summary>
            /// The specified operation would block.
            /// </summary>
            OperationWouldBlock     = 10035,
            /// <summary>
            /// The current operation is already in progress.
            /// </summary>
            OperationInProgress     = 10036,
            /// <summary>
            /// The specified call is already in progress.
            /// </summary>
            AlreadyInProgress       = 10037,
            /// <summary>
            /// The specified handle is invalid.
            /// </summary>
            InvalidHandle           = 10038,
            /// <summary>
            /// The specified network address is invalid.
            /// </summary>
            InvalidAddress          = 10039,
            /// <summary>
            /// The specified size is invalid.
            /// </summary>
            InvalidSize             = 10040,
            /// <summary>
            /// The specified protocol is invalid.
            /// </summary>
            InvalidProtocol         = 10041,
            /// <summary>
            /// The specified protocol is not available.
            /// </summary>
            ProtocolNotAvailable    = 10042,
            /// <summary>
            /// The specified protocol is not supported.
            /// </summary>
            ProtocolNotSupported    = 10043,
            /// <summary>
            /// The specified socket type is not supported.
            /// </summary>
            SocketNotSupported      = 10044,
            /// <summary>
            /// The specified option is invalid.
            /// </summary>
            InvalidOption           = 10045,
            /// <summary>
            /// The specified protocol family is not supported.
            /// </summary>
            ProtocolFamily          = 10046,
            /// <summary>
            /// The specified protocol address is invalid.
            /// </summary>
            ProtocolAddress         = 10047,
            /// <summary>
            /// The specified address is already in use.
            /// </summary>
            AddressInUse            = 10048,
            /// <summary>
            /// The specified address is not available from the local machine.
            /// </summary>
            AddressUnavailable      = 10049,
            /// <summary>
            /// The local network is unavailable.
            /// </summary>
            NetworkUnavailable      = 10050,
            /// <summary>
            /// The network can't be reached from this host at this time.
            /// </summary>
            NetworkUnreachable      = 10051,
            /// <summary>
            /// The network has been reset.
            /// </summary>
            NetworkReset            = 10052,
            /// <summary>
            /// Connection has been closed.
            /// </summary>
            ConnectionAborted       = 10053,
            /// <summary>
            /// Connection has been reset by peer.
            /// </summary>
            ConnectionReset         = 10054,
            /// <summary>
            /// No buffer space is available.
            /// </summary>
            OutOfBuffers            = 10055,
            /// <summary>
            /// Socket is already connected.
            /// </summary>
            AlreadyConnected        = 10056,
            /// <summary>
            /// Socket is not connected.
            /// </summary>
            NotConnected            = 10057,
            /// <summary>
            /// The connection has been shutdown.
            /// </summary>
            ConnectionShutdown      = 10058,
            /// <summary>
            /// The operation has timed out.
            /// </summary>
            OperationTimeout        = 10060,
            /// <summary>
            /// Connection has been refused.
            /// </summary>
            ConnectionRefused       = 10061,
            /// <summary>
            /// The specified host is unavailable.
            /// </summary>
            HostUnavailable         = 10064,
            /// <summary>
            /// The specified host is unreachable.
            /// </summary>
            HostUnreachable         = 10065,
            /// <summary>
            /// Too many processes are using the network.
            /// </summary>
            TooManyProcesses        = 10067,
            /// <summary>
            /// Too many threads are using the library.
            /// </summary>
            TooManyThreads          = 10069,
            /// <summary>
            /// Too many client sessions have been allocated.
            /// </summary>
            TooManySessions         = 10070,
            /// <summary>
            /// An unexpected internal error has occurred.
            /// </summary>
            InternalFailure         = 10082,
            /// <summary>
            /// The network is not ready.
            /// </summary>
            NetworkNotReady         = 10091,
            /// <summary>
            /// The version of the sockets library is invalid.
            /// </summary>
            InvalidVersion          = 10092,
            /// <summary>
            /// The networking system has not been initialized.
            /// </summary>
            NetworkNotInitialized   = 10093,
            /// <summary>
            /// Connection is closing, the remote host is shutting down.
            /// </summary>
            RemoteShutdown          = 10101,
            /// <summary>
            /// The specified hostname is invalid.
            /// </summary>
            InvalidHostName         = 11001,
            /// <summary>
            /// The specified hostname cannot be found.
            /// </summary>
            HostNameNotFound        = 11002,
            /// <summary>
            /// The hostname server has refused the request.
            /// </summary>
            HostNameRefused         = 11003,
            /// <summary>
            /// The hostname could not be resolved.
            /// </summary>
            HostNameNotResolved     = 11004,
            /// <summary>
            /// The specified product license is invalid.
            /// </summary>
            InvalidLicense          = 12001,
            /// <summary>
            /// This product is not licensed for use.
            /// </summary>
            ProductNotLicensed      = 12002,
            /// <summary>
            /// The specified function has not been implemented.
            /// </summary>
            NotImplemented          = 12003,
            /// <summary>
            /// The local host name and/or address cannot be determined.
            /// </summary>
            UnknownLocalhost        = 12004,
            /// <summary>
            /// The specified host address is invalid.
            /// </summary>
            InvalidHostAddress      = 12005,
            /// <summary>
            /// The specified service port number is invalid.
            /// </summary>
            InvalidServicePort      = 12006,
            /// <summary>
            /// The specified service name is invalid.
            /// </summary>
            InvalidServiceName      = 12007,
            /// <summary>
            /// The specified event identifier is invalid.
            /// </summary>
            InvalidEventId          = 12008,
            /// <summary>
            /// The current operation is not a blocking call.
            /// </summary>
            OperationNotBlocking    = 12009,
            /// <summary>
            /// Security functions have not been initialized.
            /// </summary>
            SecurityNotInitialized  = 12101,
            /// <summary>
            /// The security context could not be established.
            /// </summary>
            SecurityContext         = 12102,
            /// <summary>
            /// There are no security credentials available for the user.
            /// </summary>
            SecurityCredentials     = 12103,
            /// <summary>
            /// The server certificate is invalid.
            /// </summary>
            SecurityCertificate     = 12104,
            /// <summary>
            /// The message could not be decrypted.
            /// </summary>
            SecurityDecryption      = 12105,
            /// <summary>
            /// The message could not be encrypted.
            /// </summary>
            SecurityEncryption      = 12106,
            /// <summary>
            /// The requested operation is not supported.
            /// </summary>
            OperationNotSupported   = 12201,
            /// <summary>
            /// The client does not support the server's protocol version.
            /// </summary>
            InvalidProtocolVersion  = 12202,
            /// <summary>
            /// No response received from the server.
            /// </summary>
            NoServerResponse        = 12203,
            /// <summary>
            /// Invalid response received from the server.
            /// </summary>
            InvalidServerResponse   = 12204,
            /// <summary>
            /// Unexpected response received from the server.
            /// </summary>
            UnexpectedServerResponse= 12205,
            /// <summary>
            /// The server could not complete the request.
            /// </summary>
            ServerTransactionFailed = 12206,
            /// <summary>
            /// The service is unavailable.
            /// </summary>
            ServiceUnavailable      = 12207,
            /// <summary>
            /// The service is not ready to accept requests.
            /// </summary>
            ServiceNotReady         = 12208,
            /// <summary>
            /// Server resync failure.
            /// </summary>
            ServerResyncFailed      = 12209,
            /// <summary>
            /// The specified proxy server type is invalid.
            /// </summary>
            InvalidProxyType        = 12210,
            /// <summary>
            /// The connection must be made through a proxy server.
            /// </summary>
            ProxyRequired           = 12211,
            /// <summary>
            /// The specified proxy credentials are invalid.
            /// </summary>
            InvalidProxyLogin       = 12212,
            /// <summary>
            /// Proxy resync failure.
            /// </summary>
            ProxyResyncFailed       = 12213,
            /// <summary>
            /// An invalid command was issued to the server.
            /// </summary>
            InvalidCommand          = 12214,
            /// <summary>
            /// A command included an invalid parameter.
            /// </summary>
            InvalidCommandParameter = 12215,
            /// <summary>
            /// The specified command is out of sequence.
            /// </summary>
            InvalidCommandSequence  = 12216,
            /// <summary>
            /// The specified command has not been implemented.
            /// </summary>
            CommandNotImplemented   = 12217,
            /// <summary>
            /// The specified command is not authorized.
            /// </summary>
            CommandNotAuthorized    = 12218,
            /// <summary>
            /// The specified command has been aborted.
            /// </summary>
            CommandAborted          = 12219,
            /// <summary>
            /// The specified option is not supported by the server.
            /// </summary>
            OptionNotSupported      = 12220,
            /// <summary>
            /// The requested action was not completed.
            /// </summary>
            RequestNotCompleted     = 12221,
            /// <summary>
            /// The specified user name is invalid.
            /// </summary>
            InvalidUserName         = 12222,
            /// <summary>
            /// The specified password is invalid.
            /// </summary>
            InvalidPassword         = 12223,
            /// <summary>
            /// The specified account name is invalid.
            /// </summary>
            InvalidAccount          = 12224,
            /// <summary>
            /// An account name is required to complete the request.
            /// </summary>
            AccountRequired         = 12225,
            /// <summary>
            /// The specified authentication type is invalid.
            /// </summary>
            InvalidAuthenticationType = 12226,
            /// <summary>
            /// Authentication is required to complete the request.
            /// </summary>
            AuthenticationRequired  = 12227,
            /// <summary>
            /// Proxy authentication is required to complete the request.
            /// </summary>
            ProxyAuthenticationRequired = 12228,
            /// <summary>
            /// The server has already authenticated the client.
            /// </summary>
            AlreadyAuthenticated    = 12229,
            /// <summary>
            /// The client could not authenticate with the server.
            /// </summary>
            AuthenticationFailed    = 12230,
            /// <summary>
            /// The server connection is already open.
            /// </summary>
            ConnectionOpen          = 12255,
            /// <summary>
            /// The server connection has not been opened.
            /// </summary>
            ConnectionClosed        = 12256,
            /// <summary>
            /// A passive connection could not be established.
            /// </summary>
            ConnectionPassive       = 12257,
            /// <summary>
            /// A connection with the server could not be established.
            /// </summary>
            ConnectionFailed        = 12258,
            /// <summary>
            /// A secure connection could not be established using the requested security protocol. The client and server may not support the same protocol version, or require that a specific security protocol to be used.
            /// </summary>
            InvalidSecurityLevel    = 12259,
            /// <summary>
            /// A cached security session must be negotiated in order to establish a secure connection.
            /// </summary>
            CachedTlsRequired       = 12260,
            /// <summary>
            /// The data channel is open in read-only mode.
            /// </summary>
            DataReadOnly            = 12261,
            /// <summary>
            /// The data channel is open in write-only mode.
            /// </summary>
            DataWriteOnly           = 12262,
            /// <summary>
            /// The end of the data stream has been reached.
            /// </summary>
            EndOfData               = 12263,
            /// <summary>
            /// The requested file or device is not available.
            /// </summary>
            RemoteFileUnavailable   = 12264,
            /// <summary>
            /// Insufficient storage for requested operation.
            /// </summary>
            InsufficientStorage     = 12265,
            /// <summary>
            /// Storage allocation exceeded for this operation.
            /// </summary>
            StorageAllocation       = 12266,
            /// <summary>
            /// The specified directory already exists.
            /// </summary>
            DirectoryExists         = 12267,
            /// <summary>
            /// The specified directory is empty.
            /// </summary>
            DirectoryEmpty          = 12268,
            /// <summary>
            /// The end of the directory listing has been reached.
            /// </summary>
            EndOfDirectory          = 12269,
            /// <summary>
            /// The format of the directory listing is not supported.
            /// </summary>
            UnknownDirectoryFormat  = 12270,
            /// <summary>
            /// The specified resource is invalid or unavailable.
            /// </summary>
            InvalidResource         = 12271,
            /// <summary>
            /// The requested resource has been redirected to another location.
            /// </summary>
            ResourceRedirected      = 12272,
            /// <summary>
            /// The requested resource requires user authentication.
            /// </summary>
            ResourceRestricted      = 12273,
            /// <summary>
            /// The requested resource has not been modified since it was last accessed.
            /// </summary>
            ResourceNotModified     = 12274,
            /// <summary>
            /// The requested resource could not be found.
            /// </summary>
            ResourceNotFound        = 12275,
            /// <summary>
            /// A conflict occurred with the state of the requested resource.
            /// </summary>
            ResourceConflict        = 12276,
            /// <summary>
            /// The requested resource is no longer available at this location.
            /// </summary>
            ResourceRemoved         = 12277,
            /// <summary>
            /// The server requires that a valid Content-Length header be specified for this request.
            /// </summary>
            ContentLengthRequired   = 12278,
            /// <summary>
            /// One or more conditions specified for this request have not been satisfied.
            /// </summary>
            RequestPrecondition     = 12279,
            /// <summary>
            /// The server is refusing to process the request because the type of data is not supported.
            /// </summary>
            UnsupportedMediaType    = 12280,
            /// <summary>
            /// The specified range for this request could not be satisified by the server.
            /// </summary>
            InvalidContentRange     = 12281,
            /// <summary>
            /// The specified feature is not supported by the client or server.
            /// </summary>
            FeatureNotSupported     = 12330,
            /// <summary>
            /// The checksum for the specified file was invalid.
            /// </summary>
            FileChecksumMismatch    = 12350,
            /// <summary>
            /// The specified file did not match the expected size.
            /// </summary>
            FileSizeMismatch        = 12351,
            /// <summary>
            /// The specified service is invalid.
            /// </summary>
            InvalidServiceType      = 12366,
            /// <summary>
            /// Internal client state is invalid. This error may occur if a data transfer method is called without first connecting to the server, or calling an action method in the wrong order.
            /// </summary>
            InvalidClientState      = 12384,
            /// <summary>
            /// The client received an unexpected result code from the server.
            /// </summary>
            InvalidResultCode       = 12385,
            /// <summary>
            /// This command is required and cannot be disabled.
            /// </summary>
            CommandRequired         = 12386,
            /// <summary>
            /// The specified command has been disabled and may not be used.
            /// </summary>
            CommandDisabled         = 12387,
            /// <summary>
            /// The specified command is out of sequence.
            /// </summary>
            CommandSequence         = 12388,
            /// <summary>
            /// The specified task identifier is invalid.
            /// </summary>
            InvalidTask             = 12398,
            /// <summary>
            /// The specified task cannot be removed while active.
            /// </summary>
            TaskActive              = 12399,
            /// <summary>
            /// The specified task cannot be modified after being queued.
            /// </summary>
            TaskQueued              = 12400,
            /// <summary>
            /// The specified operation cannot be performend on a suspended task.
            /// </summary>
            TaskSuspended           = 12401,
            /// <summary>
            /// The specified operation cannot be performend on a finished task.
            /// </summary>
            TaskFinished            = 12402,
            /// <summary>
            /// An invalid handle to a transfer queue has been given.
            /// </summary>
            InvalidQueueHandle      = 12457,
            /// <summary>
            /// An invalid file name has been specified for a transfer queue.
            /// </summary>
            InvalidQueueFile        = 12458,
            /// <summary>
            /// The transfer queue is already in operation.
            /// </summary>
            QueueRunning            = 12459,
            /// <summary>
            /// The transfer queue has not been started.
            /// </summary>
            QueueStopped            = 12460,
            /// <summary>
            /// The transfer queue contains no files to process.
            /// </summary>
            QueueEmpty              = 12461,
            /// <summary>
            /// The transfer queue is currently paused and cannot be started.
            /// </summary>
            QueuePaused             = 12462,
            /// <summary>
            /// The transfer queue cannot be acquired with intent to lock.
            /// </summary>
            QueueLocked             = 12463,
            /// <summary>
            /// There are no more files in the current transfer queue.
            /// </summary>
            FileNotQueued           = 12464,
            /// <summary>
            /// The end of the transfer queue has been reached.
            /// </summary>
            EndOfQueue              = 12465,
            /// <summary>
            /// Too many transfer queues are active.
            /// </summary>
            TooManyFiles            = 12466,
            /// <summary>
            /// There is no transfer pending.
            /// </summary>
            NoQueuedTransfer        = 12467,
            /// <summary>
            /// The URL scheme is invalid or not supported.
            /// </summary>
            InvalidUrlScheme        = 12483,
            /// <summary>
            /// The URL hostname is invalid or not supported.
            /// </summary>
            InvalidUrlHost          = 12484,
            /// <summary>
            /// The URL port number is invalid or not supported.
            /// </summary>
            InvalidUrlPort          = 12485,
            /// <summary>
            /// The URL path is invalid or not supported.
            /// </summary>
            InvalidUrlPath          = 12486,
            /// <summary>
            /// The type of content sent by the server is invalid.
            /// </summary>
            InvalidContentType      = 12487,
            /// <summary>
            /// The content type is unknown and cannot be processed by the client.
            /// </summary>
            UnknownContentType      = 12488,
            /// <summary>
            /// No error.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNone                   = 0,
            /// <summary>
            /// Not a blocking operation library.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotHandleOwner         = 10001,
            /// <summary>
            /// Specified file does not exist.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotFound           = 10002,
            /// <summary>
            /// Specified file could not be created.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotCreated         = 10003,
            /// <summary>
            /// Blocking operation canceled.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationCanceled      = 10004,
            /// <summary>
            /// Specified device is not a file.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileType        = 10005,
            /// <summary>
            /// Specified device is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidDevice          = 10006,
            /// <summary>
            /// Too many parameters specified.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyParameters      = 10007,
            /// <summary>
            /// Specified file name is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileName        = 10008,
            /// <summary>
            /// Invalid file handle.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileHandle      = 10009,
            /// <summary>
            /// Unable to read data from specified file.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileReadFailed         = 10010,
            /// <summary>
            /// Unable to write data to the specified file.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileWriteFailed        = 10011,
            /// <summary>
            /// Insufficient memory to perform specified operation.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfMemory            = 10012,
            /// <summary>
            /// Specified file cannot be accessed.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAccessDenied           = 10013,
            /// <summary>
            /// General parameter validation failure.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidParameter       = 10014,
            /// <summary>
            /// The clipboard is unavailable.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardUnavailable   = 10015,
            /// <summary>
            /// The system clipboard is empty.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardEmpty         = 10016,
            /// <summary>
            /// The specified file is empty.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileEmpty              = 10017,
            /// <summary>
            /// The specified file already exists.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileExists             = 10018,
            /// <summary>
            /// End of file reached.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfFile              = 10019,
            /// <summary>
            /// The specified device does not exist.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDeviceNotFound         = 10020,
            /// <summary>
            /// The specified directory does not exist.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryNotFound      = 10021,
            /// <summary>
            /// The specified buffer is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidBuffer          = 10022,
            /// <summary>
            /// The specified buffer is too small.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferTooSmall         = 10023,
            /// <summary>
            /// No more handles are available.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoHandles               = 10024,
            /// <summary>
            /// The specified operation would block.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationWouldBlock    = 10035,
            /// <summary>
            /// The current operation is already in progress.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationInProgress    = 10036,
            /// <summary>
            /// The specified call is already in progress.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyInProgress      = 10037,
            /// <summary>
            /// The specified handle is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHandle          = 10038,
            /// <summary>
            /// The specified network address is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAddress         = 10039,
            /// <summary>
            /// The specified size is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSize            = 10040,
            /// <summary>
            /// The specified protocol is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocol        = 10041,
            /// <summary>
            /// The specified protocol is not available.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotAvailable   = 10042,
            /// <summary>
            /// The specified protocol is not supported.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotSupported   = 10043,
            /// <summary>
            /// The specified socket type is not supported.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSocketNotSupported     = 10044,
            /// <summary>
            /// The specified option is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidOption          = 10045,
            /// <summary>
            /// The specified protocol family is not supported.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolFamily         = 10046,
            /// <summary>
            /// The specified protocol address is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolAddress        = 10047,
            /// <summary>
            /// The specified address is already in use.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressInUse           = 10048,
            /// <summary>
            /// The specified address is not available from the local machine.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressUnavailable     = 10049,
            /// <summary>
            /// The local network is unavailable.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnavailable     = 10050,
            /// <summary>
            /// The network can't be reached from this host at this time.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnreachable     = 10051,
            /// <summary>
            /// The network has been reset.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkReset           = 10052,
            /// <summary>
            /// Connection has been closed.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionAborted      = 10053,
            /// <summary>
            /// Connection has been reset by peer.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionReset        = 10054,
            /// <summary>
            /// No buffer space is available.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfBuffers           = 10055,
            /// <summary>
            /// Socket is already connected.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyConnected       = 10056,
            /// <summary>
            /// Socket is not connected.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotConnected           = 10057,
            /// <summary>
            /// The connection has been shutdown.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionShutdown     = 10058,
            /// <summary>
            /// The operation has timed out.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationTimeout       = 10060,
            /// <summary>
            /// Connection has been refused.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionRefused      = 10061,
            /// <summary>
            /// The specified host is unavailable.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnavailable        = 10064,
            /// <summary>
            /// The specified host is unreachable.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnreachable        = 10065,
            /// <summary>
            /// Too many processes are using the network.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyProcesses       = 10067,
            /// <summary>
            /// Too many threads are using the library.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyThreads         = 10069,
            /// <summary>
            /// Too many client sessions have been allocated.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManySessions        = 10070,
            /// <summary>
            /// An unexpected internal error has occurred.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInternalFailure        = 10082,
            /// <summary>
            /// The network is not ready.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotReady        = 10091,
            /// <summary>
            /// The version of the sockets library is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVersion         = 10092,
            /// <summary>
            /// The networking system has not been initialized.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotInitialized  = 10093,
            /// <summary>
            /// Connection is closing, the remote host is shutting down.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteShutdown         = 10101,
            /// <summary>
            /// The specified hostname is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostName        = 11001,
            /// <summary>
            /// The specified hostname cannot be found.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotFound       = 11002,
            /// <summary>
            /// The hostname server has refused the request.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameRefused        = 11003,
            /// <summary>
            /// The hostname could not be resolved.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotResolved    = 11004,
            /// <summary>
            /// The specified product license is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidLicense         = 12001,
            /// <summary>
            /// This product is not licensed for use.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProductNotLicensed     = 12002,
            /// <summary>
            /// The specified function has not been implemented.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotImplemented         = 12003,
            /// <summary>
            /// The local host name and/or address cannot be determined.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownLocalhost       = 12004,
            /// <summary>
            /// The specified host address is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostAddress     = 12005,
            /// <summary>
            /// The specified service port number is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServicePort     = 12006,
            /// <summary>
            /// The specified service name is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceName     = 12007,
            /// <summary>
            /// The specified event identifier is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidEventId         = 12008,
            /// <summary>
            /// The current operation is not a blocking call.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotBlocking   = 12009,
            /// <summary>
            /// Security functions have not been initialized.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityNotInitialized = 12101,
            /// <summary>
            /// The security context could not be established.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityContext        = 12102,
            /// <summary>
            /// There are no security credentials available for the user.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCredentials    = 12103,
            /// <summary>
            /// The server certificate is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCertificate    = 12104,
            /// <summary>
            /// The message could not be decrypted.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityDecryption     = 12105,
            /// <summary>
            /// The message could not be encrypted.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityEncryption     = 12106,
            /// <summary>
            /// The requested operation is not supported.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotSupported  = 12201,
            /// <summary>
            /// The client does not support the server's protocol version.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocolVersion = 12202,
            /// <summary>
            /// No response received from the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoServerResponse       = 12203,
            /// <summary>
            /// Invalid response received from the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServerResponse  = 12204,
            /// <summary>
            /// Unexpected response received from the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnexpectedServerResponse= 12205,
            /// <summary>
            /// The server could not complete the request.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerTransactionFailed= 12206,
            /// <summary>
            /// The service is unavailable.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceUnavailable     = 12207,
            /// <summary>
            /// The service is not ready to accept requests.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceNotReady        = 12208,
            /// <summary>
            /// Server resync failure.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerResyncFailed     = 12209,
            /// <summary>
            /// The specified proxy server type is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyType       = 12210,
            /// <summary>
            /// The connection must be made through a proxy server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyRequired          = 12211,
            /// <summary>
            /// The specified proxy credentials are invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyLogin      = 12212,
            /// <summary>
            /// Proxy resync failure.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyResyncFailed      = 12213,
            /// <summary>
            /// An invalid command was issued to the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommand         = 12214,
            /// <summary>
            /// A command included an invalid parameter.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandParameter= 12215,
            /// <summary>
            /// The specified command is out of sequence.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandSequence = 12216,
            /// <summary>
            /// The specified command has not been implemented.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotImplemented  = 12217,
            /// <summary>
            /// The specified command is not authorized.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotAuthorized   = 12218,
            /// <summary>
            /// The specified command has been aborted.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandAborted         = 12219,
            /// <summary>
            /// The specified option is not supported by the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOptionNotSupported     = 12220,
            /// <summary>
            /// The requested action was not completed.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestNotCompleted    = 12221,
            /// <summary>
            /// The specified user name is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidUserName        = 12222,
            /// <summary>
            /// The specified password is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPassword        = 12223,
            /// <summary>
            /// The specified account name is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAccount         = 12224,
            /// <summary>
            /// An account name is required to complete the request.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAccountRequired        = 12225,
            /// <summary>
            /// The specified authentication type is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAuthenticationType = 12226,
            /// <summary>
            /// Authentication is required to complete the request.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationRequired = 12227,
            /// <summary>
            /// Proxy authentication is required to complete the request.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyAuthenticationRequired = 12228,
            /// <summary>
            /// The server has already authenticated the client.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyAuthenticated   = 12229,
            /// <summary>
            /// The client could not authenticate with the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationFailed   = 12230,
            /// <summary>
            /// The server connection is already open.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionOpen         = 12255,
            /// <summary>
            /// The server connection has not been opened.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionClosed       = 12256,
            /// <summary>
            /// A passive connection could not be established.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionPassive      = 12257,
            /// <summary>
            /// A connection with the server could not be established.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionFailed       = 12258,
            /// <summary>
            /// A secure connection could not be established using the requested security protocol. The client and server may not support the same protocol version, or require that a specific security protocol to be used.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSecurityLevel   = 12259,
            /// <summary>
            /// A cached security session must be negotiated in order to establish a secure connection.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCachedTlsRequired      = 12260,
            /// <summary>
            /// The data channel is open in read-only mode.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDataReadOnly           = 12261,
            /// <summary>
            /// The data channel is open in write-only mode.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDataWriteOnly          = 12262,
            /// <summary>
            /// The end of the data stream has been reached.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfData              = 12263,
            /// <summary>
            /// The requested file or device is not available.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteFileUnavailable  = 12264,
            /// <summary>
            /// Insufficient storage for requested operation.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInsufficientStorage    = 12265,
            /// <summary>
            /// Storage allocation exceeded for this operation.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorStorageAllocation      = 12266,
            /// <summary>
            /// The specified directory already exists.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryExists        = 12267,
            /// <summary>
            /// The specified directory is empty.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryEmpty         = 12268,
            /// <summary>
            /// The end of the directory listing has been reached.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfDirectory         = 12269,
            /// <summary>
            /// The format of the directory listing is not supported.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownDirectoryFormat = 12270,
            /// <summary>
            /// The specified resource is invalid or unavailable.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResource        = 12271,
            /// <summary>
            /// The requested resource has been redirected to another location.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRedirected     = 12272,
            /// <summary>
            /// The requested resource requires user authentication.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRestricted     = 12273,
            /// <summary>
            /// The requested resource has not been modified since it was last accessed.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotModified    = 12274,
            /// <summary>
            /// The requested resource could not be found.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotFound       = 12275,
            /// <summary>
            /// A conflict occurred with the state of the requested resource.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceConflict       = 12276,
            /// <summary>
            /// The requested resource is no longer available at this location.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRemoved        = 12277,
            /// <summary>
            /// The server requires that a valid Content-Length header be specified for this request.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorContentLengthRequired  = 12278,
            /// <summary>
            /// One or more conditions specified for this request have not been satisfied.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestPrecondition    = 12279,
            /// <summary>
            /// The server is refusing to process the request because the type of data is not supported.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnsupportedMediaType   = 12280,
            /// <summary>
            /// The specified range for this request could not be satisified by the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidContentRange    = 12281,
            /// <summary>
            /// The specified feature is not supported by the client or server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFeatureNotSupported    = 12330,
            /// <summary>
            /// The checksum for the specified file was invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileChecksumMismatch   = 12350,
            /// <summary>
            /// The specified file did not match the expected size.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileSizeMismatch       = 12351,
            /// <summary>
            /// The specified service is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceType     = 12366,
            /// <summary>
            /// Internal client state is invalid. This error may occur if a data transfer method is called without first connecting to the server, or calling an action method in the wrong order.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientState     = 12384,
            /// <summary>
            /// The client received an unexpected result code from the server.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResultCode      = 12385,
            /// <summary>
            /// This command is required and cannot be disabled.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandRequired        = 12386,
            /// <summary>
            /// The specified command has been disabled and may not be used.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandDisabled        = 12387,
            /// <summary>
            /// The specified command is out of sequence.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandSequence        = 12388,
            /// <summary>
            /// The specified task identifier is invalid.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidTask            = 12398,
            /// <summary>
            /// The specified task cannot be removed while active.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskActive             = 12399,
            /// <summary>
            /// The specified task cannot be modified after being queued.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskQueued             = 12400,
            /// <summary>
            /// The specified operation cannot be performend on a suspended task.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskSuspended          = 12401,
            /// <summary>
            /// The specified operation cannot be performend on a finished task.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTaskFinished           = 12402,
            /// <summary>
            /// An invalid handle to a transfer queue has been given.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidQueueHandle     = 12457,
            /// <summary>
            /// An invalid file name has been specified for a transfer queue.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidQueueFile       = 12458,
            /// <summary>
            /// The transfer queue is already in operation.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueRunning           = 12459,
            /// <summary>
            /// The transfer queue has not been started.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueStopped           = 12460,
            /// <summary>
            /// The transfer queue contains no files to process.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueEmpty             = 12461,
            /// <summary>
            /// The transfer queue is currently paused and cannot be started.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueuePaused            = 12462,
            /// <summary>
            /// The transfer queue cannot be acquired with intent to lock.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorQueueLocked            = 12463,
            /// <summary>
            /// There are no more files in the current transfer queue.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotQueued          = 12464,
            /// <summary>
            /// The end of the transfer queue has been reached.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfQueue             = 12465,
            /// <summary>
            /// Too many transfer queues are active.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyFiles           = 12466,
            /// <summary>
            /// There is no transfer pending.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoQueuedTransfer       = 12467,
        }
        #endregion
    }
}
