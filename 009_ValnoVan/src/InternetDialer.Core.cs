using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace ValnoVan
{
    public partial class InternetDialer : IDisposable
    {
        // The state of the current entry and connection; Reset gives each its starting value.
        private IntPtr m_hConnection;           // Current RAS connection handle
        private IntPtr m_hWnd;                  // Message window that receives the RAS events and timer ticks
        private IntPtr m_lpWndProc;             // Window procedure replaced by WindowProc
        private IntPtr m_lpEntries;             // RASENTRYNAME list of the phonebook
        private IntPtr m_lpDeviceInfo;          // RASDEVINFO list of the dial devices
        private IntPtr[] m_hConnections;        // Handles of the active connections
        private string[] m_strConnections;      // Entry names of the active connections
        private TimerEventDelegate m_tpDelegate; // Delegate for the timer procedure
        private OSVERSIONINFO m_osVersion;      // Operating system version
        private int m_nStatusCode;              // Current connection status
        private int m_nTimeout;                 // Connect timeout in seconds
        private int m_nInterval;                // Timer interval in milliseconds, 0 for the default
        private int m_nFramingProtocol;         // Framing protocol of the entry
        private int m_nNetworkProtocol;         // Network protocols of the entry
        private bool m_bAutoDisconnect;         // Hang up when disposed
        private bool m_bDynamicAddress;         // Address assigned by the server
        private bool m_bDynamicNameServers;     // Name servers assigned by the server
        private bool m_bIpHeaderCompression;    // IP header compression
        private bool m_bLcpExtensions;          // LCP extensions
        private bool m_bModemLights;            // Modem lights on the taskbar
        private bool m_bModemSpeaker;           // Modem speaker on
        private bool m_bMonitor;                // Start the connection monitor after dialing
        private bool m_bSoftwareCompression;    // Software compression
        private string m_strAreaCode;
        private string m_strCallbackNumber;
        private string m_strCountryName;
        private string m_strDeviceName;
        private string m_strDeviceType;
        private string m_strEntryName;
        private string m_strInternetAddress;
        private string m_strLastError;
        private string m_strLocalNumber;
        private string m_strPassword;
        private string m_strPhoneBook;
        private string m_strPhoneBookDir;
        private string m_strPhoneNumber;
        private string m_strScriptFile;
        private string m_strServerAddress;
        private string m_strTempBook;           // Phonebook of the entry made for a dial by number
        private string m_strTempEntry;          // Entry made for a dial by number
        private string m_strUserDomain;
        private string m_strUserName;
        private string m_strVersion = String.Empty;
        private string[] m_strNameServer;       // DNS and WINS servers, in NameServerOrder

        private enum NameServerOrder
        {
            nameServerPrimary,
            nameServerSecondary,
            nameServerWINSPrimary,
            nameServerWINSSecondary
        }

        /// <summary>
        /// Creates the dialer: the phonebook and connection lists, the default settings, the
        /// message window RasDial reports to and the timer that polls the connection status.
        /// </summary>
        public InternetDialer()
        {
            // The runtime key comes from the assembly that creates the instance, as Initialize()
            // takes it from its caller.
            Assembly assembly = Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute licenseAttribute = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(assembly,
                                                                        typeof(RuntimeLicenseAttribute));

            m_hConnections = new IntPtr[maxRasConnections];
            m_strConnections = new string[maxRasConnections];
            Connection = new ConnectionArray(this);
            DeviceEntry = new DeviceEntryArray(this);
            NameServer = new NameServerArray(this);
            PhoneBookEntry = new PhoneBookEntryArray(this);
            Reset();

            m_osVersion.dwOSVersionInfoSize = (uint)Marshal.SizeOf(m_osVersion);
            GetVersionEx(ref m_osVersion);

            // RasDial posts its progress to the window as this message.
            m_nEventId = RegisterWindowMessage(RASDIALEVENT);
            if (m_nEventId == 0)
                m_nEventId = WM_RASDIALEVENT;

            m_hWnd = CreateMessageWindow();
            if (m_hWnd != IntPtr.Zero)
            {
                m_wpDelegate = new WindowProcDelegate(WindowProc);
                if (IntPtr.Size == 8)
                    m_lpWndProc = SetWindowLongPtr64(m_hWnd, GWL_WNDPROC, m_wpDelegate);
                else
                    m_lpWndProc = SetWindowLongPtr32(m_hWnd, GWL_WNDPROC, m_wpDelegate);
            }

            m_tpDelegate = new TimerEventDelegate(TimerProc);
            m_bInitialized = true;

            if (licenseAttribute != null && licenseAttribute.LicenseKey.Length > 0)
                Initialize(licenseAttribute.LicenseKey);

            UpdateTimer(true);
        }

        ~InternetDialer()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hangs up a connection this instance dialled, stops the timer and releases the lists
        /// and the message window.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_bDisposed)
                return;

            // A connection attached through Handle clears AutoDisconnect and stays up.
            if (m_bAutoDisconnect)
                Disconnect();

            UpdateTimer(false);

            if (m_lpEntries != IntPtr.Zero)
            {
                LocalFree(m_lpEntries);
                m_lpEntries = IntPtr.Zero;
            }

            if (m_lpDeviceInfo != IntPtr.Zero)
            {
                LocalFree(m_lpDeviceInfo);
                m_lpDeviceInfo = IntPtr.Zero;
            }

            if (m_hWnd != IntPtr.Zero)
            {
                if (IntPtr.Size == 8)
                    SetWindowLongPtr64(m_hWnd, GWL_WNDPROC, m_lpWndProc);
                else
                    SetWindowLongPtr32(m_hWnd, GWL_WNDPROC, m_lpWndProc);
                DestroyMessageWindow(m_hWnd);
                m_hWnd = IntPtr.Zero;
            }

            m_bDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Records an error, raises OnCancel or OnError for it and throws it if asked to. The
        /// code is stored before anything is raised, so a caller that catches the exception finds
        /// it in m_dwLastError. Without a code the last error is read from Kernel32, where the
        /// engine leaves it.
        /// </summary>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = GetLastError();

            if (m_dwLastError == 0)
                return;

            if (bFireEvent)
            {
                // A timeout is raised by the callers with Fire_OnTimeout before they get here.
                if (m_dwLastError == LibraryError.OperationCanceled)
                    Fire_OnCancel();
                else
                    Fire_OnError(LastError, LastErrorString);
            }

            if (bThrowError)
                throw new InternetDialerException((int)m_dwLastError);
        }

        private void Error(uint dwError)
        {
            Error(dwError, m_bThrowError, true);
        }

        private void Error()
        {
            Error(0, m_bThrowError, true);
        }

        private void Fire_OnCancel()
        {
            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        private void Fire_OnConnect()
        {
            if (OnConnect != null)
                OnConnect(this, new EventArgs());
        }

        private void Fire_OnDisconnect()
        {
            if (OnDisconnect != null)
                OnDisconnect(this, new EventArgs());
        }

        private void Fire_OnError(ErrorCode nError, string strDescription)
        {
            if (OnError != null)
            {
                ErrorEventArgs e = new ErrorEventArgs();
                e.m_nErrorCode = (int)nError;
                e.m_strDescription = strDescription;
                OnError(this, e);
            }
        }

        /// <summary>
        /// Receives the RAS events RasDial posts for the current dial; any other message goes to
        /// the window's own procedure.
        /// </summary>
        private IntPtr WindowProc(IntPtr hWnd, uint uMsg, IntPtr wParam, IntPtr lParam)
        {
            if (uMsg != m_nEventId)
                return CallWindowProc(m_lpWndProc, hWnd, uMsg, wParam, lParam);

            // wParam holds the connection state, lParam the error that ended the dial. A blocking
            // Connect sees the error and hangs up itself; otherwise it is hung up and reported here.
            if (lParam != IntPtr.Zero)
                m_dwLastError = (uint)lParam;

            UpdateStatus(false);

            if (lParam != IntPtr.Zero && !m_bBlocking)
            {
                Disconnect();
                Error((uint)lParam, false, true);
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Each tick polls the connection status and ends a non-blocking dial that has not
        /// connected by its deadline. Nothing is thrown from here: the caller is the message loop.
        /// </summary>
        private void TimerProc(IntPtr hWnd, uint uMsg, uint nEventId, uint dwTime)
        {
            if (m_bInTimer)
                return;

            m_bInTimer = true;
            UpdateStatus(m_bAutoConnect);

            if (m_dwExpires > 0 && !m_bConnected && GetTickCount() > m_dwExpires)
            {
                Disconnect();
                Fire_OnTimeout();
                Error(LibraryError.OperationTimeout, false, true);
            }

            m_bInTimer = false;
        }

        /// <summary>
        /// Stops the status timer and, when asked to, starts it again with the current interval.
        /// </summary>
        private void UpdateTimer(bool bEnable)
        {
            if (m_nTimerId != 0)
            {
                KillTimer(m_hWnd, m_nTimerId);
                m_nTimerId = 0;
            }

            m_bEnabled = bEnable;

            if (bEnable && m_hWnd != IntPtr.Zero)
                m_nTimerId = SetTimer(m_hWnd, 1, (uint)((m_nInterval > 0) ? m_nInterval : defInterval), m_tpDelegate);
        }

        /// <summary>
        /// Reads the state of the current connection and raises OnStatus, OnConnect and
        /// OnDisconnect as it changes. With no connection held, the first active one is taken up
        /// only when bAutoConnect is set; it is not owned, so AutoDisconnect is cleared.
        /// </summary>
        private void UpdateStatus(bool bAutoConnect)
        {
            RASCONNSTATUS rasStatus = new RASCONNSTATUS();
            bool bConnected = m_bConnected;

            if (m_hConnection == IntPtr.Zero)
            {
                if (!bAutoConnect || EnumConnections() == 0)
                    return;

                m_hConnection = m_hConnections[0];
                m_strEntryName = m_strConnections[0];
                m_bAutoDisconnect = false;
            }

            rasStatus.dwSize = (uint)Marshal.SizeOf(rasStatus);

            if (RasGetConnectStatus(m_hConnection, ref rasStatus) != ERROR_SUCCESS)
            {
                // The handle is no longer valid: the connection has gone.
                m_hConnection = IntPtr.Zero;
                m_bConnected = false;
                m_nStatusCode = rasStatusDisconnected;
            }
            else
            {
                if ((int)rasStatus.rasconnstate != m_nStatusCode)
                {
                    m_nStatusCode = (int)rasStatus.rasconnstate;
                    Fire_OnStatus(rasStatus.rasconnstate);
                }

                if (rasStatus.dwError != ERROR_SUCCESS)
                    m_dwLastError = rasStatus.dwError;

                m_bConnected = (rasStatus.rasconnstate == RASCS_Connected);
            }

            if (m_bConnected && !bConnected)
            {
                m_dwExpires = 0;
                GetConnectionInfo();
                Fire_OnConnect();
            }
            else if (!m_bConnected && bConnected)
            {
                Fire_OnDisconnect();
            }
        }

        /// <summary>
        /// Lists the active connections into m_hConnections and m_strConnections.
        /// </summary>
        private int EnumConnections()
        {
            RASCONN rasConn = new RASCONN();
            int cbConn = Marshal.SizeOf(rasConn);
            uint cbBuffer = (uint)(cbConn * maxRasConnections), nConnections = 0;
            IntPtr lpBuffer = LocalAlloc(LPTR, cbBuffer);

            m_nConnections = 0;
            if (lpBuffer == IntPtr.Zero)
                return 0;

            rasConn.dwSize = (uint)cbConn;
            CopyMemory(lpBuffer, ref rasConn, (IntPtr)cbConn);

            if (RasEnumConnections(lpBuffer, ref cbBuffer, ref nConnections) == ERROR_SUCCESS)
            {
                for (int nIndex = 0; nIndex < nConnections && nIndex < maxRasConnections; nIndex++)
                {
                    CopyMemory(ref rasConn, lpBuffer + nIndex * cbConn, (IntPtr)cbConn);
                    m_hConnections[nIndex] = rasConn.hrasconn;
                    m_strConnections[nIndex] = rasConn.szEntryName;
                    m_nConnections++;
                }
            }

            LocalFree(lpBuffer);
            return m_nConnections;
        }

        /// <summary>
        /// Lists the dial devices into m_lpDeviceInfo, a packed RASDEVINFO array.
        /// </summary>
        private int EnumDevices()
        {
            RASDEVINFO rasDevice = new RASDEVINFO();
            uint cbBuffer = 0, nDevices = 0;

            if (m_lpDeviceInfo != IntPtr.Zero)
            {
                LocalFree(m_lpDeviceInfo);
                m_lpDeviceInfo = IntPtr.Zero;
            }

            m_nDeviceCount = 0;

            // The first call only learns the size the list needs.
            if (RasEnumDevices(IntPtr.Zero, ref cbBuffer, ref nDevices) != ERROR_BUFFER_TOO_SMALL || cbBuffer == 0)
                return 0;

            m_lpDeviceInfo = LocalAlloc(LPTR, cbBuffer);
            if (m_lpDeviceInfo == IntPtr.Zero)
                return 0;

            rasDevice.dwSize = (uint)Marshal.SizeOf(rasDevice);
            CopyMemory(m_lpDeviceInfo, ref rasDevice, (IntPtr)rasDevice.dwSize);

            if (RasEnumDevices(m_lpDeviceInfo, ref cbBuffer, ref nDevices) == ERROR_SUCCESS)
                m_nDeviceCount = (int)nDevices;

            return m_nDeviceCount;
        }

        private string GetDeviceName(int nIndex)
        {
            RASDEVINFO rasDevice = new RASDEVINFO();
            int cbDevice = Marshal.SizeOf(rasDevice);

            if (nIndex < 0 || nIndex >= EnumDevices())
                throw new System.IndexOutOfRangeException();

            CopyMemory(ref rasDevice, m_lpDeviceInfo + nIndex * cbDevice, (IntPtr)cbDevice);
            return rasDevice.szDeviceName;
        }

        /// <summary>
        /// Selects a device of the current device type: the named one, or with no name the first
        /// one. A name that is not such a device is an error; with no name and no device the
        /// device name stays empty, for the caller to decide.
        /// </summary>
        private void SetDeviceName(string strDeviceName)
        {
            RASDEVINFO rasDevice = new RASDEVINFO();
            int cbDevice = Marshal.SizeOf(rasDevice);
            int nDevices = EnumDevices();
            string strName = (strDeviceName != null) ? strDeviceName.Trim() : String.Empty;

            for (int nIndex = 0; nIndex < nDevices; nIndex++)
            {
                CopyMemory(ref rasDevice, m_lpDeviceInfo + nIndex * cbDevice, (IntPtr)cbDevice);

                if (String.Compare(rasDevice.szDeviceType, m_strDeviceType) == 0 &&
                    (strName.Length == 0 || String.Compare(rasDevice.szDeviceName, strName, true) == 0))
                {
                    m_strDeviceName = rasDevice.szDeviceName;
                    m_bModified = true;
                    return;
                }
            }

            if (strName.Length > 0)
                Error((uint)ErrorCode.InvalidDevice);
        }

        /// <summary>
        /// Converts a dotted IPv4 address into a RASIPADDR. An empty address is 0.0.0.0, which
        /// reads back as empty.
        /// </summary>
        private bool ConvertAddress(string strAddress, ref RASIPADDR rasAddress)
        {
            byte[] address = new byte[4];
            string[] strParts;

            if (strAddress != null && strAddress.Length > 0)
            {
                strParts = strAddress.Split('.');
                if (strParts.Length != 4)
                    return false;

                for (int nIndex = 0; nIndex < 4; nIndex++)
                {
                    if (!Byte.TryParse(strParts[nIndex], NumberStyles.None, CultureInfo.InvariantCulture, out address[nIndex]))
                        return false;
                }
            }

            rasAddress.a = address[0];
            rasAddress.b = address[1];
            rasAddress.c = address[2];
            rasAddress.d = address[3];
            return true;
        }

        private string ConvertAddress(ref RASIPADDR rasAddress)
        {
            if (rasAddress.a == 0 && rasAddress.b == 0 && rasAddress.c == 0 && rasAddress.d == 0)
                return String.Empty;

            return String.Format("{0}.{1}.{2}.{3}", rasAddress.a, rasAddress.b, rasAddress.c, rasAddress.d);
        }

        /// <summary>
        /// Copies the UTF-16 string at a native address.
        /// </summary>
        private string ConvertString(IntPtr lpString)
        {
            int nLength;
            StringBuilder strBuffer;

            if (lpString == IntPtr.Zero)
                return String.Empty;

            nLength = StringLength(lpString);
            strBuffer = new StringBuilder(nLength + 1);
            CopyString(strBuffer, lpString, nLength + 1);
            return strBuffer.ToString();
        }

        /// <summary>
        /// Reads the IP addresses the server gave the current connection.
        /// </summary>
        private void GetProjectionInfo()
        {
            RASPPPIP rasProjection = new RASPPPIP();
            uint cbProjection;

            if (m_hConnection == IntPtr.Zero)
                return;

            cbProjection = rasProjection.dwSize = (uint)Marshal.SizeOf(rasProjection);

            if (RasGetProjectionInfo(m_hConnection, RASP_PppIp, ref rasProjection, ref cbProjection) == ERROR_SUCCESS &&
                rasProjection.dwError == ERROR_SUCCESS)
            {
                m_strInternetAddress = rasProjection.szIpAddress;
                m_strServerAddress = rasProjection.szServerIpAddress;
            }
        }

        /// <summary>
        /// Reads the device the current connection uses.
        /// </summary>
        private void GetDeviceInfo()
        {
            RASCONNSTATUS rasStatus = new RASCONNSTATUS();

            rasStatus.dwSize = (uint)Marshal.SizeOf(rasStatus);

            if (m_hConnection != IntPtr.Zero && RasGetConnectStatus(m_hConnection, ref rasStatus) == ERROR_SUCCESS)
            {
                m_strDeviceName = rasStatus.szDeviceName;
                m_strDeviceType = rasStatus.szDeviceType;
            }
        }

        /// <summary>
        /// Reads the addresses and the speed of the current connection.
        /// </summary>
        private void GetConnectionInfo()
        {
            RAS_STATS rasStats = new RAS_STATS();

            GetProjectionInfo();

            rasStats.dwSize = (uint)Marshal.SizeOf(rasStats);

            if (m_hConnection != IntPtr.Zero && RasGetConnectionStatistics(m_hConnection, ref rasStats) == ERROR_SUCCESS)
                m_dwConnectSpeed = rasStats.dwBps;
        }

        /// <summary>
        /// The path of the system (RAS_PHONEBOOK_DEFAULT) or the user (RAS_PHONEBOOK_USER)
        /// phonebook. Only Windows NT keeps phonebook files; elsewhere there is no path.
        /// </summary>
        private bool GetPhoneBookFileName(ref string strPhoneBook, int nPhoneBook)
        {
            Environment.SpecialFolder folder = Environment.SpecialFolder.CommonApplicationData;

            if (m_osVersion.dwPlatformId != VER_PLATFORM_WIN32_NT)
            {
                strPhoneBook = String.Empty;
                return false;
            }

            if (nPhoneBook == RAS_PHONEBOOK_USER)
                folder = Environment.SpecialFolder.ApplicationData;

            m_strPhoneBookDir = Path.Combine(Environment.GetFolderPath(folder), "Microsoft", "Network", "Connections", "Pbk");
            strPhoneBook = Path.Combine(m_strPhoneBookDir, "rasphone.pbk");
            return true;
        }

        private bool LoadPhoneBook()
        {
            return LoadPhoneBook(m_strPhoneBook);
        }

        /// <summary>
        /// Makes strPhoneBook the current phonebook (empty or null for the default one) and lists
        /// its entries into m_lpEntries.
        /// </summary>
        private bool LoadPhoneBook(string strPhoneBook)
        {
            RASENTRYNAME rasEntry = new RASENTRYNAME();
            uint cbBuffer = (uint)Marshal.SizeOf(rasEntry), nEntries = 0, dwError;
            string strPath = null;

            m_strPhoneBook = (strPhoneBook != null) ? strPhoneBook.Trim() : String.Empty;
            if (m_strPhoneBook.Length > 0)
                strPath = m_strPhoneBook;

            if (m_lpEntries != IntPtr.Zero)
                LocalFree(m_lpEntries);

            m_nEntries = 0;
            rasEntry.dwSize = cbBuffer;

            // Room for one entry first; when that is too small the call gives the size it needs.
            m_lpEntries = LocalAlloc(LPTR, cbBuffer);
            CopyMemory(m_lpEntries, ref rasEntry, (IntPtr)rasEntry.dwSize);
            dwError = RasEnumEntries(null, strPath, m_lpEntries, ref cbBuffer, ref nEntries);

            if (dwError == ERROR_BUFFER_TOO_SMALL)
            {
                LocalFree(m_lpEntries);
                m_lpEntries = LocalAlloc(LPTR, cbBuffer);
                CopyMemory(m_lpEntries, ref rasEntry, (IntPtr)rasEntry.dwSize);
                dwError = RasEnumEntries(null, strPath, m_lpEntries, ref cbBuffer, ref nEntries);
            }

            if (dwError != ERROR_SUCCESS)
            {
                LocalFree(m_lpEntries);
                m_lpEntries = IntPtr.Zero;
                Error(dwError);
                return false;
            }

            m_nEntries = (int)nEntries;
            return true;
        }

        private string GetPhoneBookEntryName(int nIndex)
        {
            RASENTRYNAME rasEntry = new RASENTRYNAME();
            int cbEntry = Marshal.SizeOf(rasEntry);

            CopyMemory(ref rasEntry, m_lpEntries + nIndex * cbEntry, (IntPtr)cbEntry);
            return rasEntry.szEntryName;
        }
    }
}
