//
// Namespace declaration
//
namespace ValnoVan
{
//
// Required imports
//
using System;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

/****************************************************************************/

/// <summary>
/// The <c>ValnoVan.SocketWrench</c> class library
/// </summary>
/// <remarks>
/// The <c>SocketWrench</c> class implements support for the high-level
/// network communications using the TCP and UDP protocols. It can also be
/// used to implement support for many other application protocols, such as
/// the File Transfer Protocol (FTP), Hypertext Transfer Protocol (HTTP) and
/// NNTP (Net News Transfer Protocol)
/// </remarks>
public class SocketWrench: IDisposable
{

    /// <summary>
    /// Value for an invalid socket handle.
    /// </summary>
    private const int    invalidSocket   = -1;

    /// <summary>
    /// Value for an invalid window handle.
    /// </summary>
    private const int    invalidWindow   = 0;

    /// <summary>
    /// Maximum number of network adapters accessible to the class library.
    /// </summary>
    private const int    maxAdapters     = 64;

    /// <summary>
    /// Maximum length of a network adapter name in tchars.
    /// </summary>
    private const int    maxAdapterName  = 128;

    /// <summary>
    /// Maximum number of host alias names returned by the InetEnumHostAliases function.
    /// </summary>
    private const int    maxHostAliases  = 32;  

    /// <summary>
    /// Maximum length of a string representation of an IP host address in tchars.
    /// </summary>
    private const int    maxHostAddress  = 64;

    /// <summary>
    /// Maximum length of a fully-qualified host name in tchars.
    /// </summary>
    private const int    maxHostName     = 128;

    /// <summary>
    /// Maximum length of a service name in tchars.
    /// </summary>
    private const int    maxServiceName  = 128;

    /// <summary>
    /// Maximum length of a Windows sockets error description in tchars.
    /// </summary>
    private const int    maxErrorString  = 128;

    /// <summary>
    /// Maximum length of a Windows sockets implementation description in tchars.
    /// </summary>
    private const int    maxVersionString = 64;

    /// <summary>
    /// Maximum length of a file path.
    /// </summary>
    private const int    maxFilePath     = 260;

    /// <summary>
    /// Maximum size of a datagram packet.
    /// </summary>
    private const int    maxDatagramSize = 65535;

    /// <summary>
    /// Default size of socket input and output buffers.
    /// </summary>
    private const int    defBufferSize   = 8192;

    /// <summary>
    /// Default number of seconds for a socket timeout.
    /// </summary>
    private const int    defTimeout      = 20;

    /// <summary>
    /// Default maximum socket listen queue size.
    /// </summary>
    private const int    defBacklog      = 5;

    /// <summary>
    /// Message identifier posted when a blocking socket is enabled.
    /// </summary>
    private const uint   eventMessage    = 0x8101;

    /// <summary>
    /// Constant used to indicate an error return value.
    /// </summary>
    private const int    inetError      = -1;

    /// <summary>
    /// Internet address family
    /// </summary>
    private const int    inetAddressNone    = 0;
    private const int    inetAddressIpv4    = 2;
    private const int    inetAddressIpv6    = 23;
    private const int    inetAddressDefault = inetAddressIpv4;
    private const int    inetAddressUnknown = inetAddressNone;
    /// <summary>
    /// Twenty bytes is one native address record: a four-byte family field followed by sixteen
    /// address bytes. EnumNetworkAdapters steps through the native list by this size.
    /// </summary>
    private const int    inetAddressSize    = 20;

    /// <summary>
    /// Internet Protocol
    /// </summary>
    private const int    inetProtocolNone   = 0;
    private const int    inetProtocolTcp    = 6;
    private const int    inetProtocolUdp    = 17;
    private const int    inetProtocolRaw    = 255;

    /// <summary>
    /// Internet sockets option
    /// </summary>
    private const uint   inetOptionNone          = 0x00000000; // No socket options
    private const uint   inetOptionBroadcast     = 0x00000001; // Socket broadcasting
    private const uint   inetOptionDontRoute     = 0x00000002; // Do not route packets
    private const uint   inetOptionKeepAlive     = 0x00000004; // Keep connection alive
    private const uint   inetOptionReuseAddress  = 0x00000008; // Reuse local address
    private const uint   inetOptionNoDelay       = 0x00000010; // Disable Nagle algorithm
    private const uint   inetOptionInline        = 0x00000020; // Process out of band
    private const uint   inetOptionExclusive     = 0x00000040; // Exclusive address
    private const uint   inetOptionReservedPort  = 0x00000080; // Reserved port
    private const uint   inetOptionTrustedSite   = 0x00000800; // Trusted site
    private const uint   inetOptionSecure        = 0x00001000; // Secure connection
    private const uint   inetOptionSecureFallback = 0x00008000; // Secure connection with fallback
    private const uint   inetOptionPreferIPv6    = 0x00040000; // Prefer IPv6 network operations
    private const uint   inetOptionFreeThread    = 0x00080000; // Free-threaded handle

    /// <summary>
    /// Internet stream options
    /// </summary>
    private const uint   inetStreamUnused        = 0x00000000; // Do not use stream transfer
    private const uint   inetStreamRead          = 0x00000001; // Read data from socket
    private const uint   inetStreamWrite         = 0x00000002; // Write data to socket
    private const uint   inetStreamDefault       = 0x00000000; // Default transfer mode
    private const uint   inetStreamMemory        = 0x00000001; // Allocate memory buffer
    private const uint   inetStreamHGlobal       = 0x00000002; // Allocate global memory handle
    private const uint   inetStreamHandle        = 0x00000003; // Treat data buffer as local file handle
    private const uint   inetStreamSocket        = 0x00000004; // Treat data buffer as socket handle
    private const uint   inetStreamConvert       = 0x00010000; // Convert native socket data
    private const uint   inetStreamUnicode       = 0x80000000; // Save file in Unicode format

    /// <summary>
    /// Internet event identifiers
    /// </summary>
    private const uint   inetEventAccept         = 0x00000001; // Accept client connection
    private const uint   inetEventConnect        = 0x00000002; // Connect established
    private const uint   inetEventDisconnect     = 0x00000004; // Disconnect from client
    private const uint   inetEventRead           = 0x00000008; // Socket data can be read
    private const uint   inetEventWrite          = 0x00000010; // Socket can write data
    private const uint   inetEventTimeout        = 0x00000020; // Operation timed out
    private const uint   inetEventCancel         = 0x00000040; // Operation has been canceled
    private const uint   inetEventProgress       = 0x00000080; // Progress update
    private const uint   inetEventsAll           = 0xFFFFFFFF; // Enable all socket events
    private const uint   inetEventsSocket        = 0x0000001F; // Enable socket events

    /// <summary>
    /// The <c>SocketWrench.RuntimeLicenseAttribute</c> class is used to specify
    /// the runtime license key that will be used when creating instances of the
    /// component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
    public class RuntimeLicenseAttribute: Attribute
    {
        /// <summary>
        /// The key is trimmed and never null, so callers can test Length without a null check.
        /// </summary>
        private string  m_strLicenseKey  = String.Empty;

        /// <summary>
        /// Default constructor for the <c>RuntimeLicenseAttribute</c> class.
        /// </summary>
        /// <param name="licenseKey">
        /// A <c>String</c> value that specifies the runtime license for the component.
        /// </param>
        /// <seealso cref="LicenseKey"/>

        public RuntimeLicenseAttribute(string licenseKey)
        {
            // Make a copy of the runtime license key specified
            if (licenseKey != null)
                m_strLicenseKey = licenseKey.Trim();
        }

        /// <summary>
        /// The <c>LicenseKey</c> property returns the runtime license key used to
        /// create the component at runtime
        /// </summary>
        /// <seealso cref="RuntimeLicenseAttribute"/>

        public string LicenseKey {
            get { return m_strLicenseKey; }
            set {
                // A null key is stored as an empty string, which means no runtime license.
                if (value == null)
                    m_strLicenseKey = String.Empty;
                else
                    m_strLicenseKey = value.Trim(); }
        }
    }

    /// <summary>
    /// The <c>SocketWrench.ThreadModelAttribute</c> class is used to specify
    /// the thread model that will be used when creating instances of the component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
    public class ThreadModelAttribute: Attribute
    {
        /// <summary>
        /// Thread model flags
        /// </summary>
        public enum Model : int
        {
            SingleThread = 0,            // Component should only be used in the main user interface thread
            FreeThread   = 1             // Component can be used in any thread and handles synchronization
        }

        private Model m_threadModel = Model.SingleThread;

        /// <summary>
        /// Default constructor for the <c>ThreadModelAttribute</c> class.
        /// </summary>
        /// <param name="threadModel">
        /// An <c>SocketWrench.ThreadModel</c> value that specifies the thread model
        /// to use when the control is created at run-time.
        /// </param>
        /// <seealso cref="ThreadModel"/>

        public ThreadModelAttribute(Model threadModel)
        {
            // Any value other than SingleThread becomes FreeThread, so only these two values can
            // be stored.
            m_threadModel = threadModel;

            // Any value other than the single thread model selects the free thread model
            if (m_threadModel != Model.SingleThread)
                m_threadModel = Model.FreeThread;
        }

        /// <summary>
        /// The <c>ThreadModel</c> property returns the thread model associated with
        /// the component at runtime
        /// </summary>
        /// <seealso cref="ThreadModelAttribute"/>

        public Model ThreadModel {
            get { return m_threadModel; }
            set {
                m_threadModel = value;

                // Any value other than the single thread model selects the free thread model
                if (m_threadModel != Model.SingleThread)
                    m_threadModel = Model.FreeThread;
            }
        }
    }

    /// <summary>
    /// The <c>SocketWrench.AdapterAddressArray</c> class is used access the local
    /// network adapter addresses which are available to the component.
    /// </summary>
    public readonly AdapterAddressArray AdapterAddress;

    /// <summary>
    /// The <c>SocketWrench.AdapterAddressArray</c> class is used access the local
    /// network adapter addresses which are available to the component.
    /// </summary>

    public class AdapterAddressArray
    {
        private readonly SocketWrench socket;
        /// <summary>
        /// Each indexer reads the owning SocketWrench's adapter cache, so it reflects that
        /// instance's AddressFamily.
        /// </summary>
        internal AdapterAddressArray(SocketWrench o) { socket = o; }

        /// <summary>
        /// The <c>Item</c> property returns the address of the specified local
        /// network adapter.
        /// </summary>
        /// <param name="index">
        /// A zero-based <c>Integer</c> which specifies the index of the local
        /// network adapter address to return.
        /// </param>
        /// <seealso cref="Count"/>

        public string this[int index] {
            get {
                // Fills the adapter cache on first use and returns at once after that. Changing
                // AddressFamily clears the count, which forces a new enumeration.
                socket.EnumNetworkAdapters();

                // The bound is the cached count, not the array length. Array slots past the count
                // may hold stale strings from an earlier enumeration.
                if (index < 0 || index >= socket.m_nAdapterCount)
                    throw new IndexOutOfRangeException();

                return socket.m_strAdapterList[index];
            }
        }

        /// <summary>
        /// The <c>Count</c> property returns the number of local network adapters
        /// that are available to the component.
        /// </summary>
        /// <seealso cref="Item"/>

        public int Count {
            get { return socket.EnumNetworkAdapters(); }
        }
    }

    /// <summary>
    /// The <c>SocketWrench.HostAliasArray</c> class is used access the host aliases
    /// for a specific host name or host address.
    /// </summary>
    public readonly HostAliasArray HostAlias;

    /// <summary>
    /// The <c>SocketWrench.HostAliasArray</c> class is used access the host aliases
    /// for a specific host name or host address.
    /// </summary>

    public class HostAliasArray
    {
        private readonly SocketWrench socket;
        internal HostAliasArray(SocketWrench o) { socket = o; }

        /// <summary>
        /// The <c>Item</c> property returns the host name for the specified alias.
        /// </summary>
        /// <param name="index">
        /// A zero-based <c>Integer</c> which specifies the index of the host alias
        /// to return.
        /// </param>
        /// <seealso cref="Count"/>

        public string this[int index] {
            get {
                string  strItem = String.Empty;

                // -1 means the aliases have not been enumerated since HostName or HostAddress last
                // changed.
                if (socket.m_nHostAliases == -1)
                    socket.EnumHostAliases();

                // An index equal to the count is allowed and returns an empty string. It reads the
                // empty entry that marks the end of the list.
                if (index < 0 || index > socket.m_nHostAliases)
                    throw new IndexOutOfRangeException();

                if (index < socket.m_nHostAliases)
                    strItem = socket.m_strHostAliases[index];

                return strItem;
            }
        }

        /// <summary>
        /// The <c>Count</c> property returns the number of host aliases for a
        /// specific host name or host address.
        /// </summary>
        /// <seealso cref="Item"/>

        public int Count {
            get {
                if (socket.m_nHostAliases == -1)
                    socket.EnumHostAliases();

                // An enumeration failure leaves the count at -1, so callers get zero rather than a
                // negative count.
                if (socket.m_nHostAliases <= 0)
                    return 0;

                return socket.m_nHostAliases;
            }
        }
    }

    /// <summary>
    /// The <c>ValnoVan.AcceptEventArgs</c> class is used to pass parameters
    /// to the <c>OnAccept</c> event handler.
    /// </summary>
    /// <seealso cref="OnAccept"/>

    public class AcceptEventArgs: EventArgs
    {
        /// <summary>
        /// The <c>Handle</c> property is the client handle that is being accepted.
        /// </summary>
        /// <seealso cref="OnAccept"/>

        public int Handle {
            // Truncates the native handle to 32 bits for callers that pass it back to Accept as an
            // int.
            get { return (int)m_hSocket; }
        }

        /// <summary>
        /// Starts as the invalid socket value until Fire_OnAccept stores the pending client handle.
        /// </summary>
        internal IntPtr m_hSocket = new IntPtr(invalidSocket);
    }

    /// <summary>
    /// The <c>ValnoVan.ErrorEventArgs</c> class is used to pass parameters
    /// to the <c>OnError</c> event handler.
    /// </summary>
    /// <seealso cref="OnError"/>

    public class ErrorEventArgs: EventArgs
    {
        /// <summary>
        /// Holds only the low 16 bits of the native error, so the value maps directly onto
        /// ErrorCode members.
        /// </summary>
        internal int m_nErrorCode = 0;

        /// <summary>
        /// The <c>Error</c> property returns an <c>ErrorCode</c> enumeration value
        /// which specifies the error that has occurred.
        /// </summary>
        /// <seealso cref="OnError"/>

        public SocketWrench.ErrorCode Error {
            get { return (SocketWrench.ErrorCode)m_nErrorCode; }
        }

        /// <summary>
        /// The <c>Description</c> property returns a string which describes the
        /// error that has occurred.
        /// </summary>
        /// <seealso cref="OnError"/>

        public string Description {
            get { return m_strDescription; }
        }

        internal string m_strDescription = String.Empty;
    }

    /// <summary>
    /// The <c>ValnoVan.ProgressEventArgs</c> class is used to pass parameters
    /// to the <c>OnProgress</c> event handler.
    /// </summary>
    /// <seealso cref="OnProgress"/>

    public class ProgressEventArgs: EventArgs
    {
        internal uint m_nBytesCopied = 0;
        internal uint m_nBytesTotal = 0;
        internal int m_nPercent = 0;

        /// <summary>
        /// The <c>BytesCopied</c> property returns the total number of bytes that
        /// have been copied. This is the same value that is returned by the
        /// <c>StreamBytesCopied</c> property.
        /// </summary>
        /// <seealso cref="OnProgress"/>

        public int BytesCopied {
            // The native counts are unsigned. Casting to int makes streams above 2 GB show up as
            // negative values.
            get { return (int)m_nBytesCopied; }
        }

        /// <summary>
        /// The <c>BytesTotal</c> property returns the total number of bytes that
        /// will be copied when file is sent or received. This is the same value that
        /// is returned by the <c>StreamSize</c> property.
        /// </summary>
        /// <seealso cref="OnProgress"/>

        public int BytesTotal {
            get { return (int)m_nBytesTotal; }
        }

        /// <summary>
        /// The <c>Percent</c> property returns the percentage of the file which has
        /// been copied.
        /// </summary>
        /// <seealso cref="OnProgress"/>

        public int Percent {
            get { return m_nPercent; }
        }
    }

    /// <summary>
    /// The <c>ValnoVan.AddressType</c> enumeration defines the different types of Internet addresses.
    /// </summary>

    public enum AddressType: int
    {
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        addressUnknown        = inetAddressUnknown,     // Unknown Internet address
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        addressIpv4           = inetAddressIpv4,        // Internet Protocol version 4
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        addressIpv6           = inetAddressIpv6,        // Internet Protocol version 6
        /// <summary>
        /// The unprefixed members share values with the obsolete ones. Both spellings convert to
        /// the same number, and older callers keep working.
        /// </summary>
        Unknown               = inetAddressUnknown,
        Ipv4                  = inetAddressIpv4,
        Ipv6                  = inetAddressIpv6
    }

    /// <summary>
    /// The <c>ValnoVan.SocketByteOrder</c> enumeration defines the byte order of data sent and received on a socket.
    /// </summary>

    public enum SocketByteOrder: int
    {
        /// <summary>
        /// Data is be packed and unpacked by the library tool using the native byte order of the client system
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        byteOrderNative       = 0,
        /// <summary>
        /// Data is be packed and unpacked by the library tool using the network byte order
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        byteOrderNetwork      = 1,
        Native                = 0,
        Network               = 1
    }

    /// <summary>
    /// The <c>ValnoVan.SocketOptions</c> enumeration defines the options which can be used when establishing a socket connection.
    /// </summary>

    [Flags]
    public enum SocketOptions: int
    {
        /// <summary>
        /// No additional options should be used when establishing the connection
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionNone            = 0x00000000,
        /// <summary>
        /// Broadcasting has been requested for the datagram socket
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionBroadcast       = 0x00000001,
        /// <summary>
        /// Do not route packets beyond the local network
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionDontRoute       = 0x00000002,
        /// <summary>
        /// Keep the connection alive
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionKeepAlive       = 0x00000004,
        /// <summary>
        /// Reuse the local address on the stream socket
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionReuseAddress    = 0x00000008,
        /// <summary>
        /// Do not delay send operations on the stream socket
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionNoDelay         = 0x00000010,
        /// <summary>
        /// Receive urgent data inline with normal data
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionInLine          = 0x00000020,
        /// <summary>
        /// Connection is with a trusted site
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionTrustedSite     = 0x00000800,
        /// <summary>
        /// Establish a secure connection using SSL or TLS
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionSecure          = 0x00001000,
        /// <summary>
        /// Accept non-secure connection if secure connection fails
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionSecureFallback  = 0x00008000,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionPreferIPv6      = 0x00040000,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        optionFreeThread      = 0x00080000,
        None                  = 0x00000000,
        Broadcast             = 0x00000001,
        DontRoute             = 0x00000002,
        KeepAlive             = 0x00000004,
        ReuseAddress          = 0x00000008,
        NoDelay               = 0x00000010,
        InLine                = 0x00000020,
        TrustedSite           = 0x00000800,
        Secure                = 0x00001000,
        SecureFallback        = 0x00008000,
        PreferIPv6            = 0x00040000,
        FreeThread            = 0x00080000
    }

    /// <summary>
    /// The <c>ValnoVan.SocketProtocol</c> enumeration defines the protocols which are supported by the class library.
    /// </summary>

    public enum SocketProtocol: int
    {
        /// <summary>
        /// Stream protocol (TCP)
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        socketStream          = inetProtocolTcp,
        /// <summary>
        /// Datagram protocol (UDP)
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        socketDatagram        = inetProtocolUdp,
        /// <summary>
        /// Raw protocol (ICMP)
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        socketRaw             = inetProtocolRaw,
        Stream                = inetProtocolTcp,
        Datagram              = inetProtocolUdp,
        Raw                   = inetProtocolRaw
    }

    /// <summary>
    /// The <c>ValnoVan.SocketStatus</c> enumeration defines the current status of the socket connection.
    /// </summary>

    public enum SocketStatus: int
    {
        /// <summary>
        /// Socket is not being used
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusUnused          =    0,
        /// <summary>
        /// Socket has been allocated but is not doing anything
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusIdle            =    1,
        /// <summary>
        /// Socket is listening for connections
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusListen          =    2,
        /// <summary>
        /// Socket is establishing a connection with a remote host
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusConnect         =    3,
        /// <summary>
        /// Socket is accepting a connection from a remote host
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusAccept          =    4,
        /// <summary>
        /// Socket is reading data
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusRead            =    5,
        /// <summary>
        /// Socket is sending data
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusWrite           =    6,
        /// <summary>
        /// Socket is committing unwritten buffers to the network
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusFlush           =    7,
        /// <summary>
        /// Socket is disconnecting from the remote host
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        statusDisconnect      =    8,
        Unused                =    0,
        Idle                  =    1,
        Listen                =    2,
        Connect               =    3,
        Accept                =    4,
        Read                  =    5,
        Write                 =    6,
        Flush                 =    7,
        Disconnect            =    8
    }

    /// <summary>
    /// The <c>ValnoVan.ErrorCode</c> enumeration defines the error codes which indicate the reason for any failure.
    /// </summary>

    public enum ErrorCode: int
    {
        /// <summary>
        /// The function completed successfully
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNone                  = 0,
        /// <summary>
        /// Function not linked to the control instance
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNotHandleOwner        = 10001,      // Not handle owner
        /// <summary>
        /// The specified file was not found on the local system
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileNotFound          = 10002,      // File not found
        /// <summary>
        /// Unable to create new file on the local system
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileNotCreated        = 10003,      // Unable to create new file
        /// <summary>
        /// The current operation was canceled in response to user input
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationCanceled     = 10004,      // Operation canceled
        /// <summary>
        /// The file type of the specified file is not recognized
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidFileType       = 10005,      // Invalid file type
        /// <summary>
        /// There was an error accessing a required system device or peripheral
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidDevice         = 10006,      // Invalid device
        /// <summary>
        /// Too many parameters were specified for the function call
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManyParameters     = 10007,      // Too many parameters
        /// <summary>
        /// An invalid file name or path was specified
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidFileName       = 10008,      // Invalid file name
        /// <summary>
        /// The operation was unable to renew or close a file handle
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidFileHandle     = 10009,      // Invalid file handle
        /// <summary>
        /// Unable to read from the specified file
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileReadFailed        = 10010,      // File read failure
        /// <summary>
        /// Unable to write to the specified file
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileWriteFailed       = 10011,      // File write failure
        /// <summary>
        /// Insufficient memory to perform the requested operation
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOutOfMemory           = 10012,      // Not enough memory
        /// <summary>
        /// Access to the specified file or resource is denied
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAccessDenied          = 10013,      // Access denied
        /// <summary>
        /// An invalid parameter was passed to the function
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidParameter      = 10014,      // Invalid parameter passed
        /// <summary>
        /// The Windows clipboard is currently unavailable
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorClipboardUnavailable  = 10015,      // Clipboard unavailable
        /// <summary>
        /// The Windows clipboard is empty, or does not contain the requested data
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorClipboardEmpty        = 10016,      // Clipboard empty
        /// <summary>
        /// The specified file exists, but does not contain any data
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileEmpty             = 10017,      // File empty
        /// <summary>
        /// The specified file already exists
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorFileExists            = 10018,      // File exists
        /// <summary>
        /// The end of file has been reached
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorEndOfFile             = 10019,      // End of file
        /// <summary>
        /// The function was unable to locate the hardware device requested
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorDeviceNotFound        = 10020,      // Device not found
        /// <summary>
        /// The specified directory does not exist on the local system
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorDirectoryNotFound     = 10021,      // Directory not found
        /// <summary>
        /// The buffer passed to the function is too small to contain the resulting data
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidBuffer         = 10022,      // Invalid buffer specified
        /// <summary>
        /// The buffer provided to the function is too small in size
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorBufferTooSmall        = 10023,      // Buffer is too small
        /// <summary>
        /// The function has run out of available file handles
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNoHandles             = 10024,      // Function ran out of handles
        /// <summary>
        /// The specified operation would block the current thread, and the socket or file is in non-blocking mode
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationWouldBlock   = 10035,      // Operation would block
        /// <summary>
        /// A non-blocking operation is currently in progress
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationInProgress   = 10036,      // Function call is in progress
        /// <summary>
        /// A blocking operation is already in progress
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAlreadyInProgress     = 10037,      // Function call already in progress
        /// <summary>
        /// An invalid socket handle was specified
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidHandle         = 10038,      // Specified handle is invalid
        /// <summary>
        /// An invalid network address has been specified
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidAddress        = 10039,      // Specified address is invalid
        /// <summary>
        /// An invalid socket size has been specified
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidSize           = 10040,      // Specified size is invalid
        /// <summary>
        /// An invalid network protocol was specified
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidProtocol       = 10041,      // Invalid network protocol
        /// <summary>
        /// The requested network protocol is not available on this system
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolNotAvailable  = 10042,      // Network protocol not available
        /// <summary>
        /// The requested network protocol is not supported on this system
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolNotSupported  = 10043,      // Network protocol not supported
        /// <summary>
        /// The specified socket is not supported
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSocketNotSupported    = 10044,      // Socket type not supported
        /// <summary>
        /// The specified network option is not valid
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidOption         = 10045,      // Invalid or unsupported option
        /// <summary>
        /// The specified protocol family is not supported
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolFamily        = 10046,      // Protocol family not supported
        /// <summary>
        /// The specified protocol address is not valid
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProtocolAddress       = 10047,      // Invalid protocol address
        /// <summary>
        /// The specified address is currently in use
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAddressInUse          = 10048,      // Address already in use
        /// <summary>
        /// The specified address is not available
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAddressUnavailable    = 10049,      // Address not available
        /// <summary>
        /// The Windows Sockets implementation has detected that the network subsystem has failed
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkUnavailable    = 10050,      // Network subsystem unavailable
        /// <summary>
        /// The network cannot be reached from this host at this time
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkUnreachable    = 10051,      // Network unreachable
        /// <summary>
        /// The connection has been broken due to a failure on the network
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkReset          = 10052,      // Network dropped connection on reset
        /// <summary>
        /// The connection has been terminated due to a network error
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionAborted     = 10053,      // Connection aborted by network
        /// <summary>
        /// The socket connection was reset by the remote host
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionReset       = 10054,      // Connection reset by remote host
        /// <summary>
        /// No buffer space is available on the local host to support the operation
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOutOfBuffers          = 10055,      // No buffer space available
        /// <summary>
        /// The specified socket is already connected
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorAlreadyConnected      = 10056,      // Socket is already connected
        /// <summary>
        /// The specified socket is not connected
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNotConnected          = 10057,      // Socket is not connected
        /// <summary>
        /// The connection to the remote host has been closed
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionShutdown    = 10058,      // Connection has been shut down
        /// <summary>
        /// The specified operation has exceeded the timeout period
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationTimeout      = 10060,      // Operation has timed out
        /// <summary>
        /// The host has actively refused the connection attempt
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorConnectionRefused     = 10061,      // Connection is refused
        /// <summary>
        /// The specified host is currently not available
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostUnavailable       = 10064,      // Host is unavailable
        /// <summary>
        /// The specified host cannot be reached from this system at this time
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostUnreachable       = 10065,      // Host is unreachable
        /// <summary>
        /// The Windows Sockets implementation limit on the number of tasks has been reached
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManyProcesses      = 10067,      // Too many processes
        /// <summary>
        /// The Windows Sockets implementation limit on the number of tasks has been reached
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManyThreads        = 10069,      // Too many threads
        /// <summary>
        /// The Windows Sockets implementation has reached its limit on the number of concurrent sessions
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorTooManySessions       = 10070,      // Too many open sessions
        /// <summary>
        /// An internal error has occurred within the Windows Sockets implementation
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInternalFailure       = 10082,      // Internal operating system failure
        /// <summary>
        /// The network subsystem is unavailable at this time
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkNotReady       = 10091,      // Network is not ready
        /// <summary>
        /// The version of the network subsytem is incorrect or is not supported
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidVersion        = 10092,      // Version is not supported
        /// <summary>
        /// A successful WSAStartup has not been performed by the current task
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNetworkNotInitialized = 10093,      // Not initialized
        /// <summary>
        /// Graceful shutdown of the connection in progress
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorRemoteShutdown        = 10101,      // Remote connection shutdown
        /// <summary>
        /// The specified host name is not valid
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidHostName       = 11001,      // Specified host is invalid
        /// <summary>
        /// The specified host cannot be found on the local network
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostNameNotFound      = 11002,      // Unable to locate the specified host
        /// <summary>
        /// The specified host could not be resolved on the local network
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostNameRefused       = 11003,      // Resolver refused the request
        /// <summary>
        /// There are no host name resolution servers configured, and the requested host name could not be resolved locally
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorHostNameNotResolved   = 11004,      // Cannot resolve host name
        /// <summary>
        /// The evaluation period for component has expired
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidLicense        = 12001,      // The evaluation period has expired
        /// <summary>
        /// The specified product license key is not valid
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorProductNotLicensed    = 12002,      // This product is not licensed
        /// <summary>
        /// The specified feature is not available in this version of the product
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorNotImplemented        = 12003,      // This feature has not been implemented
        /// <summary>
        /// The local host name cannot be resolved to an IP address
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorUnknownLocalhost      = 12004,      // Unable to identify local host
        /// <summary>
        /// An invalid IP address was specified
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidHostAddress    = 12005,      // Invalid host address specified
        /// <summary>
        /// The service port number specified is invalid or out of range
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidServicePort    = 12006,      // Invalid service port specified
        /// <summary>
        /// The specified service is unknown or unsupported
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidServiceName    = 12007,      // Unknown or unsupported service
        /// <summary>
        /// The custom event is unavailable or unsupported
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidEventId        = 12008,      // Specified event is not available
        /// <summary>
        /// The requested operation cannot be performed on a non-blocking socket
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorOperationNotBlocking  = 12009,      // Operation not allowed on non-blocking socket
        /// <summary>
        /// The secure library could not be initialized
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityNotInitialized = 12101,     // Unable to initialize security interface
        /// <summary>
        /// The host name specified does not match the common name listed for the certificate
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityContext       = 12102,      // Unable to establish security context
        /// <summary>
        /// The security credentials could not be established with the server
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityCredentials   = 12103,      // Unable to acquire security credentials
        /// <summary>
        /// The certificate specified by the client is not valid or could not be verified
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityCertificate   = 12104,      // Certificate could not be verified
        /// <summary>
        /// An error occurred in the decryption algorithm
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityDecryption    = 12105,      // Unable to decrypt data stream
        /// <summary>
        /// An error occurred in the encryption algorithm
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorSecurityEncryption    = 12106,      // Unable to encrypt data stream
        /// <summary>
        /// The URL scheme is invalid, unknown or unsupported
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidUrlScheme      = 12483,      // Unknown or invalid URL scheme
        /// <summary>
        /// No host name was specified in the URL
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidUrlHost        = 12484,      // No host name was specified
        /// <summary>
        /// The URL contains an invalid port number
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidUrlPort        = 12485,      // Invalid port number specified
        /// <summary>
        /// The path specified in the URL is invalid or exceeds the maximum path length
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidUrlPath        = 12486,      // No path specified or invalid path
        /// <summary>
        /// The character set name specified is not valid
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidCharset        = 12489,      // Invalid character set name specified
        /// <summary>
        /// The character code page value is unknown or unsupported
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        errorInvalidCodePage       = 12490,      // Invalid character code page identifier
        /// <summary>
        /// These members duplicate the obsolete errorXxx values one for one. Their numbers must
        /// stay equal, because the low 16 bits of native errors are cast straight to this enum.
        /// </summary>
        None                       = 0,
        NotHandleOwner             = 10001,
        FileNotFound               = 10002,
        FileNotCreated             = 10003,
        OperationCanceled          = 10004,
        InvalidFileType            = 10005,
        InvalidDevice              = 10006,
        TooManyParameters          = 10007,
        InvalidFileName            = 10008,
        InvalidFileHandle          = 10009,
        FileReadFailed             = 10010,
        FileWriteFailed            = 10011,
        OutOfMemory                = 10012,
        AccessDenied               = 10013,
        InvalidParameter           = 10014,
        ClipboardUnavailable       = 10015,
        ClipboardEmpty             = 10016,
        FileEmpty                  = 10017,
        FileExists                 = 10018,
        EndOfFile                  = 10019,
        DeviceNotFound             = 10020,
        DirectoryNotFound          = 10021,
        InvalidBuffer              = 10022,
        BufferTooSmall             = 10023,
        NoHandles                  = 10024,
        OperationWouldBlock        = 10035,
        OperationInProgress        = 10036,
        AlreadyInProgress          = 10037,
        InvalidHandle              = 10038,
        InvalidAddress             = 10039,
        InvalidSize                = 10040,
        InvalidProtocol            = 10041,
        ProtocolNotAvailable       = 10042,
        ProtocolNotSupported       = 10043,
        SocketNotSupported         = 10044,
        InvalidOption              = 10045,
        ProtocolFamily             = 10046,
        ProtocolAddress            = 10047,
        AddressInUse               = 10048,
        AddressUnavailable         = 10049,
        NetworkUnavailable         = 10050,
        NetworkUnreachable         = 10051,
        NetworkReset               = 10052,
        ConnectionAborted          = 10053,
        ConnectionReset            = 10054,
        OutOfBuffers               = 10055,
        AlreadyConnected           = 10056,
        NotConnected               = 10057,
        ConnectionShutdown         = 10058,
        OperationTimeout           = 10060,
        ConnectionRefused          = 10061,
        HostUnavailable            = 10064,
        HostUnreachable            = 10065,
        TooManyProcesses           = 10067,
        TooManyThreads             = 10069,
        TooManySessions            = 10070,
        InternalFailure            = 10082,
        NetworkNotReady            = 10091,
        InvalidVersion             = 10092,
        NetworkNotInitialized      = 10093,
        RemoteShutdown             = 10101,
        InvalidHostName            = 11001,
        HostNameNotFound           = 11002,
        HostNameRefused            = 11003,
        HostNameNotResolved        = 11004,
        InvalidLicense             = 12001,
        ProductNotLicensed         = 12002,
        NotImplemented             = 12003,
        UnknownLocalhost           = 12004,
        InvalidHostAddress         = 12005,
        InvalidServicePort         = 12006,
        InvalidServiceName         = 12007,
        InvalidEventId             = 12008,
        OperationNotBlocking       = 12009,
        SecurityNotInitialized     = 12101,
        SecurityContext            = 12102,
        SecurityCredentials        = 12103,
        SecurityCertificate        = 12104,
        SecurityDecryption         = 12105,
        SecurityEncryption         = 12106,
        InvalidUrlScheme           = 12483,
        InvalidUrlHost             = 12484,
        InvalidUrlPort             = 12485,
        InvalidUrlPath             = 12486,
        InvalidCharset             = 12489,
        InvalidCodePage            = 12490
    }

    /// <summary>
    /// The <c>ValnoVan.SocketStream</c> enumeration defines the options used when
    /// sending or writing data to a socket.
    /// </summary>

    public enum SocketStream: int
    {
        /// <summary>
        /// Send or receive data using binary mode with no data conversion or translation
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        streamDefault         = 0,   // Send or receive data in binary mode
        /// <summary>
        /// Send or receive data using text mode, with line breaks converted to the local system CR-LF format
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        streamConvert         = 1,   // Convert data from text to binary
        Default               = 0,
        Convert               = 1
    }

    /// <summary>
    /// The <c>ValnoVan.ThreadingModel</c> enumeration.
    /// </summary>

    public enum ThreadingModel: int
    {
        /// <summary>
        /// Component should only be used form a single thread.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        modelSingleThread = 0,
        /// <summary>
        /// Component can be used by multiple threads without additional
        /// synchronization. The component handles all synchronization internally.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        modelFreeThread   = 1,
        SingleThread      = 0,
        FreeThread        = 1
    }

    /// <summary>
    /// The <c>ValnoVan.TraceOptions</c> enumeration defines the type of information written to the trace file.
    /// </summary>

    [Flags]
    public enum TraceOptions: int
    {
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceInfo             = 0x00000000,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceError            = 0x00000001,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceWarning          = 0x00000002,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceHexDump          = 0x00000004,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceTruncate         = 0x00000004,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceProcess          = 0x00001000,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        traceDefault          = 0x00000004,
        Info                  = 0x00000000,
        Error                 = 0x00000001,
        Warning               = 0x00000002,
        HexDump               = 0x00000004,
        Truncate              = 0x00000008,
        Process               = 0x00001000,
        Default               = 0x00000004
    }

    /// <summary>
    /// The <c>ValnoVan.SecurityProtocols</c> enumeration.
    /// </summary>

    [Flags]
    public enum SecurityProtocols: int
    {
        /// <summary>
        /// No specific protocol is preferred, negotiate the most appropriate protocol with the remote host
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolNone          = 0,                     // No preferred security protocol
        /// <summary>
        /// Only permit the use of SSL v2.0
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolSSL2          = 0x00000001,            // Only permit SSL 2.0
        /// <summary>
        /// Only permit the use of SSL v3.0
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolSSL3          = 0x00000002,            // Only permit SSL 3.0
        /// <summary>
        /// Only permit the use of TLS v1.0
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolTLS10         = 0x00000004,            // Only permit TLS 1.0
        /// <summary>
        /// Only permit the use of TLS v1.1
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolTLS11         = 0x00000008,            // Only permit TLS 1.1
        /// <summary>
        /// Only permit the use of TLS v1.2
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolTLS12         = 0x00000010,            // Only permit TLS 1.2
        /// <summary>
        /// Only permit the use of TLS v1.3
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolTLS13         = 0x00000020,            // Only permit TLS 1.3
        /// <summary>
        /// Only permit the use of SSH v1.0
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolSSH1          = 0x00000100,            // Only permit SSH 1.0
        /// <summary>
        /// Only permit the use of SSH v2.0
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolSSH2          = 0x00000200,            // Only permit SSH 2.0
        /// <summary>
        /// Permit the use of SSL or TLS, any specific version.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolSSL           = 0x00000003,            // Permit any version of SSL
        /// <summary>
        /// Permit any version of TLS
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolTLS           = 0x0000003C,            // Permit any version of TLS
        /// <summary>
        /// Permit any version of TLS v1.x
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolTLS1          = 0x0000003C,            // Permit any version of TLS v1.x
        /// <summary>
        /// Only permit the use of SSH v2.0
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolSSH           = 0x00000200,            // Permit SSH 2.0
        /// <summary>
        /// By default, TLS 1.2 and 1.3 is preferred and allow fallback to earlier protocols that are still considered acceptable
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolDefault       = (protocolTLS12 | protocolTLS13),
        /// <summary>
        /// An unknown or unrecognized protocol was used for the connection.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protocolUnknown       = 0x00001000,            // Unknown protocol
        /// <summary>
        /// None, Tls12, Tls13, Ssh2 and Default are the members left visible. The older protocol
        /// names are hidden but keep their bit values.
        /// </summary>
        None                  = protocolNone,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Ssl2                  = protocolSSL2,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Ssl3                  = protocolSSL3,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Tls10                 = protocolTLS10,
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Tls11                 = protocolTLS11,
        Tls12                 = protocolTLS12,
        Tls13                 = protocolTLS13,
        Ssh2                  = protocolSSH2,
        /// <summary>
        /// Default combines the TLS 1.2 and 1.3 bits (0x10 | 0x20 = 0x30).
        /// </summary>
        Default               = protocolDefault,
        Unknown               = protocolUnknown
    }

    /// <summary>
    /// The <c>ValnoVan.SecureCipherAlgorithm</c> enumeration.
    /// </summary>

    [Flags]
    public enum SecureCipherAlgorithm: int
    {
        /// <summary>
        /// No encryption algorithm is being used.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherNone            = 0,            // No encryption algorithm
        /// <summary>
        /// The RC2 block cipher algorithm designed by RSA Data Security.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherRC2             = 0x00000001,   // RC2 block cipher
        /// <summary>
        /// The RC4 stream cipher algorithm designed by RSA Data Security.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherRC4             = 0x00000002,   // RC4 stream cipher
        /// <summary>
        /// The RC5 block cipher algorithm designed by RSA Data Security.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherRC5             = 0x00000004,   // RC5 block cipher
        /// <summary>
        /// The Data Encryption Standard is a symmetric block cipher developed by IBM and adopted as the US Federal standard in 1977.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherDES             = 0x00000008,   // Data Encryption Standard
        /// <summary>
        /// The Triple DES encryption method runs the DES algorithm three times with different keys.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherDES3            = 0x00000010,   // Triple DES encryption
        /// <summary>
        /// The DESX encryption method is a variant of DES that increases the size of the block size and key length.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherDESX            = 0x00000020,   // DESX encryption algorithm
        /// <summary>
        /// The Advanced Encryption Standard algorithm has been adopted by the U.S. Federal government and supersedes the Data Encryption Standard (DES).
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherAES             = 0x00000040,   // Advanced Encryption Standard
        /// <summary>
        /// A NIST-approved, symmetric block cipher algorithm which uses an 80-bit key.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherSkipjack        = 0x00000080,   // SKIPJACK encryption algorithm
        /// <summary>
        /// A 64-bit block cipher designed by Bruce Schneier.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        cipherBlowfish        = 0x00000100,   // Blowfish encryption algorithm
        None                  = cipherNone,
        Rc2                   = cipherRC2,
        Rc4                   = cipherRC4,
        Rc5                   = cipherRC5,
        Des                   = cipherDES,
        Des3                  = cipherDES3,
        DesX                  = cipherDESX,
        Aes                   = cipherAES,
        Skipjack              = cipherSkipjack,
        Blowfish              = cipherBlowfish
    }

    /// <summary>
    /// The <c>ValnoVan.SecureKeyAlgorithm</c> enumeration.
    /// </summary>

    [Flags]
    public enum SecureKeyAlgorithm: int
    {
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        keyExchangeNone       = 0,            // No key exchange algorithm
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        keyExchangeRSA        = 0x00000001,   // RSA key exchange algorithm
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        keyExchangeKEA        = 0x00000002,   // Key Exchange Algorithm
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        keyExchangeDH         = 0x00000004,   // Diffie-Hellman algorithm
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        keyExchangeECDH       = 0x00000008,   // Elliptic-Curve Diffie-Hellman algorithm
        None                  = keyExchangeNone,
        Rsa                   = keyExchangeRSA,
        KeaDh                 = keyExchangeKEA,
        DiffieHellman         = keyExchangeDH,
        EllipticCurveDh       = keyExchangeECDH
    }

    /// <summary>
    /// The <c>ValnoVan.SecureHashAlgorithm</c> enumeration.
    /// </summary>

    [Flags]
    public enum SecureHashAlgorithm: int
    {
        /// <summary>
        /// No hash algorithm is being used
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        hashNone              = 0x00000000,   // No hash algorithm
        /// <summary>
        /// The message hash algorithm (MD5), which produces a 128-bit hash value
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        hashMD5               = 0x00000001,   // MD5 hash algorithm
        /// <summary>
        /// The Secure Hash Algorithm (SHA-1), which produces a 160-bit hash value.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        hashSHA               = 0x00000002,   // SHA/SHA-1 hash algorithm
        /// <summary>
        /// The Secure Hash Algorithm (SHA-256), which produces a 256-bit hash value.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        hashSHA256            = 0x00000004,   // SHA-256 hash algorithm
        /// <summary>
        /// The Secure Hash Algorithm (SHA-384), which produces a 384-bit hash value.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        hashSHA384            = 0x00000008,   // SHA-384 hash algorithm
        /// <summary>
        /// The Secure Hash Algorithm (SHA-512), which produces a 512-bit hash value.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        hashSHA512            = 0x00000010,   // SHA-512 hash algorithm
        None                  = hashNone,
        Md5                   = hashMD5,
        Sha1                  = hashSHA,
        Sha256                = hashSHA256,
        Sha384                = hashSHA384,
        Sha512                = hashSHA512
    }

    /// <summary>
    /// The <c>ValnoVan.SecurityCertificate</c> enumeration.
    /// </summary>

    public enum SecurityCertificate: int
    {
        /// <summary>
        /// No certificate has been specified or the certificate has not been validated
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        certificateNone          = 0,            // No certificate
        /// <summary>
        /// The server has presented a valid digital certificate
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        certificateValid         = 1,            // Certificate is valid
        /// <summary>
        /// The server's digital certificate does not match the host
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        certificateNoMatch       = 2,            // Certificate does not match host
        /// <summary>
        /// The server's digital certificate has expired
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        certificateExpired       = 3,            // Certificate has expired
        /// <summary>
        /// The server's digital certificate has been revoked
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        certificateRevoked       = 4,            // Certificate has been revoked
        /// <summary>
        /// The server's digital certificate is not trusted
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        certificateUntrusted     = 5,            // Certificate is not trusted
        /// <summary>
        /// An invalid certificate was supplied by the server
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        certificateInvalid       = 6,            // Certificate is invalid
        None                     = 0,
        Valid                    = 1,
        NoMatch                  = 2,
        Expired                  = 3,
        Revoked                  = 4,
        Untrusted                = 5,
        Invalid                  = 6
    }

    /// <summary>
    /// The <c>SocketWrench.ShutdownOptions</c> enumeration defines the options which determine how
    /// and what type of operations can be performed on the socket after it has been shut down.
    /// </summary>

    [Flags]
    public enum ShutdownOptions: int
    {
        /// <summary>
        /// Further receives will be disallowed on the socket. The operating system
        /// will complete all pending receive operations normally, but any new
        /// operations will fail
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        shutdownRead          = 0,         // Disallow receiving data
        /// <summary>
        /// Further sends will be disallowed on the socket. The operating system
        /// will complete all pending writes, but any new operations will fail
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        shutdownWrite         = 1,      // Disallow data transmission
        /// <summary>
        /// Further sends and receive will be disallowed on the socket. The
        /// operating system will complete pending sends, but no further
        /// operations will be allowed on the socket
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        shutdownReadWrite     = 2,       // Disallow all operations
        /// <summary>
        /// The shutdown values are 0, 1 and 2 and are passed unchanged to InetShutdown. Although
        /// the type is marked Flags, they are not meant to be combined.
        /// </summary>
        Read                  = shutdownRead,
        Write                 = shutdownWrite,
        ReadWrite             = shutdownReadWrite
    }

    /// <summary>
    /// The <c>SocketWrench.StreamInfo</c> structure is used to return the status of streaming operations.
    /// </summary>

    private struct StreamInfo
    {
        /// <summary>
        /// The handle to the thread in the client process which is sending or receiving the data.
        /// </summary>
        public uint dwStreamThread;

        /// <summary>
        /// The total size of the data stream in bytes.
        /// </summary>
        public uint dwStreamSize;

        /// <summary>
        /// The number of bytes of the data stream which have been sent or received.
        /// </summary>
        public uint dwStreamCopied;

        /// <summary>
        /// The current stream operation status code. A value of zero indicates that the
        /// operation has completed successfully. An non-zero value indicates that the stream operation is
        /// currently active.
        /// </summary>
        public uint dwStreamMode;

        /// <summary>
        /// The error code specified if an error has occurred during a streaming operation. If no error has
        /// occurred, the value will be zero.
        /// </summary>
        public uint dwStreamError;

        /// <summary>
        /// The average number of bytes transferred per second.
        /// </summary>
        public uint dwBytesPerSecond;

        /// <summary>
        /// The total time elapsed since the transmission began, measured in seconds.
        /// </summary>
        public uint dwTimeElapsed;

        /// <summary>
        /// The estimated time until the transmission is completed, measured in seconds.
        /// </summary>
        public uint dwTimeEstimated;
    }

    /// <summary>
    /// The <c>SocketWrench.InternetAddress</c> structure is used to store an Internet address.
    /// </summary>

    private struct InternetAddress
    {
        public int ipFamily;                      // Address family identifier
        /// <summary>
        /// Sixteen bytes fit a full IPv6 address. An IPv4 address uses only part of the array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
        public byte[] ipNumber;                   // IP address octets
    };

    /// <summary>
    /// The <c>SocketWrench.SecurityInfo</c> structure is used store security information about the connection.
    /// </summary>

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    private struct SecurityInfo
    {
        /// <summary>
        /// The native call reads this size to check which layout it is filling. It must be set to
        /// Marshal.SizeOf before every call.
        /// </summary>
        public uint dwSize;                       // Size of structure
        public uint dwProtocol;                   // Protocol version number
        public uint dwCipher;                     // Cipher encryption algorithm
        public uint dwCipherStrength;             // Cipher key strength in bits
        public uint dwHash;                       // Data hash algorithm
        public uint dwHashStrength;               // Hash key strength in bits
        public uint dwKeyExchange;                // Key exchange algorithm
        public uint dwCertStatus;                 // Remote host certificate status
        public SystemTime stCertIssued;           // Certificate issued date
        public SystemTime stCertExpires;          // Certificate expiration date
        /// <summary>
        /// These pointers refer to native memory owned by the library. They are read with lstrlenW
        /// and lstrcpynW and never freed here.
        /// </summary>
        public IntPtr lpszCertIssuer;             // Certificate issuer name
        public IntPtr lpszCertSubject;            // Certificate subject name
        public IntPtr lpszFingerprint;            // Certificate fingerprint
    };

    /// <summary>
    /// The field order matches the native SYSTEMTIME layout, so do not reorder it.
    /// </summary>
    private struct SystemTime
    {
        public UInt16 wYear;
        public UInt16 wMonth;
        public UInt16 wDayOfWeek;
        public UInt16 wDay;
        public UInt16 wHour;
        public UInt16 wMinute;
        public UInt16 wSecond;
        public UInt16 wMilliseconds;
    }

    /// <summary>
    /// The <c>OnAccept</c> event is generated when a client has attempted to establish a connection to a local server.
    /// </summary>

    public delegate void OnAcceptEventHandler(object sender, AcceptEventArgs e);
    /// <summary>
    /// Fire_OnAccept raises this event with the pending client handle, which the handler passes to
    /// Accept or rejects.
    /// </summary>
    public event OnAcceptEventHandler       OnAccept;

    /// <summary>
    /// The <c>OnCancel</c> event is generated when the connection has been terminated because the current blocking operation was canceled.
    /// </summary>

    public event EventHandler               OnCancel;
    
    /// <summary>
    /// The <c>OnConnect</c> event is generated when an outgoing connection has been established with a remote host.
    /// </summary>

    public event EventHandler               OnConnect;

    /// <summary>
    /// The <c>OnDisconnect</c> event is generated when the connection established with a remote host has been closed.
    /// </summary>

    public event EventHandler               OnDisconnect;

    /// <summary>
    /// The <c>OnError</c> event is generated when there is an error in the processing of a command. This event handler can be
    /// used to process errors and provide proper cleanup in the application.
    /// </summary>

    public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);
    public event OnErrorEventHandler        OnError;

    /// <summary>
    /// The <c>OnProgress</c> event is generated during the transfer of data to or from the remote host.
    /// </summary>

    public delegate void OnProgressEventHandler(object sender, ProgressEventArgs e);
    public event OnProgressEventHandler     OnProgress;

    /// <summary>
    /// The <c>OnRead</c> event is generated when data is available to be read by the application.
    /// </summary>

    public event EventHandler               OnRead;

    /// <summary>
    /// The <c>OnTimeout</c> event is generated when the connection has been dropped because the blocking operation has exceeded the timeout period.
    /// </summary>

    public event EventHandler               OnTimeout;

    /// <summary>
    /// The <c>OnWrite</c> event is generated when data can be written to the socket. This event will be continuously generated until the
    /// application sends data.
    /// </summary>

    public event EventHandler               OnWrite;

    /// <summary>
    /// Freeze the contents of an external handle allocated with the GlobalAlloc or GlobalReAlloc function, and returns a pointer to the first byte of the memory block. 
    /// </summary>

    [DllImport("Kernel32.dll", EntryPoint = "GlobalLock")]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    GlobalLock(
        IntPtr hMem
        );
    
    /// <summary>
    /// Decrements the lock count associated with a fixed memory handle. 
    /// </summary>

    [DllImport("Kernel32.dll", EntryPoint = "GlobalUnlock")]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    GlobalUnlock(
        IntPtr hMem
        );

    /// <summary>
    /// Frees the specified global memory object and invalidates its handle. 
    /// </summary>

    [DllImport("Kernel32.dll", EntryPoint = "GlobalFree")]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    GlobalFree(
        IntPtr hMem
        );

    /// <summary>
    /// Copies the contents of a source memory block to a destination memory block 
    /// </summary>

    [DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern void
    CopyMemory(
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpDestination,
        IntPtr lpSource,
        IntPtr nLength
        );

    /// <summary>
    /// Returns the length, in characters, of the specified string. 
    /// </summary>

    [DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    StringLength(
        IntPtr lpSource
        );

    /// <summary>
    /// Copies characters from a Unicode source string into a buffer
    /// </summary>

    [DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    CopyString(
        [MarshalAs(UnmanagedType.LPWStr)]
        StringBuilder lpszDest,
        IntPtr lpSource,
        int nLength
        );

    /// <summary>
    /// Native exports are bound by ordinal. Each ordinal must match the export table of the interop
    /// library, because a wrong number binds silently to a different function.
    /// </summary>
    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1")]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    CreateMessageWindow(
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2")]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern void
    DestroyMessageWindow(
        IntPtr hWnd
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3")]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetDisableTrace(
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetEnableTrace(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile,
        uint dwTraceFlags
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetErrorString(
        uint dwError,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
        int nMaxLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetVersionString(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
        int nMaxLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    ValidateLicense(
        [MarshalAs(UnmanagedType.LPWStr)]string lpszLicenseKey,
        ref uint lpdwOptions,
        ref uint lpdwExpires
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#9", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetAbort(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#10", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAccept(
        IntPtr hSocket,
        uint nTimeout
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#11", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAcceptEx(
        IntPtr hSocket,
        uint nTimeout,
        uint dwOptions,
        IntPtr lpCredentials
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#12", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAsyncAccept(
        IntPtr hSocket, 
        uint nTimeout,
        IntPtr hEventWnd,
        uint uEventMsg
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#13", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAsyncAcceptEx(
        IntPtr hSocket,
        uint nTimeout,
        uint dwOptions,
        IntPtr lpCredentials,
        IntPtr hEventWnd,
        uint uEventMsg
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#14", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAsyncConnect(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
        uint nRemotePort,
        uint nProtocol,
        uint nTimeout,
        uint dwOptions,
        IntPtr lpCredentials,
        IntPtr hEventWnd,
        uint uEventMsg
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#15", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAsyncConnectEx(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
        uint nRemotePort,
        uint nProtocol,
        uint nTimeout,
        uint dwOptions,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
        uint nLocalPort,
        IntPtr lpCredentials,
        IntPtr hEventWnd,
        uint uEventMsg
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#16", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAsyncListen(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
        uint nLocalPort,
        IntPtr hEventWnd,
        uint uEventMsg
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#17", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetAsyncListenEx(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
        uint nLocalPort,
        uint nBacklog,
        uint dwOptions,
        IntPtr hEventWnd,
        uint uEventMsg
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#18", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern uint
    InetAttachSocket(
        IntPtr hSocket,
        uint dwProcessId
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#19", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern uint
    InetAttachThread(
        IntPtr hSocket,
        uint dwThreadId 
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#20", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetCancel(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#22", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetConnect(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
        uint nRemotePort,
        uint nProtocol,
        uint nTimeout,
        uint dwOptions,
        IntPtr lpCredentials
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#23", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetConnectEx(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost,
        uint nRemotePort,
        uint nProtocol,
        uint nTimeout,
        uint dwOptions,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalHost,
        uint nLocalPort,
        IntPtr lpCredentials
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#25", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetCreateSecurityCredentials(
        uint dwProtocol,
        uint dwOptions,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName,
        IntPtr lpvReserved,
        ref IntPtr lppCredentials
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#26", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern void
    InetDeleteSecurityCredentials(
        ref IntPtr lppCredentials
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#27", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern uint
    InetDetachSocket(
        IntPtr hSocket,
        uint dwThreadId
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#28", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetDisableEvents(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#29", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetDisableSecurity(
        IntPtr hSocket,
        uint dwReserved
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#30", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetDisconnect(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#31", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetEnableEvents(
        IntPtr hSocket,
        IntPtr hEventWnd,
        uint uEventMsg
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#32", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetEnableEventsEx(
        IntPtr hSocket,
        IntPtr hEventWnd,
        uint uEventMsg,
        uint uEventMask
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#33", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetEnableSecurity(
        IntPtr hSocket,
        uint dwReserved,
        IntPtr lpCredentials
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#34", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetEnumHostAliasesEx(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
        int nAddressFamily,
        uint dwOptions,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
        int nMaxLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#35", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetEnumNetworkAddresses(
        int nAddressFamily,
        IntPtr lpAdapterList,
        int nMaxAddresses
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#38", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetFlush(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetFormatAddress(
        ref InternetAddress lpAddress,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
        int cchAddress
        );

    /// <summary>
    /// This is the same ordinal as the overload above. The pointer form lets EnumNetworkAddresses
    /// format records straight out of unmanaged memory.
    /// </summary>
    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#39", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetFormatAddress(
        IntPtr lpAddress,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
        int cchAddress
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#40", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetFreezeEvents(
        IntPtr hSocket,
        int bFreeze
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#42", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int 
    InetGetAddress(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszAddress,
        int nAddressFamily,
        ref InternetAddress ipAddress
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#41", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetAddressFamily(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszAddress
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#43", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetBlockingSocket(
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#53", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetDefaultHostFile(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
        int cchMaxLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#54", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetExternalAddress(
        int nAddressFamily,
        ref InternetAddress lpAddress
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#55", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetHostAddress(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
        int nAddressFamily,
        ref InternetAddress lpAddress
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#56", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetHostFile(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
        int nMaxLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#57", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetHostName(
        ref InternetAddress lpAddress,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
        int nMaxLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#58", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern uint
    InetGetLastError(
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#59", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetLocalAddress(
        IntPtr hSocket,
        int nAddressFamily,
        ref InternetAddress lpAddress,
        ref int lpnPort
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#60", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetLocalAddressEx(
        IntPtr hSocket,
        int nAddressFamily,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
        int nMaxLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#61", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetLocalName(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
        int cchHostName
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#64", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetOption(
        IntPtr hSocket,
        uint dwOption,
        ref int lpbEnabled
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#65", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetPeerAddress(
        IntPtr hSocket,
        ref InternetAddress lpAddress,
        ref int lpnPort
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#66", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetPhysicalAddress(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress,
        int cchAddress
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#67", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetSecurityInformation(
        IntPtr hSocket,
        ref SecurityInfo lpSecurityInfo
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#74", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetServiceName(
        int nServicePort,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName,
        int cchServiceName
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#75", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetServicePort(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#76", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetSocketAddressFamily(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#77", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetSocketOptions(
        IntPtr hSocket,
        ref uint lpdwOptions
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#78", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetStatus(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#79", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetStreamInfo(
        IntPtr hSocket,
        ref StreamInfo lpStreamInfo
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#81", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetTimeout(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#82", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetUrlHostName(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszUrl,
        uint dwReserved,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName,
        int nMaxLength,
        ref uint lpnHostPort,
        ref uint lpnProtocol,
        ref uint lpdwOptions
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#83", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetVpnAdapter(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAdapterName,
        int nMaxLength,
        int nAddressFamily,
        ref InternetAddress ipAddress
        );

    /// <summary>
    /// Passing a zero pointer asks only for the adapter name, without its address.
    /// </summary>
    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#83", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetGetVpnAdapter(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAdapterName,
        int nMaxLength,
        int nAddressFamily,
        IntPtr ipAddress
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#85", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetInitializeClass(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
        uint dwReserved
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#86", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetIsBlocking(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#87", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetIsClosed(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#88", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetIsConnected(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#89", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetIsListening(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#90", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetIsReadable(
        IntPtr hSocket,
        uint dwTimeout,
        ref uint lpdwAvail
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#91", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetIsUrgent(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#92", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetIsWritable(
        IntPtr hSocket,
        uint dwTimeout
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#93", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetListen(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
        uint nLocalPort
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#94", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern IntPtr
    InetListenEx(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalAddress,
        uint nLocalPort,
        uint nBacklog,
        uint dwOptions
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#95", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetMatchHostName(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszHostName,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszHostMask,
        int bResolve
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#97", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetPeek(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        int cbBuffer
        );

    /// <summary>
    /// The pointer overload lets Peek() pass a null buffer and a zero length to learn how many
    /// bytes are waiting.
    /// </summary>
    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#97", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetPeek(
        IntPtr hSocket,
        IntPtr lpBuffer,
        int cbBuffer
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#98", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetRead(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        int cbBuffer
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#99", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetReadEx(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        int cbBuffer,
        uint dwReserved,
        ref InternetAddress lpRemoteAddress,
        ref uint lpnRemotePort
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#100", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetReadLine(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPWStr)]
        StringBuilder lpBuffer,
        ref int lpnLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetReadStream(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        ref int lpdwLength,
        uint dwOptions,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpMarker,
        uint cbMarker,
        uint dwReserved
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetReadStream(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        ref int lpdwLength,
        uint dwOptions,
        IntPtr lpMarker,
        uint cbMarker,
        uint dwReserved
        );

    /// <summary>
    /// With the HGlobal stream option, the library allocates the buffer and returns its handle
    /// here. The caller must unlock and free it.
    /// </summary>
    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetReadStream(
        IntPtr hSocket,
        ref IntPtr hgblBuffer,
        ref int lpdwLength,
        uint dwOptions,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpMarker,
        uint cbMarker,
        uint dwReserved
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#101", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetReadStream(
        IntPtr hSocket,
        ref IntPtr hgblBuffer,
        ref int lpdwLength,
        uint dwOptions,
        IntPtr lpMarker,
        uint cbMarker,
        uint dwReserved
        );

    /// <summary>
    /// This signature must match the native callback exactly. Any delegate passed to
    /// InetRegisterEvent must stay referenced from managed code, or the collector may free it while
    /// native code still calls it.
    /// </summary>
    private delegate void InetEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#102", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetRegisterEvent(
        IntPtr hSocket,
        uint nEventId,
        InetEventDelegate lpfnEventProc,
        IntPtr dwParam
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#103", CharSet = CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int
    InetReject(
        IntPtr hSocket
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#119", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetSetHostFile(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#120", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern void
    InetSetLastError(
        uint dwError
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#121", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetSetOption(
        IntPtr hSocket,
        uint dwOption,
        int bEnable
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#125", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetSetTimeout(
        IntPtr hSocket,
        int nTimeout
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#126", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetShutdown(
        IntPtr hSocket,
        uint dwOptions
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#128", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetStoreStream(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        uint dwLength,
        ref uint lpdwCopied,
        uint dwOffset,
        uint dwOptions
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#129", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern void
    InetUninitializeClass(
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#130", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetWrite(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        int cbBuffer
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#131", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetWriteEx(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        int cbBuffer,
        uint dwReserved,
        ref InternetAddress lpRemoteAddress,
        uint nRemotePort
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#132", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetWriteLine(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer,
        ref int lpnLength
        );

    [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#133", CharSet=CharSet.Unicode)]
    [ SuppressUnmanagedCodeSecurity ]
    private static extern int
    InetWriteStream(
        IntPtr hSocket,
        [MarshalAs(UnmanagedType.LPArray)]
        byte[] lpBuffer,
        ref uint lpdwLength,
        uint dwOptions
        );

    /// <summary>
    /// Dispatches the notifications sent by the socket library to the events of the class.
    /// </summary>

    private void InetEventHandler(IntPtr hSocket, uint nEventId, uint dwError, IntPtr dwParam)
    {
        // If the notification reports an error, close a failed connection and report the error
        if (dwError != 0) {
            // A connect that fails asynchronously still has an allocated handle, so it is closed
            // before the error is reported.
            if (nEventId == inetEventConnect)
                Disconnect();
            // Routes through Error without throwing, because this runs inside a native callback
            // where an exception has no managed caller to catch it.
            Error(dwError, false, true);
            // A disconnect that carries an error still raises OnDisconnect after OnError, so
            // servers can rely on OnDisconnect to re-listen.
            if (nEventId == inetEventDisconnect) {
                m_bConnected = false;
                Fire_OnDisconnect();
            }
            return;
        }

        switch (nEventId) {
            case inetEventAccept:
                Fire_OnAccept(hSocket);
                break;
            case inetEventConnect:
                // Non-blocking connects only become connected here. The Connect methods set this
                // flag directly only in blocking mode.
                m_bConnected = true;

                // Obtain the security information for the socket
                m_securityInfo = new SecurityInfo();
                // The size must be set before the query. The struct is replaced each time so that
                // values from an earlier session do not carry over.
                m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
                InetGetSecurityInformation(hSocket, ref m_securityInfo);
                Fire_OnConnect();
                break;
            case inetEventDisconnect:
                m_bConnected = false;
                Fire_OnDisconnect();
                break;
            case inetEventRead:
                Fire_OnRead();
                break;
            case inetEventWrite:
                Fire_OnWrite();
                break;
            case inetEventProgress:
                StreamInfo streamInfo = new StreamInfo();
                if (InetGetStreamInfo(hSocket, ref streamInfo) != inetError)
                    Fire_OnProgress(streamInfo.dwStreamSize, streamInfo.dwStreamCopied);
                break;
        }
    }

    // Internal member variables
    private bool m_bDisposed = false;
    /// <summary>
    /// Zero means the adapter cache is empty and EnumNetworkAdapters will enumerate again.
    /// </summary>
    private int m_nAdapterCount = 0;
    private int m_nAddressFamily = 0;
    private bool m_bAutoResolve = false;
    private int m_nBacklog = defBacklog;
    private bool m_bBlocking = true;
    private bool m_bBroadcast = false;
    private int m_nByteOrder = 0;
    private string m_strCertName = String.Empty;
    private string m_strCertPassword = String.Empty;
    private string m_strCertStore  = String.Empty;
    private string m_strCertUser = String.Empty;
    private int m_nCodePage = 0;
    private bool m_bConnected = false;
    /// <summary>
    /// The invalid-socket value -1 marks "no socket" throughout the class. Every native call site
    /// compares against it rather than against zero.
    /// </summary>
    private IntPtr m_hSocket = (IntPtr)invalidSocket;
    private bool m_bInitialized = false;
    private bool m_bInLine = false;
    private bool m_bKeepAlive = false;
    private uint m_dwLastError = 0;
    private string m_strLastError = String.Empty;
    private int m_nLinger = 0;
    private string m_strLocalAddress = String.Empty;
    private int m_nLocalPort = 0;
    private bool m_bNoDelay = false;
    private uint m_dwOptions = 0;
    private uint m_dwProtocol = inetProtocolTcp;
    private int m_nRemotePort = 0;
    private bool m_bReservedPort = false;
    /// <summary>
    /// Address reuse is enabled by default, so Bind, Connect and Listen pass the ReuseAddress
    /// option unless it is cleared.
    /// </summary>
    private bool m_bReuseAddress = true;
    private bool m_bRoute = true;
    private bool m_bSecure = false;
    private uint m_dwSecureProtocol = 0;
    private bool m_bThrowError = false;
    private int m_nTimeout = defTimeout;
    private bool m_bTrace = false;
    private string m_strTraceFile = String.Empty;
    private uint m_dwTraceFlags = 0;
    private bool m_bUrgent = false;
    /// <summary>
    /// Holds the registered callback delegate. This field is the managed reference that keeps the
    /// delegate alive while the native library may call it. Clearing it while events are still
    /// registered would let the delegate be collected.
    /// </summary>
    private InetEventDelegate m_eventHandler = null;
    /// <summary>
    /// Zero marks "no message window". CreateMessageWindow also returns zero on failure, so that
    /// comparison and this one agree.
    /// </summary>
    private IntPtr m_hWnd = (IntPtr)invalidWindow;
    /// <summary>
    /// Sized to maxAdapters, which matches the limit passed to InetEnumNetworkAddresses, so every
    /// returned address fits.
    /// </summary>
    private string[] m_strAdapterList = new string[maxAdapters];
    private string m_strHostAddress = String.Empty;
    /// <summary>
    /// One extra slot holds the empty string that EnumHostAliases writes after the last alias. The
    /// indexer returns it for index == count.
    /// </summary>
    private string[] m_strHostAliases = new string[maxHostAliases + 1];
    /// <summary>
    /// -1 means "not yet enumerated", as distinct from an enumeration that found zero aliases.
    /// </summary>
    private int m_nHostAliases = -1;
    private string m_strHostFile = String.Empty;
    private string m_strHostName = String.Empty;
    private string m_strVersion = String.Empty;
    private SecurityInfo   m_securityInfo = new SecurityInfo();
    private ThreadingModel m_threadModel = ThreadingModel.SingleThread;

    /// <summary>
    /// The <c>SocketWrench</c> class constructor
    /// </summary>

    public SocketWrench()
    {
        // These fields are set again here even though their initializers already hold the same
        // values. Both sentinels are in place before any native call.
        m_hSocket = new IntPtr(invalidSocket);
        m_hWnd = new IntPtr(invalidWindow);
        m_bInitialized = false;

        // Initialize the public arrays
        AdapterAddress = new AdapterAddressArray(this);
        // The collection helpers are created before any license or initialization step that could
        // throw.
        HostAlias = new HostAliasArray(this);

        // The license and thread-model attributes are read from the assembly that constructs the
        // object, not from this library.
        Assembly assembly = Assembly.GetCallingAssembly();

        // Validate the runtime  license for the library.
        RuntimeLicenseAttribute license = (RuntimeLicenseAttribute)
            Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute));

        // Validate the cached license for the library.
        string strLicense = String.Empty;
        uint dwOptions, dwExpires;

        if (license != null) {
            strLicense = license.LicenseKey;

            if (strLicense.Length > 0) {
                dwOptions = 0;
                dwExpires = 0;
                // An invalid license attribute always throws, whatever ThrowError is set to.
                // RaiseError forces the exception.
                if (ValidateLicense(strLicense, ref dwOptions, ref dwExpires) == 0)
                    RaiseError(2147757793);
            }
        }

        // Initialize the library.
        if (InetInitializeClass(strLicense, 0) != 0)
            m_bInitialized = true;

        // Examine the assembly to see if there is a thread model specified.
        ThreadModelAttribute model = (ThreadModelAttribute)
            Attribute.GetCustomAttribute(assembly, typeof(ThreadModelAttribute));

        // The attribute can only hold SingleThread or FreeThread, so the cast to ThreadingModel is
        // always a defined value.
        if (model != null)
            m_threadModel = (ThreadingModel)model.ThreadModel;

        // If the new instance is to be free-threaded, adjust the internal thread options
        if (m_threadModel == ThreadingModel.FreeThread)
            m_dwOptions |= inetOptionFreeThread;
    }
    
    /// <summary>
    /// Finalize the object and release resources
    /// </summary>

    ~SocketWrench()
    {
        // The finalizer passes false, so managed references are left alone and only native
        // resources are released.
        Dispose(false);
    }

    /******************************************************************************
    Most of the following logic relates to the initialization and termination of
    the library, many member variables and private methods. This is not code that
    a developer will typically need to modify.
    ******************************************************************************/

    /// <summary>
    /// Dispose the object and release resources
    /// </summary>

    protected virtual void Dispose(bool disposing)
    {
        // Only an explicit Dispose clears the delegate. In the finalizer path the object is
        // already unreachable. A local copy keeps the delegate alive until the socket is closed.
        InetEventDelegate eventHandler = m_eventHandler;
        if (disposing) {
            // Dispose of any objects created by the SocketWrench class
            // that implement IDisposable (File objects, etc).
            m_eventHandler = null;          
        }

        // The socket is closed before the message window is destroyed and before the library is
        // uninitialized. Closing in the other order would call into a library that has already
        // shut down.
        if (m_hSocket != (IntPtr)invalidSocket) {
            InetAttachThread(m_hSocket, 0);
            InetDisconnect(m_hSocket);
            GC.KeepAlive(eventHandler);
            m_hSocket = new IntPtr(invalidSocket);
        }

        if (m_hWnd != (IntPtr)invalidWindow) {
            DestroyMessageWindow(m_hWnd);
            m_hWnd = new IntPtr(invalidWindow);
        }

        if (m_bTrace) {
            InetDisableTrace();
            m_bTrace = false;
        }

        // Uninitialize runs last because the calls above still need the library loaded.
        if (m_bInitialized) {
            InetUninitializeClass();
            m_bInitialized = false;
        }

        m_dwLastError = 0;
        // Initialize checks this flag and throws ObjectDisposedException, so a disposed instance
        // cannot be revived.
        m_bDisposed = true;
    }
    
    /// <summary>
    /// Explicitly release resources when the object is disposed.
    /// </summary>

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// Handle a library error
    /// </summary>

    private void Error(uint dwError, bool bThrowError, bool bFireEvent)
    {
        // Zero means "use the library's own last error". A non-zero argument overrides it.
        if (dwError != 0)
            m_dwLastError = dwError;
        else
            m_dwLastError = InetGetLastError();

        // If this is a result of calling accept() on a server handle that
        // was invalidated by a client, then change the error code back to
        // reflect that invalid parameter was passed.

        if (m_dwLastError == 2147755830 && m_hSocket == (IntPtr)invalidSocket)
            m_dwLastError = 2147755849;

        // If the error event should be fired, fire the event now
        if (bFireEvent && m_dwLastError != 0) {
            // Cancel and timeout get their own events instead of OnError. Only the remaining codes
            // reach OnError with a description.
            switch (m_dwLastError) {
                case 2147755796: // Operation canceled
                    Fire_OnCancel();
                    break;
                case 2147755852: // Operation timed out
                    Fire_OnTimeout();
                    break;
                default: {
                    // This 256-character buffer is larger than maxErrorString, which
                    // LastErrorString uses.
                    StringBuilder  strError = new StringBuilder(256);
                    InetGetErrorString(m_dwLastError, strError, 256);
                    Fire_OnError(m_dwLastError, strError.ToString());
                    break;
                }
            }
        }

        // If the option is set to throw an exception, do that now
        if (m_dwLastError != 0)
            if (bThrowError)
                throw new SocketWrenchException((int)m_dwLastError);
    }

    /// <summary>
    /// Raise an exception for the last error that has occurred.
    /// </summary>
    /// <param name="dwError">the error code</param>

    private void Error(uint dwError)
    {
        // Uses the ThrowError setting and always offers the error to the event handlers.
        Error(dwError, m_bThrowError, true);
    }

    /// <summary>
    /// Raise an exception for the last error that has occurred.
    /// </summary>

    private void Error()
    {
        Error(0, m_bThrowError, true);
    }

    /// <summary>
    /// Raise an exception with the specified error code.
    /// </summary>
    /// <param name="dwError">the error code</param>

    private void RaiseError(uint dwError)
    {
        // Always throws and fires no event. Property setters and the license check use this path.
        Error(dwError, true, false);
    }

    /// <summary>
    /// Raise an exception for the specified error and error code.
    /// </summary>

    private void RaiseError()
    {
        Error(0, true, false);
    }

    /// <summary>
    /// Convert a native operating system time to the class library DateTime value.
    /// </summary>
    /// <param name="sysTime">A <c>SystemTime</c> structure.</param>
    /// <param name="dateTime">A reference to the <c>DateTime</c> value.</param>
    /// <returns>
    /// The return value is true if conversion is successful, otherwise false is returned.
    /// </returns>

    private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
    {
        // A zero year, month or day means the certificate date was not supplied. Checking first
        // avoids the exception DateTime throws for such values.
        if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
            return false;

        dateTime = new DateTime((int)sysTime.wYear, (int)sysTime.wMonth, (int)sysTime.wDay, (int)sysTime.wHour, (int)sysTime.wMinute, (int)sysTime.wSecond, (int)sysTime.wMilliseconds);
        return true;
    }

    /// <summary>
    /// Convert a native operating system time to a string representation of the time.
    /// </summary>
    /// <param name="sysTime">A <c>SystemTime</c> structure.</param>
    /// <param name="strTime">A reference to a string which will contain the converted time.</param>

    private bool ConvertSystemTime(ref SystemTime sysTime, ref string strTime)
    {
        if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
            return false;

        DateTime dateTime = new DateTime((int)sysTime.wYear, (int)sysTime.wMonth, (int)sysTime.wDay, (int)sysTime.wHour, (int)sysTime.wMinute, (int)sysTime.wSecond, (int)sysTime.wMilliseconds);
        // "G" formats with the current culture, so the text differs between locales.
        strTime = dateTime.ToString("G");
        return true;
    }

    /// <summary>
    /// Enumerate the aliases for a host name or IP address
    /// </summary>
    /// <returns>he number of host aliases that were returned.</returns>

    private int EnumHostAliases()
    {
        // Builds m_strHostAliases from the native list, separated by ';'. It leaves an empty
        // string after the last entry and m_nHostAliases set to the count.
        string strHostName = String.Empty;
        bool bDefaultName = false;
        bool bMatchedName = false;
        int nAliases = -1;

        // Marked as not enumerated up front, so a failure below leaves the "try again" state
        // instead of a stale count.
        m_nHostAliases = -1;

        // If the host name is not specified, then return information about
        // the host at the current host address. If neither host name or host
        // address are specified, return the name of the default host.

        if (m_strHostName.Length > 0) {
            strHostName = m_strHostName;
        } else {
            // With no name and no address there is nothing to look up, so the count stays -1 and
            // callers see zero.
            if (m_strHostAddress.Length == 0)
                return 0;
            // When only an address is known, the requested name is not appended to the list later.
            bDefaultName = true;
            strHostName = m_strHostAddress;
        }

        // Get a string buffer for storing the list of alias names
        StringBuilder   strBuffer = new StringBuilder(4096);

        // Call the function to enumerate the aliases for the host
        nAliases = InetEnumHostAliasesEx(strHostName, 0, 0, strBuffer, 4096);
        // RaiseError always throws, so the return after it only runs if that changes.
        if (nAliases == inetError) {
            RaiseError();
            return 0;
        }
        m_nHostAliases = 0;

        // If:
        //
        // o The host name is the first name in the list
        // o We were actually given the host name decrease the number of aliases we found
        //
        // Since the first name is the requested host name, we don't want to include it
        // in the host aliases.

        if (nAliases > 0) {
            // Split keeps empty entries, so a trailing ';' produces an empty alias string.
            string[] strNames = strBuffer.ToString().Split(new char[] { ';' });
            foreach (string item in strNames) {
                m_strHostAliases[m_nHostAliases++] = item;
                // Records whether the requested name was already in the list, so it is not
                // appended a second time.
                if (!bDefaultName && !bMatchedName && strHostName.CompareTo(item) == 0)
                    bMatchedName = true;
                // Stops at maxHostAliases - 1 (31) to leave room for the appended host name (index
                // 31) and the terminating empty string (index 32) in the 33-slot array.
                if (m_nHostAliases >= (maxHostAliases - 1))
                    break;
            }
        }

        // If the IP address was given to us in order to return information about
        // the host, then what we've returned to the caller is all valid.

        if (!bDefaultName && !bMatchedName)
            m_strHostAliases[m_nHostAliases++] = strHostName;

        // Reset the next string to be an empty string, since that's an indication
        // that's there's nothing after it
        m_strHostAliases[m_nHostAliases] = String.Empty;

        // With a name but no returned aliases, the count is 1, holding only the requested name.
        return m_nHostAliases;
    }

    /// <summary>
    /// Enumerates the network adapters on the local system.
    /// </summary>
    /// <returns>he number of network adapters that were returned.</returns>

    private int EnumNetworkAdapters()
    {
        // Return a list of no more than 64 local IP addresses
        if (m_nAdapterCount == 0) {
            // Room for 65 records of 20 bytes (1300 bytes). This is one more than the 64 addresses
            // requested.
            IntPtr lpAddressList = Marshal.AllocHGlobal(inetAddressSize * (maxAdapters + 1));
            IntPtr lpAddress = lpAddressList;
            // An allocation failure here throws OutOfMemoryException, so this check does not
            // normally run.
            if (lpAddressList == IntPtr.Zero)
                return 0;

            // Enumerate the network adapters attached to the system
            m_nAdapterCount = InetEnumNetworkAddresses(m_nAddressFamily, lpAddressList, maxAdapters);

            // A -1 result runs this loop zero times, so no record is read when enumeration failed.
            for (int index = 0; index < m_nAdapterCount; index++) {
                StringBuilder strAddress = new StringBuilder(maxHostAddress);

                InetFormatAddress(lpAddress, strAddress, maxHostAddress);
                m_strAdapterList[index] = strAddress.ToString();
                // Each record is inetAddressSize bytes. For example, the third address starts 40
                // bytes past the list pointer.
                lpAddress = new IntPtr(lpAddress.ToInt64() + inetAddressSize);
            }

            // Freed before any error is raised, so the throw from RaiseError below cannot leak the
            // buffer.
            Marshal.FreeHGlobal(lpAddressList);

            // A failed enumeration resets the count to zero, so the next call enumerates again.
            if (m_nAdapterCount == inetError) {
                m_nAdapterCount = 0;
                RaiseError();
            }
        }

        return m_nAdapterCount;
    }

    /// <summary>
    /// Raises the OnAccept event.
    /// </summary>
    /// <param name="hSocket">The client socket."</param>

    private void Fire_OnAccept(IntPtr hSocket)
    {
        // Every Fire_ method catches only NullReferenceException. Other exceptions from a handler
        // propagate back into the native callback.
        try {
            // If an event handler has been registered, invoke it now
            if (OnAccept != null) {
                AcceptEventArgs e = new AcceptEventArgs();
                e.m_hSocket = hSocket;
                OnAccept(this, e);
            }
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnCancel event.
    /// </summary>
    /// <remarks>
    /// This event is generated when the current blocking operation was canceled.
    /// </remarks>

    private void Fire_OnCancel()
    {
        try {
            // If an event handler has been registered, invoke it now
            if (OnCancel != null)
                OnCancel(this, new System.EventArgs());
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnConnect event.
    /// </summary>

    private void Fire_OnConnect()
    {
        try {
            // If an event handler has been registered, invoke it now
            if (OnConnect != null)
                OnConnect(this, new System.EventArgs());
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnDisconnect event.
    /// </summary>

    private void Fire_OnDisconnect()
    {
        try {
            // If an event handler has been registered, invoke it now
            if (OnDisconnect != null)
                OnDisconnect(this, new System.EventArgs());
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnError event.
    /// </summary>
    /// <param name="dwError">The error code which was returned."</param>
    /// <param name="strDescription">The error description which was returned."</param>

    private void Fire_OnError(uint dwError, string strDescription)
    {
        try {
            // If an event handler has been registered, invoke it now
            if (OnError != null) {
                ErrorEventArgs e = new ErrorEventArgs();
                // Keeps the low 16 bits, so a native value whose low word is 10061 becomes
                // ErrorCode.ConnectionRefused.
                e.m_nErrorCode = ((int)dwError & 0xFFFF);
                e.m_strDescription = strDescription;
                OnError(this, e);
            }
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnProgress event.
    /// </summary>
    /// <param name="nBytesTotal">The total number of bytes to be copied."</param>
    /// <param name="nBytesCopied">The total number of bytes that have been copied."</param>

    private void Fire_OnProgress(uint nBytesTotal, uint nBytesCopied)
    {
        int nPercent = 0;

        // Determine the current progress
        if (nBytesTotal == 0) {
            if (nBytesCopied == 0)
                nPercent = 100;
        }
        else {
            // Computed in double to avoid integer overflow. For example, 2500 of 10000 bytes gives
            // 25. The result is capped at 100 in case the copied count passes the total.
            nPercent = (int)(100.0 * nBytesCopied / nBytesTotal);
            if (nPercent > 100)
                nPercent = 100;
        }

        try {
            // If an event handler has been registered, invoke it now
            if (OnProgress != null) {
                ProgressEventArgs e = new ProgressEventArgs();
                e.m_nBytesTotal = nBytesTotal;
                e.m_nBytesCopied = nBytesCopied;
                e.m_nPercent = nPercent;
                OnProgress(this, e);
            }
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnRead event.
    /// </summary>

    private void Fire_OnRead()
    {
        try {
            // If an event handler has been registered, invoke it now
            if (OnRead != null)
                OnRead(this, new System.EventArgs());
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnTimeout event.
    /// </summary>
    /// <remarks>
    /// This event is generated when the operation timeout period has elapsed.
    /// </remarks>

    private void Fire_OnTimeout()
    {
        try {
            // If an event handler has been registered, invoke it now
            if (OnTimeout != null)
                OnTimeout(this, new System.EventArgs());
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /// <summary>
    /// Raises the OnWrite event.
    /// </summary>

    private void Fire_OnWrite()
    {
        try {
            // If an event handler has been registered, invoke it now
            if (OnWrite != null)
                OnWrite(this, new System.EventArgs());
        }
        catch (System.NullReferenceException e) {
            // If an assertion fails in the user's code when running within the
            // Visual Studio environment, a null reference exception will be thrown.
            // To avoid this, we just ignore the exception and continue processing
            // as though nothing happened.
        }
    }

    /******************************************************************************
    The following section contains the properties and methods of the class library
    that can be used in an application. Because this class library can be used in
    Visual Basic, do not change the names of any of the properties, methods, error
    codes or event names.
    ******************************************************************************/

    /// <summary>
    /// The <c>AdapterCount</c> property returns the number of local network adapters that are
    /// available to the class.
    /// </summary>
    /// <seealso cref="AdapterAddress"/>

    public int AdapterCount {
        // Returns the cached count, enumerating only when the cache is empty.
        get { return EnumNetworkAdapters(); }
    }

    /// <summary>
    /// The <c>AddressFamily</c> property gets and sets the type of IP address that should be
    /// used when the component allocates a socket.
    /// </summary>
    /// <seealso cref="AddressType"/>

    public AddressType AddressFamily {
        get {
            // The cached value is used before a socket exists. Once a socket is open, the socket's
            // real family is returned instead.
            int nAddressFamily = m_nAddressFamily;

            // If a socket has been allocated, the value is not taken from
            // the Options property
            if (m_hSocket != (IntPtr)invalidSocket)
                nAddressFamily = InetGetSocketAddressFamily(m_hSocket);

            return (AddressType)nAddressFamily;
        }
        set {
            switch (value) {
                // Zero (no preference), IPv4 and IPv6 are accepted. Any other value throws through
                // RaiseError.
                case 0:
                case AddressType.addressIpv4:
                case AddressType.addressIpv6:
                    // Choosing IPv6 also sets the PreferIPv6 option, so sockets opened later use
                    // it. Other families clear that option.
                    if (value == AddressType.addressIpv6)
                        m_dwOptions |= inetOptionPreferIPv6;
                    else
                        m_dwOptions &= ~inetOptionPreferIPv6;
                    m_nAddressFamily = (int)value;
                    // Adapter addresses depend on the family, so the cached list is dropped and
                    // rebuilt on next use.
                    m_nAdapterCount = 0; // Reset the cached list of local network addresses
                    break;
                default:
                    RaiseError(2147755838);
                    break;
            }
        }
    }

    /// <summary>
    /// The <c>AtMark</c> property is used to determine if all out of band data has been received. This
    /// is only used with the TCP protocol.
    /// </summary>

    public bool AtMark {
        get {
            bool bAtMark = false;
            if (m_hSocket != (IntPtr)invalidSocket)
                if (InetIsUrgent(m_hSocket) != 0)
                    bAtMark = true;
            return bAtMark;
        }
    }

    /// <summary>
    /// The <c>AutoResolve</c> property determines if the class library will automatically resolve
    /// host names and Internet addresses when both values are known. This property
    /// should be enabled if the application is implemented in a multi-homed environment,
    /// such as a server, and the host name and IP address must correspond.
    /// </summary>

    public bool AutoResolve {
        get { return m_bAutoResolve; }
        set { m_bAutoResolve = value; }
    }

    /// <summary>
    /// The <c>Backlog</c> property determines the maximum length of the queue of
    /// pending connections waiting to be accepted by the server
    /// </summary>

    public int Backlog {
        get { return m_nBacklog; }
        set { m_nBacklog = value; }
    }

    /// <summary>
    /// The <c>Blocking</c> property specifies if the handle is blocking or non-blocking.
    /// By default, the <c>SocketWrench</c> class will establish non-blocking connections
    /// that will generate events. If the value is set to <b>true</b>, then blocking
    /// connections are established, and event notification is disabled.
    /// </summary>

    public bool Blocking {
        // This defaults to true, so sockets are blocking unless the property is cleared. That
        // contrasts with the summary above.
        get { return m_bBlocking; }

        set {
            // With no socket open, only the flag is stored. Connect, Bind, Accept and Listen apply
            // it when they create the socket.
            if (m_hSocket != (IntPtr)invalidSocket) {
                IntPtr hWindow = new IntPtr(invalidWindow);
                uint uMessage = 0;

                // A non-blocking socket needs a message window for its events
                if (!value) {
                    // Reuses an existing message window and creates one only when none exists. If
                    // creation fails, the call returns silently and the blocking flag is left
                    // unchanged.
                    if (m_hWnd == (IntPtr)invalidWindow)
                        if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow)
                            return;
                    hWindow = m_hWnd;
                    uMessage = eventMessage;
                }

                // Enable or disable events for the socket
                if (hWindow != (IntPtr)invalidWindow) {
                    // Specify the message to be sent when a socket event occurs 
                    if (InetEnableEvents(m_hSocket, hWindow, uMessage) == inetError) {
                        RaiseError();
                        return;
                    }

                    // Register the socket event handler
                    m_eventHandler = new InetEventDelegate(InetEventHandler);
                    int nResult = InetRegisterEvent(m_hSocket, inetEventsAll, m_eventHandler, IntPtr.Zero);
                    if (nResult == inetError) {
                        RaiseError();
                        return;
                    }
                }
                else {
                    // Disable events for this socket
                    if (InetDisableEvents(m_hSocket) == inetError) {
                        RaiseError();
                        return;
                    }
                    // The delegate is released only after the native side has stopped calling it.
                    m_eventHandler = null;
                }
            }

            // Reached only when every native step succeeded or no socket exists. Error paths
            // return before this and keep the old mode.
            m_bBlocking = value;
        }
    }

    /// <summary>
    /// The <c>Broadcast</c> property determines if broadcasting is allowed. Broadcast messages
    /// are available only for UDP based datagram sockets.
    /// </summary>

    public bool Broadcast {
        get { return m_bBroadcast; }
        set {
            // The flag is stored even when the native call fails, because RaiseError's throw is
            // the only thing that stops the assignment.
            if (m_hSocket != (IntPtr)invalidSocket)
                if (InetSetOption(m_hSocket, inetOptionBroadcast, (value ? 1 : 0)) == inetError)
                    RaiseError();
            m_bBroadcast = value;
            if (value)
                m_dwOptions |= inetOptionBroadcast;
            else
                m_dwOptions &= ~inetOptionBroadcast;
        }
    }

    /// <summary>
    /// The <c>ByteOrder</c> property sets the byte order of integer values. Values
    /// can be sent using the native order of the host, or in network byte
    /// order. It is important to remember that only integer data will be
    /// byte swapped when sent or received.
    /// </summary>
    /// <seealso cref="SocketByteOrder"/>

    public SocketByteOrder ByteOrder {
        get { return (SocketByteOrder)m_nByteOrder; }
        set {
            m_nByteOrder = (int)value;
        }
    }

    /// <summary>
    /// The <c>CertificateExpires</c> property returns the date that the server's security
    /// certificate has expired. The returned date is in GMT. Note that a
    /// day is in the range of zero (Sunday) to six (Saturday) and is relative
    /// to the time zone of the server. This property is only valid if the
    /// server supports a secure connection and the remote host has returned
    /// its certificate.
    /// </summary>

    public string CertificateExpires {
        get {
            string strExpires = String.Empty;
            // Expiration and issue dates come from the security info captured at connect or accept
            // time. No native call is made here.
            if (m_hSocket != (IntPtr)invalidSocket)
                ConvertSystemTime(ref m_securityInfo.stCertExpires, ref strExpires);
            return strExpires;
        }
    }

    /// <summary>
    /// The <c>CertificateIssued</c> property returns the date the server's security certificate
    /// was issued. The returned date is in GMT. Note that a day is in the range
    /// or zero (Sunday) to six (Saturday) and is relative to the time zone
    /// of the server. This property is only valid if the server supports a
    /// secure connection and the remote host has returned its certificate.
    /// </summary>

    public string CertificateIssued {
        get {
            string strIssued = String.Empty;
            if (m_hSocket != (IntPtr)invalidSocket)
                ConvertSystemTime(ref m_securityInfo.stCertIssued, ref strIssued);
            return strIssued;
        }
    }

    /// <summary>
    /// The <c>CertificateIssuer</c> property returns the certificate issuer of the server's
    /// security certificate. This property is only valid if the server supports
    /// a secure connection and the remote host has returned its certificate.
    /// </summary>

    public string CertificateIssuer {
        get {
            string strIssuer = String.Empty;
            int nLength = 0;
            // The issuer pointer refers to library-owned memory captured with the security info.
            // It is read only while a socket exists.
            if (m_hSocket != (IntPtr)invalidSocket && m_securityInfo.lpszCertIssuer != IntPtr.Zero) {
                nLength = SocketWrench.StringLength(m_securityInfo.lpszCertIssuer);
                if (nLength > 0) {
                    // The buffer gets one extra character for the terminator that lstrcpynW always
                    // writes. For example, 10 characters need 11.
                    StringBuilder strBuffer = new StringBuilder(nLength + 1);
                    CopyString(strBuffer, m_securityInfo.lpszCertIssuer, nLength + 1);
                    strIssuer = strBuffer.ToString();
                }
            }
            return strIssuer;
        }
    }

    /// <summary>
    /// The <c>CertificateName</c> property specifies the common name for the client certificate.
    /// If this property is not set, the certificate most recently installed on the
    /// client will be used when negotiating a secure connection. This property
    /// should only be set if multiple client certificates are installed and the
    /// server is known to require a specific certificate name.
    /// </summary>

    public string CertificateName {
        get { return m_strCertName; }
        set { m_strCertName = value; }
    }

    /// <summary>
    /// The <c>CertificatePassword</c> property specifies the private key associated with
    /// the client certificate. If the property is not set, the specified
    /// certificate is assumed not to have a private key associated with it.
    /// That is, it is a certificate issued by a certificate authority that
    /// is used to authenticate servers, not an individual client.
    /// </summary>

    public string CertificatePassword {
        get { return m_strCertPassword; }
        set { m_strCertPassword = value; }
    }

    /// <summary>
    /// The <c>CertificateStatus</c> property returns the status of the server's security
    /// certificate. This property is only valid if the server supports a secure
    /// connection and the remote host has returned its certificate.
    /// </summary>
    /// <seealso cref="SecurityCertificate"/>

    public SecurityCertificate CertificateStatus {
        get {
            // With no socket open, None (0) is returned whatever an earlier session stored.
            int nStatus = (int)SecurityCertificate.certificateNone;
            if (m_hSocket != (IntPtr)invalidSocket)
                nStatus = (int)m_securityInfo.dwCertStatus;
            return (SecurityCertificate)nStatus;
        }
    }

    /// <summary>
    /// The <c>CertificateStore</c> property specifies the certificate store which contains the
    /// security certificate to be used when establishing a secure connection.
    /// If this property is not set, the current user's personal certificate store
    /// will be used.
    /// </summary>

    public string CertificateStore {
        get { return m_strCertStore; }
        set { m_strCertStore = value; }
    }

    /// <summary>
    /// The <c>CertificateSubject</c> property returns the subject name from the server's
    /// security certificate. The subject name is the identity associated
    /// with the Internet host that owns the certificate. This property is
    /// only valid if the server supports a secure connection and the remote
    /// host has returned its certificate.
    /// </summary>

    public string CertificateSubject {
        get {
            string strSubject = String.Empty;
            int nLength = 0;
            if (m_hSocket != (IntPtr)invalidSocket && m_securityInfo.lpszCertSubject != IntPtr.Zero) {
                nLength = SocketWrench.StringLength(m_securityInfo.lpszCertSubject);
                if (nLength > 0) {
                    StringBuilder strBuffer = new StringBuilder(nLength + 1);
                    CopyString(strBuffer, m_securityInfo.lpszCertSubject, nLength + 1);
                    strSubject = strBuffer.ToString();
                }
            }
            return strSubject;
        }
    }

    /// <summary>
    /// The <c>CertificateUser</c> property specifies the client certificate to be used when
    /// establishing a secure connection. If this property is not set, the first
    /// certificate in the current user's personal certificate store will be used
    /// if the server requests a client certificate.
    /// </summary>

    public string CertificateUser {
        get { return m_strCertUser; }
        set { m_strCertUser = value; }
    }

    /// <summary>
    /// The <c>CipherStrength</c> property returns the cipher key length in bits that was
    /// negotiated when this secure connection was established. This property
    /// is only valid if a secure connection has been established.
    /// </summary>

    public int CipherStrength {
        get {
            int nStrength = 0;
            if (m_hSocket != (IntPtr)invalidSocket)
                nStrength = (int)m_securityInfo.dwCipherStrength;
            return nStrength;
        }
    }

    /// <summary>
    /// The <c>CodePage</c> property is used to specify the global code page identifier which
    /// is used to convert strings between Unicode and a specific non-Unicode 
    /// character set. Changing the code page identifier allows data to be exchanged
    /// using an non-Unicode character set, such as Shift_JIS for Japanese
    /// or ISO-8859-1 for Western European. In addition, the file transfer
    /// and terminal emulation support depends on this property to determine
    /// how text data should be handled. Code pages are represented as an
    /// integer value. For a list of supported code pages and their identifiers,
    /// see the Windows <c>GetCPInfoEx</c> function documentation. If this
    /// property is not set, a default code page value will be determined by
    /// the computers locale settings. For most English speaking locales, the
    /// code page value will be 1252, which corresponds to the Western European
    /// character set.
    /// </summary>
    /// <seealso cref="System.Text.Encoding"/>
    /// <seealso cref="System.Text.Encoding"/>

    public int CodePage {
        get { return m_nCodePage; }

        set {
            // 65001 is the UTF-8 code page and the highest value accepted. Encoding.GetEncoding
            // still throws for unsupported values inside the range.
            if (value < 0 || value > 65001)
                throw new ArgumentOutOfRangeException("CodePage", "The specified code page is invalid");

            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Encoding encoding = Encoding.GetEncoding(value);
            // A code page of 0 is kept as 0, so GetEncoding(0) later yields the system default
            // encoding.
            if (encoding.WindowsCodePage != 0)
                m_nCodePage = value;
        }
    }

    /// <summary>
    /// The <c>ExternalAddress</c> property returns the IP address that is assigned to
    /// the client from a NAT or firewall server.
    /// </summary>

    public string ExternalAddress {
        get {
            InternetAddress ipAddress = new InternetAddress();
            string strAddress = String.Empty;
            // Nothing is raised on failure. An empty string means the external address could not
            // be determined.
            if (InetGetExternalAddress(m_nAddressFamily, ref ipAddress) != inetError) {
                StringBuilder strHostAddress = new StringBuilder(maxHostAddress);
                InetFormatAddress(ref ipAddress, strHostAddress, maxHostAddress);
                strAddress = strHostAddress.ToString();
            }
            return strAddress;
        }
    }

    /// <summary>
    /// The <c>Handle</c> property returns the internal handle that has been allocated for
    /// the client socket. It can be safely cast to an integer type without
    /// loss of data.
    /// </summary>

    public int Handle {
        // Truncates the native handle to int, so a closed socket reports -1.
        get { return (int)m_hSocket; }
    }

    /// <summary>
    /// The <c>HashStrength</c> property returns the hash key length in bits that was
    /// negotiated when this secure connection was established. This property
    /// is only valid if a secure connection has been established.
    /// </summary>

    public int HashStrength {
        get {
            int nStrength = 0;
            if (m_hSocket != (IntPtr)invalidSocket)
                nStrength = (int)m_securityInfo.dwHashStrength;
            return nStrength;
        }
    }

    /// <summary>
    /// The <c>HostAddress</c> property sets or returns the IP address of the local host
    /// that the client will use to establish a connecton. Normally, this
    /// property is not used when designing a client application and the operating
    /// system will automatically select the local address. However, if
    /// the system is multi-homed, this property may be used to specify which
    /// network adapter should be used. The value may be specified as
    /// either a numeric Internet address, such as "127.0.0.1" or an Internet
    /// host name, such as "www.microsoft.com".
    /// </summary>

    public string HostAddress {
        get {
            // When no address is set, the socket's bound local address is cached into
            // m_strHostAddress on first read.
            if (m_strHostAddress.Length == 0 && m_hSocket != (IntPtr)invalidSocket) {
                // If the host address is not set, use the local host address
                InternetAddress ipAddress = new InternetAddress();
                int nPort = 0;

                // RaiseError throws, so a failed lookup never reaches the formatting below.
                if (InetGetLocalAddress(m_hSocket, m_nAddressFamily, ref ipAddress, ref nPort) == inetError)
                    RaiseError();

                // Get the string that represents the host address
                StringBuilder strAddress = new StringBuilder(maxHostAddress);
                InetFormatAddress(ref ipAddress, strAddress, maxHostAddress);
                m_strHostAddress = strAddress.ToString();
            }
            return m_strHostAddress;
        }

        set {
            // Trim any excess whitespace from the host address
            string strHostAddress = value.Trim();

            // Clear the aliases
            m_nHostAliases = -1;

            // If the string is empty, reset the host name
            if (strHostAddress.Length == 0) {
                m_strHostAddress = strHostAddress;
                return;
            }

            // Convert the host name or address to an IP address
            InternetAddress ipAddress = new InternetAddress();
            if (InetGetAddress(strHostAddress, m_nAddressFamily, ref ipAddress) == inetError) {
                RaiseError();
                return;
            }

            // Format the IP address as a string
            StringBuilder strFormattedAddress = new StringBuilder(maxHostAddress);
            InetFormatAddress(ref ipAddress, strFormattedAddress, maxHostAddress);
            // Stored in normalized numeric form, so a host name given here becomes its address
            // text.
            m_strHostAddress = strFormattedAddress.ToString();

            // Try to resolve the host name if automatic name resolution is enabled
            m_strHostName = String.Empty;
            if (m_bAutoResolve) {
                StringBuilder strName = new StringBuilder(maxHostName);
                InetGetHostName(ref ipAddress, strName, maxHostName);
                m_strHostName = strName.ToString();
            }
        }
    }

    /// <summary>
    /// The <c>HostAliases</c> property specifies the number of aliases for host name or host
    /// address specified by the <c>HostName</c> and <c>HostAddress</c> properties. If neither
    /// property is set, then this property should return the number or host
    /// aliases for the local system.
    /// </summary>
    /// <seealso cref="HostName"/>

    public int HostAliases {
        get {
            if (m_nHostAliases == -1)
                EnumHostAliases();
            // A failed enumeration leaves -1, which is reported as zero aliases.
            if (m_nHostAliases < 0)
                return 0;
            return m_nHostAliases;
        }
    }

    /// <summary>
    /// The <c>HostFile</c> property specifies the location of the host cache file on the local
    /// system. If this property is not set, a system default host file will be
    /// used if the library needs to resolve a host name or address. In order for it
    /// to be effective, this property must be set before any methods that use the
    /// cache are called. The only exception is the <c>InetGetDefaultHostFile</c>
    /// method, which may be used to return the path to the default cache file without
    /// initializing the library.
    /// </summary>
    /// <seealso cref="HostName"/>
    /// <seealso cref="HostAddress"/>

    public string HostFile {
        get {
            StringBuilder strFileName = new StringBuilder(maxFilePath);
            // A zero result means no host file is set, so the default path is reported instead.
            if (InetGetHostFile(strFileName, maxFilePath) == 0)
                InetGetDefaultHostFile(strFileName, maxFilePath);
            m_strHostFile = strFileName.ToString();
            return m_strHostFile;
        }
        set {
            // The stored copy is trimmed, but the untrimmed value goes to the native call. A null
            // value throws here.
            m_strHostFile = value.Trim();
            if (InetSetHostFile(value) == inetError)
                RaiseError();
        }
    }

    /// <summary>
    /// The <c>HostName</c> property specifies the fully qualified host name that the client
    /// will use to establish a connection. The value may be either a domain
    /// name such as "www.microsoft.com" or a host name such as "ftp.microsoft.com".
    /// </summary>

    public string HostName {
        get { return m_strHostName; }
        set {
            // Trim any excess whitespace from the host name
            string strHostName = value.Trim();

            // Clear the aliases
            m_nHostAliases = -1;

            // If the string is empty, reset the host name
            if (strHostName.Length == 0) {
                m_strHostName = strHostName;
                return;
            }

            // Determine if the specified host name appears to be an IP
            // address, if so set the HostAddress property instead
            InternetAddress ipAddress = new InternetAddress();
            // A string that parses as an address goes to the else branch and sets HostAddress with
            // an empty name. Only unparsable text is kept as a host name.
            if (InetGetAddress(strHostName, m_nAddressFamily, ref ipAddress) == inetError) {
                // If the library cannot convert the string to an IP address, assume
                // that it represents a valid host name
                m_strHostName = strHostName;
                // The old address is dropped so that it cannot pair with the new name. It is
                // refilled only when AutoResolve succeeds.
                m_strHostAddress = String.Empty;

                // Attempt to resolve the host name
                if (m_bAutoResolve && InetGetHostAddress(strHostName, m_nAddressFamily, ref ipAddress) != inetError) {
                    StringBuilder strHostAddress = new StringBuilder(maxHostAddress);
                    InetFormatAddress(ref ipAddress, strHostAddress, maxHostAddress);
                    m_strHostAddress = strHostAddress.ToString();
                }
            }
            else {
                StringBuilder strHostAddress = new StringBuilder(maxHostAddress);
                InetFormatAddress(ref ipAddress, strHostAddress, maxHostAddress);
                m_strHostAddress = strHostAddress.ToString();
                m_strHostName = String.Empty;

                // Attempt to resolve the host address to a host name
                if (m_bAutoResolve) {
                    StringBuilder strName = new StringBuilder(maxHostName);
                    InetGetHostName(ref ipAddress, strName, maxHostName);
                    m_strHostName = strName.ToString();
                }
            }
        }
    }

    /// <summary>
    /// The <c>InLine</c> property determines if urgent data sent by the server is received
    /// inline with normal data.
    /// </summary>

    public bool InLine {
        get { return m_bInLine; }
        set {
            if (m_hSocket != (IntPtr)invalidSocket)
                if (InetSetOption(m_hSocket, inetOptionInline, (value ? 1 : 0)) == inetError)
                    RaiseError();
            m_bInLine = value;
            if (value)
                m_dwOptions |= inetOptionInline;
            else
                m_dwOptions &= ~inetOptionInline;
        }
    }

    /// <summary>
    /// The <c>IsBlocked</c> property is used to determine if the client socket is blocked. The
    /// client socket may be blocked by another operation, such as sending or
    /// receiving data.
    /// </summary>

    public bool IsBlocked {
        // Each Is... property is false when no socket exists, without calling into the library.
        get { return (m_hSocket != (IntPtr)invalidSocket && InetIsBlocking(m_hSocket) != 0); }
    }

    /// <summary>
    /// The <c>IsClosed</c> property determines if the client socket is in the closed state.
    /// </summary>

    public bool IsClosed {
        get { return (m_hSocket != (IntPtr)invalidSocket && InetIsClosed(m_hSocket) != 0); }
    }

    /// <summary>
    /// The <c>IsConnected</c> property is used if there is no longer a connection with a remote
    /// service. This may occur because the service has disconnected or some
    /// other error has occurred which has caused the connection to be dropped.
    /// If this value is not explicitly checked by the client application, an
    /// exception will be thrown when an attempt is made to read or write data
    /// when there is no connection.
    /// </summary>
    /// <remarks>
    /// This property will return true if an explicit call to the <c>Connect</c> method is
    /// successful, or after the <c>OnConnect</c> event has been fired. The property will return
    /// false after a remote disconnect call to <c>Disconnect</c> and after the
    /// <c>OnDisconnect</c> event is fired.
    /// </remarks>

    public bool IsConnected {
        get { return m_bConnected; }
    }

    /// <summary>
    /// The <c>IsInitialized</c> property is used to determine if the class library has
    /// been initialized. This may be used by an application to determine if
    /// a default instance of a fully initialized class should be automatically
    /// instantiated when the control constructor is called.
    /// </summary>

    public bool IsInitialized {
        get { return m_bInitialized; }
    }

    /// <summary>
    /// The <c>IsListening</c> property is used to determine if the client socket is in the
    /// listen state and, if so, listening for incoming connections.
    /// </summary>

    public bool IsListening {
        get { return (m_hSocket != (IntPtr)invalidSocket && InetIsListening(m_hSocket) != 0); }
    }

    /// <summary>
    /// The <c>IsReadable</c> property is used to determine if data is available to be read on
    /// the client socket. It checks to see if data is available in the client's
    /// internal input buffer. If there is no data available to read, it is best
    /// to wait until the component fires the OnRead event, indicating that new
    /// data has been received and is ready to be processed.
    /// </summary>

    public bool IsReadable {
        get {
            if (m_hSocket != (IntPtr)invalidSocket) {
                uint dwAvail = 0;
                // A zero timeout makes this a poll that does not wait for data.
                return !(InetIsReadable(m_hSocket, 0, ref dwAvail) == 0);
            }
            return false;
        }
    }

    /// <summary>
    /// The <c>IsWritable</c> property is used to determine if data can be written to the
    /// server. Assuming sufficient network buffer space is available, the
    /// client is allowed to send at least 4096 bytes of data without blocking.
    /// </summary>

    public bool IsWritable {
        get { return (m_hSocket != (IntPtr)invalidSocket && InetIsWritable(m_hSocket, 0) != 0); }
    }

    /// <summary>
    /// The <c>KeepAlive</c> property determines if keep-alive packets are being sent.
    /// </summary>

    public bool KeepAlive {
        get { return m_bKeepAlive; }
        set {
            if (m_hSocket != (IntPtr)invalidSocket)
                if (InetSetOption(m_hSocket, inetOptionKeepAlive, (value ? 1 : 0)) == inetError)
                    RaiseError();
            m_bKeepAlive = value;
            if (value)
                m_dwOptions |= inetOptionKeepAlive;
            else
                m_dwOptions &= ~inetOptionKeepAlive;
        }
    }

    /// <summary>
    /// The <c>LastError</c> property returns the last error to occur in the library. It may
    /// be safely cast to an integer to retain the 16-bit error code or it may
    /// be used as an enumeration value.
    /// </summary>
    /// <seealso cref="ErrorCode"/>

    public ErrorCode LastError {
        // The low 16 bits give the ErrorCode value. For example, a stored code with low word 10060
        // reads as OperationTimeout.
        get { return (ErrorCode)m_dwLastError & (ErrorCode)0xFFFF; }
        set {
            // The value is read back from the library after setting, so it holds what the library
            // accepted.
            InetSetLastError((uint)value);
            m_dwLastError = InetGetLastError();
        }
    }

    /// <summary>
    /// The <c>LastErrorString</c> property returns the last error to occur in the library.
    /// </summary>

    public string LastErrorString {
        get {
            if (m_dwLastError == 0) {
                m_strLastError = String.Empty;
            }
            else {
                StringBuilder strBuffer = new StringBuilder(maxErrorString);
                if (InetGetErrorString(m_dwLastError, strBuffer, maxErrorString) > 0) {
                    m_strLastError = strBuffer.ToString();
                }
                else {
                    // Falls back to the low 16-bit number when the library has no text for the
                    // code.
                    m_strLastError = String.Format("Unknown error {0}", (m_dwLastError & 0xFFFF));
                }
            }
            return m_strLastError;
        }
    }

    /// <summary>
    /// The <c>Linger</c> property determines the amount of time that a socket should stay open
    /// when it is closed to allow any pending data to be transferred.
    /// </summary>

    public int Linger {
        get { return m_nLinger; }
        set {
            // RaiseError throws, so the assignment below is reached only for 0 to 65535.
            if (value < 0 || value > 65535)
                RaiseError(2147757798);
            m_nLinger = value;
        }
    }

    /// <summary>
    /// The <c>LocalAddress</c> property returns the local IP address that the client
    /// socket has been mapped to. If the client has not been bound to
    /// a specific local address or the local host has not been placed online,
    /// the returned property value may be empty. If the property is set on
    /// a client socket, the client will bind itself to the specified local
    /// address when it connects or listens for connections. This may be
    /// useful on multi-homed systems, such as servers, to control which
    /// adapter is used to send and receive data. If the client socket is
    /// already connected, the property value cannot be changed.
    /// </summary>

    public string LocalAddress {
        get {
            InternetAddress ipAddress = new InternetAddress();
            int nPort = 0;

            // If the socket is established, attempt to get the address from
            // the underlying socket
            string strLocalAddress = m_strLocalAddress;
            if (m_hSocket != (IntPtr)invalidSocket) {
                if (InetGetLocalAddress(m_hSocket, m_nAddressFamily, ref ipAddress, ref nPort) != inetError) {
                    StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                    InetFormatAddress(ref ipAddress, strBuffer, maxHostAddress);
                    strLocalAddress = strBuffer.ToString();
                }
            }

            // If the address is still empty, attempt to get the address of
            // the local host
            if (strLocalAddress.Length == 0) {
                // An invalid handle asks the library for the local host's own address when nothing
                // is bound.
                if (InetGetLocalAddress(new IntPtr(invalidSocket), m_nAddressFamily, ref ipAddress, ref nPort) != inetError) {
                    StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                    InetFormatAddress(ref ipAddress, strBuffer, maxHostAddress);
                    strLocalAddress = strBuffer.ToString();
                }
            }

            return strLocalAddress;
        }

        set {
            // A null value throws here. An empty or blank value clears the stored address.
            string strAddress = value.Trim();

            if (strAddress.Length > 0) {
                // Convert the string representation of the address to its numeric format.
                // This will also return an error for invalid IPv4 and IPv6 addresses.
                InternetAddress ipAddress = new InternetAddress();
                // Stored in normalized numeric form. A value that will not parse throws through
                // RaiseError and leaves the old address.
                if (InetGetAddress(strAddress, m_nAddressFamily, ref ipAddress) == inetError) {
                    RaiseError();
                }
                else {
                    // Format the address back into a string representation.
                    StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                    InetFormatAddress(ref ipAddress, strBuffer, maxHostAddress);
                    strAddress = strBuffer.ToString();
                }
            }

            // Save the local address, or clear it if it is an empty string
            m_strLocalAddress = strAddress;
        }
    }

    /// <summary>
    /// The <c>LocalName</c> property returns the local host name.
    /// </summary>

    public string LocalName {
        get {
            StringBuilder strHostName = new StringBuilder(maxHostName);
            if (InetGetLocalName(strHostName, maxHostName) == inetError)
                RaiseError();
            return strHostName.ToString();
        }
    }

    /// <summary>
    /// The <c>LocalPort</c> property returns the local port number that the socket has
    /// been mapped to. If the socket has not yet been connected, this property
    /// may return 0, indicating that the port number will be determined by
    /// the local operating system. If the property is set, then the socket
    /// will be bound to the specified port number when it is connected or
    /// begins listening for connections. If the socket is already connected
    /// the port number cannot be changed.
    /// </summary>

    public int LocalPort {
        get {
            int nPort = 0;
            // Before a socket exists, the configured port is returned. Afterwards the port
            // actually bound is returned, which may differ when 0 was configured.
            if (m_hSocket == (IntPtr)invalidSocket) {
                nPort = m_nLocalPort;
            }
            else {
                InternetAddress ipAddress = new InternetAddress();
                if (InetGetLocalAddress(m_hSocket, m_nAddressFamily, ref ipAddress, ref nPort) == inetError)
                    RaiseError();
            }
            return nPort;
        }
        set {
            // The upper limit reuses maxDatagramSize (65535), the highest port number.
            if (value < 0 || value > maxDatagramSize)
                RaiseError(2147757798);
            else
                m_nLocalPort = value;
        }
    }

    /// <summary>
    /// The <c>LocalService</c> property return the local port number that the socket has been
    /// mapped to as a string.
    /// </summary>

    public string LocalService {
        get {
            string strService = String.Empty;
            int nPort = 0;
            if (m_hSocket == (IntPtr)invalidSocket) {
                nPort = m_nLocalPort;
            }
            else {
                InternetAddress ipAddress = new InternetAddress();
                if (InetGetLocalAddress(m_hSocket, m_nAddressFamily, ref ipAddress, ref nPort) == inetError)
                    RaiseError();
            }
            // Port 0 and values outside 1 to 65535 have no service name, so an empty string is
            // returned.
            if (nPort > 0 && nPort < 65536) {
                StringBuilder strBuffer = new StringBuilder(maxServiceName);
                InetGetServiceName(nPort, strBuffer, maxServiceName);
                strService = strBuffer.ToString();
            }
            return strService;
        }
        set {
            // InetGetServicePort returns inetError for unknown names. Otherwise the resolved
            // number replaces the configured port.
            int nPort = InetGetServicePort(value);
            if (nPort == inetError)
                RaiseError();
            else
                m_nLocalPort = nPort;
            return;
        }
    }

    /// <summary>
    /// The <c>NoDelay</c> property determines if the Nagle algorithm should be disabled for
    /// send operations.
    /// </summary>

    public bool NoDelay {
        get { return m_bNoDelay; }
        set {
            if (m_hSocket != (IntPtr)invalidSocket)
                if (InetSetOption(m_hSocket, inetOptionNoDelay, (value ? 1 : 0)) == inetError)
                    RaiseError();
            m_bNoDelay = value;
            if (value)
                m_dwOptions |= inetOptionNoDelay;
            else
                m_dwOptions &= ~inetOptionNoDelay;
        }
    }

    /// <summary>
    /// The <c>Options</c> property specifies one or more socket options. These options can
    /// be combined together using a union, and include the ability to reuse the
    /// address of a local socket, prevent the operating system from delaying
    /// data transfer, disable routing, broadcasting and keep-alive messages.
    /// </summary>
    /// <seealso cref="SocketOptions"/>

    public SocketOptions Options {
        get { return (SocketOptions)m_dwOptions; }

        set {
            // This property may be set prior to making a connection.
            m_dwOptions = (uint)value;
            m_bBroadcast = ((m_dwOptions & inetOptionBroadcast) == 0 ? false : true);
            m_bRoute = ((m_dwOptions & inetOptionDontRoute) == 0 ? true : false);
            m_bKeepAlive = ((m_dwOptions & inetOptionKeepAlive) == 0 ? false : true);
            m_bNoDelay = ((m_dwOptions & inetOptionNoDelay) == 0 ? false : true);
            m_bInLine = ((m_dwOptions & inetOptionInline) == 0 ? false : true);
            m_bSecure = ((m_dwOptions & inetOptionSecure) == 0 ? false : true);
            // The FreeThread bit in Options overrides the thread model set through the attribute
            // or the ThreadModel property.
            if ((m_dwOptions & inetOptionFreeThread) == 0)
                m_threadModel = ThreadingModel.SingleThread;
            else
                m_threadModel = ThreadingModel.FreeThread;

            // The protocol stored at this moment decides which flags survive. Set Protocol before
            // Options when switching to UDP.
            if (m_dwProtocol == inetProtocolTcp) {
                m_dwOptions &= ~inetOptionBroadcast;
                m_bBroadcast = false;

                if (m_hSocket != (IntPtr)invalidSocket) {
                    // Options are pushed to an open socket, but native failures are ignored here,
                    // unlike the individual property setters.
                    InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
                    InetSetOption(m_hSocket, inetOptionKeepAlive, (m_bKeepAlive ? 1 : 0));
                    InetSetOption(m_hSocket, inetOptionNoDelay, (m_bNoDelay ? 1 : 0));
                    InetSetOption(m_hSocket, inetOptionInline, (m_bInLine ? 1 : 0));
                }
            }
            else {
                // NoDelay, InLine, KeepAlive and Secure apply only to TCP and are cleared for
                // datagram sockets.
                m_dwOptions &= ~(inetOptionNoDelay | inetOptionInline | inetOptionKeepAlive | inetOptionSecure);
                m_bNoDelay = false;
                m_bInLine = false;
                m_bKeepAlive = false;
                m_bSecure = false;

                if (m_hSocket != (IntPtr)invalidSocket) {
                    InetSetOption(m_hSocket, inetOptionBroadcast, (m_bBroadcast ? 1 : 0));
                    InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
                }
            }
        }
    }

    /// <summary>
    /// The <c>PeerAddress</c> property returns the IP address of the service which the client
    /// is connected. This property will return an empty string if there is
    /// no service connected via this client socket.
    /// </summary>

    public string PeerAddress {
        get {
            string strAddress = String.Empty;
            if (m_hSocket != (IntPtr)invalidSocket) {
                InternetAddress ipAddress = new InternetAddress();
                int nPort = 0;

                // RaiseError throws, so the zeroed address is never formatted after a failed
                // lookup.
                if (InetGetPeerAddress(m_hSocket, ref ipAddress, ref nPort) == inetError)
                    RaiseError();

                StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                InetFormatAddress(ref ipAddress, strBuffer, maxHostAddress);
                strAddress = strBuffer.ToString();
            }
            return strAddress;
        }
    }

    /// <summary>
    /// The <c>PeerName</c> property returns the host name of the service to which the client
    /// is connected. This property will return an empty string if there is no
    /// service connected via this client socket.
    /// </summary>

    public string PeerName {
        get {
            string strName = String.Empty;
            if (m_hSocket != (IntPtr)invalidSocket) {
                InternetAddress ipAddress = new InternetAddress();
                int nPort = 0;

                if (InetGetPeerAddress(m_hSocket, ref ipAddress, ref nPort) == inetError)
                    RaiseError();

                StringBuilder strBuffer = new StringBuilder(maxHostName);
                // Performs a reverse lookup on every read. The result is not cached.
                InetGetHostName(ref ipAddress, strBuffer, maxHostName);
                strName = strBuffer.ToString();
            }
            return strName;
        }
    }

    /// <summary>
    /// The <c>PeerPort</c> property returns the port that the client is connected.
    /// This property will return 0 if the client is not connected.
    /// </summary>

    public int PeerPort {
        get {
            int nPort = 0;
            if (m_hSocket != (IntPtr)invalidSocket) {
                InternetAddress ipAddress = new InternetAddress();
                if (InetGetPeerAddress(m_hSocket, ref ipAddress, ref nPort) == inetError)
                    RaiseError();
            }
            return nPort;
        }
    }

    /// <summary>
    /// The <c>PhysicalAddress</c> property returns the physical address assigned to the client.
    /// </summary>

    public string PhysicalAddress {
        get {
            StringBuilder strAddress = new StringBuilder(maxHostAddress);
            InetGetPhysicalAddress(strAddress, maxHostAddress);
            return strAddress.ToString();
        }
    }

    /// <summary>
    /// The <c>Protocol</c> property specifies the protocol that should be used by the
    /// client. This property must be set prior to the server handle
    /// being explicitly or implicitly opened. Only one protocol can
    /// be specified, using multiple sockets is required for applications
    /// that need to use more than one protocol simultaneously.
    /// </summary>
    /// <seealso cref="SocketProtocol"/>

    public SocketProtocol Protocol {
        get { return (SocketProtocol)m_dwProtocol; }
        set {
            // The protocol is fixed once a socket exists. Changing it then throws through
            // RaiseError.
            if (m_hSocket != ((IntPtr)invalidSocket))
                RaiseError(2147755848);
            else
                m_dwProtocol = (uint)value;
        }
    }

    /// <summary>
    /// The <c>RemotePort</c> property sets or returns the port number that the local socket
    /// will connect to on the remote host. This value is only valid for the
    /// local host, it is not a shared property. The default port number for
    /// services can be set using the InetGetServicePort method, which will
    /// return the default port number value.
    /// </summary>

    public int RemotePort {
        get { return m_nRemotePort; }
 
        set {
            // The port cannot change while a socket is open, and it must be in 0 to 65535.
            if (m_hSocket != ((IntPtr)invalidSocket)) {
                RaiseError(2147755848);
                return;
            }
            
            if (value < 0 || value > maxDatagramSize) {
                RaiseError(2147757798);
                return;
            }

            m_nRemotePort = value;
        }
    }

    /// <summary>
    /// The <c>RemoteService</c> property sets or returns the service name that the local
    /// socket will connect to on the remote host. This value is only valid
    /// for the local host, it is not a shared property.
    /// </summary>

    public string RemoteService {
        get {
            string strService = String.Empty;
            // Port 0 has no service name, so an empty string is returned.
            if (m_nRemotePort > 0 && m_nRemotePort < 65536) {
                StringBuilder strBuffer = new StringBuilder(maxServiceName);
                InetGetServiceName(m_nRemotePort, strBuffer, maxServiceName);
                strService = strBuffer.ToString();
            }
            return strService;
        }
 
        set {
            int nPort = InetGetServicePort(value);
            if (nPort == inetError)
                RaiseError();
            else
                m_nRemotePort = nPort;
            return;
        }
    }

    /// <summary>
    /// The <c>ReservedPort</c> property determines if the client will bind to a reserved network port number.
    /// </summary>

    public bool ReservedPort {
        get { return m_bReservedPort; }
        set {
            m_bReservedPort = value;
            if (value)
                m_dwOptions |= inetOptionReservedPort;
            else
                m_dwOptions &= ~inetOptionReservedPort;
        }
    }

    /// <summary>
    /// The <c>ReuseAddress</c> property determines if the client will reuse the local address to which the client is bound.
    /// </summary>

    public bool ReuseAddress {
        get { return m_bReuseAddress; }
        set {
            m_bReuseAddress = value;
            if (value)
                m_dwOptions |= inetOptionReuseAddress;
            else
                m_dwOptions &= ~inetOptionReuseAddress;
        }
    }

    /// <summary>
    /// The <c>Route</c> property determines if datagrams will be sent beyond the local
    /// network. In many cases, this property needs to be enabled for a
    /// UDP socket to transfer data to a host which is not on the same
    /// network.
    /// </summary>

    public bool Route {
        get { return m_bRoute; }
        set {
            m_bRoute = value;
            if (value)
                m_dwOptions &= ~inetOptionDontRoute;
            else
                m_dwOptions |= inetOptionDontRoute;
        }
    }

    /// <summary>
    /// The <c>Secure</c> property is used to determine if the client is using Secure
    /// Sockets Layer (SSL) or Transport Layer Security (TLS) for the current connection. 
    /// </summary>

    public bool Secure {
        get { return m_bSecure; }

        set {
            // If the socket hasn't been created yet, simply save the value and
            // take the appropriate action when the connection is established
            if (m_hSocket == ((IntPtr)invalidSocket)) {
                m_bSecure = value;
                if (value)
                    m_dwOptions |= inetOptionSecure;
                else
                    m_dwOptions &= ~inetOptionSecure;
                return;
            }

            // If the current secure connection state matches what is being requested,
            // just return immediately
            if (m_bSecure == value)
                return;

            // Otherwise, save the requested state
            m_bSecure = value;
            if (value)
                m_dwOptions |= inetOptionSecure;
            else
                m_dwOptions &= ~inetOptionSecure;

            if (m_bSecure) {
                // Create a credentials structure based on the current protocol and certificate settings
                IntPtr lpCredentials = IntPtr.Zero;

                // Credentials are built only when a protocol or certificate name is set. Otherwise
                // a zero pointer lets the library use its defaults.
                if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
                    InetCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref lpCredentials);

                // Attempt to establish the secure connection
                int nResult = InetEnableSecurity(m_hSocket, 0, lpCredentials);
                // The credentials are released right after the handshake call in both outcomes.
                // InetDeleteSecurityCredentials also receives a zero pointer when none were
                // created.
                InetDeleteSecurityCredentials(ref lpCredentials);

                // If the secure connection could not be established, return the error
                // and reset the state to indicate that's it's not a secure connection
                if (nResult == inetError) {
                    m_bSecure = false;
                    m_dwOptions &= ~inetOptionSecure;
                    RaiseError();
                }

                // Obtain the security information for the socket
                m_securityInfo = new SecurityInfo();
                // The size must be set before the query, or the library may reject the structure.
                m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
                InetGetSecurityInformation(m_hSocket, ref m_securityInfo);
            }
            else {
                // Resume plain text communication on the socket
                if (InetDisableSecurity(m_hSocket, 0) == inetError)
                    RaiseError();

                // Reset the security information for the socket
                m_securityInfo = new SecurityInfo();
            }
        }
    }

    /// <summary>
    /// The <c>SecureCipher</c> property returns the type of cipher algorithm used to encrypt
    /// data when this secure connection was established. This property is only
    /// valid if a secure connection is established.
    /// </summary>
    /// <seealso cref="SecureCipherAlgorithm"/>

    public SecureCipherAlgorithm SecureCipher {
        get {
            int nCipher = (int)SecureCipherAlgorithm.cipherNone;
            if (m_hSocket != (IntPtr)invalidSocket)
                nCipher = (int)m_securityInfo.dwCipher;
            return (SecureCipherAlgorithm)nCipher;
        }
    }

    /// <summary>
    /// The <c>SecureHash</c> property returns the type of hash algorithm used to ensure the
    /// integrity of data when this connection was established. This property
    /// is only valid if a secure connection is established.
    /// </summary>
    /// <seealso cref="SecureHashAlgorithm"/>

    public SecureHashAlgorithm SecureHash {
        get {
            int nHash = (int)SecureHashAlgorithm.hashNone;
            if (m_hSocket != (IntPtr)invalidSocket)
                nHash = (int)m_securityInfo.dwHash;
            return (SecureHashAlgorithm)nHash;
        }
    }

    /// <summary>
    /// The <c>SecureKeyExchange</c> property returns the key exchange algorithm used to encrypt
    /// data when this secure connection was established. This property is
    /// only valid if a secure connection is established.
    /// </summary>
    /// <seealso cref="SecureKeyAlgorithm"/>

    public SecureKeyAlgorithm SecureKeyExchange {
        get {
            int nKeyExchange = (int)SecureKeyAlgorithm.keyExchangeNone;
            if (m_hSocket != (IntPtr)invalidSocket)
                nKeyExchange = (int)m_securityInfo.dwKeyExchange;
            return (SecureKeyAlgorithm)nKeyExchange;
        }
    }

    /// <summary>
    /// The <c>SecureProtocol</c> property gets and sets the preferred security protocol that should be used when establishing a secure connection.
    /// </summary>
    /// <seealso cref="SecurityProtocols"/>

    public SecurityProtocols SecureProtocol {
        get {
            uint dwProtocol = 0;
            // With a socket open, the negotiated protocol is reported. Before that, the configured
            // protocol is reported, and only while the Secure option is set.
            if (m_hSocket != (IntPtr)invalidSocket)
                dwProtocol = m_securityInfo.dwProtocol;
            else if ((m_dwOptions & inetOptionSecure) != 0)
                dwProtocol = m_dwSecureProtocol;
            return (SecurityProtocols)dwProtocol;
        }
        set {
            // The protocol is fixed once a socket exists.
            if (m_hSocket != ((IntPtr)invalidSocket)) {
                RaiseError(2147755848);
                return;
            }

            // Selecting a protocol enables secure connections, clearing it disables them
            m_dwSecureProtocol = (uint)value;
            // Zero clears the Secure option as well, and any non-zero protocol sets it. Selecting
            // a protocol therefore also turns on secure connections.
            if (m_dwSecureProtocol == 0) {
                m_dwOptions &= ~inetOptionSecure;
                m_bSecure = false;
                return;
            }
            m_dwOptions |= inetOptionSecure;
            m_bSecure = true;
        }
    }

    /// <summary>
    /// The <c>Status</c> property returns the current state of the client 
    /// socket. Since the component is event driven, this property is useful when 
    /// you need to determine what action is being performed on the socket.
    /// </summary>
    /// <seealso cref="SocketStatus"/>

    public SocketStatus Status {
        get {
            int nStatus = (int)SocketStatus.statusUnused;
            if (m_hSocket != (IntPtr)invalidSocket)
                nStatus = (int)InetGetStatus(m_hSocket);
            return (SocketStatus)nStatus;
        }
    }

    /// <summary>
    /// The <c>ThreadModel</c> property specifies the current thread safety model.
    /// </summary>
    /// <seealso cref="ThreadingModel"/>

    public ThreadingModel ThreadModel {
        get { return m_threadModel; }

        set {
            m_threadModel = value;

            // Any value other than the single thread model selects the free thread model
            if (m_threadModel != ThreadingModel.SingleThread)
                m_threadModel = ThreadingModel.FreeThread;

            // Adjust the thread safety options in the cached option flags
            switch (m_threadModel) {
                case ThreadingModel.SingleThread:
                    m_dwOptions &= ~inetOptionFreeThread;
                    break;
                case ThreadingModel.FreeThread:
                    m_dwOptions |= inetOptionFreeThread;
                    break;
            }
        }
    }

    /// <summary>
    /// The <c>ThrowError</c> property determines if the library will automatically throw
    /// an exception when an error is detected.
    /// </summary>

    public bool ThrowError {
        get { return m_bThrowError; }
        set { m_bThrowError = value; }
    }

    /// <summary>
    /// The <c>Timeout</c> property determines how long the library will wait for
    /// information before failing the current action and returning control to
    /// the program.
    /// </summary>

    public int Timeout {
        get { return m_nTimeout; }
        set {
            // The timeout is stored even when applying it to the open socket fails, unless
            // RaiseError's throw intervenes.
            if (m_hSocket != (IntPtr)invalidSocket)
                if (InetSetTimeout(m_hSocket, value) == inetError)
                    RaiseError();
            m_nTimeout = value;
        }
    }

    /// <summary>
    /// The <c>Trace</c> property determines if network function tracing should be enabled.
    /// </summary>

    public bool Trace {
        get { return m_bTrace; }
        set {
            m_bTrace = value;
            // Before initialization, only the request is recorded. Initialize starts tracing later
            // if the flag is still set.
            if (!m_bInitialized)
                return;

            if (m_bTrace) {
                // A failed start clears the flag, so Trace reads false when no trace file is open.
                if (InetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }
            else {
                InetDisableTrace();
            }
        }
    }

    /// <summary>
    /// The <c>TraceFile</c> property is used to specify the name of the file that will
    /// be used to log all function calls made by the library if tracing has
    /// been enabled.
    /// </summary>

    public string TraceFile {
        get { return m_strTraceFile; }
        set {
            m_strTraceFile = value;
            if (!m_bInitialized || !m_bTrace)
                return;

            // The trace is restarted so that the new file name takes effect. A failed restart
            // leaves tracing off.
            InetDisableTrace();
            if (InetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                m_bTrace = false;
        }
    }

    /// <summary>
    /// The <c>TraceFlags</c> property determines the type of information that is written
    /// to the file if function tracing is enabled.
    /// </summary>
    /// <seealso cref="TraceOptions"/>

    public TraceOptions TraceFlags {
        get { return (TraceOptions)m_dwTraceFlags; }
        set {
            m_dwTraceFlags = (uint)value;
            if (!m_bInitialized || !m_bTrace)
                return;

            // The trace is restarted so that the new flags take effect. A failed restart leaves
            // tracing off.
            InetDisableTrace();
            if (InetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                m_bTrace = false;
        }
    }

    /// <summary>
    /// The <c>Urgent</c> property specifies whether the next block of data being
    /// sent by the socket is urgent. Under the TCP protocol, a system defined
    /// flag is set and urgent data is transmitted as part of the stream as an
    /// out-of-band message. This property is ignored with connectionless 
    /// protocols such as UDP.
    /// </summary>

    public bool Urgent {
        get { return m_bUrgent; }
        set { m_bUrgent = value; }
    }

    /// <summary>
    /// The <c>Version</c> property returns a string which identifies the implementation
    /// of the library distributed by the service.
    /// </summary>

    public string Version {
        get {
            // Cached after the first successful query. A failed query leaves it empty, so the next
            // read tries again.
            if (m_strVersion.Length == 0) {
                StringBuilder strBuffer = new StringBuilder(maxVersionString);
                if (InetGetVersionString(strBuffer, maxVersionString) > 0)
                    m_strVersion = strBuffer.ToString();
            }
            return m_strVersion;
        }
    }
 
    /// <summary>
    /// The <c>VpnAdapter</c> property returns the VPN adapter name if the current host is
    /// connected to a virtual private network (VPN). This property may be used
    /// to determine if the local address is being dynamically assigned by the
    /// operating system if a VPN connection has been established.
    /// </summary>

    public string VpnAdapter {
        get {
            StringBuilder strName = new StringBuilder(maxAdapterName);
            // A zero pointer asks only for the adapter name. A zero result means no VPN adapter,
            // reported as an empty string.
            if (InetGetVpnAdapter(strName, maxAdapterName, m_nAddressFamily, IntPtr.Zero) != 0)
                return strName.ToString();
            return String.Empty;
        }
    }

    /// <summary>
    /// The <c>VpnAddress</c> property returns the address assigned to the local VPN
    /// adapter if the current host is connected to a virtual private network.
    /// </summary>

    public string VpnAddress {
        get {
            StringBuilder strName = new StringBuilder(maxAdapterName);
            InternetAddress ipAddress = new InternetAddress();
            if (InetGetVpnAdapter(strName, maxAdapterName, m_nAddressFamily, ref ipAddress) != 0) {
                StringBuilder strAddress = new StringBuilder(maxHostAddress);
                InetFormatAddress(ref ipAddress, strAddress, maxHostAddress);
                return strAddress.ToString();
            }
            return String.Empty;
        }
    }

    /// <summary>
    /// The <c>Abort</c> method is used to abort the current blocking operation. Typically
    /// this is performed when the blocking operation is being performed in a
    /// background thread and must be canceled.
    /// </summary>

    public void Abort()
    {
        // A zero result here signals failure, unlike most calls, which compare with inetError.
        if (InetAbort(m_hSocket) == 0)
            Error();
    }

    /// <summary>
    /// The <c>Accept</c> method is used by a server application to accept a connection on
    /// a specified client socket. An event handler for the <c>OnAccept</c> event must be
    /// registered by the application before calling this method, since the client
    /// socket is created and passed by the server component as part of this event. 
    /// If this is a blocking socket, any existing connection is terminated and 
    /// this method will wait for a connection to be established.
    /// </summary>
    /// <param name="handle">The client handle to be accepted by the server socket</param>
    /// <param name="timeout">Number of seconds to wait before timing out</param>
    /// <param name="options">Connection options</param>

    public bool Accept(int handle, int timeout, SocketOptions options)
    {
        IntPtr hClient = new IntPtr(handle);
        IntPtr hListener = m_hSocket;
        IntPtr hSocket = new IntPtr(invalidSocket);
        IntPtr hWindow = new IntPtr(invalidWindow);
        IntPtr lpCredentials = IntPtr.Zero;
        uint dwOptions = (uint)options;
        uint uMessage = 0;
        uint dwEvents = 0;
        uint dwTimeout = (uint)timeout;
        bool bListener = false;

        // The listener handle is cleared while the accept is in progress. On failure it is
        // restored from hListener below.
        m_hSocket = new IntPtr(invalidSocket);
        // Broadcast never applies to an accepted stream connection, so it is cleared from the
        // options.
        dwOptions &= ~inetOptionBroadcast;
        m_bBroadcast = false;

        if ((dwOptions & inetOptionSecure) != 0)
            m_bSecure = true;

        // If the nonblocking mode is specified, create a window
        if (!m_bBlocking) {
            // Any earlier message window is destroyed, so only one window serves this instance.
            if (m_hWnd != (IntPtr)invalidWindow)
                DestroyMessageWindow(m_hWnd);
            if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow) {
                m_hSocket = hListener;
                Error(2147755805);
                return false;
            }
            hWindow = m_hWnd;
            uMessage = eventMessage;
        }

        // If the client handle specified is the same as the listener
        // handle, close the existing accepted connection
        if (hClient == hListener)
            bListener = true;

        // Create the credentials structure if the secure flag is enabled
        if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
            InetCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref lpCredentials);

        // Ask the operating system for a connection on the specified client
        // handle and create a socket handle for the result
        hSocket = InetAsyncAcceptEx(hClient, dwTimeout, dwOptions, lpCredentials, hWindow, uMessage);

        // Destroy the credentials structure if it has been allocated
        if (lpCredentials != IntPtr.Zero)
            InetDeleteSecurityCredentials(ref lpCredentials);

        // On failure the listener handle is put back, so the server keeps listening.
        if (hSocket == (IntPtr)invalidSocket) {
            m_hSocket = hListener;
            Error();
            return false;
        }

        // If the client handle is the same as the listener socket,
        // close the listener socket; the listener socket will be
        // reestablished by the server in the OnDisconnect event
        if (bListener) {
            // Closes the listener only after the new connection exists. The server is expected to
            // listen again from OnDisconnect.
            InetAttachThread(hListener, 0);
            InetDisconnect(hListener);
        }

        // Save the updated client properties
        m_hSocket = hSocket;
        // Zero means the accepted socket's port is read from the socket through LocalPort.
        m_nLocalPort = 0;
        m_bConnected = true;

        m_bRoute = (((dwOptions & inetOptionDontRoute) != 0) ? false : true);
        m_bKeepAlive = (((dwOptions & inetOptionKeepAlive) != 0) ? true : false);
        m_bReuseAddress = (((dwOptions & inetOptionReuseAddress) != 0) ? true : false);
        m_bNoDelay = (((dwOptions & inetOptionNoDelay) != 0) ? true : false);
        m_bInLine = (((dwOptions & inetOptionInline) != 0) ? true : false);
        m_bSecure = (((dwOptions & inetOptionSecure) != 0) ? true : false);

        InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
        InetSetOption(m_hSocket, inetOptionKeepAlive, (m_bKeepAlive ? 1 : 0));
        InetSetOption(m_hSocket, inetOptionNoDelay, (m_bNoDelay ? 1 : 0));
        InetSetOption(m_hSocket, inetOptionInline, (m_bInLine ? 1 : 0));
        InetSetOption(m_hSocket, inetOptionReuseAddress, (m_bReuseAddress ? 1 : 0));

        // In blocking mode the socket events (accept, connect, disconnect, read and write, mask
        // 0x1F) are excluded. Only timeout, cancel, progress and any higher bits remain.
        if (m_bBlocking)
            dwEvents = ~inetEventsSocket;
        else
            dwEvents = inetEventsAll;

        // Install the event handler for the socket
        m_eventHandler = new InetEventDelegate(InetEventHandler);
        int nResult = InetRegisterEvent(m_hSocket, dwEvents, m_eventHandler, IntPtr.Zero);
        if (nResult == inetError) {
            // The error is read before Disconnect, because that call may change the library's last
            // error.
            uint dwError = InetGetLastError();
            Disconnect();
            Error(dwError);
            return false;
        }

        // Obtain the security information for the socket
        m_securityInfo = new SecurityInfo();
        m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
        InetGetSecurityInformation(m_hSocket, ref m_securityInfo);

        return true;
    }

    /// <summary>
    /// The <c>Accept</c> method is used by a server application to accept a connection on
    /// a specified client socket. An event handler for the <c>OnAccept</c> event must be
    /// registered by the application before calling this method, since the client
    /// socket is created and passed by the server component as part of this event. 
    /// If this is a blocking socket, any existing connection is terminated and 
    /// this method will wait for a connection to be established.
    /// </summary>
    /// <param name="handle">The client handle to be accepted by the server socket</param>
    /// <param name="options">Connection options</param>

    public bool Accept(int handle, SocketOptions options)
    {
        return Accept(handle, m_nTimeout, options);
    }

    /// <summary>
    /// The <c>Accept</c> method is used by a server application to accept a connection on
    /// a specified client socket. An event handler for the <c>OnAccept</c> event must be
    /// registered by the application before calling this method, since the client
    /// socket is created and passed by the server component as part of this event. 
    /// If this is a blocking socket, any existing connection is terminated and 
    /// this method will wait for a connection to be established.
    /// </summary>
    /// <param name="handle">The client handle to be accepted by the server socket</param>

    public bool Accept(int handle)
    {
        // Folds the boolean properties into the Options flags. Their setters keep those flags
        // in step, so a property set to false also clears a flag that Options had set.
        uint dwOptions = m_dwOptions;

        // Convert the boolean properties into the corresponding option flags.
        if (!m_bRoute)
            dwOptions |= inetOptionDontRoute;
        if (m_bKeepAlive)
            dwOptions |= inetOptionKeepAlive;
        if (m_bNoDelay)
            dwOptions |= inetOptionNoDelay;
        if (m_bInLine)
            dwOptions |= inetOptionInline;
        if (m_bSecure)
            dwOptions |= inetOptionSecure;

        return Accept(handle, m_nTimeout, (SocketOptions)dwOptions);
    }

     /// <summary>
    /// The <c>AttachThread</c> method is used to attach the socket handle to the current
    /// thread.
    /// </summary>
 
    public bool AttachThread()
    {
        // inetEventsAll (0xFFFFFFFF) is taken as the failure value returned by InetAttachThread.
        if (InetAttachThread(m_hSocket, (uint)0) == inetEventsAll)
            return false;
        return true;
    }

    /// <summary>
    /// The <c>Bind</c> method is used to bind a socket to a specified interface and port
    /// number. The local interface must be a numeric IP address. When a
    /// socket is bound, the component will issue a listen call and wait for
    /// incoming connections.
    /// </summary>
    /// <param name="localAddress">The local address to bind to</param>
    /// <param name="localPort">The local port number to bind to</param>
    /// <param name="protocol">Socket protocol (TCP, UDP or RAW)</param>
    /// <param name="options">Connection options</param>

    public bool Bind(string localAddress, int localPort, SocketProtocol protocol, SocketOptions options)
    {
        uint dwProtocol = (uint)protocol;
        uint dwOptions = (uint)options;
        IntPtr hWindow = new IntPtr(invalidWindow);
        uint uMessage = 0;
        uint dwEvents = 0;

        // A null address uses LocalAddress. An empty string means any local interface.
        if (localAddress == null)
            localAddress = m_strLocalAddress;

        // Determine if the specified address is an IP address or a host name, if it
        // is a host name we must convert it to IP address string format
        if (localAddress.Length > 0) {
            InternetAddress ipAddress = new InternetAddress();
            // Host names are resolved to numeric form before binding. Failure reports an error
            // without throwing unless ThrowError is set.
            if (InetGetAddress(localAddress, m_nAddressFamily, ref ipAddress) == inetError) {
                Error(2147757797);
                return false;
            }

            StringBuilder strAddress = new StringBuilder(maxHostAddress);
            InetFormatAddress(ref ipAddress, strAddress, maxHostAddress);
            localAddress = strAddress.ToString();
        }

        // -1 means "use the property value" for the port, protocol and options. This is how the
        // shorter overloads forward.
        if (localPort == -1)
            localPort = m_nLocalPort;
        if (protocol == (SocketProtocol)(-1))
            dwProtocol = m_dwProtocol;

        // If no options were given, use the current Options value, whose flags the boolean
        // properties keep in step, and add the flags of the properties that are set
        if (options == (SocketOptions)(-1)) {
            dwOptions = m_dwOptions;
            if (!m_bRoute)
                dwOptions |= inetOptionDontRoute;
            if (m_bKeepAlive)
                dwOptions |= inetOptionKeepAlive;
            if (m_bNoDelay)
                dwOptions |= inetOptionNoDelay;
            if (m_bInLine)
                dwOptions |= inetOptionInline;
            if (m_bReservedPort)
                dwOptions |= inetOptionReservedPort;
            if (m_bReuseAddress)
                dwOptions |= inetOptionReuseAddress;
            if (m_bSecure)
                dwOptions |= inetOptionSecure;
        }

        // If a stream socket, save the information but don't actually do anything else
        if (dwProtocol == inetProtocolTcp) {
            m_strLocalAddress = localAddress;
            m_nLocalPort = localPort;
            m_dwProtocol = dwProtocol;
            m_dwOptions = dwOptions;

            // Broadcasting does not apply to stream sockets
            m_dwOptions &= ~inetOptionBroadcast;
            m_bBroadcast = false;
            m_bRoute = ((dwOptions & inetOptionDontRoute) != 0 ? false : true);
            m_bKeepAlive = ((dwOptions & inetOptionKeepAlive) != 0 ? true : false);
            m_bReuseAddress = ((dwOptions & inetOptionReuseAddress) != 0 ? true : false);
            m_bNoDelay = ((dwOptions & inetOptionNoDelay) != 0 ? true : false);
            m_bInLine = ((dwOptions & inetOptionInline) != 0 ? true : false);
            m_bReservedPort = ((dwOptions & inetOptionReservedPort) != 0 ? true : false);
            m_bSecure = ((dwOptions & inetOptionSecure) != 0 ? true : false);
            return true;
        }

        // Ensure that options which do not apply to datagram sockets are cleared
        dwOptions &= ~(inetOptionNoDelay | inetOptionInline | inetOptionKeepAlive | inetOptionSecure);
        m_bNoDelay = false;
        m_bInLine = false;
        m_bKeepAlive = false;
        m_bSecure = false;

        // If the system is configured to use the IPv6 stack, set the AddressFamily
        // property to reflect this regardless of the options setting
        if (m_nAddressFamily == inetAddressIpv6)
            dwOptions |= inetOptionPreferIPv6;
        else if ((dwOptions & inetOptionPreferIPv6) != 0)
            m_nAddressFamily = inetAddressIpv6;

        // If the socket is already established, close it now
        if (m_hSocket != (IntPtr)invalidSocket) {
            InetAttachThread(m_hSocket, 0);
            InetDisconnect(m_hSocket);
            m_hSocket = new IntPtr(invalidSocket);
            m_bConnected = false;
        }

        // If the nonblocking mode is specified, create a window
        if (!m_bBlocking) {
            if (m_hWnd != (IntPtr)invalidWindow)
                DestroyMessageWindow(m_hWnd);

            if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow) {
                Error(2147755805);
                return false;
            }
            hWindow = m_hWnd;
            uMessage = eventMessage;
        }

        // Create and bind the socket to the specified address and port
        m_hSocket = InetAsyncConnectEx(localAddress, (uint)localPort, dwProtocol, (uint)m_nTimeout, dwOptions, localAddress, (uint)localPort, IntPtr.Zero, hWindow, uMessage);
        // On failure the old socket is already closed, so the instance is left with no socket.
        if (m_hSocket == (IntPtr)invalidSocket) {
            Error();
            return false;
        }

        // Save the socket properties which are now known to be valid
        m_strLocalAddress = localAddress;
        m_nLocalPort = localPort;
        m_dwProtocol = dwProtocol;
        m_dwOptions = dwOptions;
        m_bBroadcast = ((dwOptions & inetOptionBroadcast) != 0 ? true : false);
        m_bRoute = ((dwOptions & inetOptionDontRoute) != 0 ? false : true);
        m_bReuseAddress = ((dwOptions & inetOptionReuseAddress) != 0 ? true : false);
        m_bReservedPort = ((dwOptions & inetOptionReservedPort) != 0 ? true : false);

        InetSetOption(m_hSocket, inetOptionBroadcast, (m_bBroadcast ? 1 : 0));
        InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
        InetSetOption(m_hSocket, inetOptionReuseAddress, (m_bReuseAddress ? 1 : 0));

        if (m_bBlocking)
            dwEvents = ~inetEventsSocket;
        else
            dwEvents = inetEventsAll;

        // Install the event handler for the socket
        m_eventHandler = new InetEventDelegate(InetEventHandler);
        int nResult = InetRegisterEvent(m_hSocket, dwEvents, m_eventHandler, IntPtr.Zero);
        if (nResult == inetError) {
            uint dwError = InetGetLastError();
            Disconnect();
            Error(dwError);
            return false;
        }

        // If the socket is in blocking mode, it isn't really bound to anything
        if (m_bBlocking)
            m_bConnected = true;

        return true;
    }

    // Available options for listen and bind        
    public bool Bind(string localAddress, int localPort, SocketOptions options)
    {
        return Bind(localAddress, localPort, (SocketProtocol)(-1), options);
    }

    // Available options for listen and bind
    public bool Bind(string localAddress, int localPort, SocketProtocol protocol)
    {
        return Bind(localAddress, localPort, protocol, (SocketOptions)(-1));
    }

    // Available options for listen and bind
    public bool Bind(string localAddress, int localPort)
    {
        return Bind(localAddress, localPort, (SocketProtocol)(-1), (SocketOptions)(-1));
    }

    /// <summary>
    /// The <c>Cancel</c> method cancels the current blocking operation.
    /// </summary>

    public void Cancel()
    {
        if (InetCancel(m_hSocket) == inetError)
            Error();
    }

    /// <summary>
    /// The <c>Connect</c> method is used to actively establish a connection between a socket
    /// and a specified server. The interface and port number can be specified when
    /// a socket is connected allowing a client to specify the particular network
    /// interface to use, since most systems today are multi-homed. If the local
    /// interface on which to establish the connection is not specified, the system
    /// will determine the interface automatically using the network routing table.
    /// </summary>
    /// <param name="hostName">Host name or IP address</param>
    /// <param name="hostPort">Host port number</param>
    /// <param name="protocol">Socket protocol (TCP or UDP)</param>
    /// <param name="timeout">Number of seconds to wait before timing out</param>
    /// <param name="options">Connection options</param>
    /// <param name="localAddress">Local network adapter</param>
    /// <param name="localPort">Local port number</param>

    public bool Connect(string hostName, int hostPort, SocketProtocol protocol, int timeout, SocketOptions options, string localAddress, int localPort)
    {
        uint dwProtocol = (uint)protocol;
        uint dwOptions = (uint)options;

        IntPtr hWindow = new IntPtr(invalidWindow);
        IntPtr lpCredentials = IntPtr.Zero;
        uint uMessage = 0;
        uint dwEvents = 0;

        // A null host name falls back to HostName, then to HostAddress, so Connect() works from
        // the properties alone.
        if (hostName == null) {
            hostName = m_strHostName.Trim();
            if (hostName.Length == 0)
                hostName = m_strHostAddress.Trim();
        }

        if (hostPort == -1)
            hostPort = m_nRemotePort;
        if (protocol == (SocketProtocol)(-1))
            dwProtocol = m_dwProtocol;
        if (timeout == -1)
            timeout = m_nTimeout;

        // If no options were given, use the current Options value, whose flags the boolean
        // properties keep in step, and add the flags of the properties that are set
        if (options == (SocketOptions)(-1)) {
            dwOptions = m_dwOptions;
            if (!m_bRoute)
                dwOptions |= inetOptionDontRoute;
            if (m_bBroadcast)
                dwOptions |= inetOptionBroadcast;
            if (m_bKeepAlive)
                dwOptions |= inetOptionKeepAlive;
            if (m_bNoDelay)
                dwOptions |= inetOptionNoDelay;
            if (m_bInLine)
                dwOptions |= inetOptionInline;
            if (m_bReservedPort)
                dwOptions |= inetOptionReservedPort;
            if (m_bReuseAddress)
                dwOptions |= inetOptionReuseAddress;
            if (m_bSecure)
                dwOptions |= inetOptionSecure;
        }

        // Clear any options that don't apply for the specified protocol
        if (dwProtocol == inetProtocolTcp) {
            dwOptions &= ~inetOptionBroadcast;
            m_bBroadcast = false;
            if ((dwOptions & inetOptionSecure) != 0)
                m_bSecure = true;
        }
        else {
            dwOptions &= ~(inetOptionNoDelay | inetOptionInline | inetOptionKeepAlive | inetOptionSecure);
            m_bNoDelay = false;
            m_bInLine = false;
            m_bKeepAlive = false;
            m_bSecure = false;
        }

        // If the system is configured to use the IPv6 stack, set the AddressFamily
        // property to reflect this regardless of the options setting
        if (m_nAddressFamily == inetAddressIpv6)
            dwOptions |= inetOptionPreferIPv6;
        else if ((dwOptions & inetOptionPreferIPv6) != 0)
            m_nAddressFamily = inetAddressIpv6;

        // If no local address was specified, use the cached property
        if (localAddress == null)
            localAddress = m_strLocalAddress;

        // If no local port was specified, use the cached property 
        if (localPort == -1)
            localPort = m_nLocalPort;

        // If the socket is already connected it must be disconnected
        if (m_hSocket != (IntPtr)invalidSocket) {
            InetAttachThread(m_hSocket, 0);
            InetDisconnect(m_hSocket);
            m_hSocket = new IntPtr(invalidSocket);
            m_bConnected = false;
        }

        // If the blocking flag is false, create a window for event handling
        if (!m_bBlocking) {
            if (m_hWnd != (IntPtr)invalidWindow)
                DestroyMessageWindow(m_hWnd);

            if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow) {
                Error(2147755805);
                return false;
            }
            hWindow = m_hWnd;
            uMessage = eventMessage;
        }

        // Create a credentials structure based on the current protocol and certificate settings
        if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
            InetCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref lpCredentials);

        // Connect to the remote host using the specified address and port
        m_hSocket = InetAsyncConnectEx(hostName, (uint)hostPort, dwProtocol, (uint)timeout, dwOptions, localAddress, (uint)localPort, lpCredentials, hWindow, uMessage);

        // Credentials are released whether or not the connect succeeded.
        if (lpCredentials != IntPtr.Zero)
            InetDeleteSecurityCredentials(ref lpCredentials);

        // The properties below are updated only after a socket exists. A failed connect leaves
        // them as they were.
        if (m_hSocket == (IntPtr)invalidSocket) {
            Error();
            return false;
        }

        // Save the socket properties which are now known to be valid
        HostName = hostName;
        m_nRemotePort = hostPort;
        m_strLocalAddress = localAddress;
        m_nLocalPort = localPort;
        m_dwProtocol = dwProtocol;
        m_nTimeout = timeout;
        m_dwOptions = dwOptions;

        m_bRoute = ((dwOptions & inetOptionDontRoute) != 0 ? false : true);
        m_bBroadcast = ((dwOptions & inetOptionBroadcast) != 0 ? true : false);
        m_bKeepAlive = ((dwOptions & inetOptionKeepAlive) != 0 ? true : false);
        m_bReuseAddress = ((dwOptions & inetOptionReuseAddress) != 0 ? true : false);
        m_bNoDelay = ((dwOptions & inetOptionNoDelay) != 0 ? true : false);
        m_bInLine = ((dwOptions & inetOptionInline) != 0 ? true : false);
        m_bReservedPort = ((dwOptions & inetOptionReservedPort) != 0 ? true : false);
        m_bSecure = ((dwOptions & inetOptionSecure) != 0 ? true : false);

        if (m_dwProtocol == inetProtocolTcp) {
            InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
            InetSetOption(m_hSocket, inetOptionKeepAlive, (m_bKeepAlive ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionNoDelay, (m_bNoDelay ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionInline, (m_bInLine ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionReuseAddress, (m_bReuseAddress ? 1 : 0));
        }
        else {
            InetSetOption(m_hSocket, inetOptionBroadcast, (m_bBroadcast ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
            InetSetOption(m_hSocket, inetOptionReuseAddress, (m_bReuseAddress ? 1 : 0));
        }

        // In blocking mode the socket events are excluded, because the caller drives reads and
        // writes directly.
        if (m_bBlocking)
            dwEvents = ~inetEventsSocket;
        else
            dwEvents = inetEventsAll;

        // Install the event handler for the socket
        m_eventHandler = new InetEventDelegate(InetEventHandler);
        int nResult = InetRegisterEvent(m_hSocket, dwEvents, m_eventHandler, IntPtr.Zero);
        if (nResult == inetError) {
            uint dwError = InetGetLastError();
            Disconnect();
            Error(dwError);
            return false;
        }

        // Only blocking connects are known to be complete here. Non-blocking ones are completed in
        // InetEventHandler on the connect event.
        if (m_bBlocking) {
            m_bConnected = true;

            // Obtain the security information for the socket
            m_securityInfo = new SecurityInfo();
            m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
            InetGetSecurityInformation(m_hSocket, ref m_securityInfo);
        }
        return true;
    }

    // Available options for Connect        
    public bool Connect(string hostName, int hostPort, SocketProtocol protocol, int timeout, SocketOptions options)
    {
        return Connect(hostName, hostPort, protocol, timeout, options, null, -1);
    }

    // Available options for Connect        
    public bool Connect(string hostName, int hostPort, SocketProtocol protocol, int timeout)
    {
        return Connect(hostName, hostPort, protocol, timeout, (SocketOptions)(-1), null, -1);
    }

    // Available options for Connect
    public bool Connect(string hostName, int hostPort, SocketOptions options, int timeout)
    {
        // The protocol is taken from the current property rather than the -1 marker. The result is
        // the same.
        return Connect(hostName, hostPort, (SocketProtocol)m_dwProtocol, timeout, options, null, -1);
    }

    // Available options for Connect
    public bool Connect(string hostName, int hostPort, int timeout)
    {
        return Connect(hostName, hostPort, (SocketProtocol)(-1), timeout, (SocketOptions)(-1), null, -1);
    }

    // Available options for Connect
    public bool Connect(string hostName, int hostPort)
    {
        return Connect(hostName, hostPort, (SocketProtocol)(-1), -1, (SocketOptions)(-1), null, -1);
    }

    // Available options for Connect
    public bool Connect()
    {
        return Connect(null, -1, (SocketProtocol)(-1), -1, (SocketOptions)(-1), null, -1);
    }

    /// <summary>
    /// The <c>ConnectUrl</c> method is used to establish a connection from the client to
    /// a server, with the same semantics as <c>Connect</c> except that a remote host,
    /// remote port, and socket options are specified from a URL.
    /// </summary>
    /// <param name="hostUrl">URL to host</param>
    /// <param name="timeout">Number of seconds to wait before timing out</param>
    /// <param name="options">Connection options</param>

    public bool ConnectUrl(string hostUrl, int timeout, SocketOptions options)
    {
        IntPtr hWindow = new IntPtr(invalidWindow);
        IntPtr lpCredentials = IntPtr.Zero;
        uint dwHostPort = 0;
        uint dwProtocol = 0;
        uint dwOptions = 0;
        uint uMessage = 0;
        uint dwEvents = 0;

        // Validate the reference to the URL string.
        if (hostUrl == null)
            throw new ArgumentNullException("hostUrl");

        // Validate the URL string passed.
        if (hostUrl.Trim().Length == 0) {
            Error(2147758276);
            return false;
        }

        // Parse the URL and get the host name, port and protocol
        StringBuilder strHostName = new StringBuilder(maxHostName);
        int nResult = InetGetUrlHostName(hostUrl, 0, strHostName, maxHostName, ref dwHostPort, ref dwProtocol, ref dwOptions);
        // Results below 1 mean the URL could not be parsed.
        if (nResult < 1) {
            Error();
            return false;
        }

        if (timeout == -1)
            timeout = m_nTimeout;

        // If no options were specified, use the class options
        if (options == (SocketOptions)(-1)) {
            // DontRoute and Broadcast are not folded in here, unlike Connect. They come from
            // Options, which the Route and Broadcast setters keep in step.
            dwOptions = m_dwOptions;
            if (m_bKeepAlive)
                dwOptions |= inetOptionKeepAlive;
            if (m_bNoDelay)
                dwOptions |= inetOptionNoDelay;
            if (m_bInLine)
                dwOptions |= inetOptionInline;
            if (m_bReservedPort)
                dwOptions |= inetOptionReservedPort;
            if (m_bReuseAddress)
                dwOptions |= inetOptionReuseAddress;
            if (m_bSecure)
                dwOptions |= inetOptionSecure;
        } else
            dwOptions |= (uint)options;

        // If the URL specifies the port of a secure service, then
        // always create a secure connection.
        switch (dwHostPort) {
            // These are the well-known ports of implicitly secure services, so a URL on one of
            // them always gets the Secure option.
            case 990:     // ftps
            case 443:     // https
            case 995:     // pop3s
            case 993:     // imaps
            case 465:     // smtps
            case 563:     // nntps
                dwOptions |= inetOptionSecure;
                break;
        }

        // If the remote protocol is TCP, clear the datagram specific options
        if (dwProtocol == inetProtocolTcp) {
            dwOptions &= ~inetOptionBroadcast;
            m_bBroadcast = false;
            if ((dwOptions & inetOptionSecure) != 0)
                m_bSecure = true;
        } else {
            dwOptions &= ~(inetOptionNoDelay | inetOptionInline | inetOptionKeepAlive | inetOptionSecure);
            m_bNoDelay = false;
            m_bInLine = false;
            m_bKeepAlive = false;
            m_bSecure = false;
        }

        // If the library is to use a secure connection, set the flag
        if ((dwOptions & inetOptionSecure) != 0)
            m_bSecure = true;

        // If the system is configured to use the IPv6 stack, set the AddressFamily
        // property to reflect this regardless of the options setting
        if (m_nAddressFamily == inetAddressIpv6)
            dwOptions |= inetOptionPreferIPv6;
        else if ((dwOptions & inetOptionPreferIPv6) != 0)
            m_nAddressFamily = inetAddressIpv6;

        // If the socket is already connected, it must be disconnected
        if (m_hSocket != (IntPtr)invalidSocket) {
            InetAttachThread(m_hSocket, 0);
            InetDisconnect(m_hSocket);
            m_hSocket = new IntPtr(invalidSocket);
            m_bConnected = false;
        }

        // If the blocking flag is false, create a window for event handling
        if (!m_bBlocking) {
            if (m_hWnd != (IntPtr)invalidWindow)
                DestroyMessageWindow(m_hWnd);

            if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow) {
                Error(2147755805);
                return false;
            }
            hWindow = m_hWnd;
            uMessage = eventMessage;
        }

        // Create a credentials structure based on the current protocol and certificate settings
        if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
            InetCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref lpCredentials);

        // Connect to the remote host using the specified address and port
        m_hSocket = InetAsyncConnect(strHostName.ToString(), dwHostPort, dwProtocol, (uint)timeout, dwOptions, lpCredentials, hWindow, uMessage);

        if (lpCredentials != IntPtr.Zero)
            InetDeleteSecurityCredentials(ref lpCredentials);

        if (m_hSocket == (IntPtr)invalidSocket) {
            Error();
            return false;
        }

        // Save the socket properties which are now known to be valid
        HostName = strHostName.ToString();
        m_nRemotePort = (int)dwHostPort;
        m_dwProtocol = dwProtocol;
        m_nTimeout = timeout;
        m_dwOptions = dwOptions;
        m_bRoute = ((dwOptions & inetOptionDontRoute) != 0 ? false : true);
        m_bBroadcast = ((dwOptions & inetOptionBroadcast) != 0 ? true : false);
        m_bKeepAlive = ((dwOptions & inetOptionKeepAlive) != 0 ? true : false);
        m_bReuseAddress = ((dwOptions & inetOptionReuseAddress) != 0 ? true : false);
        m_bNoDelay = ((dwOptions & inetOptionNoDelay) != 0 ? true : false);
        m_bInLine = ((dwOptions & inetOptionInline) != 0 ? true : false);
        m_bReservedPort = ((dwOptions & inetOptionReservedPort) != 0 ? true : false);
        m_bSecure = ((dwOptions & inetOptionSecure) != 0 ? true : false);

        if (m_dwProtocol == inetProtocolTcp) {
            InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
            InetSetOption(m_hSocket, inetOptionKeepAlive, (m_bKeepAlive ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionNoDelay, (m_bNoDelay ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionInline, (m_bInLine ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionReuseAddress, (m_bReuseAddress ? 1 : 0));
        }
        else {
            InetSetOption(m_hSocket, inetOptionBroadcast, (m_bBroadcast ? 1 : 0));
            InetSetOption(m_hSocket, inetOptionDontRoute, (m_bRoute ? 0 : 1));
            InetSetOption(m_hSocket, inetOptionReuseAddress, (m_bReuseAddress ? 1 : 0));
        }

        if (m_bBlocking)
            dwEvents = ~inetEventsSocket;
        else
            dwEvents = inetEventsAll;

        // Install the event handler for the socket
        m_eventHandler = new InetEventDelegate(InetEventHandler);
        nResult = InetRegisterEvent(m_hSocket, dwEvents, m_eventHandler, IntPtr.Zero);
        if (nResult == inetError) {
            uint dwError = InetGetLastError();
            Disconnect();
            Error(dwError);
            return false;
        }

        // Only blocking connects are complete here. Non-blocking ones finish in InetEventHandler.
        if (m_bBlocking) {
            m_bConnected = true;

            // Obtain the security information for the socket
            m_securityInfo = new SecurityInfo();
            m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
            InetGetSecurityInformation(m_hSocket, ref m_securityInfo);
        }
        return true;
    }

    // Available options for ConnectURL
    public bool ConnectUrl(string hostUrl)
    {
        return ConnectUrl(hostUrl, -1, (SocketOptions)(-1));
    }

    /// <summary>
    /// The <c>Disconnect</c> method closes the active network connection with the server.
    /// A disconnect is always considered to be a nice disconnect, so the
    /// session is not aborted and all pending data should be transferred before
    /// the connection is terminated.
    /// </summary>

    public void Disconnect()
    {
        // Safe to call with no socket. It also tears down the message window and clears the local
        // binding.
        if (m_hSocket != (IntPtr)invalidSocket) {
            InetAttachThread(m_hSocket, 0);
            InetDisconnect(m_hSocket);
        }

        if (m_hWnd != (IntPtr)invalidWindow)
            DestroyMessageWindow(m_hWnd);

        m_hSocket = new IntPtr(invalidSocket);
        m_hWnd = new IntPtr(invalidWindow);
        m_bConnected = false;
        // The local address and port are cleared, so the next Connect or Listen binds to whatever
        // the system chooses unless they are set again.
        m_strLocalAddress = String.Empty;
        m_nLocalPort = 0;
    }

    /// <summary>
    /// The <c>Flush</c> method is used to flush all outstanding output buffers on the client. Once invoked, the socket supplied to this function will
    /// cease to function as a data socket.
    /// </summary>

    public bool Flush()
    {
        // The status of an invalid handle is left to the library, which reports it through Error.
        if (InetFlush(m_hSocket) == inetError) {
            Error();
            return false;
        }
        return true;
    }

    /// <summary>
    /// The <c>Initialize</c> method loads the embedded socket library, validates the runtime 
    /// license key and increments the reference count for the number of instances.
    /// This method overrides the default behavior of the control and explicitly initializes
    /// the control with a license key.
    /// </summary>
    /// <param name="licenseKey">
    /// A string that specifies the runtime license key that will be used to 
    /// unlock the product component. 
    /// </param>
    /// <returns>
    /// The method returns <c>true</c> if the control was successfully initialized
    /// and the library was loaded. A return value of false indicates that the 
    /// embedded library could not be loaded or the runtime license key value
    /// has been revoked.
    /// </returns>

    public bool Initialize(string licenseKey)
    {
        // Throw an exception if the object has been disposed
        if (m_bDisposed)
            throw new ObjectDisposedException(GetType().FullName);

        // If the runtime license key isn't specified, default it
        // to an empty string and let things fail in the internal
        // initialization method.
        if (licenseKey == null)
            licenseKey = String.Empty;

        // Validate that the license key specified by the caller is valid.
        uint dwOptions = 0;
        uint dwExpires = 0;

        // An empty key skips validation and is passed unchanged to InetInitializeClass.
        if (licenseKey.Length > 0) {
            if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0) {
                Error(2147757793);
                return false;
            }
        }

        // If the class has not been explicitly initialized, then explicitly
        // initialize the class using the passed license key.
        if (!m_bInitialized) {
            if (InetInitializeClass(licenseKey, 0) == 0) {
                Error();
                return false;
            }
            m_bInitialized = true;
        }

        // If tracing has been enabled by the user, restart the trace because
        // previously when the library was initialized it was no doubt shut
        // down by a call to the Dispose method.

        if (m_bTrace && InetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
            m_bTrace = false;

        return m_bInitialized;
    }

    /// <summary>
    /// The <c>Initialize</c> method loads the embedded socket library, validates the
    /// runtime license key and increments the reference count for the number of
    /// instances. This method overrides the default behavior of the control
    /// and explicitly initializes the control uses a license key specified by
    /// the class attribute.
    /// </summary>
    /// <returns>
    /// A <c>bool</c> value which specifies if the control was successfully
    /// initialized. A return value of <c>true</c> indicates that the control was
    /// initialized successfully and the embedded library was loaded.
    /// </returns>

    public bool Initialize()
    {
        // Returns at once when already initialized, so the license attribute is read only once.
        if (m_bDisposed)
            throw new ObjectDisposedException(GetType().FullName);

        // If the socket library is already initialized, return
        // immediately.
        if (m_bInitialized)
            return true;

        // As a convienence to the user, check for a runtime license key
        // defined by the class attribute.

        Assembly assembly = Assembly.GetCallingAssembly();

        // Query the assembly for the RuntimeLicenseAttribte
        // to see if one is defined.
        RuntimeLicenseAttribute license = (RuntimeLicenseAttribute)
            Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute));

        // A license has been defined for this assembly, initialize
        // the library using that license key.

        string strLicense = String.Empty;

        if (license != null)
            strLicense = license.LicenseKey;

        return Initialize(strLicense);
    }

    /// <summary>
    /// The <c>Listen</c> method allows the client to wait for incoming connections from
    /// remote hosts. When connections are made to specified port and/or local
    /// interface, a notification event is fired.
    /// </summary>
    /// <param name="localAddress">The local address that the listener should be attached to</param>
    /// <param name="localPort">The local port number that the server should listen on</param>
    /// <param name="backlog">The maximum length of the listen queue</param>

    public bool Listen(string localAddress, int localPort, int backlog)
    {
        uint dwLocalPort = 0;
        uint dwBacklog = 0;
        uint dwOptions = 0;
        IntPtr hWindow = new IntPtr(invalidWindow);
        uint uMessage = 0;
        uint dwEvents = 0;

        if (localAddress == null)
            localAddress = m_strLocalAddress;
        // -1 means "use the property value" for the port and backlog.
        dwLocalPort = (uint)(localPort != -1 ? localPort : m_nLocalPort);
        dwBacklog = (uint)(backlog != -1 ? backlog : m_nBacklog);

        // Disconnect the existing socket, if one has been set
        if (m_hSocket != (IntPtr)invalidSocket)
            Disconnect();

        // If the nonblocking mode is specified, create a window
        if (!m_bBlocking) {
            if (m_hWnd != (IntPtr)invalidWindow)
                DestroyMessageWindow(m_hWnd);
            if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow) {
                Error(2147755805);
                return false;
            }
            hWindow = m_hWnd;
            uMessage = eventMessage;
        }

        // Set the options for the socket
        if (m_bReuseAddress)
            dwOptions |= inetOptionReuseAddress;
        if (m_bReservedPort)
            dwOptions |= inetOptionReservedPort;

        // Create a socket and start listening
        m_hSocket = InetAsyncListenEx(localAddress, dwLocalPort, dwBacklog, dwOptions, hWindow, uMessage);
        // The old socket is already closed, so a failed listen leaves no socket.
        if (m_hSocket == (IntPtr)invalidSocket) {
            Error();
            return false;
        }

        // The listen settings are saved only after the socket exists.
        m_strLocalAddress = localAddress;
        m_nLocalPort = (int)dwLocalPort;
        m_nBacklog = (int)dwBacklog;

        // Specify the events for which we should receive notification
        if (m_bBlocking)
            dwEvents = ~inetEventsSocket;
        else
            dwEvents = inetEventsAll;

        // Install the event handler for the socket
        m_eventHandler = new InetEventDelegate(InetEventHandler);
        int nResult = InetRegisterEvent(m_hSocket, dwEvents, m_eventHandler, IntPtr.Zero);
        if (nResult == inetError) {
            uint dwError = InetGetLastError();
            Disconnect();
            Error(dwError);
            return false;
        }

        return true;
    }

    // Available options for Listen
    public bool Listen(string localAddress, int localPort)
    {
        return Listen(localAddress, localPort, -1);
    }

    // Available options for Listen
    public bool Listen(int localPort)
    {
        return Listen(null, localPort, -1);
    }

    // Available options for Listen
    public bool Listen()
    {
        return Listen(null, -1, -1);
    }

    /// <summary>
    /// The <c>Peek</c> method is used to read data from the socket but not remove it
    /// from the system's input buffer. The <c>Peek</c> method reads data from the
    /// connected socket, but unlike the <c>Read</c> method, it does not process
    /// telnet commands.
    /// </summary>
    /// <param name="buffer">The array of bytes to hold the data read from the server</param>
    /// <param name="length">The maximum number of bytes to read</param>

    public int Peek(byte[] buffer, int length)
    {
        // The length must be 1 to buffer.Length. A null buffer throws NullReferenceException here.
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return inetError;
        }

        int nResult = InetPeek(m_hSocket, buffer, length);
        if (nResult == inetError)
            Error();
        return nResult;
    }

    // Overloaded, used for buffer allocation.
    public int Peek(byte[] buffer)
    {
        return Peek(buffer, buffer.Length);
    }

    /// <summary>
    /// The <c>Peek</c> method is used to read data from the socket but not remove it
    /// from the system's input buffer. The <c>Peek</c> method reads data from the
    /// connected socket, but unlike the <c>Read</c> method, it does not process
    /// telnet commands.
    /// </summary>
    /// <param name="buffer">The string buffer to use to hold the data read from the server</param>
    /// <param name="length">The maximum number of bytes to read</param>

    public int Peek(ref string buffer, int length)
    {
        // Make sure we have a valid buffer length
        if (length < 1) {
            Error(2147755806);
            return inetError;
        }

        // Allocate a temporary buffer to hold the contents
        byte[] temp = new byte[length];
        // Peeked bytes stay queued, so a later Read returns the same data.
        int nResult = InetPeek(m_hSocket, temp, length);
        if (nResult == inetError) {
            Error();
            return inetError;
        }

        // Get the encoding for the current code page and convert the buffer
        Encoding encoding = Encoding.GetEncoding(m_nCodePage);
        // Only the bytes actually returned are decoded. With code page 0, GetEncoding gives the
        // system default encoding.
        buffer = encoding.GetString(temp, 0, nResult);
        return nResult;
    }

    // Overloaded, used for DEFAULT_BUFFER_SIZE.
    public int Peek(ref string buffer)
    {
         // Peeks at up to defBufferSize (8192) bytes.
         return Peek(ref buffer, defBufferSize);
    }

    /// <summary>
    /// The <c>Peek</c> method is used to read information from the socket and moves on
    /// without removing data from the system's input buffer. This method reads
    /// data from the socket, but unlike the <c>Read</c> method, it does not process
    /// telnet commands that may be in the data stream.
    /// </summary>

    public int Peek()
    {
        // Call with null parameters to return the number of bytes available
        // to be read without removing any data from the input byte queue
        int nResult = InetPeek(m_hSocket, IntPtr.Zero, 0);
        if (nResult == inetError) {
            Error();
            return inetError;
        }
        return nResult;
    }

    /// <summary>
    /// The <c>Read</c> method is used to read a specified number of bytes from the
    /// remote host and copy it into the buffer specified as an argument to the
    /// method. The method will return when it has read the specified amount
    /// of input, an error has occurred or end-of-file has been reached.
    /// </summary>
    /// <param name="buffer">The array of bytes to hold the data read from the server</param>
    /// <param name="length">The maximum number of bytes to read</param>

    public int Read(byte[] buffer, int length)
    {
        // The length must be 1 to buffer.Length. Zero-length reads are rejected before reaching
        // the library.
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return inetError;
        }

        int nResult = InetRead(m_hSocket, buffer, length);
        if (nResult == inetError)
            Error();
        return nResult;
    }

    // Overloaded, used for buffer allocation.
    public int Read(byte[] buffer)
    {
        return Read(buffer, buffer.Length);
    }

    /// <summary>
    /// The <c>Read</c> method is used to read a specified number of bytes from the
    /// remote host and copy it into the buffer specified as an argument to the
    /// method. The method will return when it has read the specified amount
    /// of input, an error has occurred or end-of-file has been reached.
    /// </summary>
    /// <param name="buffer">The string buffer to use to hold the data read from the server</param>
    /// <param name="length">The maximum number of bytes to read</param>

    public int Read(ref string buffer, int length)
    {
        // Make sure we have a valid buffer length
        if (length < 1) {
            Error(2147755806);
            return inetError;
        }

        // Allocate a temporary buffer to hold the contents
        byte[] temp = new byte[length];
        // May return fewer bytes than requested. The result is the count actually read.
        int nResult = InetRead(m_hSocket, temp, length);
        if (nResult == inetError) {
            Error();
            return inetError;            
        }

        // Get the encoding for the current code page and convert the buffer
        Encoding encoding = Encoding.GetEncoding(m_nCodePage);
        buffer = encoding.GetString(temp, 0, nResult);
        return nResult;
    }

    // Overloaded, used for DEFAULT_BUFFER_SIZE.
    public int Read(ref string buffer)
    {
        return Read(ref buffer, defBufferSize);
    }

    /// <summary>
    /// The <c>ReadFrom</c> method is used to read a datagram from the socket.
    /// </summary>
    /// <param name="buffer">The array of bytes that datagram should be read into</param>
    /// <param name="length">The maximum number of bytes to read</param>
    /// <param name="hostAddress">A reference to the remote host address</param>
    /// <param name="hostPort">A reference to the remote host port number</param>

    public int ReadFrom(byte[] buffer, int length, ref string hostAddress, ref int hostPort)
    {
        // The outputs are cleared first, so they are empty on every error path.
        hostAddress = String.Empty;
        hostPort = 0;

        // The length must be 1 to buffer.Length.
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return inetError;
        }

        InternetAddress ipAddress = new InternetAddress();
        uint dwPort = 0;

        int nResult = InetReadEx(m_hSocket, buffer, length, 0, ref ipAddress, ref dwPort);
        if (nResult == inetError)
            Error();
        else {
            StringBuilder strAddress = new StringBuilder(maxHostAddress);
            InetFormatAddress(ref ipAddress, strAddress, maxHostAddress);
            hostAddress = strAddress.ToString();
            hostPort = (int)dwPort;
        }

        return nResult;
    }

    // Overloaded, used for dynamic count allocation.
    public int ReadFrom(byte[] buffer, ref string hostAddress, ref int hostPort)
    {
        return ReadFrom(buffer, buffer.Length, ref hostAddress, ref hostPort);
    }

    /// <summary>
    /// The <c>ReadFrom</c> method is used to read a datagram from the socket.
    /// </summary>
    /// <param name="buffer">The string buffer that the datagram should be read into</param>
    /// <param name="length">The maximum number of bytes to read</param>
    /// <param name="hostAddress">A reference to the remote host address</param>
    /// <param name="hostPort">A reference to the remote host port number</param>

    public int ReadFrom(ref string buffer, int length, ref string hostAddress, ref int hostPort)
    {
        hostAddress = String.Empty;
        hostPort = 0;

        // Validate the parameters
        if (length < 1) {
            Error(2147755806);
            return inetError;
        }

        // Perform the read as a byte array
        InternetAddress ipAddress = new InternetAddress();
        uint dwPort = 0;

        // Allocate a temporary buffer to hold the contents
        byte[] temp = new byte[length];

        // Read the datagram into the temporary buffer
        int nResult = InetReadEx(m_hSocket, temp, length, 0, ref ipAddress, ref dwPort);
        // The sender's address is left empty when the read fails.
        if (nResult == inetError) {
            Error();
            return inetError;
        }

        // Convert the remote address into a string value
        StringBuilder strAddress = new StringBuilder(maxHostAddress);
        InetFormatAddress(ref ipAddress, strAddress, maxHostAddress);
        hostAddress = strAddress.ToString();
        hostPort = (int)dwPort;

        // Get the encoding for the current code page and convert the buffer
        Encoding encoding = Encoding.GetEncoding(m_nCodePage);
        buffer = encoding.GetString(temp, 0, nResult);
        return nResult;
    }

    // Overloaded, used maximum datagram size
    public int ReadFrom(ref string buffer, ref string hostAddress, ref int hostPort)
    {
        // Uses the largest datagram size (65535) so that no datagram is truncated.
        return ReadFrom(ref buffer, maxDatagramSize, ref hostAddress, ref hostPort);
    }

    /// <summary>
    /// The <c>ReadLine</c> method reads a line of data from the socket and returns to
    /// the program. A line of data is terminated by a carriage-return and/or line-feed
    /// character at the end of the line and is not returned to the caller.
    /// </summary>
    /// <param name="buffer">The string buffer that the data should be read into</param>
    /// <param name="length">The maximum number of characters to read into the buffer</param>

    public bool ReadLine(ref string buffer, int length)
    {
        // The builder capacity and the length passed in agree. The library writes the actual line
        // length back into length.
        StringBuilder strBuffer = new StringBuilder(length);

        buffer = String.Empty;

        // A zero return with no library error is not reported as an error. It still returns false,
        // for example when no line is available.
        if (InetReadLine(m_hSocket, strBuffer, ref length) == 0) {
            uint dwError = InetGetLastError();
            if (dwError != 0)
                Error(dwError);
            return false;
        }

        // An empty line returns true with an empty string.
        if (length > 0)
            buffer = strBuffer.ToString();
        return true;
    }

    // Overloaded, used for DEFAULT_BUFFER_SIZE.
    public bool ReadLine(ref string buffer)
    {
        return ReadLine(ref buffer, defBufferSize);
    }

    /// <summary>
    /// The <c>ReadLine</c> method reads a line of data from the socket and returns
    /// a <c>String</c> value. A line of data is terminated by a carriage-return
    /// and/or line-feed character at the end of the line and is not included
    /// in the string returned to the caller.
    /// </summary>

    public string ReadLine()
    {
        StringBuilder strBuffer = new StringBuilder(defBufferSize);

        int length = defBufferSize;
        if (InetReadLine(m_hSocket, strBuffer, ref length) == 0) {
            uint dwError = InetGetLastError();
            if (dwError != 0)
                Error(dwError);
            return String.Empty;
        }

        // A successful read clears LastError, unlike ReadLine(ref string, int).
        m_dwLastError = 0;
        return strBuffer.ToString();
    }

    /// <summary>
    /// The <c>ReadStream</c> method reads up to the specified number of bytes of data
    /// from the server and returns that information as a stream of bytes. This
    /// method should be used with extreme care in an attempt to transmit
    /// mail or read news post by period delimiters.
    /// </summary>
    /// <param name="buffer">The array of bytes that the data should be read into</param>
    /// <param name="length">The maximum number of bytes to read into the array</param>
    /// <param name="marker">The array of bytes to be used a marker to determine where to stop reading data</param>
    /// <param name="options">Options used when reading the data stream</param>

    public bool ReadStream(byte[] buffer, ref int length, byte[] marker, SocketStream options)
    {
        uint dwOptions = inetStreamRead;

        // The length must be 1 to buffer.Length, and the library writes the bytes actually read
        // back into it.
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return false;
        }

        if (options == SocketStream.streamConvert)
            dwOptions |= inetStreamConvert;

        if (length > buffer.Length)
            length = buffer.Length;

        // marker.Length is read here, so a null marker throws before the native call.
        int nResult = InetReadStream(m_hSocket, buffer, ref length, dwOptions, marker, (uint)marker.Length, 0);
        if (nResult == 0) {
            Error();
            return false;
        }

        return true;
    }

    // Overloaded, used for no streaming options.
    public bool ReadStream(byte[] buffer, ref int length, byte[] marker)
    {
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return false;
        }

        if (length > buffer.Length)
            length = buffer.Length;

        int nResult = InetReadStream(m_hSocket, buffer, ref length, inetStreamRead, marker, (uint)marker.Length, 0);
        if (nResult == 0) {
            Error();
            return false;
        }

        return true;
    }

    // Overloaded, used for dynamic count allocation.
    public bool ReadStream(byte[] buffer, ref int length)
    {
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return false;
        }

        if (length > buffer.Length)
            length = buffer.Length;

        // A zero pointer and zero size mean no end marker, so reading continues until the stream
        // ends.
        int nResult = InetReadStream(m_hSocket, buffer, ref length, inetStreamRead, IntPtr.Zero, 0, 0);
        if (nResult == 0) {
            Error();
            return false;
        }

        return true;
    }

    /// <summary>
    /// The <c>ReadStream</c> method is used to read streaming binary or text data from
    /// the remote host as a string. Unlike the <c>Read</c> method, the contents
    /// of the data stream are not modified and data transfer will not return
    /// until all the data has been read. This means that it is possible for
    /// an application to appear to stop responding until the data can be read
    /// from the socket.
    /// </summary>
    /// <param name="buffer">The string that is to contain the data read from the server</param>
    /// <param name="length">The number of bytes of data read from the socket</param>
    /// <param name="marker">The string that marks the end of the data stream</param>
    /// <param name="convertText">Specifies if line breaks in the stream should be converted to CR-LF</param>

    public bool ReadStream(ref string buffer, ref int length, string marker, Boolean convertText)
    {
        IntPtr hgblBuffer = IntPtr.Zero;
        int nBufferSize = 0;
        uint dwOptions = inetStreamHGlobal;
        // The outputs are cleared first, so they are empty on every error path.
        buffer = String.Empty;
        length = 0;

        // If the convert text flag is specifed, then translate
        // line breaks in the stream from LF to CR-LF.
        if (convertText)
            dwOptions |= inetStreamConvert;

        // Get the encoding for the current code page and convert the string
        Encoding encoding = Encoding.GetEncoding(m_nCodePage);
        // The marker is encoded with the CodePage setting. The returned data is decoded as UTF-8
        // below.
        byte[] temp = encoding.GetBytes(marker);

        // The library allocates the result as a global memory handle and returns it in hgblBuffer,
        // with its size in nBufferSize.
        int nResult = InetReadStream(m_hSocket, ref hgblBuffer, ref nBufferSize, dwOptions, temp, (uint)temp.Length, 0);
        if (nResult == 0) {
            Error();
            return false;
        }

        // Obtain a pointer to the handle's memory block. The buffer
        // is guaranteed to be NULL-terminated; therefore if the length
        // is zero, there is no data to return
        if (hgblBuffer != IntPtr.Zero) {
            // The handle must be locked to get a readable pointer. Unlock and free follow in that
            // order, whether or not there was data.
            IntPtr hgblMemory = GlobalLock(hgblBuffer);
            if (nBufferSize > 0) {
                byte[] dataBuffer = new byte[nBufferSize];
                Marshal.Copy(hgblMemory, dataBuffer, 0, nBufferSize);
                // The length returned is the decoded character count, not the byte count. For
                // example, three UTF-8 bytes for one character give a length of 1.
                buffer = System.Text.Encoding.UTF8.GetString(dataBuffer);
                length = buffer.Length;
            }

            // Unlock and free the memory allocated for the data buffer
            GlobalUnlock(hgblBuffer);
            GlobalFree(hgblBuffer);
        }
        return true;
    }

    // Overloaded, no convert text flag.
    public bool ReadStream(ref string buffer, ref int length, string marker)
    {
        return ReadStream(ref buffer, ref length, marker, false);
    }

    /// <summary>
    /// The <c>ReadStream</c> method is used to read streaming string data from
    /// the server and return its value as a string. Unlike the <c>Read</c>
    /// method, the stream content is not modified and data transfer will not
    /// return until all the data has been read. This means that it is possible
    /// for an application to appear to stop responding until the data can be
    /// read from the socket.
    /// </summary>
    /// <param name="buffer">The string to contain the data read from the server.</param>
    /// <param name="length">An integer value which contains the amount of data actually read from the socket.</param>
    /// <param name="convertText">
    /// Specifies whether line breaks should be converted to the local CR-LF style.
    /// </param>

    public bool ReadStream(ref string buffer, ref int length, Boolean convertText)
    {
        IntPtr hgblBuffer = IntPtr.Zero;
        int nBufferSize = 0;
        uint dwOptions = inetStreamHGlobal;

        buffer = String.Empty;
        length = 0;

        // If the convert text flag is specifed, then translate
        // line breaks in the stream from LF to CR-LF.
        if (convertText)
            dwOptions |= inetStreamConvert;

        // A zero pointer and zero size mean no end marker, so reading continues until the
        // connection closes.
        int nResult = InetReadStream(m_hSocket, ref hgblBuffer, ref nBufferSize, dwOptions, IntPtr.Zero, 0, 0);
        if (nResult == 0) {
            Error();
            return false;
        }

        // Obtain a pointer to the handle's memory block. The buffer
        // is guaranteed to be NULL-terminated; therefore if the length
        // is zero, there is no data to return
        if (hgblBuffer != IntPtr.Zero) {
            // The memory is locked, copied, then unlocked and freed, and the handle is owned by
            // this method once returned.
            IntPtr hgblMemory = GlobalLock(hgblBuffer);
            if (nBufferSize > 0) {
                byte[] dataBuffer = new byte[nBufferSize];
                Marshal.Copy(hgblMemory, dataBuffer, 0, nBufferSize);
                buffer = System.Text.Encoding.UTF8.GetString(dataBuffer);
                length = buffer.Length;
            }

            // Unlock and free the memory allocated for the data buffer
            GlobalUnlock(hgblBuffer);
            GlobalFree(hgblBuffer);
        }
        return true;
    }

    // Overloaded, not length or content conversion.
    public bool ReadStream(ref string buffer, ref int length)
    {
        return ReadStream(ref buffer, ref length, false);
    }

    // Overloaded, no length.
    public bool ReadStream(ref string buffer, Boolean convertText)
    {
        int nBufferSize = 0;
        return ReadStream(ref buffer, ref nBufferSize, convertText);
    }

    // Overloaded, no length or no content conversion.
    public bool ReadStream(ref string buffer)
    {
        int nBufferSize = 0;
        return ReadStream(ref buffer, ref nBufferSize, false);
    }

    /// <summary>
    /// The <c>Reject</c> method closes a connection to a client in response to the
    /// <c>OnAccept</c> event. When an <c>OnAccept</c> event is fired, the client 
    /// specified by the server is obtained and a task is queued. If for some
    /// reason the server does not wish to accept the connection, this method 
    /// may be called to terminate the connection without actually accepting it.
    /// </summary>

    public bool Reject()
    {
        // A zero result here signals failure.
        if (InetReject(m_hSocket) == 0) {
            Error();
            return false;
        }
        return true;
    }

    /// <summary>
    /// The <c>Reset</c> method reinitializes the state of the property member variables
    /// back to their initial default values.
    /// </summary>

    public void Reset()
    {
        Reset(Assembly.GetCallingAssembly());
    }

    private void Reset(Assembly assembly)
    {
        // The socket is closed but the message window is left in place.
        if (m_hSocket != (IntPtr)invalidSocket) {
            InetAttachThread(m_hSocket, 0);
            InetDisconnect(m_hSocket);
        }
        if (m_bTrace)
            InetDisableTrace();

        // Fields return to the same defaults as their declarations, except that the library stays
        // initialized.
        m_hSocket = new IntPtr(invalidSocket);
        m_nAdapterCount = 0;
        m_nAddressFamily = inetAddressNone;
        m_bAutoResolve = false;
        m_nBacklog = defBacklog;
        m_bBlocking = true;
        m_bBroadcast = false;
        m_nByteOrder = (int)SocketByteOrder.byteOrderNative;
        m_strCertName = String.Empty;
        m_strCertPassword = String.Empty;
        m_strCertStore = String.Empty;
        m_strCertUser = String.Empty;
        m_nCodePage = 0;
        m_bConnected = false;
        m_strHostAddress = String.Empty;
        m_nHostAliases = -1;
        m_strHostFile = String.Empty;
        m_strHostName = String.Empty;
        m_bInLine = false;
        m_bKeepAlive = false;
        m_dwLastError = 0;
        m_strLastError = String.Empty;
        m_nLinger = 0;
        m_strLocalAddress = String.Empty;
        m_nLocalPort = 0;
        m_bNoDelay = false;
        m_dwOptions = inetOptionNone;
        m_dwProtocol = inetProtocolTcp;
        m_nRemotePort = 0;
        m_bReservedPort = false;
        m_bReuseAddress = true;
        m_bRoute = true;
        m_bSecure = false;
        m_dwSecureProtocol = 0;
        m_bThrowError = false;
        m_nTimeout = defTimeout;
        m_bTrace = false;
        m_strTraceFile = String.Empty;
        m_dwTraceFlags = 0;
        m_bUrgent = false;
        m_eventHandler = null;
        m_securityInfo = new SecurityInfo();
        m_threadModel = ThreadingModel.modelSingleThread;

        // Query the assembly for the ThreadModelAttribute to see if one is defined
        ThreadModelAttribute model = (ThreadModelAttribute)
            Attribute.GetCustomAttribute(assembly, typeof(ThreadModelAttribute));

        if (model != null)
            m_threadModel = (ThreadingModel)model.ThreadModel;

        // If the new instance is to be free-threaded, adjust the internal thread options
        if (m_threadModel == ThreadingModel.modelFreeThread)
            m_dwOptions |= (uint)SocketOptions.optionFreeThread;
    }

    /// <summary>
    /// The <c>Resolve</c> method is used to obtain the IP address of the specified host 
    /// name. If the host name is valid and the host can be located, the method will 
    /// return the numeric IP address of the host in string form, such as "127.0.0.1". 
    /// If the host name cannot be resolved, the method will return failure and 
    /// <c>LastError</c> property will return the detailed error code.
    /// </summary>
    /// <param name="hostName">Host name or IP address</param>
    /// <param name="hostAddress">A reference to a string value which will contain the resolved address</param>

    public bool Resolve(string hostName, ref string hostAddress)
    {
        InternetAddress ipAddress = new InternetAddress();

        // A null host name is refused before the library is asked.
        if (hostName == null)
            throw new ArgumentNullException("hostName");

        // The address family follows AddressFamily, so 0 lets the library choose.
        if (InetGetHostAddress(hostName, m_nAddressFamily, ref ipAddress) == inetError) {
            hostAddress = String.Empty;
            Error();
            return false;
        }

        StringBuilder strAddress = new StringBuilder(maxHostAddress);
        InetFormatAddress(ref ipAddress, strAddress, maxHostAddress);
        hostAddress = strAddress.ToString();
        return true;
    }

    /// <summary>
    /// The <c>Shutdown</c> method disables sends or receives on a socket.
    /// </summary>
    /// <param name="options">Specifies the action that should be performed.</param>

    public bool Shutdown(ShutdownOptions options)
    {
        if (InetShutdown(m_hSocket, (uint)options) == inetError) {
            Error();
            return false;
        }
        return true;
    }

    // Overloaded, used for InetShutdownWrite;
    public bool Shutdown()
    {
        // The parameterless form disables sends only, leaving receives open.
        return Shutdown(ShutdownOptions.shutdownWrite);
    }

    /// <summary>
    /// The <c>StoreStream</c> method stores streaming binary or text data in the specified
    /// file. Unlike the <c>Read</c> method, the contents of the data stream are not
    /// modified and data transfer will not return until all the data has been
    /// read. This means that it is possible for an application to appear to
    /// stop responding until the data can be read from the socket.
    /// </summary>
    /// <param name="fileName">Name of the file to store the data in.</param>
    /// <param name="length">
    /// Specifies the number of bytes to store in the file. If this is zero, the
    /// entire data stream will be stored in the file. If an application knows
    /// that a specific length of data should be returned (for example, when
    /// downloading a file), it is faster and more efficient to specify this value.
    /// </param>
    /// <param name="offset">
    /// The number of bytes from the beginning of the file that should be skipped
    /// before saving the data. If there is data in the existing file before the
    /// offset, it will be retained and any new data will be written after it.
    /// If offset is zero, any data that already exists in the file will be overwritten.
    /// </param>
    /// <param name="options">Socket streaming options</param>

    public bool StoreStream(string fileName, ref int length, int offset, SocketStream options)
    {
        uint dwCopied = 0;
        uint dwOptions = 0;
        uint dwError = 0;
        int nResult = 0;

        if (options == SocketStream.streamConvert)
            dwOptions |= inetStreamConvert;

        // A length of zero asks the library to store the whole stream. dwCopied is written back to
        // length whatever the result.
        nResult = InetStoreStream(m_hSocket, fileName, (uint)length, ref dwCopied, (uint)offset, dwOptions);
        if (nResult == 0)
            dwError = InetGetLastError();
        length = (int)dwCopied;

        if (dwError != 0) {
            // This one code is recorded in LastError without firing an event or throwing, and the
            // call still reports success with the bytes copied.
            if (dwError == 2147758048) {
                Error(dwError, false, false);
                return true;
            }
            Error(dwError);
            return false;
        }

        return true;
    }

    // Overloaded, for no data conversion.
    public bool StoreStream(string fileName, ref int length, int offset, Boolean convertText)
    {
        SocketStream options = SocketStream.streamDefault;
        if (convertText)
            options = SocketStream.streamConvert;

        return StoreStream(fileName, ref length, offset, options);
    }

    // Overloaded, for no data conversion or offset.
    public bool StoreStream(string fileName, ref int length, Boolean convertText)
    {
        SocketStream options = SocketStream.streamDefault;
        if (convertText)
            options = SocketStream.streamConvert;

        return StoreStream(fileName, ref length, 0, options);
    }

    // Overloaded, for all entire data copied.
    public bool StoreStream(string fileName, ref int length)
    {
        return StoreStream(fileName, ref length, 0, SocketStream.streamDefault);
    }

    // Overloaded, for no length, offset or data conversion.
    public bool StoreStream(string fileName)
    {
        int nLength = 0;
        return StoreStream(fileName, ref nLength, 0, SocketStream.streamDefault);
    }

    /// <summary>
    /// The <c>Uninitialize</c> method unloads the embedded socket library.
    /// </summary>

    public void Uninitialize()
    {
        // Closes the socket, window and trace before unloading the library, in the same order as
        // Dispose.
        if (m_bInitialized) {
            if (m_hSocket != (IntPtr)invalidSocket) {
                InetAttachThread(m_hSocket, 0);
                InetDisconnect(m_hSocket);
                m_hSocket = new IntPtr(invalidSocket);
                m_bConnected = false;
            }

            if (m_hWnd != (IntPtr)invalidWindow) {
                DestroyMessageWindow(m_hWnd);
                m_hWnd = new IntPtr(invalidWindow);
            }

            if (m_bTrace) {
                InetDisableTrace();
                m_bTrace = false;
            }

            InetUninitializeClass();
            m_bInitialized = false;
        }
        // Reset runs even when the library was not initialized, so the properties always return to
        // defaults.
        Reset(Assembly.GetCallingAssembly());
    }

    /// <summary>
    /// The <c>Write</c> method is used to transmit a stream of bytes to the remote host.
    /// An error will occur if data is written while the client is not connected. 
    /// Note that a null byte (Chr(0)) will terminate the data stream and cause the 
    /// data transfer to stop. With ValnoVan, passing a null byte to the <c>Write</c>
    /// method is valid and the byte will be passed on to the remote host. However,
    /// this is the intended behavior and may cause unexpected results if the
    /// programmer does not take this into consideration. For example, never use a
    /// string buffer when writing a null byte, since the <c>Write</c> method will
    /// treat the byte as the end of the data stream and stop. To send a null byte to 
    /// the remote host, an explicit byte array of at least one byte in length (which
    /// is set to zero) should be used.
    /// </summary>
    /// <param name="buffer">The array of bytes to be written to the server</param>
    /// <param name="length">The number of bytes to write</param>

    public int Write(byte[] buffer, int length)
    {
        // The length must be 1 to buffer.Length. Writing zero bytes is rejected before reaching
        // the library.
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return inetError;
        }

        // Returns the bytes actually sent, which can be fewer than length.
        int nResult = InetWrite(m_hSocket, buffer, length);
        if (nResult == inetError)
            Error();
        return nResult;
    }

    // Overloaded, used entire byte array.
    public int Write(byte[] buffer)
    {
        return Write(buffer, buffer.Length);
    }

    /// <summary>
    /// The <c>Write</c> method is used to send a specific number of bytes to the remote
    /// host. If less than the total number of bytes specified as an argument to
    /// this method are sent, the method will return an error. An error will
    /// occur if data is written while the client is not connected.
    /// </summary>
    /// <param name="buffer">A string buffer that will contain the data to be written.</param>
    /// <param name="length">The maximum number of characters to write.</param>

    public int Write(string buffer, int length)
    {
        // Validate the parameters specified by the caller
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return inetError;
        }

        // Get the encoding for the current code page
        Encoding encoding = Encoding.GetEncoding(m_nCodePage);

        // Determine how many bytes are needed for the byte buffer
        byte[] temp = new byte[encoding.GetByteCount(buffer)];

        // Convert the buffer from a string into a byte sequence; this is required even when
        // using the UTF-8 encoding. Returns the total number of bytes copied into the byte
        // array. This may be smaller than the original number of bytes.
        int nBytes = encoding.GetBytes(buffer, 0, length, temp, 0);

        // Send the string as a stream of bytes to the remote host
        int nResult = InetWrite(m_hSocket, temp, nBytes);
        if (nResult == inetError)
            Error();

        return nResult;
    }

    // Overloaded, used entire string buffer.
    public int Write(string buffer)
    {
        return Write(buffer, buffer.Length);
    }

    /// <summary>
    /// The <c>WriteLine</c> method sends the specified buffer to the server and appends
    /// a carriage-return and/or line-feed character at the end of the buffer.
    /// A carriage-return and line-feed is not sent if the buffer already ends
    /// with one of those characters. An error occurs if the client is not connected.
    /// </summary>
    /// <param name="buffer">A string buffer that will contain the data to be written.</param>
    /// <param name="length">The maximum number of characters to write.</param>

    public bool WriteLine(string buffer, ref int length)
    {
        // A negative length or one past the end of the string means the whole string.
        if ((length < 0) || (length > buffer.Length))
            length = buffer.Length;

        // The library writes the number of characters sent back into length.
        if (InetWriteLine(m_hSocket, buffer, ref length) == 0) {
            Error();
            return false;
        }

        return true;
    }

    // Overloaded, used whole string buffer.
    public bool WriteLine(string buffer)
    {
        int nLength = buffer.Length;
        return WriteLine(buffer, ref nLength);
    }
    
    // Overloaded, sent a standard blank line.
    public bool WriteLine()
    {
        string strLine = String.Empty;
        int nLength = 0;
        // An empty buffer with a length of 0 sends only the line terminator.
        return WriteLine(strLine, ref nLength);
    }

    /// <summary>
    /// The <c>WriteStream</c> method sends a buffer of data as a binary stream. One or
    /// more calls must be made to this method until the entire data stream is
    /// written to the socket. An error occurs if the client is not connected.
    /// </summary>
    /// <param name="buffer">The array of bytes to be written to the server</param>
    /// <param name="length">The number of bytes to write</param>

    public bool WriteStream(byte[] buffer, ref int length)
    {
        // Passes inetStreamMemory, so the buffer is treated as in-memory data. The library writes
        // the number of bytes sent back into length.
        uint dwLength = (uint)length;

        if (InetWriteStream(m_hSocket, buffer, ref dwLength, inetStreamMemory) == 0) {
            Error();
            return false;
        }

        length = (int)dwLength;
        return true;
    }

    /// <summary>
    /// The <c>WriteStream</c> method sends a string of data as a binary stream.
    /// One or more calls must be made to this method until the entire data 
    /// stream is transmitted. An error occurs if the client is not connected.
    /// </summary>
    /// <param name="buffer">The string that contains the data to be sent.</param>
    /// <param name="length">
    /// The number of bytes to write. If a value of zero is specified, the
    /// data in the string buffer will be transmitted until a null byte
    /// terminator is encountered.
    /// </param>

    public bool WriteStream(string buffer, ref int length)
    {
        // Get the encoding for the current code page
        Encoding encoding = Encoding.GetEncoding(m_nCodePage);

        // Determine how many bytes are needed for the byte buffer
        byte[] temp = new byte[encoding.GetByteCount(buffer)];

        // Convert the buffer from a string into a byte sequence; this is required even when
        // using the UTF-8 encoding. Returns the total number of bytes copied into the byte
        // array. This may be smaller than the original number of bytes.
        uint nBytes = (uint)encoding.GetBytes(buffer, 0, length, temp, 0);

        // Send the string as a stream of bytes to the remote host
        if (InetWriteStream(m_hSocket, temp, ref nBytes, inetStreamMemory) == 0) {
            Error();
            return false;
        }

        // Reports the bytes sent, which can differ from the characters passed in when the code
        // page uses multi-byte characters.
        length = (int)nBytes;
        return true;
    }

    /// <summary>
    /// The <c>WriteTo</c> method is used to send a datagram to a specific host.
    /// </summary>
    /// <param name="buffer">The array of bytes that contains the data to be written.</param>
    /// <param name="length">The maximum number of bytes to send.</param>
    /// <param name="hostAddress">Address of the remote host</param>
    /// <param name="hostPort">Port number of the remote host</param>

    public int WriteTo(byte[] buffer, int length, string hostAddress, int hostPort)
    {
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return inetError;
        }

        // A missing destination is rejected before any address lookup.
        if (hostAddress == null || hostAddress.Length == 0) {
            Error(2147757797);
            return inetError;
        }

        InternetAddress ipAddress = new InternetAddress();
        // Accepts a numeric address or a host name. Failure uses the same error as a missing
        // address.
        if (InetGetAddress(hostAddress, m_nAddressFamily, ref ipAddress) == inetError) {
            Error(2147757797);
            return inetError;
        }

        // The port is cast to uint unchecked, so a negative port reaches the library as a large
        // value.
        int nResult = InetWriteEx(m_hSocket, buffer, length, 0, ref ipAddress, (uint)hostPort);
        if (nResult == inetError)
            Error();
        return nResult;
    }

    // Overloaded, used entire string buffer.
    public int WriteTo(byte[] buffer, string hostAddress, int hostPort)
    {
        return WriteTo(buffer, buffer.Length, hostAddress, hostPort);
    }

    /// <summary>
    /// The <c>WriteTo</c> method is used to send a datagram to a specific host.
    /// </summary>
    /// <param name="buffer">A string buffer that will contain the data to be written.</param>
    /// <param name="length">The maximum number of characters to write.</param>
    /// <param name="hostAddress">Address of the remote host</param>
    /// <param name="hostPort">Port number of the remote host</param>

    public int WriteTo(string buffer, int length, string hostAddress, int hostPort)
    {
        // The length counts characters and must be 1 to buffer.Length.
        if ((length < 1) || (length > buffer.Length)) {
            Error(2147755806);
            return inetError;
        }

        if (hostAddress == null || hostAddress.Length == 0) {
            Error(2147757797);
            return inetError;
        }

        InternetAddress ipAddress = new InternetAddress();
        if (InetGetAddress(hostAddress, m_nAddressFamily, ref ipAddress) == inetError) {
            Error(2147757797);
            return inetError;
        }

        // Get the encoding for the current code page
        Encoding encoding = Encoding.GetEncoding(m_nCodePage);

        // Determine how many bytes are needed for the byte buffer
        byte[] temp = new byte[encoding.GetByteCount(buffer)];

        // Convert the buffer from a string into a byte sequence; this is required even when
        // using the UTF-8 encoding. Returns the total number of bytes copied into the byte
        // array. This may be smaller than the original number of bytes.
        int nBytes = encoding.GetBytes(buffer, 0, length, temp, 0);

        // Sends only the encoded bytes for the first length characters, not the whole temp array.
        int nResult = InetWriteEx(m_hSocket, temp, nBytes, 0, ref ipAddress, (uint)hostPort);
        if (nResult == inetError)
            Error();
        return nResult;
    }

    // Overloaded, used entire string buffer.
    public int WriteTo(string buffer, string hostAddress, int hostPort)
    {
        return WriteTo(buffer, buffer.Length, hostAddress, hostPort);
    }
    };
}
