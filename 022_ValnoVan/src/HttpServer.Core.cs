using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ValnoVan
{
#if false // HttpServerException is built from the ApplicationException copy in HttpServer.Types.cs.
	/// <summary>
	/// The exception that is thrown when a component error occurs.
	/// </summary>
	public class HttpServerException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HttpServerException"/> class with a specified error code and error message.
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <param name="errorMessage">Error message.</param>
		public HttpServerException(int errorCode, string errorMessage) : base(errorMessage)
		{
			this.HResult = errorCode;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpServerException"/> class with a specified error code.
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		public HttpServerException(int errorCode) : base()
		{
			this.HResult = errorCode;
		}
	}
#endif

	/// <summary>
	/// The HTTP server class library, which provides the ability to host Web pages.
	/// </summary>
	public partial class HttpServer : IDisposable
	{
		#region Public Properties

		/// <summary>
		/// Get the number of available network adapters.
		/// </summary>
		public int AdapterCount
		{
			get { return this.EnumNetworkAdapters(); }
		}

		/// <summary>
		/// Default cache-control expiration time.
		/// </summary>
		public int CacheTime
		{
			get { return m_nCacheTime; }
			set
			{
				m_nCacheTime = value;

				// If the cache time is not zero, then force it to be within a valid range.
				if (m_nCacheTime != 0)
				{
					// A non-zero value is clamped to a range from 60 up to maxCacheTime. For
					// example, 30 becomes 60. Zero is kept as it is.
					if (m_nCacheTime < 60)
						m_nCacheTime = 60;
					else if (m_nCacheTime > maxCacheTime)
						m_nCacheTime = maxCacheTime;
				}
			}
		}

		/// <summary>
		/// Sets or returns the client authentication certificate name used when accepting secure connections.
		/// </summary>
		/// 
		/// <value>
		/// A string value which species the certificate name. If an empty string is specified, then no client
		/// certificate name will be used when establishing a secure connection. 
		/// </value>
		public string CertificateName
		{
			get { return m_strCertName; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				m_strCertName = value;
			}
		}

		/// <summary>
		/// Sets or returns the password for a client authentication certificate.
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
		/// Sets or returns the certificate store name used when accepting secure connections.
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
		/// Sets or returns the name of the user account that contains the client authentication certificate.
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
		/// Gets or sets the access control granted to the current client user. This property
		/// cannot be used to grant access to anonymous users. If this property changes while
		/// the client is engaging in activity, the new values will not take effect until the
		/// beginning of a new client session.
		/// </summary>
		public UserAccess ClientAccess
		{
			get
			{
				uint nAccess = 0;
				uint nClientId = this.GetActiveClient();

				// With no active client the access value is zero. The library is only asked, and
				// an error only raised, when a client exists.
				if (nClientId != 0 && HttpServer.HttpGetClientAccess(m_hServer, nClientId, ref nAccess) == 0)
					this.RaiseError();

				return (UserAccess)nAccess;
			}

			set
			{
				// Unlike the getter, this calls the library even when no client is active, so the
				// library decides how a zero client ID is handled.
				if (HttpServer.HttpSetClientAccess(m_hServer, this.GetActiveClient(), (uint)value) == 0)
					this.RaiseError();
			}
		}

		/// <summary>
		/// Get the client address associated of the current client.
		/// </summary>
		public string ClientAddress
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				string strClientAddress = String.Empty;

				if (nClientId != 0)
				{
					// Get the client IP address for the current client
					StringBuilder strAddress = new StringBuilder(maxHostAddress);
					if (HttpServer.HttpGetClientAddress(m_hServer, nClientId, strAddress, maxHostAddress) == 0)
						this.RaiseError();
					strClientAddress = strAddress.ToString();
				}

				return strClientAddress;
			}
		}

		/// <summary>
		/// Number of client currently connected to the server. A client is only considered
		/// connected if they have submitted a request which has yet to be completed.
		/// </summary>
		public int ClientCount
		{
			get { return this.EnumServerClients(true); }
		}

		/// <summary>
		/// Get the network directory path associated with the current client. This directory
		/// path is assigned to the client when it connects and should be used as the document
		/// root when returning documents to the client.
		/// </summary>
		public string ClientDirectory
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				string strClientDirectory = String.Empty;

				if (nClientId != 0)
				{
					// Get the document root directory for this client
					StringBuilder strDirectory = new StringBuilder(maxFilePath + 1);
					// The buffer holds maxFilePath + 1 characters, but only maxFilePath is passed
					// as the limit, which leaves room for the terminator.
					if (HttpServer.HttpGetClientDirectory(m_hServer, nClientId, strDirectory, HttpServer.maxFilePath) == 0)
						this.RaiseError();
					strClientDirectory = strDirectory.ToString();
				}

				return strClientDirectory;
			}
		}

		/// <summary>
		/// Get the virtual host associated with the current client. For virtual hosted servers, this
		/// will be the host name the current client used to connect to the server. Even if no virtual
		/// hosted names are being used, it is guaranteed to be initialized to the server's host name.
		/// </summary>
		public string ClientHost
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				string strClientHost = String.Empty;

				if (nClientId != 0)
				{
					StringBuilder strVirtualHost = new StringBuilder(64);
					if (HttpServer.HttpGetClientVirtualHost(m_hServer, nClientId, strVirtualHost, 64) == 0)
						this.RaiseError();
					strClientHost = strVirtualHost.ToString();
				}

				return strClientHost;
			}
		}

		/// <summary>
		/// ID for the current client.
		/// </summary>
		public int ClientId
		{
			get { return (int)this.GetActiveClient(); }
		}

		/// <summary>
		/// The idle time-out period for the current client. This is the number of seconds
		/// that may elapse when a client is connected and no data is sent to or received
		/// from the client. Once the idle time-out period has elapsed, the OnTimeout event
		/// will fire to allow the application to determine what action to take. Changing
		/// this property while the client session is active resets the current time-out
		/// period.
		/// </summary>
		public int ClientIdle
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				uint nIdleTime = 0;

				if (nClientId != 0)
					nIdleTime = HttpServer.HttpGetClientIdleTime(m_hServer, nClientId, IntPtr.Zero);

				return (int)nIdleTime;
			}

			set
			{
				uint nClientId = this.GetActiveClient();
				if (HttpServer.HttpSetClientIdleTime(m_hServer, nClientId, (uint)value) == 0)
					this.RaiseError();
			}
		}

		/// <summary>
		/// Get the port number the current client used to connect to the server.
		/// </summary>
		public int ClientPort
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				uint uiClientPort = 0;

				if (nClientId != 0)
				{
					// Get the port number the current client is using to connect
					if (HttpServer.HttpGetClientAddressEx(m_hServer, nClientId, IntPtr.Zero, ref uiClientPort) == 0)
						this.RaiseError();
				}

				return (int)uiClientPort;
			}
		}

		/// <summary>
		/// Get the thread ID for the current client's worker thread. Normally it is
		/// not necessary to access the thread id, however a control may need the explicit
		/// thread ID in order to forward messages to the thread.
		/// </summary>
		public int ClientThread
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				uint nClientThread = 0;

				if (nClientId != 0)
					nClientThread = HttpServer.HttpGetClientThreadId(m_hServer, nClientId);

				return (int)nClientThread;
			}
		}

		/// <summary>
		/// Get the user name associated with the client. If the client has not logged in,
		/// the user name will be blank. This property can be used to identify the user after
		/// they have been authenticated for access control.
		/// </summary>
		public string ClientUser
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				string strClientUser = String.Empty;

				if (nClientId != 0)
				{
					StringBuilder strUserName = new StringBuilder(maxUserName);
					if (HttpServer.HttpGetClientUserName(m_hServer, nClientId, strUserName, maxUserName) == 0)
						this.RaiseError();
					strClientUser = strUserName.ToString();
				}

				return strClientUser;
			}
		}

		/// <summary>
		/// The command line arguments of the last command issued by the current client.
		/// </summary>
		public string CommandLine
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				string strCommandLine = String.Empty;

				if (nClientId != 0)
				{
					// Determine the size of the current command line for
					// the active client, then allocate a buffer large
					// enough for the value and get the command line.
					int nBufferSize = HttpServer.HttpGetCommandLine(m_hServer, nClientId, IntPtr.Zero, 0);
					// An empty or failed size query leaves the result as an empty string. The
					// second call's return value is not checked.
					if (nBufferSize > 0)
					{
						StringBuilder strArgs = new StringBuilder(nBufferSize + 1);
						HttpServer.HttpGetCommandLine(m_hServer, nClientId, strArgs, nBufferSize + 1);
						strCommandLine = strArgs.ToString();
					}
				}

				return strCommandLine;
			}
		}

		/// <summary>
		/// Gets or sets the base directory path that the server uses when satisfying
		/// client requests. If no directory is specified, then the server will be
		/// unable to accept client connections.
		/// </summary>
		public string Directory
		{
			get
			{
				// While the server runs, the library's directory is returned. Otherwise the value
				// stored for the next start is returned.
				if (m_hServer != (IntPtr)invalidServer)
				{
					StringBuilder strDirectory = new StringBuilder(maxFilePath);
					HttpServer.HttpGetServerDirectory(m_hServer, strDirectory, HttpServer.maxFilePath);
					return strDirectory.ToString();
				}

				return m_strDirectory;
			}

			set
			{
				// The server directory cannot be changed while
				// the server is active
				if (value == null)
					throw new ArgumentNullException("value");

				// The null check runs before the active check, so null always raises
				// ArgumentNullException.
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				m_strDirectory = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum amount of time that a program is permitted
		/// to run on the server.
		/// </summary>
		public int ExecTime
		{
			get { return m_nExecTime; }

			set
			{
				// The active-server check runs before clamping. Out-of-range values are clamped,
				// not rejected: 0 becomes 1, and values above maxExecTime become maxExecTime.
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				// If the specified timeout value is out of range, cap it.
				// This is not considered a fatal error.
				if (value < 1)
					m_nExecTime = 1;
				else if (value > maxExecTime)
					m_nExecTime = maxExecTime;
				else
					m_nExecTime = value;
			}
		}

		/// <summary>
		/// Get the external IP address for the current client session. If the remote client
		/// is behind a firewall, this property will return the IP address that represents
		/// the client outside the firewall.
		/// </summary>
		public string ExternalAddress
		{
			get
			{
				InternetAddress iaExternal = new InternetAddress();
				string strExternalAddress = String.Empty;

				// A return of -1 signals failure, and in that case an empty string is returned
				// instead of raising an error.
				if (HttpServer.InetGetExternalAddress(m_nAddressFamily, ref iaExternal) != inetError)
				{
					// Convert the IP address structure to a string
					StringBuilder strAddress = new StringBuilder(maxHostAddress);
					HttpServer.InetFormatAddress(ref iaExternal, strAddress, maxHostAddress);
					strExternalAddress = strAddress.ToString();
				}

				return strExternalAddress;
			}
		}

		/// <summary>
		/// Gets or sets whether or not the server will serve files marked with the hidden attribute.
		/// </summary>
		public bool HiddenFiles
		{
			get { return ((m_dwOptions & httpServerHiddenFiles) == 0) ? false : true; }

			set
			{
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				if (value == true)
					m_dwOptions |= httpServerHiddenFiles;
				else
					m_dwOptions &= ~httpServerHiddenFiles;
			}
		}

		/// <summary>
		/// Gets or sets the name of the server returned to remote clients in the
		/// Server header field.
		/// </summary>
		public string Identity
		{
			get { return m_strIdentity; }
			set
			{
				// Identity cannot be changed while the server is active
				if (value == null)
					throw new ArgumentNullException("value");

				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				m_strIdentity = value;
			}
		}

		/// <summary>
		/// Idle time-out period for the server. This is the number of seconds
		/// a client may have no data sent or received before the server will disconnect.
		/// </summary>
		public int IdleTime
		{
			get { return m_nIdleTime; }

			set
			{
				// This value cannot be changed while the server is active
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				// If the value set is out of range, cap it; this is not a fatal error.
				if (value < 10)
					m_nIdleTime = 10;
				else if (value > maxIdleTime)
					m_nIdleTime = maxIdleTime;
				else
					m_nIdleTime = value;
			}
		}

		/// <summary>
		/// If the server is active and accepting client connections.
		/// </summary>
		public bool IsActive
		{
			get { return (m_hServer != (IntPtr)invalidServer) ? true : false; }
		}

		/// <summary>
		/// Determine if the current client has been authenticated.
		/// </summary>
		public bool IsAuthenticated
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				return (nClientId != 0 && HttpServer.HttpIsClientAuthenticated(m_hServer, nClientId) != 0) ? true : false;
			}
		}

		/// <summary>
		/// Determine if the server class has been initialized.
		/// </summary>
		public bool IsInitialized
		{
			get { return m_bInitialized; }
		}

		/// <summary>
		/// Determine if the server is listening for client connections.
		/// </summary>
		public bool IsListening
		{
			get { return (m_hServer != (IntPtr)invalidServer && HttpServer.HttpIsServerListening(m_hServer) != 0) ? true : false; }
		}

		/// <summary>
		/// Returns the last error code.
		/// </summary>	
		public ErrorCode LastError
		{
			get { return (ErrorCode)(int)(m_dwLastError & httpAccessAll); }

			set
			{
				// Set the internal error code for the server instance
				HttpServer.HttpSetServerError(m_hServer, (uint)value);
				// The code is read back from the library, so m_dwLastError holds whatever the
				// library actually stored.
				m_dwLastError = HttpServer.HttpGetServerError(m_hServer, IntPtr.Zero, 0);
			}
		}

		/// <summary>
		/// Returns the description for the last error.
		/// </summary>
		public string LastErrorString
		{
			get
			{
				// A last error of zero always yields an empty description.
				if (m_dwLastError == 0)
					m_strLastError = String.Empty;
				else
				{
					// Obtain the complete text of the error message
					// from the component's resource file.
					StringBuilder strError = new StringBuilder(maxErrorString);

					if (HttpServer.GetErrorString(m_dwLastError, strError, maxErrorString) > 0)
						m_strLastError = strError.ToString();
					else
						m_strLastError = String.Format("Unknown error {0}", (m_dwLastError & httpAccessAll));
				}

				return m_strLastError;
			}
		}

		/// <summary>
		/// Get the local file path associated with the current client. This is the file
		/// that will be sent to the client from the command it has submitted.
		/// </summary>
		public string LocalPath
		{
			get
			{
				uint nClientId = this.GetActiveClient();
				string strLocalPath = String.Empty;

				if (nClientId != 0)
				{
					// Get the local file for the current command
					StringBuilder strFile = new StringBuilder(maxFilePath);
					HttpServer.HttpGetCommandFile(m_hServer, nClientId, strFile, HttpServer.maxFilePath);
					strLocalPath = strFile.ToString();
				}

				return strLocalPath;
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				uint nClientId = this.GetActiveClient();
				// The path is trimmed before being passed on. With no active client the value is
				// silently ignored.
				if (nClientId != 0 && HttpServer.HttpSetCommandFile(m_hServer, nClientId, value.Trim()) == 0)
					this.RaiseError();
			}
		}

		/// <summary>
		/// Gets or sets whether or not users will be read from the server rather than
		/// the registry. If this property is enabled, access to specific directories and
		/// files cannot be controlled.
		/// </summary>
		public bool LocalUser
		{
			get { return ((m_dwOptions & 4u) == 0) ? false : true; }

			set
			{
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				if (value == true)
					m_dwOptions |= 4u;
				else
					m_dwOptions &= ~4u;
			}
		}

		/// <summary>
		/// Gets or sets whether or not the server will lock files while they are being
		/// accessed by a client. If in effect, no other client may read the file while
		/// it is being transferred.
		/// </summary>
		public bool LockFiles
		{
			get { return ((m_dwOptions & httpServerLockFiles) == 0) ? false : true; }
			set
			{
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				if (value == true)
					m_dwOptions |= httpServerLockFiles;
				else
					m_dwOptions &= ~httpServerLockFiles;
			}
		}

		/// <summary>
		/// Gets or sets server event logging. This property controls whether or not the
		/// server will create a log file to record client actions which can be analyzed
		/// at a later time. If this property is empty, logging will be disabled.
		/// </summary>
		public string LogFile
		{
			get
			{
				if (m_hServer != (IntPtr)invalidServer)
				{
					// Get the current settings for the log file that is being used
					StringBuilder strLogFile = new StringBuilder(maxFilePath);
					if (HttpServer.HttpGetServerLogFile(m_hServer, IntPtr.Zero, IntPtr.Zero, strLogFile, maxFilePath) == 0)
						this.RaiseError();

					m_strLogFile = strLogFile.ToString();
				}

				return m_strLogFile;
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				else if (m_hServer != (IntPtr)invalidServer)
				{
					// Set the log file using the setting currently in use
					if (HttpServer.HttpSetServerLogFile(m_hServer, (uint)m_nLogFormat, (uint)m_nLogLevel, value) == 0)
						this.RaiseError();
				}

				m_strLogFile = value;
			}
		}

		/// <summary>
		/// Gets or sets the format of the server event log.
		/// </summary>
		public FormatType LogFormat
		{
			get
			{
				if (m_hServer != (IntPtr)invalidServer)
				{
					// Get the current settings for the log file that is being used
					uint uiFormat = 0;
					if (HttpServer.HttpGetServerLogFile(m_hServer, ref uiFormat, IntPtr.Zero, IntPtr.Zero, 0) == 0)
						this.RaiseError();

					m_nLogFormat = (int)uiFormat;
				}

				return (FormatType)m_nLogFormat;
			}

			set
			{
				// None clears both format and level. The other formats only set a default level
				// when logging was off: 1 for Common, 5 for Combined and Extended.
				switch (value)
				{
					case FormatType.None:
						m_nLogFormat = 0;
						m_nLogLevel = 0;
						break;

					case FormatType.Common:
						m_nLogFormat = 1;
						if (m_nLogLevel == 0)
							m_nLogLevel = 1;
						break;

					case FormatType.Combined:
						m_nLogFormat = 2;
						if (m_nLogLevel == 0)
							m_nLogLevel = 5;
						break;

					case FormatType.Extended:
						m_nLogFormat = 3;
						if (m_nLogLevel == 0)
							m_nLogLevel = 5;
						break;

					default:
						throw new ArgumentException("value");
				}

				if (m_hServer != (IntPtr)invalidServer)
				{
					// Set the log file using the current specified log file
					if (HttpServer.HttpSetServerLogFile(m_hServer, (uint)m_nLogFormat, (uint)m_nLogLevel, IntPtr.Zero) == 0)
						this.RaiseError();
				}
			}
		}

		/// <summary>
		/// Gets or sets the level of detail which is recorded in the server event log.
		/// </summary>
		public int LogLevel
		{
			get
			{
				if (m_hServer != (IntPtr)invalidServer)
				{
					// Get the current settings for the log file that is being used
					uint uiLevel = 0;
					if (HttpServer.HttpGetServerLogFile(m_hServer, IntPtr.Zero, ref uiLevel, IntPtr.Zero, 0) == 0)
						this.RaiseError();

					m_nLogLevel = (int)uiLevel;
				}

				return m_nLogLevel;
			}

			set
			{
				// The level is clamped to the range 0 to 10. Level 0 turns the format off, and a
				// non-zero level with no format selects format 3.
				if (value < 0)
					m_nLogLevel = 0;
				else if (value > 10)
					m_nLogLevel = 10;
				else
					m_nLogLevel = value;

				if (m_nLogLevel == 0)
					m_nLogFormat = 0;
				else if (m_nLogFormat == 0)
					m_nLogFormat = 3;

				if (m_hServer != (IntPtr)invalidServer)
				{
					// Set the log file using the current specified log file
					if (HttpServer.HttpSetServerLogFile(m_hServer, (uint)m_nLogFormat, (uint)m_nLogLevel, IntPtr.Zero) == 0)
						this.RaiseError();
				}
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of client sessions which can have outstanding
		/// requests to the server.
		/// </summary>
		public int MaxClients
		{
			get { return m_nMaxClients; }

			set
			{
				uint nClientId = this.GetActiveClient();

				// The library is only updated when a client is active. Otherwise the value is just
				// stored. ignoreValue leaves the other throttle settings unchanged.
				if (nClientId != 0 && HttpServer.HttpServerThrottle(m_hServer, (uint)value, HttpServer.ignoreValue, HttpServer.ignoreValue) == 0)
					this.RaiseError();

				m_nMaxClients = value;
			}
		}

		/// <summary>
		/// The amount of memory currently used by the server.
		/// </summary>
		public long MemoryUsage
		{
			get
			{
				ulong ulMemUsage = 0;

				if (HttpServer.HttpGetServerMemoryUsage(m_hServer, ref ulMemUsage) == 0)
					this.RaiseError();

				return (long)ulMemUsage;
			}
		}

		/// <summary>
		/// Gets or sets whether or not the server will enforce access control restrictions
		/// for individual users. If this property is disabled, all users will be able to
		/// access all files on the server. By default, this property is disabled.
		/// </summary>
		public bool MultiUser
		{
			get { return ((m_dwOptions & 1u) == 0) ? false : true; }

			set
			{
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				if (value == true)
					m_dwOptions |= 1u;
				else
					m_dwOptions &= ~1u;
			}
		}

		/// <summary>
		/// Gets or sets whether or not the server will generate a directory listing for a
		/// directory if a default document is not present.
		/// </summary>
		public bool NoIndex
		{
			get { return ((m_dwOptions & 8u) == 0) ? false : true; }

			set
			{
				if (m_hServer != (IntPtr)invalidServer)
					this.RaiseError(errorServerActive);

				if (value == true)
					m_dwOptions |= 8u;
				else
					m_dwOptions &= ~8u;
			}
		}

		/// <summary>
		/// Gets or sets the server options. This property may be used in place of, or in
		/// conjunction with, specific options, such as MultiUser, LocalUsers, and so on.
		/// Changing these options while the server is active (for example, inside an event)
		/// will not affect the server until it is restarted.
		/// </summary>
		public ServerOptions Options
		{
			get { return (ServerOptions)m_dwOptions; }

			set
			{
				// The value is assigned with no active-server check and no validation of its bits.
				// It takes effect at the next start.
				m_dwOptions = (uint)value;
			}
		}

		/// <summary>
		/// Get or set the server's thread priority. This property may be set to one
		/// of the priority values in the ServerPriority enumeration. Setting this
		/// property while the server is listening for connections allows the priority
		/// to be adjusted while the server is running.
		/// </summary>
		public ServerPriority Priority
		{
			get
			{
				if (m_hServer != (IntPtr)invalidServer)
					m_nPriority = HttpServer.HttpGetServerPriority(m_hServer);

				return (ServerPriority)m_nPriority;
			}

			set
			{
				int nPriority = (int)value;
				// Only values 0 to 4 are accepted. Unlike most settings here, the priority is
				// applied immediately while the server runs.
				if (nPriority < 0 || nPriority > 4)
					throw new ArgumentException("value");

				// The server priority can be changed while the server is active
				if (m_hServer != (IntPtr)invalidServer)
					HttpServer.HttpSetServerPriority(m_hServer, nPriority);

				m_nPriority = nPriority;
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

		#endregion

		#region Public Methods

		/// <summary>
		/// Starts the server on the specified local address and port, using the stored settings.
		/// </summary>
		public bool Start(string localAddress, int localPort)
		{
			// A second start while the server is active is refused, and the running server is
			// left as it is.
			if (m_hServer != (IntPtr)invalidServer)
			{
				this.Error(errorServerActive);
				return false;
			}

			// A null address falls back to the stored address; an empty one means any address.
			if (localAddress == null)
				localAddress = m_strServerAddress;

			HttpServerConfig serverConfig = new HttpServerConfig();
			serverConfig.dwSize = (uint)Marshal.SizeOf(serverConfig);
			serverConfig.nMaxClients = (uint)m_nMaxClients;
			serverConfig.nMaxClientsPerAddress = defMaxPerAddress;
			serverConfig.nLogFormat = (uint)m_nLogFormat;
			serverConfig.nLogLevel = (uint)m_nLogLevel;
			serverConfig.nCacheTime = (uint)m_nCacheTime;
			serverConfig.nIdleTime = (uint)m_nIdleTime;
			serverConfig.nExecTime = (uint)m_nExecTime;
			serverConfig.lpszIdentity = Marshal.StringToHGlobalUni(m_strIdentity);
			serverConfig.lpszHostUuid = Marshal.StringToHGlobalUni(m_strServerUuid);
			serverConfig.lpszHostName = Marshal.StringToHGlobalUni(m_strServerName);
			serverConfig.lpszRootPath = Marshal.StringToHGlobalUni(m_strDirectory);
			serverConfig.lpszLogFile = Marshal.StringToHGlobalUni(m_strLogFile);

			// A secure server gets credentials from the certificate settings. When they can't be
			// created, the server is not started and the library's error is reported below.
			IntPtr lpCredentials = IntPtr.Zero;
			bool bCredentials = true;
			if ((m_dwOptions & httpServerSecure) != 0)
				bCredentials = HttpServer.HttpCreateServerCredentials((uint)SecurityProtocols.Default, 0, m_strCertUser, m_strCertPassword, m_strCertStore, m_strCertName, IntPtr.Zero, ref lpCredentials) != 0;

			// The delegate is kept in a field while the server runs, so that it is not collected
			// while native threads still call it.
			if (m_eventHandler == null)
				m_eventHandler = new HttpServerEventDelegate(this.HttpServerEventHandler);

			if (bCredentials)
				m_hServer = HttpServer.HttpServerStart(localAddress, (uint)localPort, m_dwOptions, ref serverConfig, m_eventHandler, IntPtr.Zero, lpCredentials);

			// The credentials and the native strings are released whether or not the server started.
			if (lpCredentials != IntPtr.Zero)
				HttpServer.HttpDeleteServerCredentials(ref lpCredentials);

			Marshal.FreeHGlobal(serverConfig.lpszIdentity);
			Marshal.FreeHGlobal(serverConfig.lpszHostUuid);
			Marshal.FreeHGlobal(serverConfig.lpszHostName);
			Marshal.FreeHGlobal(serverConfig.lpszRootPath);
			Marshal.FreeHGlobal(serverConfig.lpszLogFile);

			if (m_hServer == (IntPtr)invalidServer)
			{
				this.Error();
				return false;
			}

			// Priority and stack size need a server handle, so they are applied after the start.
			HttpServer.HttpSetServerPriority(m_hServer, m_nPriority);
			HttpServer.HttpSetServerStackSize(m_hServer, m_dwStackSize);

			m_strServerAddress = localAddress;
			m_nServerPort = localPort;

			this.Fire_OnStart();
			return true;
		}

		/// <summary>
		/// Starts the server on the address and port of the last start, or on any address and
		/// port 80 before the first.
		/// </summary>
		public bool Start()
		{
			return this.Start(m_strServerAddress, m_nServerPort);
		}

		/// <summary>
		/// Stops the server. With no server running, ServerInactive is reported and false is returned.
		/// </summary>
		public bool Stop()
		{
			if (m_hServer == (IntPtr)invalidServer)
			{
				this.Error(Internal.LibraryError.ServerInactive);
				return false;
			}

			// If the library fails to stop the server, the handle is kept so Stop can be tried again.
			if (HttpServer.HttpServerStop(m_hServer) == 0)
			{
				this.Error();
				return false;
			}

			m_hServer = (IntPtr)invalidServer;

			this.Fire_OnStop();
			return true;
		}

		#endregion

		#region Private Event Handlers

		// Event handler for messages posted to the component
		private void HttpServerEventHandler(IntPtr hServer, UInt32 nClientId, UInt32 nEventId, UInt32 dwError, IntPtr dwParam)
		{
			// Messages left over from a stopped or replaced server, or arriving after disposal,
			// are ignored so events are never raised for a handle this instance no longer owns.
			if (m_bDisposed || m_hServer != hServer)
				return;

			switch (nEventId)
			{
				case eventConnect:
					StringBuilder strAddress = new StringBuilder(maxHostAddress);
					HttpServer.HttpGetClientAddress(hServer, nClientId, strAddress, maxHostAddress);
					this.Fire_OnConnect(nClientId, strAddress.ToString());
					break;

				case eventDisconnect:
					// The cached count is reset so the client list is rebuilt once this client has
					// gone.
					m_nClientCount = 0;
					this.Fire_OnDisconnect(nClientId);

					// If there are no other clients still connected to the server,
					// fire the idle event to let the application know that the server
					// is essentially idle at this time.
					if (InetGetClientThreads(hServer) == 1)
						this.Fire_OnIdle();
					break;

				case eventTimeout:
					uint nIdleTime = 0;
					// The elapsed idle time is read into a local variable. If the call fails, the
					// event reports zero.
					HttpServer.HttpGetClientIdleTime(hServer, nClientId, ref nIdleTime);
					this.Fire_OnTimeout(nClientId, nIdleTime);
					break;

				case eventCommand:
					string strCommand = String.Empty;
					string strResource = String.Empty;
					string strParameters = String.Empty;
					int nBufferSize;

					StringBuilder strCmd = new StringBuilder(maxCommandName);
					HttpServer.HttpGetCommandName(hServer, nClientId, strCmd, maxCommandName);
					strCommand = strCmd.ToString();

					// String values are read in two steps. A call with a null buffer returns the
					// required length, then a buffer one character larger is filled so the
					// terminator fits.
					nBufferSize = HttpServer.HttpGetCommandResource(hServer, nClientId, IntPtr.Zero, 0);
					if (nBufferSize > 0)
					{
						strCmd = new StringBuilder(nBufferSize + 1);
						HttpServer.HttpGetCommandResource(hServer, nClientId, strCmd, nBufferSize + 1);
						strResource = strCmd.ToString();
					}

					nBufferSize = HttpServer.HttpGetCommandQuery(hServer, nClientId, IntPtr.Zero, 0);
					if (nBufferSize > 0)
					{
						strCmd = new StringBuilder(nBufferSize + 1);
						HttpServer.HttpGetCommandQuery(hServer, nClientId, strCmd, nBufferSize + 1);
						strParameters = strCmd.ToString();
					}

					this.Fire_OnCommand(nClientId, strCommand, strResource, strParameters);
					break;

				case eventResult:
					// Get the command that has just been issued to the server.
					string strResultCmd = String.Empty;
					string strResultRes = String.Empty;

					StringBuilder strCmdRes = new StringBuilder(maxCommandName);
					HttpServer.HttpGetCommandName(hServer, nClientId, strCmdRes, maxCommandName);
					strResultCmd = strCmdRes.ToString();

					int nResultBufferSize = HttpServer.HttpGetCommandResource(hServer, nClientId, IntPtr.Zero, 0);
					if (nResultBufferSize > 0)
					{
						strCmdRes = new StringBuilder(nResultBufferSize + 1);
						HttpServer.HttpGetCommandResource(hServer, nClientId, strCmdRes, nResultBufferSize + 1);
						strResultRes = strCmdRes.ToString();
					}

					// With a null buffer this call returns the numeric result code, not a buffer
					// length.
					int nResultCode = HttpServer.HttpGetCommandResult(hServer, nClientId, IntPtr.Zero, 0);
					this.Fire_OnResult(nClientId, strResultCmd, strResultRes, nResultCode);
					break;

				case eventAuthenticate:
					// Get the client authentication information and fire the event
					HttpClientCredentials hcInfo = new HttpClientCredentials();
					// dwSize must be set to the marshalled size before the call, so the library
					// can tell which layout of the structure is being passed.
					hcInfo.dwSize = (UInt32)Marshal.SizeOf(hcInfo);
					if (HttpServer.HttpGetClientCredentials(hServer, nClientId, ref hcInfo) != 0)
						this.Fire_OnAuthenticate(nClientId, hcInfo.szHostName, hcInfo.szUserName, hcInfo.szPassword);
					else
						HttpServer.HttpDisconnectClient(hServer, nClientId);
					break;

				case eventDownload:
				case eventUpload:
					HttpServerTransfer httpInfo = new HttpServerTransfer();
					// As with the credentials structure, dwSize must be set before the transfer
					// information is requested.
					httpInfo.dwSize = (UInt32)Marshal.SizeOf(httpInfo);
					HttpServer.HttpGetServerTransferInfo(hServer, nClientId, ref httpInfo);

					// Download and upload share the same transfer query and differ only in which
					// event is raised.
					switch (nEventId)
					{
						case eventDownload:
							this.Fire_OnDownload(nClientId, httpInfo.szFileName, httpInfo.uiBytesCopied);
							break;

						case eventUpload:
							this.Fire_OnUpload(nClientId, httpInfo.szFileName, httpInfo.uiBytesCopied);
							break;
					}
					break;

				case eventExecute:
					int nExecBufferSize;
					string strExecResource = String.Empty;
					string strExecParam = String.Empty;
					string strExecOutput = String.Empty;
					uint nExitCode;

					nExecBufferSize = HttpServer.HttpGetCommandResource(hServer, nClientId, IntPtr.Zero, 0);
					if (nExecBufferSize > 0)
					{
						StringBuilder strRes = new StringBuilder(nExecBufferSize + 1);
						HttpServer.HttpGetCommandResource(hServer, nClientId, strRes, nExecBufferSize + 1);
						strExecResource = strRes.ToString();
					}

					nExecBufferSize = HttpServer.HttpGetCommandQuery(hServer, nClientId, IntPtr.Zero, 0);
					if (nExecBufferSize > 0)
					{
						StringBuilder strArgs = new StringBuilder(nExecBufferSize + 1);
						HttpServer.HttpGetCommandQuery(hServer, nClientId, strArgs, nExecBufferSize + 1);
						strExecParam = strArgs.ToString();
					}

					// The exit code starts at zero, so a failed query reports zero.
					nExitCode = 0;
					HttpServer.HttpGetProgramExitCode(hServer, nClientId, ref nExitCode);

					nExecBufferSize = HttpServer.HttpGetProgramText(hServer, nClientId, IntPtr.Zero, 0);
					if (nExecBufferSize > 0)
					{
						StringBuilder strText = new StringBuilder(nExecBufferSize + 1);
						HttpServer.HttpGetProgramText(hServer, nClientId, strText, nExecBufferSize + 1);
						strExecOutput = strText.ToString();
					}

					this.Fire_OnExecute(nClientId, strExecResource, strExecParam, strExecOutput, nExitCode);
					break;
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Disposal may run from the finalizer with disposing false. In that case managed handler
		/// references are left alone, and only native handles and library state are released. The
		/// m_bDisposed flag makes repeated calls harmless.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			// Release event handlers if disposing is true
			// since these can contain references to other objects. A local copy keeps the
			// delegate alive until the server has stopped.
			HttpServerEventDelegate eventHandler = this.m_eventHandler;
			if (disposing)
				this.m_eventHandler = null;

			// Release all resources allocated to this instance
			if (!m_bDisposed)
			{
				// Stop listening for client connections on this port
				if (m_hServer != (IntPtr)invalidServer)
				{
					// The server is stopped before the message window is destroyed, so no further
					// messages are posted to a window that no longer exists.
					HttpServer.HttpServerStop(m_hServer);
					GC.KeepAlive(eventHandler);
					m_hServer = (IntPtr)invalidServer;
				}

				// Destroy the window handle if one has been allocated
				if (m_hWnd != (IntPtr)invalidWindow)
				{
					DestroyMessageWindow(m_hWnd);
					m_hWnd = (IntPtr)invalidWindow;
				}

				// Disable tracing for this process if it was enabled by this
				// instance of the component class.
				if (m_bTrace == true)
				{
					DisableTrace();
					m_bTrace = false;
				}

				// Uninitialize the tools class library
				if (m_bInitialized)
				{
					// The class library is uninitialized last, after every handle that depends on
					// it has been released, and only if this instance initialized it.
					HttpUninitializeServerClass();
					m_bInitialized = false;
				}

				// Reset internal variables
				m_dwLastError = 0;

				// Object has been disposed
				m_bDisposed = true;
			}
		}

		/// <summary>
		/// Releases resources associated with this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this); // The object was explicitly disposed by the caller, there is no need for the garbage
									   // collector to call the Finalize method for this object.
		}

		// Destructor
		~HttpServer()
		{
			Dispose(false);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Unless an explicit code is given, the code is read from the library. The OnError event
		/// fires before any exception is thrown, so handlers still run when bThrowError is true. A
		/// code of zero neither fires the event nor throws.
		/// </summary>
		private void Error(uint dwError, bool bThrowError, bool bFireEvent)
		{
			// If an explicit error code was passed in, use that as the last error. If
			// not, then query the class library for the error code.
			if (dwError != 0)
				m_dwLastError = dwError;
			else
				m_dwLastError = HttpServer.HttpGetServerError(m_hServer, IntPtr.Zero, 0);

			// Some functions will return 0x80042736 (WSAENOTSOCK) if the socket
			// handle has not been allocated yet. Change this to a more meaningful
			// error code.
			if (m_dwLastError == errorNotSocket && m_hServer == (IntPtr)invalidServer)
				m_dwLastError = errorInvalidServerHandle;

			// If the caller wants an event fired and an error has occurred,
			// then fire the OnError event.
			if (bFireEvent && m_dwLastError != 0)
			{
				StringBuilder strError = new StringBuilder(256);
				HttpServer.GetErrorString(m_dwLastError, strError, 256);
				this.Fire_OnError(m_dwLastError, strError.ToString());
			}

			// Should the library throw an exception if an error has occurred?
            if (bThrowError && m_dwLastError != 0)
                throw new HttpServerException((int)m_dwLastError);
        }

		/// <summary>
		/// This uses the instance's m_bThrowError setting to decide whether to throw, and it always
		/// requests the OnError event.
		/// </summary>
		private void Error(uint dwError)
		{
			this.Error(dwError, m_bThrowError, true);
		}

		private void Error()
		{
			uint dwError = HttpServer.HttpGetServerError(m_hServer, IntPtr.Zero, 0);
			this.Error(dwError, m_bThrowError, true);
		}

		/// <summary>
		/// This always throws and never fires OnError. The property accessors rely on it so that
		/// misuse surfaces immediately as an exception.
		/// </summary>
		private void RaiseError(uint dwError)
		{
			this.Error(dwError, true, false);
		}

		/// <summary>
		/// The code is read from the library before the call. If the library reports zero, nothing
		/// is thrown.
		/// </summary>
		private void RaiseError()
		{
			uint dwError = HttpServer.HttpGetServerError(m_hServer, IntPtr.Zero, 0);
			this.Error(dwError, true, false);
		}

		/// <summary>
		/// A zero year, month or day marks an unset time. False is returned and the output is left
		/// untouched, instead of letting DateTime throw.
		/// </summary>
		private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime)
		{
			if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
				return false;

			dateTime = new DateTime(
				(int)sysTime.wYear, (int)sysTime.wMonth, (int)sysTime.wDay,
				(int)sysTime.wHour, (int)sysTime.wMinute, (int)sysTime.wSecond, (int)sysTime.wMilliseconds
				);

			return true;
		}

		private bool ConvertSystemTime(ref SystemTime sysTime, ref string strTime)
		{
			if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
				return false;

			DateTime dateTime = new DateTime(
				(int)sysTime.wYear, (int)sysTime.wMonth, (int)sysTime.wDay,
				(int)sysTime.wHour, (int)sysTime.wMinute, (int)sysTime.wSecond, (int)sysTime.wMilliseconds
				);

			// The "G" format uses the current culture, for example 3/19/2021 3:12:16 PM under
			// en-US, so the text varies from machine to machine.
			strTime = dateTime.ToString("G");
			return true;
		}

		private int EnumNetworkAdapters()
		{
			// The adapter count is cached after the first successful enumeration, so adapters
			// added later are not seen. A failed enumeration leaves the count at zero, so the next
			// call tries again.
			if (m_nAdapterCount == 0)
			{
				// Determine the number of network adapters on the local system. First,
				// allocate a block of global memory large enough for the InetAddress
				// structures. Next, call InetEnumNetworkAddresses to fill the global memory
				// with the InetAddress structures for each local network adapter.
				IntPtr pAddress = Marshal.AllocHGlobal(1300);
				IntPtr pAddr = pAddress;
				if (pAddress == IntPtr.Zero)
					return 0;

				// At most 64 addresses are requested, which matches the 64 slots in
				// m_strAdapterList. A return of -1 signals an error and is handled after the
				// memory is freed.
				m_nAdapterCount = HttpServer.InetEnumNetworkAddresses(m_nAddressFamily, pAddress, maxAdapters);

				// Loop through the address buffer and build an array of strings which
				// represent the local adapters that can be used to accept connections.
				for (int index = 0; index < m_nAdapterCount; index++)
				{
					StringBuilder strAddress = new StringBuilder(maxHostAddress);
					HttpServer.InetFormatAddress(pAddr, strAddress, maxHostAddress);
					m_strAdapterList[index] = strAddress.ToString();
					// Each address record is taken to be 20 bytes wide. Up to 64 records fill 1280
					// bytes, which fits inside the 1300-byte block allocated above.
					pAddr = (IntPtr)((Int64)pAddr + 20);
				}

				// Release the global memory allocated for the InetAddress structures
				Marshal.FreeHGlobal(pAddress);

				// If an error is reported, return zero to indicate there are no active
				// network adapters, and then raise the error.
				if (m_nAdapterCount == -1)
				{
					m_nAdapterCount = 0;
					this.RaiseError();
				}
			}

			return m_nAdapterCount;
		}

		private int EnumServerClients(bool bRefresh)
		{
			int nClients = 0;

			// If the server is active, determine the number of connected clients
			if (m_hServer != (IntPtr)invalidServer)
				nClients = HttpServer.HttpEnumServerClients(m_hServer, 0, IntPtr.Zero, 0);

			// If the refresh parameter is passed as true, force the control to
			// rebuild the client array. If the number of clients has changed,
			// automatically update the client list.
			if (nClients < 1 || nClients != m_nClientCount)
				bRefresh = true;

			// Do we need to update the client list based on new data passed by
			// the server or the caller?
			if (bRefresh)
			{
				// Allocate enough storage for client identifiers, request the
				// client identifiers from the server and update the client map
				m_nClientList = new uint[nClients + 1];
				m_nClientCount = HttpServer.HttpEnumServerClients(m_hServer, 0, m_nClientList, nClients);

				// If an error occurs, return zero to indicate there are no active
				// clients.
				if (m_nClientCount == -1)
					m_nClientCount = 0;
			}

			return m_nClientCount;
		}

		private uint GetActiveClient()
		{
			// When no server is running there is no active client, and zero means "no client"
			// throughout this class.
			if (m_hServer == (IntPtr)invalidServer)
				return 0;

			return HttpServer.HttpGetActiveClient(m_hServer);
		}

		#endregion

		#region Fire Event Methods

		/// <summary>
		/// Occurs when a client provides credentials to be authenticated.
		/// </summary>
		public event OnAuthenticateEventHandler OnAuthenticate;

		/// <summary>
		/// Occurs when a client has sent a command.
		/// </summary>
		public event OnCommandEventHandler OnCommand;

		/// <summary>
		/// Occurs when a client connects.
		/// </summary>
		public event OnConnectEventHandler OnConnect;

		/// <summary>
		/// Occurs when a client disconnects.
		/// </summary>
		public event OnDisconnectEventHandler OnDisconnect;

		/// <summary>
		/// Occurs when a client has downloaded a file.
		/// </summary>
		public event OnDownloadEventHandler OnDownload;

		/// <summary>
		/// Occurs when an error is reported.
		/// </summary>
		public event OnErrorEventHandler OnError;

		/// <summary>
		/// Occurs when a program requested by a client has run.
		/// </summary>
		public event OnExecuteEventHandler OnExecute;

		/// <summary>
		/// Occurs when the last client has disconnected.
		/// </summary>
		public event EventHandler OnIdle;

		/// <summary>
		/// Occurs when the server has answered a command.
		/// </summary>
		public event OnResultEventHandler OnResult;

		/// <summary>
		/// Occurs when the server starts.
		/// </summary>
		public event EventHandler OnStart;

		/// <summary>
		/// Occurs when the server stops.
		/// </summary>
		public event EventHandler OnStop;

		/// <summary>
		/// Occurs when a client has exceeded the idle time-out.
		/// </summary>
		public event OnTimeoutEventHandler OnTimeout;

		/// <summary>
		/// Occurs when a client has uploaded a file.
		/// </summary>
		public event OnUploadEventHandler OnUpload;

		private void Fire_OnAuthenticate(UInt32 nClientId, string strHostName, string strUserName, string strPassword)
		{
			// A handler can be removed by another thread between the null check and the call. The
			// resulting NullReferenceException is swallowed so the event is simply skipped.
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
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnCommand(UInt32 nClientId, string strCommand, string strResource, string strParameters)
		{
			try
			{
				if (OnCommand != null)
				{
					CommandEventArgs e = new CommandEventArgs();

					e.m_nClientId = nClientId;
					e.m_strCommand = strCommand;
					e.m_strResource = strResource;
					e.m_strParameters = strParameters;

					OnCommand(this, e);
				}
			}
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnConnect(UInt32 nClientId, string strAddress)
		{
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
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnDisconnect(UInt32 nClientId)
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
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnDownload(UInt32 nClientId, string strFileName, UInt64 ulFileSize)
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
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnError(UInt32 dwError, string strDescription)
		{
			try
			{
				if (OnError != null)
				{
					ErrorEventArgs e = new ErrorEventArgs();

					// The error event carries whichever client is active at the time, or zero when
					// the server is not running.
					e.m_nClientId = this.GetActiveClient();
					e.m_dwErrorCode = dwError;
					e.m_strDescription = strDescription;

					OnError(this, e);
				}
			}
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnExecute(UInt32 nClientId, string strResource, string strParameters, string strOutput, UInt32 dwExitCode)
		{
			try
			{
				if (OnExecute != null)
				{
					ExecuteEventArgs e = new ExecuteEventArgs();

					e.m_nClientId = nClientId;
					e.m_strResource = strResource;
					e.m_strParameters = strParameters;
					e.m_strOutput = strOutput;
					e.m_dwExitCode = dwExitCode;

					OnExecute(this, e);
				}
			}
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnIdle()
		{
			try
			{
				if (OnIdle != null)
				    OnIdle(this, new EventArgs());
			}
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnResult(UInt32 nClientId, string strCommand, string strResource, int nResultCode)
		{
			try
			{
				if (OnResult != null)
				{
					ResultEventArgs e = new ResultEventArgs();

					e.m_nClientId = nClientId;
					e.m_strCommand = strCommand;
					e.m_strResource = strResource;
					e.m_nResultCode = nResultCode;

					OnResult(this, e);
				}
			}
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnStart()
		{
			try
			{
				if (OnStart != null)
				    OnStart(this, new EventArgs());
			}
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnStop()
		{
			try
			{
				if (OnStop != null)
				    OnStop(this, new EventArgs());
			}
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnTimeout(UInt32 nClientId, UInt32 nElapsed)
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
			catch (NullReferenceException)
			{ }
		}

		private void Fire_OnUpload(UInt32 nClientId, string strFileName, UInt64 ulFileSize)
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
			catch (NullReferenceException)
			{ }
		}

		#endregion

		#region Private Data Members

		// Event identifiers posted by the server
		private const uint eventConnect = 1;
		private const uint eventDisconnect = 2;
		private const uint eventTimeout = 3;
		private const uint eventCommand = 4;
		private const uint eventResult = 5;
		private const uint eventAuthenticate = 6;
		private const uint eventDownload = 7;
		private const uint eventUpload = 8;
		private const uint eventExecute = 9;

		// Error codes raised by the class
		private const uint errorNotSocket = 0x80042736;
		private const uint errorLicenseInvalid = 0x80042EE1;
		private const uint errorInvalidServerHandle = 0x80043038;
		private const uint errorServerActive = 0x8004305C;

		// Internal handle to the current server session
		private IntPtr m_hServer = (IntPtr)invalidServer;

		// Internal handle to the default message window
		private IntPtr m_hWnd = (IntPtr)invalidWindow;

		// List of network addresses for the local system
		private string[] m_strAdapterList = new string[64];

		// Default cache expiration time in seconds
		private int m_nCacheTime = 7200;

		// Client authentication certificate
		private string m_strCertName = String.Empty;
		private string m_strCertPassword = String.Empty;
		private string m_strCertStore = String.Empty;
		private string m_strCertUser = String.Empty;

		// Identifiers of the clients currently connected to the server
		private uint[] m_nClientList = new uint[0];

		// Default directory for the server
		private string m_strDirectory = String.Empty;

		// Maximum execution time when running a program
		private int m_nExecTime = 5;

		// Custom identity for the server
		private string m_strIdentity = String.Empty;

		// Server timeout in seconds
		private int m_nIdleTime = 60;

		// Last error description for class instance
		private string m_strLastError = String.Empty;

		// Server log file name
		private string m_strLogFile = String.Empty;

		// Maximum number of concurrent client sessions
		private int m_nMaxClients = 100;

		// Thread priority for the server
		private int m_nPriority = 2;

		// Server address and port to listen on
		private string m_strServerAddress = String.Empty;
		private string m_strServerName = String.Empty;
		private int m_nServerPort = 80;
		private string m_strServerUuid = String.Empty;

		// Trace log filename
		private string m_strTraceFile = String.Empty;

		// The server version
		private string m_strVersion = String.Empty;

		/// <summary>
		/// Initializes a new instance of the HttpServer class.
		/// </summary>
		public HttpServer()
		{
			m_hServer = (IntPtr)invalidServer;
			m_hWnd = (IntPtr)invalidWindow;

			// Set the thread stack to the number of bytes used by each client thread;
			// this reduces the amount of memory allocated per-thread. Note that this
			// value is increased for 64-bit mode so the host application has plenty
			// of space to allocate automatic variables for the client thread.
			m_dwStackSize = (IntPtr.Size == 8) ? (UInt32)524288 : (UInt32)262144;
	
			m_bInitialized = false;

			AdapterAddress = new AdapterAddressArray(this);

			// The license is looked up on the assembly that called the constructor, not on this
			// one. This only holds if the constructor is invoked directly from the host assembly.
			Assembly callingAssembly = Assembly.GetCallingAssembly();
			RuntimeLicenseAttribute runtimeLicense = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(callingAssembly, typeof(RuntimeLicenseAttribute));
			string runtimeLicenseKey = String.Empty;

			// Determine if a runtime key has been defined for this assembly, in which case we should use it when 
			// initializing the class. If the license is invalid a runtime error is raised.

			if (runtimeLicense != null)
			{
				runtimeLicenseKey = runtimeLicense.LicenseKey;
				if (runtimeLicenseKey.Length > 0)
				{ 
					UInt32 dwExpires = 0;
					UInt32 dwStatus = 0;
					// An invalid runtime key always throws, whatever the error mode. An empty or
					// missing key skips validation, and an empty key is passed on to
					// initialization.
					if (ValidateLicense(runtimeLicenseKey, ref dwExpires, ref dwStatus) == 0)
						this.RaiseError(errorLicenseInvalid);
				}
			}

			// Initialize the tools class library, using the run-time license key if one is specified

			if (HttpServer.HttpInitializeServerClass(runtimeLicenseKey, 0) != 0)
				m_bInitialized = true;
		}

		#endregion
	}
}
