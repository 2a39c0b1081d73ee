using System;
using System.Text;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace ValnoVan
{
    public partial class HttpClient : IDisposable
    {
#region Public Properties

        /// <summary>Gets the local IP address</summary>
        public string LocalAddress
        {
            get
            {
                InternetAddress inetAddress = new InternetAddress();
                // Zero lets the library pick the address family; only the IPv6 preference changes
                // it.
                Int32 addressFamily = 0;
                // The fourth argument receives the local port (see LocalPort); it is not used
                // here.
                int nLength = 0;

                // Hostnames will be resolved to IPv6 addresses if
                // the httpOptionPreferIPv6 flag has been specified
                if ((m_dwOptions & httpOptionPreferIPv6) != 0)
                    addressFamily = addressIpv6;

                // Get the local network address
                if (HttpGetLocalAddress(m_hClient, addressFamily, ref inetAddress, ref nLength) == httpError)
                    RaiseError();

                // Convert the network address to a printable format
                StringBuilder sbLocalAddress = new StringBuilder(maxHostAddress);
                HttpFormatAddress(ref inetAddress, sbLocalAddress, maxHostAddress);

                return sbLocalAddress.ToString();
            }
        }

        /// <summary>Gets or sets whether or not the local filename should be localized</summary>
        public bool Localize
        {
            get { return m_bLocalize; }
            set { m_bLocalize = value; }
        }

        /// <summary>Gets the local host name</summary>
        public string LocalName
        {
            get
            {
                StringBuilder sbLocalName = new StringBuilder(maxHostName);

                int nResult = HttpGetLocalName(sbLocalName, maxHostName);
                if (nResult == httpError)
                    RaiseError();

                return sbLocalName.ToString();
            }
        }

        /// <summary>Gets the port number used by the client of the established connection</summary>
        public int LocalPort
        {
            get
            {
                InternetAddress inetAddress = new InternetAddress();
                Int32 addressFamily = 0;
                Int32 localPort = 0;

                // This returns 0 when no session is open.
                if (m_hClient != (IntPtr)invalidClient)
                {
                    // Hostnames will be resolved to IPv6 addresses if
                    // the httpOptionPreferIPv6 flag has been specified
                    if ((m_dwOptions & httpOptionPreferIPv6) != 0)
                        addressFamily = addressIpv6;

                    // Get the local network address and port number
                    if (HttpGetLocalAddress(m_hClient, addressFamily, ref inetAddress, ref localPort) == httpError)
                        RaiseError();
                }

                return localPort;
            }
        }

        /// <summary>Gets and sets options used when making requests to the HTTP server</summary>
        public HttpOptions Options
        {
            get { return (HttpOptions)m_dwOptions; }
            set 
            {
                m_dwOptions = (uint)value;

                // The 4, 2 and 4096 bits drive the auto-redirect, keep-alive and secure flags.
                // Every setting of Options recomputes all three, so bits left out of value turn
                // those features off.
                m_bAutoRedirect = ((m_dwOptions & httpOptionRedirect) != 0) ? true : false;
                m_bKeepAlive = ((m_dwOptions & 2u) != 0) ? true : false;
                m_bSecure = ((m_dwOptions & httpOptionSecure) != 0) ? true : false;

                if (m_bSecure)
                {
                    // The port is switched only when it is unset (0) or holds the other scheme's
                    // default, so a custom port survives a change of security. For example, 8080
                    // stays 8080, and httpPortDefault becomes httpPortSecure.
                    if (m_nRemotePort == 0 || m_nRemotePort == httpPortDefault)
                        m_nRemotePort = httpPortSecure;
                }
                else
                {
                    if (m_nRemotePort == 0 || m_nRemotePort == httpPortSecure)
                        m_nRemotePort = httpPortDefault;
                }

                // Update the threading model to match the free-threading option
                if ((m_dwOptions & httpOptionFreeThread) == 0)
                    m_threadModel = ThreadingModel.SingleThread;
                else
                    m_threadModel = ThreadingModel.FreeThread;
            }
        }

        /// <summary>Gets and sets the password to use when authenticating the client</summary>
        public string Password
        {
            get { return m_strPassword; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException("Password");
                // A non-empty password turns on basic authentication only if no type was chosen.
                // An empty value leaves the type as it is.
                if (value.Length > 0 && m_nAuthType == 0)
                    m_nAuthType = 1u; // basic authentication

                m_strPassword = value;
            }
        }

        /// <summary>Gets and sets the priority for data transfers</summary>
        public HttpPriority Priority
        {
            get 
            {
                // While connected the stored value is refreshed from the session.
                if (m_hClient != (IntPtr)invalidClient)
                    m_nPriority = HttpGetPriority(m_hClient);
                return (HttpPriority)m_nPriority; 
            }
            set 
            {
                // The value is stored even when no session is open; Connect applies it to each new
                // session.
                m_nPriority = (int)value;
                if (m_hClient != (IntPtr)invalidClient)
                {
                    if (HttpSetPriority(m_hClient, m_nPriority) == httpError)
                        RaiseError();
                }
            }
        }

        /// <summary>Gets and sets the version of the HTTP protocol to use when sending commands</summary>
        public HttpVersion ProtocolVersion
        {
            get { return (HttpVersion)m_dwProtocolVersion; }
            set { m_dwProtocolVersion = (uint)value; }
        }

        /// <summary>Gets and sets the hostname of the proxy server</summary>
        public string ProxyHost
        {
            get { return m_strProxyHost; }
            set { m_strProxyHost = value; }
        }

        /// <summary>Gets and sets the password of the client as used by the proxy server</summary>
        public string ProxyPassword
        {
            get { return m_strProxyPassword; }
            set { m_strProxyPassword = value; }
        }

        /// <summary>Gets and sets the port number the proxy server is accepting connections on</summary>
        public int ProxyPort
        {
            get { return m_nProxyPort; }
            set { m_nProxyPort = value; }
        }

        /// <summary>Gets and sets the type of proxy server the client should connect to</summary>
        public HttpProxyType ProxyType
        {
            get { return (HttpProxyType)m_nProxyType; }
            set { m_nProxyType = (int)value; }
        }

        /// <summary>Gets and sets the username of the client as used by the proxy server</summary>
        public string ProxyUser
        {
            get { return m_strProxyUser; }
            set { m_strProxyUser = value; }
        }

        /// <summary>Gets and sets the port number on the remote system the client should connect to</summary>
        public int RemotePort
        {
            get { return m_nRemotePort; }
            set
            {
                // The port cannot change while connected. Zero is accepted and means "unset",
                // which the Options and Secure setters replace with a default port.
                if (m_hClient != (IntPtr)invalidClient)
                    RaiseError(0x80042748); // client already connected
                else if (value < 0 || value > 65535)
                    RaiseError(0x80042EE6); // value out of range
                else
                    m_nRemotePort = value;
            }
        }

        /// <summary>Gets and sets the name of the service the client should connect to</summary>
        public string RemoteService
        {
            get
            {
                string strService = String.Empty;
                // Only ports 1 to 65535 are looked up, so an unset port gives an empty name.
                if (m_nRemotePort > 0 && m_nRemotePort < 65536)
                {
                    StringBuilder sbService = new StringBuilder(maxServiceName);
                    HttpGetServiceName(m_nRemotePort, sbService, maxServiceName);
                    strService = sbService.ToString();
                }
                return strService;
            }

            set
            {
                // If the name cannot be resolved, the port is left unchanged.
                int nPort = HttpGetServicePort(value);
                if (nPort == httpError)
                {
                    RaiseError();
                    return;
                }
                m_nRemotePort = nPort;
            }
        }

        /// <summary>Gets and sets the resource that should be retrieved from the server</summary>
        public string Resource
        {
            get { return m_strResource; }
            set
            {
                // Null and whitespace-only values are stored as an empty string, never as null.
                if (value == null || value.Trim().Length == 0)
                    m_strResource = String.Empty;
                else
                    m_strResource = value;
            }
        }

        /// <summary>Get the last result code returned from the server</summary>
        public int ResultCode
        {
            get
            {
                if (m_hClient != (IntPtr)invalidClient)
                    m_nResult = HttpGetResultCode(m_hClient);
                return m_nResult;
            }
        }

        /// <summary>Get the last result string returned from the server</summary>
        public string ResultString
        {
            get
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    StringBuilder sbResult = new StringBuilder(maxResultString);
                    // The cached string is cleared first, so a failed lookup returns empty text
                    // rather than the previous result.
                    m_strResult = String.Empty;

                    if (HttpGetResultString(m_hClient, sbResult, maxResultString) > 0)
                        m_strResult = sbResult.ToString();
                }
                return m_strResult;
            }
        }

        /// <summary>Gets whether the client is using a secure connection</summary>
        public bool Secure
        {
            get
            {
                return m_bSecure;
            }

            set
            {
                // Security can only change before connecting; the secure option bit is kept in
                // step with it. The port follows the same default-swapping rule as in Options.
                if (m_hClient == (IntPtr)invalidClient)
                {
                    m_bSecure = value;

                    if (m_bSecure)
                    {
                        m_dwOptions |= httpOptionSecure;
                        if (m_nRemotePort == 0 || m_nRemotePort == httpPortDefault)
                            m_nRemotePort = httpPortSecure;
                    }
                    else
                    {
                        m_dwOptions &= ~httpOptionSecure;
                        if (m_nRemotePort == 0 || m_nRemotePort == httpPortSecure)
                            m_nRemotePort = httpPortDefault;
                    }
                }
                else
                {
                    // Setting the value it already has while connected is a no-op. Only an actual
                    // change raises the error.
                    if (m_bSecure == value)
                        return;

                    RaiseError(0x80042748); // client already connected
                }
            }
        }

        /// <summary>Gets the cipher algorithm used for the active session</summary>
        public SecureCipherAlgorithm SecureCipher
        {
            get
            {
                int nCipher = 0;
                // m_securityInfo is filled by a blocking Connect. This and the SecureHash and
                // SecureKeyExchange properties report zero while no session is open.
                if (m_hClient != (IntPtr)invalidClient)
                    nCipher = (int)m_securityInfo.dwCipher;
                return (SecureCipherAlgorithm)nCipher;
            }
        }

        /// <summary>Gets the hash algorithm used for the active session</summary>
        public SecureHashAlgorithm SecureHash
        {
            get
            {
                int nHash = 0;
                if (m_hClient != (IntPtr)invalidClient)
                    nHash = (int)m_securityInfo.dwHash;
                return (SecureHashAlgorithm)nHash;
            }
        }

        /// <summary>Gets the key exchange algorithm used for the active session</summary>
        public SecureKeyAlgorithm SecureKeyExchange
        {
            get
            {
                int nKeyExch = 0;
                if (m_hClient != (IntPtr)invalidClient)
                    nKeyExch = (int)m_securityInfo.dwKeyExchange;
                return (SecureKeyAlgorithm)nKeyExch;
            }
        }

        /// <summary>Secure communications protocols</summary>
        public SecurityProtocols SecureProtocol
        {
            get
            {
                uint dwProtocol = 0;

                // While connected this reports the negotiated protocol. Before connecting it
                // reports the configured protocol, but only when the secure option bit is set;
                // otherwise it reports zero.
                if (m_hClient != (IntPtr)invalidClient)
                    dwProtocol = m_securityInfo.dwProtocol;
                else if ((m_dwOptions & httpOptionSecure) != 0)
                    dwProtocol = m_dwSecureProtocol;

                return (SecurityProtocols)dwProtocol;
            }

            set
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    RaiseError(0x80042748); // client already connected
                    return;
                }

                // The chosen protocol is stored first. A value of zero then clears the secure
                // option bit and the flag, and any other value sets both. Unlike Secure, this does
                // not adjust the port.
                uint nProto = m_dwSecureProtocol = (uint)value;

                // If the secure protocol is being set to none, then remove the
                // secure option flag; if a secure protocol is being set, add it
                if (nProto == 0)
                {
                    m_dwOptions &= ~httpOptionSecure;
                    m_bSecure = false;
                }
                else
                {
                    m_dwOptions |= httpOptionSecure;
                    m_bSecure = true;
                }
            }
        }

        /// <summary>Gets the status of the current client session</summary>
        public HttpStatus Status
        {
            get
            {
                int nStatus = 0;

                if (m_hClient != (IntPtr)invalidClient)
                    nStatus = HttpGetStatus(m_hClient);

                return (HttpStatus)nStatus;
            }
        }

        /// <summary>Gets and sets the threading model used during blocking calls</summary>
        public ThreadingModel ThreadModel
        {
            get { return m_threadModel; }
            set
            {
                // Any nonzero value is turned into FreeThread before the switch. The option bits
                // are then updated to match the model.
                m_threadModel = value;
                if ((int)m_threadModel != 0)
                    m_threadModel = ThreadingModel.FreeThread;

                switch (m_threadModel)
                {
                    case ThreadingModel.SingleThread:
                        m_dwOptions &= ~httpOptionFreeThread;
                        break;
                    case ThreadingModel.FreeThread:
                        m_dwOptions |= httpOptionFreeThread;
                        break;
                }
            }
        }

        /// <summary>Gets or sets if the client should throw exceptions when an error occurs</summary>
        public bool ThrowError
        {
            get { return m_bThrowError; }
            set { m_bThrowError = value; }
        }

        /// <summary>Gets the number of current outstanding tasks</summary>
        public int TaskCount { get { return m_listTasks.Count; } }

        /// <summary>Gets the unique identifier of the current asynchronous task</summary>
        public int TaskId { get { return (int)m_nTaskId; } }

        /// <summary>Gets the array of outstanding task identifiers as a read-only ArrayList</summary>
        public ArrayList TaskList
        {
            get
            {
                // The caller gets a read-only snapshot, so later task changes and caller edits
                // cannot affect each other.
                ArrayList readOnlyTasks = (ArrayList)m_listTasks.Clone();
                return ArrayList.ReadOnly(readOnlyTasks);
            }
        }

        /// <summary>Gets and sets the time client should wait for a response before failing the current operation</summary>
        public int Timeout
        {
            get
            {
                return m_nTimeout;
            }
            set
            {
                // When the library rejects the timeout, the stored value is left unchanged. When
                // no session is open, the value is only stored and Connect uses it.
                if ((m_hClient != (IntPtr)invalidClient) && (HttpSetTimeout(m_hClient, value) == httpError))
                    RaiseError();
                else
                    m_nTimeout = value;
            }
        }

        /// <summary>Gets and sets the time zone used when generating timestamps</summary>
        public int TimeZone
        {
            get { return m_nTimeZone; }
            set { m_nTimeZone = value; }
        }

        /// <summary>Gets or sets whether protocol tracing is enabled or not</summary>
        public bool Trace
        {
            get { return m_bTrace; }
            set
            {
                m_bTrace = value;
                // Before initialization only the setting is stored. If the library will not start
                // tracing, the flag drops back to false so it reflects the real state.
                if (m_bInitialized)
                {
                    if (m_bTrace)
                    {
                        if (HttpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                            m_bTrace = false;
                    }
                    else
                    {
                        HttpDisableTrace();
                    }
                }
            }
        }

        /// <summary>Gets and sets the file name that is used when tracing is enabled</summary>
        public string TraceFile
        {
            get { return m_strTraceFile; }
            set
            {
                m_strTraceFile = value;
                // Changing the file while tracing restarts the trace so the new file is used. A
                // failed restart turns tracing off.
                if (m_bInitialized && m_bTrace)
                {
                    HttpDisableTrace();
                    if (HttpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
            }
        }

        /// <summary>Gets and sets the flags that are used when tracing is enabled</summary>
        public TraceOptions TraceFlags
        {
            get { return (TraceOptions)m_dwTraceFlags; }
            set
            {
                m_dwTraceFlags = (uint)value;
                // Changing the flags restarts an active trace so they take effect. A failed
                // restart turns tracing off.
                if (m_bInitialized && m_bTrace)
                {
                    HttpDisableTrace();
                    if (HttpEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
            }
        }

        /// <summary>Gets the number of bytes transfered for the active file transfer</summary>
        public Int64 TransferBytes
        {
            get
            {
                // While connected the cached value is refreshed from the library. Otherwise the
                // last cached value is returned, and Connect resets it to zero.
                if (m_hClient != (IntPtr)invalidClient)
                {
                    HttpTransferStatusEx httpStatusEx = new HttpTransferStatusEx();
                    if (HttpGetTransferStatusEx(m_hClient, ref httpStatusEx) == httpError)
                    {
                        // If RaiseError returns without throwing, zero is reported and the cache
                        // keeps its old value.
                        RaiseError();
                        return 0;
                    }
                    m_ulTransferBytes = httpStatusEx.uiBytesCopied;
                }

                return (Int64)m_ulTransferBytes;
            }
        }

        /// <summary>Gets the current file download rate for the active file transfer</summary>
        public int TransferRate
        {
            get
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    HttpTransferStatusEx httpStatusEx = new HttpTransferStatusEx();
                    if (HttpGetTransferStatusEx(m_hClient, ref httpStatusEx) == httpError)
                    {
                        RaiseError();
                        return 0;
                    }
                    // Same caching rule as TransferBytes: refreshed while connected, last value
                    // otherwise.
                    m_dwTransferRate = httpStatusEx.dwBytesPerSecond;
                }

                return (int)m_dwTransferRate;
            }
        }

        /// <summary>Gets the time elapsed for the active file transfer</summary>
        public int TransferTime
        {
            get
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    HttpTransferStatusEx httpStatusEx = new HttpTransferStatusEx();
                    if (HttpGetTransferStatusEx(m_hClient, ref httpStatusEx) == httpError)
                    {
                        RaiseError();
                        return 0;
                    }
                    // Same caching rule as TransferBytes: refreshed while connected, last value
                    // otherwise.
                    m_dwTransferTime = httpStatusEx.dwTimeElapsed;
                }

                return (int)m_dwTransferTime;
            }

        }

        /// <summary>Gets and sets the URL of the current request</summary>
        public string URL
        {
            get
            {
                HttpUrl urlParts = new HttpUrl();
                StringBuilder sbUrl;
                string strHost = String.Empty;
                string strResource = String.Empty;
                string strUserName = String.Empty;
                string strPassword = String.Empty;
                int nLength = 0;

                // The URL prefers the host name and uses the stored address when no name is set.
                if (m_strHostName.Length > 0) strHost = m_strHostName;
                else strHost = m_strHostAddress;
                if (m_strResource.Length > 0) strResource = m_strResource;
                if (m_strUserName.Length > 0) strUserName = m_strUserName;
                if (m_strPassword.Length > 0) strPassword = m_strPassword;

                // The buffer holds every part plus 1024 characters of slack for the scheme, port
                // and separators. For example, host "example.com" (11) and resource "/index.html"
                // (11) with no credentials give 22 + 1024 = 1046.
                nLength = strHost.Length + strResource.Length +
                          strUserName.Length + strPassword.Length + 1024;

                if (m_bSecure) urlParts.nServiceType = 2u; // https
                else urlParts.nServiceType = 1u; // http

                urlParts.nServicePort = (uint)m_nRemotePort;
                // These are unmanaged copies that the native call reads. Each one must be freed
                // with FreeHGlobal once HttpCreateUrl returns.
                urlParts.lpszHostName = Marshal.StringToHGlobalUni(strHost);
                urlParts.lpszResource = Marshal.StringToHGlobalUni(strResource);
                urlParts.lpszParameters = IntPtr.Zero;
                urlParts.lpszUserName = Marshal.StringToHGlobalUni(strUserName);
                urlParts.lpszPassword = Marshal.StringToHGlobalUni(strPassword);

                // Unlike most API functions, this returns the number of characters copied
                // into the string buffer rather than indicating an error
                sbUrl = new StringBuilder(nLength);
                // The returned length replaces the buffer size but is not used afterwards. The
                // result is read from the buffer.
                nLength = HttpCreateUrl(ref urlParts, 4u,
                    sbUrl, (uint)nLength);

                Marshal.FreeHGlobal(urlParts.lpszHostName);
                Marshal.FreeHGlobal(urlParts.lpszResource);
                Marshal.FreeHGlobal(urlParts.lpszUserName);
                Marshal.FreeHGlobal(urlParts.lpszPassword);

                return sbUrl.ToString();
            }

            set
            {
                IntPtr lpUrlParts = IntPtr.Zero;
                string strHostName = String.Empty;
                string strResource = String.Empty;
                string strParameters = String.Empty;
                string strUserName = String.Empty;
                string strPassword = String.Empty;
                int nResult = 0;

                // A value starting with "/" replaces only the resource. Host, port, security and
                // credentials are left untouched.
                if (value.StartsWith("/"))
                {
                    m_strResource = value;
                    return;
                }

                // On success the parser returns a buffer that must be released with LocalFree once
                // the fields have been copied out.
                nResult = HttpParseUrl(value, 4u, ref lpUrlParts);
                if (nResult == 0 || lpUrlParts == IntPtr.Zero)
                {
                    RaiseError(0x8004271E); // invalid parameter
                    return;
                }

                HttpUrl urlInfo = new HttpUrl();
                // The structure is copied out of the native buffer so its fields can be read. Its
                // string pointers still point into that buffer, so they must be read before
                // LocalFree.
                CopyMemory(ref urlInfo, lpUrlParts, (IntPtr)Marshal.SizeOf(urlInfo));

                // The connection's security follows the URL scheme, for both the flag and the
                // option bit.
                if (urlInfo.nServiceType == 2u)
                {
                    m_bSecure = true;
                    m_dwOptions |= httpOptionSecure;
                }
                else
                {
                    m_bSecure = false;
                    m_dwOptions &= ~httpOptionSecure;
                }

                if (urlInfo.lpszHostName != IntPtr.Zero)
                {
                    // The extra character makes room for the terminating null that CopyString
                    // writes.
                    int nLength = StringLength(urlInfo.lpszHostName) + 1;
                    StringBuilder sbHostName = new StringBuilder(nLength);
                    CopyString(sbHostName, urlInfo.lpszHostName, nLength);
                    strHostName = sbHostName.ToString();
                }
                
                if (urlInfo.lpszResource != IntPtr.Zero)
                {
                    int nLength = StringLength(urlInfo.lpszResource) + 1;
                    StringBuilder sbResource = new StringBuilder(nLength);
                    CopyString(sbResource, urlInfo.lpszResource, nLength);
                    strResource = sbResource.ToString();
                }
                
                if (urlInfo.lpszParameters != IntPtr.Zero)
                {
                    int nLength = StringLength(urlInfo.lpszParameters) + 1;
                    StringBuilder sbParameters = new StringBuilder(nLength);
                    CopyString(sbParameters, urlInfo.lpszParameters, nLength);
                    strParameters = sbParameters.ToString();
                }

                if (urlInfo.lpszUserName != IntPtr.Zero)
                {
                    int nLength = StringLength(urlInfo.lpszUserName) + 1;
                    StringBuilder sbUsername = new StringBuilder(nLength);
                    CopyString(sbUsername, urlInfo.lpszUserName, nLength);
                    strUserName = sbUsername.ToString();
                }

                if (urlInfo.lpszPassword != IntPtr.Zero)
                {
                    int nLength = StringLength(urlInfo.lpszPassword) + 1;
                    StringBuilder sbPassword = new StringBuilder(nLength);
                    CopyString(sbPassword, urlInfo.lpszPassword, nLength);
                    strPassword = sbPassword.ToString();
                }

                HostName = strHostName;
                // The port is taken from the parsed URL and assigned directly, so the RemotePort
                // checks (connected state and range) are skipped.
                m_nRemotePort = (int)urlInfo.nServicePort;

                // Credentials are replaced as a pair. A URL without a user name clears both user
                // name and password, even if it carries a password.
                if (strUserName.Length > 0)
                {
                    m_strUserName = strUserName;
                    m_strPassword = strPassword;
                }
                else
                {
                    m_strUserName = String.Empty;
                    m_strPassword = String.Empty;
                }

                // The query string is kept as part of the resource. For example, "/a.cgi" with
                // parameters "x=1" becomes "/a.cgi?x=1".
                if (strParameters.Length == 0)
                    m_strResource = strResource;
                else
                    m_strResource = strResource + "?" + strParameters;

                // Every path that reaches here has a non-null buffer from HttpParseUrl, and no
                // field of urlInfo is used after it is freed.
                LocalFree(lpUrlParts);
            }
        }

        /// <summary>Gets or sets the default user-agent string for the HTTP client</summary>
        public string UserAgent
        {
            get 
            {
                // A missing or empty User-Agent falls back to the library default. That default is
                // cached in the request headers so later reads reuse it.
                string strUserAgent = m_dictRequest["User-Agent"];
                if (strUserAgent == null || strUserAgent.Length == 0)
                {
                    StringBuilder sbUserAgent = new StringBuilder(maxUserAgent);
                    // If the library cannot supply a default, an empty string is returned and
                    // nothing is cached.
                    if (HttpGetDefaultUserAgent(sbUserAgent, maxUserAgent) == 0)
                        return String.Empty;
                    strUserAgent = sbUserAgent.ToString();
                    m_dictRequest.Add("User-Agent", strUserAgent);
                }
                return strUserAgent;
            }
            
            set 
            {
                // Null is stored as an empty string. Because the getter treats empty as unset, the
                // next read then brings back the default agent.
                string strUserAgent = String.Empty;
                if (value != null)
                    strUserAgent = value.Trim();
                
                m_dictRequest.Add("User-Agent", strUserAgent);
            }
        }
        
        /// <summary>Gets and sets the username to use when authenticating the client instance</summary>
        public string UserName
        { 
            get { return m_strUserName; } 
            set 
            {
                if (value == null)
                    throw new ArgumentNullException("UserName");
                // Same rule as Password: a non-empty name selects basic only when no type was
                // chosen.
                if (value.Length > 0 && m_nAuthType == 0)
                    m_nAuthType = 1u; // basic authentication

                m_strUserName = value; 
            } 
        }

        /// <summary>Returns the current version of the component</summary>
        public string Version
        {
            get 
            { 
                // The version string is cached after the first successful read. A failed read
                // leaves it empty so the next read tries again.
                if (m_strVersion.Length == 0)
                {
                    StringBuilder sbVersion = new StringBuilder(maxVersionString);
                    if (HttpGetVersionString(sbVersion, maxVersionString) > 0)
                        m_strVersion = sbVersion.ToString();
                }
                return m_strVersion;
            }
        }

        /// <summary>Gets and sets the zone used for security purposes</summary>
        public SecurityZone ZoneId
        {
            get
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    uint nZoneId = 0;
                    // When the zone query fails, the last value stored through the setter is
                    // returned.
                    if (HttpGetDefaultZoneId(m_hClient, ref nZoneId) != 0)
                        return (SecurityZone)nZoneId;
                }
                return (SecurityZone)m_nZoneId;
            }

            set
            {
                // The library's result is not checked. The stored value always changes, so the
                // getter falls back to it.
                if (m_hClient != (IntPtr)invalidClient)
                    HttpSetDefaultZoneId(m_hClient, (uint)value);

                m_nZoneId = (int)value;
            }
        }

#endregion

#region Public Methods

        /// <summary>Returns text which describes the specified error</summary>
        /// <param name="error">Error code that the function will return a string for</param>
        /// <returns>String describing the specified error</returns>
        public static string ErrorText(HttpClient.ErrorCode error)
        {
            string strError = String.Empty;

            // An error code of zero returns an empty string without calling the library.
            if (error != 0)
            {
                StringBuilder sbError = new StringBuilder(maxErrorString);
                int nLength;

                nLength = HttpGetErrorString((uint)error, sbError, maxErrorString);
                if (nLength > 0)
                    strError = sbError.ToString();
            }

            return strError;
        }

        /// <summary>Adds additional headers to the request sent to the server</summary>
        /// <param name="headerList">List of additional headers</param>
        /// <returns>True if headers were added successfully, false if an error has occurred</returns>
        /// <remarks>
        /// The AddHeaders method is used to add additional headers to the request sent to the server.
        /// </remarks>
        public bool AddHeaders(string headerList)
        {
            if (headerList == null || headerList.Trim().Length == 0)
                return false;

            // CR and LF are split on separately, so "A: 1\r\nB: 2" yields an empty entry between
            // the headers, which the check below skips.
            string[] strHeaders = headerList.Split('\r', '\n');

            foreach (string strLine in strHeaders)
            {
                if (strLine.Trim().Length > 0)
                {
                    // Only the first colon separates name from value. For example, "Host: a:8080"
                    // sets Host to "a:8080".
                    string[] strHeader = strLine.Split(new char[1] { ':' }, 2);

                    // Lines without a colon are skipped silently and do not count as a failure.
                    if (strHeader.Length == 2)
                    {
                        // Processing stops at the first header that fails, and headers already set
                        // before it stay set.
                        if (!SetHeader(strHeader[0].Trim(), strHeader[1].Trim()))
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>Adds an additional field value when posting HTML form data to the server</summary>
        /// <param name="fieldName">Name of the field</param>
        /// <param name="fieldData">Data to be stored in the field</param>
        /// <param name="fieldLength">Number of bytes in the field buffer</param>
        /// <returns>True if the field was added to the pending form data, false on failure</returns>
        public bool AddField(string fieldName, byte[] fieldData, int fieldLength)
        {
            int nResult = 0;

            // The form is created on first use, so fields can be added without calling ClearForm
            // first.
            if (m_hForm == (IntPtr)invalidForm && !CreateForm())
                return false;

            // The length must be between 1 and the array size, so an empty field is rejected.
            if (fieldLength < 1 || fieldLength > fieldData.Length)
            {
                Error(0x8004271E); // invalid parameter
                return false;
            }

            // Add the field data to the current HTML form
            nResult = HttpAddFormField(m_hForm, fieldName, fieldData, fieldLength, 0u);
            if (nResult == httpError)
                return false;

            return true;
        }

        /// <summary>Adds an additional field value when posting HTML form data to the server</summary>
        /// <param name="fieldName">Name of the field</param>
        /// <param name="fieldData">String to be stored in the field</param>
        /// <returns>True if the field was added to the pending form data, false on failure</returns>
        public bool AddField(string fieldName, string fieldData)
        {
            int nResult = 0;

            if (m_hForm == (IntPtr)invalidForm && !CreateForm())
                return false;

            if (fieldData == null || fieldData.Length == 0)
            {
                Error(0x8004271E); // invalid parameter
                return false;
            }

            // The text is encoded with the cpUTF8 code page, so the byte count can exceed the
            // character count.
            byte[] bytes = System.Text.Encoding.GetEncoding(cpUTF8).GetBytes(fieldData);

            // Add the field data to the current HTML form
            nResult = HttpAddFormField(m_hForm, fieldName, bytes, bytes.Length, 0u);
            if (nResult == httpError)
                return false;

            return true;
        }

        /// <summary>Adds the contents of a file as data when posting HTML form data to the server</summary>
        /// <param name="fieldName">Name of the field</param>
        /// <param name="fileName">Local name of file to be stored in the field</param>
        /// <returns>True if the file was added to the pending form data, false on failure</returns>
        public bool AddFile(string fieldName, string fileName)
        {
            if (m_hForm == (IntPtr)invalidForm && !CreateForm())
                return false;

            if (HttpAddFormFile(m_hForm, fieldName, fileName, 0u) == httpError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>Starts an asynchronous file transfer from the server to the local file</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <param name="remoteFile">The name and path of the file on the remote system</param>
        /// <param name="options">File transfer options</param>
        /// <param name="offset">File offset where the download should start</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncGetFile(string localFile, string remoteFile, HttpTransferOptions options, long offset)
        {
            uint nOptions = (uint)options;
            ulong nOffset = (ulong)offset;

            // The error depends on why there is no session. Before initialization it reports one
            // code, and after initialization it reports "not connected".
            if (m_hClient == (IntPtr)invalidClient)
            {
                // client not connected, or not initialized
                Error(m_bInitialized ? 0x80042749 : 0x80042EE2);
                return false;
            }

            // The resource and headers are updated before the transfer starts, so the request
            // carries the current headers.
            UpdateResource(remoteFile);
            UpdateHeaders(httpHeadersRequest);

            // If an asynchronous event handler has not been allocated, allocate one now
            if (m_asyncHandler == null)
                m_asyncHandler = new HttpEventDelegate(HttpAsyncHandler);

            // The delegate is kept in a field so the garbage collector cannot collect it while
            // native code still holds the callback.
            UInt32 nTaskId = HttpAsyncGetFileEx(m_hClient, localFile, remoteFile,
                nOptions, nOffset, m_asyncHandler, IntPtr.Zero);

            // A task id of zero means the transfer did not start.
            if (nTaskId == 0)
            {
                Error();
                return false;
            }

            // The task list is shared with the asynchronous handler, so it is changed under its
            // SyncRoot. m_nTaskId always holds the id of the most recently started task.
            lock (m_listTasks.SyncRoot)
            {
                m_listTasks.Add((int)nTaskId);
                m_nTaskId = nTaskId;
            }

            return true;
        }

        /// <summary>Starts an asynchronous file transfer from the server to the local file</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <param name="remoteFile">The name and path of the file on the remote system</param>
        /// <param name="options">File transfer options</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncGetFile(string localFile, string remoteFile, HttpTransferOptions options)
        {
            return AsyncGetFile(localFile, remoteFile, options, (long)0);
        }

        /// <summary>Starts an asynchronous file transfer from the server to the local file</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <param name="remoteFile">The name and path of the file on the remote system</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncGetFile(string localFile, string remoteFile)
        {
            return AsyncGetFile(localFile, remoteFile, HttpTransferOptions.Default, (long)0);
        }

        /// <summary>Starts an asynchronous file transfer from the server to the local file</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncGetFile(string localFile)
        {
            return AsyncGetFile(localFile, m_strResource, HttpTransferOptions.Default, (long)0);
        }

        /// <summary>Starts an asynchronous file transfer from the local file to the server</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <param name="remoteFile">The name and path of the file on the remote system</param>
        /// <param name="options">File transfer options</param>
        /// <param name="offset">File offset where the upload should start</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncPutFile(string localFile, string remoteFile, HttpTransferOptions options, long offset)
        {
            uint nOptions = (uint)options;
            ulong nOffset = (ulong)offset;

            if (m_hClient == (IntPtr)invalidClient)
            {
                // client not connected, or not initialized
                Error(m_bInitialized ? 0x80042749 : 0x80042EE2);
                return false;
            }

            // If an asynchronous event handler has not been allocated, allocate one now
            if (m_asyncHandler == null)
                m_asyncHandler = new HttpEventDelegate(HttpAsyncHandler);

            // The resource and headers are updated before the transfer starts, so the request
            // carries the current headers.
            UpdateResource(remoteFile);
            UpdateHeaders(httpHeadersRequest);
            UInt32 nTaskId = HttpAsyncPutFileEx(m_hClient, localFile, remoteFile,
                nOptions, nOffset, m_asyncHandler, IntPtr.Zero);

            if (nTaskId == 0)
            {
                Error();
                return false;
            }

            lock (m_listTasks.SyncRoot)
            {
                m_listTasks.Add((int)nTaskId);
                m_nTaskId = nTaskId;
            }

            return true;
        }

        /// <summary>Starts an asynchronous file transfer from the local file to the server</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <param name="remoteFile">The name and path of the file on the remote system</param>
        /// <param name="options">File transfer options</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncPutFile(string localFile, string remoteFile, HttpTransferOptions options)
        {
            return AsyncPutFile(localFile, remoteFile, options, (long)0);
        }

        /// <summary>Starts an asynchronous file transfer from the local file to the server</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <param name="remoteFile">The name and path of the file on the remote system</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncPutFile(string localFile, string remoteFile)
        {
            return AsyncPutFile(localFile, remoteFile, HttpTransferOptions.Default, (long)0);
        }

        /// <summary>Starts an asynchronous file transfer from the local file to the server</summary>
        /// <param name="localFile">The name of the file on the local system</param>
        /// <returns>True if the file transfer has started, false if there was a problem</returns>
        public bool AsyncPutFile(string localFile)
        {
            return AsyncPutFile(localFile, m_strResource, HttpTransferOptions.Default, (long)0);
        }

        /// <summary>Attaches the client session to the current thread</summary>
        /// <returns>True if the session was attached, false if an error has occurred</returns>
        public bool AttachThread()
        {
            // The library signals failure here with uint.MaxValue, not -1.
            if (HttpAttachThread(m_hClient, 0u) == uint.MaxValue)
                return false;

            return true;
        }

        /// <summary>Authenticates a client session with the server</summary>
        /// <param name="userName">User name</param>
        /// <param name="userPassword">Password</param>
        /// <param name="authType">Logon authentication type</param>
        /// <returns>True if the client is authenticated, false if an error occurs</returns>
        public bool Authenticate(string userName, string userPassword, HttpAuthentication authType)
        {
            // An explicit type always replaces the stored one. A type of zero also clears both
            // credentials.
            m_nAuthType = (uint)authType;

            if (m_nAuthType == 0u) // no authentication
            {
                m_strUserName = String.Empty;
                m_strPassword = String.Empty;
            }
            else
            {
                m_strUserName = (userName != null) ? userName : String.Empty;
                m_strPassword = (userPassword != null) ? userPassword : String.Empty;
            }

            // Empty credentials force the type to none, whatever type was asked for.
            if (m_strUserName.Length == 0 && m_strPassword.Length == 0)
                m_nAuthType = 0u;

            // When no session is open, the credentials are only stored and true is returned.
            // m_bAuthenticated becomes true only after the library accepts them.
            if (m_hClient != (IntPtr)invalidClient)
            {
                if (HttpAuthenticate(m_hClient, m_nAuthType, m_strUserName, m_strPassword) == httpError)
                {
                    Error();
                    return false;
                }
                else
                    m_bAuthenticated = true;
            }

            return true;
        }

        /// <summary>Authenticates a client session with the server</summary>
        /// <param name="userName">User name</param>
        /// <param name="userPassword">Password</param>
        /// <returns>True if the client is authenticated, false if an error occurs</returns>
        public bool Authenticate(string userName, string userPassword)
        {
            m_strUserName = (userName != null) ? userName : String.Empty;
            m_strPassword = (userPassword != null) ? userPassword : String.Empty;

            // This keeps a type already chosen and falls back to basic only when none was set.
            // Empty credentials switch authentication off.
            if (m_strUserName.Length == 0 && m_strPassword.Length == 0)
                m_nAuthType = 0u; // no authentication
            else if (m_nAuthType == 0u)
                m_nAuthType = 1u; // basic authentication

            if (m_hClient != (IntPtr)invalidClient)
            {
                if (HttpAuthenticate(m_hClient, m_nAuthType, m_strUserName, m_strPassword) == httpError)
                {
                    Error();
                    return false;
                }
                else
                    m_bAuthenticated = true;
            }

            return true;
        }

        /// <summary>Cancels any asynchronous operation in progress</summary>
        public void Cancel()
        {
            if (HttpCancel(m_hClient) == httpError)
                Error();
        }

        /// <summary>Clear the contents of the current HTML form</summary>
        public void ClearForm()
        {
            // When no form exists yet, clearing creates an empty one, so later AddField calls find
            // a valid form.
            if (m_hForm != (IntPtr)invalidForm)
                HttpClearForm(m_hForm);
            else
                CreateForm();
        }

        /// <summary>Clears any cookies or headers previously set by the client</summary>
        public void ClearHeaders()
        {
            // The user agent is read before the headers are cleared so it can be put back
            // afterwards. Reading it may first fill in the library default.
            string strUserAgent = UserAgent;

            if (m_hClient != (IntPtr)invalidClient)
            {
                HttpDeleteHeaders(m_hClient, 0u); // request headers
                HttpDeleteHeaders(m_hClient, 1u); // cookies
            }

            m_dictRequest.Clear();
            m_dictResponse.Clear();
            m_dictCookie.Clear();

            m_dictRequest.Add("User-Agent", strUserAgent);

            m_bAuthenticated = false;
            // The header cache is marked dirty so the next request sends headers again, now
            // without the cleared ones.
            m_bUpdateHeaders = true;
        }

        /// <summary>Closes the current file being sent or received</summary>
        /// <returns>True if the file was closed without error, false if an error has occurred</returns>
        public bool CloseFile()
        {
            if (HttpCloseFile(m_hClient) == httpError)
            {
                Error();
                return false;
            }
            return true;
        }

        /// <summary>Executes a command on the current server with the specified byte array</summary>
        /// <param name="command">The command that should be issued to the server to execute the Web service request</param>
        /// <param name="resource">The resource on the server that the command should be issued for</param>
        /// <param name="parameter">Byte array containing the request parameters for the specified command</param>
        /// <param name="length">Number of bytes to write in the request buffer</param>
        /// <returns>True if the command is successful and the resource was located, false if there was a problem</returns>
        public bool Command(string command, string resource, byte[] parameter, int length)
        {
            // A length of zero is allowed and sends no request data. The length may also be less
            // than the array, so only the first length bytes are sent.
            if (length < 0 || length > parameter.Length)
            {
                Error(0x8004271E); // invalid parameter
                return false;
            }

            // Pending header changes are pushed to the session before the command is sent.
            UpdateHeaders(httpHeadersRequest);

            if (HttpCommand(m_hClient, command, resource, parameter, length, 0u) == httpError)
            {
                Error();
                return false;
            }

            // After a successful command the headers are marked for resending on the next request.
            m_bUpdateHeaders = true;
            return true;
        }

        /// <summary>Executes a command on the current server with the specified string</summary>
        /// <param name="command">The command that should be issued to the server to execute the Web service request</param>
        /// <param name="resource">The resource on the server that the command should be issued for</param>
        /// <param name="parameter">The request parameters for the specified command</param>
        /// <returns>True if the command is successful and the resource was located, false if there was a problem</returns>
        public bool Command(string command, string resource, string parameter)
        {
            UpdateHeaders(httpHeadersRequest);

            // String parameters are sent as UTF-8 bytes. For example, "é" becomes 2 bytes.
            byte[] bytesRequest = System.Text.Encoding.UTF8.GetBytes(parameter);

            if (HttpCommand(m_hClient, command, resource, bytesRequest, bytesRequest.Length, 0u) == httpError)
            {
                Error();
                return false;
            }

            m_bUpdateHeaders = true;
            return true;
        }

        /// <summary>Executes a command on the current server without request parameters</summary>
        /// <param name="command">The command that should be issued to the server to execute the Web service request</param>
        /// <param name="resource">The resource on the server that the command should be issued for</param>
        /// <returns>True if the command is successful and the resource was located, false if there was a problem</returns>
        public bool Command(string command, string resource)
        {
            UpdateHeaders(httpHeadersRequest);

            if (HttpCommand(m_hClient, command, resource, IntPtr.Zero, 0, 0u) == httpError)
            {
                Error();
                return false;
            }

            m_bUpdateHeaders = true;
            return true;
        }

        /// <summary>Connects the client to a remote server as specified by the remote system</summary>
        /// <param name="hostName">Hostname or IP address of the remote server</param>
        /// <param name="hostPort">Port number the client will connect to</param>
        /// <param name="userName">Name of the user to authenticate</param>
        /// <param name="userPassword">Password to use for user authentication</param>
        /// <param name="timeout">A value which specifies the time in seconds the client should wait for a response before failing the current operation</param>
        /// <param name="options">Options to be used for the connection request</param>
        /// <param name="version">The version of the HTTP protocol that should be used</param>
        /// <returns>True if the connection was successful, false if an error occurred</returns>
        public bool Connect(string hostName, int hostPort, string userName, string userPassword,
                            int timeout, HttpOptions options, HttpVersion version)
        {
            IntPtr hEventWnd = (IntPtr)invalidWindow;
            IntPtr hCredentials = IntPtr.Zero;
            uint nOptions = (uint)options;
            uint nVersion = (uint)version;
            uint nMessage = 0;
            uint nEventMask = 0;

            // A null host name falls back to the stored HostName, then to the stored address. A
            // URL passed here is not parsed again; the host already stored is used instead.
            if (hostName == null)
            {
                hostName = m_strHostName.Trim();
                if (hostName.Length == 0)
                    hostName = m_strHostAddress.Trim();
            }
            else if (IsResourceUrl(hostName))
            {
                // If the host name parameter is a URL, use member variables for host name
                if (m_strHostName.Length > 0) hostName = m_strHostName;
                else hostName = m_strHostAddress;
            }

            // If host port is -1, use the port number specified by the user
            // which should have been specified in the RemotePort property
            if (hostPort == -1)
                hostPort = m_nRemotePort;

            // Use member variables for the user name and password values
            if (userName == null)
                userName = m_strUserName;
            // Each argument below has its own "use the stored value" sentinel. Null means the
            // stored user and password, -1 means the stored port or timeout, and UInt32.MaxValue
            // means the stored options or version.
            if (userPassword == null)
                userPassword = m_strPassword;

            // If no timeout value is specified, use the existing Timeout value
            if (timeout == -1)
                timeout = m_nTimeout;

            // If the options are the invalid value, use the default service options
            if (nOptions == UInt32.MaxValue)
            {
                // The stored options are topped up with the keep-alive, redirect and secure bits from
                // their flags, in case those flags were set after m_dwOptions.
                nOptions = m_dwOptions;
                if (m_bKeepAlive) nOptions |= 2u;
                if (m_bAutoRedirect) nOptions |= httpOptionRedirect;
                if (m_bSecure) nOptions |= httpOptionSecure;
            }

            // If the protocol version is the invalid value, use the default protocol version
            if (nVersion == UInt32.MaxValue)
                nVersion = m_dwProtocolVersion;

            // Reset the amount of data transferred, the transfer rate and elapsed time
            m_ulTransferBytes = 0;
            m_dwTransferRate = 0;
            m_dwTransferTime = 0;

            // If this instance already has a client session opened, disconnect before continuing
            if (m_hClient != (IntPtr)invalidClient)
            {
                // The old session is attached to the calling thread before it is disconnected. All
                // session flags are then reset so that no state carries over to the new
                // connection.
                HttpAttachThread(m_hClient, 0u);
                HttpDisconnect(m_hClient);
                m_hClient = (IntPtr)invalidClient;
                m_bConnected = false;
                m_bAuthenticated = false;
                m_bUpdateHeaders = false;
            }

            // In non-blocking mode a fresh message window is created for every connection, and
            // event notifications are posted to it with eventMessage. In blocking mode both values
            // stay zero.
            if (!this.m_bBlocking)
            {
                // If the current message window is not invalid, then destroy it
                if (this.m_hWnd != IntPtr.Zero)
                    DestroyMessageWindow(this.m_hWnd);

                if ((m_hWnd = CreateMessageWindow()) == IntPtr.Zero)
                {
                    Error(0x8004271D); // unable to create the message window
                    return false;
                }

                hEventWnd = m_hWnd;
                nMessage = eventMessage;
            }

            // The credentials handle is needed only while the connection is made. It is deleted
            // below before the client handle is checked, so it is released on the failure path
            // too.
            if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
            {
                HttpCreateSecurityCredentials(m_dwSecureProtocol, 0u, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName,
                    IntPtr.Zero, ref hCredentials);
            }

            // If the proxy server type is none, then connect to the host specified; otherwise
            // connect to the proxy server and pass the name of the host we ultimately want
            // to connect to so that the proxy server can forward the request to it
            if (m_nProxyType == 0)
                m_hClient = HttpAsyncConnect(hostName, (uint)hostPort, (uint)timeout, nOptions, nVersion, hCredentials, hEventWnd, nMessage);
            else
                m_hClient = HttpAsyncProxyConnect((uint)m_nProxyType, m_strProxyHost, (uint)m_nProxyPort, m_strProxyUser, m_strProxyPassword,
                    hostName, (uint)hostPort, (uint)timeout, nOptions, nVersion, hCredentials, hEventWnd, nMessage);

            // Delete the security credentials if a structure was allocated
            if (hCredentials != IntPtr.Zero)
                HttpDeleteSecurityCredentials(ref hCredentials);

            // Check the return value to see if the client handle is invalid, which
            // indicates a problem establishing the connection
            if (m_hClient == (IntPtr)invalidClient)
            {
                // Nothing has been saved yet, so the previous host, port, user name, password,
                // timeout, options and protocol version survive a failed attempt. The old session is
                // already closed and the transfer counters are already zeroed.
                Error();
                return false;
            }

            // Save the connection information
            HostName = hostName;
            UserName = userName;
            Password = userPassword;
            m_nRemotePort = hostPort;
            m_nTimeout = timeout;
            m_dwOptions = nOptions;
            m_dwProtocolVersion = nVersion;

            // Reset the content length to zero in case any commands are issued
            m_ulContentLength = 0;

            // Clear the result code and result message returned from the server
            m_nResult = 0;
            m_strResult = String.Empty;

            // Set the default encoding method, priority and compression
            HttpSetEncodingType(m_hClient, m_nEncodingType);
            HttpSetPriority(m_hClient, m_nPriority);
            HttpEnableCompression(m_hClient, m_bCompression ? 1 : 0);

            // Select the events to be notified; in blocking mode the
            // low-order bits of the event mask are cleared
            if (m_bBlocking)
                nEventMask = 0xFFFFFFF0;
            else
                nEventMask = UInt32.MaxValue;

            // If an event handler has not been allocated, allocate one now
            if (m_eventHandler == null)
                m_eventHandler = new HttpEventDelegate(HttpEventHandler);

            // Register the event notification callback
            int nResult = HttpRegisterEvent(m_hClient, nEventMask, m_eventHandler, IntPtr.Zero);
            if (nResult == httpError)
            {
                // The error code is read before Disconnect runs, because Disconnect makes further
                // library calls that could replace the last error with an unrelated one.
                uint nError = HttpGetLastError();
                Disconnect();
                Error(nError);
                return false;
            }

            // Only a blocking connection is complete at this point, so the connected flag and
            // security details are set here. In non-blocking mode they stay unset when this method
            // returns.
            if (this.m_bBlocking)
            {
                // Blocking sockets are connected as soon as we return from the call to
                // HttpAsyncConnect(), so update the connection state to indicate that
                this.m_bConnected = true;

                // Gather protocol security information about the connection
                m_securityInfo = new SecurityInfo();
                // dwSize must be set before the query so the library knows the size of the
                // structure it is filling.
                m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
                HttpGetSecurityInformation(m_hClient, ref m_securityInfo);
            }

            return true;
        }

        /// <summary>Connects the client to a remote server as specified by the remote system</summary>
        /// <param name="hostName">Hostname or IP address of the remote server</param>
        /// <param name="hostPort">Port number the client will connect to</param>
        /// <param name="timeout">A value which specifies the time in seconds the client should wait for a response before failing the current operation</param>
        /// <param name="options">Options to be used for the connection request</param>
        /// <param name="version">The version of the HTTP protocol that should be used</param>
        /// <returns>True if the connection was successful, false if an error occurred</returns>
        public bool Connect(string hostName, int hostPort, int timeout,
                            HttpOptions options, HttpVersion version)
        {
            // Null credentials tell the full overload to use the stored UserName and Password.
            return Connect(hostName, hostPort, (string)null, (string)null, timeout, options, version);
        }

#endregion
    }
}
