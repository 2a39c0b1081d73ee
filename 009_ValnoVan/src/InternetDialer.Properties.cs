using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Runtime.ConstrainedExecution;

namespace ValnoVan
{
	/// <summary>
	/// This Control provides a quick and easy way to connect to an Internet Service Provider (ISP),
	/// utilizing an existing or creating a new connection entry in the system dial-up networking 
	/// phonebook, a modem device, or by specifying the specific options required by the ISP
	/// </summary>
	public partial class InternetDialer : IDisposable
	{
        /// <summary>
        /// Maps a dial status code to a fixed description and raises OnStatus. A code with no case
        /// is still reported, with the number put into the message, so callers always get some
        /// text.
        /// </summary>
        private void Fire_OnStatus(uint nStatusCode)
        {
            String strMessage = String.Empty;

            switch (nStatusCode)
            {
                case rasStatusOpenPort:
                    strMessage = "The communications port is about to be opened";
                    break;

                case rasStatusPortOpened:
                    strMessage = "The communications port has been opened";
                    break;

                case rasStatusConnectDevice:
                    strMessage = "A device is about to be connected";
                    break;

                case rasStatusDeviceConnected:
                    strMessage = "A device has been connected successfully";
                    break;

                case rasStatusAllDevicesConnected:
                    strMessage = "All devices have been connected";
                    break;

                case rasStatusAuthenticate:
                    strMessage = "Authenticating username and password";
                    break;

                case rasStatusAuthNotify:
                    strMessage = "An authentication event has occurred";
                    break;

                case rasStatusAuthRetry:
                    strMessage = "Requesting authentication with new credentials";
                    break;

                case rasStatusAuthCallback:
                    strMessage = "The remote server has requested a callback number";
                    break;

                case rasStatusAuthChangePassword:
                    strMessage = "The user has requested to change the password";
                    break;

                case rasStatusAuthProject:
                    strMessage = "Registering computer on the network";
                    break;

                case rasStatusAuthLinkSpeed:
                    strMessage = "The link speed calculation phase is starting";
                    break;

                case rasStatusAuthAck:
                    strMessage = "An authentication request is being acknowledged";
                    break;

                case rasStatusReAuthenticate:
                    strMessage = "Authenticating username and password";
                    break;

                case rasStatusAuthenticated:
                    strMessage = "The user has been authenticated";
                    break;

                case rasStatusPrepareForCallback:
                    strMessage = "The line is about to be disconnected in preparation for callback";
                    break;

                case rasStatusWaitForModemReset:
                    strMessage = "The modem is resetting itself in preparation for callback";
                    break;

                case rasStatusWaitForCallback:
                    strMessage = "Waiting for callback from remote server";
                    break;

                case rasStatusProjected:
                    strMessage = "Protocol specific information has been negotiated";
                    break;

                case rasStatusStartAuthentication:
                    strMessage = "User authentication is being initiated";
                    break;

                case rasStatusCallbackComplete:
                    strMessage = "Callback completed and resuming authentication";
                    break;

                case rasStatusLogonNetwork:
                    strMessage = "Logging on to the network";
                    break;

                case rasStatusSubEntryConnected:
                    strMessage = "A subentry has been connected";
                    break;

                case rasStatusSubEntryDisconnected:
                    strMessage = "A subentry has been disconnected";
                    break;

                case rasStatusInteractive:
                    strMessage = "Initiating interactive login session";
                    break;

                case rasStatusRetryAuthentication:
                    strMessage = "Retrying user authentication";
                    break;

                case rasStatusCallbackSetByCaller:
                    strMessage = "Callback has been set by caller";
                    break;

                case rasStatusPasswordExpired:
                    strMessage = "Password has expired";
                    break;

                case rasStatusConnected:
                    strMessage = "Connected to remote server";
                    break;

                case rasStatusDisconnected:
                    strMessage = "Disconnected from remote server";
					break;

                default:
                    strMessage = String.Format("Unknown status code {0}", nStatusCode);
                    break;
            }

            // The event is raised only when a handler is attached. The message text is built
            // either way.
            if (OnStatus != null)
            {
                StatusEventArgs e = new StatusEventArgs();
                e.m_nStatusCode = (int)nStatusCode;
                e.m_strDescription = strMessage;
                OnStatus(this, e);
            }
        }

        private void Fire_OnTimeout()
        {
            if (OnTimeout != null)
                OnTimeout(this, new EventArgs());
        }


		//
		//	Public InternetDialer Properties
		//
        /// <summary>
        /// Gets and sets the current area code used when generating an
        /// automatic phone number
        /// </summary>
        public String	AreaCode
		{
			get
			{
				return m_strAreaCode;
			}
			set
			{
				m_strAreaCode = value;
			}
		}

        /// <summary>
        /// Gets or sets a value which specifies the control will automatically connect first.
        /// </summary>
        public bool AutoConnect
		{
			get
			{
				return m_bAutoConnect;
			}
			set
			{
				m_bAutoConnect = value;
				// Turning AutoConnect on while no connection handle is held triggers a status
				// update straight away. The update does not wait for the next timer tick.
				if (m_bAutoConnect && m_hConnection == IntPtr.Zero)
					UpdateStatus(true);
			}
		}

        /// <summary>
        /// Gets or sets the network autodialer authentication to be enabled or disabled.
        /// </summary>
        public bool AutoDial
		{
			// Reads EnableAutodial from the current user's Internet Settings key. A missing key, a
			// failed query or an unexpected value type all read as false rather than raising an
			// error.
			get
			{
				UIntPtr hKey = UIntPtr.Zero;
				uint nType = 0, cbData = 0, dwValue = 0;
				int nResult;
								
				nResult = RegOpenKeyEx((UIntPtr)HKEY_CURRENT_USER, "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings",
					0, KEY_READ, ref hKey);

				if (nResult != ERROR_SUCCESS)
					return false;

				cbData = (uint)Marshal.SizeOf(dwValue);
				nResult = RegQueryValueEx(hKey, "EnableAutodial", IntPtr.Zero, ref nType, ref dwValue, ref cbData);
				RegCloseKey(hKey);

				if (nResult == ERROR_SUCCESS)
				{
					// Both DWORD and binary types are accepted because the setter below writes the
					// value as REG_BINARY.
					if (nType == REG_DWORD || nType == REG_BINARY)
						return (dwValue != 0) ? true : false;
				}
			
				return false;
			}
			set
			{
				UIntPtr hKey = UIntPtr.Zero;
				uint dwValue = 0;
				int nResult;

				// Opening the key for writing can fail for a user without access. That case is
				// reported through Error and leaves both values unchanged.
				nResult = RegOpenKeyEx((UIntPtr)HKEY_CURRENT_USER, "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings",
					0, KEY_WRITE, ref hKey);

				if (nResult != ERROR_SUCCESS)
				{
					Error(0x80042FA9);
					return;
				}

				// The same 1 or 0 is written to EnableAutodial and then to NoNetAutodial. The
				// second value is written only if the first write succeeded.
				dwValue = (value) ? 1u : 0u;
				nResult = RegSetValueEx(hKey, "EnableAutodial", 0, REG_BINARY, ref dwValue, (uint)Marshal.SizeOf(dwValue));

				if (nResult == ERROR_SUCCESS)
					nResult = RegSetValueEx(hKey, "NoNetAutodial", 0, REG_BINARY, ref dwValue, (uint)Marshal.SizeOf(dwValue));

				RegCloseKey(hKey);

				if (nResult != ERROR_SUCCESS)
					Error(0x80042FA9);
			}
		}

        /// <summary>
        /// Gets or sets a value which specifies the control will automatically disconnect when the control is destroyed.
        /// </summary>
        public bool AutoDisconnect
		{
			get
			{
				return m_bAutoDisconnect;
			}
			set
			{
				m_bAutoDisconnect = value;
			}
		}

        /// <summary>
        /// Gets or sets a value which specifies the control will perform blocking 
        /// operations.  When the control is connecting blocking operations, the calling 
        /// process does not return to the main application message processing loop.
        /// </summary>
        public bool Blocking
		{
			get
			{
				return m_bBlocking;
			}
			set
			{
				m_bBlocking = value;
			}
		}

        /// <summary>
        /// Gets the number of bytes received over the current connection
        /// </summary>
        public int BytesIn
		{
			get
			{
				RAS_STATS rasStats = new RAS_STATS();
				uint dwError;

				// Statistics are queried only while a handle is held and the connection is marked
				// connected. Otherwise, or on a failed query, the byte count reads as 0.
				if (m_hConnection == IntPtr.Zero || !m_bConnected)
					return 0;

				rasStats.dwSize = (uint)Marshal.SizeOf(rasStats);
				dwError = RasGetConnectionStatistics(m_hConnection, ref rasStats);
				if (dwError != ERROR_SUCCESS)
					return 0;

				// The unsigned counter is cast to int, so a count above Int32.MaxValue comes back
				// negative.
				return (int)rasStats.dwBytesRcved;
			}
		}

        /// <summary>
        /// Gets the number of bytes sent over the current connection
        /// </summary>
        public int BytesOut
		{
			get
			{
				RAS_STATS rasStats = new RAS_STATS();
				uint dwError;

				if (m_hConnection == IntPtr.Zero || !m_bConnected)
					return 0;

				rasStats.dwSize = (uint)Marshal.SizeOf(rasStats);
				dwError = RasGetConnectionStatistics(m_hConnection, ref rasStats);
				if (dwError != ERROR_SUCCESS)
					return 0;

				return (int)rasStats.dwBytesXmited;
			}
		}

        /// <summary>
        /// Sets the current callback setting
        /// </summary>
        public bool Callback
		{
			get
			{
				return m_bCallback;
			}
			set
			{
				m_bCallback = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Sets the current number to contact when a callback is received
        /// </summary>
        public String CallbackNumber
		{
			get
			{
				return m_strCallbackNumber;
			}
			set
			{
				m_strCallbackNumber = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets the number of connections on the local system
        /// </summary>
        public int Connections
		{
			get
			{
				return EnumConnections();
			}
		}

        /// <summary>
        /// Gets the current connection speed in bits per second
        /// </summary>
        public int ConnectSpeed
		{
			get
			{
				return (int)m_dwConnectSpeed;
			}
		}

        /// <summary>
        /// Gets and sets the current country code
        /// </summary>
        public int CountryCode
		{
			get
			{
				return (int)m_dwCountryCode;
			}
			set
			{
				RASCTRYINFO rciCountry = new RASCTRYINFO();
				IntPtr lpBuffer, lpCountryName = IntPtr.Zero;
				bool bFoundCountry = false;
				uint cbBuffer;

				// A country code of 0 clears the country ID, code, name and area code together.
				// The entry is then marked modified without consulting the country list.
				if (value == 0)
				{
					m_dwCountryID = 0;
					m_dwCountryCode = 0;
					m_strCountryName = String.Empty;
					m_strAreaCode = String.Empty;
					m_bModified = true;
					return;
				}

				// RasGetCountryInfo takes the request structure and returns its result in the same
				// 512-byte buffer. The country name is stored inside that buffer, at
				// dwCountryNameOffset bytes from its start.
				lpBuffer = LocalAlloc(LMEM_FIXED | LMEM_ZEROINIT, 512);
				rciCountry.dwSize = (uint)Marshal.SizeOf(rciCountry);
				// The country list is walked as a chain, starting at ID 1 and following
				// dwNextCountryID until it is 0. A failed call also ends the walk early.
				rciCountry.dwCountryID = 1;

				do
				{
					// dwSize and dwCountryID must be copied into the buffer before each call. The
					// call overwrites the buffer, so the request has to be rebuilt every time
					// round the loop.
					CopyMemory(lpBuffer, ref rciCountry, (IntPtr)rciCountry.dwSize);
					cbBuffer = 512;

					if (RasGetCountryInfo(lpBuffer, ref cbBuffer) != ERROR_SUCCESS)
						break;

					CopyMemory(ref rciCountry, lpBuffer, (IntPtr)Marshal.SizeOf(rciCountry));
					lpCountryName = new IntPtr(lpBuffer.ToInt64() + (long)rciCountry.dwCountryNameOffset);

					if (rciCountry.dwCountryCode == value)
					{
						bFoundCountry = true;
						break;
					}

					rciCountry.dwSize = (uint)Marshal.SizeOf(rciCountry);
					rciCountry.dwCountryID = rciCountry.dwNextCountryID;
				} 
				while (rciCountry.dwNextCountryID != 0);
			
				// If no country matches, every field is left as it was and the entry is not marked
				// modified.
				if (bFoundCountry)
				{
					m_dwCountryCode = rciCountry.dwCountryCode;
					m_dwCountryID = rciCountry.dwCountryID;
					m_strCountryName = ConvertString(lpCountryName);

					// An existing area code is kept. Only an empty one is filled from the current
					// telephony location.
					if (m_strAreaCode.Length == 0)
					{
						StringBuilder lpCountryCode = new StringBuilder(16);
						StringBuilder lpAreaCode = new StringBuilder(16);
						tapiGetLocationInfo(lpCountryCode,lpAreaCode);
						m_strAreaCode = lpAreaCode.ToString();
					}

					m_bModified = true;
				}

				// The buffer is freed on every path after allocation, including a failed lookup,
				// because lpCountryName points into it.
				LocalFree(lpBuffer);
			}
		}

        /// <summary>
        /// Gets and sets the current country name
        /// </summary>
        public String CountryName
		{
			get
			{
				return m_strCountryName;
			}
			set
			{
				RASCTRYINFO rciCountry = new RASCTRYINFO();
				IntPtr lpBuffer, lpCountryName = IntPtr.Zero;
				String strCountryName = String.Empty;
				uint cbBuffer;
				bool bFoundCountry = false;

				// An empty name clears the country settings exactly as a country code of 0 does.
				if (value.Length == 0)
				{
					m_dwCountryID = 0;
					m_dwCountryCode = 0;
					m_strCountryName = String.Empty;
					m_strAreaCode = String.Empty;
					m_bModified = true;
					return;
				}

				lpBuffer = LocalAlloc(LMEM_FIXED | LMEM_ZEROINIT, 512);
				rciCountry.dwSize = (uint)Marshal.SizeOf(rciCountry);
				rciCountry.dwCountryID = 1;

				do
				{
					CopyMemory(lpBuffer, ref rciCountry, (IntPtr)rciCountry.dwSize);
					cbBuffer = 512;

					if (RasGetCountryInfo(lpBuffer, ref cbBuffer) != ERROR_SUCCESS)
						break;

					CopyMemory(ref rciCountry, lpBuffer, (IntPtr)Marshal.SizeOf(rciCountry));
					lpCountryName = new IntPtr(lpBuffer.ToInt64() + (long)rciCountry.dwCountryNameOffset);
				
					strCountryName = ConvertString(lpCountryName);
					// Names are compared without regard to case, so "france" selects the same
					// entry as "France".
					if (String.Compare(strCountryName, value, true) == 0)
					{
						bFoundCountry = true;
						break;
					}

					rciCountry.dwSize = (uint)Marshal.SizeOf(rciCountry);
					rciCountry.dwCountryID = rciCountry.dwNextCountryID;
				} 
				while (rciCountry.dwNextCountryID != 0);
			
				if (bFoundCountry)
				{
					m_dwCountryCode = rciCountry.dwCountryCode;
					m_dwCountryID = rciCountry.dwCountryID;
					m_strCountryName = ConvertString(lpCountryName);

					if (m_strAreaCode.Length == 0)
					{
						StringBuilder lpCountryCode = new StringBuilder(16);
						StringBuilder lpAreaCode = new StringBuilder(16);
						tapiGetLocationInfo(lpCountryCode,lpAreaCode);
						// The location's area code is adopted only if the location's country code
						// equals the country just selected. This avoids pairing one country with
						// another country's area code.
						if (lpCountryCode.Length > 0 && Int32.Parse(lpCountryCode.ToString()) == (long)m_dwCountryCode)
							m_strAreaCode = lpAreaCode.ToString();
					}

					m_bModified = true;
				}

				LocalFree(lpBuffer);
			}
		}

        /// <summary>
        /// Set gateway or domain membership information
        /// </summary>
        public bool DefaultGateway
		{
			get
			{
				return m_bDefaultGateway;
			}
			set
			{
				m_bDefaultGateway = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get the number of connection devices available
        /// </summary>
        public int DeviceCount
		{
			get
			{
				return EnumDevices();
			}
		}

        /// <summary>
        /// Gets or sets the current connection device name
        /// </summary>
        public String DeviceName
		{
			get
			{
				// An empty device name is resolved on first read by passing null to SetDeviceName.
				if (m_strDeviceName.Length == 0)
					SetDeviceName(null);

				return m_strDeviceName;
			}
			set
			{
				SetDeviceName(value);
			}
		}

        /// <summary>
        /// Gets or sets the current connection device type
        /// </summary>
        public String DeviceType
		{
			get
			{
				return m_strDeviceType;
			}
			set
			{
				String strDeviceType = String.Empty;

				if (value != null)
					strDeviceType = value.Trim();

				// A blank or null device type defaults to the modem type. Any type outside the
				// listed set is rejected through Error, and the stored type is left unchanged.
				if (strDeviceType.Length == 0)
					strDeviceType = rasDeviceModem;

				if (strDeviceType != rasDeviceModem && strDeviceType != rasDeviceISDN &&
				    strDeviceType != rasDeviceX25 && strDeviceType != rasDeviceVPN &&
					strDeviceType != rasDevicePad && strDeviceType != rasDeviceGeneric &&
					strDeviceType != rasDeviceSerial && strDeviceType != rasDeviceFrameRelay &&
					strDeviceType != rasDeviceSonet && strDeviceType != rasDeviceSW56 &&
					strDeviceType != rasDeviceIRDA && strDeviceType != rasDeviceParallel &&
					strDeviceType != rasDevicePPPoE && strDeviceType != rasDeviceATM)
				{
					Error(0x80042716);
					return;
				}

				m_strDeviceType = strDeviceType;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get or set network address information
        /// </summary>
        public bool DynamicAddress
		{
			get
			{
				return m_bDynamicAddress;
			}
			set
			{
				m_bDynamicAddress = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get or set whether or not dynamic name services are used
        /// </summary>
        public bool DynamicNameServers
		{
			get
			{
				return m_bDynamicNameServers;
			}
			set
			{
				m_bDynamicNameServers = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Set the current connection profile
        /// </summary>
        public String EntryName
		{
			get
			{
				return m_strEntryName;
			}
			set
			{
				String strEntryName = String.Empty;
				uint dwError;

				if (value != null)
					strEntryName = value.Trim();

				// Pending edits to the current entry are saved before switching. Otherwise they
				// would be lost when the new entry is loaded.
				if (m_bModified && m_strEntryName.Length > 0)
					SaveEntry(m_strEntryName);

				if (strEntryName.Length > 0) 
				{
					String strPhoneBook = null;
					dwError = ERROR_SUCCESS;

					// A null phonebook path is passed when none is set, so the validation runs
					// against the default phonebook.
					if (m_strPhoneBook.Length > 0)
						strPhoneBook = m_strPhoneBook;

					dwError = RasValidateEntryName(strPhoneBook, strEntryName);

					// Only ERROR_INVALID_NAME stops the load. Any other result, such as the name
					// already existing, falls through to LoadEntry.
					if (dwError == ERROR_INVALID_NAME) 
					{
						Error(623);
						return;
					}
				}
				else
				{
					// An empty name starts from an empty entry: nothing is loaded.
					m_strEntryName = String.Empty;
					return;
				}

				LoadEntry(strEntryName);
			}
		}

        /// <summary>
        /// Set remote server framing information
        /// </summary>
        public RasFramingProtocol FramingProtocol
		{
			get
			{
				return (RasFramingProtocol)m_nFramingProtocol;
			}
			set
			{
				m_nFramingProtocol = (int)value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets or sets the Win32 handle associated with the current connection
        /// </summary>
        public int Handle
		{
			get
			{
				return (int)m_hConnection;
			}
			set
			{
				IntPtr hConnection = (IntPtr)value;
				String strEntryName = String.Empty;
				int nConnections, nIndex;
				bool bFoundMatch = false;

				// Setting the handle to zero detaches from any connection without hanging it up.
				// It frees the cached entry list, resets state and status to -1, and restores
				// AutoDisconnect to true.
				if (hConnection == IntPtr.Zero)
				{
					if (m_lpEntries != IntPtr.Zero)
					{
						LocalFree(m_lpEntries);
						m_lpEntries = IntPtr.Zero;
					}

					m_bAutoConnect = false;
					m_bAutoDisconnect = true;
					m_bConnected = false;
					m_hConnection = IntPtr.Zero;
					m_dwConnectSpeed = 0;
					m_nEntries = 0;
					m_dwExpires = 0;
					m_dwLastError = 0;
					m_strInternetAddress = String.Empty;
					m_strServerAddress = String.Empty;
					m_nStatusCode = -1;
					UpdateTimer(true);
					return;
				}

				// A nonzero handle must belong to one of the currently active connections. The
				// entry name is taken from the matching position in the enumerated arrays.
				nConnections = EnumConnections();
				if (nConnections == 0)
					throw(new ArgumentException("There are no active connections"));

				for (nIndex = 0; nIndex < nConnections; nIndex++)
				{
					if (hConnection == m_hConnections[nIndex]) 
					{
						strEntryName = m_strConnections[nIndex];
						bFoundMatch = true;
						break;
					}
				}

				if (!bFoundMatch)
					throw(new ArgumentException("The specified value does not match any active connections"));

				m_bAutoConnect = false;
				// A connection attached this way is not owned by this object, so AutoDisconnect is
				// cleared and disposal does not hang it up.
				m_bAutoDisconnect = false;
				m_bConnected = true;
				m_hConnection = hConnection;
				m_strEntryName = strEntryName;
				m_nStatusCode = rasStatusConnected;
				m_dwExpires = 0;
						
				// The order matters here: the entry settings are loaded first, then the device
				// details, then the connection details.
				LoadEntry(strEntryName);
				GetDeviceInfo();
				GetConnectionInfo();
				UpdateTimer(true);
			}
		}

        /// <summary>
        /// Get or set the network address information
        /// </summary>
        public String InternetAddress
		{
			get
			{
				if (m_strInternetAddress.Length == 0)
					GetProjectionInfo();

				return m_strInternetAddress;
			}
			set
			{
				RASIPADDR rasAddress = new RASIPADDR();
				String strAddress = String.Empty;

				// The address can be changed only while no connection handle is held.
				if (m_hConnection != IntPtr.Zero)
					throw(new ArgumentException("The IP address cannot be changed for an active connection"));

				if (value != null)
					strAddress = value.Trim();

				// An empty address is accepted only when dynamic addressing is on. The address is
				// stored in the normalised form produced by converting it back to text.
				if (strAddress.Length == 0 && !m_bDynamicAddress)
					throw(new ArgumentException("A valid IP address is required for this connectoid"));

				if (!ConvertAddress(strAddress, ref rasAddress))
					throw(new ArgumentException("The specified IP address is invalid"));

				m_strInternetAddress = ConvertAddress(ref rasAddress);
				m_bModified = true;
			}
		}

        /// <summary>
        /// Sets or returns the amount of time between notification events.
        /// </summary>
        public int Interval 
		{
			get
			{
				return m_nInterval;
			}
			set
			{
				m_nInterval = value;
				UpdateTimer(true);
			}
		}

        /// <summary>
        /// Get or set default IP compression mode
        /// </summary>
        public bool IpHeaderCompression
		{
			get
			{
				return m_bIpHeaderCompression;
			}
			set
			{
				m_bIpHeaderCompression = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets a value which specifies if the client is currently connected to the host.
        /// </summary>
        public bool IsConnected
		{
			get
			{
				// The status is refreshed before every read, so the result reflects the live
				// connection rather than a cached flag.
				UpdateStatus(false);
				return m_bConnected;
			}
		}

        /// <summary>
        /// Gets a value which specifies if the control is ready to use.  Some operations
        /// require the controled to be correctly initialized first.
        /// </summary>
        public bool IsInitialized 
		{
			get 
			{
				return (m_bInitialized && m_bLicensed) ? true : false;
			}
		}

        /// <summary>
        /// Gets and sets the last error encountered.
        /// </summary>
        public ErrorCode LastError
		{
			get 
			{
				// Dial-up error numbers in the rasMinError to rasMaxError range are shifted by
				// rasBaseError into the public ErrorCode range. Any other error is reduced to its
				// low 16 bits.
				if (m_dwLastError >= rasMinError && m_dwLastError <= rasMaxError)
					return (ErrorCode)(m_dwLastError + rasBaseError);

				return (ErrorCode)(m_dwLastError & 0xFFFF);
			}
			set 
			{
				uint dwLastError = (uint)value;
				// This reverses the getter's mapping. Public codes 10600 to 10805 are shifted back
				// down by rasBaseError before being stored as the thread's last error.
				if (dwLastError >= 10600 && dwLastError <= 10805)
					dwLastError -= rasBaseError;

				SetLastError(dwLastError);
				m_dwLastError = GetLastError();
			}
		}

        /// <summary>
        /// Gets the last error string.
        /// </summary>
        public String LastErrorString
		{
			get 
			{
				if (m_dwLastError == 0)
				{
					m_strLastError = String.Empty;
				}
				else
				{
					StringBuilder strError = new StringBuilder(maxErrorString);
					// If no text can be found for the error, the message falls back to "Unknown
					// error" followed by the low 16 bits of the code.
					if (GetErrorString(m_dwLastError, strError, maxErrorString) > 0)
						m_strLastError = strError.ToString();
					else
						m_strLastError = String.Format("Unknown error {0}", (m_dwLastError & 0xFFFF));
				}
				
				return m_strLastError;
			}
		}

        /// <summary>
        /// Gets and sets a value which specifies whether LCP (Link Control
        /// Protocol) extensions are enabled.
        /// </summary>
        public bool LcpExtensions
		{
			get
			{
				return m_bLcpExtensions;
			}
			set
			{
				m_bLcpExtensions = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get or set the local phone number
        /// </summary>
        public String LocalNumber
		{
			get
			{
				return m_strLocalNumber;
			}
			set
			{
				// Unlike the other string setters, this one trims its value, so a null value
				// throws a NullReferenceException.
				m_strLocalNumber = value.Trim();
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get or set the modem lights setting
        /// </summary>
        public bool ModemLights
		{
			get
			{
				return m_bModemLights;
			}
			set
			{
				m_bModemLights = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get or set the current modem speaker setting
        /// </summary>
        public bool ModemSpeaker
		{
			get
			{
				return m_bModemSpeaker;
			}
			set
			{
				m_bModemSpeaker = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get or set the network logon setting
        /// </summary>
        public bool NetworkLogon
		{
			get
			{
				return m_bNetworkLogon;
			}
			set
			{
				m_bNetworkLogon = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Set remote server networking information
        /// </summary>
        public RasNetworkProtocol NetworkProtocol
		{
			get
			{
				return (RasNetworkProtocol)m_nNetworkProtocol;
			}
			set
			{
				m_nNetworkProtocol = (int)value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Sets the current user password
        /// </summary>
        public String Password
		{
			set
			{
				m_strPassword = value;
				m_bModified = true;
			}
			get
			{
				return m_strPassword;
			}
		}

        /// <summary>
        /// Sets the path to the phonebook file
        /// </summary>
        public String PhoneBook
		{
			get
			{
				// An empty path is replaced by the path GetPhoneBookFileName returns for -1. That
				// path is cached in the field.
				if (m_strPhoneBook.Length == 0)
					GetPhoneBookFileName(ref m_strPhoneBook, -1);

				return m_strPhoneBook;
			}
			set
			{
				if (m_bModified && m_strEntryName.Length > 0)
					SaveEntry(m_strEntryName);

				LoadPhoneBook(value);
			}
		}

        /// <summary>
        /// Gets number of entries in the phonebook
        /// </summary>
        public int PhoneBookEntries
		{
			get
			{
				// A count of 0 causes the phonebook to be reloaded on every read until it reports
				// some entries.
				if (m_nEntries == 0)
					LoadPhoneBook(m_strPhoneBook);

				return m_nEntries;
			}
		}

        /// <summary>
        /// Gets the number to dial to connect to the remote server
        /// </summary>
        public String PhoneNumber
		{
			get
			{
				String strPhoneNumber = String.Empty;

				// An explicit phone number takes precedence. A number is composed from the
				// country, area and local parts only when no explicit number has been set.
				if (m_strPhoneNumber.Length > 0) 
				{
					strPhoneNumber = m_strPhoneNumber;
					return strPhoneNumber;
				}

				if (m_strLocalNumber.Length == 0)
					return String.Empty;

				// With no country selected, the local number is returned as it is, with no
				// prefixes.
				if (m_dwCountryID == 0)
				{
					strPhoneNumber = m_strLocalNumber;
				}
				else
				{
					uint dwCountryCode = m_dwCountryCode;
					// An empty area code, or an empty location code below, counts as 0. Int32.Parse
					// throws if a code contains anything other than digits.
					uint dwCurrentAreaCode = (uint)(m_strAreaCode.Length > 0 ? Int32.Parse(m_strAreaCode) : 0);

					StringBuilder lpCurrentCountryCodeStr = new StringBuilder(16);
					StringBuilder lpCurrentAreaCodeStr = new StringBuilder(16);
					
					uint dwCurrentCountryCode;
					uint dwRemoteAreaCode;
					LINETRANSLATECAPS TranslateCaps = new LINETRANSLATECAPS();
					IntPtr lpTranslateCaps = IntPtr.Zero;
					String strLocalAccessCode = "", strLDAccessCode = "";
					uint dwSize = 0;

					tapiGetLocationInfo(lpCurrentCountryCodeStr,lpCurrentAreaCodeStr);
					dwCurrentCountryCode = (uint)(lpCurrentCountryCodeStr.Length > 0 ? Int32.Parse(lpCurrentCountryCodeStr.ToString()) : 0);
					dwRemoteAreaCode = (uint)(lpCurrentAreaCodeStr.Length > 0 ? Int32.Parse(lpCurrentAreaCodeStr.ToString()) : 0);

					// lineGetTranslateCaps is called twice. The first call uses a buffer the size
					// of the fixed header and only learns dwNeededSize. The second call uses a
					// buffer of that size to get the variable-length location list.
					dwSize = (uint)Marshal.SizeOf(TranslateCaps);
					lpTranslateCaps = LocalAlloc(LMEM_FIXED | LMEM_ZEROINIT, dwSize);
					if (lpTranslateCaps != IntPtr.Zero) 
					{
						TranslateCaps.dwTotalSize = dwSize;
						CopyMemory(lpTranslateCaps, ref TranslateCaps, (IntPtr)dwSize);
						if (lineGetTranslateCaps(IntPtr.Zero, TAPI_VERSION, lpTranslateCaps) != 0) 
						{
							LocalFree(lpTranslateCaps);
							lpTranslateCaps = IntPtr.Zero;
						}
					}

					if (lpTranslateCaps != IntPtr.Zero) 
					{
						CopyMemory(ref TranslateCaps, lpTranslateCaps, (IntPtr)Marshal.SizeOf(TranslateCaps));
						dwSize = TranslateCaps.dwNeededSize;
						LocalFree(lpTranslateCaps);
						lpTranslateCaps = LocalAlloc(LMEM_FIXED | LMEM_ZEROINIT, dwSize);
						if (lpTranslateCaps != IntPtr.Zero) 
						{
							TranslateCaps.dwTotalSize = dwSize;
							CopyMemory(lpTranslateCaps, ref TranslateCaps, (IntPtr)Marshal.SizeOf(TranslateCaps));
							if (lineGetTranslateCaps(IntPtr.Zero, TAPI_VERSION, lpTranslateCaps) == 0) 
							{
								CopyMemory(ref TranslateCaps, lpTranslateCaps, (IntPtr)Marshal.SizeOf(TranslateCaps));
							}
							else
							{
								LocalFree(lpTranslateCaps);
								lpTranslateCaps = IntPtr.Zero;
							}
						}
					}

					if (lpTranslateCaps != IntPtr.Zero) 
					{
						LINELOCATIONENTRY locEntry = new LINELOCATIONENTRY();
						// The location entries and their access-code strings are found at offsets
						// from the start of the returned buffer. For that reason they are read
						// before the buffer is freed.
						IntPtr lpLocEntry = new IntPtr(lpTranslateCaps.ToInt64() + (long)TranslateCaps.dwLocationListOffset);
						uint dwLocation;

						for (dwLocation = 0; dwLocation < TranslateCaps.dwNumLocations; dwLocation++) 
						{
							CopyMemory(ref locEntry, lpLocEntry, (IntPtr)Marshal.SizeOf(locEntry));
							// Only the location marked as current supplies the local and
							// long-distance access codes.
							if (locEntry.dwPermanentLocationID == TranslateCaps.dwCurrentLocationID) 
							{
								if (locEntry.dwLocalAccessCodeOffset > 0) 
								{
									strLocalAccessCode = ConvertString(new IntPtr(lpTranslateCaps.ToInt64() + (long)locEntry.dwLocalAccessCodeOffset));
								}
									
								if (locEntry.dwLongDistanceAccessCodeOffset > 0)
								{
									strLDAccessCode = ConvertString(new IntPtr(lpTranslateCaps.ToInt64() + (long)locEntry.dwLongDistanceAccessCodeOffset));
								}
								break;
							}
							lpLocEntry = new IntPtr(lpLocEntry.ToInt64() + Marshal.SizeOf(locEntry));
						}
						LocalFree(lpTranslateCaps);
						lpTranslateCaps = IntPtr.Zero;
							
						// The local access code is used when both the country and the area code
						// match the current location. Otherwise the long-distance access code is
						// used.
						if (dwCountryCode == dwCurrentCountryCode && dwCurrentAreaCode == dwRemoteAreaCode) 
						{
							strPhoneNumber = strLocalAccessCode;
						}
						else
						{
							strPhoneNumber = strLDAccessCode;
						}
					}
							
					// For a remote country or area, "country area" is added after the access code.
					// Example: country 1, area 212, a current location in country 44,
					// long-distance code "9" and local number "5551234" give "9 1 212 5551234".
					// Dialing within the same country and area gives the local access code
					// followed by the local number.
					if (dwCountryCode != 0 && dwCurrentAreaCode != 0)
					{
						if (dwCountryCode != dwCurrentCountryCode || dwCurrentAreaCode != dwRemoteAreaCode) 
						{
							String strCountryCode = String.Format("{0} {1}", dwCountryCode, dwCurrentAreaCode);
							if (strPhoneNumber.Length > 0)
								strPhoneNumber += " ";
							strPhoneNumber += strCountryCode;
						}
					}

					if (strPhoneNumber.Length > 0)
						strPhoneNumber += " ";

					strPhoneNumber += m_strLocalNumber;
				}
	
				return strPhoneNumber;
			}
			set 
			{
				m_strPhoneNumber = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets encryption requirements for the authentication handshake
        /// </summary>
        public bool RequireEncryption
		{
			get
			{
				return m_bRequireEncryption;
			}
			set
			{
				m_bRequireEncryption = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get or set the name of the script file
        /// </summary>
        public String ScriptFile
		{
			get
			{
				return m_strScriptFile;
			}
			set
			{
				m_strScriptFile = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Get remote server address information
        /// </summary>
        public String ServerAddress
		{
			get
			{
				if (m_strServerAddress.Length == 0)
					GetProjectionInfo();

				return m_strServerAddress;
			}
		}

        /// <summary>
        /// Get or set software compression mode
        /// </summary>
        public bool SoftwareCompression
		{
			get
			{
				return m_bSoftwareCompression;
			}
			set
			{
				m_bSoftwareCompression = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets the last connection status
        /// </summary>
        public DialerStatus Status
		{
			get
			{
				return (DialerStatus)m_nStatusCode;
			}
		}

        /// <summary>
        /// Get or set how to enter and display any required authentication information
        /// </summary>
        public RasTerminalMode Terminal
		{
			get
			{
				return (RasTerminalMode)m_nTerminal;
			}
			set
			{
				m_nTerminal = (int)value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets or sets the throw error setting
        /// </summary>
        public bool ThrowError
		{
			get
			{
				return m_bThrowError;
			}
			set
			{
				m_bThrowError = value;
			}
		}

        /// <summary>
        /// Gets and sets the amount of time to wait for the connection to complete before failing the request
        /// </summary>
        public int Timeout
		{
			get
			{
				return m_nTimeout;
			}
			set
			{
				m_nTimeout = value;
			}
		}

        /// <summary>
        /// Gets or sets the username domain used for the current connection.
        /// </summary>
        public String UserDomain
		{
			get
			{
				return m_strUserDomain;
			}
			set
			{
				m_strUserDomain = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets or sets the username used for the current connection.
        /// </summary>
        public String UserName
		{
			get
			{
				return m_strUserName;
			}
			set
			{
				m_strUserName = value;
				m_bModified = true;
			}
		}

        /// <summary>
        /// Gets the path to the user phonebook file
        /// </summary>
        public String UserPhoneBook
		{
			get
			{
				String strPhoneBook = String.Empty;
				// The value 1 requests the user phonebook path. This differs from the -1 passed by
				// PhoneBook.
				GetPhoneBookFileName(ref strPhoneBook, 1);
				return strPhoneBook;
			}
		}

        /// <summary>
        /// Gets the control version number
        /// </summary>
        public String Version
		{
			get 
			{
				// The version string is fetched once and then cached. If the lookup fails, it
				// returns empty and is retried on the next read.
				if (m_strVersion.Length == 0)
				{
					StringBuilder strVersion = new StringBuilder(maxVersionString);
					if (GetVersionString(strVersion, maxVersionString) > 0) 
					{
						m_strVersion = strVersion.ToString();
					}
				}
				
				return m_strVersion;
			}
		}


		//
		//	Public InternetDialer Methods
		//
        /// <summary>
        /// This function establishes a connection using the specified arguments.  If an
        /// existing phone book entry has been selected, that information will be used.
        /// </summary>
		/// <param name='phoneNumber'>
        /// A string which specifies the phone number to use for the connection.
        /// </param>
		/// <param name='userName'>
        /// A string that specifies the login name to use for the connection.
        /// </param>
		/// <param name='userPassword'>
        /// A string which specifies the password to use for the connection.
        /// </param>
        /// <param name='userDomain'>
        /// A string which specifies the domain name to use for the connection.
		/// </param>
        /// <returns>
        /// If the function succeeds, the return value is non-zero.  If the function fails,
        /// the return value is zero.
        /// </returns>
        public bool Connect(String phoneNumber, String userName, String userPassword, String userDomain)
		{
			uint dwError = 0;

			try
			{
				// Dialing by number always starts from an empty entry, so Connect creates a
				// temporary entry for it. AutoDisconnect is forced on for that connection.
				AutoDisconnect = true;
				EntryName = String.Empty;
				PhoneNumber = phoneNumber;
				UserName = userName;
				Password = userPassword;
				UserDomain = userDomain;
			}
			catch
			{
				// A setter that fails stores its error in m_dwLastError. That error is reported
				// through Error, and the dial is not attempted.
				dwError = m_dwLastError;
			}

			if (dwError != 0)
			{
				Error(dwError);
				return false;
			}

			return Connect();
		}

        /// <summary>
        /// This function establishes a connection using the specified arguments.  If an
        /// existing phone book entry has been selected, that information will be used.
        /// </summary>
		/// <param name='phoneNumber'>
        /// A string which specifies the phone number to use for the connection.
        /// </param>
		/// <param name='userName'>
        /// A string that specifies the login name to use for the connection.
        /// </param>
		/// <param name='userPassword'>
        /// A string which specifies the password to use for the connection.
		/// </param>
        /// <returns>
        /// If the function succeeds, the return value is non-zero.  If the function fails,
        /// the return value is zero.
        /// </returns>
        public bool Connect(String phoneNumber, String userName, String userPassword)
		{
			uint dwError = 0;

			try
			{
				AutoDisconnect = true;
				EntryName = String.Empty;
				PhoneNumber = phoneNumber;
				UserName = userName;
				Password = userPassword;
			}
			catch
			{
				dwError = m_dwLastError;
			}

			if (dwError != 0)
			{
				Error(dwError);
				return false;
			}

			return Connect();
		}

        /// <summary>
        /// This function establishes a connection using the specified arguments.  If an
        /// existing phone book entry has been selected, that information will be used.
        /// </summary>
		/// <param name='entryName'>
        /// A string which specifies the name of an existing entry in the current phonebook
        /// file which should be used to connect to the remote server.
		/// </param>
        /// <returns>
        /// If the function succeeds, the return value is non-zero.  If the function fails,
        /// the return value is zero.
        /// </returns>
        public bool Connect(String entryName)
		{
			uint dwError = 0;

			try
			{
				EntryName = entryName;
			}
			catch
			{
				dwError = m_dwLastError;
			}

			if (dwError != 0)
			{
				Error(dwError);
				return false;
			}

			return Connect();
		}

        /// <summary>
        /// The Connect method is used to connect to the a remote server, typically
        /// an Internet Service Provider (ISP). Upon success, the connection will remain
        /// active until the Disconnect method is called.
        /// </summary>
        public bool Connect()
		{
			RASDIALPARAMS rdParams = new RASDIALPARAMS();
			RASDIALEXTENSIONS rdExtensions = new RASDIALEXTENSIONS();
			IntPtr lpExtensions = IntPtr.Zero;
			uint dwError;
			String strPhoneBook = null;
			String strEntryName;
			String strCallbackNumber = String.Empty;

			if (!m_bLicensed)
			{
				Error(0x80042EE2);
				return false;
			}

			strEntryName = m_strEntryName;
			if (m_strPhoneBook.Length > 0)
				strPhoneBook = m_strPhoneBook;

			if (m_bCallback)
				strCallbackNumber = m_strCallbackNumber;

			// Unsaved edits to a named entry are written to the phonebook before dialing, so the
			// dial uses them.
			if (m_bModified && m_strEntryName.Length > 0)
				SaveEntry(m_strEntryName);

			// With no entry name, the first free name from Network1 to Network255 is chosen and
			// saved. The phonebook and entry name are remembered as temporary.
			if (strEntryName.Length == 0)
			{
				for (int nIndex = 1; nIndex < 256; nIndex++)
				{
					strEntryName = String.Format("Network{0}", nIndex);
					if (RasValidateEntryName(strPhoneBook, strEntryName) == ERROR_SUCCESS)
						break;
				}

				if (!SaveEntry(strEntryName))
					return false;

				m_strTempBook = strPhoneBook;
				m_strTempEntry = strEntryName;
			}

			rdParams.dwSize = (uint)Marshal.SizeOf(rdParams);
			rdParams.szEntryName = strEntryName;
			rdParams.szPhoneNumber = m_strPhoneNumber;
			rdParams.szCallbackNumber = strCallbackNumber;
			rdParams.szUserName = m_strUserName;
			rdParams.szPassword = m_strPassword;
			rdParams.szDomain = m_strUserDomain;

			// This options block is built only when the modem speaker is turned off. Otherwise a
			// null extensions pointer is passed to RasDial.
			if (!m_bModemSpeaker)
			{
				rdExtensions.dwSize = (uint)Marshal.SizeOf(rdExtensions);
				rdExtensions.dwfOptions = RDEOPT_IgnoreModemSpeaker;
				lpExtensions = LocalAlloc(LMEM_FIXED|LMEM_ZEROINIT, rdExtensions.dwSize);

				if (lpExtensions == IntPtr.Zero)
					throw new OutOfMemoryException();

				Marshal.StructureToPtr(rdExtensions, lpExtensions, false);
			}

			// Any terminal mode other than none dials through the system dial dialog. That dialog
			// handles the connection itself, so m_hConnection is not set here.
			if (m_nTerminal != (int)RasTerminalMode.None)
			{
				RASDIALDLG rdDialDlg = new RASDIALDLG();
				String strNumber = null;

				rdDialDlg.dwSize = (uint)Marshal.SizeOf(rdDialDlg);
				if (m_strPhoneNumber.Length > 0)
					strNumber = m_strPhoneNumber;

				RasDialDlg(strPhoneBook, strEntryName, strNumber, ref rdDialDlg);
				dwError = rdDialDlg.dwError;
			}
			else
			{
				// Progress notifications are posted to m_hWnd, which is why the blocking path
				// below has to pump messages.
				dwError = RasDial(lpExtensions, strPhoneBook, ref rdParams, RAS_NOTIFY_HWND, m_hWnd, ref m_hConnection);
			}

			if (dwError != ERROR_SUCCESS)
			{
				Error(dwError);
				return false;
			}

			m_dwLastError = ERROR_SUCCESS;

			// With no notification window, or after dialing through the dialog, the status is read
			// once and Connect returns without waiting.
			if (m_hWnd == IntPtr.Zero || m_nTerminal != (int)RasTerminalMode.None)
			{
				UpdateStatus(false);
			}
			else if (m_bBlocking)
			{
				bool m_bKeepLooping = true;
				bool m_bTimedout = false;

				if (m_nTimeout > 0)
					m_dwExpires = GetTickCount() + (uint)(m_nTimeout * defInterval);

				while (m_bKeepLooping)
				{
					MSG winMessage = new MSG();

					// Process any window messages intended for the main thread
					while (PeekMessage(ref winMessage, IntPtr.Zero, 0, 0, PM_REMOVE) != 0)
					{
						// If a quit or destroy message is posted to the message queue,
						// then we need to stop looping
						if (winMessage.message == WM_QUIT || winMessage.message == WM_DESTROY)
						{
							m_bKeepLooping = false;
							break;
						}

						TranslateMessage(ref winMessage);
						DispatchMessage(ref winMessage);
					}

					// A handle cleared while waiting means the connection was torn down before it
					// completed. This is reported as error 628.
					if (m_hConnection == IntPtr.Zero)
					{
						dwError = 628;
						m_dwExpires = 0;
						Error(dwError);
						return false;
					}

					// Check to see if we've timed out while waiting
					// for the connection to complete
					if (m_nTimeout > 0 && m_dwExpires > 0)
					{
						if (GetTickCount() > m_dwExpires)
							m_bTimedout = true;
					}

					// The loop ends when the connection succeeds, the timeout passes or an error
					// is recorded. Without one of these, it keeps spinning and pumping messages.
					if (m_bConnected || m_bTimedout || m_dwLastError > 0)
						m_bKeepLooping = false;
				}

				m_dwExpires = 0;

				// Anything other than a connected status causes a hang-up. The method then reports
				// a timeout or the recorded error and returns false. Disconnect clears
				// m_dwLastError, so the error is kept first.
				if (m_nStatusCode == rasStatusConnected)
				{
					UpdateStatus(false);
				}
				else
				{
					dwError = m_dwLastError;
					Disconnect();
					if (m_bTimedout)
					{
						Fire_OnTimeout();
						Error(0x8004274C);
						return false;
					}

					if (dwError != ERROR_SUCCESS) 
					{
						Error(dwError);
						return false;
					}

					return true;
				}
			}
			else
			{
				// In non-blocking mode, Connect returns at once. The timer then watches for
				// completion and for the expiry time.
				if (m_nTimeout > 0)
					m_dwExpires = GetTickCount() + (uint)(m_nTimeout * defInterval);
				UpdateTimer(true);
			}

			if (m_bMonitor)
			{
				StringBuilder szSystemDir = new StringBuilder(MAX_PATH + 1);
				String strRasMonPath = String.Empty;

				GetSystemDirectory(szSystemDir, MAX_PATH);
				strRasMonPath = szSystemDir.ToString() + "\\RASMON.EXE";

				// The monitor program is launched only when GetFileAttributes returns something
				// other than that value, meaning the file exists.
				if (GetFileAttributes(strRasMonPath) != RAS_NOTIFY_HWND)
				{
					Process.Start(strRasMonPath);
				}
			}

			return true;
		}

		/// <summary>
		/// Opens the system new-entry dialog for the current phonebook. If the user creates an
		/// entry, it is selected and the phonebook is reloaded. A cancelled dialog with no error
		/// still reloads the phonebook.
		/// </summary>
		public bool CreateEntry()
		{
			RASENTRYDLG rdEntry = new RASENTRYDLG();
			String strPhoneBook = null;
			int nResult;

			if (!m_bLicensed)
			{
				Error(0x80042EE2);
				return false;
			}

			if (m_strPhoneBook.Length > 0)
				strPhoneBook = m_strPhoneBook;

			rdEntry.dwSize = (uint)Marshal.SizeOf(rdEntry);
			rdEntry.hwndOwner = IntPtr.Zero;
			rdEntry.dwFlags = RASEDFLAG_NewEntry | RASEDFLAG_NewPhoneEntry;

			nResult = RasEntryDlg(strPhoneBook, IntPtr.Zero, ref rdEntry);

			if (nResult != 0) 
			{
				try 
				{
					EntryName = rdEntry.szEntry;
				}
				catch 
				{
					// A failure while selecting the newly created entry is reported through Error,
					// and the method returns false.
					Error();
					return false;
				}
			}
			else if (rdEntry.dwError != 0) 
			{
				Error(rdEntry.dwError);
				return false;
			}

			return LoadPhoneBook();
		}
    } // InternetDialer
}
