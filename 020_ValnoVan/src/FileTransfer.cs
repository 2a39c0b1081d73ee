using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace ValnoVan
{
  /// <summary>
  /// Class that implements securely transferring files between hosts
  /// using File Transfer Protocol (FTP) and the Hypertext Transfer Protocol (HTTP).
  /// </summary>
  public partial class FileTransfer : IDisposable
  {
    // Value used by the overloads when no connection options were specified
    private const FileTransferOptions NoOptionsSpecified = (FileTransferOptions)(-1);

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an
    /// empty string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="hostPort">Port to connect to. If the value is zero and the
    /// RemotePort property has been set, the value of the property will be used.
    /// If the value is less than zero, a default port will be chosen based
    /// on the value of the FileType property.</param>
    /// <param name="userName">Name of user. If this parameter is null or an empty
    /// string, and a user name has been previously specified, that user name
    /// will be used by default. If there is no user name, anonymous is used.</param>
    /// <param name="userPassword">User password.  If this parameter is null, and a
    /// password has been previously specified, that password will be used by default.</param>
    /// <param name="userAccount">Accounting information. If this parameter is null or an
    /// empty string, and accounting information has been previously set, that will
    /// be used by default.</param>
    /// <param name="timeout">Connection timeout. If this parameter is zero and a timeout
    /// value has been set, the value of the Timeout property will be used. If the value
    /// is less than zero, then connection timeout will be based on the default timeout
    /// value before an error is returned.</param>
    /// <param name="options">Connection options.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, int hostPort, String userName, String userPassword, String userAccount, int timeout, FileTransferOptions options)
    {
      // Local variables
      IntPtr lpvEvent = IntPtr.Zero;
      IntPtr phCredentials = IntPtr.Zero;

      uint dwMessage = 0;
      uint dwEvents = 0;
      uint dwOptions = 0;
      uint dwVersion = 0;
      uint dwError = 0;

      bool bLogin = false;

      // Use the default host name if not specified
      if (hostName == null)
        hostName = m_strHostName.Trim();
      else if (IsResourceUrl(hostName))
      {
        // If a host name was previously specified, use that
        // server as the default for the new URL
        if (m_strHostName.Length > 0)
          hostName = m_strHostName;
      }

      // Use the default host port if not specified
      if (hostPort == -1)
        hostPort = m_nRemotePort;

      // Use the default user name if not specified
      if (userName == null)
        userName = m_strUserName;

      // Use the default password if not specified
      if (userPassword == null)
        userPassword = m_strPassword;

      // Use the default connection timeout if not specified
      if (timeout == -1)
        timeout = m_nTimeout;

      // Reset all of the state information
      m_ulTransferBytes = 0;
      m_dwTransferRate = 0;
      m_dwTransferTime = 0;

      // Disconnect if already connected
      if (m_hClient != (IntPtr)invalidClient)
      {
        // FtpAttachThread and HttpAttachThread with 0 are called before disconnecting, so the
        // handle can be closed from the thread now calling Connect.
        switch (m_fileServerType)
        {
          case FileServerType.Ftp:
            FtpAttachThread(m_hClient, 0);
            FtpDisconnect(m_hClient);
            break;

          case FileServerType.Http:
            HttpAttachThread(m_hClient, 0);
            HttpDisconnect(m_hClient);
            break;
        }
        m_hClient = (IntPtr)invalidClient;
        m_bConnected = false;
      }

      // A type detected by an earlier Connect is detected again; one named by a URL is kept.
      if (m_bAutoDetected)
      {
        m_fileServerType = FileServerType.Unknown;
        m_bAutoDetected = false;
      }

      // If the file server type is undefined, perform a simple check on the
      // host name and the port to determine which type should be used. This
      // is pretty arbitrary and ideally the calling application should set the
      // server type to avoid this (or initialize the control using a URL that
      // makes it obvious what the type is supposed to be).
      if (m_fileServerType == FileServerType.Unknown)
      {
        // Test for well-known ports
        switch (hostPort)
        {
          // Port 22 maps to the FTP type as well. SFTP is handled inside the FTP branch by the SSH
          // connect path.
          case 21:   // FTP
          case 22:   // SFTP
            m_fileServerType = FileServerType.Ftp;
            m_bAutoDetected = true;
            break;

          case 80:   // HTTP
          case 443:  // HTTPS
            m_fileServerType = FileServerType.Http;
            m_bAutoDetected = true;
            break;

          case 990:  // FTPS with implicit TLS
            m_fileServerType = FileServerType.Ftp;
            m_bAutoDetected = true;
            break;
        }

        // If we're still not sure what type of connection to use,
        // try to intuit it from the host name
        if (m_fileServerType == FileServerType.Unknown)
        {
          // Use file type based on the prefix of the server name
          if (String.Compare(hostName, 0, "ftp.", 0, 4, true, CultureInfo.InvariantCulture) == 0)
          {
            m_fileServerType = FileServerType.Ftp;
            m_bAutoDetected = true;
          }
          else if (String.Compare(hostName, 0, "www.", 0, 4, true, CultureInfo.InvariantCulture) == 0)
          {
            m_fileServerType = FileServerType.Http;
            m_bAutoDetected = true;
          }
        }

        // If there's still no idea what type of file server this is, assume
        // the host is invalid and return an unsupported protocol error
        if (m_fileServerType == FileServerType.Unknown)
        {
          Error(0x8004273B);
          return false;
        }
      }

      // User is changing to FTP or SFTP
      if (m_fileServerType == FileServerType.Ftp)
      {
        dwOptions = 0;

        // Check for connection options
        if (options == NoOptionsSpecified)
        {
          if ((m_fileOptions & FileTransferOptions.Default) != 0)
            dwOptions |= 0x0001;

          if ((m_fileOptions & FileTransferOptions.Secure) != 0)
            dwOptions |= 0x1000;

          if ((m_fileOptions & FileTransferOptions.Secure) != 0)
            dwOptions |= 0x1000;

          if ((m_fileOptions & FileTransferOptions.ExplicitTls) != 0)
            dwOptions |= 0x2000;

          if ((m_fileOptions & FileTransferOptions.SecureShell) != 0)
            dwOptions |= 0x4000;
        }
        else
        {
          if ((options & FileTransferOptions.Default) != 0)
            dwOptions |= 0x0001;

          if ((options & FileTransferOptions.Secure) != 0)
            dwOptions |= 0x1000;

          if ((options & FileTransferOptions.Secure) != 0)
            dwOptions |= 0x1000;

          if ((options & FileTransferOptions.ExplicitTls) != 0)
            dwOptions |= 0x2000;

          if ((options & FileTransferOptions.SecureShell) != 0)
            dwOptions |= 0x4000;
        }

        // If KeepAlive mode is enabled, specify it as an option
        if (m_bKeepAlive)
          dwOptions |= 0x0008;

        // If Passive mode is enabled, specify it as an option
        if (m_bPassive)
          dwOptions |= 0x0001;

        // If Secure mode is enabled, specify it as an option
        if (m_bSecure)
          dwOptions |= 0x1000;

        // If we're connecting with explicit TLS, make sure that the
        // secure connection option is enabled
        if ((dwOptions & 0x2000) != 0)
          dwOptions |= 0x1000;

        // If we're connecting with SSH, make sure that the
        // secure connection option is enabled
        if ((dwOptions & 0x4000) != 0)
          dwOptions |= 0x1000;

        // If the security protocol is restricted to SSH, make sure that
        // the SSH and secure connection options are enabled
        if ((m_dwSecureProtocol & 0x0200) != 0)
          dwOptions |= 0x5000;

        // If blocking mode is enabled, then we don't need to
        // specify a window handle or messages
        if (m_bBlocking)
        {
          // Blocking mode needs no window or message. The event mask 0xFFFFFFC0 leaves the low six
          // event bits out of the registration made later.
          lpvEvent = IntPtr.Zero;
          dwMessage = 0;
          dwEvents = 0xFFFFFFC0;
        }
        else
        {
          // If there isn't a valid window handle, create one so
          // that we can receive asynchronous event notifications
          if (m_hWnd == IntPtr.Zero)
          {
            // The window is created only once and reused by later FTP connects. If creation fails,
            // nothing has been connected yet, so returning here leaves no client handle open.
            if ((m_hWnd = CreateMessageWindow()) == IntPtr.Zero)
            {
              Error(0x8004271D);
              return false;
            }
          }

          // Specify the window handle and event message to be
          // used by the asynchronous event notification
          lpvEvent = m_hWnd;
          dwMessage = eventMessage;
          dwEvents = 0xFFFFFFFF;
        }

        // If SSH is used, connect with the user credentials and, if one
        // has been specified, a private key
        if (hostPort == 22 ||
           (dwOptions & 0x4000) != 0)
        {
          // If a private key file has been specified, then create the
          // required security credentials based on that file
          if (m_strPrivateKey.Length > 0)
            FtpCreateSecurityCredentials(m_dwSecureProtocol, 0, "", m_strPassword,
                                         m_strPrivateKey, "", IntPtr.Zero, ref phCredentials);

          // Connect to the server using the specified options
          m_hClient = FtpConnect(hostName, (uint)hostPort, userName, userPassword, (uint)timeout, (dwOptions | 0x4000), phCredentials);
        }
        else
        {
          // If a specific protocol or a client certificate is used then
          // we need to enumerate the security credentials based on the
          // provided selection criteria
          if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
            FtpCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strCertUser, m_strCertPassword,
                                         m_strCertStore, m_strCertName, IntPtr.Zero, ref phCredentials);

          // If no proxy server has been specified, connect normally
          if (m_nProxyType == 0)
            m_hClient = FtpConnect(hostName, (uint)hostPort, String.Empty, String.Empty, (uint)timeout, dwOptions, phCredentials);
          else
            m_hClient = FtpProxyConnect((uint)m_nProxyType, m_strProxyHost, (uint)m_nProxyPort, m_strProxyUser, m_strProxyPassword, hostName, (uint)timeout, dwOptions, phCredentials);

          // For any proxy type other than 255, bLogin is set, which later makes the code log
          // in with Login after connecting. FtpConnect and FtpProxyConnect were given no user name
          // or password on this path, so the session must be authenticated afterwards. With proxy
          // type 255 that step is skipped and the session is treated as already authenticated.
          if (m_nProxyType != 255)
            bLogin = true;
        }

        // Release the security credentials
        if (phCredentials != IntPtr.Zero)
          FtpDeleteSecurityCredentials(ref phCredentials);

        // Check to see if the connection was successful
        if (m_hClient == (IntPtr)invalidClient)
        {
          Error();
          return false;
        }

        // Update the client with the current attribute settings
        FtpSetBufferSize(m_hClient, m_nBufferSize);
        FtpSetPriority(m_hClient, m_nPriority);
        FtpSetActivePorts(m_hClient, (uint)m_activePorts.LowPort, (uint)m_activePorts.HighPort);
        m_bPassive = ((dwOptions & 0x0001) != 0);
        FtpSetPassiveMode(m_hClient, (m_bPassive) ? 1 : 0);

        // If set, the user still needs to be authenticated
        // after the connection has been established
        if (bLogin)
        {
          // Login may throw. Any exception is treated as a failed login, so the code below can
          // disconnect and report FtpGetLastError instead of letting the exception escape with a
          // half-open session.
          try
          {
            // Attempt to login to the remote host
            Login(userName, userPassword, userAccount);
          }
          catch
          {
            // User has not been authenticated
            m_bAuthenticated = false;
          }

          // If we failed to login to the remote host, return an error
          if (!m_bAuthenticated)
          {
            // The error is captured before Disconnect, because the disconnect calls could
            // overwrite the last error code.
            dwError = FtpGetLastError();
            Disconnect();
            Error(dwError);
            return false;
          }
        }
        else
        {
          // User has been authenticated, use the default file type set by the user
          m_bAuthenticated = true;
          FtpSetFileType(m_hClient, (uint)m_nFileType);
        }

        // If the server features were explicitly changed, update the client
        if (m_bFeaturesChanged)
          FtpSetFeatures(m_hClient, m_dwFeatures);

        // Get the features and capabilities of the destination server
        m_dwFeatures = FtpGetFeatures(m_hClient);

        // If the server supports Unicode and the user has selected that,
        // then switch to Unicode for the filename encoding
        if ((m_dwFeatures & 0x20000) != 0 && m_nEncoding == 2)
        {
          // If the server advertises Unicode support but refuses the switch, the feature bit is
          // cleared and the encoding falls back to 1. This keeps m_dwFeatures consistent with what
          // the session actually uses.
          if (FtpSetFileNameEncoding(m_hClient, m_nEncoding) == ftpError)
          {
            m_dwFeatures &= ~0x20000u;
            m_nEncoding = 1;
          }
        }

        // If the client is using asynchronous (non-blocking) mode,
        // enable event handling
        if (!m_bBlocking)
        {
          // The error is read before Disconnect so that the code reported is the one from enabling
          // events, not from tearing down.
          if (FtpEnableEventsEx(m_hClient, lpvEvent, dwMessage, dwEvents) == ftpError)
          {
            // Get the last error, disconnect from the host and return
            // an error to the caller
            dwError = FtpGetLastError();
            Disconnect();
            Error(dwError);
            return false;
          }
        }

        // Register an internal event handler to make it easier for the caller to process
        // notification events generated by the file transfer controls
        if (m_ftpEventHandler == null)
          m_ftpEventHandler = new FtpEventDelegate(FtpEventHandler);
        // The delegate is kept in a field so the garbage collector cannot collect it while native
        // code still holds the callback. It is created once and reused across connections.
        if (FtpRegisterEvent(m_hClient, dwEvents, m_ftpEventHandler, IntPtr.Zero) == ftpError)
        {
          // Get the last error, disconnect from the host and return
          // an error to the caller
          uint nError = FtpGetLastError();
          Disconnect();
          this.Error(nError);
          return false;
        }

        // Copy the parameters to internal variables
        this.ServerName = hostName;
        m_nRemotePort = hostPort;
        m_strUserName = userName;
        m_strPassword = userPassword;
        m_strAccount = userAccount;
        m_nTimeout = timeout;

        // Check to see if the caller provided any connection options
        if ((m_fileOptions & FileTransferOptions.Secure) != 0)
          m_bSecure = true;
        if ((m_fileOptions & FileTransferOptions.ExplicitTls) != 0)
        {
          m_fileOptions |= FileTransferOptions.Secure;
          m_bSecure = true;
        }

        // Get security information about the control
        m_securityInfo = new SecurityInfo();
        // dwSize is set to the marshalled size before the call, which lets the native side check
        // that the structure layout matches.
        m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
        FtpGetSecurityInformation(m_hClient, ref m_securityInfo);
      }
      else if (m_fileServerType == FileServerType.Http)
      {
        dwOptions = 0x0005;
        // The HTTP protocol version comes only from the stored property. No per-call override
        // exists.
        dwVersion = m_dwProtocolVersion;

        // Check for connection options
        if (options == NoOptionsSpecified)
        {
          if ((m_fileOptions & FileTransferOptions.Secure) != 0)
            dwOptions |= 0x1000;

          // For HTTP, explicit TLS has no separate flag and maps to the same secure option 0x1000.
          if ((m_fileOptions & FileTransferOptions.ExplicitTls) != 0)
            dwOptions |= 0x1000;
        }
        else
        {
          if ((options & FileTransferOptions.Secure) != 0)
            dwOptions |= 0x1000;

          if ((options & FileTransferOptions.ExplicitTls) != 0)
            dwOptions |= 0x1000;
        }

        // If secure mode is enabled, specify it as an option
        if (m_bSecure)
          dwOptions |= 0x1000;

        // If blocking mode is not enabled, a window is needed to
        // receive asynchronous event notifications
        if (!m_bBlocking)
        {
          // Replace any existing window handle with a new one so
          // that we can receive asynchronous event notifications
          if (m_hWnd != IntPtr.Zero)
            DestroyMessageWindow(m_hWnd);
          if ((m_hWnd = CreateMessageWindow()) == IntPtr.Zero)
          {
            Error(0x8004271D);
            return false;
          }

          // Specify the window handle and event message to be
          // used by the asynchronous event notification
          lpvEvent = m_hWnd;
          dwMessage = eventMessage;
        }

        // If we need to create a security context, do it now
        if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
          HttpCreateSecurityCredentials(m_dwSecureProtocol, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref phCredentials);

        // Perform an asynchronous connection to the specified host
        if (m_nProxyType != 0)
          m_hClient = HttpAsyncProxyConnect((uint)m_nProxyType, m_strProxyHost, (uint)m_nProxyPort, m_strProxyUser, m_strProxyPassword,
                                            hostName, (uint)hostPort, (uint)timeout, dwOptions | 0x0002, dwVersion, phCredentials, lpvEvent, dwMessage);
        else
          m_hClient = HttpAsyncConnect(hostName, (uint)hostPort, (uint)timeout, dwOptions | 0x0002, dwVersion, phCredentials, lpvEvent, dwMessage);

        // Release the security credentials
        if (phCredentials != IntPtr.Zero)
          HttpDeleteSecurityCredentials(ref phCredentials);

        // Check to see if the connection was successful
        if (m_hClient == (IntPtr)invalidClient)
        {
          Error();
          return false;
        }

        // Copy the parameters to internal variables
        this.ServerName = hostName;
        m_nRemotePort = hostPort;
        m_nTimeout = timeout;

        // Initialize some useful attributes for the client
        HttpSetEncodingType(m_hClient, 0);
        HttpSetPriority(m_hClient, m_nPriority);

        // Select the events that will be registered for the client
        if (m_bBlocking)
          dwEvents = 0xFFFFFFF0;
        else
          dwEvents = 0xFFFFFFFF;

        // Register an internal event handler to make it easier for the caller to process
        // notification events generated by the file transfer controls
        if (m_httpEventHandler == null)
          m_httpEventHandler = new HttpEventDelegate(HttpEventHandler);
        // The delegate is kept in a field for the same reason as on the FTP side: native code
        // holds a pointer to it for the life of the client.
        if (HttpRegisterEvent(m_hClient, dwEvents, m_httpEventHandler, IntPtr.Zero) == httpError)
        {
          // Get the last error, disconnect from the host and return
          // an error to the caller
          uint nError = HttpGetLastError();
          Disconnect();
          this.Error(nError);
          return false;
        }

        // If the user has provided any authentication information and the client needs
        // to authenticate itself to the server initialize it now
        if (userName.Length > 0 || userPassword.Length > 0)
        {
          HttpAuthenticate(m_hClient, 1, userName, userPassword);
          m_strUserName = userName;
          m_strPassword = userPassword;
        }

        // Get security information about the control
        m_securityInfo = new SecurityInfo();
        m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
        HttpGetSecurityInformation(m_hClient, ref m_securityInfo);
      }

      // Indicate that we are now connected
      m_bConnected = true;
      return true;
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an
    /// empty string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="hostPort">Port to connect to. If the value is zero and the
    /// RemotePort property has been set, the value of the property will be used.
    /// If the value is less than zero, a default port will be chosen based
    /// on the value of the FileType property.</param>
    /// <param name="userName">Name of user. If this parameter is null or an empty
    /// string, and a user name has been previously specified, that user name
    /// will be used by default. If there is no user name, anonymous is used.</param>
    /// <param name="userPassword">User password.  If this parameter is null, and a
    /// password has been previously specified, that password will be used by default.</param>
    /// <param name="userAccount">Accounting information. If this parameter is null or an
    /// empty string, and accounting information has been previously set, that will
    /// be used by default.</param>
    /// <param name="timeout">Connection timeout. If this parameter is zero and a timeout
    /// value has been set, the value of the Timeout property will be used. If the value
    /// is less than zero, then connection timeout will be based on the default timeout
    /// value before an error is returned.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, int hostPort, String userName, String userPassword, String userAccount, int timeout)
    {
      return Connect(hostName, hostPort, userName, userPassword, userAccount, timeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an
    /// empty string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="hostPort">Port to connect to. If the value is zero and the
    /// RemotePort property has been set, the value of the property will be used.
    /// If the value is less than zero, a default port will be chosen based
    /// on the value of the FileType property.</param>
    /// <param name="userName">Name of user. If this parameter is null or an empty
    /// string, and a user name has been previously specified, that user name
    /// will be used by default. If there is no user name, anonymous is used.</param>
    /// <param name="userPassword">User password. If this parameter is null, and a
    /// password has been previously specified, that password will be used by default.</param>
    /// <param name="timeout">Connection timeout. If this parameter is zero and a timeout
    /// value has been set, the value of the Timeout property will be used. If the value
    /// is less than zero, then connection timeout will be based on the default timeout
    /// value before an error is returned.</param>
    /// <param name="options">Connection options.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, int hostPort, String userName, String userPassword, int timeout, FileTransferOptions options)
    {
      return Connect(hostName, hostPort, userName, userPassword, m_strAccount, timeout, options);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an
    /// empty string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="hostPort">Port to connect to. If the value is zero and the
    /// RemotePort property has been set, the value of the property will be used.
    /// If the value is less than zero, a default port will be chosen based
    /// on the value of the FileType property.</param>
    /// <param name="userName">Name of user. If this parameter is null or an empty
    /// string, and a user name has been previously specified, that user name
    /// will be used by default. If there is no user name, anonymous is used.</param>
    /// <param name="userPassword">User password.  If this parameter is null, and a
    /// password has been previously specified, that password will be used by default.</param>
    /// <param name="timeout">Connection timeout. If this parameter is zero and a timeout
    /// value has been set, the value of the Timeout property will be used. If the value
    /// is less than zero, then connection timeout will be based on the default timeout
    /// value before an error is returned.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, int hostPort, String userName, String userPassword, int timeout)
    {
      return Connect(hostName, hostPort, userName, userPassword, m_strAccount, timeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an
    /// empty string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="hostPort">Port to connect to. If the value is zero and the
    /// RemotePort property has been set, the value of the property will be used.
    /// If the value is less than zero, a default port will be chosen based
    /// on the value of the FileType property.</param>
    /// <param name="userName">Name of user. If this parameter is null or an empty
    /// string, and a user name has been previously specified, that user name
    /// will be used by default. If there is no user name, anonymous is used.</param>
    /// <param name="userPassword">User password.  If this parameter is null, and a
    /// password has been previously specified, that password will be used by default.</param>
    /// <param name="userAccount">Accounting information. If this parameter is null or an
    /// empty string, and accounting information has been previously set, that will
    /// be used by default.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, int hostPort, String userName, String userPassword, String userAccount)
    {
      return Connect(hostName, hostPort, userName, userPassword, userAccount, m_nTimeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an
    /// empty string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="hostPort">Port to connect to. If the value is zero and the
    /// RemotePort property has been set, the value of the property will be used.
    /// If the value is less than zero, a default port will be chosen based
    /// on the value of the FileType property.</param>
    /// <param name="userName">Name of user. If this parameter is null or an empty
    /// string, and a user name has been previously specified, that user name
    /// will be used by default. If there is no user name, anonymous is used.</param>
    /// <param name="userPassword">User password.  If this parameter is null, and a
    /// password has been previously specified, that password will be used by default.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, int hostPort, String userName, String userPassword)
    {
      return Connect(hostName, hostPort, userName, userPassword, m_strAccount, m_nTimeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an
    /// empty string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="userName">Name of user. If this parameter is null or an empty
    /// string, and a user name has been previously specified, that user name
    /// will be used by default. If there is no user name, anonymous is used.</param>
    /// <param name="userPassword">User password.  If this parameter is null, and a
    /// password has been previously specified, that password will be used by default.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, String userName, String userPassword)
    {
      return Connect(hostName, m_nRemotePort, userName, userPassword, m_strAccount, m_nTimeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an empty
    /// string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <param name="hostPort">Port to connect to. If the value is zero and the
    /// RemotePort property has been set, the value of the property will be used.
    /// If the value is less than zero, a default port will be chosen based
    /// on the value of the FileType property.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName, int hostPort)
    {
      return Connect(hostName, hostPort, m_strUserName, m_strPassword, m_strAccount, m_nTimeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <param name="hostName">Server to connect to. If this parameter is null or an empty
    /// string, and the remote host property has been set, the value of the
    /// property will be used.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect(String hostName)
    {
      return Connect(hostName, m_nRemotePort, m_strUserName, m_strPassword, m_strAccount, m_nTimeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Connect to the specified file server.
    /// </summary>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool Connect()
    {
      return Connect(m_strHostName, m_nRemotePort, m_strUserName, m_strPassword, m_strAccount, m_nTimeout, NoOptionsSpecified);
    }

    /// <summary>
    /// Delete a file.
    /// </summary>
    /// <param name="remoteFile">The name of file to be deleted from the remote
    /// host. If this parameter is a null or empty string then the default remote
    /// file name that was previously specified will be used.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool DeleteFile(String remoteFile)
    {
      // Check for valid client connection
      if (m_hClient == (IntPtr)invalidClient)
      {
        Error(0x80042749);
        return false;
      }

      switch (m_fileServerType)
      {
        case FileServerType.Ftp:
          if (FtpDeleteFile(m_hClient, remoteFile) == ftpError)
          {
            Error();
            return false;
          }
          break;

        case FileServerType.Http:
          if (HttpDeleteFile(m_hClient, remoteFile) == httpError)
          {
            Error();
            return false;
          }
          break;

        default:
          Error(0x80042FA9);
          return false;
      }
      return true;
    }

    /// <summary>
    /// Disconnect from the current file server
    /// </summary>
    public void Disconnect()
    {
      if (m_hClient != (IntPtr)invalidClient)
      {
        switch (m_fileServerType)
        {
          case FileServerType.Ftp:
            FtpAttachThread(m_hClient, 0);

            // Notify callers for transfer statistics
            FtpTransferStatusEx status = new FtpTransferStatusEx();
            // The statistics are read before the handle is closed, because they cannot be queried
            // afterwards. If the query fails, the previous values are kept.
            if (FtpGetTransferStatusEx(m_hClient, ref status) != ftpError)
            {
              m_ulTransferBytes = status.uiBytesCopied;
              m_dwTransferRate = status.dwBytesPerSecond;
              m_dwTransferTime = status.dwTimeElapsed;
            }

            FtpDisconnect(m_hClient);
            break;

          case FileServerType.Http:
            HttpAttachThread(m_hClient, 0);

            // Notify callers for transfer statistics
            HttpTransferStatusEx httpStatus = new HttpTransferStatusEx();
            // The transfer statistics are collected before HttpDisconnect releases the handle.
            if (HttpGetTransferStatusEx(m_hClient, ref httpStatus) != httpError)
            {
              m_ulTransferBytes = httpStatus.uiBytesCopied;
              m_dwTransferRate = httpStatus.dwBytesPerSecond;
              m_dwTransferTime = httpStatus.dwTimeElapsed;
            }

            HttpDisconnect(m_hClient);
            break;
        }
        // A type that was detected rather than set by the caller is reset. The next Connect then
        // detects it again from the port and host name.
        if (m_bAutoDetected)
        { 
          m_fileServerType = FileServerType.Unknown;
          m_bAutoDetected = false;
        }
        // The sentinel is restored so every method sees the client as disconnected. Calling
        // Disconnect again does nothing.
        m_hClient = (IntPtr)invalidClient;
        m_bConnected = false;
      }
    }

    /// <summary>
    /// Read data from a remote file into a buffer.
    /// </summary>
    /// <param name="remoteFile">The name of file to be read from the remote host. If
    /// this parameter is a null or empty string then the default remote file name
    /// that was previously specified will be used.</param>
    /// <param name="buffer">Byte array used as the destination buffer for the file
    /// data that is downloaded from the remote host.</param>
    /// <param name="length">Specifies the size of the buffer in bytes. This value
    /// also returns the actual number of bytes in the destination buffer that
    /// contains the file data read from the remote host.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false.</returns>
    public bool GetData(String remoteFile, byte[] buffer, ref int length)
    {
      uint dwOptions = 0;
      uint dwLength = (uint)length;
      bool bDisconnect = false;

      int nResult = 0;

      // Verify that the buffer size does not exceed the byte array length
      if (dwLength > buffer.Length)
        dwLength = (uint)buffer.Length;

      // Check to see if we have a valid client connection
      if (m_hClient == (IntPtr)invalidClient)
      {
        // Make sure the control object has been initialized
        if (!m_bInitialized)
        {
          Error(0x80042EE2);
          return false;
        }
        // If the remote file is a URL, extract the name and
        // use the host name, port, username and password
        // information from the URL
        if (IsResourceUrl(remoteFile))
          remoteFile = m_strRemoteFile;

        // Try to connect to the remote host
        bDisconnect = Connect();
      }

      switch (m_fileServerType)
      {
        case FileServerType.Ftp:
          nResult = FtpGetData(m_hClient, remoteFile, buffer, ref dwLength, dwOptions);
          // UpdateResultCode runs before Disconnect so the result of the transfer is kept rather
          // than that of the teardown.
          if (bDisconnect)
          {
            UpdateResultCode();
            Disconnect();
          }
          if (nResult == ftpError)
          {
            Error();
            return false;
          }
          break;

        case FileServerType.Http:
          // File type 1 adds option 0x0001 to the HTTP request; otherwise no options are passed.
          if (m_nFileType == 1)
            dwOptions |= 0x0001;

          // Specify that we accept an arbitrary content type
          HttpSetRequestHeader(m_hClient, "Accept", "*/*");

          nResult = HttpGetData(m_hClient, remoteFile, buffer, ref dwLength, dwOptions);

          if (bDisconnect)
          {
            UpdateResultCode();
            Disconnect();
          }
          if (nResult == httpError)
          {
            Error();
            return false;
          }
          break;

        default:
          Error(0x80042FA9);
          return false;
      }

      // Return the number of bytes copied into the buffer
      length = (int)dwLength;

      // If we're still connected, disconnect
      if (bDisconnect)
        Disconnect();

      return true;
    }

    /// <summary>
    /// Read data from a remote file into a string.
    /// </summary>
    /// <param name="remoteFile">The name of file to be read from the remote host. If
    /// this parameter is a null or empty string then the default remote file name
    /// that was previously specified will be used.</param>
    /// <param name="buffer">A string which contains the data downloaded from
    /// the remote host.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false.</returns>
    public bool GetData(String remoteFile, ref String buffer)
    {
      // Local variables
      IntPtr hgblBuffer = IntPtr.Zero;
      IntPtr lpvBuffer;

      uint dwLength = 0;
      uint dwOptions = 0;
      bool bDisconnect = false;

      int nResult = 0;

      // Clear the string that is returned by the caller
      buffer = String.Empty;

      // Check to see if we have a valid client connection
      if (m_hClient == (IntPtr)invalidClient)
      {
        // Make sure the control object has been initialized
        if (!m_bInitialized)
        {
          Error(0x80042EE2);
          return false;
        }
        // If the remote file is a URL, extract the name and
        // use the host name, port, username and password
        // information from the URL
        if (IsResourceUrl(remoteFile))
          remoteFile = m_strRemoteFile;

        // Try to connect to the remote host
        bDisconnect = Connect();
      }

      switch (m_fileServerType)
      {
        case FileServerType.Ftp:
          // The native call allocates a global memory block and returns its handle. This method
          // then owns the block and frees it below.
          nResult = FtpGetData(m_hClient, remoteFile, ref hgblBuffer, ref dwLength, dwOptions);
          if (bDisconnect)
          {
            UpdateResultCode();
            Disconnect();
          }
          if (nResult == ftpError)
          {
            Error();
            return false;
          }
          break;

        case FileServerType.Http:
          if (m_nFileType == 1)
            dwOptions |= 0x0001;

          // Specify that we accept an arbitrary content type
          HttpSetRequestHeader(m_hClient, "Accept", "*/*");

          nResult = HttpGetData(m_hClient, remoteFile, ref hgblBuffer, ref dwLength, dwOptions);
          if (bDisconnect)
          {
            UpdateResultCode();
            Disconnect();
          }
          if (nResult == httpError)
          {
            Error();
            return false;
          }
          break;

        default:
          Error(0x80042FA9);
          return false;
      }

      // If we're still connected, disconnect
      if (bDisconnect)
        Disconnect();

      // If we have data that was downloaded, the call was successful
      if (hgblBuffer != IntPtr.Zero)
      {
        // Lock the global memory handle to acquire a pointer to
        // the real memory block that was allocated
        lpvBuffer = GlobalLock(hgblBuffer);

        // Copy the memory block as a string into the string buffer
        if (dwLength > 0)
        {
          byte[] bytes = new byte[dwLength];
          Marshal.Copy(lpvBuffer, bytes, 0, (int)dwLength);
          // The bytes are decoded with the configured code page, so the same data can yield
          // different text under different m_nCodePage values.
          buffer = Encoding.GetEncoding(m_nCodePage).GetString(bytes);
        }

        // Unlock and free the global memory handle
        GlobalUnlock(hgblBuffer);
        GlobalFree(hgblBuffer);
      }
      return true;
    }

    /// <summary>
    /// Get the current directory on the host system.
    /// </summary>
    /// <param name="pathName">Directory path.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false.</returns>
    public bool GetDirectory(ref String pathName)
    {
      // Check to see if we have a valid client connection
      if (m_hClient == (IntPtr)invalidClient)
      {
        Error(0x80042749);
        return false;
      }

      // Get the current remote directory path
      if (m_fileServerType != FileServerType.Ftp)
      {
        Error(0x80042FA9);
        return false;
      }

      // The directory buffer holds 512 characters, and the same size is passed to the native call
      // so it cannot overrun.
      StringBuilder strBuffer = new StringBuilder(maxServerPath);

      if (FtpGetDirectory(m_hClient, strBuffer, maxServerPath) == ftpError)
      {
        Error();
        return false;
      }

      // Return the buffer as a string to the caller
      pathName = strBuffer.ToString();
      return true;
    }

    /// <summary>
    /// Download a file and store it in the named file on the local system.
    /// </summary>
    /// <param name="localFile">The local file that the remote file will
    /// be copied from. If this parameter is a null or empty string then
    /// the default local file name that was previously specified will be used.</param>
    /// <param name="remoteFile">The remote file that will be downloaded to the
    /// local file. If this parameter is a null or empty string then
    /// the default remote file name that was previously specified will be used.</param>
    /// <param name="offset">The starting position in bytes in the remote file.
    /// If this parameter is zero, then the file contents will be downloaded
    /// from the beginning of the file.</param>
    /// <param name="appendFile">If this parameter is true and there is an
    /// existing file, the remote file is appended to the local file, otherwise
    /// the existing local file is overwritten.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFile(String localFile, String remoteFile, long offset, bool appendFile)
    {
      // Local variables
      uint dwOptions = 0;
      // A negative offset becomes a very large unsigned value through this cast.
      ulong ullOffset = (ulong)offset;
      bool bDisconnect = false;

      int nResult = 0;

      // Check to see if we have a valid client connection
      if (m_hClient == (IntPtr)invalidClient)
      {
        // Make sure the control object has been initialized
        if (!m_bInitialized)
        {
          Error(0x80042EE2);
          return false;
        }
        // If the remote file is a URL, extract the name and
        // use the host name, port, username and password
        // information from the URL
        if (IsResourceUrl(remoteFile))
          remoteFile = m_strRemoteFile;

        // Try to connect to the remote host
        bDisconnect = Connect();
      }

      // You can't append to a local file if you are downloading from
      // a specific offset within the file
      if (appendFile && offset != 0)
      {
        Error(0x80042FA9);
        return false;
      }

      // Determine how we process the request depending on what type
      // of file server we're connected to
      switch (m_fileServerType)
      {
        case FileServerType.Ftp:
          // Under FTP, the append file option is processed by the command
          if (appendFile)
            dwOptions |= 0x0001;

          nResult = FtpGetFileEx(m_hClient, localFile, remoteFile, dwOptions, ullOffset);
          if (bDisconnect)
          {
            UpdateResultCode();
            Disconnect();
          }
          if (nResult == ftpError)
          {
            Error();
            return false;
          }
          break;

        case FileServerType.Http:
          // You cannot specify the append file option when using HTTP
          if (appendFile)
          {
            Error(0x80042FA9);
            return false;
          }

          if (m_nFileType == 1)
            dwOptions |= 0x0001;

          nResult = HttpGetFileEx(m_hClient, localFile, remoteFile, dwOptions, ullOffset);
          if (bDisconnect)
          {
            UpdateResultCode();
            Disconnect();
          }
          if (nResult == httpError)
          {
            Error();
            return false;
          }
          break;

        default:
          Error(0x80042FA9);
          return false;
      }

      // Save the file name as the last local file transferred
      m_strLocalFile = localFile;
      return true;
    }

    /// <summary>
    /// Download a file and store it in the named file on the local system.
    /// </summary>
    /// <param name="localFile">The local file that the remote file will
    /// be copied from. If this parameter is a null or empty string then
    /// the default local file name that was previously specified will be used.</param>
    /// <param name="remoteFile">The remote file that will be downloaded to the
    /// local file. If this parameter is a null or empty string then
    /// the default remote file name that was previously specified will be used.</param>
    /// <param name="offset">The starting position in bytes in the remote file.
    /// If this parameter is zero, then the file contents will be downloaded
    /// from the beginning of the file.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFile(String localFile, String remoteFile, long offset)
    {
      return GetFile(localFile, remoteFile, offset, false);
    }

    /// <summary>
    /// Download a file and store it in the named file on the local system.
    /// </summary>
    /// <param name="localFile">The local file that the remote file will
    /// be copied from. If this parameter is a null or empty string then
    /// the default local file name that was previously specified will be used.</param>
    /// <param name="remoteFile">The remote file that will be downloaded to the
    /// local file. If this parameter is a null or empty string then
    /// the default remote file name that was previously specified will be used.</param>
    /// <param name="appendFile">If this parameter is true and there is an
    /// existing file, the remote file is appended to the local file, otherwise
    /// the existing local file is overwritten.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFile(String localFile, String remoteFile, bool appendFile)
    {
      return GetFile(localFile, remoteFile, 0, appendFile);
    }

    /// <summary>
    /// Download a file and store it in the named file on the local system.
    /// </summary>
    /// <param name="localFile">The local file that the remote file will
    /// be copied from. If this parameter is a null or empty string then
    /// the default local file name that was previously specified will be used.</param>
    /// <param name="remoteFile">The remote file that will be downloaded to the
    /// local file. If this parameter is a null or empty string then
    /// the default remote file name that was previously specified will be used.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFile(String localFile, String remoteFile)
    {
      return GetFile(localFile, remoteFile, 0, false);
    }

    /// <summary>
    /// Download a remote file and store it in the named file on the
    /// local system.
    /// </summary>
    /// <param name="localFile">The local file that the remote file will
    /// be copied from. If this parameter is a null or empty string then
    /// the default local file name that was previously specified will be used.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFile(String localFile)
    {
      return GetFile(localFile, m_strRemoteFile, 0, false);
    }

    /// <summary>
    /// Download a remote file and store it in the local file.
    /// </summary>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFile()
    {
      return GetFile(m_strLocalFile, m_strRemoteFile, 0, false);
    }

    /// <summary>
    /// Get a list of files from the remote host.
    /// </summary>
    /// <param name="remotePath">Path to directory to list.  If this parameter
    /// is a null or empty string then the default path is used.</param>
    /// <param name="fileList">String array which contains multiple
    /// filenames.  Each filename be separated by a new line (CRLF)
    /// to allow the caller to quickly parse the buffer.</param>
    /// <param name="nameOnly">If this parameter is zero, then all of
    /// the information returned about each file will be returned to
    /// the caller.  If this parameter is non-zero, then only the
    /// file names will be returned.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFileList(String remotePath, ref String fileList, bool nameOnly)
    {
      uint dwOptions = 0;

      // A null path becomes empty, which selects the default directory. A null fileList, however,
      // throws, so callers must pass an initialised string.
      if (remotePath == null)
        remotePath = String.Empty;

      if (fileList == null)
        throw new ArgumentNullException();

      // Check to see if we are connecting to an FTP server
      if (m_fileServerType != FileServerType.Ftp)
      {
        Error(0x80042FA9);
        return false;
      }

      // Request that only the file names are returned
      if (nameOnly)
        dwOptions = 0x0001;

      // Verify that the client handle is valid
      if (m_hClient != (IntPtr)invalidClient)
      {
        // The listing is limited to defFileListSize characters, and the same size is passed to the
        // native call.
        StringBuilder strBuffer = new StringBuilder(defFileListSize);
        int nResult;

        // Get the file list from the server and place it in the
        // string builder object that was allocated.  If this
        // fails then return to the caller.
        nResult = FtpGetFileList(m_hClient, remotePath, dwOptions, strBuffer, defFileListSize);
        if (nResult == ftpError)
        {
          Error();
          return false;
        }

        // Return the string to the caller
        fileList = strBuffer.ToString();
      }
      else
      {
        // Not connected, set an error code
        Error(0x80042749);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Get a list of files from the remote host.
    /// </summary>
    /// <param name="remotePath">Path to directory to list.  If this
    /// parameter is a null or empty string then the default path is used.</param>
    /// <param name="fileList">String array which contains multiple
    /// filenames.  Each filename be separated by a new line (CRLF)
    /// to allow the caller to quickly parse the buffer.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFileList(String remotePath, ref String fileList)
    {
      return GetFileList(remotePath, ref fileList, false);
    }

    /// <summary>
    /// Get a list of files from the remote host.
    /// </summary>
    /// <param name="fileList">String array which contains multiple
    /// filenames.  Each filename be separated by a new line (CRLF)
    /// to allow the caller to quickly parse the buffer.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFileList(ref String fileList)
    {
      return GetFileList((String)null, ref fileList, false);
    }

    /// <summary>
    /// Get the default file permissions from the remote host.
    /// </summary>
    /// <param name="remoteFile">Path to remote file that will be checked. If this
    /// parameter is a null or empty string then the default remote file name
    /// that was previously specified will be used.</param>
    /// <param name="filePerms">Default file permissions for the remote host.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFilePermissions(String remoteFile, ref FilePermissions filePerms)
    {
      uint dwPermissions = 0;
      // The output is reset to zero first, so a failed call never leaves stale permissions.
      filePerms = 0;

      // Check for valid FTP client handle
      if (m_hClient == (IntPtr)invalidClient)
      {
        Error(0x80042749);
        return false;
      }

      if (m_fileServerType != FileServerType.Ftp)
      {
        Error(0x80042FA9);
        return false;
      }

      if (FtpGetFilePermissions(m_hClient, remoteFile, ref dwPermissions) == ftpError)
      {
        Error();
        return false;
      }

      // Return the default file permissions value to the caller
      filePerms = (FilePermissions)dwPermissions;
      return true;
    }

    /// <summary>
    /// Get the default file permissions from the remote host.
    /// </summary>
    /// <param name="filePerms">Default file permissions for the remote host.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFilePermissions(ref FilePermissions filePerms)
    {
      return GetFilePermissions(m_strRemoteFile, ref filePerms);
    }

    /// <summary>
    /// Get the size of a file on the remote host.
    /// </summary>
    /// <param name="remoteFile">Path to remote file to check. If this
    /// parameter is a null or empty string then the default remote file name
    /// that was previously specified will be used.</param>
    /// <param name="fileSize">An integer that specifies that maximum length of
    /// the returned buffer.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFileSize(String remoteFile, ref long fileSize)
    {
      ulong fileLength = 0;

      // The size is reset to zero first, so failure paths report zero.
      fileSize = 0;

      // Check for valid client handle
      if (m_hClient == (IntPtr)invalidClient)
      {
        Error(0x80042749);
        return false;
      }

      // Only FTP and HTTP reach the switch, so fileLength is always set by a native call before it
      // is cast.
      if (m_fileServerType == FileServerType.Unknown)
      {
        Error(0x80042FA9);
        return false;
      }

      switch (m_fileServerType)
      {
        case FileServerType.Ftp:
          if (FtpGetFileSizeEx(m_hClient, remoteFile, ref fileLength) == ftpError)
          {
            Error();
            return false;
          }
          break;

        case FileServerType.Http:
          if (HttpGetFileSizeEx(m_hClient, remoteFile, ref fileLength) == httpError)
          {
            Error();
            return false;
          }
          break;
      }

      // Return the file size to the caller
      fileSize = (long)fileLength;
      return true;
    }

    /// <summary>
    /// Get the size of a file on the remote host.
    /// </summary>
    /// <param name="remoteFile">Path to remote file to check. If this
    /// parameter is a null or empty string then the default remote file name
    /// that was previously specified will be used.</param>
    /// <param name="fileSize">An integer that specifies that maximum length of
    /// the returned buffer.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFileSize(String remoteFile, ref int fileSize)
    {
      long fileLength = 0;

      bool bResult = this.GetFileSize(remoteFile, ref fileLength);
      if (!bResult)
        return bResult;

      // Make sure that the file size value is valid
      if (fileLength > Int32.MaxValue)
        throw new System.OverflowException("File size exceeds maximum value of a signed integer");

      // Return the file size to the caller
      fileSize = (int)fileLength;
      return true;
    }

    /// <summary>
    /// Get the size of a file on the remote host.
    /// </summary>
    /// <param name="fileSize">An integer that specifies that maximum length of
    /// the returned buffer.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFileSize(ref long fileSize)
    {
      return GetFileSize(m_strRemoteFile, ref fileSize);
    }

    /// <summary>
    /// Get the size of a file on the remote host.
    /// </summary>
    /// <param name="fileSize">An integer that specifies that maximum length of
    /// the returned buffer.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call
    /// GetLastError.</returns>
    public bool GetFileSize(ref int fileSize)
    {
      return GetFileSize(m_strRemoteFile, ref fileSize);
    }

    /// <summary>
    /// Get the status of the specified file on the remote host.
    /// </summary>
    /// <param name="remoteFile">Path to directory to list.  If this parameter
    /// is a null or empty string then the default path is used.</param>
    /// <param name="fileInfo">FileInformation structure that will
    /// contains the information about the remote file.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the
    /// return value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFileStatus(String remoteFile, ref FileInformation fileInfo)
    {
      FtpFileStatusEx status = new FtpFileStatusEx();

      // Check for valid FTP client handle
      if (m_hClient == (IntPtr)invalidClient)
      {
        Error(0x80042749);
        return false;
      }

      if (m_fileServerType != FileServerType.Ftp)
      {
        Error(0x80042FA9);
        return false;
      }

      // FtpGetFileStatusEx signals failure with zero, not -1 as the other native calls here do.
      if (FtpGetFileStatusEx(m_hClient, remoteFile, ref status) == 0)
      {
        Error();
        return false;
      }

      // Copy the status result into the FileInformation structure
      fileInfo.FileName = status.szFileName;
      fileInfo.FileOwner = status.szFileOwner;
      fileInfo.FileGroup = status.szFileGroup;
      // Any non-zero native flag means a directory.
      fileInfo.IsDirectory = !(status.bIsDirectory == 0);
      fileInfo.FileSize = (long)status.uiFileSize;
      fileInfo.FileLinks = (int)status.dwFileLinks;
      fileInfo.FileVersion = (int)status.dwFileVersion;
      fileInfo.FilePerms = (FilePermissions)status.dwFilePerms;

      // Convert the date into a .NET DateTime value
      ConvertSystemTime(ref status.stFileDate, ref fileInfo.FileDate);
      return true;
    }

    /// <summary>
    /// Get the date and time stamp of a remote file.
    /// </summary>
    /// <param name="remoteFile">The path to the remote file. If this
    /// parameter is a null or empty string then the default remote file name
    /// that was previously specified will be used.</param>
    /// <param name="fileDate">A DateTime object that contains the date and
    /// time the file was last updated on the remote host.</param>
    /// <param name="localDate">Specifies if the date and time should be
    /// converted to the local time zone.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFileTime(String remoteFile, ref DateTime fileDate, bool localDate)
    {
      SystemTime stFileTime = new SystemTime();
      int nLocalize = 0;

      bool bError = false;
      // The native call takes 1 to convert the time to the local zone and 0 to leave it as the
      // server reports it.
      if (localDate)
        nLocalize = 1;

      // Check for valid client handle
      if (m_hClient == (IntPtr)invalidClient)
      {
        Error(0x80042749);
        return false;
      }

      if (m_fileServerType == FileServerType.Unknown)
      {
        Error(0x80042FA9);
        return false;
      }

      // Get the date and time information for the file
      switch (m_fileServerType)
      {
        case FileServerType.Ftp:
          if (FtpGetFileTime(m_hClient, remoteFile, ref stFileTime, nLocalize) == ftpError)
            bError = true;
          break;

        case FileServerType.Http:
          if (HttpGetFileTime(m_hClient, remoteFile, ref stFileTime, nLocalize) == httpError)
            bError = true;
          break;
      }
      if (bError)
      {
        Error();
        return false;
      }

      // Convert the date into a .NET DateTime value
      ConvertSystemTime(ref stFileTime, ref fileDate);
      return true;
    }

    /// <summary>
    /// Get the date and time stamp of a remote file.
    /// </summary>
    /// <param name="remoteFile">The path to the remote file. If this
    /// parameter is a null or empty string then the default remote file name
    /// that was previously specified will be used.</param>
    /// <param name="fileDate">A DateTime object that contains the date and
    /// time the file was last updated on the remote host.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFileTime(String remoteFile, ref DateTime fileDate)
    {
      return GetFileTime(remoteFile, ref fileDate, m_bLocalize);
    }

    /// <summary>
    /// Determines the file transfer protocol to use (binary or text) for the
    /// specified file.
    /// </summary>
    /// <param name="fileName">A string that specifies the local path for the
    /// file being checked.</param>
    /// <param name="fileType">A FileType object that returns the transfer type.</param>
    /// <param name="scanFile">A Boolean value which specifies if the file should be
    /// scanned to ensure that the file name extension is valid. If this parameter is
    /// true and the file cannot be accessed, the method will return false.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFileType(String fileName, ref FileTransferType fileType, bool scanFile)
    {
      if (fileName == null)
        throw new ArgumentNullException("fileName");

      fileName = fileName.Trim();
      if (fileName.Length == 0)
      {
        Error(0x80042718);
        return false;
      }

      // -1 is passed as the client handle, so this overload needs no connection. scanFile asks the
      // native call to examine the file itself.
      int nResult = FtpGetAutoFileType((IntPtr)(-1), fileName, scanFile ? 1 : 0);
      if (nResult == ftpError)
      {
        Error();
        return false;
      }

      fileType = (FileTransferType)nResult;
      return true;
    }

    /// <summary>
    /// Determines the file transfer protocol to use (binary or text) for the
    /// specified file.
    /// </summary>
    /// <param name="fileName">A string that specifies the local path for the
    /// file being checked.</param>
    /// <param name="fileType">A FileType object that returns the transfer type.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFileType(String fileName, ref FileTransferType fileType)
    {
      if (fileName == null)
        throw new ArgumentNullException("fileName");

      fileName = fileName.Trim();
      if (fileName.Length == 0)
      {
        Error(0x80042718);
        return false;
      }

      // This overload uses the current client handle and never scans the file.
      int nResult = FtpGetAutoFileType(m_hClient, fileName, 0);
      if (nResult == ftpError)
      {
        Error();
        return false;
      }

      fileType = (FileTransferType)nResult;
      return true;
    }

    /// <summary>
    /// Return the information about the first file in a bulk operation.
    /// </summary>
    /// <param name="fileInfo">FileInformation structure that will
    /// be populated with information about the first remote file.</param>
    /// <returns>If the method succeeds, the return value is true, otherwise the return
    /// value is false. To get extended error information, call GetLastError.</returns>
    public bool GetFirstFile(ref FileInformation fileInfo)
    {
      FtpFileStatusEx status = new FtpFileStatusEx();

      // Check for valid FTP client handle
      if (m_hClient == (IntPtr)invalidClient)
      {
        Error(0x80042749);
        return false;
      }

      // If the server is not FTP, then the function is unsupported
      if (m_fileServerType != FileServerType.Ftp)
      {
        Error(0x80042FA9);
        return false;
      }

      // Call the FTP API to load the first file listing into memory
      if (FtpGetFirstFileEx(m_hClient, ref status) == 0)
      {
        Error();
        return false;
      }
      // Copy the status result into the FileInformation structure
      fileInfo.FileName = status.szFileName;
      fileInfo.FileOwner = status.szFileOwner;
      fileInfo.FileGroup = status.szFileGroup;
      fileInfo.IsDirectory = !(status.bIsDirectory == 0);
      fileInfo.FileSize = (long)status.uiFileSize;
      fileInfo.FileLinks = (int)status.dwFileLinks;
      fileInfo.FileVersion = (int)status.dwFileVersion;
      fileInfo.FilePerms = (FilePermissions)status.dwFilePerms;

      // Convert the date into a .NET DateTime value
      ConvertSystemTime(ref status.stFileDate, ref fileInfo.FileDate);
      return true;
    }

    /// <summary>
    /// Get the zone that the specified file belongs to.
    /// </summary>
    /// <param name="localFile">The path of the local file. This cannot
    /// be a null value or an empty string.</param>
    /// <param name="hostUrl">The optional URL of the host where the
    /// file was downloaded from. This can be a null value or an empty string
    /// if the file did not originate from a remote host.</param>
    /// <returns>An integer value which specifies the zone the file
    /// belongs to. If this method returns SecurityZone.None, it indicates
    /// that an error has occurred.</returns>
    public SecurityZone GetFileZone(String localFile, ref String hostUrl)
    {
      // hostUrl is cleared before validation, so even an error return leaves it empty.
      hostUrl = String.Empty;

      if (localFile == null)
        throw new ArgumentNullException("localFile");
      localFile = localFile.Trim();

      if (localFile.Length == 0)
      {
        // Unlike most methods, errors here are only recorded in m_dwLastError and signalled by
        // SecurityZone.None, not through Error().
        m_dwLastError = 0x80042718;
        return SecurityZone.None;
      }

      // The URL buffer holds maxUrlLength characters, and the same size is passed to the native
      // call.
      StringBuilder hostBuffer = new StringBuilder(maxUrlLength);
      uint securityZone = 0;

      if (FtpGetFileZoneInfo(localFile.Trim(), ref securityZone, hostBuffer, maxUrlLength) != 0)
      {
        hostUrl = hostBuffer.ToString();
        m_dwLastError = 0;
        return (SecurityZone)securityZone;
      }

      m_dwLastError = FtpGetLastError();
      return SecurityZone.None;
    }

    /// <summary>
    /// Get the zone that the specified file belongs to.
    /// </summary>
    /// <param name="localFile">The path of the local file. This cannot
    /// be a null value or an empty string.</param>
    /// <returns>An integer value which specifies the zone the file
    /// belongs to. If this method returns SecurityZone.None, it indicates
    /// that an error has occurred.</returns>
    public SecurityZone GetFileZone(String localFile)
    {
      if (localFile == null)
        throw new ArgumentNullException("localFile");

      uint securityZone = 0;

      // A null buffer with zero length asks only for the zone. This overload does not trim the
      // path or reject an empty one before the call.
      if (FtpGetFileZoneInfo(localFile, ref securityZone, IntPtr.Zero, 0) != 0)
      {
        m_dwLastError = 0;
        return (SecurityZone)securityZone;
      }

      m_dwLastError = FtpGetLastError();
      return SecurityZone.None;
    }
  }
}
