using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security;
using System.Security.Permissions;

namespace ValnoVan
{
    /// <summary>
    /// Wraps one native FTP server handle and the settings used to start it. Most settings are kept
    /// in fields and only passed to the library by Start, so their setters refuse changes while the
    /// server runs. Call Dispose, or let the finalizer run, so the server is stopped and the
    /// library's class reference is released.
    /// </summary>
    public class FtpServer : IDisposable
    {
        /// <summary>
        /// Error and exception codes reported by the component.
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// No error.  The operation completed successfully.
            /// </summary>
            /// <remarks>This error may be returned by methods or properties that expect
            /// an integer value or constant, and should be ignored.</remarks>
            None                        = 0,
            /// <summary>
            /// The current thread does not own the component instance.  This error is
            /// returned when a method is called from a thread other than the owner of
            /// the control's handle. 
            /// </summary>
            /// <remarks>Note that a component instance may be created on one thread, and
            /// owned by another.</remarks>
            NotHandleOwner              = 10001,
            /// <summary>
            /// The file or directory cannot be located.  This error code can be returned
            /// by any method that accepts a file or directory path as an argument, and
            /// that object is not present on the network or local system.
            /// </summary>
            /// <remarks>This error may indicate that the file or directory path is incorrect,
            /// or that the object was a temporary file that was deleted.</remarks>
            FileNotFound                = 10002,
            /// <summary>
            /// The file could not be created.  This error may occur if the local or remote
            /// file system does not provide the necessary privileges to create the file,
            /// or has been configured such that files cannot be added to a directory.
            /// </summary>
            /// <remarks>The error may indicate that the file path on the local or remote
            /// system has not been correctly specified, or that the component has been
            /// denied access to create files in that location.</remarks>
            FileNotCreated              = 10003,
            /// <summary>
            /// The operation has been canceled.  This error is typically returned by
            /// a library function that allows the current operation to be canceled from
            /// another thread.
            /// </summary>
            /// <remarks>This error is returned to indicate that the canceled operation did not complete.</remarks>
            OperationCanceled           = 10004,
            /// <summary>
            /// The specified object is the wrong type for use with the current operation.
            /// This error can be returned when a method expects one type of file object,
            /// but some other object type is provided as an argument.
            /// </summary>
            /// <remarks>Some operating systems provide special memory files and other
            /// special files that are not compatible with all methods and properties.</remarks>
            InvalidFileType             = 10005,
            /// <summary>
            /// The target device is incorrect or is not ready to accept data.
            /// </summary>
            /// <remarks>This error may be returned when writing data to a special file
            /// such as LPT1, but the device is off-line or otherwise not accepting data.</remarks>
            InvalidDevice               = 10006,
            /// <summary>
            /// There are too many parameters to pass to the local operating system.
            /// </summary>
            /// <remarks>This error is returned by a library function that invokes operating
            /// system dependent code, and the number of parameters provided exceeds those
            /// which should be passed.</remarks>
            TooManyParameters           = 10007,
            /// <summary>
            /// The specified file does not exist, or the file path is incorrect or contains
            /// invalid characters.
            /// </summary>
            /// <remarks>This error is returned by library functions that work with file names.
            /// Make sure that the file path has been fully specified, and that any characters
            /// in the path are valid for the current file system being accessed.</remarks>
            InvalidFileName             = 10008,
            /// <summary>
            /// The file handle provided does not reference an open file, or does not reference
            /// a file which can be used for the current operation.
            /// </summary>
            /// <remarks>Make sure that the handle provided references an open file and was opened
            /// for the necessary access.  For example, a file that does not have write access
            /// cannot be written to, and a file that does not have read access cannot be read from.</remarks>
            InvalidFileHandle           = 10009,
            /// <summary>
            /// Unable to read data from file.  This error is returned by library functions that
            /// read data from a file, and an error occurs that prevents the function from
            /// copying data into the buffer that was passed as an argument.
            /// </summary>
            /// <remarks>This error typically occurs when a file is opened in shared mode,
            /// and another application has an exclusive lock on the file.</remarks>
            FileReadFailed              = 10010,
            /// <summary>
            /// Unable to write data to file.  This error is returned by library functions that
            /// write data to a file, and an error occurs that prevents the function from
            /// writing the data.
            /// </summary>
            /// <remarks>This error typically occurs when a file is opened in shared mode,
            /// and another application has an exclusive lock on the file.</remarks>
            FileWriteFailed             = 10011,
            /// <summary>
            /// The library could not allocate enough heap memory to complete the requested
            /// operation.  This error is typically returned by a method that passes
            /// information back to the caller in a dynamically allocated buffer.
            /// </summary>
            /// <remarks>This error may occur if a extremely large buffer is allocated.
            /// Consider breaking up the amount of data that needs to be copied into several
            /// smaller blocks.  If this error code is returned repeatedly, it may indicate
            /// that there is a heap memory leak within your application and that it should
            /// be restarted.</remarks>
            OutOfMemory                 = 10012,
            /// <summary>
            /// Permission denied.  This error is returned by library functions when an underlying
            /// library or operating system call fails because the caller does not have adequate
            /// privileges, or sufficient access to an object to perform the requested action.
            /// </summary>
            /// <remarks>This error may also occur when working with named pipes or other objects
            /// across a network if guest access to preexisting network shares is not permitted.</remarks>
            AccessDenied                = 10013,
            /// <summary>
            /// An invalid parameter was passed to a function or method, or to a procedure called
            /// within the component.  This error may also mask an equivalent operating system error
            /// to provide a more descriptive error message.  If this error is returned, make sure
            /// that any function arguments are within their valid range.
            /// </summary>
            InvalidParameter            = 10014,
            /// <summary>
            /// The system clipboard cannot be opened or does not contain a value in the requested format.
            /// This error may occur if the component was unable to obtain exclusive access to the
            /// system clipboard, or the clipboard is empty.
            /// </summary>
            ClipboardUnavailable        = 10015,
            /// <summary>
            /// The system clipboard does not contain a value in the requested format.
            /// </summary>
            ClipboardEmpty              = 10016,
            /// <summary>
            /// The file is empty and no data can be read from it.  This error may also occur
            /// if an attempt is made to read a file opened for read/write access without an
            /// intervening seek operation.
            /// </summary>
            FileEmpty                   = 10017,
            /// <summary>
            /// The file already exists and cannot be created or written to without specifying
            /// that it can overwritten.
            /// </summary>
            FileExists                  = 10018,
            /// <summary>
            /// The end of file has been reached.  This error may occur if a file is opened for
            /// append access and an attempt is made to move the file pointer beyond the end
            /// of file.
            /// </summary>
            EndOfFile                   = 10019,
            /// <summary>
            /// The specified device does not exist or is not available within the current context.
            /// </summary>
            /// <remarks>Make sure that the device is on-line and ready to accept data, and that
            /// the caller has sufficient privileges to open the device.</remarks>
            DeviceNotFound              = 10020,
            /// <summary>
            /// The directory cannot be located.  This error code can be returned when attempting
            /// to create a new file and the directory within which the file should be created
            /// does not exist.
            /// </summary>
            /// <remarks>This error can also be returned by any method that accepts a directory
            /// path as an argument, and the path specified does not exist on the local system.</remarks>
            DirectoryNotFound           = 10021,
            /// <summary>
            /// An attempt was made to write to a buffer that was not large enough to contain
            /// the data.  This can also occur if a null pointer to a buffer was provided by
            /// the caller in some cases.
            /// </summary>
            InvalidBuffer               = 10022,
            /// <summary>
            /// The buffer provided was not large enough to contain the requested value.
            /// </summary>
            BufferTooSmall              = 10023,
            /// <summary>
            /// The maximum number of file handles either for the current process or for the
            /// system as a whole have been opened.  To resolve this problem, close any file
            /// handles that are not being used.  If the problem persists, close other applications
            /// that may be using a large number of files.
            /// </summary>
            NoHandles                   = 10024,
            /// <summary>
            /// The operation would cause the current thread to block.
            /// </summary>
            OperationWouldBlock         = 10035,
            /// <summary>
            /// A blocking operation is currently in progress.
            /// </summary>
            /// <remarks>This error typically occurs when operations are performed
            /// asynchronously and another operation is attempted before the initial operation
            /// has completed.</remarks>
            OperationInProgress         = 10036,
            /// <summary>
            /// The operation is already in progress.
            /// </summary>
            /// <remarks>This error typically occurs when operations are performed
            /// asynchronously and another operation is attempted before the initial operation
            /// has completed.</remarks>
            AlreadyInProgress           = 10037,
            /// <summary>
            /// The handle is invalid.  This error is reported when the library attempts
            /// to use a handle that is in the incorrect state to support the operation being
            /// performed.
            /// </summary>
            InvalidHandle               = 10038,
            /// <summary>
            /// The specified address is invalid.
            /// </summary>
            InvalidAddress              = 10039,
            /// <summary>
            /// The length provided is invalid.  The length argument cannot be a negative number.
            /// </summary>
            InvalidSize                 = 10040,
            /// <summary>
            /// An unknown protocol was specified.
            /// </summary>
            InvalidProtocol             = 10041,
            /// <summary>
            /// The requested protocol is not available.
            /// </summary>
            ProtocolNotAvailable        = 10042,
            /// <summary>
            /// The requested protocol is not supported.
            /// </summary>
            ProtocolNotSupported        = 10043,
            /// <summary>
            /// The specified socket type is not supported.
            /// </summary>
            SocketNotSupported          = 10044,
            /// <summary>
            /// An invalid option was specified.  This error is returned when the application
            /// attempts to specify an option bit flag which conflict with the current
            /// operation.
            /// </summary>
            InvalidOption               = 10045,
            /// <summary>
            /// The protocol family is not supported.
            /// </summary>
            ProtocolFamily              = 10046,
            /// <summary>
            /// The address family is not supported by the protocol.
            /// </summary>
            ProtocolAddress             = 10047,
            /// <summary>
            /// The specified address is already in use.
            /// </summary>
            AddressInUse                = 10048,
            /// <summary>
            /// The specified address is not available.
            /// </summary>
            AddressUnavailable          = 10049,
            /// <summary>
            /// The network file system is unavailable.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the system is out of resources,
            /// or the network subsystem has failed.</remarks>
            NetworkUnavailable          = 10050,
            /// <summary>
            /// The network directory or file path cannot be reached.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the remote system is unreachable.</remarks>
            NetworkUnreachable          = 10051,
            /// <summary>
            /// The network file system has reset.
            /// </summary>
            /// <remarks>This error is temporary and occurs when a network failure occurs and
            /// network access has been reset.</remarks>
            NetworkReset                = 10052,
            /// <summary>
            /// The network path was aborted due to a timeout or other failure.
            /// </summary>
            /// <remarks>This error is temporary and occurs when a connection has timed out.</remarks>
            ConnectionAborted           = 10053,
            /// <summary>
            /// The network path was abandoned by the remote system.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the remote system has reset the connection.</remarks>
            ConnectionReset             = 10054,
            /// <summary>
            /// No buffer space is available.  This error is temporary and will
            /// occur when the system has insufficient buffer space.
            /// </summary>
            OutOfBuffers                = 10055,
            /// <summary>
            /// The network connection is already opened.
            /// </summary>
            AlreadyConnected            = 10056,
            /// <summary>
            /// The network connection is not opened.  This error can occur if
            /// a network protocol that requires a connection is used without
            /// establishing a connection.
            /// </summary>
            NotConnected                = 10057,
            /// <summary>
            /// The network connection has been shutdown.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the network
            /// has been shutdown.</remarks>
            ConnectionShutdown          = 10058,
            /// <summary>
            /// The operation has timed-out.  The remote system did not respond
            /// in the allotted time.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the remote system
            /// has become unresponsive.</remarks>
            OperationTimeout            = 10060,
            /// <summary>
            /// The remote system has refused the connection.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the remote host
            /// is actively refusing connections.</remarks>
            ConnectionRefused           = 10061,
            /// <summary>
            /// The remote host is unavailable.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the remote system
            /// is not responding to network requests.</remarks>
            HostUnavailable             = 10064,
            /// <summary>
            /// The remote host is unreachable.
            /// </summary>
            /// <remarks>This error is temporary and occurs if there is no route to the
            /// remote host.</remarks>
            HostUnreachable             = 10065,
            /// <summary>
            /// There are too many processes that are using a network provider.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the maximum number of users
            /// has been reached by the network provider.</remarks>
            TooManyProcesses            = 10067,
            /// <summary>
            /// The maximum number of threads for the current process has been reached.
            /// </summary>
            /// <remarks>This error is temporary and occurs if a process has requests
            /// more threads than the provider supports.</remarks>
            TooManyThreads              = 10069,
            /// <summary>
            /// The session limit for the provider has been exceeded.
            /// </summary>
            /// <remarks>This error is temporary and occurs if the provider has reached
            /// its session limit and all sessions are in use.</remarks>
            TooManySessions             = 10070,
            /// <summary>
            /// An internal failure has occurred.
            /// </summary>
            InternalFailure             = 10082,
            /// <summary>
            /// The underlying network subsystem is not ready for network communication.
            /// </summary>
            /// <remarks>This error is temporary and occurs when the network subsystem has been
            /// shutdown or has not been started.</remarks>
            NetworkNotReady             = 10091,
            /// <summary>
            /// The version of the underlying network subsystem is out of range.
            /// </summary>
            InvalidVersion              = 10092,
            /// <summary>
            /// The underlying network subsystem has not been initialized.
            /// </summary>
            NetworkNotInitialized       = 10093,
            /// <summary>
            /// The remote network provider has initiated a shutdown.
            /// </summary>
            RemoteShutdown              = 10101,
            /// <summary>
            /// The specified host name is not a valid network address.
            /// </summary>
            /// <remarks>Check the host name and make sure that it is correctly formed
            /// and represents a valid host on the network.</remarks>
            InvalidHostName             = 11001,
            /// <summary>
            /// The specified host name cannot be located.
            /// </summary>
            /// <remarks>This error usually means that the host name could not be resolved
            /// by the Domain Name Service (DNS).  This error is authoritative, which means
            /// that the name definitely does not exist.</remarks>
            HostNameNotFound            = 11002,
            /// <summary>
            /// The remote host name server has refused the request.
            /// </summary>
            HostNameRefused             = 11003,
            /// <summary>
            /// The specified host name is not valid.
            /// </summary>
            /// <remarks>This error is returned when the network subsystem is unable to
            /// resolve the specified host name.  This error is non-authoritative and may
            /// be an indication that there is a problem with the local DNS.</remarks>
            HostNameNotResolved         = 11004,
            /// <summary>
            /// The product license is not valid.
            /// </summary>
            /// <remarks>If this error is returned by a licensed version of the component,
            /// check the license key that is referenced by the LicenseKey property.</remarks>
            InvalidLicense              = 12001,
            /// <summary>
            /// The product is not licensed to perform this operation.
            /// </summary>
            ProductNotLicensed          = 12002,
            /// <summary>
            /// This function has not been implemented on this platform.
            /// </summary>
            /// <remarks>This error is returned by library functions that depend on specific
            /// functionality provided by the underlying operating system, and that functionality
            /// has not been implemented for that platform or version of Windows.</remarks>
            NotImplemented              = 12003,
            /// <summary>
            /// The local host name could not be determined.
            /// </summary>
            UnknownLocalhost            = 12004,
            /// <summary>
            /// The specified host address is invalid.
            /// </summary>
            InvalidHostAddress          = 12005,
            /// <summary>
            /// The specified service port number is invalid.
            /// </summary>
            /// <remarks>This error may be returned if the port number specified is invalid,
            /// or is a privileged port number and the current process does not have the
            /// necessary permissions to use that port.</remarks>
            InvalidServicePort          = 12006,
            /// <summary>
            /// The specified service name is invalid.
            /// </summary>
            /// <remarks>This error may be returned if the service name specified is invalid
            /// or unrecognized.</remarks>
            InvalidServiceName          = 12007,
            /// <summary>
            /// The specified event identifier is invalid.
            /// </summary>
            InvalidEventId              = 12008,
            /// <summary>
            /// The requested operation would cause the current thread to block for an
            /// unspecified period of time, or until the underlying network service returns
            /// control to the library.
            /// </summary>
            OperationNotBlocking        = 12009,
            /// <summary>
            /// The security interface has not been initialized.
            /// </summary>
            SecurityNotInitialized      = 12101,
            /// <summary>
            /// An error has occurred while negotiating the security context with any
            /// external system.  This can be a temporary error returned during a
            /// multi-step negotiation or a critical error indicating that the user
            /// credentials or protocol were incorrect.
            /// </summary>
            SecurityContext             = 12102,
            /// <summary>
            /// An error has occurred while attempting to access the users credentials.
            /// </summary>
            SecurityCredentials         = 12103,
            /// <summary>
            /// The certificate could not be opened or is invalid.
            /// </summary>
            SecurityCertificate         = 12104,
            /// <summary>
            /// The data could not be decrypted.
            /// </summary>
            SecurityDecryption          = 12105,
            /// <summary>
            /// The data could not be encrypted.
            /// </summary>
            SecurityEncryption          = 12106,
            /// <summary>
            /// The remote host does not support this operation.
            /// </summary>
            OperationNotSupported       = 12201,
            /// <summary>
            /// This error typically occurs if the local host attempts to message a remote host
            /// which is using an incompatible version of the protocol.
            /// </summary>
            InvalidProtocolVersion      = 12202,
            /// <summary>
            /// This error typically occurs when the remote host has not sent a response
            /// within the specified timeout period.
            /// </summary>
            NoServerResponse            = 12203,
            /// <summary>
            /// The remote program sent a response which was not in the expected format.
            /// </summary>
            InvalidServerResponse       = 12204,
            /// <summary>
            /// The remote host sent a response that the client was not expecting and
            /// cannot safely ignore.
            /// </summary>
            UnexpectedServerResponse    = 12205,
            /// <summary>
            /// The remote host reported an error while performing a transaction request.
            /// </summary>
            ServerTransactionFailed     = 12206,
            /// <summary>
            /// The remote service is unavailable.
            /// </summary>
            ServiceUnavailable          = 12207,
            /// <summary>
            /// The remote service is not ready.
            /// </summary>
            ServiceNotReady             = 12208,
            /// <summary>
            /// The local system was unable to resynchronize the connection to the
            /// remote host.
            /// </summary>
            ServerResyncFailed          = 12209,
            /// <summary>
            /// The proxy type specified is not valid.
            /// </summary>
            InvalidProxyType            = 12210,
            /// <summary>
            /// A proxy server is required to perform the requested operation.
            /// </summary>
            ProxyRequired               = 12211,
            /// <summary>
            /// A proxy server has denied the login request.
            /// </summary>
            InvalidProxyLogin           = 12212,
            /// <summary>
            /// The client was unable to resynchronize the connection with a
            /// proxy server.
            /// </summary>
            ProxyResyncFailed           = 12213,
            /// <summary>
            /// The command is invalid or is not supported.
            /// </summary>
            InvalidCommand              = 12214,
            /// <summary>
            /// The command parameters are invalid.
            /// </summary>
            InvalidCommandParameter     = 12215,
            /// <summary>
            /// The commands were received in an unexpected sequence.
            /// </summary>
            InvalidCommandSequence      = 12216,
            /// <summary>
            /// The specified command is not implemented.
            /// </summary>
            CommandNotImplemented       = 12217,
            /// <summary>
            /// The command is not authorized for the current user.
            /// </summary>
            CommandNotAuthorized        = 12218,
            /// <summary>
            /// The command has been aborted.
            /// </summary>
            CommandAborted              = 12219,
            /// <summary>
            /// The specified option is not supported.
            /// </summary>
            OptionNotSupported          = 12220,
            /// <summary>
            /// The command sequence completed without errors, however, the request has
            /// not been completed.
            /// </summary>
            RequestNotCompleted         = 12221,
            /// <summary>
            /// Invalid username.  The username is not known to the system, or not
            /// in a recognized format.
            /// </summary>
            InvalidUserName             = 12222,
            /// <summary>
            /// The password that was provided by the user is incorrect.
            /// </summary>
            InvalidPassword             = 12223,
            /// <summary>
            /// The account is invalid.
            /// </summary>
            InvalidAccount              = 12224,
            /// <summary>
            /// An account name is required.
            /// </summary>
            AccountRequired             = 12225,
            /// <summary>
            /// The requested authentication type is not correct.
            /// </summary>
            InvalidAuthenticationType   = 12226,
            /// <summary>
            /// Authentication is required.
            /// </summary>
            AuthenticationRequired      = 12227,
            /// <summary>
            /// Proxy authentication is required.
            /// </summary>
            ProxyAuthenticationRequired = 12228,
            /// <summary>
            /// The client has already been authenticated.
            /// </summary>
            AlreadyAuthenticated        = 12229,
            /// <summary>
            /// Authentication has failed.
            /// </summary>
            AuthenticationFailed        = 12230,
            /// <summary>
            /// The network adapter configuration has changed.
            /// </summary>
            NetworkAdapter              = 12251,
            /// <summary>
            /// The requested DNS record type is invalid.
            /// </summary>
            InvalidRecordType           = 12252,
            /// <summary>
            /// The domain name is invalid.
            /// </summary>
            InvalidRecordName           = 12253,
            /// <summary>
            /// The DNS record data is invalid.
            /// </summary>
            InvalidRecordData           = 12254,
            /// <summary>
            /// The connection is already open.
            /// </summary>
            ConnectionOpen              = 12255,
            /// <summary>
            /// The connection is already closed.
            /// </summary>
            ConnectionClosed            = 12256,
            /// <summary>
            /// The passive port is unavailable.
            /// </summary>
            ConnectionPassive           = 12257,
            /// <summary>
            /// The connection could not be established.
            /// </summary>
            ConnectionFailed            = 12258,
            /// <summary>
            /// The security protocol specified is invalid or not supported.
            /// </summary>
            InvalidSecurityLevel        = 12259,
            /// <summary>
            /// The connection requires the same TLS session to be reused for the data
            /// channel that was used to secure the control channel.
            /// </summary>
            CachedTlsRequired           = 12260,
            /// <summary>
            /// Data can only be read from the resource.
            /// </summary>
            DataReadOnly                = 12261,
            /// <summary>
            /// Data can only be written to the resource.
            /// </summary>
            DataWriteOnly               = 12262,
            /// <summary>
            /// The end of the data has been reached.
            /// </summary>
            EndOfData                   = 12263,
            /// <summary>
            /// The file is temporarily unavailable.
            /// </summary>
            RemoteFileUnavailable       = 12264,
            /// <summary>
            /// Insufficient storage is available to complete the requested operation.
            /// </summary>
            InsufficientStorage         = 12265,
            /// <summary>
            /// An attempt to allocate storage for the file failed.
            /// </summary>
            StorageAllocation           = 12266,
            /// <summary>
            /// The specified directory already exists.
            /// </summary>
            DirectoryExists             = 12267,
            /// <summary>
            /// The directory contains no entries.
            /// </summary>
            DirectoryEmpty              = 12268,
            /// <summary>
            /// The end of the directory has been reached.
            /// </summary>
            EndOfDirectory              = 12269,
            /// <summary>
            /// The format of the directory entries could not be determined.
            /// </summary>
            UnknownDirectoryFormat      = 12270,
            /// <summary>
            /// The resource identifier is invalid.
            /// </summary>
            InvalidResource             = 12271,
            /// <summary>
            /// The resource has been redirected to a new location.
            /// </summary>
            ResourceRedirected          = 12272,
            /// <summary>
            /// The request for the resource has been restricted.
            /// </summary>
            ResourceRestricted          = 12273,
            /// <summary>
            /// The resource has not been modified.
            /// </summary>
            ResourceNotModified         = 12274,
            /// <summary>
            /// The requested resource could not be found.
            /// </summary>
            ResourceNotFound            = 12275,
            /// <summary>
            /// There is a conflict with the current state of the requested resource.
            /// </summary>
            ResourceConflict            = 12276,
            /// <summary>
            /// The resource has been removed and is no longer available.
            /// </summary>
            ResourceRemoved             = 12277,
            /// <summary>
            /// The maximum number of connections have been made to the server.
            /// </summary>
            MaximumConnections          = 12337,
            /// <summary>
            /// Unable to create a new thread for the listening server.
            /// </summary>
            ThreadCreationFailed        = 12338,
            /// <summary>
            /// The thread handle is invalid.
            /// </summary>
            InvalidThreadHandle         = 12339,
            /// <summary>
            /// The thread has been terminated.
            /// </summary>
            ThreadTerminated            = 12340,
            /// <summary>
            /// The server was unable to obtain an exclusive lock.
            /// </summary>
            ThreadDeadlock              = 12341,
            /// <summary>
            /// The server could not find a matching client identifier.
            /// </summary>
            InvalidClientMoniker        = 12342,
            /// <summary>
            /// The server already has a client with the specified identifier.
            /// </summary>
            ClientMonikerExists         = 12343,
            /// <summary>
            /// The server is inactive.
            /// </summary>
            ServerInactive              = 12344,
            /// <summary>
            /// The server has been suspended.
            /// </summary>
            ServerSuspended             = 12345,
            /// <summary>
            /// The server configuration is invalid.
            /// </summary>
            InvalidConfiguration        = 12379,
            /// <summary>
            /// The server is already active.
            /// </summary>
            ServerActive                = 12380,
            /// <summary>
            /// A connection to the server port already exists.
            /// </summary>
            ServerPortBound             = 12381,
            /// <summary>
            /// The network session is invalid.
            /// </summary>
            InvalidClientSession        = 12382,
            /// <summary>
            /// The client has not been identified.
            /// </summary>
            ClientNotIdentified         = 12383,
            /// <summary>
            /// The authentication is either invalid or completed.
            /// </summary>
            InvalidClientState          = 12384,
            /// <summary>
            /// The resulting code is invalid.
            /// </summary>
            InvalidResultCode           = 12385,
            /// <summary>
            /// A command was not received from the client.
            /// </summary>
            CommandRequired             = 12386,
            /// <summary>
            /// The command has been disabled.
            /// </summary>
            CommandDisabled             = 12387,
            /// <summary>
            /// The command was received out of sequence.
            /// </summary>
            CommandSequence             = 12388,
            /// <summary>
            /// The command must be completed before continuing.
            /// </summary>
            CommandCompleted            = 12389,
            /// <summary>
            /// The command has no associated program name.
            /// </summary>
            InvalidProgramName          = 12390,
            /// <summary>
            /// The protocol header is invalid.
            /// </summary>
            InvalidRequestHeader        = 12391,
            /// <summary>
            /// The server contains no matching virtual hosts.
            /// </summary>
            InvalidVirtualHost          = 12392,
            /// <summary>
            /// A resource is required to support the virtual host.
            /// </summary>
            VirtualHostNotFound         = 12393,
            /// <summary>
            /// The server has reached its virtual host limit.
            /// </summary>
            TooManyVirtualHosts         = 12394,
            /// <summary>
            /// The server contains no matching virtual paths.
            /// </summary>
            InvalidVirtualPath          = 12395,
            /// <summary>
            /// A resource is required to support the virtual path.
            /// </summary>
            VirtualPathNotFound         = 12396,
            /// <summary>
            /// The server has reached its virtual path limit.
            /// </summary>
            TooManyVirtualPaths         = 12397,
            /// <summary>
            /// The obsolete lower-case names repeat the values of the current names, so code built
            /// against either name converts to the same number.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNone                   = 0,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNotHandleOwner         = 10001,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotFound           = 10002,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorFileNotCreated         = 10003,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationCanceled      = 10004,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileType        = 10005,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidDevice          = 10006,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyParameters      = 10007,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileName        = 10008,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFileHandle      = 10009,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorFileReadFailed         = 10010,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorFileWriteFailed        = 10011,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfMemory            = 10012,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAccessDenied           = 10013,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidParameter       = 10014,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardUnavailable   = 10015,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorClipboardEmpty         = 10016,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorFileEmpty              = 10017,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorFileExists             = 10018,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfFile              = 10019,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorDeviceNotFound         = 10020,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryNotFound      = 10021,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidBuffer          = 10022,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferTooSmall         = 10023,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNoHandles              = 10024,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationWouldBlock    = 10035,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationInProgress    = 10036,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyInProgress      = 10037,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHandle          = 10038,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAddress         = 10039,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSize            = 10040,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocol        = 10041,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotAvailable   = 10042,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotSupported   = 10043,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorSocketNotSupported     = 10044,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidOption          = 10045,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolFamily         = 10046,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolAddress        = 10047,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressInUse           = 10048,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressUnavailable     = 10049,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnavailable     = 10050,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnreachable     = 10051,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkReset           = 10052,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionAborted      = 10053,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionReset        = 10054,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfBuffers           = 10055,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyConnected       = 10056,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNotConnected           = 10057,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionShutdown     = 10058,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationTimeout       = 10060,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionRefused      = 10061,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnavailable        = 10064,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnreachable        = 10065,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyProcesses       = 10067,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyThreads         = 10069,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManySessions        = 10070,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInternalFailure        = 10082,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotReady        = 10091,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVersion         = 10092,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotInitialized  = 10093,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteShutdown         = 10101,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostName        = 11001,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotFound       = 11002,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameRefused        = 11003,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotResolved    = 11004,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidLicense         = 12001,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProductNotLicensed     = 12002,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNotImplemented         = 12003,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownLocalhost       = 12004,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostAddress     = 12005,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServicePort     = 12006,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceName     = 12007,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidEventId         = 12008,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotBlocking   = 12009,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityNotInitialized = 12101,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityContext        = 12102,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCredentials    = 12103,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCertificate    = 12104,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityDecryption     = 12105,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityEncryption     = 12106,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotSupported  = 12201,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocolVersion = 12202,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNoServerResponse       = 12203,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServerResponse  = 12204,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorUnexpectedServerResponse = 12205,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServerTransactionFailed = 12206,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceUnavailable     = 12207,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceNotReady        = 12208,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServerResyncFailed     = 12209,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyType       = 12210,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyRequired          = 12211,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyLogin      = 12212,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyResyncFailed      = 12213,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommand         = 12214,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandParameter = 12215,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommandSequence = 12216,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotImplemented  = 12217,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandNotAuthorized   = 12218,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandAborted         = 12219,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorOptionNotSupported     = 12220,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestNotCompleted    = 12221,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidUserName        = 12222,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPassword        = 12223,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAccount         = 12224,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAccountRequired        = 12225,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAuthenticationType = 12226,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationRequired = 12227,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyAuthenticationRequired = 12228,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyAuthenticated   = 12229,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationFailed   = 12230,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkAdapter         = 12251,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidRecordType      = 12252,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidRecordName      = 12253,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidRecordData      = 12254,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionOpen         = 12255,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionClosed       = 12256,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionPassive      = 12257,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionFailed       = 12258,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSecurityLevel   = 12259,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCachedTlsRequired      = 12260,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorDataReadOnly           = 12261,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorDataWriteOnly          = 12262,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfData              = 12263,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteFileUnavailable  = 12264,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInsufficientStorage    = 12265,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorStorageAllocation      = 12266,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryExists        = 12267,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorDirectoryEmpty         = 12268,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorEndOfDirectory         = 12269,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownDirectoryFormat = 12270,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResource        = 12271,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRedirected     = 12272,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRestricted     = 12273,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotModified    = 12274,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceNotFound       = 12275,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceConflict       = 12276,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorResourceRemoved        = 12277,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorMaximumConnections     = 12337,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorThreadCreationFailed   = 12338,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidThreadHandle    = 12339,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorThreadTerminated       = 12340,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorThreadDeadlock         = 12341,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientMoniker   = 12342,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorClientMonikerExists    = 12343,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServerInactive         = 12344,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServerSuspended        = 12345,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidConfiguration   = 12379,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServerActive           = 12380,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorServerPortBound        = 12381,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientSession   = 12382,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorClientNotIdentified    = 12383,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidClientState     = 12384,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidResultCode      = 12385,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandRequired        = 12386,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandDisabled        = 12387,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandSequence        = 12388,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorCommandCompleted       = 12389,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProgramName     = 12390,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidRequestHeader   = 12391,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVirtualHost     = 12392,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorVirtualHostNotFound    = 12393,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyVirtualHosts    = 12394,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVirtualPath     = 12395,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorVirtualPathNotFound    = 12396,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyVirtualPaths    = 12397
        }

        /// <summary>
        /// Security protocols supported by the server.
        /// </summary>
        [FlagsAttribute()]
        public enum SecurityProtocols
        {
            /// <summary>
            /// Do not use a secure connection.
            /// </summary>
            None                    = 0,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            Ssl2                    = 0x00000001,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            Ssl3                    = 0x00000002,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            Tls10                   = 0x00000004,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            Tls11                   = 0x00000008,
            /// <summary>
            /// Use the TLS 1.2 protocol when establishing the security context.
            /// </summary>
            Tls12                   = 0x00000010,
            /// <summary>
            /// Use the TLS 1.3 protocol when establishing the security context.
            /// </summary>
            Tls13                   = 0x00000020,
            /// <summary>
            /// The best-fit algorithm should be used when establishing a secure connection
            /// with a security protocol that is supported.
            /// </summary>
            Default                 = Tls12 | Tls13,
            /// <summary>
            /// The server will negotiate a secure connection with the client using the most
            /// appropriate protocol.
            /// </summary>
            Unknown                 = 0x00001000,
            /// <summary>
            /// Do not use a secure connection.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolNone            = 0,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL2            = 0x00000001,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL3            = 0x00000002,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS10           = 0x00000004,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS11           = 0x00000008,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS12           = 0x00000010,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS13           = 0x00000020,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL             = 0x00000003,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS             = 0x0000003C,
            /// <summary>
            /// Obsolete.  Use the TLS 1.2 or TLS 1.3 protocols instead.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS1            = 0x0000003C,
            /// <summary>
            /// The best-fit algorithm should be used when establishing a secure connection.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolDefault         = 0x00000030,
            /// <summary>
            /// The server will negotiate a secure connection with the client using the most
            /// appropriate protocol.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            protocolUnknown         = 0x00001000
        }

        /// <summary>
        /// Server configuration options.
        /// </summary>
        [FlagsAttribute()]
        public enum ServerOptions
        {
            /// <summary>
            /// No additional options.
            /// </summary>
            None                    = 0x00000000,
            /// <summary>
            /// Multi-user server.
            /// </summary>
            MultiUser               = 0x00000001,
            /// <summary>
            /// Restricted server.
            /// </summary>
            Restricted              = 0x00000002,
            /// <summary>
            /// Local users.
            /// </summary>
            LocalUser               = 0x00000004,
            /// <summary>
            /// Anonymous access.
            /// </summary>
            Anonymous               = 0x00000008,
            /// <summary>
            /// Read-only files.
            /// </summary>
            ReadOnly                = 0x00000010,
            /// <summary>
            /// Local server time.
            /// </summary>
            LocalTime               = 0x00000020,
            /// <summary>
            /// File locks.
            /// </summary>
            LockFiles               = 0x00000040,
            /// <summary>
            /// Hidden files.
            /// </summary>
            HiddenFiles             = 0x00000080,
            /// <summary>
            /// UNIX mode.
            /// </summary>
            UnixMode                = 0x00000100,
            /// <summary>
            /// External server.
            /// </summary>
            External                = 0x00000200,
            /// <summary>
            /// Secure (explicit or implicit TLS).
            /// </summary>
            Secure                  = 0x00001000,
            /// <summary>
            /// Explicit TLS.
            /// </summary>
            ExplicitTls             = 0x00002000,
            /// <summary>
            /// Implicit TLS.
            /// </summary>
            ImplicitTls             = 0x00004000,
            /// <summary>
            /// Fallback TLS.
            /// </summary>
            SecureFallback          = 0x00008000,
            /// <summary>
            /// Obsolete aliases kept at the same bit values as the current option names.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionNone              = 0x00000000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionMultiUser         = 0x00000001,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionRestricted        = 0x00000002,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionLocalUser         = 0x00000004,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionAnonymous         = 0x00000008,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionReadOnly          = 0x00000010,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionLocalTime         = 0x00000020,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionLockFiles         = 0x00000040,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionHiddenFiles       = 0x00000080,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionUnixMode          = 0x00000100,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionExternal          = 0x00000200,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionSecure            = 0x00001000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionExplicitSSL       = 0x00002000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionImplicitSSL       = 0x00004000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            optionSecureFallback    = 0x00008000
        }

        /// <summary>
        /// Server priorities.
        /// </summary>
        [FlagsAttribute()]
        public enum ServerPriority
        {
            /// <summary>
            /// The server priority should match the current priority.
            /// </summary>
            Background              = 0,
            /// <summary>
            /// The server should run at resources allowing.
            /// </summary>
            Low                     = 1,
            /// <summary>
            /// The server should run normally.
            /// </summary>
            Normal                  = 2,
            /// <summary>
            /// The server should run at above normal.
            /// </summary>
            High                    = 3,
            /// <summary>
            /// The server should run as high as is feasible.
            /// </summary>
            Critical                = 4,
            /// <summary>
            /// The priority assigned to the server is invalid.
            /// </summary>
            Invalid                 = (-1),
            /// <summary>
            /// The server should run at the default priority.
            /// </summary>
            Default                 = Normal,
            /// <summary>
            /// The server should run as low as is feasible.
            /// </summary>
            Lowest                  = Background,
            /// <summary>
            /// The server should run as high as is feasible.
            /// </summary>
            Highest                 = Critical,
            /// <summary>
            /// The server priority should match the current priority.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityBackground      = 0,
            /// <summary>
            /// The server should run at resources allowing.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityLow             = 1,
            /// <summary>
            /// The server should run normally.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityNormal          = 2,
            /// <summary>
            /// The server should run at above normal.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityHigh            = 3,
            /// <summary>
            /// The server should run as high as is feasible.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityCritical        = 4,
            /// <summary>
            /// The priority assigned to the server instance is invalid.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityInvalid         = (-1),
            /// <summary>
            /// The server should run at the default priority.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityDefault         = Normal,
            /// <summary>
            /// The server should run as low as is feasible.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityLowest          = Background,
            /// <summary>
            /// The server should run as high as is feasible.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            priorityHighest         = Critical
        }

        /// <summary>
        /// User access privileges.
        /// </summary>
        [FlagsAttribute()]
        public enum UserAccess
        {
            /// <summary>
            /// Disable all access to the resource.
            /// </summary>
            None                    = 0x00000000,
            /// <summary>
            /// Enable all resource operations for the user.
            /// </summary>
            All                     = 0x0000FFFF,
            /// <summary>
            /// Enable reading data from the resource.
            /// </summary>
            Read                    = 0x00000001,
            /// <summary>
            /// Enable writing data to the resource; this option does not 
            /// include the ability to append data to the resource.
            /// </summary>
            Write                   = 0x00000002,
            /// <summary>
            /// Enable the ability to append data to the resource.
            /// </summary>
            Append                  = 0x00000004,
            /// <summary>
            /// Enable listing the contents of the resource.  If the resource is
            /// a directory, this enables the user to list its contents.  
            /// </summary>
            List                    = 0x00000008,
            /// <summary>
            /// Enable modifying the status of the resource.  This option is
            /// used to determine if the user is permitted to change information
            /// about a resource, such as file attributes or timestamps.
            /// </summary>
            Modify                  = 0x00000010,
            /// <summary>
            /// Enable the ability to rename the resource.
            /// </summary>
            Rename                  = 0x00000020,
            /// <summary>
            /// Enable the ability to delete the resource.
            /// </summary>
            Delete                  = 0x00000040,
            /// <summary>
            /// Enable the ability to change the current working directory.
            /// </summary>
            Chdir                   = 0x00000080,
            /// <summary>
            /// Enable the ability to create a directory.
            /// </summary>
            Mkdir                   = 0x00000100,
            /// <summary>
            /// Enable the ability to remove a directory.
            /// </summary>
            Rmdir                   = 0x00000200,
            /// <summary>
            /// Enable the ability to specify the maximum idle time.
            /// </summary>
            Idle                    = 0x00000400,
            /// <summary>
            /// Enable the ability to run external programs.
            /// </summary>
            Execute                 = 0x00000800,
            /// <summary>
            /// Enable restricted access to the resource.
            /// </summary>
            Restricted              = 0x00100000,
            /// <summary>
            /// Enable anonymous access to the resource.
            /// </summary>
            Anonymous               = 0x00200000,
            /// <summary>
            /// Enable default user access to the resource.
            /// </summary>
            Default                 = 0x00800000,
            /// <summary>
            /// Obsolete aliases with the same bits as the current access names. All covers only the
            /// low 16 bits, not Restricted, Anonymous or Default.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessNone              = 0x00000000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessAll               = 0x0000FFFF,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessRead              = 0x00000001,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessWrite             = 0x00000002,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessAppend            = 0x00000004,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessList              = 0x00000008,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessModify            = 0x00000010,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessRename            = 0x00000020,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessDelete            = 0x00000040,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessChdir             = 0x00000080,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessMkdir             = 0x00000100,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessRmdir             = 0x00000200,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessIdle              = 0x00000400,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessExecute           = 0x00000800,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessRestricted        = 0x00100000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessAnonymous         = 0x00200000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            accessDefault           = 0x00800000
        }

        /// <summary>
        /// Log file format.
        /// </summary>
        public enum FormatType
        {
            /// <summary>
            /// No transfer operation logging is performed.
            /// </summary>
            None                    = 0,
            /// <summary>
            /// Each transfer operation generates a single log entry in the Common Log File format.
            /// </summary>
            Common                  = 1,
            /// <summary>
            /// Each transfer operation generates a single log entry in the NCSA Extended Log Format.
            /// </summary>
            Extended                = 2,
            /// <summary>
            /// No transfer operation logging is performed.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            formatNone              = 0,
            /// <summary>
            /// Each transfer operation generates a single log entry in the Common Log File format.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            formatCommon            = 1,
            /// <summary>
            /// Each transfer operation generates a single log entry in the NCSA Extended Log Format.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            formatExtended          = 2
        }

        /// <summary>
        /// Trace options.
        /// </summary>
        [FlagsAttribute()]
        public enum TraceOptions
        {
            /// <summary>
            /// Include informational messages like function parameters and returns value.
            /// </summary>
            Info                    = 0x00000000,
            /// <summary>
            /// Include error messages indicating an API has returned a failure value.
            /// </summary>
            Error                   = 0x00000001,
            /// <summary>
            /// Include warning messages that may indicate problems using the API.
            /// </summary>
            Warning                 = 0x00000002,
            /// <summary>
            /// Include a hex dump of any data that is sent or received.
            /// </summary>
            HexDump                 = 0x00000004,
            /// <summary>
            /// Truncate timestamp values in the log file to the nearest millisecond.
            /// </summary>
            Truncate                = 0x00000008,
            /// <summary>
            /// Include process and thread identifiers in the log file.
            /// </summary>
            Process                 = 0x00001000,
            /// <summary>
            /// Include hex dumps and process identifiers in the trace output.  This is
            /// the default trace option.
            /// </summary>
            Default                 = (HexDump | Process),
            /// <summary>
            /// Obsolete aliases for the trace options. They are kept only so older code still
            /// builds.
            /// </summary>
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            traceInfo               = 0x00000000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            traceError              = 0x00000001,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            traceWarning            = 0x00000002,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            traceHexDump            = 0x00000004,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            traceTruncate           = 0x00000004,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            traceProcess            = 0x00001000,
            [Obsolete][EditorBrowsable(EditorBrowsableState.Never)]
            traceDefault            = 0x00000004
        }

        /// <summary>
        /// The signature must match the library's callback exactly. Passing an instance of it needs
        /// m_eventHandler to stay referenced.
        /// </summary>
        private delegate void FtpServerEventDelegate(IntPtr hServer, uint nClientId, uint nEventId, uint dwError, IntPtr dwParam);

        /// <summary>
        /// Local network address array.
        /// </summary>
        public class AdapterAddressArray
        {
            /// <summary>
            /// Refers back to the owning server, whose cached adapter list is read.
            /// </summary>
            private FtpServer server;

            internal AdapterAddressArray(FtpServer o)
            {
                server = o;
            }

            public string this[int index]
            {
                get
                {
                    // Enumerates, or reuses the cached list, before the bounds check, so Count and
                    // the indexer always agree.
                    server.EnumNetworkAdapters();
                    // Throws IndexOutOfRangeException for a negative index or one at or past the
                    // current count.
                    if (index < 0 || index >= server.m_nAdapterCount)
                        throw new IndexOutOfRangeException();
                    return server.m_strAdapterList[index];
                }
            }

            public int Count
            {
                get
                {
                    // Uses the same cached enumeration as the indexer. It may throw if the library
                    // reports a critical error.
                    return server.EnumNetworkAdapters();
                }
            }
        }

        /// <summary>
        /// The OnAuthenticate event provides the client's authentication credentials.
        /// </summary>
        /// This event permits the server to decide if the client can be authenticated
        /// before it is allowed to login.  This gives the server the ability to use
        /// external devices or methods to authenticate the client.
        public class AuthenticateEventArgs : EventArgs
        {
            /// <summary>
            /// Filled only by FtpServerEventHandler. Strings start empty so the properties never
            /// return null before they are set.
            /// </summary>
            internal uint m_nClientId;
            internal string m_strHostName = String.Empty;
            internal string m_strPassword = String.Empty;
            internal string m_strUserName = String.Empty;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which identifies the host name provided by the client.
            /// </summary>
            public string HostName
            {
                get { return m_strHostName; }
            }

            /// <summary>
            /// A value which identifies the password provided by the client.
            /// </summary>
            public string Password
            {
                get { return m_strPassword; }
            }

            /// <summary>
            /// A value which identifies the user name supplied by the client.
            /// </summary>
            public string UserName
            {
                get { return m_strUserName; }
            }
        }

        public delegate void OnAuthenticateEventHandler(object sender, AuthenticateEventArgs e);
        /// <summary>
        /// The OnCommand event is generated on the server when a command has been received.
        /// </summary>
        /// This event provides the server application with the ability to query the command
        /// name and parameters that have been sent by the client.  This event may occur when
        /// there are special command-specific events which are also occurring.
        public class CommandEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strCommand = String.Empty;
            internal string m_strParameters = String.Empty;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which identifies the command sent by the client.
            /// </summary>
            public string Command
            {
                get { return m_strCommand; }
            }

            /// <summary>
            /// A value which identifies the command arguments sent by the client.
            /// </summary>
            public string Parameters
            {
                get { return m_strParameters; }
            }
        }

        public delegate void OnCommandEventHandler(object sender, CommandEventArgs e);
        /// <summary>
        /// The OnConnect event is generated on the server when a client connects.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of active connections.
        public class ConnectEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strAddress = String.Empty;

            /// <summary>
            /// The remote IP address of the client connection.
            /// </summary>
            public string ClientAddress
            {
                get { return m_strAddress; }
            }

            /// <summary>
            /// An integer which uniquely identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }
        }

        public delegate void OnConnectEventHandler(object sender, ConnectEventArgs e);
        /// <summary>
        /// The OnDisconnect event is generated on the server when a client disconnects.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of active connections.
        public class DisconnectEventArgs : EventArgs
        {
            internal uint m_nClientId;
            /// <summary>
            /// An integer which uniquely identifies the disconnected client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }
        }

        public delegate void OnDisconnectEventHandler(object sender, DisconnectEventArgs e);
        /// <summary>
        /// The OnDownload event is generated on the server after a client has downloaded a file from the server.
        /// </summary>
        /// This event provides the server application with the ability processing the file that was downloaded.
        public class DownloadEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strFileName = String.Empty;
            internal ulong m_ulFileSize;

            /// <summary>
            /// An integer which uniquely identifies the client connection that requested the file transfer.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// Specifies the name of the file that has been downloaded.
            /// </summary>
            public string FileName
            {
                get { return m_strFileName; }
            }

            /// <summary>
            /// Specifies the number of bytes that have been downloaded.
            /// </summary>
            public long FileSize
            {
                get { return (long)m_ulFileSize; }
            }
        }

        public delegate void OnDownloadEventHandler(object sender, DownloadEventArgs e);
        /// <summary>
        /// The OnError event is generated on the server when a socket error is reported by the remote system.
        /// </summary>
        /// This event provides the server application with the ability to handled errors
        /// that occur and display debugging information.
        public class ErrorEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal uint m_dwErrorCode;
            internal string m_strDescription = String.Empty;
            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// The error condition that has occurred.
            /// /see cref="ErrorCode" for a complete list.
            /// </summary>
            public ErrorCode Error
            {
                // The facility bits are masked off so the value matches the ErrorCode members. For
                // example 0x80043038 becomes 12344, ServerInactive.
                get { return (ErrorCode)(m_dwErrorCode & 0xffff); }
            }

            /// <summary>
            /// Specifies a complete description of the error that has occurred.
            /// </summary>
            public string Description
            {
                get { return m_strDescription; }
            }
        }

        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);
        /// <summary>
        /// The OnExecute event is generated on the server after a client has requested the server execute a program.
        /// </summary>
        /// This event provides the server application with the ability to determine the
        /// name of the program that was requested and the exit code.
        public class ExecuteEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strProgram = String.Empty;
            internal string m_strOutput = String.Empty;
            internal uint m_dwExitCode;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// Specifies the exit code provided by the program.
            /// </summary>
            public int ExitCode
            {
                get { return (int)m_dwExitCode; }
            }

            /// <summary>
            /// Specifies the name of the program that was executed.
            /// </summary>
            public string Program
            {
                get { return m_strProgram; }
            }

            /// <summary>
            /// Specifies a string containing information provided by the program.
            /// </summary>
            public string Output
            {
                get { return m_strOutput; }
            }
        }

        public delegate void OnExecuteEventHandler(object sender, ExecuteEventArgs e);
        /// <summary>
        /// The OnLogin event is generated on the server after a client has successfully logged in.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of authenticated users and
        /// to tell when a user has successfully logged in.
        public class LoginEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strUserName = String.Empty;
            internal string m_strDirectory = String.Empty;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which indicates the current working directory for the user.
            /// </summary>
            public string Directory
            {
                get { return m_strDirectory; }
            }

            /// <summary>
            /// A value which identifies the current user.
            /// </summary>
            public string UserName
            {
                get { return m_strUserName; }
            }
        }

        public delegate void OnLoginEventHandler(object sender, LoginEventArgs e);
        /// <summary>
        /// The OnLogout event is generated on the server after a client has successfully logged out.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of authenticated users and
        /// to tell when a user has logged out.
        public class LogoutEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strUserName = String.Empty;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which identifies the current user.
            /// </summary>
            public string UserName
            {
                get { return m_strUserName; }
            }
        }

        public delegate void OnLogoutEventHandler(object sender, LogoutEventArgs e);
        /// <summary>
        /// The OnResult event is generated after a client has sent a command to the server.
        /// </summary>
        /// This event occurs after the server has processed the command, and the command
        /// result code had been returned to the client.
        public class ResultEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strCommand = String.Empty;
            internal int m_nResultCode;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// A value which identifies the command sent by the client.
            /// </summary>
            public string Command
            {
                get { return m_strCommand; }
            }

            /// <summary>
            /// The result code returned by the server for the command.
            /// </summary>
            public int ResultCode
            {
                get { return m_nResultCode; }
            }
        }

        public delegate void OnResultEventHandler(object sender, ResultEventArgs e);
        /// <summary>
        /// The OnTimeout event is generated on the server after a client has exceeded the inactivity timeout.
        /// </summary>
        /// This event fires when the server has determined that a connected client has not
        /// sent a command during the inactivity timeout period.
        public class TimeoutEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal uint m_nElapsed;

            /// <summary>
            /// An integer which identifies the client connection.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// The number of seconds that the client has been idle.
            /// </summary>
            public int Elapsed
            {
                get { return (int)m_nElapsed; }
            }
        }

        public delegate void OnTimeoutEventHandler(object sender, TimeoutEventArgs e);
        /// <summary>
        /// The OnUpload event is generated on the server after a client has uploaded the file to the server.
        /// </summary>
        /// This event provides the server application with the ability processing the file that was uploaded.
        public class UploadEventArgs : EventArgs
        {
            internal uint m_nClientId;
            internal string m_strFileName = String.Empty;
            internal ulong m_ulFileSize;

            /// <summary>
            /// An integer which uniquely identifies the client connection that requested the file transfer.
            /// </summary>
            public int ClientId
            {
                get { return (int)m_nClientId; }
            }

            /// <summary>
            /// Specifies the name of the file that has been uploaded.
            /// </summary>
            public string FileName
            {
                get { return m_strFileName; }
            }

            /// <summary>
            /// Specifies the number of bytes that have been uploaded.
            /// </summary>
            public long FileSize
            {
                get { return (long)m_ulFileSize; }
            }
        }

        public delegate void OnUploadEventHandler(object sender, UploadEventArgs e);

        /// <summary>
        /// Specifies the runtime license key for the component.  This attribute is
        /// specified at the assembly level.
        /// </summary>
        /// <example>
        /// The following example demonstrates how to specify a runtime license
        /// for managed applications using the FTP server component:
        /// <code>
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Reflection;
        /// using System.Runtime.InteropServices;
        ///
        /// using ValnoVan;
        ///
        /// [assembly: FtpServer.RuntimeLicense("1234567890ABCDEFGHIJKL")]
        /// </code>
        /// </example>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
        public class RuntimeLicenseAttribute : System.Attribute
        {
            private string m_strLicenseKey = String.Empty;

            /// <summary>
            /// Constructor for the RuntimeLicense attribute.  The license key
            /// assigned to this component is specified as an assembly level
            /// attribute which can be added to the AssemblyInfo.cs source file.
            /// </summary>
            /// <param name="licenseKey">The license key assigned to the component.</param>
            public RuntimeLicenseAttribute(string licenseKey)
            {
                // A null key stays empty. Other keys are trimmed so stray whitespace in the
                // attribute does not fail validation.
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            /// <summary>
            /// Should be specified as an assembly level attribute which is added to
            /// the AssemblyInfo.cs source file.
            /// </summary>
            public string LicenseKey
            {
                set 
                {
                    // Null is stored as empty, so LicenseKey never returns null.
                    if (value == null)
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                }

                get { return m_strLicenseKey; }
            }
        }

        /// <summary>
        /// Both handles start at their invalid values, which every active check in this class
        /// compares against.
        /// </summary>
        private IntPtr m_hServer = new IntPtr(invalidServer);
        private IntPtr m_hWnd = new IntPtr(invalidWindow);
        private bool m_bDisposed;
        private bool m_bInitialized;
        private bool m_bThrowError;
        private bool m_bTrace;
        private int m_nAdapterCount;
        private int m_nAddressFamily;
        private int m_nClientCount;
        private uint m_dwLastError;
        private int m_nLogFormat;
        private int m_nLogLevel;
        private int m_nMaxGuests;
        private uint m_dwOptions;
        private uint m_dwStackSize;
        private uint m_dwTraceFlags;
        /// <summary>
        /// Fixed to maxAdapters (64) slots, matching the 64 addresses asked for in
        /// EnumNetworkAdapters.
        /// </summary>
        private string[] m_strAdapterList = new string[maxAdapters];
        private int m_nAuthFail = defAuthFail;
        private int m_nAuthTime = defAuthTime;
        private string m_strCertName = String.Empty;
        private string m_strCertPassword = String.Empty;
        private string m_strCertStore = String.Empty;
        private string m_strCertUser = String.Empty;
        /// <summary>
        /// Sized and filled by EnumServerClients. It holds one slot beyond the client count.
        /// </summary>
        private uint[] m_nClientList = new uint[0];
        private string m_strDirectory = String.Empty;
        private int m_nExecTime = defExecTime;
        private string m_strExternalAddress = String.Empty;
        private string m_strIdentity = String.Empty;
        private int m_nIdleTime = defIdleTime;
        private string m_strLastError = String.Empty;
        private string m_strLogFile = String.Empty;
        private int m_nMaxClients = defMaxClients;
        private int m_nMaxPort = defMaxPort;
        private int m_nMinPort = defMinPort;
        private int m_nPriority = ftpPriorityDefault;
        private string m_strServerAddress = String.Empty;
        private string m_strServerName = String.Empty;
        private int m_nServerPort = ftpPortDefault;
        private string m_strServerUuid = String.Empty;
        private string m_strTraceFile = String.Empty;
        private string m_strVersion = String.Empty;

        /// <summary>
        /// The list of network addresses assigned to the local system.
        /// </summary>
        public readonly AdapterAddressArray AdapterAddress;

        /// <summary>
        /// Initializes a new instance of the FtpServer class.
        /// </summary>
        public FtpServer()
        {
            m_hServer = new IntPtr(invalidServer);
            m_hWnd = new IntPtr(invalidWindow);
            // The default stack size depends on pointer size: 512 KB in a 64-bit process, 256 KB
            // in a 32-bit one.
            m_dwStackSize = (uint)((IntPtr.Size == 8) ? defStackSize64 : defStackSize32);
            m_bInitialized = false;

            AdapterAddress = new AdapterAddressArray(this);
            // GetCallingAssembly has to be called directly in this constructor to find the
            // application's RuntimeLicense attribute. Moving it into a helper would return this
            // assembly instead.
            Assembly assem = Assembly.GetCallingAssembly();

            RuntimeLicenseAttribute attr;
            attr = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(assem,
                                                typeof(RuntimeLicenseAttribute));

            String strLicenseKey = String.Empty;
            if (attr != null)
            {
                strLicenseKey = attr.LicenseKey;
                if (strLicenseKey.Length > 0)
                {
                    uint dwOptions = 0, dwExpires = 0;
                    // A key that is present but invalid throws InvalidLicense from the
                    // constructor. An empty or missing key skips validation and goes on to
                    // initialize with an empty key.
                    if (ValidateLicense(strLicenseKey, ref dwOptions, ref dwExpires) == 0)
                        RaiseError(errorFacility | (uint)ErrorCode.InvalidLicense);
                }
            }

            // A failed initialization does not throw here. It only leaves IsInitialized false, and
            // Initialize can be called later to retry.
            if (FtpInitializeServerClass(strLicenseKey, 0) != 0)
                m_bInitialized = true;
        }

        /// <summary>
        /// The FtpServer class destructor.
        /// </summary>
        ~FtpServer()
        {
            // Finalizer path: managed event delegates are left alone and only native resources are
            // released.
            Dispose(false);
        }

        /// <summary>
        /// Internal method that stops the server and releases the resources used by the component.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // The delegate is cleared before the disposed check, so a repeated Dispose(true) still
            // drops the reference. A local copy keeps it alive until the server has stopped.
            FtpServerEventDelegate eventHandler = m_eventHandler;
            if (disposing)
            {
                m_eventHandler = null;
            }

            // Makes Dispose safe to call more than once. Everything below runs only once.
            if (m_bDisposed)
                return;

            // If the server is active, stop the server and release the handle
            if (m_hServer != new IntPtr(invalidServer))
            {
                // The server is stopped first, before the window and the library class are
                // released, so no callback runs against a torn-down library.
                FtpServerStop(m_hServer);
                GC.KeepAlive(eventHandler);
                m_hServer = new IntPtr(invalidServer);
            }

            // If the handle to the asynchronous notification window is valid,
            // destroy the window and release the handle
            if (m_hWnd != new IntPtr(invalidWindow))
            {
                DestroyMessageWindow(m_hWnd);
                m_hWnd = new IntPtr(invalidWindow);
            }

            // If tracing is enabled, close the trace log file
            if (m_bTrace)
            {
                DisableTrace();
                m_bTrace = false;
            }

            // Called only when initialization succeeded, so each release pairs with one successful
            // FtpInitializeServerClass.
            if (m_bInitialized)
            {
                // Notify the library that references are no longer being made
                FtpUninitializeServerClass();
                m_bInitialized = false;
            }

            // Reset the last error code for this instance
            m_dwLastError = (uint)ErrorCode.None;

            // This object has been disposed
            m_bDisposed = true;
        }

        /// <summary>
        /// Releases all resources used by the component.
        /// </summary>
        public void Dispose()
        {
            // Once Dispose has run the finalizer has nothing left to do, so it is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal method which handles setting the last error code and optionally
        /// throwing an exception if the error code indicates an error occurred.
        /// </summary>
        /// <param name="dwError">Error code</param>
        /// <param name="bThrowError">If true, indicates if an exception should be thrown</param>
        /// <param name="bFireEvent">If true, indicates if the error event should be fired</param>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            // If a specific error code is not provided, get the last error
            // that occurred, otherwise use that error to report the failure
            if (dwError != (uint)ErrorCode.None)
                m_dwLastError = dwError;
            else
                m_dwLastError = FtpGetServerError(m_hServer, IntPtr.Zero, 0);

            // If the error indicates there is an invalid handle, report the error
            // using a more meaningful error message
            if (m_dwLastError == (errorFacility | (uint)ErrorCode.InvalidHandle) && m_hServer == new IntPtr(invalidServer))
                m_dwLastError = errorFacility | (uint)ErrorCode.ServerInactive;

            // If an error code is being returned, fire the error event
            if (bFireEvent && m_dwLastError != (uint)ErrorCode.None)
            {
                StringBuilder lpszDescription = new StringBuilder(256);
                GetErrorString(m_dwLastError, lpszDescription, 256);
                Fire_OnError(m_dwLastError, lpszDescription.ToString());
            }

            // If the error code indicates a failure, depending on how the
            // component has been configured, either throw an exception or
            // simply return to the caller.
            if (m_dwLastError != (uint)ErrorCode.None)
            {
                // With bThrowError false the failure is only recorded in m_dwLastError, and
                // callers detect it through their own false return value.
                if (bThrowError)
                    throw new FtpServerException((int)m_dwLastError);
            }
        }

        /// <summary>
        /// Reports through OnError and throws only if ThrowError is set. Public methods that return
        /// bool use this form.
        /// </summary>
        private void Error(uint dwError)
        {
            Error(dwError, m_bThrowError, true);
        }

        /// <summary>
        /// Internal method which reports the last error recorded for the server.
        /// </summary>
        private void Error()
        {
            uint dwError = FtpGetServerError(m_hServer, IntPtr.Zero, 0);
            Error(dwError, m_bThrowError, true);
        }

        /// <summary>
        /// Always throws, whatever ThrowError says, and never raises OnError. Property setters and
        /// getters use this form because they have no return value to carry a failure.
        /// </summary>
        private void RaiseError(uint dwError)
        {
            Error(dwError, true, false);
        }

        /// <summary>
        /// Throws with the error the library last recorded for this server handle.
        /// </summary>
        private void RaiseError()
        {
            uint dwError = FtpGetServerError(m_hServer, IntPtr.Zero, 0);
            Error(dwError, true, false);
        }

        /// <summary>
        /// Internal method used to convert UTC time values.
        /// </summary>
        /// <param name="sysTime">Pointer to a SYSTEMTIME structure.</param>
        /// <param name="dateTime">Receives the converted value.</param>
        /// <returns>True if the time value was converted to a .NET DateTime structure.</returns>
        private bool ConvertSystemTime(
            ref SystemTime sysTime,
            ref DateTime dateTime
            )
        {
            // A zero year, month or day means the library gave no date. false is returned and
            // dateTime is left unchanged.
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            // The fields are taken as they are, with no time-zone conversion. Out-of-range values
            // make the DateTime constructor throw ArgumentOutOfRangeException.
            dateTime = new DateTime(
                sysTime.wYear,
                sysTime.wMonth,
                sysTime.wDay,
                sysTime.wHour,
                sysTime.wMinute,
                sysTime.wSecond,
                sysTime.wMilliseconds
                );

            return true;
        }

        /// <summary>
        /// Internal method used to convert UTC time values to a string. If the date is
        /// not specified, the string is not changed.
        /// </summary>
        /// <param name="sysTime">Pointer to a SYSTEMTIME structure.</param>
        /// <param name="strTime">Receives the converted value.</param>
        /// <returns>True if the time value was converted to a string.</returns>
        private bool ConvertSystemTime(
            ref SystemTime sysTime,
            ref String strTime
            )
        {
            // As in the DateTime overload, an unset date leaves strTime unchanged.
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            DateTime dateTime = new DateTime(
                sysTime.wYear,
                sysTime.wMonth,
                sysTime.wDay,
                sysTime.wHour,
                sysTime.wMinute,
                sysTime.wSecond,
                sysTime.wMilliseconds
                );
            // "G" uses the current culture's general date and time format, so the text depends on
            // the thread culture.
            strTime = dateTime.ToString("G");

            return true;
        }

        private int EnumNetworkAdapters()
        {
            // The adapter list is filled once and cached. A count of zero, after a failure or when
            // no addresses were found, makes the next call enumerate again. Reset clears the
            // cache.
            if (m_nAdapterCount == 0)
            {
                IntPtr lpAdapterList;
                IntPtr lpszAdapter;

                // Allocate memory for the adapter list and call the ValnoVan
                // API to return the list of addresses assigned to local interfaces.
                // The calling process is responsible for releasing the memory that
                // the list is stored in.

                lpAdapterList = Marshal.AllocHGlobal(65 * 20);
                lpszAdapter = lpAdapterList;

                if (lpAdapterList == IntPtr.Zero)
                    return 0;

                // Call the API to enumerate the network adapters assigned to the local system
                m_nAdapterCount = InetEnumNetworkAddresses(m_nAddressFamily, lpAdapterList, maxAdapters);

                // Copy each address out of the adapter list into the array which will be
                // returned to the caller, converting each into an IP address string
                for (int i = 0; i < m_nAdapterCount; i++)
                {
                    StringBuilder lpszAddress = new StringBuilder(maxHostAddress);
                    InetFormatAddress(lpszAdapter, lpszAddress, maxHostAddress);
                    m_strAdapterList[i] = lpszAddress.ToString();
                    // Moves to the next 20-byte InternetAddress record. It must stay equal to
                    // inetAddressSize and to the marshalled size of InternetAddress: a 4-byte
                    // family plus 16 address bytes.
                    lpszAdapter = (IntPtr)((long)lpszAdapter + 20);
                }

                // Release the memory allocated for the list of addresses
                Marshal.FreeHGlobal(lpAdapterList);

                // If the number of adapters is -1, the underlying Windows network library
                // is not initialized or a critical error has ocurred.
                if (m_nAdapterCount == inetError)
                {
                    // The count is reset before throwing, so the cache is not left holding -1 and
                    // the next call tries again.
                    m_nAdapterCount = 0;
                    RaiseError();
                }
            }

            return m_nAdapterCount;
        }

        private int EnumServerClients(bool bRefresh)
        {
            int nClients = 0;

            // With no server the count stays 0, which forces the refresh below. That refresh calls
            // the library with the invalid handle, and inetError then leaves the count at 0.
            if (m_hServer != new IntPtr(invalidServer))
                nClients = FtpEnumServerClients(m_hServer, 0, IntPtr.Zero, 0);

            // A refresh is forced when the server reports no clients or a count that differs from
            // the cached one. Fire_OnConnect and the disconnect case set m_nClientCount to 0 to
            // force it.
            if (nClients < 1 || nClients != m_nClientCount)
                bRefresh = true;

            if (bRefresh)
            {
                // Create an array to store the client identifiers and call the
                // EnumServerClients method to populate the list
                m_nClientList = new uint[nClients + 1];
                m_nClientCount = FtpEnumServerClients(m_hServer, 0, m_nClientList, nClients);

                // A failed enumeration is treated as zero clients rather than stored as -1.
                if (m_nClientCount == inetError)
                    m_nClientCount = 0;
            }
            return m_nClientCount;
        }

        private uint GetActiveClient()
        {
            // 0 means "no active client". Callers test for 0 before using a client id, and it also
            // stands for "current client" in the methods below.
            if (m_hServer == new IntPtr(invalidServer))
                return 0;

            return FtpGetActiveClient(m_hServer);
        }

        /// <summary>
        /// OnAuthenticate is generated on the server when the client attempts to login to the server.
        /// </summary>
        /// This event permits the server to decide if the client can be authenticated
        /// before it is allowed to login.  This gives the server the ability to use
        /// external devices or methods to authenticate the client.
        public event OnAuthenticateEventHandler OnAuthenticate;
        /// <summary>
        /// Internal event handler for the OnAuthenticate event.
        /// </summary>
        private void Fire_OnAuthenticate(
            uint nClientId,
            string strHostName,
            string strUserName,
            string strPassword
            )
        {
            // Every Fire_ method catches NullReferenceException. That covers the event being
            // cleared during disposal, and also any NullReferenceException thrown inside the
            // application's handler, which is swallowed the same way. Other exceptions from
            // handlers reach the native callback.
            try
            {
                if (OnAuthenticate != null)
                {
                    AuthenticateEventArgs e = new AuthenticateEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strHostName = strHostName;
                    e.m_strUserName = strUserName;
                    e.m_strPassword = strPassword;
                    OnAuthenticate(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnCommand is generated on the server after the client has sent a command to the server.
        /// </summary>
        /// This event provides the server application with the ability to query the command
        /// name and parameters that have been sent by the client.  This event may occur when
        /// there are special command-specific events which are also occurring.
        public event OnCommandEventHandler OnCommand;
        /// <summary>
        /// Internal event handler for the OnCommand event.
        /// </summary>
        private void Fire_OnCommand(
            uint nClientId,
            string strCommand,
            string strParameters
            )
        {
            try
            {
                if (OnCommand != null)
                {
                    CommandEventArgs e = new CommandEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strCommand = strCommand;
                    e.m_strParameters = strParameters;
                    OnCommand(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnConnect is generated on the server when a client connects.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of active connections.
        public event OnConnectEventHandler OnConnect;
        /// <summary>
        /// Internal event handler for the OnConnect event.
        /// </summary>
        private void Fire_OnConnect(
            uint nClientId,
            string strAddress
            )
        {
            // Forces EnumServerClients to re-read the client list on its next call.
            m_nClientCount = 0;

            try
            {
                if (OnConnect != null)
                {
                    ConnectEventArgs e = new ConnectEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strAddress = strAddress;
                    OnConnect(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnDisconnect is generated on the server when a client disconnects.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of active connections.
        public event OnDisconnectEventHandler OnDisconnect;
        /// <summary>
        /// Internal event handler for the OnDisconnect event.
        /// </summary>
        private void Fire_OnDisconnect(
            uint nClientId
            )
        {
            try
            {
                if (OnDisconnect != null)
                {
                    DisconnectEventArgs e = new DisconnectEventArgs();
                    e.m_nClientId = nClientId;
                    OnDisconnect(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnDownload is generated on the server after a client has downloaded a file from the server.
        /// </summary>
        /// This event provides the server application with the ability processing the file that was downloaded.
        public event OnDownloadEventHandler OnDownload;
        /// <summary>
        /// Internal event handler for the OnDownload event.
        /// </summary>
        private void Fire_OnDownload(
            uint nClientId,
            string strFileName,
            ulong ulFileSize
            )
        {
            try
            {
                if (OnDownload != null)
                {
                    DownloadEventArgs e = new DownloadEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strFileName = strFileName;
                    e.m_ulFileSize = ulFileSize;
                    OnDownload(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnError is generated on the server when an error is reported.
        /// </summary>
        /// This event provides the server application with the ability to handled errors
        /// that occur and display debugging information.
        public event OnErrorEventHandler OnError;
        /// <summary>
        /// Internal event handler for the OnError event.
        /// </summary>
        private void Fire_OnError(
            uint dwError,
            string strDescription
            )
        {
            try
            {
                if (OnError != null)
                {
                    ErrorEventArgs e = new ErrorEventArgs();
                    // The client id comes from the library's active client, not from a parameter,
                    // so errors raised outside a client callback report 0.
                    e.m_nClientId = GetActiveClient();
                    e.m_dwErrorCode = dwError;
                    e.m_strDescription = strDescription;
                    OnError(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnExecute is generated on the server after a client has requested the server execute a program.
        /// </summary>
        /// This event provides the server application with the ability to determine the
        /// name of the program that was requested and the exit code.
        public event OnExecuteEventHandler OnExecute;
        /// <summary>
        /// Internal event handler for the OnExecute event.
        /// </summary>
        private void Fire_OnExecute(
            uint nClientId,
            string strProgram,
            string strOutput,
            uint dwExitCode
            )
        {
            try
            {
                if (OnExecute != null)
                {
                    ExecuteEventArgs e = new ExecuteEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strProgram = strProgram;
                    e.m_strOutput = strOutput;
                    e.m_dwExitCode = dwExitCode;
                    OnExecute(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnIdle is generated on the server when there are no client connections.
        /// </summary>
        public event EventHandler OnIdle;
        /// <summary>
        /// Internal event handler for the OnIdle event.
        /// </summary>
        private void Fire_OnIdle()
        {
            try
            {
                if (OnIdle != null)
                    OnIdle(this, new EventArgs());
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnLogin is generated on the server after a client has successfully logged in.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of authenticated users and
        /// to tell when a user has successfully logged in.
        public event OnLoginEventHandler OnLogin;
        /// <summary>
        /// Internal event handler for the OnLogin event.
        /// </summary>
        private void Fire_OnLogin(
            uint nClientId,
            string strUserName,
            string strDirectory
            )
        {
            try
            {
                if (OnLogin != null)
                {
                    LoginEventArgs e = new LoginEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strUserName = strUserName;
                    e.m_strDirectory = strDirectory;
                    OnLogin(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnLogout is generated on the server after a client has successfully logged out.
        /// </summary>
        /// This event provides the server application with the ability allows
        /// the server application to maintain a list of authenticated users and
        /// to tell when a user has logged out.
        public event OnLogoutEventHandler OnLogout;
        /// <summary>
        /// Internal event handler for the OnLogout event.
        /// </summary>
        private void Fire_OnLogout(
            uint nClientId,
            string strUserName
            )
        {
            try
            {
                if (OnLogout != null)
                {
                    LogoutEventArgs e = new LogoutEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strUserName = strUserName;
                    OnLogout(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnResult is generated after a client has sent a command to the server.
        /// </summary>
        /// This event occurs after the server has processed the command, and the command
        /// result code had been returned to the client.
        public event OnResultEventHandler OnResult;
        /// <summary>
        /// Internal event handler for the OnResult event.
        /// </summary>
        private void Fire_OnResult(
            uint nClientId,
            string strCommand,
            int nResultCode
            )
        {
            try
            {
                if (OnResult != null)
                {
                    ResultEventArgs e = new ResultEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strCommand = strCommand;
                    e.m_nResultCode = nResultCode;
                    OnResult(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnStart is generated when the server has been started.
        /// </summary>
        public event EventHandler OnStart;
        /// <summary>
        /// Internal event handler for the OnStart event.
        /// </summary>
        private void Fire_OnStart()
        {
            try
            {
                if (OnStart != null)
                    OnStart(this, new EventArgs());
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnStop is generated when the server has been stopped.
        /// </summary>
        public event EventHandler OnStop;
        /// <summary>
        /// Internal event handler for the OnStop event.
        /// </summary>
        private void Fire_OnStop()
        {
            try
            {
                if (OnStop != null)
                    OnStop(this, new EventArgs());
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnTimeout is generated on the server after a client has exceeded the inactivity timeout.
        /// </summary>
        /// This event fires when the server has determined that a connected client has not
        /// sent a command during the inactivity timeout period.
        public event OnTimeoutEventHandler OnTimeout;
        /// <summary>
        /// Internal event handler for the OnTimeout event.
        /// </summary>
        private void Fire_OnTimeout(
            uint nClientId,
            uint nElapsed
            )
        {
            try
            {
                if (OnTimeout != null)
                {
                    TimeoutEventArgs e = new TimeoutEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_nElapsed = nElapsed;
                    OnTimeout(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// OnUpload is generated on the server after a client has uploaded a file to the server.
        /// </summary>
        /// This event provides the server application with the ability processing the file that was uploaded.
        public event OnUploadEventHandler OnUpload;
        /// <summary>
        /// Internal event handler for the OnUpload event.
        /// </summary>
        private void Fire_OnUpload(
            uint nClientId,
            string strFileName,
            ulong ulFileSize
            )
        {
            try
            {
                if (OnUpload != null)
                {
                    UploadEventArgs e = new UploadEventArgs();
                    e.m_nClientId = nClientId;
                    e.m_strFileName = strFileName;
                    e.m_ulFileSize = ulFileSize;
                    OnUpload(this, e);
                }
            }
            catch (System.NullReferenceException /* e */)
            {
                // Do not fire the event if the object has been disposed by
                // the application.
            }
        }

        /// <summary>
        /// Event handler delegate for the FtpServer object.
        /// </summary>
        private FtpServerEventDelegate m_eventHandler;

        /// <summary>
        /// Internal event handler for the server.
        /// </summary>
        private void FtpServerEventHandler(IntPtr hServer, uint nClientId, uint nEventId, uint dwError, IntPtr dwParam)
        {
            // The native callback may still arrive after Dispose, or carry a handle that no longer
            // matches m_hServer after Restart or Stop. Such events are dropped so handlers never
            // see a server this instance no longer owns.
            if (m_bDisposed || m_hServer != hServer)
                return;

            switch (nEventId)
            {
                case ftpClientConnect:
                    {
                        StringBuilder lpszClientAddress = new StringBuilder(maxHostAddress);
                        FtpGetClientAddress(hServer, nClientId, lpszClientAddress, maxHostAddress);
                        Fire_OnConnect(nClientId, lpszClientAddress.ToString());
                        break;
                    }

                case ftpClientDisconnect:
                    // Clears the cached count so the next ClientCount call enumerates again.
                    m_nClientCount = 0;
                    Fire_OnDisconnect(nClientId);
                    // OnIdle is raised only when the library reports exactly one remaining client
                    // thread. It comes after OnDisconnect for the same client.
                    if (InetGetClientThreads(hServer) == 1)
                        Fire_OnIdle();
                    break;

                case ftpClientTimeout:
                    {
                        uint nElapsed = 0;
                        FtpGetClientIdleTime(hServer, nClientId, ref nElapsed);
                        Fire_OnTimeout(nClientId, nElapsed);
                    }
                    break;

                case ftpClientCommand:
                    {
                        string strCommand = String.Empty;
                        string strParameters = String.Empty;
                        // First call with no buffer returns the length. The second call gets one
                        // extra character for the terminator.
                        int nCmdLen = FtpGetCommandLine(hServer, nClientId, IntPtr.Zero, 0);
                        // With a zero or negative length, OnCommand is still raised, with empty
                        // Command and Parameters.
                        if (nCmdLen > 0)
                        {
                            StringBuilder sbCommandLine = new StringBuilder(nCmdLen + 1);
                            FtpGetCommandLine(hServer, nClientId, sbCommandLine, nCmdLen + 1);
                            // Trimmed first, so leading spaces cannot produce an empty command
                            // name and trailing spaces do not end up in Parameters.
                            strCommand = sbCommandLine.ToString().Trim();
                            // Splits at the first space only. For example "STOR my file.txt" gives
                            // Command "STOR" and Parameters "my file.txt". A line with no space
                            // leaves Parameters empty.
                            int nSpacePos = strCommand.IndexOf(' ');
                            if (nSpacePos > -1)
                            {
                                strParameters = strCommand.Substring(nSpacePos + 1);
                                strCommand = strCommand.Substring(0, nSpacePos);
                            }
                        }
                        Fire_OnCommand(nClientId, strCommand, strParameters);
                    }
                    break;

                case ftpClientResult:
                    {
                        // Command names longer than 31 characters are cut to fit this buffer.
                        StringBuilder lpszCommand = new StringBuilder(maxCommandName);
                        FtpGetCommandName(hServer, nClientId, lpszCommand, maxCommandName);
                        // Called with no buffer, this returns the numeric result code rather than
                        // a text length.
                        int result = FtpGetCommandResult(hServer, nClientId, IntPtr.Zero, 0);
                        Fire_OnResult(nClientId, lpszCommand.ToString(), result);
                    }
                    break;

                case ftpClientUserAuth:
                    {
                        FtpClientCredentials credentials = new FtpClientCredentials();
                        credentials.dwSize = (uint)Marshal.SizeOf(credentials);
                        // The size field must be set before the call so the library can tell which
                        // structure layout it was given.
                        if (FtpGetClientCredentials(hServer, nClientId, ref credentials) != 0)
                            Fire_OnAuthenticate(nClientId, credentials.szHostName, credentials.szUserName, credentials.szPassword);
                        else
                            FtpDisconnectClient(hServer, nClientId);
                    }
                    break;

                case ftpClientLogin:
                    {
                        // A user name longer than 63 characters is cut to fit this buffer.
                        StringBuilder sbUserName = new StringBuilder(maxUserName);
                        FtpGetClientUserName(hServer, nClientId, sbUserName, maxUserName);

                        StringBuilder sbDirectory = new StringBuilder(maxFilePath);
                        FtpGetClientDirectory(hServer, nClientId, sbDirectory, maxFilePath);

                        Fire_OnLogin(nClientId, sbUserName.ToString(), sbDirectory.ToString());
                    }
                    break;

                case ftpClientLogout:
                    {
                        StringBuilder sbUserName = new StringBuilder(maxUserName);
                        FtpGetClientUserName(hServer, nClientId, sbUserName, maxUserName);
                        Fire_OnLogout(nClientId, sbUserName.ToString());
                    }
                    break;

                case ftpClientDownload:
                case ftpClientUpload:
                    {
                        FtpServerTransfer transfer = new FtpServerTransfer();
                        transfer.dwSize = (uint)Marshal.SizeOf(transfer);
                        // The return value is not checked. On failure the event reports the
                        // zero-initialized size and a null file name.
                        FtpGetServerTransferInfo(hServer, nClientId, ref transfer);
                        // Download and upload share the transfer lookup, and only the event raised
                        // differs.
                        switch (nEventId)
                        {
                            case ftpClientDownload:
                                Fire_OnDownload(nClientId, transfer.szFileName, transfer.uiBytesCopied);
                                break;
                            case ftpClientUpload:
                                Fire_OnUpload(nClientId, transfer.szFileName, transfer.uiBytesCopied);
                                break;
                        }
                    }
                    break;

                case ftpClientExecute:
                    {
                        // A program name longer than 31 characters is cut to fit this buffer.
                        StringBuilder sbProgram = new StringBuilder(32);
                        FtpGetProgramName(hServer, nClientId, sbProgram, 32);

                        uint dwExitCode = 0;
                        FtpGetProgramExitCode(hServer, nClientId, ref dwExitCode);

                        string strOutput = String.Empty;
                        // Sized the same way as the command line: a first call for the length,
                        // then a buffer one character longer.
                        int nOutputLen = FtpGetProgramText(hServer, nClientId, IntPtr.Zero, 0);
                        if (nOutputLen > 0)
                        {
                            StringBuilder sbOutput = new StringBuilder(nOutputLen + 1);
                            FtpGetProgramText(hServer, nClientId, sbOutput, nOutputLen + 1);
                            strOutput = sbOutput.ToString();
                        }

                        Fire_OnExecute(nClientId, sbProgram.ToString(), strOutput, dwExitCode);
                    }
                    break;
            }
        }

        /////////////////////////////////////////////////////////////////////
        // Properties

        /// <summary>
        /// Gets the number of network addresses assigned to the local system.
        /// </summary>
        public int AdapterCount
        {
            get { return EnumNetworkAdapters(); }
        }

        /// <summary>
        /// Gets or sets the maximum number of failed authentication attempts.
        /// </summary>
        public int AuthFail
        {
            get { return m_nAuthFail; }
            set
            {
                // Settings read only at Start cannot change while the server runs. RaiseError
                // throws ServerActive whatever ThrowError says.
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                // The value is clamped rather than rejected. For example 0 becomes 1 and 50
                // becomes 10.
                if (value < minAuthFail)
                    m_nAuthFail = minAuthFail;
                else if (value > maxAuthFail)
                    m_nAuthFail = maxAuthFail;
                else
                    m_nAuthFail = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of seconds a client has to authenticate.
        /// </summary>
        public int AuthTime
        {
            get { return m_nAuthTime; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                // Clamped to 20..300 seconds. For example 5 becomes 20.
                if (value < minAuthTime)
                    m_nAuthTime = minAuthTime;
                else if (value > maxAuthTime)
                    m_nAuthTime = maxAuthTime;
                else
                    m_nAuthTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the server certificate.
        /// </summary>
        public string CertificateName
        {
            get { return m_strCertName; }
            set
            {
                // The certificate settings reject null, so the fallback in Start can test Length
                // without a null check.
                if (value == null)
                    throw new ArgumentNullException("value");
                m_strCertName = value;
            }
        }

        /// <summary>
        /// Gets or sets the password for the server certificate.
        /// </summary>
        public string CertificatePassword
        {
            get { return m_strCertPassword; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                m_strCertPassword = value;
            }
        }

        /// <summary>
        /// Gets or sets the certificate store which contains the server certificate.
        /// </summary>
        public string CertificateStore
        {
            get { return m_strCertStore; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                m_strCertStore = value;
            }
        }

        /// <summary>
        /// Gets or sets the user that owns the server certificate.
        /// </summary>
        public string CertificateUser
        {
            get { return m_strCertUser; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                m_strCertUser = value;
            }
        }

        /// <summary>
        /// Gets or sets the access rights of the active client.
        /// </summary>
        public UserAccess ClientAccess
        {
            // With no active client this returns None, 0, instead of throwing.
            get
            {
                uint nClientId = GetActiveClient();
                uint dwUserAccess = 0;

                if (nClientId != 0 && FtpGetClientAccess(m_hServer, nClientId, ref dwUserAccess) == 0)
                    RaiseError();

                return (UserAccess)dwUserAccess;
            }
            set
            {
                // No client check here. With no active client, id 0 goes to the library and its
                // failure throws.
                if (FtpSetClientAccess(m_hServer, GetActiveClient(), (uint)value) == 0)
                    RaiseError();
            }
        }

        /// <summary>
        /// Gets the address of the active client.
        /// </summary>
        public string ClientAddress
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strAddress = String.Empty;

                // Outside a client context this returns an empty string without calling the
                // library.
                if (nClientId != 0)
                {
                    StringBuilder sbAddress = new StringBuilder(maxHostAddress);
                    if (FtpGetClientAddress(m_hServer, nClientId, sbAddress, maxHostAddress) == 0)
                        RaiseError();
                    strAddress = sbAddress.ToString();
                }
                return strAddress;
            }
        }

        /// <summary>
        /// Gets the number of clients connected to the server.
        /// </summary>
        public int ClientCount
        {
            // Always forces a fresh enumeration, so the count is current even between connect and
            // disconnect events.
            get { return EnumServerClients(true); }
        }

        /// <summary>
        /// Gets the current working directory of the active client.
        /// </summary>
        public string ClientDirectory
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strDirectory = String.Empty;

                if (nClientId != 0)
                {
                    StringBuilder sbDirectory = new StringBuilder(maxFilePath);
                    if (FtpGetClientDirectory(m_hServer, nClientId, sbDirectory, maxFilePath) == 0)
                        RaiseError();
                    strDirectory = sbDirectory.ToString();
                }
                return strDirectory;
            }
        }

        /// <summary>
        /// Gets the home directory of the active client.
        /// </summary>
        public string ClientHome
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strDirectory = String.Empty;

                if (nClientId != 0)
                {
                    StringBuilder sbDirectory = new StringBuilder(maxFilePath);
                    if (FtpGetClientHomeDirectory(m_hServer, nClientId, sbDirectory, maxFilePath) == 0)
                        RaiseError();
                    strDirectory = sbDirectory.ToString();
                }
                return strDirectory;
            }
        }

        /// <summary>
        /// Gets the host name the active client used to connect to the server.
        /// </summary>
        public string ClientHost
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strHostName = String.Empty;

                if (nClientId != 0)
                {
                    StringBuilder sbHostName = new StringBuilder(64);
                    // This reads the host name the client asked for through FtpGetServerName,
                    // using the client id. Names longer than 63 characters are cut.
                    if (FtpGetServerName(m_hServer, nClientId, sbHostName, 64) == 0)
                        RaiseError();
                    strHostName = sbHostName.ToString();
                }
                return strHostName;
            }
        }

        /// <summary>
        /// Gets the identifier of the active client.
        /// </summary>
        public int ClientId
        {
            get { return (int)GetActiveClient(); }
        }

        /// <summary>
        /// Gets or sets the idle time of the active client.
        /// </summary>
        public int ClientIdle
        {
            get
            {
                uint nClientId = GetActiveClient();
                uint nElapsed = 0;

                if (nClientId != 0)
                    nElapsed = FtpGetClientIdleTime(m_hServer, nClientId, IntPtr.Zero);

                return (int)nElapsed;
            }
            set
            {
                uint nClientId = GetActiveClient();
                // No client check. Id 0 goes to the library when no client is active.
                if (FtpSetClientIdleTime(m_hServer, nClientId, (uint)value) == 0)
                    RaiseError();
            }
        }

        /// <summary>
        /// Gets the remote port number of the active client.
        /// </summary>
        public int ClientPort
        {
            get
            {
                uint nClientId = GetActiveClient();
                uint nPort = 0;

                // Only the port is needed, so IntPtr.Zero is passed for the address structure.
                if (nClientId != 0 && FtpGetClientAddressEx(m_hServer, nClientId, IntPtr.Zero, ref nPort) == 0)
                    RaiseError();

                return (int)nPort;
            }
        }

        /// <summary>
        /// Gets the identifier of the thread which manages the active client.
        /// </summary>
        public int ClientThread
        {
            get
            {
                uint nClientId = GetActiveClient();
                uint dwThreadId = 0;

                if (nClientId != 0)
                    dwThreadId = FtpGetClientThreadId(m_hServer, nClientId);

                return (int)dwThreadId;
            }
        }

        /// <summary>
        /// Gets the user name of the active client.
        /// </summary>
        public string ClientUser
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strUserName = String.Empty;

                if (nClientId != 0)
                {
                    StringBuilder sbUserName = new StringBuilder(maxUserName);
                    if (FtpGetClientUserName(m_hServer, nClientId, sbUserName, maxUserName) == 0)
                        RaiseError();
                    strUserName = sbUserName.ToString();
                }
                return strUserName;
            }
        }

        /// <summary>
        /// Gets the command line sent by the active client.
        /// </summary>
        public string CommandLine
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strCommandLine = String.Empty;

                if (nClientId != 0)
                {
                    // Unlike the OnCommand event, the whole line is returned untrimmed and not
                    // split.
                    int nCmdLen = FtpGetCommandLine(m_hServer, nClientId, IntPtr.Zero, 0);
                    if (nCmdLen > 0)
                    {
                        StringBuilder sbCommandLine = new StringBuilder(nCmdLen + 1);
                        FtpGetCommandLine(m_hServer, nClientId, sbCommandLine, nCmdLen + 1);
                        strCommandLine = sbCommandLine.ToString();
                    }
                }
                return strCommandLine;
            }
        }

        /// <summary>
        /// Gets or sets the root directory of the server.
        /// </summary>
        public string Directory
        {
            get
            {
                // While running, the library's root directory is returned rather than the stored
                // one.
                if (m_hServer != new IntPtr(invalidServer))
                {
                    StringBuilder sbDirectory = new StringBuilder(maxFilePath);
                    FtpGetServerDirectory(m_hServer, sbDirectory, maxFilePath);
                    return sbDirectory.ToString();
                }
                return m_strDirectory;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                m_strDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of seconds an external program may run.
        /// </summary>
        public int ExecTime
        {
            get { return m_nExecTime; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                // Clamped to 1..30 seconds.
                if (value < minExecTime)
                    m_nExecTime = minExecTime;
                else if (value > maxExecTime)
                    m_nExecTime = maxExecTime;
                else
                    m_nExecTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the external address of the server.
        /// </summary>
        public string ExternalAddress
        {
            get
            {
                // When no external address has been set, the library is asked on every read and
                // the result is not cached. If that lookup fails an empty string is returned.
                if (m_strExternalAddress.Length == 0)
                {
                    InternetAddress ipAddress = new InternetAddress();
                    if (InetGetExternalAddress(m_nAddressFamily, ref ipAddress) != inetError)
                    {
                        StringBuilder sbAddress = new StringBuilder(maxHostAddress);
                        InetFormatAddress(ref ipAddress, sbAddress, maxHostAddress);
                        return sbAddress.ToString();
                    }
                }
                return m_strExternalAddress;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                // Trimmed. An empty value turns the automatic lookup in the getter back on.
                m_strExternalAddress = value.Trim();
            }
        }

        /// <summary>
        /// Gets or sets whether hidden files are listed.
        /// </summary>
        public bool HiddenFiles
        {
            get { return (m_dwOptions & ftpServerHiddenFiles) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerHiddenFiles;
                else
                    m_dwOptions &= ~ftpServerHiddenFiles;
            }
        }

        /// <summary>
        /// Gets or sets the identity of the server.
        /// </summary>
        public string Identity
        {
            get { return m_strIdentity; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                m_strIdentity = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of seconds a client may be idle.
        /// </summary>
        public int IdleTime
        {
            get { return m_nIdleTime; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                // Clamped to 60..7200 seconds. For example 30 becomes 60.
                if (value < minIdleTime)
                    m_nIdleTime = minIdleTime;
                else if (value > maxIdleTime)
                    m_nIdleTime = maxIdleTime;
                else
                    m_nIdleTime = value;
            }
        }

        /// <summary>
        /// Gets whether the server is active.
        /// </summary>
        public bool IsActive
        {
            // The handle test is the only sign of activity here. A suspended server still counts
            // as active.
            get { return m_hServer != new IntPtr(invalidServer); }
        }

        /// <summary>
        /// Gets whether the active client has logged in anonymously.
        /// </summary>
        public bool IsAnonymous
        {
            get
            {
                uint nClientId = GetActiveClient();
                // False when no client is active, without calling the library.
                return nClientId != 0 && FtpIsClientAnonymous(m_hServer, nClientId) != 0;
            }
        }

        /// <summary>
        /// Gets whether the active client has been authenticated.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                uint nClientId = GetActiveClient();
                return nClientId != 0 && FtpIsClientAuthenticated(m_hServer, nClientId) != 0;
            }
        }

        /// <summary>
        /// Gets whether the component has been initialized.
        /// </summary>
        public bool IsInitialized
        {
            get { return m_bInitialized; }
        }

        /// <summary>
        /// Gets whether the server is listening for connections.
        /// </summary>
        public bool IsListening
        {
            // Unlike IsActive, this asks the library, so a running but suspended server can report
            // false.
            get { return m_hServer != new IntPtr(invalidServer) && FtpIsServerListening(m_hServer) != 0; }
        }

        /// <summary>
        /// Gets or sets the last error that occurred.
        /// </summary>
        public ErrorCode LastError
        {
            // Only the low 16 bits are returned, so codes stored with the facility bits still
            // compare equal to ErrorCode members.
            get { return (ErrorCode)(m_dwLastError & 0xFFFF); }
            set
            {
                // The code is pushed into the library and then read back, so m_dwLastError holds
                // whatever form the library stores, possibly with facility bits added.
                FtpSetServerError(m_hServer, (uint)value);
                m_dwLastError = FtpGetServerError(m_hServer, IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// Gets a description of the last error that occurred.
        /// </summary>
        public string LastErrorString
        {
            get
            {
                // Errors are looked up on demand and not cached across changes, so this always
                // follows the current m_dwLastError.
                if (m_dwLastError == (uint)ErrorCode.None)
                {
                    m_strLastError = String.Empty;
                }
                else
                {
                    StringBuilder sbError = new StringBuilder(maxErrorString);
                    if (GetErrorString(m_dwLastError, sbError, maxErrorString) > 0)
                        m_strLastError = sbError.ToString();
                    else
                        m_strLastError = String.Format("Unknown error {0}", m_dwLastError & 0xFFFF);
                }
                return m_strLastError;
            }
        }

        /// <summary>
        /// Gets or sets the local file path for the current command of the active client.
        /// </summary>
        public string LocalPath
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strLocalPath = String.Empty;

                if (nClientId != 0)
                {
                    StringBuilder sbFileName = new StringBuilder(maxFilePath);
                    // The return value is ignored, so a failure yields an empty string rather than
                    // an exception.
                    FtpGetCommandFile(m_hServer, nClientId, sbFileName, maxFilePath);
                    strLocalPath = sbFileName.ToString();
                }
                return strLocalPath;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                uint nClientId = GetActiveClient();
                // Ignored when no client is active. The path is trimmed before it is handed to the
                // library.
                if (nClientId != 0 && FtpSetCommandFile(m_hServer, nClientId, value.Trim()) == 0)
                    RaiseError();
            }
        }

        /// <summary>
        /// Gets or sets whether file times are reported in local time.
        /// </summary>
        public bool LocalTime
        {
            get { return (m_dwOptions & ftpServerLocalTime) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerLocalTime;
                else
                    m_dwOptions &= ~ftpServerLocalTime;
            }
        }

        /// <summary>
        /// Gets or sets whether local user accounts are used for authentication.
        /// </summary>
        public bool LocalUser
        {
            get { return (m_dwOptions & ftpServerLocalUser) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerLocalUser;
                else
                    m_dwOptions &= ~ftpServerLocalUser;
            }
        }

        /// <summary>
        /// Gets or sets whether files are locked while they are in use.
        /// </summary>
        public bool LockFiles
        {
            get { return (m_dwOptions & ftpServerLockFiles) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerLockFiles;
                else
                    m_dwOptions &= ~ftpServerLockFiles;
            }
        }

        /// <summary>
        /// Gets or sets the name of the server log file.
        /// </summary>
        public string LogFile
        {
            get
            {
                if (m_hServer != new IntPtr(invalidServer))
                {
                    StringBuilder sbFileName = new StringBuilder(maxFilePath);
                    if (FtpGetServerLogFile(m_hServer, IntPtr.Zero, IntPtr.Zero, sbFileName, maxFilePath) == 0)
                        RaiseError();
                    m_strLogFile = sbFileName.ToString();
                }
                return m_strLogFile;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // While running the file is changed at once with the current format and level. The
                // value is stored in either case for the next Start.
                if (m_hServer != new IntPtr(invalidServer) &&
                    FtpSetServerLogFile(m_hServer, (uint)m_nLogFormat, (uint)m_nLogLevel, value) == 0)
                    RaiseError();

                m_strLogFile = value;
            }
        }

        /// <summary>
        /// Gets or sets the format of the server log file.
        /// </summary>
        public FormatType LogFormat
        {
            get
            {
                if (m_hServer != new IntPtr(invalidServer))
                {
                    uint nLogFormat = 0;
                    // This overload asks for the format only. Null pointers stand for the parts
                    // not wanted.
                    if (FtpGetServerLogFile(m_hServer, ref nLogFormat, IntPtr.Zero, IntPtr.Zero, 0) == 0)
                        RaiseError();
                    m_nLogFormat = (int)nLogFormat;
                }
                return (FormatType)m_nLogFormat;
            }
            set
            {
                switch (value)
                {
                    case FormatType.None:
                        // Choosing None also sets the level to 0, so LogLevel and LogFormat stay
                        // consistent.
                        m_nLogFormat = ftpLogFileNone;
                        m_nLogLevel = 0;
                        break;

                    case FormatType.Common:
                        m_nLogFormat = ftpLogFileCommon;
                        // Common with no level set starts at level 1, so choosing a format turns
                        // logging on.
                        if (m_nLogLevel == 0)
                            m_nLogLevel = 1;
                        break;

                    case FormatType.Extended:
                        m_nLogFormat = ftpLogFileExtended;
                        // Extended with no level set starts at level 5.
                        if (m_nLogLevel == 0)
                            m_nLogLevel = 5;
                        break;

                    default:
                        // Values outside None, Common and Extended are rejected before anything is
                        // stored.
                        throw new ArgumentException("value");
                }

                if (m_hServer != new IntPtr(invalidServer) &&
                    FtpSetServerLogFile(m_hServer, (uint)m_nLogFormat, (uint)m_nLogLevel, IntPtr.Zero) == 0)
                    RaiseError();
            }
        }

        /// <summary>
        /// Gets or sets the level of detail written to the server log file.
        /// </summary>
        public int LogLevel
        {
            get
            {
                if (m_hServer != new IntPtr(invalidServer))
                {
                    uint nLogLevel = 0;
                    if (FtpGetServerLogFile(m_hServer, IntPtr.Zero, ref nLogLevel, IntPtr.Zero, 0) == 0)
                        RaiseError();
                    m_nLogLevel = (int)nLogLevel;
                }
                return m_nLogLevel;
            }
            set
            {
                // Clamped to 0..10.
                if (value < minLogLevel)
                    m_nLogLevel = minLogLevel;
                else if (value > maxLogLevel)
                    m_nLogLevel = maxLogLevel;
                else
                    m_nLogLevel = value;

                // A zero level turns logging off. A nonzero level while the format is None
                // switches to Extended, so setting a level alone is enough to enable logging.
                if (m_nLogLevel == 0)
                    m_nLogFormat = ftpLogFileNone;
                else if (m_nLogFormat == ftpLogFileNone)
                    m_nLogFormat = ftpLogFileExtended;

                if (m_hServer != new IntPtr(invalidServer) &&
                    FtpSetServerLogFile(m_hServer, (uint)m_nLogFormat, (uint)m_nLogLevel, IntPtr.Zero) == 0)
                    RaiseError();
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of clients.
        /// </summary>
        public int MaxClients
        {
            get { return m_nMaxClients; }
            set
            {
                uint nClientId = GetActiveClient();
                // The library throttle is called only when there is an active client. Otherwise
                // the value is only stored, and the next Start applies it through serverConfig.
                if (nClientId != 0 && FtpServerThrottle(m_hServer, (uint)value, ignoreValue, ignoreValue, ignoreValue) == 0)
                    RaiseError();

                m_nMaxClients = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of anonymous clients.
        /// </summary>
        public int MaxGuests
        {
            get { return m_nMaxGuests; }
            set
            {
                uint nClientId = GetActiveClient();
                // Like MaxClients, the running server is updated only when there is an active
                // client. After the throttle the options are read back, because changing the guest
                // limit can change option bits in the library.
                if (nClientId != 0)
                {
                    if (FtpServerThrottle(m_hServer, ignoreValue, ignoreValue, (uint)value, ignoreValue) == 0)
                        RaiseError();

                    uint dwOptions = 0;
                    if (FtpGetServerOptions(m_hServer, ref dwOptions) != 0)
                        m_dwOptions = dwOptions;
                }

                // Stored in every case, so the next Start uses it through serverConfig.nMaxGuests.
                m_nMaxGuests = value;
            }
        }

        /// <summary>
        /// Gets or sets the highest port number used for passive data connections.
        /// </summary>
        public int MaxPort
        {
            get { return m_nMaxPort; }
            set
            {
                // 0 restores the default of 65535 and skips the MinPort check.
                if (value == 0)
                {
                    m_nMaxPort = defMaxPort;
                    return;
                }

                // Must be 1..65535 and strictly above MinPort. To move the range upward set
                // MaxPort first, and to move it downward set MinPort first.
                if (value < 1 || value > maxPassivePort || value <= m_nMinPort)
                    throw new ArgumentException("value");

                m_nMaxPort = value;
            }
        }

        /// <summary>
        /// Gets the amount of memory used by the server.
        /// </summary>
        public long MemoryUsage
        {
            get
            {
                ulong ulMemUsage = 0;
                // No active check. With no server the library call fails and this throws.
                if (FtpGetServerMemoryUsage(m_hServer, ref ulMemUsage) == 0)
                    RaiseError();
                return (long)ulMemUsage;
            }
        }

        /// <summary>
        /// Gets or sets the lowest port number used for passive data connections.
        /// </summary>
        public int MinPort
        {
            get { return m_nMinPort; }
            set
            {
                // 0 restores the default of 32768 without checking it against MaxPort.
                if (value == 0)
                {
                    m_nMinPort = defMinPort;
                    return;
                }

                // Must be 1..65535 and strictly below MaxPort.
                if (value < 1 || value > maxPassivePort || value >= m_nMaxPort)
                    throw new ArgumentException("value");

                m_nMinPort = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the server accepts multiple users.
        /// </summary>
        public bool MultiUser
        {
            get { return (m_dwOptions & ftpServerMultiUser) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerMultiUser;
                else
                    m_dwOptions &= ~ftpServerMultiUser;
            }
        }

        /// <summary>
        /// Gets or sets the server options.
        /// </summary>
        public ServerOptions Options
        {
            get { return (ServerOptions)m_dwOptions; }
            // Writes every option bit at once, with no active-server check, and does not update
            // the TLS bits the way Secure does.
            set { m_dwOptions = (uint)value; }
        }

        /// <summary>
        /// Gets or sets the server priority.
        /// </summary>
        public ServerPriority Priority
        {
            get
            {
                // While running, the library's priority is read back and cached.
                if (m_hServer != new IntPtr(invalidServer))
                    m_nPriority = FtpGetServerPriority(m_hServer);
                return (ServerPriority)m_nPriority;
            }
            set
            {
                int nPriority = (int)value;
                // Only 0..4 (Background..Critical) are accepted. Invalid (-1) is rejected.
                if (nPriority < ftpPriorityLowest || nPriority > ftpPriorityHighest)
                    throw new ArgumentException("value");

                if (m_hServer != new IntPtr(invalidServer))
                    FtpSetServerPriority(m_hServer, nPriority);

                m_nPriority = nPriority;
            }
        }

        /// <summary>
        /// Gets or sets whether the server files are read-only.
        /// </summary>
        public bool ReadOnly
        {
            get { return (m_dwOptions & ftpServerReadOnly) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerReadOnly;
                else
                    m_dwOptions &= ~ftpServerReadOnly;
            }
        }

        /// <summary>
        /// Gets or sets whether the server is restricted.
        /// </summary>
        public bool Restricted
        {
            get { return (m_dwOptions & ftpServerRestricted) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerRestricted;
                else
                    m_dwOptions &= ~ftpServerRestricted;
            }
        }

        /// <summary>
        /// Gets or sets whether secure connections are used.
        /// </summary>
        public bool Secure
        {
            get { return (m_dwOptions & ftpServerSecure) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                {
                    m_dwOptions |= ftpServerSecure;

                    // The secure port uses implicit TLS, any other port uses explicit TLS
                    if (m_nServerPort == ftpPortSecure)
                    {
                        m_dwOptions |= ftpServerImplicitSSL;
                        m_dwOptions &= ~ftpServerExplicitSSL;
                    }
                    else
                    {
                        m_dwOptions |= ftpServerExplicitSSL;
                        m_dwOptions &= ~ftpServerImplicitSSL;
                    }
                }
                else
                {
                    // All three TLS bits are cleared. A port left at 990 goes back to 21, since
                    // 990 pairs with implicit TLS.
                    m_dwOptions &= ~(ftpServerSecure | ftpServerExplicitSSL | ftpServerImplicitSSL);
                    if (m_nServerPort == ftpPortSecure)
                        m_nServerPort = ftpPortDefault;
                }
            }
        }

        /// <summary>
        /// Gets or sets the local address the server listens on.
        /// </summary>
        public string ServerAddress
        {
            get { return m_strServerAddress; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                string strAddress = value.Trim();
                // Blank input is ignored and the previous address is kept. It does not clear the
                // address.
                if (strAddress.Length == 0)
                    return;

                // Parsing needs the library, so this throws ProductNotLicensed before
                // initialization.
                if (!m_bInitialized)
                    RaiseError(errorFacility | (uint)ErrorCode.ProductNotLicensed);

                InternetAddress ipAddress = new InternetAddress();
                // The text is parsed and then formatted again, so the stored value is in the
                // library's normal form. A host name that cannot be parsed throws.
                if (InetGetAddress(strAddress, inetAddressUnknown, ref ipAddress) == inetError)
                    RaiseError();

                StringBuilder sbAddress = new StringBuilder(maxHostAddress);
                InetFormatAddress(ref ipAddress, sbAddress, maxHostAddress);
                m_strServerAddress = sbAddress.ToString();
            }
        }

        /// <summary>
        /// Gets the handle of the server.
        /// </summary>
        public int ServerHandle
        {
            get
            {
                // -1 is returned when no server is running.
                if (m_hServer == new IntPtr(invalidServer))
                    return invalidServer;
                return (int)m_hServer;
            }
        }

        /// <summary>
        /// Gets or sets the host name of the server.
        /// </summary>
        public string ServerName
        {
            get
            {
                // When no name has been set, the local host name is looked up on every read and
                // not cached. Before initialization the stored value, which may be empty, is
                // returned.
                if (m_bInitialized && m_strServerName.Length == 0)
                {
                    StringBuilder sbHostName = new StringBuilder(maxHostName);
                    if (InetGetLocalName(sbHostName, maxHostName) == inetError)
                        RaiseError();
                    return sbHostName.ToString();
                }
                return m_strServerName;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                if (!m_bInitialized)
                    RaiseError(errorFacility | (uint)ErrorCode.ProductNotLicensed);

                m_strServerName = value.Trim();
            }
        }

        /// <summary>
        /// Gets or sets the port number the server listens on.
        /// </summary>
        public int ServerPort
        {
            get { return m_nServerPort; }
            set
            {
                // Only 1..65535 is checked here. Privileged ports are left to the library at
                // Start.
                if (value < 1 || value > maxActivePort)
                    throw new ArgumentException("value");

                m_nServerPort = value;

                // With Secure on, the TLS mode follows the port, just as in the Secure setter.
                if ((m_dwOptions & ftpServerSecure) != 0)
                {
                    if (m_nServerPort == ftpPortSecure)
                    {
                        m_dwOptions |= ftpServerImplicitSSL;
                        m_dwOptions &= ~ftpServerExplicitSSL;
                    }
                    else
                    {
                        m_dwOptions |= ftpServerExplicitSSL;
                        m_dwOptions &= ~ftpServerImplicitSSL;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the identifier of the server thread.
        /// </summary>
        public int ServerThread
        {
            get
            {
                uint dwThreadId = 0;
                if (m_hServer != new IntPtr(invalidServer))
                    dwThreadId = FtpGetServerThreadId(m_hServer);
                return (int)dwThreadId;
            }
        }

        /// <summary>
        /// Gets or sets the UUID which identifies the server.
        /// </summary>
        public string ServerUuid
        {
            get
            {
                if (m_hServer != new IntPtr(invalidServer))
                {
                    StringBuilder sbUuid = new StringBuilder(maxUuidString);
                    // If the library has no UUID string, the last stored value is kept.
                    if (FtpGetServerUuidString(m_hServer, sbUuid, maxUuidString) > 0)
                        m_strServerUuid = sbUuid.ToString();
                }
                return m_strServerUuid;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                m_strServerUuid = value.Trim();
            }
        }

        /// <summary>
        /// Gets or sets the stack size of the server threads.
        /// </summary>
        public int StackSize
        {
            get { return (int)m_dwStackSize; }
            set
            {
                // Negative values wrap to large unsigned numbers and so clamp to the maximum.
                uint dwStackSize = (uint)value;

                // In a 64-bit process 0 means 512 KB and other values are clamped to 256 KB..8 MB.
                // For example 100000 becomes 262144. In a 32-bit process the limits are 128 KB..4
                // MB with a 256 KB default.
                if (IntPtr.Size == 8)
                {
                    if (dwStackSize == 0)
                    {
                        dwStackSize = defStackSize64;
                    }
                    else
                    {
                        if (dwStackSize < minStackSize64)
                            dwStackSize = minStackSize64;
                        if (dwStackSize > maxStackSize64)
                            dwStackSize = maxStackSize64;
                    }
                }
                else if (dwStackSize == 0)
                {
                    dwStackSize = defStackSize32;
                }
                else
                {
                    if (dwStackSize < minStackSize32)
                        dwStackSize = minStackSize32;
                    if (dwStackSize > maxStackSize32)
                        dwStackSize = maxStackSize32;
                }

                // A running server is updated at once. Start applies it too.
                if (m_hServer != new IntPtr(invalidServer))
                    FtpSetServerStackSize(m_hServer, dwStackSize);

                m_dwStackSize = dwStackSize;
            }
        }

        /// <summary>
        /// Gets or sets whether an exception is thrown when an error occurs.
        /// </summary>
        public bool ThrowError
        {
            get { return m_bThrowError; }
            set { m_bThrowError = value; }
        }

        /// <summary>
        /// Gets or sets whether function tracing is enabled.
        /// </summary>
        public bool Trace
        {
            get { return m_bTrace; }
            set
            {
                // The flag is kept before initialization, and Initialize turns tracing on later.
                m_bTrace = value;
                if (!m_bInitialized)
                    return;

                if (m_bTrace)
                {
                    // The process and thread id flag is always added. If opening the trace fails,
                    // Trace reads false.
                    if (EnableTrace(m_strTraceFile, m_dwTraceFlags | inetTraceProcess) == 0)
                        m_bTrace = false;
                }
                else
                {
                    DisableTrace();
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the trace log file.
        /// </summary>
        public string TraceFile
        {
            get { return m_strTraceFile; }
            set
            {
                m_strTraceFile = value;
                if (!m_bInitialized || !m_bTrace)
                    return;

                // Closed and reopened so the new file name takes effect while tracing is on.
                DisableTrace();
                if (EnableTrace(m_strTraceFile, m_dwTraceFlags | inetTraceProcess) == 0)
                    m_bTrace = false;
            }
        }

        /// <summary>
        /// Gets or sets the trace options.
        /// </summary>
        public TraceOptions TraceFlags
        {
            get { return (TraceOptions)m_dwTraceFlags; }
            set
            {
                m_dwTraceFlags = (uint)value;
                if (!m_bInitialized || !m_bTrace)
                    return;

                // Reopened so the new flags take effect. The process id flag is still forced on.
                DisableTrace();
                if (EnableTrace(m_strTraceFile, m_dwTraceFlags | inetTraceProcess) == 0)
                    m_bTrace = false;
            }
        }

        /// <summary>
        /// Gets or sets whether UNIX style directory listings are used.
        /// </summary>
        public bool UnixMode
        {
            get { return (m_dwOptions & ftpServerUnixMode) != 0; }
            set
            {
                if (m_hServer != new IntPtr(invalidServer))
                    RaiseError(errorFacility | (uint)ErrorCode.ServerActive);

                if (value)
                    m_dwOptions |= ftpServerUnixMode;
                else
                    m_dwOptions &= ~ftpServerUnixMode;
            }
        }

        /// <summary>
        /// Gets the version of the library.
        /// </summary>
        public string Version
        {
            get
            {
                // Cached once it is non-empty. A failed lookup is tried again on the next read.
                if (m_strVersion.Length == 0)
                {
                    StringBuilder sbVersion = new StringBuilder(maxVersionString);
                    if (GetVersionString(sbVersion, maxVersionString) > 0)
                        m_strVersion = sbVersion.ToString();
                }
                return m_strVersion;
            }
        }

        /// <summary>
        /// Gets or sets the virtual path for the current command of the active client.
        /// </summary>
        public string VirtualPath
        {
            get
            {
                uint nClientId = GetActiveClient();
                string strVirtualPath = String.Empty;

                if (nClientId != 0)
                {
                    StringBuilder sbFileName = new StringBuilder(maxFilePath);
                    // The local file for the current command is found first and then mapped to its
                    // virtual path. If there is no command file the result is empty.
                    if (FtpGetCommandFile(m_hServer, nClientId, sbFileName, maxFilePath) > 0)
                    {
                        string strLocalPath = sbFileName.ToString();
                        StringBuilder sbVirtualPath = new StringBuilder(maxVirtualPath);
                        FtpGetClientVirtualPath(m_hServer, nClientId, strLocalPath, sbVirtualPath, maxVirtualPath);
                        strVirtualPath = sbVirtualPath.ToString();
                    }
                }
                return strVirtualPath;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                uint nClientId = GetActiveClient();
                if (nClientId == 0)
                    return;

                // A non-empty path is resolved to a local path before it is set. An empty or blank
                // value clears the command file by passing a null pointer.
                string strVirtualPath = value.Trim();
                if (strVirtualPath.Length > 0)
                {
                    StringBuilder sbLocalPath = new StringBuilder(maxFilePath);
                    // A result below 1 means the virtual path could not be resolved.
                    if (FtpGetClientLocalPath(m_hServer, nClientId, strVirtualPath, sbLocalPath, maxFilePath) < 1)
                        RaiseError();

                    if (FtpSetCommandFile(m_hServer, nClientId, sbLocalPath.ToString()) == 0)
                        RaiseError();
                }
                else if (FtpSetCommandFile(m_hServer, nClientId, IntPtr.Zero) == 0)
                {
                    RaiseError();
                }
            }
        }

        /////////////////////////////////////////////////////////////////////
        // Methods

        /// <summary>
        /// Returns a description of the specified error code.
        /// </summary>
        public static string ErrorText(ErrorCode error)
        {
            string strError = String.Empty;

            // None yields an empty string rather than the library's text.
            if (error != ErrorCode.None)
            {
                StringBuilder sbError = new StringBuilder(maxErrorString);
                if (GetErrorString((uint)error, sbError, maxErrorString) > 0)
                    strError = sbError.ToString();
            }
            return strError;
        }

        /// <summary>
        /// Adds a virtual user to the server.
        /// </summary>
        public bool AddUser(string userName, string userPassword, UserAccess accessFlags, string homeDirectory)
        {
            if (userName == null)
                throw new ArgumentNullException("userName");
            if (userPassword == null)
                throw new ArgumentNullException("userPassword");
            if (homeDirectory == null)
                throw new ArgumentNullException("homeDirectory");

            // Users are added to a running server only. With no server this reports ServerInactive
            // and returns false.
            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            // Host id 0 is passed for every user, since this class has no virtual host setting.
            if (FtpAddVirtualUser(m_hServer, 0, (uint)accessFlags, userName, userPassword, homeDirectory) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        public bool AddUser(string userName, string userPassword, string homeDirectory)
        {
            // Users added without access flags get UserAccess.Default.
            return AddUser(userName, userPassword, UserAccess.Default, homeDirectory);
        }

        public bool AddUser(string userName, string userPassword)
        {
            return AddUser(userName, userPassword, UserAccess.Default, String.Empty);
        }

        /// <summary>
        /// Authenticates a client with the specified access rights and home directory.
        /// </summary>
        public bool Authenticate(int clientId, UserAccess accessFlags, string homeDirectory)
        {
            if (homeDirectory == null)
                throw new ArgumentNullException("homeDirectory");

            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            // The 1 passed for bCreateHome asks the library to create the home directory.
            if (FtpAuthenticateClient(m_hServer, (uint)clientId, (uint)accessFlags, 1, homeDirectory) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        public bool Authenticate(UserAccess accessFlags, string homeDirectory)
        {
            // Id 0 goes through as is when no client is active, and the library reports the
            // failure.
            return Authenticate((int)GetActiveClient(), accessFlags, homeDirectory);
        }

        /// <summary>
        /// Removes a virtual user from the server.
        /// </summary>
        public bool DeleteUser(string userName)
        {
            if (userName == null)
                throw new ArgumentNullException("userName");

            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            if (FtpDeleteVirtualUser(m_hServer, 0, userName) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disconnects the specified client.
        /// </summary>
        public void Disconnect(int clientId)
        {
            // Silent no-op when no server is running. No error is recorded.
            if (m_hServer == new IntPtr(invalidServer))
                return;

            FtpDisconnectClient(m_hServer, (uint)clientId);
        }

        public void Disconnect()
        {
            Disconnect((int)GetActiveClient());
        }

        /// <summary>
        /// Initializes the component using the specified license key.
        /// </summary>
        public bool Initialize(string licenseKey)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (licenseKey == null)
                licenseKey = String.Empty;

            // A non-empty key is validated even if the component is already initialized, so a bad
            // key still returns false.
            if (licenseKey.Length > 0)
            {
                uint dwOptions = 0, dwExpires = 0;
                if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0)
                {
                    Error(errorFacility | (uint)ErrorCode.InvalidLicense);
                    return false;
                }
            }

            // Initializes only once. Later calls skip this and only refresh tracing below.
            if (!m_bInitialized)
            {
                if (FtpInitializeServerClass(licenseKey, 0) == 0)
                {
                    Error();
                    return false;
                }
                m_bInitialized = true;
            }

            // Tracing asked for before initialization is started here. If it fails, the Trace flag
            // is cleared.
            if (m_bTrace && EnableTrace(m_strTraceFile, m_dwTraceFlags | inetTraceProcess) == 0)
                m_bTrace = false;

            return m_bInitialized;
        }

        /// <summary>
        /// Initializes the component using the runtime license of the calling assembly.
        /// </summary>
        public bool Initialize()
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (m_bInitialized)
                return true;

            // As in the constructor, this must be called directly here so it sees the
            // application's assembly.
            Assembly assem = Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute attr = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(assem,
                                                typeof(RuntimeLicenseAttribute));

            string strLicenseKey = String.Empty;
            if (attr != null)
                strLicenseKey = attr.LicenseKey;

            return Initialize(strLicenseKey);
        }

        /// <summary>
        /// Registers a program which can be executed by a client command.
        /// </summary>
        public bool RegisterProgram(string command, string program, string parameters, string directory)
        {
            if (command == null)
                throw new ArgumentNullException("command");
            if (program == null)
                throw new ArgumentNullException("program");
            if (parameters == null)
                throw new ArgumentNullException("parameters");
            if (directory == null)
                throw new ArgumentNullException("directory");

            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            // Programs are registered on host id 0 and only while the server is running.
            if (FtpRegisterProgram(m_hServer, 0, command, program, parameters, directory) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        public bool RegisterProgram(string command, string program, string parameters)
        {
            return RegisterProgram(command, program, parameters, String.Empty);
        }

        public bool RegisterProgram(string command, string program)
        {
            return RegisterProgram(command, program, String.Empty, String.Empty);
        }

        /// <summary>
        /// Stops the server and resets all properties to their default values.
        /// </summary>
        public void Reset()
        {
            // Stops the server without raising OnStop and without releasing the library class.
            // Uninitialize also does that.
            if (m_hServer != new IntPtr(invalidServer))
                FtpServerStop(m_hServer);

            if (m_bTrace)
                DisableTrace();

            m_hServer = new IntPtr(invalidServer);
            // Clearing the count makes the adapter list enumerate again on next use.
            m_nAdapterCount = 0;
            m_nAuthFail = defAuthFail;
            m_nAuthTime = defAuthTime;
            m_strCertName = String.Empty;
            m_strCertPassword = String.Empty;
            m_strCertStore = String.Empty;
            m_strCertUser = String.Empty;
            m_nClientCount = 0;
            m_strDirectory = String.Empty;
            m_nExecTime = defExecTime;
            m_strExternalAddress = String.Empty;
            m_strIdentity = String.Empty;
            m_nIdleTime = defIdleTime;
            m_dwLastError = (uint)ErrorCode.None;
            m_strLastError = String.Empty;
            m_strLogFile = String.Empty;
            m_nLogFormat = defLogFormat;
            m_nLogLevel = defLogLevel;
            m_nMaxClients = defMaxClients;
            m_nMaxGuests = defMaxGuests;
            m_nMaxPort = defMaxPort;
            m_nMinPort = defMinPort;
            m_dwOptions = ftpServerDefault;
            m_nPriority = ftpPriorityDefault;
            m_strServerAddress = String.Empty;
            m_strServerName = String.Empty;
            m_nServerPort = ftpPortDefault;
            m_strServerUuid = String.Empty;
            m_dwStackSize = (uint)((IntPtr.Size == 8) ? defStackSize64 : defStackSize32);
            m_bThrowError = false;
            m_bTrace = false;
            m_strTraceFile = String.Empty;
            m_dwTraceFlags = 0;
            m_strVersion = String.Empty;
            // Event subscriptions themselves are kept. Only the native callback delegate is
            // dropped, and Start recreates it.
            m_eventHandler = null;
        }

        /// <summary>
        /// Resolves a virtual path to a local path, or a local path to a virtual path.
        /// </summary>
        public bool ResolvePath(int clientId, string sourcePath, ref string resolvedPath, bool isVirtual)
        {
            uint nClientId = (uint)clientId;

            if (sourcePath == null)
                throw new ArgumentNullException("sourcePath");
            // resolvedPath must be non-null on entry even though it is overwritten, so callers
            // have to start it at String.Empty.
            if (resolvedPath == null)
                throw new ArgumentNullException("resolvedPath");

            resolvedPath = String.Empty;

            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            // 0 means the active client, which lets callers outside a client callback still pass
            // an explicit id.
            if (nClientId == 0)
                nClientId = GetActiveClient();

            // true maps a virtual path to a local path, and false maps a local path to a virtual
            // path.
            if (isVirtual)
            {
                StringBuilder sbLocalPath = new StringBuilder(maxFilePath);
                if (FtpGetClientLocalPath(m_hServer, nClientId, sourcePath, sbLocalPath, maxFilePath) > 0)
                {
                    resolvedPath = sbLocalPath.ToString();
                }
                else
                {
                    Error();
                    return false;
                }
            }
            else
            {
                StringBuilder sbVirtualPath = new StringBuilder(maxVirtualPath);
                if (FtpGetClientVirtualPath(m_hServer, nClientId, sourcePath, sbVirtualPath, maxVirtualPath) > 0)
                {
                    resolvedPath = sbVirtualPath.ToString();
                }
                else
                {
                    Error();
                    return false;
                }
            }
            return true;
        }

        public bool ResolvePath(string sourcePath, ref string resolvedPath, bool isVirtual)
        {
            return ResolvePath((int)GetActiveClient(), sourcePath, ref resolvedPath, isVirtual);
        }

        /// <summary>
        /// Restarts the server.
        /// </summary>
        public bool Restart()
        {
            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            // The library may return a different handle. Events carrying the old one are then
            // dropped by the callback's handle check.
            IntPtr hServer = FtpServerRestart(m_hServer);
            if (hServer == new IntPtr(invalidServer))
            {
                Error();
                return false;
            }

            m_hServer = hServer;
            // Forces the client list to enumerate again after the restart.
            m_nClientCount = 0;
            return true;
        }

        /// <summary>
        /// Resumes a suspended server.
        /// </summary>
        public bool Resume()
        {
            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            if (FtpServerResume(m_hServer) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a response to a client.
        /// </summary>
        public bool SendResponse(int clientId, int resultCode, string message)
        {
            uint nClientId = (uint)clientId;

            if (message == null)
                throw new ArgumentNullException("message");

            // 0 means the active client. There is no server-active check, so the library reports
            // that error.
            if (nClientId == 0)
                nClientId = GetActiveClient();

            if (FtpSendResponse(m_hServer, nClientId, (uint)resultCode, message) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        public bool SendResponse(int clientId, int resultCode)
        {
            return SendResponse(clientId, resultCode, String.Empty);
        }

        public bool SendResponse(int resultCode, string message)
        {
            return SendResponse((int)GetActiveClient(), resultCode, message);
        }

        public bool SendResponse(int resultCode)
        {
            return SendResponse((int)GetActiveClient(), resultCode, String.Empty);
        }

        /// <summary>
        /// Starts the server.
        /// </summary>
        public bool Start(string localAddress, int localPort, string rootDirectory, int maxClients, int idleTime, ServerOptions options)
        {
            // A second Start while a handle exists is refused with ServerActive. The running
            // server is left untouched.
            if (m_hServer != new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerActive);
                return false;
            }

            // A null address or root directory falls back to the stored property values. An empty
            // string is passed through unchanged.
            if (localAddress == null)
                localAddress = m_strServerAddress;

            if (rootDirectory == null)
                rootDirectory = m_strDirectory;

            FtpServerConfig serverConfig = new FtpServerConfig();
            serverConfig.dwSize = (uint)Marshal.SizeOf(serverConfig);
            serverConfig.nMaxClients = (uint)maxClients;
            serverConfig.nMaxClientsPerAddress = defMaxPerAddress;
            serverConfig.nMaxGuests = (uint)m_nMaxGuests;
            serverConfig.nLogFormat = (uint)m_nLogFormat;
            serverConfig.nLogLevel = (uint)m_nLogLevel;
            serverConfig.nMinPort = (uint)m_nMinPort;
            serverConfig.nMaxPort = (uint)m_nMaxPort;
            serverConfig.nAuthFail = (uint)m_nAuthFail;
            serverConfig.nAuthTime = (uint)m_nAuthTime;
            serverConfig.nIdleTime = (uint)idleTime;
            serverConfig.nExecTime = (uint)m_nExecTime;
            serverConfig.lpszIdentity = Marshal.StringToHGlobalUni(m_strIdentity);
            serverConfig.lpszHostUuid = Marshal.StringToHGlobalUni(m_strServerUuid);
            serverConfig.lpszHostName = Marshal.StringToHGlobalUni(m_strServerName);
            serverConfig.lpszRootPath = Marshal.StringToHGlobalUni(rootDirectory);
            serverConfig.lpszTempPath = IntPtr.Zero;
            serverConfig.lpszLogFile = Marshal.StringToHGlobalUni(m_strLogFile);

            // The external address is assigned after the server has started
            if (m_strExternalAddress.Length > 0)
                options &= ~ServerOptions.External;

            IntPtr lpCredentials = IntPtr.Zero;
            bool bCredentials = true;
            // Secure connections are always requested with Default, which is TLS 1.2 | TLS 1.3
            // (0x30). No setting in this class changes it.
            uint dwProtocol = (uint)SecurityProtocols.Default;

            if ((options & ServerOptions.Secure) != 0)
            {
                // With Secure and no certificate name, the server name is used as the certificate
                // name. The fallback is written back into m_strCertName, so it stays in place for
                // later starts.
                if (m_strCertName.Length == 0 && m_strServerName.Length > 0)
                    m_strCertName = m_strServerName;

                // When the credentials can't be created, the server is not started and the
                // library's error is reported below.
                bCredentials = FtpCreateServerCredentials(dwProtocol, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref lpCredentials) != 0;
            }

            // The delegate is kept in a field for as long as the server runs. If only a temporary
            // delegate were passed to native code, the garbage collector could reclaim it while
            // the library still calls through its function pointer. Reset and Dispose(true) clear
            // it, and the next Start creates it again.
            if (m_eventHandler == null)
                m_eventHandler = new FtpServerEventDelegate(FtpServerEventHandler);

            // The marshalled strings in serverConfig and the credentials are freed right after
            // this call, whether or not it succeeded. Any later use of that memory by the server
            // is therefore out of bounds for this wrapper.
            if (bCredentials)
                m_hServer = FtpServerStart(localAddress, (uint)localPort, (uint)options, ref serverConfig, m_eventHandler, IntPtr.Zero, lpCredentials);

            // The credentials are released whether or not the start succeeded, so nothing leaks on
            // a failed start.
            if (lpCredentials != IntPtr.Zero)
                FtpDeleteServerCredentials(ref lpCredentials);

            // These five blocks come from Marshal.StringToHGlobalUni above and must be freed with
            // FreeHGlobal. lpszTempPath is IntPtr.Zero and is not freed.
            Marshal.FreeHGlobal(serverConfig.lpszIdentity);
            Marshal.FreeHGlobal(serverConfig.lpszHostUuid);
            Marshal.FreeHGlobal(serverConfig.lpszHostName);
            Marshal.FreeHGlobal(serverConfig.lpszRootPath);
            Marshal.FreeHGlobal(serverConfig.lpszLogFile);

            if (m_hServer == new IntPtr(invalidServer))
            {
                Error();
                return false;
            }

            // The external address can only be applied once a server handle exists, which is why
            // it comes after the handle check.
            if (m_strExternalAddress.Length > 0)
                FtpSetServerAddress(m_hServer, m_strExternalAddress);

            // Priority and stack size are applied after the start, because both need a valid
            // server handle.
            FtpSetServerPriority(m_hServer, m_nPriority);
            FtpSetServerStackSize(m_hServer, m_dwStackSize);

            // The values actually used are saved, so the shorter Start overloads and the property
            // getters report what is running. An address argument that was null was already
            // replaced by m_strServerAddress above.
            m_strServerAddress = localAddress;
            m_nServerPort = localPort;
            m_nMaxClients = maxClients;
            m_nIdleTime = idleTime;
            // The options are read back from the library and overwrite m_dwOptions. Bits the
            // library changed or added at start are then visible through Options and the boolean
            // option properties.
            FtpGetServerOptions(m_hServer, ref m_dwOptions);

            // OnStart is raised only after a successful start. Every failure path returns false
            // before reaching this point.
            Fire_OnStart();
            return true;
        }

        public bool Start(string localAddress, int localPort, string rootDirectory, int maxClients, int idleTime)
        {
            return Start(localAddress, localPort, rootDirectory, maxClients, idleTime, (ServerOptions)m_dwOptions);
        }

        public bool Start(string localAddress, int localPort, string rootDirectory, int maxClients)
        {
            return Start(localAddress, localPort, rootDirectory, maxClients, m_nIdleTime, (ServerOptions)m_dwOptions);
        }

        public bool Start(string localAddress, int localPort, string rootDirectory)
        {
            return Start(localAddress, localPort, rootDirectory, m_nMaxClients, m_nIdleTime, (ServerOptions)m_dwOptions);
        }

        public bool Start(string localAddress, int localPort)
        {
            return Start(localAddress, localPort, m_strDirectory, m_nMaxClients, m_nIdleTime, (ServerOptions)m_dwOptions);
        }

        public bool Start(int localPort)
        {
            return Start(m_strServerAddress, localPort, m_strDirectory, m_nMaxClients, m_nIdleTime, (ServerOptions)m_dwOptions);
        }

        public bool Start()
        {
            return Start(m_strServerAddress, m_nServerPort, m_strDirectory, m_nMaxClients, m_nIdleTime, (ServerOptions)m_dwOptions);
        }

        /// <summary>
        /// Stops the server.
        /// </summary>
        public bool Stop()
        {
            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            // If the library fails to stop, the handle is kept, so Stop can be tried again.
            if (FtpServerStop(m_hServer) == 0)
            {
                Error();
                return false;
            }

            m_hServer = new IntPtr(invalidServer);
            m_nClientCount = 0;

            // OnStop is raised only after a successful stop.
            Fire_OnStop();
            return true;
        }

        /// <summary>
        /// Suspends the server.
        /// </summary>
        public bool Suspend()
        {
            if (m_hServer == new IntPtr(invalidServer))
            {
                Error(errorFacility | (uint)ErrorCode.ServerInactive);
                return false;
            }

            if (FtpServerSuspend(m_hServer) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Limits the number of client connections accepted by the server.
        /// </summary>
        public bool Throttle(int maxClients, int maxClientsPerAddress, int maxGuests, int connectionRate)
        {
            // No inactive-server check is made here. The call goes to the library even with the
            // invalid handle, and its error is reported.
            if (FtpServerThrottle(m_hServer, (uint)maxClients, (uint)maxClientsPerAddress, (uint)maxGuests, (uint)connectionRate) == 0)
            {
                Error();
                return false;
            }

            // Options are read back because the guest limit passed here can change option bits in
            // the library. The two overloads below that pass ignoreValue for guests do not refresh
            // them.
            FtpGetServerOptions(m_hServer, ref m_dwOptions);
            return true;
        }

        public bool Throttle(int maxClients, int maxClientsPerAddress, int maxGuests)
        {
            if (FtpServerThrottle(m_hServer, (uint)maxClients, (uint)maxClientsPerAddress, (uint)maxGuests, ignoreValue) == 0)
            {
                Error();
                return false;
            }

            FtpGetServerOptions(m_hServer, ref m_dwOptions);
            return true;
        }

        public bool Throttle(int maxClients, int maxClientsPerAddress)
        {
            if (FtpServerThrottle(m_hServer, (uint)maxClients, (uint)maxClientsPerAddress, ignoreValue, ignoreValue) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        public bool Throttle(int maxClients)
        {
            if (FtpServerThrottle(m_hServer, (uint)maxClients, ignoreValue, ignoreValue, ignoreValue) == 0)
            {
                Error();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the component and releases the resources allocated by the library.
        /// </summary>
        public void Uninitialize()
        {
            // Reset stops the server first. The window and the library class are released after
            // that, in the same order as Dispose.
            Reset();

            if (m_hWnd != new IntPtr(invalidWindow))
            {
                DestroyMessageWindow(m_hWnd);
                m_hWnd = new IntPtr(invalidWindow);
            }

            if (m_bInitialized)
            {
                FtpUninitializeServerClass();
                m_bInitialized = false;
            }
        }

        /////////////////////////////////////////////////////////////////////
        // Internal library structures

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SecurityInfo
        {
            /// <summary>
            /// The field order and types must match the native structure exactly, because the
            /// library reads it by layout.
            /// </summary>
            public uint dwSize;             // Size of this structure
            public uint dwProtocol;         // Protocol used for session
            public uint dwCipher;           // Encryption algorithm
            public uint dwCipherStrength;   // Algorithm strength in bits
            public uint dwHash;             // Hash algorithm
            public uint dwHashStrength;     // Hash algorithm strength in bits
            public uint dwKeyExchange;      // Key exchange algorithm
            public uint dwCertStatus;       // Server certificate status
            public SystemTime stCertIssued; // Date server certificate issued
            public SystemTime stCertExpires; // Date server certficate expires
            public IntPtr lpszCertIssuer;   // Server certificate issuer name
            public IntPtr lpszCertSubject;  // Server certificate subject
            public IntPtr lpszFingerprint;  // Server certificate fingerprint
        }

        /// <summary>
        /// The Guid structure is used to represent a 128-bit GUID value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Guid
        {
            public int a;
            public short b;
            public short c;
            /// <summary>
            /// The eight trailing bytes of the 128-bit value, marshalled inline.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] d;
        }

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
        private struct FtpClientCredentials
        {
            /// <summary>
            /// Must be set to Marshal.SizeOf before the call. The three strings are fixed
            /// 64-character inline buffers.
            /// </summary>
            public uint dwSize;
            public uint dwFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szHostName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szUserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szPassword;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct FtpServerConfig
        {
            /// <summary>
            /// dwSize must hold Marshal.SizeOf of this structure. The string fields are unmanaged
            /// pointers that Start allocates and frees.
            /// </summary>
            public uint dwSize;
            public uint nMaxClients;
            public uint nMaxClientsPerAddress;
            public uint nMaxGuests;
            public uint nLogFormat;
            public uint nLogLevel;
            public uint nMinPort;
            public uint nMaxPort;
            public uint nAuthFail;
            public uint nAuthTime;
            public uint nIdleTime;
            public uint nExecTime;
            public IntPtr lpszIdentity;
            public IntPtr lpszHostUuid;
            public IntPtr lpszHostName;
            public IntPtr lpszRootPath;
            public IntPtr lpszTempPath;
            public IntPtr lpszLogFile;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct FtpServerTransfer
        {
            /// <summary>
            /// dwSize must hold Marshal.SizeOf. The file name is a fixed inline buffer of
            /// maxFilePath (260) characters.
            /// </summary>
            public uint dwSize;
            public uint dwReserved;
            public uint dwFileAccess;
            public uint dwTimeElapsed;
            /// <summary>
            /// A 64-bit count, so file sizes beyond 4 GB are reported correctly.
            /// </summary>
            public ulong uiBytesCopied;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = maxFilePath)]
            public string szFileName;
        }

        /// <summary>
        /// The InternetAddress structure is used with IPv6 socket members
        /// and functions.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct InternetAddress
        {
            /// <summary>
            /// Stores the address family as AF_INET for IPv4 or AF_INET6 for IPv6.
            /// </summary>
            public int ipFamily;
            /// <summary>
            /// Stores the IP address value.  For IPv4 addresses, ipNumber[0]
            /// through ipNumber[3] will contain the address.  If the ipFamily
            /// member is AF_INET6, then the IP address is stored as 16 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ipNumber;
        }

        #region FTP constants

        //////////////////////////////////////////////////////////////////////////
        // FTP control codes

        private const int invalidServer = -1;
        /// <summary>
        /// The two handle sentinels differ: a server handle is invalid at -1, a window handle at 0.
        /// </summary>
        private const int invalidWindow = 0;
        private const int inetError = -1;
        /// <summary>
        /// Passed to FtpServerThrottle in place of limits the caller did not supply, so those
        /// limits are left as they are.
        /// </summary>
        private const uint ignoreValue = 0xFFFFFFFF;
        /// <summary>
        /// Facility bits ORed onto ErrorCode values to form the full code kept in m_dwLastError.
        /// For example 0x80040000 | 12344 (ServerInactive) = 0x80043038. LastError masks it back to
        /// 12344 with 0xFFFF.
        /// </summary>
        private const uint errorFacility = 0x80040000;
        private const int ftpError = inetError;
        private const uint eventMessage = (uint)(32769 + 256);
        /// <summary>
        /// Defaults restored by Reset and used by the first Start.
        /// </summary>
        private const int defMaxClients = 100;
        private const int defMaxPerAddress = 4;
        private const int defMaxGuests = 0;
        private const int defLogFormat = 0;
        private const int defLogLevel = 0;
        /// <summary>
        /// Default passive port range, 32768..65535, used when MinPort or MaxPort is set to 0.
        /// </summary>
        private const int defMinPort = 32768;
        private const int defMaxPort = 65535;
        private const int defAuthFail = 3;
        private const int defAuthTime = 60;
        private const int defIdleTime = 300;
        private const int defExecTime = 5;
        private const int defBufferSize = 8192;
        /// <summary>
        /// Port 21 pairs with explicit TLS and port 990 with implicit TLS in Secure and ServerPort.
        /// </summary>
        private const int ftpPortDefault = 21;
        private const int ftpPortSecure = 990;
        private const int maxAdapters = 64;               // Max local network adapters
        private const int maxHostAliases = 32;            // Max number of host aliases
        private const int maxHostAddress = 64;            // Max length of host address
        private const int maxHostName = 128;              // Max length of host name
        private const int maxUserName = 64;               // Max length of user name
        private const int maxPassword = 64;               // Max length of password
        private const int maxErrorString = 128;           // Max length of error string
        private const int maxVersionString = 64;          // Max length of version string
        private const int maxIdentity = 64;               // Max length of identity string
        private const int maxFilePath = 260;              // Max length of filename path
        private const int maxVirtualPath = 1024;          // Max length of a virtual path
        private const int maxUuidString = 40;             // Max length of UUID string
        private const int maxCommandName = 32;            // Max length of command name
        /// <summary>
        /// Clamping limits used by the AuthFail, AuthTime, IdleTime, ExecTime and LogLevel setters.
        /// </summary>
        private const int minAuthFail = 1;
        private const int maxAuthFail = 10;
        private const int minAuthTime = 20;
        private const int maxAuthTime = 300;
        private const int minIdleTime = 60;
        private const int maxIdleTime = 7200;
        private const int minExecTime = 1;
        private const int maxExecTime = 30;
        private const int minLogLevel = 0;
        private const int maxLogLevel = 10;
        private const int minPassivePort = 10000;
        private const int maxPassivePort = 65535;
        private const int minPortRange = 1000;
        private const int minActivePort = 1025;
        private const int maxActivePort = 65535;
        /// <summary>
        /// Stack size limits and defaults in bytes, separate for 32-bit and 64-bit processes.
        /// </summary>
        private const uint minStackSize32 = 128 * 1024;
        private const uint maxStackSize32 = 4096 * 1024;
        private const uint defStackSize32 = (256 * 1024);
        private const uint minStackSize64 = 256 * 1024;
        private const uint maxStackSize64 = 8192 * 1024;
        private const uint defStackSize64 = (512 * 1024);

        private const int inetAddressNone = 0;        // Unknown IP address family
        private const int inetAddressIpv4 = 2;        // IP address is IPv4 (AF_INET)
        private const int inetAddressIpv6 = 23;       // IP address is IPv6 (AF_INET6)
        private const int inetAddressDefault = 2;     // Default IP address family
        private const int inetAddressUnknown = 0;     // Unknown IP address family
        /// <summary>
        /// Record stride used when walking the adapter list. It must equal the marshalled size of
        /// InternetAddress.
        /// </summary>
        private const int inetAddressSize = 20;       // Size of InternetAddress structure

        private const uint inetTraceInfo = 0x00000000;   // Include information
        private const uint inetTraceError = 0x00000001;   // Include errors
        private const uint inetTraceWarning = 0x00000002;   // Include warnings
        private const uint inetTraceHexDump = 0x00000004;   // Include hex dumps
        /// <summary>
        /// Always added to the trace flags wherever tracing is enabled.
        /// </summary>
        private const uint inetTraceProcess = 0x00001000;   // Include process and thread ids

        // FTP server options
        private const uint ftpServerDefault = 0x00000000;
        private const uint ftpServerMultiUser = 0x00000001;
        private const uint ftpServerRestricted = 0x00000002;
        private const uint ftpServerLocalUser = 0x00000004;
        private const uint ftpServerAnonymous = 0x00000008;
        private const uint ftpServerReadOnly = 0x00000010;
        private const uint ftpServerLocalTime = 0x00000020;
        private const uint ftpServerLockFiles = 0x00000040;
        private const uint ftpServerHiddenFiles = 0x00000080;
        private const uint ftpServerUnixMode = 0x00000100;
        private const uint ftpServerExternal = 0x00000200;
        private const uint ftpServerSecure = 0x00001000;
        private const uint ftpServerExplicitSSL = 0x00002000;
        private const uint ftpServerImplicitSSL = 0x00004000;

        // FTP log file formats
        private const int ftpLogFileNone = 0;
        private const int ftpLogFileCommon = 1;
        private const int ftpLogFileExtended = 2;
        private const int ftpLogFileDelete = 0x10000000;

        // FTP user access flags
        private const uint ftpAccessNone = 0x00000000;      // Disable all access to file or directory
        private const uint ftpAccessAll = 0x0000FFFF;      // Enable all access to file or directory
        private const uint ftpAccessRead = 0x00000001;      // Enable read access
        private const uint ftpAccessWrite = 0x00000002;      // Enable write access
        private const uint ftpAccessAppend = 0x00000004;      // Enable file append access
        private const uint ftpAccessList = 0x00000008;      // Enable directory list access
        private const uint ftpAccessModify = 0x00000010;      // Enable file attribute modification access
        private const uint ftpAccessRename = 0x00000020;      // Enable file rename access
        private const uint ftpAccessDelete = 0x00000040;      // Enable file delete access
        private const uint ftpAccessChdir = 0x00000080;      // Enable change directory access
        private const uint ftpAccessMkdir = 0x00000100;      // Enable make directory access
        private const uint ftpAccessRmdir = 0x00000200;      // Enable remove directory access
        private const uint ftpAccessIdle = 0x00000400;      // Enable custom idle timeout
        private const uint ftpAccessExecute = 0x00000800;      // Enable program execution access
        private const uint ftpAccessRestricted = 0x00100000;      // Restrict access to special commands and directory portion of path
        private const uint ftpAccessAnonymous = 0x00200000;      // Restrict access to the server
        private const uint ftpAccessDefault = 0x00800000;      // Default user access to object

        // FTP thread priorities
        private const int ftpPriorityBackground = 0x00000000;   // Inherit process priority
        private const int ftpPriorityLow = 0x00000001;   // Run below normal priority
        private const int ftpPriorityNormal = 0x00000002;   // Run normal process priority
        private const int ftpPriorityHigh = 0x00000003;   // Run above normal priority
        private const int ftpPriorityCritical = 0x00000004;   // Run at critical process level
        private const int ftpPriorityLowest = ftpPriorityBackground;
        private const int ftpPriorityHighest = ftpPriorityCritical;
        private const int ftpPriorityDefault = ftpPriorityNormal;

        /// <summary>
        /// Event ids handled by FtpServerEventHandler. Other ids are ignored.
        /// </summary>
        private const uint ftpClientConnect = 0x00000001;  // Client has connected
        private const uint ftpClientDisconnect = 0x00000002;  // Client has disconnected
        private const uint ftpClientTimeout = 0x00000003;  // Client timeout occurred
        private const uint ftpClientCommand = 0x00000004;  // Client has sent a command
        private const uint ftpClientResult = 0x00000005;  // Client command result occurred
        private const uint ftpClientUserAuth = 0x00000006;  // Client user authentication
        private const uint ftpClientLogin = 0x00000007;  // Client login occurred
        private const uint ftpClientLogout = 0x00000008;  // Client logout occurred
        private const uint ftpClientDownload = 0x00000009;  // Client download occurred
        private const uint ftpClientUpload = 0x0000000A;  // Client upload occurred
        private const uint ftpClientExecute = 0x0000000B;  // Client sent the EXEC command

        private const uint ftpNotifyStartup = 0x00000001;   // The server thread has started
        private const uint ftpNotifyListen = 0x00000002;   // The server has started listening
        private const uint ftpNotifySuspend = 0x00000003;   // The server has been suspended or resumed
        private const uint ftpNotifyRestart = 0x00000004;   // The server has been forcibly restarted
        private const uint ftpNotifyConnect = 0x00000005;   // A client has connected
        private const uint ftpNotifyDisconnect = 0x00000006;   // A client has disconnected
        private const uint ftpNotifyShutdown = 0x00000007;   // The server thread is about to terminate

        #endregion

        #region Internal user interface thunks

        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32.dll", EntryPoint = "GlobalLock")]
        static private extern IntPtr GlobalLock(IntPtr hMem);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32.dll", EntryPoint = "GlobalUnlock")]
        static private extern int GlobalUnlock(IntPtr hMem);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32.dll", EntryPoint = "GlobalFree")]
        static private extern IntPtr GlobalFree(IntPtr hMem);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet = CharSet.Unicode)]
        static private extern int StringLength(IntPtr lpSource);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode)]
        static private extern IntPtr CopyString(
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpszDest,
            IntPtr lpSource,
            int nLength
            );

        #endregion

        #region Internal API function imports

        /// <summary>
        /// Entries are imported by ordinal, so each number must match the export table of the
        /// native DLL in use.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1")]
        static private extern IntPtr CreateMessageWindow();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2")]
        static private extern void DestroyMessageWindow(IntPtr hWnd);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3")]
        static private extern int DisableTrace();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode)]
        static private extern int EnableTrace(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile,
            uint dwTraceFlags
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        static private extern int GetErrorString(
            uint dwError,
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpszError,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode)]
        static private extern int GetVersionString(
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpszVersion,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode)]
        static private extern int ValidateLicense(
            [MarshalAs(UnmanagedType.LPWStr)]string lpszLicenseKey,
            ref uint lpdwOptions,
            ref uint lpdwExpires
            );


        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#35", CharSet = CharSet.Unicode)]
        static private extern int InetEnumNetworkAddresses(
            int nAddressFamily,
            IntPtr lpAdapterList,
            int nMaxAddresses
            );

        /// <summary>
        /// The same export is declared twice. One form takes a structure by reference, the other a
        /// raw pointer into the adapter buffer.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet = CharSet.Unicode)]
        static private extern int InetFormatAddress(
            ref InternetAddress lpAddress,
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpszAddress,
            int cchAddress
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet = CharSet.Unicode)]
        static private extern int InetFormatAddress(
            IntPtr lpAddress,
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpszAddress,
            int cchAddress
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#42", CharSet = CharSet.Unicode)]
        static private extern int InetGetAddress(
            [MarshalAs(UnmanagedType.LPWStr)]string lpszAddress,
            int nAddressFamily,
            ref InternetAddress ipAddress
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#41", CharSet = CharSet.Unicode)]
        static private extern int InetGetAddressFamily(
            [MarshalAs(UnmanagedType.LPWStr)]string lpszAddress
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#52", CharSet = CharSet.Unicode)]
        static private extern uint InetGetClientThreads(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#54", CharSet = CharSet.Unicode)]
        static private extern int InetGetExternalAddress(
            int nAddressFamily,
            ref InternetAddress lpAddress
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#58", CharSet = CharSet.Unicode)]
        static private extern uint InetGetLastError();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#61", CharSet = CharSet.Unicode)]
        static private extern int InetGetLocalName(
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder lpszHostName,
            int cchHostName
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#120", CharSet = CharSet.Unicode)]
        static private extern void InetSetLastError(uint dwError);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#224", CharSet = CharSet.Unicode)]
        static private extern uint FtpAddVirtualHost(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
            uint nHostPort,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#223", CharSet = CharSet.Unicode)]
        static private extern int FtpAddVirtualHostAlias(
            IntPtr hServer,
            uint nHostId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHostAlias
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#225", CharSet = CharSet.Unicode)]
        static private extern int FtpAddVirtualPath(
            IntPtr hServer,
            uint nHostId,
            uint dwFileAccess,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszVirtualPath,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalPath
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#226", CharSet = CharSet.Unicode)]
        static private extern int FtpAddVirtualUser(
            IntPtr hServer,
            uint nHostId,
            uint dwUserAccess,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#238", CharSet = CharSet.Unicode)]
        static private extern int FtpAuthenticateClient(
            IntPtr hServer,
            uint nClientId,
            uint dwUserAccess,
            int bCreateHome,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#240", CharSet = CharSet.Unicode)]
        static private extern int FtpChangeClientDirectory(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#252", CharSet = CharSet.Unicode)]
        static private extern int FtpCreateServerCredentials(
            uint dwProtocol,
            uint dwOptions,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName,
            IntPtr lpvReserved,
            ref IntPtr lppCredentials
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#256", CharSet = CharSet.Unicode)]
        static private extern void FtpDeleteServerCredentials(
            ref IntPtr lppCredentials
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#257", CharSet = CharSet.Unicode)]
        static private extern int FtpDeleteVirtualHost(
            IntPtr hServer,
            uint nHostId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#258", CharSet = CharSet.Unicode)]
        static private extern int FtpDeleteVirtualPath(
            IntPtr hServer,
            uint nHostId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszVirtualPath
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#259", CharSet = CharSet.Unicode)]
        static private extern int FtpDeleteVirtualUser(
            IntPtr hServer,
            uint nHostId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#262", CharSet = CharSet.Unicode)]
        static private extern int FtpDisconnectClient(
            IntPtr hServer,
            uint nClientId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#265", CharSet = CharSet.Unicode)]
        static private extern int FtpEnableClientAccess(
            IntPtr hServer,
            uint nClientId,
            uint dwUserAccess,
            int bEnable
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#266", CharSet = CharSet.Unicode)]
        static private extern int FtpEnableCommand(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand,
            int bEnable
            );

        /// <summary>
        /// Two overloads share the export: the IntPtr form asks only for the count, the array form
        /// fills in the ids.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#275", CharSet = CharSet.Unicode)]
        static private extern int FtpEnumServerClients(
            IntPtr hServer,
            uint dwReserved,
            [MarshalAs(UnmanagedType.LPArray)] uint[] lpIdList,
            int nMaxClients
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#275", CharSet = CharSet.Unicode)]
        static private extern int FtpEnumServerClients(
            IntPtr hServer,
            uint dwReserved,
            IntPtr lpIdList,
            int nMaxClients
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#281", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetActiveClient(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#287", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientAccess(
            IntPtr hServer,
            uint nClientId,
            ref uint lpdwUserAccess
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#288", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientAddress(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#289", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientAddressEx(
            IntPtr hServer,
            uint nClientId,
            ref InternetAddress ipAddress,
            ref uint lpnPort
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#289", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientAddressEx(
            IntPtr hServer,
            uint nClientId,
            IntPtr lpAddress,
            ref uint lpnPort
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#290", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientCredentials(
            IntPtr hServer,
            uint nClientId,
            ref FtpClientCredentials lpCredentials
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#291", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientDirectory(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDirectory,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#292", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientFileType(
            IntPtr hServer,
            uint nClientId,
            ref uint lpnFileType
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#293", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientHomeDirectory(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDirectory,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#294", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientIdentity(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszIdentity,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#295", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetClientIdleTime(
            IntPtr hServer,
            uint nClientId,
            ref uint lpnElapsed
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#295", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetClientIdleTime(
            IntPtr hServer,
            uint nClientId,
            IntPtr lpnElapsed
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#296", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientLocalPath(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszVirtualPath,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszLocalPath,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#299", CharSet = CharSet.Unicode)]
        static private extern IntPtr FtpGetClientServer(uint nClientId);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#300", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetClientThreadId(
            IntPtr hServer,
            uint nClientId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#301", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientUserName(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszUserName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#304", CharSet = CharSet.Unicode)]
        static private extern int FtpGetClientVirtualPath(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalPath,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVirtualPath,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#305", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandFile(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
            int nMaxLength
            );

        /// <summary>
        /// The IntPtr form, called with zero length, asks for the required length. The
        /// StringBuilder form copies the text.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#306", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandLine(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCmdLine,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#306", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandLine(
            IntPtr hServer,
            uint nClientId,
            IntPtr lpszCmdLine,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#307", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandName(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCommand,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#309", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandParam(
            IntPtr hServer,
            uint nClientId,
            int nParam,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszParam,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#308", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandParamCount(
            IntPtr hServer,
            uint nClientId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#311", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandResult(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszResult,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#311", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandResult(
            IntPtr hServer,
            uint nClientId,
            IntPtr lpszResult,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#310", CharSet = CharSet.Unicode)]
        static private extern int FtpGetCommandResultLength(
            IntPtr hServer,
            uint nClientId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#312", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetCommandUsage(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCommmand
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#342", CharSet = CharSet.Unicode)]
        static private extern int FtpGetProgramExitCode(
            IntPtr hServer,
            uint nClientId,
            ref uint lpdwExitCode
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#343", CharSet = CharSet.Unicode)]
        static private extern int FtpGetProgramName(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszProgramName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#344", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetProgramOutput(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer,
            uint dwBufferSize
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#345", CharSet = CharSet.Unicode)]
        static private extern int FtpGetProgramText(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#345", CharSet = CharSet.Unicode)]
        static private extern int FtpGetProgramText(
            IntPtr hServer,
            uint nClientId,
            IntPtr lpszBuffer,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#347", CharSet = CharSet.Unicode)]
        static private extern int FtpGetRenamedFile(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#353", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerAddress(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#352", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerAddressEx(
            IntPtr hServer,
            uint nClientId,
            ref InternetAddress lpAddress,
            ref uint lpnPort
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#354", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerDirectory(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDirectory,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#355", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetServerError(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#355", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetServerError(
            IntPtr hServer,
            IntPtr lpszError,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#356", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerIdentity(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszIdentity,
            int nMaxLength
            );

        /// <summary>
        /// The overloads pass IntPtr.Zero for the values not wanted, so one export serves the file
        /// name, format and level getters.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#358", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerLogFile(
            IntPtr hServer,
            ref uint lpnLogFormat,
            ref uint lpnLogLevel,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#358", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerLogFile(
            IntPtr hServer,
            IntPtr lpnLogFormat,
            IntPtr lpnLogLevel,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#358", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerLogFile(
            IntPtr hServer,
            ref uint lpnLogFormat,
            IntPtr lpnLogLevel,
            IntPtr lpszFileName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#358", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerLogFile(
            IntPtr hServer,
            IntPtr lpnLogFormat,
            ref uint lpnLogLevel,
            IntPtr lpszFileName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#359", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerMemoryUsage(
            IntPtr hServer,
            ref ulong lpMemUsage
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#360", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerName(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#361", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerOptions(
            IntPtr hServer,
            ref uint lpdwOptions
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#362", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerPriority(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#363", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetServerStackSize(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#365", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetServerThreadId(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#367", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerTransferInfo(
            IntPtr hServer,
            uint nClientId,
            ref FtpServerTransfer lpTransferInfo
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#369", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerUuid(
            IntPtr hServer,
            ref Guid lpUuid
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#370", CharSet = CharSet.Unicode)]
        static private extern int FtpGetServerUuidString(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszUuid,
            int nMaxLength
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#378", CharSet = CharSet.Unicode)]
        static private extern uint FtpGetThreadClient(
            IntPtr hServer,
            uint dwThreadId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#383", CharSet = CharSet.Unicode)]
        static private extern int FtpInitializeServerClass(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
            uint dwOptions
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#385", CharSet = CharSet.Unicode)]
        static private extern int FtpIsClientAnonymous(
            IntPtr hServer,
            uint nClientId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#386", CharSet = CharSet.Unicode)]
        static private extern int FtpIsClientAuthenticated(
            IntPtr hServer,
            uint nClientId
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#387", CharSet = CharSet.Unicode)]
        static private extern int FtpIsCommandEnabled(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#390", CharSet = CharSet.Unicode)]
        static private extern int FtpIsServerListening(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#411", CharSet = CharSet.Unicode)]
        static private extern int FtpRegisterFilter(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszExtension,
            uint dwOptions,
            IntPtr lpfnFilterProc,
            IntPtr dwParam
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#412", CharSet = CharSet.Unicode)]
        static private extern int FtpRegisterProgram(
            IntPtr hServer,
            uint nHostId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszCommandName,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszProgramFile,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszParameters,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#415", CharSet = CharSet.Unicode)]
        static private extern int FtpRenameServerLogFile(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#417", CharSet = CharSet.Unicode)]
        static private extern int FtpSendResponse(
            IntPtr hServer,
            uint nClientId,
            uint nResultCode,
            [MarshalAs(UnmanagedType.LPWStr)] String lpszMessage
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#418", CharSet = CharSet.Unicode)]
        static private extern int FtpServerAsyncNotify(
            IntPtr hServer,
            IntPtr hWnd,
            uint uMsg
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#419", CharSet = CharSet.Unicode)]
        static private extern IntPtr FtpServerRestart(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#420", CharSet = CharSet.Unicode)]
        static private extern int FtpServerResume(IntPtr hServer);

        /// <summary>
        /// The delegate passed here must outlive the server, which is why Start keeps it in
        /// m_eventHandler.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#421", CharSet = CharSet.Unicode)]
        static private extern IntPtr FtpServerStart(
            [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalHost,
            uint nLocalPort,
            uint dwOptions,
            ref FtpServerConfig lpConfig,
            FtpServerEventDelegate lpServProc,
            IntPtr dwServParam,
            IntPtr lpCredentials
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#422", CharSet = CharSet.Unicode)]
        static private extern int FtpServerStop(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#423", CharSet = CharSet.Unicode)]
        static private extern int FtpServerSuspend(IntPtr hServer);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#424", CharSet = CharSet.Unicode)]
        static private extern int FtpServerThrottle(
            IntPtr hServer,
            uint nMaxClients,
            uint nMaxClientsPerAddress,
            uint nMaxGuests,
            uint dwConnectionRate
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#428", CharSet = CharSet.Unicode)]
        static private extern int FtpSetClientAccess(
            IntPtr hServer,
            uint nClientId,
            uint dwUserAccess
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#429", CharSet = CharSet.Unicode)]
        static private extern int FtpSetClientFileType(
            IntPtr hServer,
            uint nClientId,
            uint nFileType
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#430", CharSet = CharSet.Unicode)]
        static private extern int FtpSetClientIdentity(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszIdentity
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#431", CharSet = CharSet.Unicode)]
        static private extern uint FtpSetClientIdleTime(
            IntPtr hServer,
            uint nClientId,
            uint nTimeout
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#433", CharSet = CharSet.Unicode)]
        static private extern int FtpSetCommandFile(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName
            );

        /// <summary>
        /// The IntPtr overload passes a null pointer to clear the command file.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#433", CharSet = CharSet.Unicode)]
        static private extern int FtpSetCommandFile(
            IntPtr hServer,
            uint nClientId,
            IntPtr lpszFileName
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#449", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerAddress(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszAddress
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#450", CharSet = CharSet.Unicode)]
        static private extern void FtpSetServerError(
            IntPtr hServer,
            uint dwError
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#451", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerIdentity(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszIdentity
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#452", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerLogFile(
            IntPtr hServer,
            uint nLogFormat,
            uint nLogLevel,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#452", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerLogFile(
            IntPtr hServer,
            uint nLogFormat,
            uint nLogLevel,
            IntPtr lpszFileName
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#453", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerName(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#454", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerOptions(IntPtr hServer, uint dwOptions);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#455", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerPriority(
            IntPtr hServer,
            int nPriority
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#456", CharSet = CharSet.Unicode)]
        static private extern int FtpSetServerStackSize(
            IntPtr hServer,
            uint dwStackSize
            );

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#466", CharSet = CharSet.Unicode)]
        static private extern void FtpUninitializeServerClass();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#467", CharSet = CharSet.Unicode)]
        static private extern int FtpUnregisterFilter(
            IntPtr hServer,
            uint nClientId,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszExtension
            );

        #endregion
    }
}
