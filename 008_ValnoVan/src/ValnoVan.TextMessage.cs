using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security;
using System.Text;

using ValnoVan;

namespace ValnoVan
{

/// <summary>
/// This class wraps the native text-message library. It keeps settings in fields, applies them per
/// call, and reports errors by return value, by the OnError event, and by an exception when
/// ThrowError is set.
/// </summary>
public class TextMessage : IDisposable
{
    // Constructor
    public TextMessage()
    {
        m_bInitialized = false;

        // Attempt to automatically initialize the library by getting the runtime license
        // key from the assembly and initializing the library with it. If an assembly
        // runtime license is not defined, initialize the library with a null key and
        // hope for the best, since there's really nothing else we can do here without
        // throwing an exception.

        System.Reflection.Assembly sysAssembly = System.Reflection.Assembly.GetCallingAssembly();
        RuntimeLicenseAttribute sysLicense = (RuntimeLicenseAttribute)
            System.Attribute.GetCustomAttribute(sysAssembly, typeof(RuntimeLicenseAttribute));

        // With no attribute, an empty key is passed, which leaves it to the library to locate a
        // license.
        String strLicenseKey = String.Empty;
        if (sysLicense != null)
            strLicenseKey = sysLicense.LicenseKey;

        // A non-zero result means success. On failure the object stays uninitialized and no error
        // is reported here; Initialize() can be called later to retry.
        if (SmsInitializeClass(strLicenseKey, 0) != 0)
            m_bInitialized = true;
    }

    // Destructor
    ~TextMessage()
    {
        // The finalizer passes false; the shown cleanup touches only the native library and simple
        // fields, so the same path serves both callers.
        Dispose(false);
    }

    // Protected dispose method which can be overridden by child class
    protected virtual void Dispose(bool disposing)
    {
        // The m_bDisposed flag makes Dispose safe to call repeatedly and from the finalizer after
        // an explicit Dispose.
        if (m_bDisposed)
            return;

        // Make sure that tracing is disabled before we unload
        if (m_bTrace)
        {
            // Tracing is turned off before the library is uninitialized, since the trace call
            // depends on the library still being loaded.
            SmsDisableTrace();
            m_bTrace = false;
        }

        // If we've initialized the library, then we need to automatically
        // uninitialize it now (this should happen automatically, but just
        // to be safe we'll call it anyway.)

        if (m_bInitialized)
        {
            SmsUninitializeClass();
            m_bInitialized = false;
        }

        // Clearing the last error here means LastError reads None after disposal.
        m_dwLastError = 0;
        m_bDisposed = true;
    }

    public void Dispose()
    {
        Dispose(true);
        // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The obsolete members are aliases with the same values as Default and UserName.
    /// </summary>
    public enum AuthTypes
    {
        Default                         = 0,        // Default authentication type
        UserName                        = 1,        // Use credentials specified by user
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        authDefault                     = 0,        // Default authentication type
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        authUserName                    = 1,        // Use credentials specified by user
    }

    public enum ErrorCode
    {
        None                            = 0,        // No error
        NotHandleOwner                  = 10001,    // Specified handle is not owned by current process
        FileNotFound                    = 10002,    // Specified file does not exist
        FileNotCreated                  = 10003,    // Specified file could not be created
        OperationCanceled               = 10004,    // Operation has been canceled
        InvalidFileType                 = 10005,    // Specified file is not the correct type
        InvalidDevice                   = 10006,    // Attempted operation with invalid device
        TooManyParameters               = 10007,    // Too many parameters passed to method
        InvalidFileName                 = 10008,    // Specified file name is invalid
        InvalidFileHandle               = 10009,    // Specified file handle is invalid
        FileReadFailed                  = 10010,    // Error reading data from the specified file
        FileWriteFailed                 = 10011,    // Error writing data to the specified file
        OutOfMemory                     = 10012,    // Out of memory
        AccessDenied                    = 10013,    // Access to specified resource denied
        InvalidParameter                = 10014,    // Invalid argument passed to method
        ClipboardUnavailable            = 10015,    // Unable to access Windows Clipboard
        ClipboardEmpty                  = 10016,    // Windows Clipboard is empty
        FileEmpty                       = 10017,    // Specified file is empty
        FileExists                      = 10018,    // Specified file already exists
        EndOfFile                       = 10019,    // End of file
        DeviceNotFound                  = 10020,    // Specified device not found
        DirectoryNotFound               = 10021,    // Specified directory not found
        InvalidBuffer                   = 10022,    // Specified data buffer is invalid
        BufferTooSmall                  = 10023,    // Specified data buffer is too small
        NoHandles                       = 10024,    // No available handles
        OperationWouldBlock             = 10035,    // Operation would block
        OperationInProgress             = 10036,    // Operation already in progress
        AlreadyInProgress               = 10037,    // Operation already in progress
        InvalidHandle                   = 10038,    // Invalid handle passed to method
        InvalidAddress                  = 10039,    // Address specified to method is invalid
        InvalidSize                     = 10040,    // Size specified is invalid
        InvalidProtocol                 = 10041,    // Unknown protocol specified
        ProtocolNotAvailable            = 10042,    // Requested protocol not available
        ProtocolNotSupported            = 10043,    // Protocol not supported
        SocketNotSupported              = 10044,    // Socket type not supported by address family
        InvalidOption                   = 10045,    // Unknown option specified to method
        ProtocolFamily                  = 10046,    // Protocol family not supported
        ProtocolAddress                 = 10047,    // Address family specified is not supported
        AddressInUse                    = 10048,    // Address already bound to another socket
        AddressUnavailable              = 10049,    // Address is not available to bind socket to
        NetworkUnavailable              = 10050,    // Network subsystem has failed or is unavailable
        NetworkUnreachable              = 10051,    // Network is not currently reachable
        NetworkReset                    = 10052,    // Connection has been reset by the network
        ConnectionAborted               = 10053,    // Connection has been dropped by the network
        ConnectionReset                 = 10054,    // Connection has been reset by remote host
        OutOfBuffers                    = 10055,    // No buffer space available to perform operation
        AlreadyConnected                = 10056,    // Socket is already connected
        NotConnected                    = 10057,    // Socket is not connected
        ConnectionShutdown              = 10058,    // Connection has been shutdown
        OperationTimeout                = 10060,    // Operation has timed out
        ConnectionRefused               = 10061,    // Connection was actively refused by remote host
        HostUnavailable                 = 10064,    // Remote host is unavailable
        HostUnreachable                 = 10065,    // Remote host is unreachable
        TooManyProcesses                = 10067,    // Too many processes are using the network subsystem
        TooManyThreads                  = 10069,    // Too many threads are using the network subsystem
        TooManySessions                 = 10070,    // Too many sessions are using the network subsystem
        InternalFailure                 = 10082,    // An internal failure has occurred
        NetworkNotReady                 = 10091,    // Network subsystem is ready for use
        InvalidVersion                  = 10092,    // This version of the network subsystem is not supported
        NetworkNotInitialized           = 10093,    // Network subsystem has not been initialized
        RemoteShutdown                  = 10101,    // Graceful shutdown has been initiated by remote host
        InvalidHostName                 = 11001,    // Host is unknown
        HostNameNotFound                = 11002,    // Host name could not be resolved
        HostNameRefused                 = 11003,    // A non-recoverable error was returned during resolution
        HostNameNotResolved             = 11004,    // Host name is valid but does not have an IP address
        InvalidLicense                  = 12001,    // Invalid or improperly licensed copy of ValnoVan
        ProductNotLicensed              = 12002,    // A valid run-time license key is required
        NotImplemented                  = 12003,    // Feature has not been implemented
        UnknownLocalhost                = 12004,    // Unable to determine localhost identity
        InvalidHostAddress              = 12005,    // Invalid host address
        InvalidServicePort              = 12006,    // Invalid service port number specified
        InvalidServiceName              = 12007,    // Invalid service name specified
        InvalidEventId                  = 12008,    // Invalid event identifier specified
        OperationNotBlocking            = 12009,    // Request not completed, operation is not blocking
        SecurityNotInitialized          = 12101,    // SSL/TLS security not initialized
        SecurityContext                 = 12102,    // Security context error, unable to negotiate session
        SecurityCredentials             = 12103,    // Unable to open certificate store or acquire context
        SecurityCertificate             = 12104,    // Unable to validate the certificate chain for the server
        SecurityDecryption              = 12105,    // Data decryption error, unable to decrypt the message
        SecurityEncryption              = 12106,    // Data encryption error, unable to encrypt the message
        OperationNotSupported           = 12201,    // Operation not supported
        InvalidProtocolVersion          = 12202,    // Invalid protocol version specified
        NoServerResponse                = 12203,    // Unexpected remote host response, verify server
        InvalidServerResponse           = 12204,    // Unable to parse response from server
        UnexpectedServerResponse        = 12205,    // Unexpected server response, verify the port number
        ServerTransactionFailed         = 12206,    // Server returned a fatal error
        ServiceUnavailable              = 12207,    // Service not available, closing connection
        ServiceNotReady                 = 12208,    // Service not ready
        ServerResyncFailed              = 12209,    // Server communications failure
        InvalidProxyType                = 12210,    // Invalid proxy server type specified
        ProxyRequired                   = 12211,    // Connection requires a valid proxy server to be specified
        InvalidProxyLogin               = 12212,    // Proxy authentication failed, verify credentials
        ProxyResyncFailed               = 12213,    // Proxy communications failure
        InvalidCommand                  = 12214,    // Invalid or unrecognized command specified
        InvalidCommandParameter         = 12215,    // One or more command parameters are missing or invalid
        InvalidCommandSequence          = 12216,    // Invalid command, cannot be issued in this context
        CommandNotImplemented           = 12217,    // Command has not been implemented on the server
        CommandNotAuthorized            = 12218,    // Command not authorized, login is required
        CommandAborted                  = 12219,    // Command aborted, unspecified server error
        OptionNotSupported              = 12220,    // Unsupported option specified to method
        RequestNotCompleted             = 12221,    // Requested action not completed
        InvalidUserName                 = 12222,    // Specified user name is unknown or invalid
        InvalidPassword                 = 12223,    // Specified user password is invalid
        InvalidAccount                  = 12224,    // Specified account name is unknown or invalid
        AccountRequired                 = 12225,    // Server requires account credentials
        InvalidAuthenticationType       = 12226,    // Invalid authentication type specified
        AuthenticationRequired          = 12227,    // Authentication requested by the server has failed
        ProxyAuthenticationRequired     = 12228,    // Authentication requested by the proxy server has failed
        AlreadyAuthenticated            = 12229,    // User has already been authenticated
        AuthenticationFailed            = 12230,    // Authentication requested by the server has failed
        InvalidResource                 = 12271,    // Invalid or unrecognized resource name specified
        ResourceRedirected              = 12272,    // Request to access resource has been redirected
        ResourceRestricted              = 12273,    // Requested access to the resource has been denied
        ResourceNotModified             = 12274,    // Requested document is unchanged and not returned
        ResourceNotFound                = 12275,    // Requested resource could not be found or is unavailable
        ResourceConflict                = 12276,    // Request could not be completed due to a resource conflict
        ResourceRemoved                 = 12277,    // Requested document is no longer available at this site
        ContentLengthRequired           = 12278,    // Request to access resource requires content length
        RequestPrecondition             = 12279,    // One or more conditions given in the request header are invalid
        UnsupportedMediaType            = 12280,    // Request is specifying an unsupported media type
        InvalidContentRange             = 12281,    // Invalid content range specified
        NoMessageText                   = 12291,    // Message text has not been specified
        InvalidCharacterSet             = 12292,    // Unknown character set identifier is invalid
        InvalidEncodingType             = 12293,    // Invalid message encoding type specified
        
        // The following error codes are specified for backwards compatibility

        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNone                     = 0,          // No error
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNotHandleOwner           = 10001,      // Specified handle is not owned by current process
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileNotFound             = 10002,      // Specified file does not exist
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileNotCreated           = 10003,      // Specified file could not be created
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationCanceled        = 10004,      // Operation has been canceled
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidFileType          = 10005,      // Specified file is not the correct type
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidDevice            = 10006,      // Attempted operation with invalid device
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManyParameters        = 10007,      // Too many parameters passed to method
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidFileName          = 10008,      // Specified file name is invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidFileHandle        = 10009,      // Specified file handle is invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileReadFailed           = 10010,      // Error reading data from the specified file
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileWriteFailed          = 10011,      // Error writing data to the specified file
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOutOfMemory              = 10012,      // Out of memory
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAccessDenied             = 10013,      // Access to specified resource denied
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidParameter         = 10014,      // Invalid argument passed to method
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorClipboardUnavailable     = 10015,      // Unable to access Windows Clipboard
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorClipboardEmpty           = 10016,      // Windows Clipboard is empty
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileEmpty                = 10017,      // Specified file is empty
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileExists               = 10018,      // Specified file already exists
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorEndOfFile                = 10019,      // End of file
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorDeviceNotFound           = 10020,      // Specified device not found
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorDirectoryNotFound        = 10021,      // Specified directory not found
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidBuffer            = 10022,      // Specified data buffer is invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorBufferTooSmall           = 10023,      // Specified data buffer is too small
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNoHandles                = 10024,      // No available handles
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationWouldBlock      = 10035,      // Operation would block
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationInProgress      = 10036,      // Operation already in progress
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAlreadyInProgress        = 10037,      // Operation already in progress
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidHandle            = 10038,      // Invalid handle passed to method
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidAddress           = 10039,      // Address specified to method is invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidSize              = 10040,      // Size specified is invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidProtocol          = 10041,      // Unknown protocol specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolNotAvailable     = 10042,      // Requested protocol not available
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolNotSupported     = 10043,      // Protocol not supported
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSocketNotSupported       = 10044,      // Socket type not supported by address family
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidOption            = 10045,      // Unknown option specified to method
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolFamily           = 10046,      // Protocol family not supported
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolAddress          = 10047,      // Address family specified is not supported
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAddressInUse             = 10048,      // Address already bound to another socket
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAddressUnavailable       = 10049,      // Address is not available to bind socket to
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkUnavailable       = 10050,      // Network subsystem has failed or is unavailable
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkUnreachable       = 10051,      // Network is not currently reachable
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkReset             = 10052,      // Connection has been reset by the network
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionAborted        = 10053,      // Connection has been dropped by the network
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionReset          = 10054,      // Connection has been reset by remote host
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOutOfBuffers             = 10055,      // No buffer space available to perform operation
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAlreadyConnected         = 10056,      // Socket is already connected
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNotConnected             = 10057,      // Socket is not connected
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionShutdown       = 10058,      // Connection has been shutdown
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationTimeout         = 10060,      // Operation has timed out
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionRefused        = 10061,      // Connection was actively refused by remote host
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostUnavailable          = 10064,      // Remote host is unavailable
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostUnreachable          = 10065,      // Remote host is unreachable
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManyProcesses         = 10067,      // Too many processes are using the network subsystem
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManyThreads           = 10069,      // Too many threads are using the network subsystem
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManySessions          = 10070,      // Too many sessions are using the network subsystem
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInternalFailure          = 10082,      // An internal failure has occurred
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkNotReady          = 10091,      // Network subsystem is ready for use
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidVersion           = 10092,      // This version of the network subsystem is not supported
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkNotInitialized    = 10093,      // Network subsystem has not been initialized
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorRemoteShutdown           = 10101,      // Graceful shutdown has been initiated by remote host
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidHostName          = 11001,      // Host is unknown
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostNameNotFound         = 11002,      // Host name could not be resolved
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostNameRefused          = 11003,      // A non-recoverable error was returned during resolution
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostNameNotResolved      = 11004,      // Host name is valid but does not have an IP address
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidLicense           = 12001,      // Invalid or improperly licensed copy of ValnoVan
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProductNotLicensed       = 12002,      // A valid run-time license key is required
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNotImplemented           = 12003,      // Feature has not been implemented
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorUnknownLocalhost         = 12004,      // Unable to determine localhost identity
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidHostAddress       = 12005,      // Invalid host address
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidServicePort       = 12006,      // Invalid service port number specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidServiceName       = 12007,      // Invalid service name specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidEventId           = 12008,      // Invalid event identifier specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationNotBlocking     = 12009,      // Request not completed, operation is not blocking
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityNotInitialized   = 12101,      // SSL/TLS security not initialized
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityContext          = 12102,      // Security context error, unable to negotiate session
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityCredentials      = 12103,      // Unable to open certificate store or acquire context
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityCertificate      = 12104,      // Unable to validate the certificate chain for the server
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityDecryption       = 12105,      // Data decryption error, unable to decrypt the message
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityEncryption       = 12106,      // Data encryption error, unable to encrypt the message
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationNotSupported    = 12201,      // Operation not supported
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidProtocolVersion   = 12202,      // Invalid protocol version specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNoServerResponse         = 12203,      // Unexpected remote host response, verify server
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidServerResponse    = 12204,      // Unable to parse response from server
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorUnexpectedServerResponse = 12205,      // Unexpected server response, verify the port number
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorServerTransactionFailed  = 12206,      // Server returned a fatal error
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorServiceUnavailable       = 12207,      // Service not available, closing connection
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorServiceNotReady          = 12208,      // Service not ready
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorServerResyncFailed       = 12209,      // Server communications failure
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidProxyType         = 12210,      // Invalid proxy server type specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProxyRequired            = 12211,      // Connection requires a valid proxy server to be specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidProxyLogin        = 12212,      // Proxy authentication failed, verify credentials
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProxyResyncFailed        = 12213,      // Proxy communications failure
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidCommand           = 12214,      // Invalid or unrecognized command specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidCommandParameter  = 12215,      // One or more command parameters are missing or invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidCommandSequence   = 12216,      // Invalid command, cannot be issued in this context
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorCommandNotImplemented    = 12217,      // Command has not been implemented on the server
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorCommandNotAuthorized     = 12218,      // Command not authorized, login is required
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorCommandAborted           = 12219,      // Command aborted, unspecified server error
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOptionNotSupported       = 12220,      // Unsupported option specified to method
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorRequestNotCompleted      = 12221,      // Requested action not completed
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidUserName          = 12222,      // Specified user name is unknown or invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidPassword          = 12223,      // Specified user password is invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidAccount           = 12224,      // Specified account name is unknown or invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAccountRequired          = 12225,      // Server requires account credentials
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidAuthenticationType = 12226,     // Invalid authentication type specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAuthenticationRequired   = 12227,      // Authentication requested by the server has failed
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProxyAuthenticationRequired = 12228,   // Authentication requested by the proxy server has failed
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAlreadyAuthenticated     = 12229,      // User has already been authenticated
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAuthenticationFailed     = 12230,      // Authentication requested by the server has failed
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidResource          = 12271,      // Invalid or unrecognized resource name specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorResourceRedirected       = 12272,      // Request to access resource has been redirected
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorResourceRestricted       = 12273,      // Requested access to the resource has been denied
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorResourceNotModified      = 12274,      // Requested document is unchanged and not returned
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorResourceNotFound         = 12275,      // Requested resource could not be found or is unavailable
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorResourceConflict         = 12276,      // Request could not be completed due to a resource conflict
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorResourceRemoved          = 12277,      // Requested document is no longer available at this site
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorContentLengthRequired    = 12278,      // Request to access resource requires content length
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorRequestPrecondition      = 12279,      // One or more conditions given in the request header are invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorUnsupportedMediaType     = 12280,      // Request is specifying an unsupported media type
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidContentRange      = 12281,      // Invalid content range specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNoMessageText            = 12291,      // Message text has not been specified
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidCharacterSet      = 12292,      // Unknown character set identifier is invalid
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidEncodingType      = 12293,      // Invalid message encoding type specified
    }

    public delegate void OnErrorEventHandler(Object sender, ErrorEventArgs e);

    /// <summary>
    /// The fields are internal so that only Fire_OnError fills them in. Subscribers can read them
    /// but not change them.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        internal int m_nErrorCode = 0;
        public  ErrorCode Error
        {
            get { return (TextMessage.ErrorCode)m_nErrorCode; }
        }

        internal string m_strDescription = String.Empty;
        public string Description
        {
            get { return m_strDescription; }
        }

        public ErrorEventArgs() : base()
        {
        }
    }
    
    public enum ServiceTypes
    {
        /// <summary>
        /// Smtp and Default share the value 1 and cannot be told apart when read back.
        /// </summary>
        Smtp                            = 1,        // Simple Mail Transfer Protocol
        Default                         = 1,        // Default Messaging Service

        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        serviceSmtp                     = 1,        // Simple Mail Transfer Protocol
    }

    [Flags]
    public enum TraceOptions
    {
        Info                            = 0x0000,   // Trace informational messages
        Error                           = 0x0001,   // Trace error messages
        Warning                         = 0x0002,   // Trace warnings
        HexDump                         = 0x0004,   // Trace hexadecimal dump of data
        Truncate                        = 0x0008,   // Truncate large buffers when tracing
        Process                         = 0x1000,   // Trace process attachment events
        /// <summary>
        /// Default has the same value as HexDump. Info is zero, so it cannot be tested as a set
        /// bit.
        /// </summary>
        Default                         = 0x0004,   // Default trace options (HexDump)
        
        // The following values are specified for backwards compatibility

        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceInfo                       = 0x0000,   // Trace informational messages
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceError                      = 0x0001,   // Trace error messages
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceWarning                    = 0x0002,   // Trace warnings
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceHexDump                    = 0x0004,   // Trace hexadecimal dump of data
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceTruncate                   = 0x0004,   // Truncate large buffers when tracing
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceProcess                    = 0x1000,   // Trace process attachment events
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceDefault                    = 0x0004,   // Default trace options (HexDump)
    }

    /// <summary>
    /// The field order and sizes must match the native message structure exactly, because it is
    /// passed by reference to SmsSendMessage. The string pointers are owned and freed by
    /// SendMessage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct SmsMessage
    {
        public  UInt32 dwFormat;                    // Format of the text message
        public  UInt32 dwLength;                    // Length of the text message
        public  UInt32 dwFlags;                     // Message options
        public  UInt32 dwReserved;                  // Reserved, must be set to zero
        public  IntPtr lpszProvider;                // Message service provider
        public  IntPtr lpszPhoneNumber;             // Destination phone number
        public  IntPtr lpszSender;                  // Source of the message
        public  IntPtr lpszMessage;                 // Message text
    };

    /// <summary>
    /// The layout must match the native service structure. SendMessage sets dwOptions from Secure
    /// and leaves dwReserved at zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct SmsService
    {
        public  UInt32 dwServiceType;               // Message service type
        public  UInt32 dwAuthType;                  // Authentication type
        public  UInt32 dwVersion;                   // Message service version
        public  UInt32 dwTimeout;                   // Timeout in seconds
        public  UInt32 dwOptions;                   // Options flags
        public  UInt32 dwReserved;                  // Reserved
        public  IntPtr lpszResource;                // Message service resource
        public  IntPtr lpszAccount;                 // Account name
        public  IntPtr lpszUserName;                // User name
        public  IntPtr lpszPassword;                // Password
    };

    /// <summary>
    /// These strings are fixed 128-character inline buffers in UTF-16. Longer native values are cut
    /// off, and the struct size depends on SizeConst.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    private struct SmsGateway
    {
        public  Int32  nGatewayId;                  // Gateway identifier
        public  Int32  nCountryCode;                // Country code
        public  Int32  nAreaCode;                   // Area code
        public  Int32  nExchange;                   // Local exchange prefix
        public  Int32  nMessageLength;              // Maximum message length
        public  UInt32 dwReserved;                  // Reserved for future expansion
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public  String szProvider;                  // Name of message service provider
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public  String szDomain;                    // Message gateway domain name
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public  String szServer;                    // Preferred message gateway server
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public  String szAddress;                   // Email address for text messages
    };

    /// <summary>
    /// szGuid holds 38 characters inline. Changing any SizeConst breaks the layout shared with the
    /// library.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    private struct SmsProvider
    {
        public  Int32  nProviderId;                 // Provider identifier
        public  Int32  nCountryCode;                // Country code
        public  Int32  nRegionCode;                 // Region code
        public  Int32  nMessageLength;              // Maximum message length
        public  UInt32 dwFlags;                     // Provider flags
        public  UInt32 dwReserved;                  // Reserved
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=38)]
        public  String szGuid;                      // Unique identifier
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public  String szName;                      // Message service provider name
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public  String szCompany;                   // Company name
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public  String szDomain;                    // Message gateway domain name
    };

    /// <summary>
    /// Only one key is allowed per assembly. It is read through GetCallingAssembly by the
    /// constructor and by Initialize().
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
    public class RuntimeLicenseAttribute : System.Attribute
    {
        private String m_strLicenseKey = String.Empty;

        public RuntimeLicenseAttribute(String licenseKey)
        {
            // A null key becomes empty, and other keys are trimmed, so LicenseKey never returns
            // null.
            if (licenseKey != null)
                m_strLicenseKey = licenseKey.Trim();
        }

        public String LicenseKey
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

    private const int invalidHandle                 = 0;
    private const int invalidWindow                 = 0;
    private const int maxHostAddress                = 64;
    private const int maxHostName                   = 128;
    private const int maxErrorString                = 128;
    private const int maxVersionString              = 64;
    private const int maxFilePath                   = 260;
    private const int maxProviders                  = 64;
    private const int defBufferSize                 = 1024;
    private const int defTimeout                    = 20;
    private const  uint eventMessage                = 0x8101;

    private const int smsError                      = -1;

    private const  uint smsOptionNone               = 0x0000;
    private const  uint smsOptionSecure             = 0x1000;
    private const  uint smsOptionDefault            = smsOptionNone;

    private const  uint smsServiceUnknown           = 0x0000;
    private const  uint smsServiceSmtp              = 0x0001;
    private const  uint smsServiceDefault           = smsServiceSmtp;

    private const  uint smsAuthDefault              = 0x0000;
    private const  uint smsAuthUserName             = 0x0001;
    
    private const  uint smsFormatText               = 0x0000;
    private const  uint smsFormatDefault            = smsFormatText;

    private const  uint smsMessageDefault           = 0x0000;
    private const  uint smsMessageUrgent            = 0x0001;

    private const  uint smsVersionDefault           = 0x0000;

// SocketsTools function prototypes

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#3")]
    private static extern int SmsDisableTrace();

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#4", CharSet=CharSet.Unicode)]
    private static extern int SmsEnableTrace(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile,
        UInt32 dwTraceFlags);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
    private static extern int SmsGetErrorString(
        UInt32 dwError, 
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
        int nMaxLength);
        
    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#6", CharSet=CharSet.Unicode)]
    private static extern int SmsGetVersionString(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
        int nMaxLength);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#7", CharSet=CharSet.Unicode)]
    private static extern int ValidateLicense(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey,
        ref UInt32 lpdwOptions,
        ref UInt32 lpdwExpires);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("Kernel32.dll", EntryPoint="lstrcpynW", CharSet=CharSet.Unicode)]
    private static extern IntPtr CopyString(
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest,
            IntPtr lpSource,
            int nLength);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("Kernel32.dll", EntryPoint="lstrlenW", CharSet=CharSet.Unicode)]
    private static extern int StringLength(
            IntPtr lpString);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1198", CharSet=CharSet.Unicode)]
    private static extern int SmsGetFirstProvider(
        ref SmsProvider lpProvider,
        ref UInt32 lpdwToken);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1199", CharSet=CharSet.Unicode)]
    private static extern int SmsGetGateway(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhoneNumber,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszProvider,
        ref SmsGateway lpGateway);

    /// <summary>
    /// This has the same entry point as the string overload and exists only so a null pointer can
    /// be passed for the provider.
    /// </summary>
    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1199", CharSet=CharSet.Unicode)]
    private static extern int SmsGetGateway(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhoneNumber,
        IntPtr lpszProvider,
        ref SmsGateway lpGateway);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1200", CharSet=CharSet.Unicode)]
    private static extern UInt32 SmsGetLastError();

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1201", CharSet=CharSet.Unicode)]
    private static extern int SmsGetNextProvider(
        ref SmsProvider lpProvider,
        ref UInt32 lpdwToken);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1202", CharSet=CharSet.Unicode)]
    private static extern int SmsGetProvider(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhoneNumber,
        ref SmsProvider lpProvider);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1203", CharSet=CharSet.Unicode)]
    private static extern int SmsInitializeClass(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
        UInt32 dwReserved);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1204", CharSet=CharSet.Unicode)]
    private static extern int SmsSendMessage(
        ref SmsService lpService,
        ref SmsMessage lpMessage,
        UInt32 dwReserved);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1205", CharSet=CharSet.Unicode)]
    private static extern void SmsSetLastError(UInt32 dwError);

    [SuppressUnmanagedCodeSecurityAttribute()]
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1206", CharSet=CharSet.Unicode)]
    private static extern void SmsUninitializeClass();

    // Private members
    private String m_strAccount = String.Empty;
    private UInt32 m_dwAuthType = 0;
    private bool m_bDisposed = false;
    private bool m_bInitialized = false;
    private UInt32 m_dwLastError = 0;
    private String m_strLastError = String.Empty;
    private String m_strMessage = String.Empty;
    private String m_strPassword = String.Empty;
    private String m_strPhoneNumber = String.Empty;
    private String m_strProvider = String.Empty;
    private ArrayList m_listProviders = new ArrayList();
    private bool m_bRelay = false;
    private bool m_bSecure = false;
    private String m_strSender = String.Empty;
    private String m_strServerName = String.Empty;
    private int m_nServerPort = 25;
    private UInt32 m_dwServiceType = 1;
    private bool m_bThrowError = false;
    private int m_nTimeout = defTimeout;
    private bool m_bTrace = false;
    private String m_strTraceFile = String.Empty;
    private UInt32 m_dwTraceFlags = 0;
    private bool m_bUrgent = false;
    private String m_strUserName = String.Empty;
    private String m_strVersion = String.Empty;

    // Error event
    public event OnErrorEventHandler OnError; 

    // Private methods

    private String GetStringValue(IntPtr lpString)
    {
        String strValue = String.Empty;

        if (lpString != IntPtr.Zero)
        {
            int nLength = StringLength(lpString);
            // A null pointer and a zero-length string both yield String.Empty.
            if (nLength > 0)
            {
                // lstrcpynW counts the terminating null in its length, so both the capacity and
                // the copy count are nLength+1. With nLength+0 the last character would be lost.
                StringBuilder sb = new StringBuilder(nLength+1);
                CopyString(sb, lpString, nLength+1);
                strValue = sb.ToString();
            }
        }
        return strValue;
    }

    private void Error(UInt32 dwError, bool bThrowError, bool bFireEvent)
    {
        // Zero means "no explicit code", so the library's own last error is read instead. A caller
        // can therefore never record zero through this path.
        if (dwError != 0)
            m_dwLastError = dwError;
        else
            m_dwLastError = SmsGetLastError();

        // If an event handler has been registered for the OnError event, then fire
        // it after any errors have been detected
        if ((bFireEvent) && (m_dwLastError != 0))
        {
            // The description is cut off at the 256-character buffer.
            StringBuilder sb = new StringBuilder(256);
            SmsGetErrorString(m_dwLastError, sb, sb.Capacity);

            Fire_OnError(m_dwLastError, sb.ToString());
        }

        // The exception is thrown only after any OnError handler has run, so a handler sees the
        // error even when an exception follows.
        if (m_dwLastError != 0)
        {
            if (bThrowError)
                throw new TextMessageException((int)m_dwLastError);             
        }
    }

    private void Error(UInt32 dwError)
    {
        // This honours the ThrowError setting and always fires the event.
        Error(dwError, m_bThrowError, true);
    }

    private void Error()
    {
        Error(0, m_bThrowError, true);
    }

    /// <summary>
    /// RaiseError always throws and never fires OnError, whatever ThrowError is set to.
    /// </summary>
    private void RaiseError(UInt32 dwError)
    {
        Error(dwError, true, false);
    }

    private void RaiseError()
    {
        Error(0, true, false);
    }

    private void LoadProviders()
    {
        SmsProvider sms = new SmsProvider();
        UInt32 dwToken = 0;

        // The list is cleared first so a reload never duplicates names.
        m_listProviders.Clear();

        // The token carries the enumeration position between calls, so it must start at zero and
        // be passed back unchanged. A zero result ends the list, including the case of no
        // providers at all.
        int nResult = SmsGetFirstProvider(ref sms, ref dwToken);

        while (nResult != 0)
        {
            // Only the provider name is kept. Identifier, country and domain are dropped.
            m_listProviders.Add(sms.szName);
            nResult = SmsGetNextProvider(ref sms, ref dwToken);
        }
    }

    /// <summary>
    /// Handlers run synchronously on the calling thread. An exception thrown by a handler
    /// propagates out of the failing method.
    /// </summary>
    private void Fire_OnError(UInt32 dwError, string strDescription)
    { 
        // With no subscribers, the error is recorded only in LastError.
        if (OnError != null)
        {
            ErrorEventArgs e = new ErrorEventArgs();
            // Only the low 16 bits reach the handler, so a value such as 0x80040000 | 12001
            // arrives as 12001 and matches ErrorCode.InvalidLicense. The high bits are still kept
            // in m_dwLastError.
            e.m_nErrorCode = (int)dwError & 0xffff;
            e.m_strDescription = strDescription;   
            OnError(this,e);
        }
    }

    // Public Properties

    public String Account
    {
        get { return m_strAccount; }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strAccount = value;
        }
    }

    public AuthTypes AuthType
    {
        get { return (AuthTypes)m_dwAuthType; }
        set { m_dwAuthType = (UInt32)value; }
    }

    public bool IsInitialized
    {
        get { return m_bInitialized; }
    }

    public ErrorCode LastError
    {
        // This uses the same low-16-bit mask as the event, so LastError compares equal to the
        // ErrorCode members even when the stored value has high bits set.
        get { return (ErrorCode)(m_dwLastError & 0xFFFF); }
        set 
        { 
            // The value goes through the library and is read back, so LastError and the library's
            // own last error stay in step.
            SmsSetLastError((UInt32)value);
            m_dwLastError = SmsGetLastError();
        }
    }

    public String LastErrorString
    {
        get 
        {
            // With no error this returns String.Empty without calling into the library.
            if (m_dwLastError == 0)
                m_strLastError = String.Empty;
            else
            {
                StringBuilder sb = new StringBuilder(maxErrorString);
                // If the library has no text for the code, the fallback shows the masked number,
                // e.g. "Unknown error 12001".
                if (SmsGetErrorString(m_dwLastError, sb, maxErrorString) > 0)
                    m_strLastError = sb.ToString();
                else
                    m_strLastError = String.Format("Unknown error {0}", (m_dwLastError & 0xFFFF));
            } 

            return m_strLastError;
        }
    }

    public String Message
    {
        get { return m_strMessage; }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strMessage = value;
        }
    }

    public String Password
    {
        get { return m_strPassword; }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strPassword = value;
        }
    }

    public String PhoneNumber
    {
        get { return m_strPhoneNumber; }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strPhoneNumber = value;
        }
    }

    public String Provider
    {
        get 
        {
            // The library is queried only when a phone number is set and no provider was assigned.
            // The looked-up name is returned but not stored, so every read repeats the lookup. A
            // failed lookup falls back to the empty m_strProvider.
            if (m_strPhoneNumber.Length > 0 && m_strProvider.Length == 0)
            {
                SmsGateway sms = new SmsGateway();
                // The IntPtr overload passes a null provider pointer, which lets the library pick
                // the provider from the number alone. An empty managed string would be marshalled
                // as "" instead.
                int nResult = SmsGetGateway(m_strPhoneNumber, IntPtr.Zero, ref sms);

                if (nResult != smsError)
                    return sms.szProvider;
            }

            return m_strProvider;
        }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strProvider = value;
        }
    }

    public ArrayList Providers
    {
        get
        {
            // Loading is lazy. If the library reports no providers, the list stays empty and every
            // read enumerates again.
            if (m_listProviders.Count == 0)
                LoadProviders();

            // This is a read-only view over the live list, not a copy. A later Reset or reload
            // changes what earlier callers see.
            return ArrayList.ReadOnly(m_listProviders);
        }
        set { throw new NotSupportedException("Providers collection is read-only."); }
    }

    public bool Relay
    {
        get { return m_bRelay; }
        set { m_bRelay = value; }
    }

    public bool Secure
    {
        get { return m_bSecure; }
        set { m_bSecure = value; }
    }

    public String Sender
    {
        get { return m_strSender; }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strSender = value;
        }
    }

    public String ServerName
    {
        get { return m_strServerName; }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strServerName = value;
        }
    }

    public int ServerPort
    {
        get { return m_nServerPort; }
        set { m_nServerPort = value; }
    }

    public ServiceTypes ServiceType
    {
        get { return (ServiceTypes)m_dwServiceType; }
        set { m_dwServiceType = (UInt32)value; }
    }

    public bool ThrowError
    {
        get { return m_bThrowError; }
        set { m_bThrowError = value; }
    }

    public int Timeout
    {
        get { return m_nTimeout; }
        set { m_nTimeout = value; }
    }

    public bool Trace
    {
        get { return m_bTrace; }
        set
        {
            m_bTrace = value;
            // If the library is not initialized yet, only the flag is stored. Initialize() applies
            // it later with the current file and flags.
            if (m_bInitialized)
            {
                // If enable is active then tracing is being enabled,
                // otherwise disable tracing
                if (m_bTrace)
                {
                    // A zero result means tracing could not start. The flag is reset so Trace
                    // reads back false.
                    if (SmsEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
                else
                    SmsDisableTrace();
            }
        }
    }

    public String TraceFile
    {
        get { return m_strTraceFile; }
        set 
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strTraceFile = value;

            if (m_bInitialized && m_bTrace)
            {
                // The trace must be stopped and restarted for a new file name to take effect. If
                // the restart fails, Trace reads false.
                SmsDisableTrace();
                if (SmsEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }
        }
    }

    public TraceOptions TraceFlags
    {
        get { return (TraceOptions)m_dwTraceFlags; }
        set 
        { 
            m_dwTraceFlags = (UInt32)value; 
            if (m_bInitialized && m_bTrace)
            {
                // New flags apply only on restart, in the same way as a file change.
                SmsDisableTrace();
                if (SmsEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }
        }
    }

    public bool Urgent
    {
        get { return m_bUrgent; }
        set { m_bUrgent = value; }
    }

    public String UserName
    {
        get { return m_strUserName; }
        set
        { 
            if (value == null)
                throw new ArgumentNullException();
            else
                m_strUserName = value;
        }
    }

    public String Version
    {
        get
        {
            if (m_strVersion.Length == 0)
            {
                StringBuilder sb = new StringBuilder(maxVersionString);
                // The version string is cached only after a successful call. A failure leaves it
                // empty, so the next read tries again.
                if (SmsGetVersionString(sb, maxVersionString) > 0)
                    m_strVersion = sb.ToString();
            }

            return m_strVersion;
        }
    }

    public bool GetAddress(String phoneNumber, ref String mailAddress)
    {
        SmsGateway sms = new SmsGateway();

        // The ref argument must be non-null on entry even though it is only written. Passing
        // String.Empty is enough.
        if (phoneNumber == null || mailAddress == null)
            throw new ArgumentNullException();

        // Unlike GetProvider, this honours an explicitly set Provider. When Provider is empty, ""
        // is passed rather than a null pointer.
        int nResult = SmsGetGateway(phoneNumber, m_strProvider, ref sms);
        if (nResult == smsError)
        {
            Error();
            return false;
        }

        mailAddress = sms.szAddress;
        return true;
    }

    public bool GetProvider(String phoneNumber, ref String providerName)
    {
        SmsGateway sms = new SmsGateway();

        // As in GetAddress, providerName must be non-null on entry and is replaced only on
        // success. On failure it keeps its old value.
        if (phoneNumber == null || providerName == null)
            throw new ArgumentNullException();

        int nResult = SmsGetGateway(phoneNumber, IntPtr.Zero, ref sms);
        if (nResult == smsError)
        {
            Error();
            return false;
        }

        providerName = sms.szProvider;
        return true;
    }

    public bool Initialize(String licenseKey)
    {
        UInt32 dwOptions = 0;
        UInt32 dwExpires = 0;

        // If this object has been disposed, then the caller is attempting
        // to re-initialize the library after having uninitialized it or 
        // use the object after the final reference was released. This is
        // generally indicative of a programming error and an exception
        // should be thrown.

        if (m_bDisposed)
            throw new ObjectDisposedException(this.GetType().FullName);

        // A null key is treated the same as an empty one, which skips validation below.
        if (licenseKey == null)
            licenseKey = String.Empty;

        // If the caller supplied a runtime license key, validate it to ensure
        // that we have a valid license. If the application doesn't provide a
        // license key in the call to Initialize(), then the library will check
        // the application configuration file for one. Finally, we will check 
        // for an assembly attribute.

        if (licenseKey.Length > 0)
        {
            // Only a non-empty key is validated. Zero means the key was rejected, and the library
            // is then not initialized at all.
            if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0)
            {
                // The high bits are set on top of the code, so the exception gets 0x80040000 |
                // 12001. Callers reading LastError or the event see the masked 12001.
                Error(0x80040000 | (UInt32)ErrorCode.InvalidLicense);
                return false;
            }
        }

        // Initialize the library if necessary
        if (m_bInitialized == false)
        {
            // Attempt to initialize the library...
            if (SmsInitializeClass(licenseKey, 0) == 0)
            {
                // Error() takes the code from the library, fires OnError, and throws only if
                // ThrowError is set.
                Error();
                return false;
            }
            m_bInitialized = true;
        }

        // If trace mode was enabled before this control class had
        // explicitly initialized the library, try to enable it again
        if (m_bTrace)
        {
            if (SmsEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                m_bTrace = false;
        }

        // After the block above this is always true.
        return m_bInitialized;
    }

    public bool Initialize()
    {

        // If this object has been disposed, then the caller is attempting
        // to re-initialize the library after having uninitialized it or 
        // use the object after the final reference was released. This is
        // generally indicative of a programming error and an exception
        // should be thrown.

        if (m_bDisposed)
            throw new ObjectDisposedException(this.GetType().FullName);

        // If we've previously initialized the library, then there is nothing
        // special that we need to do

        if (m_bInitialized)
            return true;

        // If there's a runtime license defined for this assembly then
        // pass it to the initialize method, otherwise pass an empty
        // string which will cause the library to search the application
        // configuration file for a valid run-time license.

        System.Reflection.Assembly sysAssembly = System.Reflection.Assembly.GetCallingAssembly();
        RuntimeLicenseAttribute sysLicense = (RuntimeLicenseAttribute)
            System.Attribute.GetCustomAttribute(sysAssembly, typeof(RuntimeLicenseAttribute));

        String strLicenseKey = String.Empty;
        if (sysLicense != null)
            strLicenseKey = sysLicense.LicenseKey;

        return Initialize(strLicenseKey);
    }

    /// <summary>
    /// Reset clears settings only. It does not uninitialize the library, and it leaves Version and
    /// the disposed state as they are.
    /// </summary>
    public void Reset()
    {
        // If trace output is enabled, disable it now
        if (m_bTrace)
            SmsDisableTrace();

        m_strAccount = String.Empty;
        m_dwAuthType = 0;
        m_dwLastError = 0;
        m_strLastError = String.Empty;
        m_strMessage = string.Empty;
        m_strPassword = String.Empty;
        m_strPhoneNumber = String.Empty;
        m_strProvider = String.Empty;
        m_listProviders.Clear();
        m_bRelay = false;
        m_bSecure = false;
        m_strSender = string.Empty;
        m_strServerName = string.Empty;
        m_nServerPort = 25;
        // These values match the field initializers: port 25, SMTP service, timeout of 20 seconds.
        m_dwServiceType = smsServiceSmtp;
        m_bThrowError = false;
        m_nTimeout = defTimeout;
        m_bTrace = false;
        m_strTraceFile = String.Empty;
        m_dwTraceFlags = 0;
        m_bUrgent = false;
        m_strUserName = String.Empty;
    }

    public bool SendMessage(String phoneNumber, String sender, String message)
    {
        SmsService sms;
        SmsMessage msg;
        String strServerUrl;

        if (phoneNumber == null || sender == null || message == null)
            throw new ArgumentNullException();

        sms = new SmsService();
        // Authentication type and credentials are filled in only from these fields and the relay
        // branch. Without Relay, the account, user name, password and resource stay null pointers.
        sms.dwServiceType = m_dwServiceType;
        sms.dwAuthType = m_dwAuthType;
        sms.dwVersion = smsVersionDefault;
        // A negative Timeout wraps to a large unsigned value here.
        sms.dwTimeout = (UInt32)m_nTimeout;
        if (m_bSecure)
            sms.dwOptions |= smsOptionSecure;

        // If we're specifying an alternate message server, use it 
        // instead of the gateway servers
        if (m_bRelay)
        {
            // The host is bracketed and followed by the port, e.g. ServerName "mail.example.com"
            // and port 587 give "[mail.example.com]:587". An empty ServerName still yields
            // "[]:587".
            strServerUrl = string.Format("[{0}]:{1}", m_strServerName, m_nServerPort);
            sms.lpszResource = Marshal.StringToHGlobalUni(strServerUrl);
            sms.lpszAccount = Marshal.StringToHGlobalUni(m_strAccount);
            sms.lpszUserName = Marshal.StringToHGlobalUni(m_strUserName);
            sms.lpszPassword = Marshal.StringToHGlobalUni(m_strPassword);
        }

        msg = new SmsMessage();
        msg.dwFormat = smsFormatText;
        // This is the length in UTF-16 characters, not bytes, and it excludes the terminator.
        msg.dwLength = (UInt32)message.Length;
        msg.dwFlags = 0;
        // An empty Provider is passed as an allocated empty string, not as a null pointer.
        msg.lpszProvider = Marshal.StringToHGlobalUni(m_strProvider);
        msg.lpszPhoneNumber = Marshal.StringToHGlobalUni(phoneNumber);
        msg.lpszSender = Marshal.StringToHGlobalUni(sender);
        msg.lpszMessage = Marshal.StringToHGlobalUni(message);

        if (m_bUrgent)
            msg.dwFlags |= smsMessageUrgent;

        // Every HGlobal string must stay allocated until this call returns. They are released
        // right after it, before the result is checked, which is fine because Error() reads only
        // the library's last error.
        int nResult = SmsSendMessage(ref sms, ref msg, 0);

        // lpszResource is non-zero only when the relay branch ran. That branch also allocates the
        // account, user name and password, so all four are freed together under this one test.
        if (sms.lpszResource != IntPtr.Zero)
        {        
            Marshal.FreeHGlobal(sms.lpszResource);
            Marshal.FreeHGlobal(sms.lpszAccount);
            Marshal.FreeHGlobal(sms.lpszUserName);
            Marshal.FreeHGlobal(sms.lpszPassword);
        }

        Marshal.FreeHGlobal(msg.lpszProvider);
        Marshal.FreeHGlobal(msg.lpszPhoneNumber);
        Marshal.FreeHGlobal(msg.lpszSender);
        Marshal.FreeHGlobal(msg.lpszMessage);

        if (nResult == smsError)
        {
            Error();
            return false;
        }

        return true;
    }

    /// <summary>
    /// The overloads without arguments use Sender and Message. Like the full overload, they throw
    /// if those values are null.
    /// </summary>
    public bool SendMessage(String phoneNumber)
    {
        return SendMessage(phoneNumber, m_strSender, m_strMessage);
    }

    public bool SendMessage()
    {
        return SendMessage(m_strPhoneNumber, m_strSender, m_strMessage);
    }

    public void Uninitialize()
    {
        if (m_bInitialized)
        {
            // If trace mode is enabled, disable tracing now
            if (m_bTrace)
            {
                // Tracing is stopped before SmsUninitializeClass, in the same order as in Dispose.
                SmsDisableTrace();
                m_bTrace = false;
            }

            // If we've initialized the library, then we need to uninitialize
            // it now and release the reference to it
            SmsUninitializeClass();
            m_bInitialized = false;
        }
        // Reset runs even when the library was never initialized, so Uninitialize always returns
        // the settings to their defaults.
        Reset();
    }
};
}
