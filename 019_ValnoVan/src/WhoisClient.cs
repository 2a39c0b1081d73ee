using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;
using System.Reflection;

namespace ValnoVan
{

    /// <summary>
    /// The <b>WhoisClient</b> class implements the standard Internet protocol for client requests
    /// to a Whois service, designed to provide contact information for a person or organization
    /// associated with domain name registration. 
    /// </summary>
    public class WhoisClient : IDisposable
    {

        /// <exclude/>
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        public const int whoisPortDefault = 43;

        /// <exclude/>
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        public const int whoisTimeout = 20;

        /// <summary>
        /// Initializes a new instance of the WhoisClient class.
        /// </summary>
        public WhoisClient()
        {
            m_hClient = InvalidClient;
            m_hWnd = IntPtr.Zero;
            m_bInitialized = false;

            // A license key specified by an assembly attribute is validated and used
            // to initialize the library when the object is created
            Assembly assembly = Assembly.GetCallingAssembly();
            // GetCallingAssembly returns the assembly whose code runs the constructor, and the
            // license and thread-model attributes are read from that assembly.
            RuntimeLicenseAttribute runtimeAttr = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute( assembly, typeof( RuntimeLicenseAttribute ) );

            string licenseKey = String.Empty;
            if ( runtimeAttr != null )
            {
                licenseKey = runtimeAttr.LicenseKey;
                if ( licenseKey.Length > 0 )
                {
                    uint dwOptions = 0;
                    uint dwExpires = 0;
                    // An invalid attribute key makes the constructor throw through RaiseError,
                    // regardless of ThrowError.
                    if ( ValidateLicense( licenseKey, ref dwOptions, ref dwExpires ) == 0 )
                        RaiseError( ErrorBase | (uint)ErrorCode.InvalidLicense );
                }
            }

            // This runs with an empty key when no attribute is present. A failure is not reported
            // here; it leaves IsInitialized false so Initialize can retry.
            if ( WhoisInitializeClass( licenseKey, 0 ) != 0 )
                m_bInitialized = true;

            ThreadModelAttribute threadAttr = (ThreadModelAttribute)Attribute.GetCustomAttribute( assembly, typeof( ThreadModelAttribute ) );
            if ( threadAttr != null )
                m_threadModel = (ThreadingModel)threadAttr.ThreadModel;

            // whoisOptionFreeThread is the same bit (0x00080000) as WhoisOptions.FreeThread.
            if ( m_threadModel == ThreadingModel.FreeThread )
                m_dwOptions |= whoisOptionFreeThread;
        }

        /// <summary>
        /// Determines if auto-resolve (DNS) services are used when an IP address is assigned or returned.
        /// </summary>
        /// <remarks>
        /// When the AutoResolve property is enabled, setting the HostAddress property to an IP
        /// address will result in the HostName property being assigned the resolved domain name for that address.
        /// Whenever the HostAddress property is queried, it may return a different IP address than the
        /// original that was set. When enabled, the client will automatically use domain name resolution services to determine
        /// it's IP address. This means that initially setting the HostAddress property to "0.0.0.0" could result in 
        /// the HostAddress property returning original IP address of the server that responded to the request.
        /// </remarks>
        public bool AutoResolve
        {
            get { return m_bAutoResolve; }
            set { m_bAutoResolve = value; }
        }

        /// <summary>
        /// Determines if a client session will block until an operation completes.
        /// </summary>
        /// <remarks>
        /// Blocking refers to whether or not an operation must complete, fail or timeout before control
        /// is returned to the application. When a client session is not blocking and an operation takes
        /// a long period of time to complete, the control will be returned back to the caller before the 
        /// operation completes, but the operation will be performed in background.  The calling process must 
        /// determine when the operation has completed.
        /// 
        /// If an application is using multiple client sessions, this property should be changed immediately 
        /// after the initial information is provided in the call to the <see cref="Connect()"/> method. Incorrect
        /// use of this property with multiple sessions can produce unpredictable results.
        /// </remarks>
        public bool Blocking
        {
            get { return m_bBlocking; }
            set
            {
                // Without a session only the flag is stored, and Connect applies it when it
                // creates the session.
                if ( m_hClient != InvalidClient )
                {
                    IntPtr hEventWnd = IntPtr.Zero;
                    uint dwEventMsg = 0;

                    if ( value == false )
                    {
                        // The message window is created once and reused. If creation fails, the
                        // setter returns and m_bBlocking keeps its previous value.
                        if ( m_hWnd == IntPtr.Zero )
                        {
                            if ( (m_hWnd = CreateMessageWindow()) == IntPtr.Zero )
                                return; 
                        }
                        hEventWnd = m_hWnd;
                        dwEventMsg = eventMessage;
                    }

                    // A non-zero window means non-blocking mode, so events are routed to the
                    // window. A zero window means blocking mode, and event delivery is turned off.
                    if ( hEventWnd != IntPtr.Zero )
                    {
                        if ( WhoisEnableEvents( m_hClient, hEventWnd, dwEventMsg ) == ErrorStatus )
                        {
                            // RaiseError throws whenever a code is recorded, whatever ThrowError
                            // says. The return is reached only when the library reports no code,
                            // and then m_bBlocking is left unchanged.
                            RaiseError();
                            return;
                        }
                    }
                    else if ( WhoisDisableEvents( m_hClient ) == ErrorStatus )
                    {
                        RaiseError();
                        return;
                    }
                }
                m_bBlocking = value; 
            }
        }

        /// <summary>
        /// Returns the runtime session handle.
        /// </summary>
        /// <value>An integer value which is greater than or equal to zero.</value>
        /// <remarks>
        /// If the session handle is invalid, this property will return a value 
        /// of -1.
        /// </remarks>
        public int Handle
        {
            // InvalidClient converts to -1 here.
            get { return (int)m_hClient; }
        }

        /// <summary>
        /// Gets or sets the IP address for the remote host.
        /// </summary>
        /// <value>A string value representing an IP address.</value>
        /// <remarks>
        /// This property is not valid until after either the <see cref="Connect()"/> or <see cref="Connect(string, int)"/> 
        /// methods have been called. If a program has changed the <see cref="HostName "/>
        /// property and wants to use the IP address of the specified system, it must either
        /// explicitly call the <see cref="Connect()"/> method, or the <see cref="AutoResolve "/> property 
        /// must be set to true.
        /// </remarks>
        public string HostAddress
        {
            get 
            {
                // The address is resolved lazily from the host name, only when none is cached and
                // a session exists. Once cached, it is kept until HostName or HostAddress is set
                // again or Reset runs.
                if ( m_strHostAddress.Length == 0 && m_hClient != InvalidClient )
                {
                    InternetAddress ipAddress = new InternetAddress();
                    int nAddressFamily = 0;

                    // The PreferIPv6 bit (0x00040000) has no WhoisOptions member. It reaches
                    // m_dwOptions only as a cast value assigned to Options or passed to Connect.
                    if ( (m_dwOptions & whoisOptionPreferIPv6) != 0 )
                        nAddressFamily = AddressIPv6;

                    // If the lookup fails, the address stays empty and no error is raised.
                    if ( WhoisGetHostAddress( m_strHostName, nAddressFamily, ref ipAddress ) != ErrorStatus )
                    {
                        // Each StringBuilder capacity matches the length passed to the library,
                        // because the library is told it may write that many characters. Keep each
                        // pair equal.
                        StringBuilder lpszAddress = new StringBuilder( MaxHostAddress );
                        WhoisFormatAddress( ref ipAddress, lpszAddress, MaxHostAddress );
                        m_strHostAddress = lpszAddress.ToString();
                    }
                }

                return m_strHostAddress;
            }

            set
            {
                // The value must not be null, because Trim would throw NullReferenceException.
                string strAddress = value.Trim();

                // Clearing the address leaves HostName untouched.
                if ( strAddress.Length == 0 )
                {
                    m_strHostAddress = strAddress;
                    return;
                }

                InternetAddress ipAddress = new InternetAddress();
                int nAddressFamily = 0;

                if ( (m_dwOptions & whoisOptionPreferIPv6) != 0 )
                    nAddressFamily = AddressIPv6;

                // An unparsable address throws through RaiseError, and both fields keep their
                // previous values.
                if ( WhoisGetAddress( strAddress, nAddressFamily, ref ipAddress ) == ErrorStatus )
                {
                    RaiseError();
                    return;
                }

                // The stored text is the library's formatted form, so reading it back can differ
                // in spelling from what was assigned.
                StringBuilder lpszAddress = new StringBuilder( MaxHostAddress );
                WhoisFormatAddress( ref ipAddress, lpszAddress, MaxHostAddress );
                m_strHostAddress = lpszAddress.ToString();
                // Assigning an address drops the host name. A reverse lookup restores it only when
                // AutoResolve is on.
                m_strHostName = String.Empty;

                if ( m_bAutoResolve )
                {
                    StringBuilder lpszHostName = new StringBuilder( MaxHostName );
                    WhoisGetHostName( ref ipAddress, lpszHostName, MaxHostName );
                    m_strHostName = lpszHostName.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the domain host the client is connected to.
        /// </summary>
        /// <value>A string which specifies a domain name or IP address.</value>
        /// <remarks>
        /// This property is not valid until after either the <see cref="Connect()" /> or <see cref="Connect(string, int)" />
        /// methods have been called. If a program has changed the <see cref="HostAddress " />
        /// property and wants to use the host name of the specified system, it must either
        /// explicitly call the <see cref="Connect()" />, or the <see cref="AutoResolve " /> property must be 
        /// set to true.
        /// </remarks>
        public string HostName
        {
            get { return m_strHostName; }
            set
            {
                // The value must not be null, because Trim would throw NullReferenceException.
                // Surrounding whitespace is dropped.
                string strHostName = value.Trim();

                // Clearing the name leaves HostAddress untouched.
                if ( strHostName.Length == 0 )
                {
                    m_strHostName = strHostName;
                    return;
                }

                InternetAddress ipAddress = new InternetAddress();
                int nAddressFamily = 0;

                if ( (m_dwOptions & whoisOptionPreferIPv6) != 0 )
                    nAddressFamily = AddressIPv6;

                // WhoisGetAddress separates an address literal from a name. If it fails, the
                // string is kept as a host name, no error is raised, and the address is resolved
                // only when AutoResolve is on.
                if ( WhoisGetAddress( strHostName, nAddressFamily, ref ipAddress ) == ErrorStatus )
                {
                    m_strHostName = strHostName;
                    m_strHostAddress = String.Empty;

                    if ( m_bAutoResolve && WhoisGetHostAddress( m_strHostName, nAddressFamily, ref ipAddress ) != ErrorStatus )
                    {
                        StringBuilder lpszAddress = new StringBuilder( MaxHostAddress );
                        WhoisFormatAddress( ref ipAddress, lpszAddress, MaxHostAddress );
                        m_strHostAddress = lpszAddress.ToString();
                    }
                }
                else
                {
                    // The string parsed as an address, so it is handled exactly like an assignment
                    // to HostAddress. The address is stored in formatted form, and the name is
                    // cleared unless a reverse lookup fills it.
                    StringBuilder lpszAddress = new StringBuilder( MaxHostAddress );
                    WhoisFormatAddress( ref ipAddress, lpszAddress, MaxHostAddress );
                    m_strHostAddress = lpszAddress.ToString();
                    m_strHostName = String.Empty;

                    if ( m_bAutoResolve )
                    {
                        StringBuilder lpszHostName = new StringBuilder( MaxHostName );
                        WhoisGetHostName( ref ipAddress, lpszHostName, MaxHostName );
                        m_strHostName = lpszHostName.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Determines if the client is currently blocked
        /// </summary>
        /// <value>
        /// <b>true</b> if the client is waiting, otherwise <b>false</b>.
        /// </value>
        /// <remarks>
        /// Use the <see cref="Cancel "/> method to cancel the blocking operation.
        /// </remarks>
        public bool IsBlocked
        {
            // This asks the library whether an operation is in progress right now, which is
            // separate from the Blocking mode flag.
            get { return ( m_hClient != InvalidClient && WhoisIsBlocking( m_hClient ) != 0 ); }
        }

        /// <summary>
        /// Determines if the client is currently connected to an Whois service.
        /// </summary>
        /// <value>
        /// <b>true</b> if the client is connected, otherwise <b>false</b>.
        /// </value>
        public bool IsConnected
        {
            // This is a cached flag. Connect sets it in blocking mode and the connect event sets
            // it otherwise; Disconnect, Reset and Uninitialize clear it. It is not refreshed from
            // the library.
            get { return m_bConnected; }
        }

        /// <summary>
        /// Determines if the library has been successfully initialized
        /// </summary>
        /// <value>
        /// A <b>bool</b> value that specifies the current initialization state.
        /// </value>
        /// <remarks>
        /// The <b>IsInitialized</b> property indicates if the library has been successfully initialized. It is
        /// initially set to <b>false</b>. When the <see cref="Initialize()" /> method is called and the
        /// library has been initialized, it is then set to <b>true</b>. When the library is uninitialized by
        /// calling the <see cref="Uninitialize()" /> method, the property is once again set to <b>false</b>.
        /// </remarks>
        public bool IsInitialized
        {
            get { return m_bInitialized; }
        }

        /// <summary>
        /// Determines if there is data available to read on the client session.
        /// </summary>
        /// <value>
        /// <b>true</b> if there is data available to be read, otherwise <b>false</b>.
        /// </value>
        /// <remarks>
        /// This method is designed to be used with non-blocking clients, and will always
        /// return non-zero if the client is blocking.
        /// </remarks>
        public bool IsReadable
        {
            get 
            {
                if ( m_hClient != InvalidClient )
                {
                    uint nAvailable = 0;
                    // A timeout of 0 polls without waiting, and the byte count returned in
                    // nAvailable is discarded.
                    return ( WhoisIsReadable( m_hClient, 0, ref nAvailable ) != 0 );
                }
                return false;
            }
        }

        /// <summary>
        /// The keyword or string value to be searched.
        /// </summary>
        public string Keyword
        {
            get { return m_strKeyword; }
            set { m_strKeyword = value; }
        }

        /// <summary>
        /// Get the last error code for the current instance.
        /// </summary>
        /// <value>
        /// Returns an <b>ErrorCode</b> enumeration that specifies the last error that has occurred
        /// for the current instance of the client. 
        /// </value>
        public ErrorCode LastError
        {
            // Stored codes carry ErrorBase in the upper word, and masking with 0xFFFF yields the
            // enum value, e.g. 0x80042736 gives 10038.
            get { return (ErrorCode)(m_dwLastError & 0xFFFF); }
            set
            {
                // The value goes through the library and is read back, so m_dwLastError holds what
                // the library reports rather than the raw argument.
                WhoisSetLastError( (uint)value );
                m_dwLastError = WhoisGetLastError();
            }
        }

        /// <summary>
        /// Get the last error description for the current instance.
        /// </summary>
        /// <value>
        /// A string that specifies the last error that has occurred for the current
        /// instance of the client.
        /// </value>
        /// <remarks>
        /// The string returned by this property should be in English, and generally provides more
        /// detail than the string returned by the <b>OnError</b> event.
        /// </remarks>
        public string LastErrorString
        {
            get 
            {
                // The text is rebuilt on every read, and a code of 0 yields an empty string. When
                // the library has no text for a code, the masked number is shown instead, e.g.
                // "Unknown error 10038".
                if ( m_dwLastError == 0 )
                {
                    m_strLastError = String.Empty;
                }
                else
                {
                    StringBuilder lpszError = new StringBuilder( MaxErrorString );
                    if ( WhoisGetErrorString( m_dwLastError, lpszError, MaxErrorString ) > 0 )
                        m_strLastError = lpszError.ToString();
                    else
                        m_strLastError = String.Format( "Unknown error {0}", (m_dwLastError & 0xFFFF) );
                }
                return m_strLastError;
            }
        }

        /// <summary>
        /// Gets the local IP address bound to the current socket.
        /// </summary>
        /// <value>A string value representing an IP address.</value>
        /// <remarks>
        /// This property is not valid until after either the <see cref="Connect()" /> or <see cref="Connect(string, int)" />
        /// methods have been called. If the program has not bound the client session to a specific interface,
        /// it will typically return the address 0.0.0.0.
        /// </remarks>
        public string LocalAddress
        {
            get
            {
                InternetAddress ipAddress = new InternetAddress();
                int nLocalPort = 0;
                int nAddressFamily = 0;

                if ( (m_dwOptions & whoisOptionPreferIPv6) != 0 )
                    nAddressFamily = AddressIPv6;

                if ( WhoisGetLocalAddress( m_hClient, nAddressFamily, ref ipAddress, ref nLocalPort ) == ErrorStatus )
                    RaiseError();

                StringBuilder lpszAddress = new StringBuilder( MaxHostAddress );
                WhoisFormatAddress( ref ipAddress, lpszAddress, MaxHostAddress );
                return lpszAddress.ToString();
            }
        }

        /// <summary>
        /// Retrieve the name of the local host.
        /// </summary>
        /// <value>A string value representing a host name.</value>
        /// <remarks>
        /// This property is not valid until after either the <see cref="Connect()" /> or <see cref="Connect(string, int)" />
        /// methods have been called. This is the local host name, and not the 
        /// host name assigned to the socket which has been bound to an interface.
        /// </remarks>
        public string LocalName
        {
            get 
            { 
                StringBuilder lpszHostName = new StringBuilder( MaxHostName );
                if ( WhoisGetLocalName( lpszHostName, MaxHostName ) == ErrorStatus )
                    RaiseError();
                return lpszHostName.ToString();
            }
        }

        /// <summary>
        /// Retrieve the local port number that the client socket is bound.
        /// </summary>
        /// <value>An integer value representing the port number for the local host.</value>
        /// <remarks>
        /// This property is not valid until after either the <see cref="Connect()" /> or <see cref="Connect(string, int)" />
        /// methods have been called. This is the local port number, and not the 
        /// port number assigned to the socket when it is bound to an interface.
        /// </remarks>
        public int LocalPort
        {
            get
            {
                // Without a session the port is reported as 0, and no library call is made.
                int nLocalPort = 0;

                if ( m_hClient != InvalidClient )
                {
                    InternetAddress ipAddress = new InternetAddress();
                    int nAddressFamily = 0;

                    if ( (m_dwOptions & whoisOptionPreferIPv6) != 0 )
                        nAddressFamily = AddressIPv6;

                    if ( WhoisGetLocalAddress( m_hClient, nAddressFamily, ref ipAddress, ref nLocalPort ) == ErrorStatus )
                        RaiseError();
                }

                return nLocalPort;
            }
        }

        /// <summary>
        /// The connection options.
        /// </summary>
        public WhoisOptions Options
        {
            get
            {
                return (WhoisOptions)m_dwOptions;
            }

            set
            {
                // Every bit is replaced, including PreferIPv6. The thread model is then derived
                // from the FreeThread bit, so ThreadModel and Options agree.
                m_dwOptions = (uint)value;

                // Update the current threading model based on the updated
                // options value

                if ( ( m_dwOptions & (uint)WhoisOptions.FreeThread ) != 0 )
                    m_threadModel = ThreadingModel.FreeThread;
                else
                    m_threadModel = ThreadingModel.SingleThread;
            }
        }

        /// <summary>
        /// The remote port. Setting makes sense before client is connected and if we're blocking.
        /// </summary>
        /// <exception cref="WhoisClientException">
        /// An invalid port number is specified.
        /// </exception>
        /// <remarks>
        /// This method throws <see cref="ErrorCode.InvalidServicePort "/> if an invalid port number is specified.
        /// </remarks>
        public int RemotePort
        {
            get { return m_nRemotePort; }
            set
            { 
                // The port can change only while no session handle exists; otherwise the setter
                // throws AlreadyConnected.
                if ( m_hClient != InvalidClient )
                {
                    RaiseError( ErrorBase | (uint)ErrorCode.AlreadyConnected );
                    return;
                }

                // The valid range is 0 through 65535 (0xFFFF); anything outside it throws
                // InvalidServicePort.
                if ( value < 0 || value > 0xFFFF )
                {
                    RaiseError( ErrorBase | (uint)ErrorCode.InvalidServicePort );
                    return;
                }

                m_nRemotePort = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the remote service the client is connected to. 
        /// </summary>
        /// <value>
        /// A string which specifies the service name or port number.
        /// </value>
        /// <remarks>
        /// Us this property to retrieve the service name associated with the port 
        /// number that is used for the connection. It is usually set by the <see cref="Connect()" /> 
        /// or <see cref="Connect(string)" /> methods. If the port number does not 
        /// map to a known service, an empty string is returned.  If the service 
        /// identified by the name is not known by the local system, the 
        /// <see cref="ErrorCode.InvalidServiceName" /> error is thrown.
        /// </remarks>
        public string RemoteService
        {
            get
            {
                string strService = String.Empty;

                // Port 0, the unset default, is skipped and yields an empty string.
                if ( m_nRemotePort > 0 && m_nRemotePort < 65536 )
                {
                    StringBuilder lpszService = new StringBuilder( MaxServiceName );

                    WhoisGetServiceName( m_nRemotePort, lpszService, MaxServiceName );
                    strService = lpszService.ToString();
                }
                return strService;
            }

            set
            {
                // This setter accepts a service name and replaces the port whether or not a
                // session exists. An unknown name throws through RaiseError and leaves the port
                // unchanged.
                int nPortNumber = WhoisGetServicePort( value );
                if ( nPortNumber == ErrorStatus )
                {
                    RaiseError();
                    return;
                }

                m_nRemotePort = nPortNumber;
                return;
            }
        }

        /// <summary>
        /// Gets the current status of the Whois client.
        /// </summary>
        /// <value>
        /// Returns a <b>WhoisStatus</b> enumeration value. The following values 
        /// are valid:
        /// </value>
        /// <remarks>
        /// <table>
        /// <tr><th>Constant</th><th>Description</th></tr>
        /// <tr><td>statusUnused</td><td>The client handle is not in use.</td></tr>
        /// <tr><td>statusIdle</td><td>The client is idle and not connected.</td></tr>
        /// <tr><td>statusConnect</td><td>The client is establishing a connection.</td></tr>
        /// <tr><td>statusRead</td><td>The client is waiting to read data.</td></tr>
        /// <tr><td>statusWrite</td><td>The client is waiting to write data.</td></tr>
        /// <tr><td>statusDisconnect</td><td>The connection is being closed.</td></tr>
        /// </table>
        /// </remarks>
        public WhoisStatus Status
        {
            get
            {
                // Without a session the status is 0, which is Unused.
                int nStatus = 0;
                if ( m_hClient != InvalidClient )
                    nStatus = WhoisGetStatus( m_hClient );
                return (WhoisStatus)nStatus;
            }
        }

        /// <summary>
        /// Gets or sets the current client search options. 
        /// </summary>
        /// <value>
        /// Returns a <b>WhoisSearchType</b> enumeration value. 
        /// </value>
        public WhoisSearchType SearchType
        {
            get
            {
                return (WhoisSearchType)m_nSearchType;
            }

            set
            {
                m_nSearchType = (uint)value;
            }
        }

        /// <summary>
        /// Gets or sets the threading model used by the client. 
        /// </summary>
        /// <value>
        /// Returns a <b>ThreadingModel</b> enumeration value. 
        /// </value>
        /// <remarks>
        /// If the <b>ThreadModel</b> property is changed after client 
        /// session has been connected or initialized, the client must be 
        /// reopened and reinitialized before the change takes affect.
        /// </remarks>
        public ThreadingModel ThreadModel
        {
            get
            {
                return m_threadModel;
            }

            set
            {
                m_threadModel = value;

                // Any value other than SingleThread is normalized to FreeThread, so a cast value
                // of 2 becomes FreeThread. The FreeThread bit in m_dwOptions is then set or
                // cleared to match.
                if ( m_threadModel != ThreadingModel.SingleThread )
                    m_threadModel = ThreadingModel.FreeThread;

                switch( m_threadModel )
                {
                    case ThreadingModel.SingleThread:
                        m_dwOptions &= ~((uint)WhoisOptions.FreeThread);
                        break;

                    case ThreadingModel.FreeThread:
                        m_dwOptions |= (uint)WhoisOptions.FreeThread; 
                        break;
                }
            }
        }

        /// <summary>
        /// Determines if failed methods should throw exceptions or return.
        /// </summary>
        /// <value>A boolean value representing the exception behavior.</value>
        /// <remarks>
        /// Methods throw the <see cref="WhoisClientException"/> exception value 
        /// if <b>ThrowError</b> is true. The default value for this property is <b>false</b> and methods return to the caller.
        /// </remarks>
        public bool ThrowError
        {
            get { return m_bThrowError; }
            set { m_bThrowError = value; }
        }

        /// <summary>
        /// Gets or sets the number of seconds to wait for an Whois operation.
        /// </summary>
        /// <value>An integer value specifying the timeout period.</value>
        public int Timeout
        {
            get { return m_nTimeout; }
            set 
            {
                // On a live session the library must accept the value first. If it refuses,
                // RaiseError throws and the stored timeout is unchanged. Without a session the
                // value is stored as given and used by the next Connect. The unit is seconds.
                if ( m_hClient != InvalidClient )
                {
                    if ( WhoisSetTimeout( m_hClient, value ) == ErrorStatus ) 
                    {
                        RaiseError();
                        return;
                    }
                }
                m_nTimeout = value; 
            }
        }

        /// <summary>
        /// Determines if low-level function calls are monitored.
        /// </summary>
        /// <value>A boolean value which controls the trace logging.</value>
        public bool Trace
        {
            get
            {
                return m_bTrace;
            }
            set
            {
                // The flag is stored even before initialization, and Initialize starts tracing
                // later if it is still set.
                m_bTrace = value;
                if ( !m_bInitialized )
                    return;

                if ( m_bTrace )
                {
                    // If tracing cannot start, the flag falls back to false so that Trace reports
                    // the actual state.
                    if ( WhoisEnableTrace( m_strTraceFile, m_dwTraceFlags ) == 0 )
                        m_bTrace = false;
                }
                else
                {
                    WhoisDisableTrace();
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the file used for call tracing. 
        /// </summary>
        /// <value>A string value containing the trace file name.</value>
        public string TraceFile
        {
            get { return m_strTraceFile; }
            set 
            { 
                m_strTraceFile = value;
                if ( !m_bInitialized || !m_bTrace )
                    return;
     
                // If we're the application has already enabled call tracing, use
                // the new trace file and flags if specified
                WhoisDisableTrace();
                // If restarting with the new file fails, tracing stays off and Trace becomes
                // false.
                if ( WhoisEnableTrace( m_strTraceFile, m_dwTraceFlags ) == 0 )
                    m_bTrace = false;
            }
        }

        /// <summary>
        /// Gets or sets the options used during call tracing.
        /// </summary>
        /// <value>A Integer value which specifies the tracing flags.</value>
        public TraceOptions TraceFlags
        {
            get 
            { 
                return (TraceOptions)m_dwTraceFlags;
            }
            set 
            { 
                m_dwTraceFlags = (uint)value; 
                if ( !m_bInitialized || !m_bTrace )
                    return;

                // If we're the application has already enabled call tracing, use
                // the new trace file and flags if specified
                WhoisDisableTrace();
                // If restarting with the new flags fails, tracing stays off and Trace becomes
                // false.
                if ( WhoisEnableTrace( m_strTraceFile, m_dwTraceFlags ) == 0 )
                    m_bTrace = false;
            }
        }

        /// <summary>
        /// Retrieve the current version of the library.
        /// </summary>
        /// <value>A string value representing the library version.</value>
        public string Version
        {
            get
            {
                // The version is cached after the first successful read. A failed read leaves it
                // empty, so the next read tries again.
                if ( m_strVersion.Length == 0 )
                {
                    StringBuilder lpszVersion = new StringBuilder( MaxVersionString );

                    if ( WhoisGetVersionString( lpszVersion, MaxVersionString ) > 0 )
                        m_strVersion = lpszVersion.ToString();
                }
                return m_strVersion;
            }
        }

        /// <summary>
        /// The <b>OnCancel</b> event is generated when a blocking operation is cancelled.
        /// </summary>
        public event EventHandler OnCancel;

        /// <summary>
        /// The <b>OnConnect</b> event is generated when a connection has been established
        /// with a remote host. By default, this event is not handled.
        /// </summary>  
        public event EventHandler OnConnect;

        /// <summary>
        /// The <b>OnDisconnect</b> event is generated when the client handle is disconnected
        /// from a remote host. By default, this event is not handled.
        /// </summary>  
        public event EventHandler OnDisconnect;

        /// <summary>
        /// The <b>OnError</b> event is generated when a network error occurs. 
        /// </summary>  
        public event OnErrorEventHandler OnError;

        /// <summary>
        /// The <b>OnRead</b> event is generated when a read operation is performed for
        /// a receive buffer that has previously been set up by the client.
        /// </summary>  
        public event EventHandler OnRead;

        /// <summary>
        /// The <b>OnTimeout</b> event is generated when an operation timeout occurs.
        /// </summary>  
        public event EventHandler OnTimeout;

        /// <summary>
        /// The <b>OnWrite</b> event is generated when a write operation is performed for
        /// a send buffer that has previously been set up by the client.
        /// </summary>  
        public event EventHandler OnWrite;

        /// <summary>
        /// Determines if the thread has permission to use the client handle.
        /// </summary>
        public bool AttachThread()
        {
            // Only 0xFFFFFFFF counts as failure. This class passes a thread id of 0 everywhere.
            return ( WhoisAttachThread( m_hClient, 0 ) == 0xFFFFFFFF ) ? false : true;
        }

        /// <summary>
        /// Cancel any blocking operation performed by the client.
        /// </summary>
        /// <exception cref="WhoisClientException">
        /// There are no blocking operations in progress.
        /// </exception>
        /// <remarks>
        /// A blocking operation may take some time to cancel. Applications 
        /// should never call the <c>Cancel</c> method as a result of the 
        /// <see cref="OnCancel "/> event because the operation has already
        /// been cancelled.
        /// </remarks>
        public void Cancel()
        {
            // The error goes through Error, so handlers are notified and an exception follows only
            // when ThrowError is set.
            if ( WhoisCancel( m_hClient ) == ErrorStatus )
                Error();
        }

        /// <summary>
        /// Establish a connection with an Whois service.
        /// </summary>
        /// <param name="hostName">
        /// A string which specifies the domain name or IP address.
        /// </param>
        /// <param name="hostPort">
        /// Port number that the Whois service is protocol running on. 
        /// </param>
        /// <param name="timeout">
        /// Number of seconds to wait for connection command.
        /// </param>
        /// <param name="options">
        /// The connection options.
        /// </param>
        /// <exception cref="WhoisClientException">
        /// An error has occurred during the connection attempt.
        /// </exception>
        /// <returns>
        /// true if successful, or false if an error occurred during the operation.
        /// </returns>
        public bool Connect( string hostName, int hostPort, int timeout, WhoisOptions options )
        {
            uint dwFlags = (uint)options;
            IntPtr hEventWnd = IntPtr.Zero;
            uint dwEventMsg = 0;
            uint dwEnabledEvents = 0;

            // Sentinel arguments select stored properties. A null host uses HostName, or
            // HostAddress if the name is blank. A port or timeout of -1 uses RemotePort or
            // Timeout. CurrentOptions, i.e. (uint)-1 = 0xFFFFFFFF, uses Options, so an
            // all-bits-set options value cannot be passed explicitly.
            if ( hostName == null )
            {
                hostName = m_strHostName.Trim();
                if ( hostName.Length == 0 )
                    hostName = m_strHostAddress.Trim();
            }

            if ( hostPort == -1 )
                hostPort = m_nRemotePort;

            if ( timeout == -1 )
                timeout = m_nTimeout;

            if ( options == CurrentOptions )
                dwFlags = m_dwOptions;

            // Any existing session is closed first, so a failed Connect leaves the client
            // disconnected rather than on the old session.
            if ( m_hClient != InvalidClient )
            {
                WhoisAttachThread( m_hClient, 0 );
                WhoisDisconnect( m_hClient );
                m_hClient = InvalidClient;
                m_bConnected = false;
            }

            // Every non-blocking Connect gets a fresh message window. If the window cannot be
            // created, the failure is reported as AccessDenied and no session is opened.
            if ( m_bBlocking == false )
            {
                if ( m_hWnd != IntPtr.Zero )
                {
                    DestroyMessageWindow( m_hWnd );
                }

                if ( (m_hWnd = CreateMessageWindow()) == IntPtr.Zero )
                {
                    Error( ErrorBase | (uint)ErrorCode.AccessDenied );
                    return false;
                }

                hEventWnd = m_hWnd;
                dwEventMsg = eventMessage;
            }

            // Both modes use the same call. In blocking mode the window handle and message are
            // zero, so no window notifications are requested.
            m_hClient = WhoisAsyncConnect( hostName, (uint)hostPort, (uint)timeout, dwFlags, hEventWnd, dwEventMsg );

            // InvalidClient (-1) is the failure return of WhoisAsyncConnect.
            if ( m_hClient == InvalidClient )
            {
                Error();
                return false;
            }

            // Properties are updated only after the session exists, so a failed attempt leaves
            // HostName, RemotePort, Timeout and Options unchanged. Assigning HostName runs its
            // setter. An address literal therefore ends up in HostAddress, and HostName is cleared
            // unless AutoResolve fills it again.
            HostName = hostName;
            m_nRemotePort = hostPort;
            m_nTimeout = timeout;
            m_dwOptions = dwFlags;

            if ( m_bBlocking == true )
            {
                // Blocking mode masks out the socket events. whoisEventsSocket is 0x1 | 0x2 | 0x4
                // | 0x8 = 0xF, so the mask is 0xFFFFFFF0. Only bits such as timeout (0x10) and
                // cancel (0x20) stay enabled. Non-blocking sessions register every bit
                // (0xFFFFFFFF).
                dwEnabledEvents = ~whoisEventsSocket;
            }
            else
            {
                dwEnabledEvents = ~((uint)0);
            }

            // Establish the event handler for this client session
            m_eventHandler = new WhoisEventDelegate( this.WhoisEventHandler );
            // m_eventHandler keeps the delegate alive. The library holds only a native function
            // pointer to it. Without this field the garbage collector could reclaim the delegate
            // while the session can still call back, and the next event would jump into freed
            // memory.
            int nResult = WhoisRegisterEvent( m_hClient, dwEnabledEvents, m_eventHandler, IntPtr.Zero );

            if ( nResult == ErrorStatus )
            {
                // The library error is saved before Disconnect runs, because Disconnect makes
                // further native calls that could replace the last error. The saved code is the
                // one reported.
                uint dwError = WhoisGetLastError();
                Disconnect();
                Error( dwError );
                return false;
            }

            // If blocking mode is enabled, we're now connected and can update
            // the connected flag
            if ( m_bBlocking == true )
                m_bConnected = true;
            return true;
        }

        /// <exclude/>
        public bool Connect( string hostName, int hostPort, int timeout )
        {
            return Connect( hostName, hostPort, timeout, CurrentOptions );
        }

        /// <exclude/>
        public bool Connect( string hostName, int hostPort )
        {
            return Connect( hostName, hostPort, -1, CurrentOptions );
        }

        /// <exclude/>
        public bool Connect( string hostName )
        {
            return Connect( hostName, -1, -1, CurrentOptions );
        }

        /// <summary>
        /// Establish a connection with an Whois service.
        /// </summary>
        /// <exception cref="WhoisClientException">
        /// An error has occurred during the connection attempt.
        /// </exception>
        /// <returns>
        /// true if successful, or false if an error occurred during the operation.
        /// </returns>
        public bool Connect()
        {
            return Connect( null, -1, -1, CurrentOptions );
        }

        /// <summary>
        /// Disconnect from the remote Whois service.
        /// </summary>
        /// <remarks>
        /// The client session is not destroyed until the <see cref="Dispose()"/> method is called. This allows 
        /// properties such as <see cref="HostName"/> and <see cref="RemotePort"/> to be used even if the 
        /// client is not connected to a remote host.
        /// </remarks>
        public void Disconnect()
        {
            // The handle is attached before it is closed, and every teardown path in this class
            // keeps that order.
            if ( m_hClient != InvalidClient )
            {
                WhoisAttachThread( m_hClient, 0 );
                WhoisDisconnect( m_hClient );
            }

            // Destroying the window here means a later non-blocking Connect or Blocking change
            // creates a new one. No OnDisconnect is fired from this method.
            if ( m_hWnd != IntPtr.Zero )
            {
                DestroyMessageWindow( m_hWnd );
            }

            m_hClient = InvalidClient;
            m_hWnd = IntPtr.Zero;
            m_bConnected = false;
        }

        /// <summary>
        /// Initialize the library runtime.
        /// </summary>
        /// <param name="licenseKey">
        /// A run-time license key. Distribution license keys may be included for distributed applications.
        /// </param>
        /// <remarks>
        /// The <b>Initialize</b> method initializes the library runtime environment using the passed run-time license key.
        /// </remarks>
        public bool Initialize( string licenseKey )
        {
            // A disposed object cannot be initialized again.
            if ( m_bDisposed )
                throw new ObjectDisposedException( GetType().FullName );

            // A null key is treated as empty. An empty key skips validation and is passed straight
            // to the library.
            if ( licenseKey == null )
                licenseKey = String.Empty;

            // Validate the license key specified by the caller
            if ( licenseKey.Length > 0 )
            {
                uint dwRemaining = 0;
                uint dwOptions = 0;
                // Only the zero or non-zero result is used; the values returned through the two
                // ref arguments are discarded.
                if ( ValidateLicense( licenseKey, ref dwRemaining, ref dwOptions ) == 0 )
                {
                    Error( ErrorBase | (uint)ErrorCode.InvalidLicense );
                    return false;
                }
            }

            // Initialize the various libraries now that we have a valid license key
            if ( m_bInitialized == false )
            {
                // An object that is already initialized skips this step but still reaches the
                // trace check below.
                if ( WhoisInitializeClass( licenseKey, 0 ) == 0 )
                {        
                    Error();
                    return false;
                }
                m_bInitialized = true;
            }

            // This applies a Trace value set before initialization; if tracing cannot start, the
            // flag is cleared.
            if ( m_bTrace && WhoisEnableTrace( m_strTraceFile, m_dwTraceFlags ) == 0 )
                m_bTrace = false;

            return m_bInitialized;
        }

        // <exclude/>
        public bool Initialize()
        {
            // If we're already initialized, don't check for a license key or attempt to 
            // validate it; just return back to the caller
            if ( m_bDisposed )
                throw new ObjectDisposedException( GetType().FullName );

            if ( m_bInitialized )
                return true;

            // Check for a license file and if one of the assembly attributes specifies a
            // license key, it will be picked up by the runtime and used when the object is
            // created. The check is performed here so that Initialize() will operate the
            // same as other objects that have an explicit Initialize() method.
            Assembly assembly = Assembly.GetCallingAssembly();
            // The attribute is looked up on the assembly of the method that called Initialize(),
            // so it has to be on the code that calls this overload directly.
            RuntimeLicenseAttribute runtimeAttr = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute( assembly, typeof( RuntimeLicenseAttribute ) );

            string licenseKey = String.Empty;
            if ( runtimeAttr != null )
                licenseKey = runtimeAttr.LicenseKey;

            return Initialize( licenseKey );
        }

        /// <summary>
        /// Read information on the current connection.
        /// </summary>
        /// <param name="buffer">A byte array which will contain the data read.</param>
        /// <param name="length">An integer value which specifies the number of bytes to read.</param>
        /// <exception cref="WhoisClientException">
        /// There is no information to read, or an error has occurred.
        /// </exception>
        /// <returns>
        /// The method returns the number of bytes read from the socket. A return
        /// value of 0 indicates that there is no more data available to be read and
        /// the connection has been closed. A return value of -1 indicates that an error 
        /// has occurred.
        /// </returns>
        public int Read( Byte[] buffer, int length )
        {
            // length must be between 1 and buffer.Length. A null buffer throws
            // NullReferenceException before this check can report anything.
            if ( length < 1 || length > buffer.Length )
            {
                Error( ErrorBase | (uint)ErrorCode.InvalidParameter );
                return -1;
            }

            // The result is the library's byte count, or -1 on error when ThrowError is false. The
            // data occupies buffer[0] up to that count.
            int nResult = WhoisRead( m_hClient, buffer, length );
            if ( nResult == ErrorStatus )
                Error();

            return nResult;
        }

        /// <exclude/>
        public int Read( Byte[] buffer )
        {
            return Read( buffer, buffer.Length );
        }

        /// <exclude/>
        public int Read( ref string buffer, int length )
        {
            if ( length < 1 )
            {
                Error( ErrorBase | (uint)ErrorCode.InvalidParameter );
                return -1;
            }

            // A new buffer of length bytes is read and decoded as ASCII, and the default
            // ASCIIEncoding decoder turns bytes above 0x7F into '?'. On error the caller's string
            // keeps its previous value, and a result of 0 yields an empty string.
            Byte[] szBuffer = new Byte[length];
            int nResult = WhoisRead( m_hClient, szBuffer, length );
            if( nResult == ErrorStatus )
            {
                Error();
                return -1;
            }
            buffer = new ASCIIEncoding().GetString( szBuffer, 0, nResult );
            return nResult;
        }

        /// <exclude/>
        public int Read( ref string buffer )
        {
            // At most DefaultBufferSize (4096) bytes are read per call, so longer responses need
            // repeated calls.
            return Read( ref buffer, DefaultBufferSize );
        }

        /// <summary>
        /// Reset the properties to their default values.
        /// </summary>
        public void Reset()
        {
            Reset( Assembly.GetCallingAssembly() );
        }

        private void Reset( Assembly assembly )
        {
            // Reset closes the session but leaves the library initialized; only the properties
            // return to their defaults.
            if ( m_hClient != InvalidClient )
            {
                WhoisAttachThread( m_hClient, 0 );
                WhoisDisconnect( m_hClient );
            }
            
            if ( m_bTrace )
                WhoisDisableTrace();
            
            // Reset all user-defined properties to their default values
            m_hClient = InvalidClient;
            m_bAutoResolve = false;
            m_bBlocking = true;
            m_bConnected = false;
            m_strHostAddress = String.Empty;
            m_strHostName = String.Empty;
            m_strKeyword = String.Empty;
            m_dwLastError = 0;
            m_strLastError = String.Empty;
            m_dwOptions = (uint)WhoisOptions.None;
            m_nRemotePort = 0;
            m_bThrowError = false;
            // 20 matches DefaultTimeout and the field initializer.
            m_nTimeout = 20;
            m_bTrace = false;
            m_strTraceFile = String.Empty;
            m_dwTraceFlags = 0;
            m_eventHandler = null;
            m_threadModel = ThreadingModel.SingleThread;

            // Check for an assembly that has been tagged with a ThreadModelAttribute, which
            // will specify if the control is free-threaded. Otherwise, the control will use 
            // the default threading model (which is single-threaded)

            ThreadModelAttribute threadAttr = (ThreadModelAttribute)Attribute.GetCustomAttribute( assembly, typeof( ThreadModelAttribute ) );
            if ( threadAttr != null )
                m_threadModel = (ThreadingModel)threadAttr.ThreadModel;

            if ( m_threadModel == ThreadingModel.FreeThread )
                m_dwOptions |= (uint)WhoisOptions.FreeThread;
        }

        /// <summary>
        /// Search for the specified keyword and return whois information.
        /// </summary>
        /// <param name="keyword">
        /// A string which specifies the keyword or search pattern.
        /// </param>
        /// <param name="search">
        /// A <b>WhoisSearchType</b> enumeration value.
        /// </param>
        public bool Search( string keyword, WhoisSearchType search )
        {
            // Errors go through Error, so handlers are always notified, an exception is thrown
            // only with ThrowError, and otherwise the method returns false.
            if ( WhoisSearch( m_hClient, keyword, (uint)search ) == ErrorStatus )
            {
                Error();
                return false;
            }
            return true;
        }

        /// <exclude />
        public bool Search( string keyword )
        {
            return Search( keyword, (WhoisSearchType)(m_nSearchType) );
        }

        /// <exclude />
        public bool Search()
        {
            // This overload uses Keyword and SearchType; the search type defaults to 0, which is
            // Any.
            return Search( m_strKeyword, (WhoisSearchType)(m_nSearchType) );
        }

        /// <summary>
        /// Uninitializes the class.
        /// </summary>
        public void Uninitialize()
        {
            // Teardown runs in this order: session, message window, trace, then the library class.
            // The class is released only after the steps that still call into it.
            if ( m_bInitialized )
            {
                if ( m_hClient != InvalidClient )
                {
                    WhoisAttachThread( m_hClient, 0 );
                    WhoisDisconnect( m_hClient );
                    m_hClient = InvalidClient;
                    m_bConnected = false;
                }

                if ( m_hWnd != IntPtr.Zero )
                {
                    DestroyMessageWindow( m_hWnd );
                    m_hWnd = IntPtr.Zero;
                }

                if ( m_bTrace )
                {
                    WhoisDisableTrace();
                    m_bTrace = false;
                }

                WhoisUninitializeClass();
                m_bInitialized = false;
            }

            // Reset runs even if the object was never initialized, so Uninitialize always leaves
            // default properties.
            Reset( Assembly.GetCallingAssembly() );
        }

        /// <summary>
        /// This is the central error path. Error() and Error(code) record the code, fire an event,
        /// and throw only when ThrowError is set. RaiseError records the code and always throws,
        /// but fires no event. Property setters use RaiseError, so they throw regardless of
        /// ThrowError, while methods return false or -1 instead. If the resulting code is 0,
        /// nothing is fired or thrown.
        /// </summary>
        private void Error( uint dwError, bool bThrowError, bool bFireEvent )
        {
            // A dwError of 0 means the code is taken from the library's last error.
            if ( dwError != 0 )
                m_dwLastError = dwError;
            else
                m_dwLastError = WhoisGetLastError();

            // An invalid handle means that the client has not connected
            if ( m_dwLastError == (ErrorBase | (uint)ErrorCode.InvalidHandle) && m_hClient == InvalidClient )
                m_dwLastError = ErrorBase | (uint)ErrorCode.NotConnected;

            if ( bFireEvent && m_dwLastError != 0 )
            {
                switch ( m_dwLastError )
                {
                    // Cancel and timeout codes raise their own events instead of OnError, so an
                    // OnError handler never receives these two codes.
                    case ErrorBase | (uint)ErrorCode.OperationCanceled:
                        Fire_OnCancel();
                        break;

                    case ErrorBase | (uint)ErrorCode.OperationTimeout:
                        Fire_OnTimeout();
                        break;

                    default:
                        // The 256-character buffer here is separate from MaxErrorString (128),
                        // which LastErrorString uses. Each capacity matches the length passed with
                        // it.
                        StringBuilder lpszError = new StringBuilder( 256 );
                        WhoisGetErrorString( m_dwLastError, lpszError, 256 );
                        Fire_OnError( m_dwLastError, lpszError.ToString() );
                        break;
                }
            }

            // The exception carries the full value including the ErrorBase prefix. For example,
            // ErrorBase | InvalidHandle = 0x80042736, which casts to the int -2147211466, not
            // 10038. Only LastError and the OnError arguments mask the value back down.
            if ( m_dwLastError != 0 && bThrowError )
                throw new WhoisClientException( (int)m_dwLastError );
        }

        private void Error( uint dwError )
        {
            Error( dwError, m_bThrowError, true );
        }

        private void Error()
        {
            Error( 0, m_bThrowError, true );
        }

        private void RaiseError( uint dwError )
        {
            Error( dwError, true, false );
        }

        private void RaiseError()
        {
            Error( 0, true, false );
        }

        private bool ConvertSystemTime( ref SystemTime sysTime, ref DateTime dateTime )
        {
            // A zero year, month or day marks an unset time, so false is returned and the output
            // is left untouched. Other out-of-range fields make the DateTime constructor throw
            // ArgumentOutOfRangeException. wDayOfWeek is not used.
            if ( sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0 )
                return false;

            dateTime = new DateTime( sysTime.wYear, sysTime.wMonth, sysTime.wDay, sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds );
            return true;
        }

        private bool ConvertSystemTime( ref SystemTime sysTime, ref string strTime )
        {
            if ( sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0 )
                return false;

            DateTime dateTime = new DateTime( sysTime.wYear, sysTime.wMonth, sysTime.wDay, sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds );
            // "G" is the general date and long time pattern of the current culture, so the text
            // varies with the culture.
            strTime = dateTime.ToString( "G" );
            return true;
        }

        private void Fire_OnCancel()
        {
            if ( OnCancel != null )
                OnCancel( this, new EventArgs() );
        }

        private void Fire_OnConnect()
        {
            if ( OnConnect != null )
                OnConnect( this, new EventArgs() );
        }

        private void Fire_OnDisconnect()
        {
            if ( OnDisconnect != null )
                OnDisconnect( this, new EventArgs() );
        }

        private void Fire_OnError( uint dwError, string strDescription )
        {
            if ( OnError != null )
            {
                ErrorEventArgs e = new ErrorEventArgs();
                // Only the low 16 bits reach the handler: 0x80042736 & 0xFFFF = 10038, which is
                // InvalidHandle.
                e.m_nErrorCode = (int)dwError & 0xFFFF;
                e.m_strDescription = strDescription;
                OnError( this, e );
            }
        }

        private void Fire_OnRead()
        {
            if ( OnRead != null )
                OnRead( this, new EventArgs() );
        }

        private void Fire_OnTimeout()
        {
            if ( OnTimeout != null )
                OnTimeout( this, new EventArgs() );
        }

        private void Fire_OnWrite()
        {
            if ( OnWrite != null )
                OnWrite( this, new EventArgs() );
        }

        /// <summary>
        /// nLength counts the terminating null, so lstrcpynW copies at most nLength - 1 characters.
        /// </summary>
        [DllImport( "Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString( 
            [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpszDest, 
            IntPtr lpSource, 
            int nLength
        );

        /// <summary>
        /// Imports are bound by ordinal, so the C# names can change freely. Each ordinal must still
        /// match the export of ValnoVan12.Interop.dll, and each signature must match the native
        /// function.
        /// </summary>
        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1" ), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#2" ), SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow( IntPtr hWnd );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#3" ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisDisableTrace();

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisEnableTrace(
            [MarshalAs( UnmanagedType.LPWStr )] string lpszTraceFile,
            uint dwTraceFlags
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetErrorString(
            uint dwError, 
            [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpszError, 
            int nMaxLength
        );
  
        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetVersionString( 
            [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpszVersion, 
            int nMaxLength 
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense( 
            [MarshalAs( UnmanagedType.LPWStr )] string lpszLicenseKey, 
            ref uint lpdwOptions,
            ref uint lpdwExpires
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1436", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr WhoisAsyncConnect(
            [MarshalAs( UnmanagedType.LPWStr )] string lpszRemoteHost,
            uint nRemotePort,
            uint nTimeout,
            uint dwOptions,
            IntPtr hEventWnd,
            uint uEventMsg
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1437", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern uint WhoisAttachThread( IntPtr hClient, uint dwThreadId );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1438", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisCancel( IntPtr hClient );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1439", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr WhoisConnect(
            [MarshalAs( UnmanagedType.LPWStr )] string lpszRemoteHost,
            uint nRemotePort,
            uint nTimeout,
            uint dwOptions
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1440", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisDisableEvents( IntPtr hClient );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1441", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisDisconnect( IntPtr hClient );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1442", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisEnableEvents(
            IntPtr hClient,
            IntPtr hEventWnd,
            uint uEventMsg
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1443", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisEnableEventsEx(
            IntPtr hClient,
            IntPtr hEventWnd,
            uint uEventMsg,
            uint uEventMask
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1444", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisFormatAddress( 
            ref InternetAddress lpAddress, 
            [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpszAddress, 
            int nMaxLength
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1445", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisFreezeEvents( IntPtr hClient, int bFreeze );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1446", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetAddress( [MarshalAs( UnmanagedType.LPWStr )] string lpszAddress, int nAddressFamily, ref InternetAddress lpAddress );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1447", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetHostAddress(
            [MarshalAs( UnmanagedType.LPWStr )] string lpszHostName,
            int nAddressFamily,
            ref InternetAddress lpAddress
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1448", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetHostName( 
            ref InternetAddress lpAddress, 
            [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpszHostName,
            int nMaxLength
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1449", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern uint WhoisGetLastError();

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1450", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetLocalAddress( 
            IntPtr hClient, 
            int nAddressFamily,
            ref InternetAddress lpAddress,
            ref int lpnPort
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1451", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetLocalName(
            [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpszHostName,
            int nMaxLength
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1452", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetServiceName(
            int nServicePort,
            [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpszServiceName,
            int nMaxLength
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1453", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetServicePort( [MarshalAs( UnmanagedType.LPWStr )] string lpszServiceName );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1454", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetStatus( IntPtr hClient );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1455", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisGetTimeout( IntPtr hClient );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1456", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisInitializeClass( 
            [MarshalAs( UnmanagedType.LPWStr )] string lpszRuntimeKey,
            uint dwReserved
         );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1457", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisIsBlocking( IntPtr hClient );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1458", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisIsConnected( IntPtr hClient );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1459", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisIsReadable( IntPtr hClient, int nTimeout, ref uint lpdwAvail );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1460", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisRead( 
            IntPtr hClient,
            [MarshalAs( UnmanagedType.LPArray )] byte[] lpBuffer,
            int cbBuffer
        );

        /// <summary>
        /// The delegate passed here must stay referenced for as long as the session can raise
        /// events.
        /// </summary>
        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1461", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisRegisterEvent(
            IntPtr hClient,
            uint nEventId,
            WhoisEventDelegate lpfnEventProc,
            IntPtr dwParam
        );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1462", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisSearch(
            IntPtr hClient,
            [MarshalAs( UnmanagedType.LPWStr )] string lpszKeyword,
            uint nSearchType
        );
    
        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1463", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern void WhoisSetLastError( uint dwError );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1464", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern int WhoisSetTimeout( IntPtr hClient, int nTimeout );

        [DllImport( "ValnoVan12.Interop.dll", EntryPoint = "#1465", CharSet = CharSet.Unicode ), SuppressUnmanagedCodeSecurity]
        private static extern void WhoisUninitializeClass();

        /// <summary>
        /// The library invokes this for the events registered in Connect, on a thread it chooses,
        /// and the Fire_ methods run handlers on that same thread. Event ids not listed here, such
        /// as timeout or cancel, are ignored.
        /// </summary>
        private void WhoisEventHandler( IntPtr hSocket, uint nEventId, uint dwError, IntPtr dwParam )
        {
            switch( nEventId )
            {
                case whoisEventConnect:
                    if ( dwError == 0 )
                    {
                        m_bConnected = true;
                        Fire_OnConnect();
                    }
                    else
                    {
                        // On a failed connect the session is torn down first, and then the error
                        // is reported with throwing disabled. An exception here would have to
                        // propagate back into the native code that invoked the callback. The code
                        // reaches the application through OnCancel, OnTimeout or OnError.
                        Disconnect();
                        Error( dwError, false, true );
                    }
                    break;

                case whoisEventDisconnect:
                    // This only notifies handlers; m_bConnected is not changed here.
                    Fire_OnDisconnect();     
                    break;

                case whoisEventRead:
                    Fire_OnRead();
                    break;

                case whoisEventWrite:
                    Fire_OnWrite();
                    break;
            }            
        }

        /// <summary>
        /// The finalizer releases native handles through Dispose(false), which leaves managed
        /// references alone.
        /// </summary>
        ~WhoisClient()
        {
            Dispose( false );
        }

        /// <summary>
        /// Releases all resources used by this instance of the WhoisClient class.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // The native resources are already released, so the finalizer is not needed.
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Repeated calls are harmless because m_bDisposed stops a second pass. The release order
        /// matches Uninitialize.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            // A local copy keeps the delegate alive until the session is closed.
            WhoisEventDelegate eventHandler = m_eventHandler;
            if ( disposing )
                m_eventHandler = null;

            if (m_bDisposed) return;

            if ( m_hClient != InvalidClient )
            {
                WhoisAttachThread( m_hClient, 0 );
                WhoisDisconnect( m_hClient );
                GC.KeepAlive( eventHandler );
                m_hClient = InvalidClient;
            }

            if ( m_hWnd != IntPtr.Zero )
            {
                DestroyMessageWindow( m_hWnd );
                m_hWnd = IntPtr.Zero;
            }

            if ( m_bTrace )
            {
                WhoisDisableTrace();
                m_bTrace = false;
            }

            if ( m_bInitialized )
            {
                WhoisUninitializeClass();
                m_bInitialized = false;
            }

            m_dwLastError = 0;
            m_bDisposed = true;
        }

        private IntPtr   m_hClient = InvalidClient;
        private IntPtr   m_hWnd = IntPtr.Zero;
        private bool     m_bAutoResolve;
        private bool     m_bBlocking = true;
        private bool     m_bConnected;
        private bool     m_bInitialized;
        private string   m_strHostAddress = String.Empty;
        private string   m_strHostName = String.Empty;
        private string   m_strKeyword = String.Empty;
        private uint     m_dwLastError;
        private string   m_strLastError = String.Empty;
        private uint     m_dwOptions;
        private int      m_nRemotePort;
        private uint     m_nSearchType;
        private bool     m_bThrowError;
        private int      m_nTimeout = 20;         // Default connection timeout
        private bool     m_bTrace;
        private string   m_strTraceFile = String.Empty;
        private uint     m_dwTraceFlags;
        private string   m_strVersion = String.Empty;
        private bool     m_bDisposed;
        private ThreadingModel   m_threadModel = ThreadingModel.SingleThread;
        private WhoisEventDelegate m_eventHandler = null;

        /// <summary>
        /// InvalidClient (-1) marks "no session", and every handle check in the class compares
        /// against it.
        /// </summary>
        private static readonly IntPtr InvalidClient = new IntPtr( -1 );
        private const int InvalidWindow = 0;
        /// <summary>
        /// ErrorStatus (-1) is the failure return of the int-returning library calls.
        /// </summary>
        private const int ErrorStatus = -1;
        private const int AddressNone = 0;
        private const int AddressIPv4 = 2;
        private const int AddressIPv6 = 23;
        /// <summary>
        /// Each of these capacities is used both as a StringBuilder size and as the length limit
        /// passed to the library.
        /// </summary>
        private const int MaxHostAddress = 64;
        private const int MaxHostName = 128;
        private const int MaxServiceName = 128;
        private const int MaxErrorString = 128;
        private const int MaxVersionString = 64;
        private const int MaxFilePath = 260;
        private const int MaxDatagramSize = 65535;
        private const int DefaultBacklog = 5;
        private const int DefaultBufferSize = 4096;
        private const int DefaultTimeout = 20;
        private const uint eventMessage = 0x8101;
        private const int whoisError = ErrorStatus;

        // Error values reported by the library carry this prefix in the upper word
        private const uint ErrorBase = 0x80040000;

        // Passed as the connection options to use the current Options property value
        private const WhoisOptions CurrentOptions = (WhoisOptions)(-1);

        const uint whoisOptionNone = 0x00000000;
        const uint whoisOptionPreferIPv6 = 0x00040000;
        const uint whoisOptionFreeThread = 0x00080000;
        const uint whoisOptionDefault = 0x00000000;

        const uint whoisSearchAny = 0x00000000;
        const uint whoisSearchHandle = 0x00000001;
        const uint whoisSearchName = 0x00000002;
        const uint whoisSearchMailbox = 0x00000003;

        const uint whoisStatusUnused = 0x00000000;
        const uint whoisStatusIdle = 0x00000001;
        const uint whoisStatusConnect = 0x00000002;
        const uint whoisStatusRead = 0x00000003;
        const uint whoisStatusWrite = 0x00000004;
        const uint whoisStatusDisconnect = 0x00000005;

        const uint whoisEventConnect = 0x00000001;
        const uint whoisEventDisconnect = 0x00000002;
        const uint whoisEventRead = 0x00000004;
        const uint whoisEventWrite = 0x00000008;
        const uint whoisEventTimeout = 0x00000010;
        const uint whoisEventCancel = 0x00000020;
        const uint whoisEventsAll = 0xFFFFFFFF;
        /// <summary>
        /// whoisEventsSocket is 0x1 | 0x2 | 0x4 | 0x8 = 0x0000000F.
        /// </summary>
        const uint whoisEventsSocket = (whoisEventConnect | whoisEventDisconnect | whoisEventRead | whoisEventWrite);

        /// <summary>
        /// A runtime license can be used to create a new session if the ThrowError property is false.
        /// This license can be used to distribute a control to end users, rather than the license
        /// key that is assigned to developers. The file can contain a single license key and optional
        /// comment. The line must be terminated with a carriage-return and/or linefeed character.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, Inherited=true, AllowMultiple=false)]
        public class RuntimeLicenseAttribute : Attribute
        {
            /// <summary>
            /// Initializes a new instance of the RuntimeLicenseAttribute class.
            /// </summary>
            public RuntimeLicenseAttribute( string licenseKey )
            {
                // The key is trimmed, and null keeps the empty default, so LicenseKey is never
                // null; the WhoisClient constructor reads its Length without a null check.
                if ( licenseKey != null )
                    m_strLicenseKey = licenseKey.Trim();
            }

            /// <summary>
            /// Gets or sets the run-time license key.
            /// </summary>
            public string LicenseKey
            {
                get { return m_strLicenseKey; }
                set 
                { 
                    if ( value == null )
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim(); 
                }
            }

            private string m_strLicenseKey = String.Empty;
        };

        /// <summary>
        /// Specifies the threading model used by clients created by the assembly.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, Inherited=true, AllowMultiple=false)]
        public class ThreadModelAttribute : Attribute
        {
            /// <summary>
            /// Initializes a new instance of the ThreadModelAttribute class.
            /// </summary>
            public ThreadModelAttribute( Model threadModel )
            {
                m_threadModel = threadModel;
                // Any value other than SingleThread is normalized to FreeThread, the same rule the
                // ThreadModel property applies.
                if ( m_threadModel != Model.SingleThread )
                    m_threadModel = Model.FreeThread;
            }

            /// <summary>
            /// Gets or sets the threading model.
            /// </summary>
            public Model ThreadModel
            {
                get { return m_threadModel; }
                set
                {
                    m_threadModel = value;
                    if ( m_threadModel != Model.SingleThread )
                        m_threadModel = Model.FreeThread;
                }
            }

            /// <summary>
            /// The threading models that can be specified.
            /// </summary>
            public enum Model
            {
                SingleThread = 0,
                FreeThread = 1
            }

            private Model m_threadModel;
        }

        /// <summary>
        /// The field order and ushort widths follow the Win32 SYSTEMTIME layout, and reordering
        /// them breaks marshaling.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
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

        /// <summary>
        /// This struct is passed by ref to the library with sequential layout. ipNumber is
        /// marshaled as exactly 16 bytes, which is room for an IPv6 address.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
        private struct InternetAddress
        {
            public int     ipFamily;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
            public byte[]  ipNumber;
        }
            
        /// <summary>
        /// Event arguments for generating exceptions.
        /// </summary>
        /// <exclude />
        public class ErrorEventArgs : EventArgs
        {
            /// <summary>
            /// The code stored here is already masked to 16 bits, so Error maps directly onto
            /// ErrorCode values.
            /// </summary>
            internal int     m_nErrorCode = 0;
            internal string  m_strDescription = String.Empty;

            /// <summary>
            /// Numeric error code.
            /// </summary>
            public ErrorCode Error
            {
                get { return (ErrorCode)m_nErrorCode; }
            }

            /// <summary>
            /// Textual error message.
            /// </summary>
            public string Description
            {
                get { return m_strDescription; }
            }
        }

        /// <summary>
        /// Specifies the threading model used by the client.
        /// </summary>
        /// <remarks>
        /// <b>SingleThread</b><br />
        /// The client will use the same thread that was used to create it. In a managed environment,
        /// the runtime will create a separate thread for the window that is associated with the handle.
        /// Any events generated by the client will occur on this thread and not in the thread that created
        /// the client instance. This threading model may be deprecated in a future release.
        /// <br /><br />
        /// <b>FreeThread</b><br />
        /// The client will use a different thread than the one which created it. The developer must
        /// ensure that any event handlers that are declared as being free-threaded use the appropriate
        /// techniques for cross-thread calling. Failure to do so may cause the application to become
        /// unstable or non-responsive to the user.
        /// </remarks>
        public enum ThreadingModel
        {
            SingleThread = 0,
            FreeThread = 1,

            /// <exclude/>
            [ Obsolete, EditorBrowsable(EditorBrowsableState.Never) ]
            modelSingleThread = 0,
            /// <exclude/>
            [ Obsolete, EditorBrowsable(EditorBrowsableState.Never) ]
            modelFreeThread = 1
        }

        /// <summary>
        /// The ErrorCode enumeration specifies the last error that has occurred for the current
        /// instance of the client.
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// These values are the low 16 bits of library codes, with ErrorBase in the upper word.
            /// All of them are below 65536, so the 0xFFFF mask loses nothing.
            /// </summary>
            None                        =     0,    // No error
            NotHandleOwner              = 10001,    // Specified client handle is not owned by the current process
            OperationCanceled           = 10004,    // The blocking operation has been canceled
            OutOfMemory                 = 10012,    // Insufficient memory available
            AccessDenied                = 10013,    // Access to the remote host denied
            InvalidParameter            = 10014,    // Invalid argument specified
            InvalidBuffer               = 10022,    // Specified buffer is invalid
            BufferTooSmall              = 10023,    // Specified buffer is too small
            NoHandles                   = 10024,    // No more handles available
            OperationWouldBlock         = 10035,    // Operation will block
            OperationInProgress         = 10036,    // Operation is already in progress
            AlreadyInProgress           = 10037,    // Operation is already in progress
            InvalidHandle               = 10038,    // Invalid client handle specified
            InvalidAddress              = 10039,    // Invalid network address specified
            InvalidSize                 = 10040,    // Datagram is too large
            InvalidProtocol             = 10041,    // Protocol type is invalid for this client
            ProtocolNotAvailable        = 10042,    // Specified protocol is not available
            ProtocolNotSupported        = 10043,    // Specified protocol is not supported
            SocketNotSupported          = 10044,    // Specified socket type is not supported
            InvalidOption               = 10045,    // Specified option is invalid
            ProtocolFamily              = 10046,    // Specified protocol family is not supported
            ProtocolAddress             = 10047,    // Specified protocol address is invalid for this client
            AddressInUse                = 10048,    // Specified address is already in use
            AddressUnavailable          = 10049,    // Specified address cannot be assigned
            NetworkUnavailable          = 10050,    // Network appears to be unavailable
            NetworkUnreachable          = 10051,    // Network is currently unreachable
            NetworkReset                = 10052,    // Network dropped connection on remote host
            ConnectionAborted           = 10053,    // Connection was terminated due to a time-out
            ConnectionReset             = 10054,    // Connection was reset by remote network
            OutOfBuffers                = 10055,    // No buffer space is available
            AlreadyConnected            = 10056,    // Client is already connected to a remote host
            NotConnected                = 10057,    // Client is not connected to a remote host
            ConnectionShutdown          = 10058,    // Connection has been shutdown
            OperationTimeout            = 10060,    // Operation timed out
            ConnectionRefused           = 10061,    // Connection was refused by remote host
            HostUnavailable             = 10064,    // Remote host is unavailable
            HostUnreachable             = 10065,    // Remote host is unreachable
            TooManyProcesses            = 10067,    // Too many processes are using the library
            TooManyThreads              = 10069,    // Too many threads have been created
            TooManySessions             = 10070,    // Too many client sessions have been created
            InternalFailure             = 10082,    // Unexpected internal error condition
            NetworkNotReady             = 10091,    // Network subsystem is not ready
            InvalidVersion              = 10092,    // This version of the library is not supported
            NetworkNotInitialized       = 10093,    // Library has not been initialized
            RemoteShutdown              = 10101,    // Remote host has initiated graceful shutdown
            InvalidHostName             = 11001,    // Specified host name is invalid
            HostNameNotFound            = 11002,    // Specified host name cannot be found
            HostNameRefused             = 11003,    // Unable to resolve specified host name
            HostNameNotResolved         = 11004,    // Specified host name cannot be resolved
            InvalidLicense              = 12001,    // This product is not licensed to perform this operation
            ProductNotLicensed          = 12002,    // This product is not licensed to perform this operation
            NotImplemented              = 12003,    // Function not implemented on this platform
            UnknownLocalhost            = 12004,    // Unable to determine local host name
            InvalidHostAddress          = 12005,    // Specified IP address is invalid
            InvalidServicePort          = 12006,    // Specified service port is invalid
            InvalidServiceName          = 12007,    // Specified service name is invalid or unknown
            InvalidEventId              = 12008,    // Invalid event identifier specified
            OperationNotBlocking        = 12009,    // Specified operation only valid for blocking clients
            SecurityNotInitialized      = 12101,    // Security interface has not been initialized
            SecurityContext             = 12102,    // Unable to initialize security context
            SecurityCredentials         = 12103,    // Unable to locate security credentials
            SecurityCertificate         = 12104,    // Unable to load security certificate
            SecurityDecryption          = 12105,    // Unable to decrypt data
            SecurityEncryption          = 12106,    // Unable to encrypt data
            OperationNotSupported       = 12201,    // Specified operation not supported
            InvalidProtocolVersion      = 12202,    // Invalid server protocol version
            NoServerResponse            = 12203,    // No response received from server
            InvalidServerResponse       = 12204,    // Server returned an invalid response
            UnexpectedServerResponse    = 12205,    // Server returned an response out of sequence
            ServiceNotReady             = 12208,    // Service not available, closing control connection
            ServerResyncFailed          = 12209,    // Client and server connections have not resynchronized
            InvalidProxyType            = 12210,    // Internet proxy server type not recognized
            ProxyRequired               = 12211,    // Internet proxy is required to connection
            InvalidProxyLogin           = 12212,    // Login through internet proxy failed
            ProxyResyncFailed           = 12213,    // Client and proxy connections have not resynchronized
            InvalidCommand              = 12214,    // Invalid smtp command specified
            InvalidCommandParameter     = 12215,    // Invalid smtp command parameter specified
            InvalidCommandSequence      = 12216,    // Commands were issued in an invalid sequence
            CommandNotImplemented       = 12217,    // Specified smtp command is not implemented
            CommandNotAuthorized        = 12218,    // The smtp command has not been authorized by the server
            CommandAborted              = 12219,    // The smtp command has been aborted by the server
            OptionNotSupported          = 12220,    // Specified option is not supported
            RequestNotCompleted         = 12221,    // Request has not been completed
            InvalidUserName             = 12222,    // Specified user name is invalid
            InvalidPassword             = 12223,    // Specified password is invalid
            InvalidAuthenticationType   = 12226,    // Specified authentication type is invalid
            AuthenticationRequired      = 12227,    // Authentication is required to execute the specified command
            ProxyAuthenticationRequired = 12228,    // Authentication by a internet proxy server is required
            AlreadyAuthenticated        = 12229,    // Client has already authenticaed with the server
            AuthenticationFailed        = 12230,    // Client could not be authenticated
            InvalidResource             = 12271,    // Specified resource name is invalid
            ResourceRedirected          = 12272,    // Requested resource has been redirected to a new URI
            ResourceRestricted          = 12273,    // Requested resource cannot be retrieved by the client
            ResourceNotModified         = 12274,    // Requested resource has not been modified since last retrieval
            ResourceNotFound            = 12275,    // Specified resource name cannot be found on this server
            ResourceConflict            = 12276,    // Conflict with the current state of the resource
            ResourceRemoved             = 12277,    // Requested resource is no longer available on this server

            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNone                        = 0,          // No error
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNotHandleOwner              = 10001,      // Specified client handle is not owned by the current process
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOperationCanceled           = 10004,      // The blocking operation has been canceled
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOutOfMemory                 = 10012,      // Insufficient memory available
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAccessDenied                = 10013,      // Access to the remote host denied
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidParameter            = 10014,      // Invalid argument specified
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidBuffer               = 10022,      // Specified buffer is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorBufferTooSmall              = 10023,      // Specified buffer is too small
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNoHandles                   = 10024,      // No more handles available
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOperationWouldBlock         = 10035,      // Operation will block
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOperationInProgress         = 10036,      // Operation is already in progress
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAlreadyInProgress           = 10037,      // Operation is already in progress
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidHandle               = 10038,      // Invalid client handle specified
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidAddress              = 10039,      // Invalid network address specified
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidSize                 = 10040,      // Datagram is too large
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidProtocol             = 10041,      // Protocol type is invalid for this client
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProtocolNotAvailable        = 10042,      // Specified protocol is not available
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProtocolNotSupported        = 10043,      // Specified protocol is not supported
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorSocketNotSupported          = 10044,      // Specified socket type is not supported
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidOption               = 10045,      // Specified option is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProtocolFamily              = 10046,      // Specified protocol family is not supported
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProtocolAddress             = 10047,      // Specified protocol address is invalid for this client
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAddressInUse                = 10048,      // Specified address is already in use
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAddressUnavailable          = 10049,      // Specified address cannot be assigned
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNetworkUnavailable          = 10050,      // Network appears to be unavailable
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNetworkUnreachable          = 10051,      // Network is currently unreachable
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNetworkReset                = 10052,      // Network dropped connection on remote host
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorConnectionAborted           = 10053,      // Connection was terminated due to a time-out
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorConnectionReset             = 10054,      // Connection was reset by remote network
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOutOfBuffers                = 10055,      // No buffer space is available
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAlreadyConnected            = 10056,      // Client is already connected to a remote host
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNotConnected                = 10057,      // Client is not connected to a remote host
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorConnectionShutdown          = 10058,      // Connection has been shutdown
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOperationTimeout            = 10060,      // Operation timed out
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorConnectionRefused           = 10061,      // Connection was refused by remote host
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorHostUnavailable             = 10064,      // Remote host is unavailable
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorHostUnreachable             = 10065,      // Remote host is unreachable
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorTooManyProcesses            = 10067,      // Too many processes are using the library
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorTooManyThreads              = 10069,      // Too many threads have been created
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorTooManySessions             = 10070,      // Too many client sessions have been created
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInternalFailure             = 10082,      // Unexpected internal error condition
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNetworkNotReady             = 10091,      // Network subsystem is not ready
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidVersion              = 10092,      // This version of the library is not supported
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNetworkNotInitialized       = 10093,      // Library has not been initialized
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorRemoteShutdown              = 10101,      // Remote host has initiated graceful shutdown
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidHostName             = 11001,      // Specified host name is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorHostNameNotFound            = 11002,      // Specified host name cannot be found
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorHostNameRefused             = 11003,      // Unable to resolve specified host name
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorHostNameNotResolved         = 11004,      // Specified host name cannot be resolved
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidLicense              = 12001,      // This product is not licensed to perform this operation
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProductNotLicensed          = 12002,      // This product is not licensed to perform this operation
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNotImplemented              = 12003,      // Function not implemented on this platform
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorUnknownLocalhost            = 12004,      // Unable to determine local host name
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidHostAddress          = 12005,      // Specified IP address is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidServicePort          = 12006,      // Specified service port is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidServiceName          = 12007,      // Specified service name is invalid or unknown
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidEventId              = 12008,      // Invalid event identifier specified
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOperationNotBlocking        = 12009,      // Specified operation only valid for blocking clients
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorSecurityNotInitialized      = 12101,      // Security interface has not been initialized
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorSecurityContext             = 12102,      // Unable to initialize security context
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorSecurityCredentials         = 12103,      // Unable to locate security credentials
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorSecurityCertificate         = 12104,      // Unable to load security certificate
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorSecurityDecryption          = 12105,      // Unable to decrypt data
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorSecurityEncryption          = 12106,      // Unable to encrypt data
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOperationNotSupported       = 12201,      // Specified operation not supported
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidProtocolVersion      = 12202,      // Invalid server protocol version
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorNoServerResponse            = 12203,      // No response received from server
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidServerResponse       = 12204,      // Server returned an invalid response
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorUnexpectedServerResponse    = 12205,      // Server returned an response out of sequence
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorServiceNotReady             = 12208,      // Service not available, closing control connection
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorServerResyncFailed          = 12209,      // Client and server connections have not resynchronized
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidProxyType            = 12210,      // Internet proxy server type not recognized
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProxyRequired               = 12211,      // Internet proxy is required to connection
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidProxyLogin           = 12212,      // Login through internet proxy failed
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProxyResyncFailed           = 12213,      // Client and proxy connections have not resynchronized
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidCommand              = 12214,      // Invalid smtp command specified
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidCommandParameter     = 12215,      // Invalid smtp command parameter specified
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidCommandSequence      = 12216,      // Commands were issued in an invalid sequence
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorCommandNotImplemented       = 12217,      // Specified smtp command is not implemented
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorCommandNotAuthorized        = 12218,      // The smtp command has not been authorized by the server
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorCommandAborted              = 12219,      // The smtp command has been aborted by the server
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorOptionNotSupported          = 12220,      // Specified option is not supported
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorRequestNotCompleted         = 12221,      // Request has not been completed
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidUserName             = 12222,      // Specified user name is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidPassword             = 12223,      // Specified password is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidAuthenticationType   = 12226,      // Specified authentication type is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAuthenticationRequired      = 12227,      // Authentication is required to execute the specified command
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorProxyAuthenticationRequired = 12228,      // Authentication by a internet proxy server is required
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAlreadyAuthenticated        = 12229,      // Client has already authenticaed with the server
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorAuthenticationFailed        = 12230,      // Client could not be authenticated
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorInvalidResource             = 12271,      // Specified resource name is invalid
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorResourceRedirected          = 12272,      // Requested resource has been redirected to a new URI
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorResourceRestricted          = 12273,      // Requested resource cannot be retrieved by the client
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorResourceNotModified         = 12274,      // Requested resource has not been modified since last retrieval
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorResourceNotFound            = 12275,      // Specified resource name cannot be found on this server
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorResourceConflict            = 12276,      // Conflict with the current state of the resource
            /// <exclude />
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ] errorResourceRemoved             = 12277       // Requested resource is no longer available on this server
        }

        /// <summary>
        /// Trace flags which can be passed to the <see cref="TraceFlags"/> property.
        /// </summary>
        [Flags]
        public enum TraceOptions
        {
            /// <summary>
            /// Info is 0, so a bit test cannot detect it. Default is the same bit as HexDump (0x4).
            /// </summary>
            Info      = 0x0000,
            Error     = 0x0001,
            Warning   = 0x0002,
            HexDump   = 0x0004,
            Truncate  = 0x0008,
            Process   = 0x1000,
            Default   = 0x0004,

            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            traceInfo      = 0x0000,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            traceError     = 0x0001,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            traceWarning   = 0x0002,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            traceHexDump   = 0x0004,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            traceTruncate  = 0x0004,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            traceProcess   = 0x1000,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            traceDefault   = 0x0004       // Default flags used when specific flags are not specified
        }

        /// <summary>
        /// Specifies the search type used when searching for an entity name.
        /// </summary>
        public enum WhoisSearchType
        {
            /// <summary>
            /// The value is passed to WhoisSearch as uint, so these numbers must match the
            /// whoisSearch constants.
            /// </summary>
            Any     = 0,        // Search types
            Handle  = 1,
            Name    = 2,
            Mailbox = 3,

            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            searchAny     = 0,  // Search types
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            searchHandle  = 1,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            searchName    = 2,
            /// <exclude/>
            [ Obsolete, EditorBrowsable( EditorBrowsableState.Never ) ]
            searchMailbox = 3
        }

        /// <summary>
        /// Specifies the client connection options.
        /// </summary>
        [Flags]
        public enum WhoisOptions
        {
            None             = 0x00000000,
            Default          = 0x00000000,
            /// <summary>
            /// This is the same bit as whoisOptionFreeThread, and the Options and ThreadModel
            /// setters keep the two in step.
            /// </summary>
            FreeThread       = 0x00080000,

            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            optionNone = 0x00000000,
            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            optionDefault = 0x00000000,
            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            optionFreeThread = 0x00080000
        }

        /// <summary>
        /// Specifies the current status of the Whois client
        /// </summary>
        public enum WhoisStatus : int
        {
            /// <summary>
            /// WhoisGetStatus results are cast straight to this enum, so the values must match the
            /// whoisStatus constants.
            /// </summary>
            Unused       = 0,
            Idle         = 1,
            Connect      = 2,
            Read         = 3,
            Write        = 4,
            Disconnect   = 5,

            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            statusUnused = 0, 
            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            statusIdle = 1,
            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            statusConnect = 2,
            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            statusRead = 3,
            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            statusWrite = 4,
            /// <exclude />
            [Obsolete( ), EditorBrowsable( EditorBrowsableState.Never )]
            statusDisconnect = 5
        }

        /// <exclude />
        public delegate void OnErrorEventHandler( object sender, ErrorEventArgs e );

        /// <summary>
        /// This signature must match the native callback. With no UnmanagedFunctionPointer
        /// attribute, the platform default calling convention applies.
        /// </summary>
        private delegate void WhoisEventDelegate( IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam );
    }

    // Left out of the build: the WhoisClientException built is the one in ValnoVan.WhoisClientException.cs.
#if false
    /// <summary>
    /// The exception that is thrown when a Whois Client error occurs.
    /// </summary>
    /// <exclude />
    [Serializable]
    public class WhoisClientException : ExceptionWrapper
    {
        /// <exclude />
        public WhoisClientException( int error ) : base ( error )
        {
        }

        /// <exclude />
        public WhoisClientException( string message ) : base ( message )
        {
        }
    }
#endif
}
