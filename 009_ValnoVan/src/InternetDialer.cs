using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Security;

namespace ValnoVan
{
  public partial class InternetDialer: IDisposable
  {
    /////////////////////////////////////////////////////////////////////////
    // InternetDialer Public Fields

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceModem = "modem";              // Standard RAS modem
    /// <summary>
    /// These names are public const fields, so their values are copied into any assembly that uses
    /// them when that assembly is compiled. Changing a value here has no effect on callers until
    /// they are rebuilt. Hiding them from the editor does not stop code from using them.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceISDN = "isdn";                // ISDN line
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceX25 = "x25";                  // X.25 switch
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceVPN = "vpn";                  // Virtual Private Network
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDevicePad = "pad";                  // Packet Assembler/Disassembler
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceGeneric = "generic";          // Generic RAS device
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceSerial = "serial";            // Users's serial port
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceFrameRelay = "framerelay";    // Frame Relay
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceATM = "atm";                  // Asynchronous Transfer Mode device
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceSonet = "sonet";              // Sonet Channel Aggregator
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceSW56 = "sw56";                // SW56 line
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceIRDA = "irda";                // Infared Data Access device
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDeviceParallel = "parallel";        // Parallel port
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public const string rasDevicePPPoE = "pppoe";              // PPP over Ethernet

    // Error base and range constants
    private const uint rasBaseError = 10000;
    /// <summary>
    /// RAS error codes fall in this band (600 and up), which is separate from the general Win32
    /// error codes. A code outside the band is not a RAS error, so RasGetErrorString has no text
    /// for it.
    /// </summary>
    private const uint rasMinError = 600;
    private const uint rasMaxError = 805;

    // Maximum RAS connections
    private const int maxRasConnections = 32;

    // Maximum Name Servers
    private const int maxNameServers = 4;

    // Maximum length of an error string
    private const int maxErrorString = 128;

    // Maximum length of the runtime version string
    private const int maxVersionString = 128;

    // Default timeout and check interval
    private const int defTimeout = 20;
    /// <summary>
    /// This interval is in milliseconds, the unit SetTimer expects, so 1000 gives one timer tick
    /// per second.
    /// </summary>
    private const int defInterval = 1000;

    // Specifies an event message, used to identify
    // if the message was posted by the library.
    private const uint eventMessage = (uint)0x8101;

    // These constants specify the framing protocol used by a connection

    // PPP
    private const int rasFramingProtocolPPP = 0x00000001;

    // Serial Line IP
    private const int rasFramingProtocolSLIP = 0x00000002;

    // Shiva Remote Access Protocol
    private const int rasFramingProtocolRAS = 0x00000004;

    // These constants specify the network protocol used by a connection

    // NetBIOS Enhanced User Interface
    private const int rasNetworkProtocolNetBEUI = 0x00000001;

    // Internetwork Packet Exchange
    private const int rasNetworkProtocolIPX = 0x00000002;

    // Internet
    private const int rasNetworkProtocolIP = 0x00000004;

    // The following constants describe the current state
    // of the connection as it is being established.

    // Unused
    private const int rasStatusUnused = -1;

    // The port is being opened
    private const int rasStatusOpenPort = 0x00000000;

    // The port was opened successfully.
    private const int rasStatusPortOpened = 0x00000001;

    // The network connection is being made.
    private const int rasStatusConnectDevice = 0x00000002;

    // The network connection has been made.
    private const int rasStatusDeviceConnected = 0x00000003;

    // All devices in the device chain are connected.
    private const int rasStatusAllDevicesConnected = 0x00000004;

    // Authenticating the connection.
    private const int rasStatusAuthenticate = 0x00000005;

    // Authentication notification
    private const int rasStatusAuthNotify = 0x00000006;

    // The dialer should try again to authenticate the user.
    private const int rasStatusAuthRetry = 0x00000007;

    // The dialer should retry authentication with a callback number that the user specifies.
    private const int rasStatusAuthCallback = 0x00000008;

    // The dialer should retry authentication by using the MS-CHAP protocol and a new password that the user specifies.
    private const int rasStatusAuthChangePassword = 0x00000009;

    // A projection phase is starting.
    private const int rasStatusAuthProject = 0x0000000A;

    // Negotiating speed with the server.
    private const int rasStatusAuthLinkSpeed = 0x0000000B;

    // Acknowledging a response during authentication.
    private const int rasStatusAuthAck = 0x0000000C;

    // Reauthenticating the connection.
    private const int rasStatusReAuthenticate = 0x0000000D;

    // Authentication has completed successfully.
    private const int rasStatusAuthenticated = 0x0000000E;

    // The connection is terminating before callback.
    private const int rasStatusPrepareForCallback = 0x0000000F;

    // The connection is pausing for the modem to reset.
    private const int rasStatusWaitForModemReset = 0x00000010;

    // Waiting for an incoming call from the remote access server.
    private const int rasStatusWaitForCallback = 0x00000011;

    // Projection result information is available.
    private const int rasStatusProjected = 0x00000012;

    // The authentication process is starting.
    private const int rasStatusStartAuthentication = 0x00000013;

    // A callback has been requested.
    private const int rasStatusCallbackComplete = 0x00000014;

    // Logging on to the network.
    private const int rasStatusLogonNetwork = 0x00000015;

    // The subentry has been connected.
    private const int rasStatusSubEntryConnected = 0x00000016;

    // The subentry has been disconnected.
    private const int rasStatusSubEntryDisconnected = 0x00000017;

    // This flag indicates the connection operation is paused
    private const int rasStatusPaused = 0x1000;

    // The user must be prompted for authentication information.
    private const int rasStatusInteractive = 0x1000;

    // The caller should retry authentication with the updated login credentials.
    private const int rasStatusRetryAuthentication = 0x1001;

    // The caller should do a callback.
    private const int rasStatusCallbackSetByCaller = 0x1002;

    // The user's password has expired.
    private const int rasStatusPasswordExpired = 0x1003;

    // The caller should invoke the EAP UI for the given EAP type.
    private const int rasStatusInvokeEapUI = 0x1004;

    // This flag indicates the connection operation is complete
    private const int rasStatusDone = 0x2000;

    // All phases of connection are complete
    private const int rasStatusConnected = 0x2000;

    // This notification should result in the connection being dropped
    private const int rasStatusDisconnected = 0x2001;

    // Event flags
    private const uint rasEventStatus = 0x0001;
    /// <summary>
    /// Each event flag is a separate bit, so several can be ORed into one mask and tested with a
    /// bitwise AND.
    /// </summary>
    private const uint rasEventConnect = 0x0002;
    private const uint rasEventDisconnect = 0x0004;
    private const uint rasEventTimeout = 0x0008;

    // These constants are used with the dwMask member of RASCREDENTIALS
    private const uint RASCM_UserName = 0x0001;
    /// <summary>
    /// These bits go into RASCREDENTIALS.dwMask and tell RasGetCredentials and RasSetCredentials
    /// which fields to read or write. A field whose bit is clear is ignored.
    /// </summary>
    private const uint RASCM_Password = 0x0002;
    private const uint RASCM_Domain = 0x0004;

    private const int ERROR_SUCCESS = 0;
    /// <summary>
    /// After RasHangUp the connection handle stays valid until the link is fully torn down.
    /// RasGetConnectStatus returns this code once the handle is gone, which is the signal that the
    /// hang-up has finished.
    /// </summary>
    private const int ERROR_INVALID_HANDLE = 6;
    /// <summary>
    /// RasValidateEntryName returns this code when an entry name has invalid characters or form.
    /// </summary>
    private const int ERROR_INVALID_NAME = 123;
    /// <summary>
    /// This is the RAS-specific 603, not the general Win32 ERROR_INSUFFICIENT_BUFFER (122). The RAS
    /// enumeration and property calls return it together with the required byte count in their size
    /// argument. The caller then reallocates and calls again.
    /// </summary>
    private const int ERROR_BUFFER_TOO_SMALL = 603;
    private const int MAX_PATH = 260;
    
    // These constants are used to identify the platform that the current
    // application is running on; they are reported as part of the dwPlatform
    // member of the OSVERSIONINFO structure.

    // Windows 95/98/Me
    private const uint VER_PLATFORM_WIN32_WINDOWS = 1; 

    // Windows NT 3.5 or later
    private const uint VER_PLATFORM_WIN32_NT = 2;

    // Windows
    private const uint PM_NOREMOVE = 0x0000;
    private const uint PM_REMOVE = 0x0001;
    private const uint PM_NOYIELD = 0x0002;
    private const uint WM_DESTROY = 0x0002;
    /// <summary>
    /// WM_QUIT is never sent to a window procedure; PeekMessage and GetMessage return it from the
    /// queue. It can only be seen while pumping the queue.
    /// </summary>
    private const uint WM_QUIT = 0x0012;
    /// <summary>
    /// WM_NCDESTROY is the last message a window receives. A subclass has to restore the original
    /// window procedure by then, or later calls go through a procedure that no longer exists.
    /// </summary>
    private const uint WM_NCDESTROY = 0x0082;
    private const uint WM_TIMER = 0x0113;

    // These constants are used with the GetWindowLong and SetWindowLong
    // functions to modify the attributes of the parent window handle
    // or retrieve the window procedure's currently set parameters
    private const int GWL_WNDPROC = (-4);
    private const int GWL_HINSTANCE = (-6);
    private const int GWL_HWNDPARENT = (-8);
    private const int GWL_STYLE = (-16);
    private const int GWL_EXSTYLE = (-20);
    private const int GWL_USERDATA = (-21);
    private const int GWL_ID = (-12);

    // These constants determines how the LocalAlloc and LocalReAlloc
    // functions allocate memory.
    private const uint LMEM_FIXED = 0x0000;
    /// <summary>
    /// A moveable block returns a handle, not an address. It has to be locked before use, unlike
    /// LMEM_FIXED, where the return value is the address itself.
    /// </summary>
    private const uint LMEM_MOVEABLE = 0x0002;
    private const uint LMEM_NOCOMPACT = 0x0010;
    private const uint LMEM_NODISCARD = 0x0020;
    private const uint LMEM_ZEROINIT = 0x0040;
    private const uint LMEM_MODIFY = 0x0080;
    private const uint LMEM_DISCARDABLE = 0x0F00;
    private const uint LMEM_VALID_FLAGS = 0x0F72;
    private const uint LMEM_INVALID_HANDLE = 0x8000;
    private const uint LHND = (LMEM_MOVEABLE | LMEM_ZEROINIT);
    /// <summary>
    /// LPTR gives fixed memory that is already zeroed. This matters for RAS structures, where
    /// unused fields and reserved bytes must be zero.
    /// </summary>
    private const uint LPTR = (LMEM_FIXED | LMEM_ZEROINIT);

    // These constants are used with function when
    // a handle to one of the pre-defined keys is to be used
    private const uint HKEY_CLASSES_ROOT = 0x80000000;
    private const uint HKEY_CURRENT_USER = 0x80000001;
    private const uint HKEY_LOCAL_MACHINE = 0x80000002;
    private const uint HKEY_USERS = 0x80000003;
    private const uint HKEY_PERFORMANCE_DATA = 0x80000004;
    private const uint HKEY_PERFORMANCE_TEXT = 0x80000050;
    private const uint HKEY_CURRENT_CONFIG = 0x80000005;
    private const uint HKEY_DYN_DATA = 0x80000006;
    private const uint KEY_QUERY_VALUE = 0x0001;
    private const uint KEY_SET_VALUE = 0x0002;
    private const uint KEY_CREATE_SUB_KEY = 0x0004;
    private const uint KEY_ENUMERATE_SUB_KEYS = 0x0008;
    private const uint KEY_NOTIFY = 0x0010;
    private const uint KEY_CREATE_LINK = 0x0020;

    // These constants are used with the RegCreateKeyEx, RegOpenKeyEx,
    // RegQueryValueEx and RegSetValueEx functions to specify the type
    // of data associated with the registry value
    private const uint REG_NONE = 0;
    private const uint REG_SZ = 1;
    private const uint REG_EXPAND_SZ = 2;
    private const uint REG_BINARY = 3;
    private const uint REG_DWORD = 4;
    /// <summary>
    /// These are aliases with the same numeric value as REG_DWORD and REG_QWORD. A type check that
    /// matches one also matches the other.
    /// </summary>
    private const uint REG_DWORD_LITTLE_ENDIAN = 4;
    private const uint REG_DWORD_BIG_ENDIAN = 5;
    private const uint REG_DWORD_LINK = 6;
    private const uint REG_MULTI_SZ = 7;
    private const uint REG_RESOURCE_LIST = 8;
    private const uint REG_FULL_RESOURCE_DESCRIPTOR = 9;
    private const uint REG_RESOURCE_REQUIREMENTS_LIST = 10;
    private const uint REG_QWORD = 11;
    private const uint REG_QWORD_LITTLE_ENDIAN = 11;

    // These constants are used to combine df Registry key security and access
    // rights; they are used with RegCreateKeyEx and RegOpenKeyEx functions
    private const uint KEY_READ = 0x00020019;
    /// <summary>
    /// KEY_EXECUTE has the same value as KEY_READ, so opening a key with either one grants the same
    /// rights.
    /// </summary>
    private const uint KEY_WRITE = 0x00020006;
    private const uint KEY_EXECUTE = 0x00020019;
    private const uint KEY_ALL_ACCESS = 0x000F003F;

    // The following constants are used with the event ID and the callback
    // notification function type identifier passed to the RasDial function
    private const string RASDIALEVENT = "RasDialEvent";
    /// <summary>
    /// 0xCCCD is the fixed message number for RAS dial notifications. It lies in the 0xC000 to
    /// 0xFFFF range that RegisterWindowMessage uses. It serves as the message when the value
    /// registered for RASDIALEVENT cannot be obtained.
    /// </summary>
    private const uint WM_RASDIALEVENT = 0xCCCD;
    private const uint RAS_NOTIFY_DIALFUNC = 0;
    private const uint RAS_NOTIFY_DIALFUNC1 = 1;
    private const uint RAS_NOTIFY_DIALFUNC2 = 2;
    /// <summary>
    /// Passing this notifier type makes RasDial post progress messages to the hWnd argument instead
    /// of calling a function. Progress is then delivered only while that thread pumps messages.
    /// </summary>
    private const uint RAS_NOTIFY_HWND = 0xFFFFFFFF;
    
    // This constants is used with the RegCreateKeyEx and RegOpenKeyEx functions
    // to indicate where the RAS values should be created or opened 
    private const string RAS_WINNT_CONFIG_KEY = "System\\CurrentControlSet\\Services\\RasMan";
    /// <summary>
    /// The Start value holds one of the SERVICE_* start types below. SERVICE_DISABLED (4) means the
    /// remote access manager service cannot run, and dialing cannot succeed.
    /// </summary>
    private const string RAS_WINNT_CONFIG_VALUE = "Start";

    // These constants specify which phone book to access with the RasPhoneBook
    // and RasEnumEntries functions
    private const int RAS_PHONEBOOK_DEFAULT = -1;
    private const int RAS_PHONEBOOK_SYSTEM = 0;
    private const int RAS_PHONEBOOK_USER = 1;
    private const int RAS_PHONEBOOK_ALTERNATE = 2;

    // These constants specify the Windows Service start types
    private const uint SERVICE_BOOT_START = 0;
    private const uint SERVICE_SYSTEM_START = 1;
    private const uint SERVICE_AUTO_START = 2;
    private const uint SERVICE_DEMAND_START = 3;
    private const uint SERVICE_DISABLED = 4;

    // These constants are used by the TelephoneCaps class. They specify the
    // version of the TAPI API that is to be used, as well as the sort order
    // of the device name arrays when sorting by device capabilities 
    private const uint TAPI_VERSION = 0x00010004;
    private const uint SORT_DEFAULT = 0x00000000;
    private const uint LANG_NEUTRAL = 0x00;
    private const uint SUBLANG_DEFAULT = 0x01;
    private const uint SUBLANG_SYS_DEFAULT = 0x02;
    /// <summary>
    /// A language ID is built as (sublanguage &lt;&lt; 10) | primary language. For example,
    /// LANG_USER_DEFAULT is (SUBLANG_DEFAULT 0x01 &lt;&lt; 10) | LANG_NEUTRAL 0x00 = 0x0400, and
    /// LANG_SYSTEM_DEFAULT is (0x02 &lt;&lt; 10) | 0 = 0x0800.
    /// </summary>
    private const uint LANG_SYSTEM_DEFAULT = 0x0800;
    private const uint LANG_USER_DEFAULT = 0x0400;
    /// <summary>
    /// FORMAT_MESSAGE_ALLOCATE_BUFFER makes FormatMessage store a pointer to a buffer it allocates
    /// in lpBuffer. The FormatMessage declaration here takes a caller-allocated StringBuilder, so
    /// this flag does not fit that declaration.
    /// </summary>
    private const uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
    private const uint FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
    private const uint FORMAT_MESSAGE_FROM_STRING = 0x00000400;
    private const uint FORMAT_MESSAGE_FROM_HMODULE = 0x00000800;
    private const uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
    private const uint FORMAT_MESSAGE_ARGUMENT_ARRAY = 0x00002000;
    private const uint FORMAT_MESSAGE_MAX_WIDTH_MASK = 0x000000FF;

    // RAS Values
    private const int RAS_MaxDeviceType = 16;
    private const int RAS_MaxPhoneNumber = 128;
    private const int RAS_MaxIpAddress = 15;
    private const int RAS_MaxIpxAddress = 21;
    private const int RAS_MaxEntryName = 256;
    private const int RAS_MaxDeviceName = 128;
    private const int RAS_MaxCallbackNumber = 128;
    private const int RAS_MaxAreaCode = 10;
    private const int RAS_MaxPadType = 32;
    private const int RAS_MaxX25Address = 200;
    private const int RAS_MaxFacilities = 200;
    private const int RAS_MaxUserData = 200;
    private const int RAS_MaxReplyMessage = 1024;
    private const int RAS_MaxDnsSuffix = 256;

    // RAS Entry Flags for RasSetEntryProperties and RasGetEntryProperties

    // Controls the use of the phone country code and area code during
    // autodial and multiple sites connection.
    private const uint RASEO_UseCountryAndAreaCodes = 0x00000001;

    // Controls requests for a specific IP address during connection.
    private const uint RASEO_SpecificIpAddr = 0x00000002;

    // Controls requests for specific name servers during connection
    private const uint RASEO_SpecificNameServers = 0x00000004;

    // Controls TCP/IP header compression.
    private const uint RASEO_IpHeaderCompression = 0x00000008;

    // Controls whether the default gateway for the remote network is
    // used for packets that cannot be delivered on the local network.
    private const uint RASEO_RemoteDefaultGateway = 0x00000010;

    // Winver >= 4.0
    // Controls PPP LCP extensions. If true, disables the use of
    // LCP extensions. If false, LCP is negotiated normally. This
    // value is used to manage older servers and modems.
    private const uint RASEO_DisableLcpExtensions = 0x00000020;

    // Controls whether the terminal window should be displayed before dialing.
    private const uint RASEO_TerminalBeforeDial = 0x00000040;

    // Controls whether the terminal window should be displayed after dialing.
    private const uint RASEO_TerminalAfterDial = 0x00000080;

    // Controls whether modem lights will be displayed during the connection.
    private const uint RASEO_ModemLights = 0x00000100;

    // Controls whether the remote server uses PPP-based software compression during the connection.
    private const uint RASEO_SwCompression = 0x00000200;

    // Controls whether password encrypting protocols will be used if
    // negotiated with the server.
    private const uint RASEO_RequireEncryptedPw = 0x00000400;

    // Controls whether Windows NT/2000 encrypted password protocol
    // will be used if negotiated with the server.
    private const uint RASEO_RequireMsEncryptedPw = 0x00000800;

    // Controls whether data will be encrypted with MPPE encryption.
    private const uint RASEO_RequireDataEncryption = 0x00001000;

    // Winver >= 4.0
    // Logs on to the network after the connection is made.
    private const uint RASEO_NetworkLogon = 0x00002000;

    // Uses the current login name, password, and domain for the connection if
    // these credentials were authenticated during user logon.
    private const uint RASEO_UseLogonCredentials = 0x00004000;

    // Controls whether alternate phone numbers should be used if they are
    // available and the current number does not answer.
    private const uint RASEO_PromoteAlternates = 0x00008000;
    
    // Windows Me (4.90): Keeps user name and password from being cached in local files.
    // If you want a user name and password to be discarded at logoff, you should use it.
    // Unsupported operating systems ignore this flag
    private const uint RASEO_SecureLocalFiles = 0x00010000;

    // Winver >= 5.0
    // Controls whether 802.1x authentication will be used on this connection.
    private const uint RASEO_RequireEAP = 0x00020000;

    // Controls whether the PAP authentication protocol should be required.
    private const uint RASEO_RequirePAP = 0x00040000;

    // Controls whether the SPAP authentication protocol should be required.
    private const uint RASEO_RequireSPAP = 0x00080000;

    // Controls whether the custom authentication libraries should chain.
    private const uint RASEO_Custom = 0x00100000;

    // Controls whether the previewing of phone number is allowed in
    // the summary dialog box.
    private const uint RASEO_PreviewPhoneNumber = 0x00200000;

    // Controls whether the phone number needed to make a connection
    // (entry) will be shared by all users or stored in a per
    // user phonebook.
    private const uint RASEO_SharedPhoneNumbers = 0x00800000;

    // Controls whether the previewing of the password is allowed in the
    // summary dialog box.
    private const uint RASEO_PreviewUserPw = 0x01000000;

    // Controls whether the previewing of the domain is allowed in the summary
    // dialog box. This is not applicable to pre-win 2000 clients.
    private const uint RASEO_PreviewDomain = 0x02000000;

    // Controls whether the dialing progress is shown during the dialing to the
    // remote server.
    private const uint RASEO_ShowDialingProgress = 0x04000000;

    // Controls whether the CHAP authentication protocol will be used if
    // negotiated with the RAS server.
    private const uint RASEO_RequireCHAP = 0x08000000;

    // Controls whether the MS-CHAP authentication protocol will be used
    // if negotiated with the RAS server.
    private const uint RASEO_RequireMsCHAP = 0x10000000;

    // Controls whether the MS-CHAP v2 authentication protocol will be used
    // if negotiated with the RAS server.
    private const uint RASEO_RequireMsCHAP2 = 0x20000000;

    // Controls whether the MS-CHAP v2 authentication protocol will be
    // required when dialing to a Windows 95 RAS server.
    private const uint RASEO_RequireW95MSCHAP = 0x40000000;

    // Controls whether a customized switch inf script file should
    // be downloaded from the server and used on connection.
    private const uint RASEO_CustomScript = 0x80000000;

    // Dial Extention
    // Controls whether to automatically use the dial prefix/suffix, if defined.
    private const uint RDEOPT_UsePrefixSuffix = 0x00000001;

    /// <summary>
    /// Without this option, states that need the caller's input (interactive prompt, retry
    /// authentication, callback number, expired password) make the dial fail. With it, RasDial
    /// pauses in one of the 0x1000-range states until the caller resumes or hangs up.
    /// </summary>
    private const uint RDEOPT_PausedStates = 0x00000002;

    // Ignores modem speaker settings
    private const uint RDEOPT_IgnoreModemSpeaker = 0x00000004;
    private const uint RDEOPT_SetModemSpeaker = 0x00000008;

    // Ignores software compression settings
    private const uint RDEOPT_IgnoreSoftwareCompression = 0x00000010;
    private const uint RDEOPT_SetSoftwareCompression = 0x00000020;

    // Disables the connected-units user interface (the "connected to" balloon)
    private const uint RDEOPT_DisableConnectedUI = 0x00000040;

    // Disables the reconnect user interface (the "retry" balloon)
    private const uint RDEOPT_DisableReconnectUI = 0x00000080;

    // Disables automatic reconnection
    private const uint RDEOPT_DisableReconnect = 0x00000100;

    // Creates a connection no-user only
    private const uint RDEOPT_NoUser = 0x00000200;

    // Pauses before executing a script
    private const uint RDEOPT_PauseOnScript = 0x00000400;
    private const uint RDEOPT_Router = 0x00000800;
    private const uint RDEOPT_CustomDial = 0x00001000;

    // Entry Dlg Flags
    // Positions the dialog at hwndParent, if specified.
    private const uint RASEDFLAG_PositionDlg = 0x00000001;

    /// <summary>
    /// Without a new-entry flag, the entry dialog edits an existing entry, so the entry name has to
    /// exist in the phone book.
    /// </summary>
    private const uint RASEDFLAG_NewEntry = 0x00000002;

    // Windows Me/2000: Omits the Rename button. If you do not use this flag, the
    // Rename button is enabled if the user has sufficient permission to create or
    // modify a phonebook entry. In Windows Vista, this flag is ignored.
    private const uint RASEDFLAG_NoRename = 0x00000008;

    private const uint RASEDFLAG_ShellOwned = 0x40000000;

    // Windows Me/2000: Set this flag to display the New Entry wizard. If an entry of
    // this type already exists, specify this flag along with RASEDFLAG_NoRename in order to
    // display the New Entry wizard only.
    private const uint RASEDFLAG_NewPhoneEntry = 0x00000010;
    
    // Windows Me/2000: Set this flag to display the New Entry wizard. If an entry of
    // this type already exists, specify this flag along with RASEDFLAG_NoRename in order to
    // display the New Entry wizard only.
    private const uint RASEDFLAG_NewTunnelEntry = 0x00000020;

    // Windows Me/2000: Set this flag to display the New Entry wizard. If an entry of
    // this type already exists, specify this flag along with RASEDFLAG_NoRename in order to
    // display the New Entry wizard only.
    private const uint RASEDFLAG_NewBroadbandEntry = 0x00000080;

    private const uint RASEDFLAG_InternetEntry = 0x00000100;

    private const uint RASEDFLAG_NAT = 0x00000200;

    private const uint RASEDFLAG_IncomingConnection = 0x00000400;

    // Entry Type Filters
    // Windows 2000/XP: Enumerates per-user connection entries.
    private const uint REN_User = 0x00000000;

    // Windows 2000/XP: Enumerates all users connection entries.
    private const uint REN_AllUsers = 0x00000001;

    // Protocol identifiers
    // Automatic negotiation
    private const uint RASP_Amb = 0x00010000;
    private const uint RASP_PppNbf = 0x00000803F;
    private const uint RASP_PppIpx = 0x0000802B;
    private const uint RASP_PppIp = 0x00008021;
    private const uint RASP_PppCcp = 0x000080FD;
    private const uint RASP_PppLcp = 0x0000C021;
    private const uint RASP_Slip = 0x00020000;

    // These constants are used with the RASCONNSTATUS structure to specify the
    // current phase of the remote access connection. They are returned as a
    // result of calling the RasGetConnectStatus function.

    // Extended RasConnState constant indicating the connection is paused.
    private const uint RASCS_PAUSED = 0x1000;

    // Extended RasConnState constant indicating all phases of opening are
    // complete, but is still open.
    private const uint RASCS_DONE = 0x2000; 

    // All remaining constants are used to report the progress of a RasDial
    // operation. You can ignore them if you do not need to display a detailed
    // account of the connection state.

    // The port is being opened.
    private const uint RASCS_OpenPort = 0;

    // The port has been opened successfully.
    private const uint RASCS_PortOpened = 1;

    // The network connection is being made.
    private const uint RASCS_ConnectDevice = 2;

    // The network connection has been made.
    private const uint RASCS_DeviceConnected = 3;

    // All devices in the device chain are connected.
    private const uint RASCS_AllDevicesConnected = 4;

    // Authenticating the connection.
    private const uint RASCS_Authenticate = 5;

    // Authentication notification
    private const uint RASCS_AuthNotify = 6;

    // The dialer should try again to authenticate the user.
    private const uint RASCS_AuthRetry = 7;

    // The dialer should retry authentication with a callback number that the user specifies.
    private const uint RASCS_AuthCallback = 8;

    // The dialer should retry authentication by using the MS-CHAP protocol and a new password that the user specifies.
    private const uint RASCS_AuthChangePassword = 9;

    // A projection phase is starting.
    private const uint RASCS_AuthProject = 10;

    // Negotiating speed with the server.
    private const uint RASCS_AuthLinkSpeed = 11;

    // Acknowledging a response during authentication.
    private const uint RASCS_AuthAck = 12;

    // Reauthenticating the connection.
    private const uint RASCS_ReAuthenticate = 13;

    // Authentication has completed successfully.
    private const uint RASCS_Authenticated = 14;

    // The connection is terminating before callback.
    private const uint RASCS_PrepareForCallback = 15;

    // The connection is pausing for the modem to reset.
    private const uint RASCS_WaitForModemReset = 16;

    // Waiting for an incoming call from the remote access server.
    private const uint RASCS_WaitForCallback = 17;

    // Projection result information is available.
    private const uint RASCS_Projected = 18;

    // The authentication process is starting.
    private const uint RASCS_StartAuthentication = 19;

    // A callback has been requested.
    private const uint RASCS_CallbackComplete = 20;

    // Logging on to the network.
    private const uint RASCS_LogonNetwork = 21;

    // The subentry has been connected.
    private const uint RASCS_SubEntryConnected = 22;

    // The subentry has been disconnected.
    private const uint RASCS_SubEntryDisconnected = 23;

    // The user must be prompted for authentication information.
    private const uint RASCS_Interactive = 0x1000;

    // The caller should retry authentication with the updated login credentials.
    private const uint RASCS_RetryAuthentication = 0x1001;

    // The caller should do a callback.
    private const uint RASCS_CallbackSetByCaller = 0x1002;

    // The user's password has expired.
    private const uint RASCS_PasswordExpired = 0x1003;

    // All phases of connection are complete.
    private const uint RASCS_Connected = 0x2000;

    // The operation failed either, due to a hardware failure or because the user
    // pressed the cancel button during an operation.
    private const uint RASCS_Disconnected = 0x2001;

    /////////////////////////////////////////////////////////////////////////
    // InternetDialer Data Members

    private bool m_bDisposed;               // True if the instance has been disposed
    /// <summary>
    /// Initialization and disposal are tracked separately. A disposed instance must not be
    /// reinitialized, because its native resources have already been released.
    /// </summary>
    private bool m_bInitialized;            // True if initialized
    private bool m_bLicensed;               // Validated runtime license
    private uint m_dwLicenseOptions;        // Validated license options
    /// <summary>
    /// Zero means the license never expires. Any other value is the expiry reported by
    /// ValidateLicense.
    /// </summary>
    private uint m_dwLicenseExpires;        // Zero if the license does not expire
    private uint m_nTimerId;                // Timer ID
    private uint m_nEventId;                // Event ID
    private bool m_bAutoConnect;            // True if auto connect
    private bool m_bBlocking;               // True if blocking on
    private bool m_bCallback;               // True if callback
    private bool m_bConnected;              // True if connected
    private int  m_nConnections;            // Number of active connections
    private uint m_dwConnectSpeed;          // Connection speed
    private uint m_dwCountryID;             // Country ID to use
    private uint m_dwCountryCode;           // Country code to use
    private bool m_bDefaultGateway;         // Default gateway option
    private int  m_nDeviceCount;            // Number of RAS devices
    private bool m_bEnabled;                // True if enabled
    private int  m_nEntries;                // Number of RAS entries defined
    /// <summary>
    /// This holds a GetTickCount deadline. The tick count wraps after 2^32 ms, about 49.7 days.
    /// Comparing it with a plain "now &gt; expires" fails across the wrap; comparing the unsigned
    /// difference (now - start) against the interval stays correct.
    /// </summary>
    private uint m_dwExpires;               // Timer expiration
    private bool m_bInTimer;                // Timer flag
    private uint m_dwLastError;             // Error
    private bool m_bModified;               // True if modified
    private bool m_bNetworkLogon;           // True if network logon
    private bool m_bRequireEncryption;      // True if require encryption
    private int  m_nTerminal;               // Before or after
    private bool m_bThrowError;             // Throw exception if error
    /// <summary>
    /// The delegate passed to SetWindowLong must stay referenced for as long as the window uses it.
    /// If only native code holds it, the garbage collector can free it, and the next window message
    /// jumps into freed code.
    /// </summary>
    WindowProcDelegate m_wpDelegate = null; // Delegate for window proc

    /// <summary>
    /// Only the references are readonly. The array objects can still change their contents as
    /// connections, devices and entries change.
    /// </summary>
    public readonly ConnectionArray Connection;
    public readonly DeviceEntryArray DeviceEntry;
    public readonly NameServerArray NameServer;
    public readonly PhoneBookEntryArray PhoneBookEntry;

    private System.EventHandler AcceptedEvent;
    private System.EventHandler CanceledEvent;
    private System.EventHandler CompletedEvent;
    private OnErrorEventHandler ErrorEvent;
    private System.EventHandler IdleEvent;
    private OnStatusEventHandler StatusEvent;

    /////////////////////////////////////////////////////////////////////////
    // Native declarations

    // Windows API Functions 

    [DllImport("Kernel32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int GetVersionEx([MarshalAs(UnmanagedType.Struct)] ref OSVERSIONINFO lpVersionInfo);

    /// <summary>
    /// The millisecond tick count wraps to zero about every 49.7 days, so intervals must be
    /// computed with unsigned subtraction.
    /// </summary>
    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint GetTickCount();

    /// <summary>
    /// Sleep blocks the thread without pumping messages. On the thread that owns the notification
    /// window, RAS progress messages and timer ticks wait until it returns.
    /// </summary>
    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void Sleep(uint dwMilliseconds);

    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr GlobalLock(IntPtr hMem);

    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern int GlobalUnlock(IntPtr hMem);

    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr GlobalFree(IntPtr hMem);

    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr LocalAlloc(uint uFlags, uint uBytes);

    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr LocalFree(IntPtr lpMem);

    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint GetLastError();

    [DllImport("Kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void SetLastError(uint dwErrCode);

    /// <summary>
    /// nSize is the capacity of lpBuffer in characters. The StringBuilder must be created with at
    /// least that capacity.
    /// </summary>
    [DllImport("Kernel32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint FormatMessage(
         uint dwFlags,
         IntPtr hModule,
         uint dwMessageId,
         uint dwLanguageId,
         [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpBuffer,      // Use IntPtr for lpBuffer if parameter passed by ref
         uint nSize,
         IntPtr lpArguments);

    /// <summary>
    /// RtlMoveMemory copies nLength bytes with no bounds check. The destination, whether an array
    /// or a ref structure, must be at least that large. nLength is an IntPtr so that it matches the
    /// pointer-sized SIZE_T on both 32-bit and 64-bit processes.
    /// </summary>
    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(
         [MarshalAs(UnmanagedType.LPArray)] byte[]  lpDestination,
         IntPtr lpSource,
         IntPtr nLength);

    /// <summary>
    /// These ref-structure overloads copy raw bytes. They are correct only while the managed layout
    /// matches the native layout, so every field must stay blittable and in native order.
    /// </summary>
    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(ref RASCONN lpDestination, IntPtr lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(IntPtr lpDestination, ref RASCONN lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(ref RASENTRYNAME lpDestination, IntPtr lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(IntPtr lpDestination, ref RASENTRYNAME lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(ref RASENTRY lpDestination, IntPtr lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(IntPtr lpDestination, ref RASENTRY lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(ref RASCTRYINFO lpDestination, IntPtr lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(IntPtr lpDestination, ref RASCTRYINFO lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(ref RASDEVINFO lpDestination, IntPtr lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(IntPtr lpDestination, ref RASDEVINFO lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(ref LINETRANSLATECAPS lpDestination, IntPtr lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(IntPtr lpDestination, ref LINETRANSLATECAPS lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(ref LINELOCATIONENTRY lpDestination, IntPtr lpSource, IntPtr nLength);

    [DllImport("Kernel32.dll", EntryPoint="RtlMoveMemory")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void CopyMemory(IntPtr lpDestination, ref LINELOCATIONENTRY lpSource, IntPtr nLength);

    /// <summary>
    /// lstrcpynW copies at most nLength - 1 characters and always adds a terminator. nLength counts
    /// characters, not bytes, and the StringBuilder capacity must be at least nLength.
    /// </summary>
    [DllImport("Kernel32.dll", EntryPoint="lstrcpynW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr CopyString(
         [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpDestination, 
         IntPtr lpSource,
         int nLength);

    /// <summary>
    /// The result is a character count without the terminating null. Zero is returned for a null
    /// pointer as well as for an empty string.
    /// </summary>
    [DllImport("Kernel32.dll", EntryPoint="lstrlenW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int StringLength(IntPtr lpString);

    /// <summary>
    /// On failure this returns 0xFFFFFFFF (INVALID_FILE_ATTRIBUTES). That value must be checked
    /// before testing any attribute bit, because all bits are set in it.
    /// </summary>
    [DllImport("Kernel32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint GetFileAttributes([MarshalAs(UnmanagedType.LPWStr)] string lpFileName);

    /// <summary>
    /// If the return value is not smaller than uSize, the buffer was too small and the return value
    /// is the size needed. A return of zero means failure.
    /// </summary>
    [DllImport("Kernel32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint GetSystemDirectory([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpBuffer, uint uSize);

    /// <summary>
    /// PeekMessage returns at once whether or not a message is waiting. A loop around it must yield
    /// or wait, or it spins the processor.
    /// </summary>
    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int PeekMessage(ref MSG lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);

    [DllImport("User32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern int TranslateMessage(ref MSG lpMsg);

    [DllImport("User32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern int DispatchMessage(ref MSG lpMsg);

    /// <summary>
    /// PostMessage queues the message and returns immediately. SendMessage blocks until the target
    /// window procedure has handled the message, even when that window belongs to another thread.
    /// </summary>
    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int PostMessage(IntPtr hWnd, uint uMsg, IntPtr wParam, IntPtr lParam);

    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr SendMessage(IntPtr hWnd, uint uMsg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// The same lifetime rule as for the window procedure applies: the timer delegate has to
    /// outlive the timer, or the next WM_TIMER calls freed code. A return of zero means no timer
    /// was created.
    /// </summary>
    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint SetTimer(IntPtr hWnd, uint nEventId, uint nElapse, TimerEventDelegate lpTimerFunc);

    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint SetTimer(IntPtr hWnd, uint nEventId, uint nElapse, IntPtr lpTimerFunc);

    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint KillTimer(IntPtr hWnd, uint nEventId);

    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RegisterWindowMessage([MarshalAs(UnmanagedType.LPWStr)] string lpString);

    /// <summary>
    /// User32 on 32-bit Windows exports no GetWindowLongPtrW, so the 32-bit form binds to
    /// GetWindowLongW. The caller picks the form by IntPtr.Size, because calling the 64-bit entry
    /// in a 32-bit process fails with EntryPointNotFoundException.
    /// </summary>
    [DllImport("User32.dll", EntryPoint="GetWindowLongW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr GetWindowLongPtr32(IntPtr hWnd, int nIndex);

    [DllImport("User32.dll", EntryPoint="GetWindowLongPtrW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

    /// <summary>
    /// Storing a delegate here gives the window a native thunk into managed code. The previous
    /// procedure returned by this call must be kept so that it can be restored and used to forward
    /// unhandled messages.
    /// </summary>
    [DllImport("User32.dll", EntryPoint="SetWindowLongW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr SetWindowLongPtr32(IntPtr hWnd, int nIndex, WindowProcDelegate lpWndProc);

    [DllImport("User32.dll", EntryPoint="SetWindowLongW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr SetWindowLongPtr32(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

    [DllImport("User32.dll", EntryPoint="SetWindowLongPtrW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, WindowProcDelegate lpWndProc);

    [DllImport("User32.dll", EntryPoint="SetWindowLongPtrW", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

    /// <summary>
    /// Messages that the subclass does not handle must be passed on through the saved previous
    /// procedure. Handing them to DefWindowProc would skip the window's own handling.
    /// </summary>
    [DllImport("User32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, uint uMsg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// Registry handles are held in UIntPtr so that the predefined root keys, such as 0x80000001,
    /// fit without a signed overflow. Every key opened here must be closed with RegCloseKey.
    /// </summary>
    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegOpenKey(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, ref UIntPtr phkResult);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegOpenKeyEx(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, uint dwOptions, uint samDesired, ref UIntPtr phkResult);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegQueryValue(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpValue, ref int lpcbValue);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegQueryValue(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, [MarshalAs(UnmanagedType.LPArray)] byte[] lpValue, ref int lpcbValue);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegQueryValue(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, ref uint lpValue, ref int lpcbValue);

    /// <summary>
    /// lpcbData counts bytes, not characters. For a string value it includes the terminator, and
    /// the stored string is not guaranteed to end with a null.
    /// </summary>
    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegQueryValueEx(
         UIntPtr hKey,
         [MarshalAs(UnmanagedType.LPWStr)] string lpValueName,
         IntPtr lpReserved,
         ref uint lpType,
         [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpData,
         ref uint lpcbData);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegQueryValueEx(
         UIntPtr hKey,
         [MarshalAs(UnmanagedType.LPWStr)] string lpValueName,
         IntPtr lpReserved,
         ref uint lpType,
         [MarshalAs(UnmanagedType.LPArray)] byte[] lpData,
         ref uint lpcbData);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegQueryValueEx(
         UIntPtr hKey,
         [MarshalAs(UnmanagedType.LPWStr)] string lpValueName,
         IntPtr lpReserved,
         ref uint lpType,
         ref uint lpData,
         ref uint lpcbData);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegSetValue(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, uint dwType, [MarshalAs(UnmanagedType.LPArray)] byte[] lpData, uint cbData);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegSetValue(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, uint dwType, [MarshalAs(UnmanagedType.LPWStr)] string lpData, uint cbData);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegSetValue(UIntPtr hKey, [MarshalAs(UnmanagedType.LPWStr)] string lpSubKey, uint dwType, ref uint lpData, uint cbData);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegSetValueEx(
         UIntPtr hKey, 
         [MarshalAs(UnmanagedType.LPWStr)] string lpValueName,
         uint Reserved,
         uint dwType, 
         [MarshalAs(UnmanagedType.LPArray)] byte[] lpData,
         uint cbData);

    /// <summary>
    /// cbData counts bytes, including the terminator. For example, the string "Start" takes (5 + 1)
    /// × 2 = 12 bytes in UTF-16.
    /// </summary>
    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegSetValueEx(
         UIntPtr hKey, 
         [MarshalAs(UnmanagedType.LPWStr)] string lpValueName,
         uint Reserved,
         uint dwType, 
         [MarshalAs(UnmanagedType.LPWStr)] string lpData,
         uint cbData);

    [DllImport("Advapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegSetValueEx(
         UIntPtr hKey, 
         [MarshalAs(UnmanagedType.LPWStr)] string lpValueName,
         uint Reserved,
         uint dwType, 
         ref uint lpData,
         uint cbData);

    [DllImport("Advapi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RegCloseKey(
        UIntPtr hKey);

    // Message Window Manager
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1")]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr CreateMessageWindow();

    /// <summary>
    /// DestroyMessageWindow must be called once for each window from CreateMessageWindow. It must
    /// be called after the window procedure and any timers on that window are released.
    /// </summary>
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#2")]
    [SuppressUnmanagedCodeSecurity]
    private static extern void DestroyMessageWindow(IntPtr hWnd);

    // Runtime library functions
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int GetErrorString(
        uint dwError,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
        int nMaxLength);

    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#6", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int GetVersionString(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
        int nMaxLength);

    /// <summary>
    /// The options and expiry are written back through the ref arguments. m_dwLicenseExpires stores
    /// the expiry, where zero means no expiry.
    /// </summary>
    [DllImport("ValnoVan12.Interop.dll", EntryPoint="#7", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int ValidateLicense(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
        ref uint lpdwOptions,
        ref uint lpdwExpires);

    // Connection Manager API functions
    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasDial(
          IntPtr dialExtensions,
          [MarshalAs(UnmanagedType.LPWStr)] string phoneBookPath,
          ref RASDIALPARAMS rasDialParam,
          uint NotifierType,
          IntPtr hWnd,
          ref IntPtr lphRasConn);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasEnumConnections(
        IntPtr lprasconn,
        ref uint lpcb,
        ref uint lpcConnections);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasEnumEntries(
        [MarshalAs(UnmanagedType.LPWStr)] string reserved,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        IntPtr lprasentryname,
        ref uint lpcb,
        ref uint lpcEntries);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetConnectStatus(
        IntPtr hRasConn,
        ref RASCONNSTATUS lprasconnstatus);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetErrorString(
        uint uErrorValue,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszErrorString,
        uint cBufSize);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasHangUp(IntPtr hRasConn);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetEntryDialParams(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        ref RASDIALPARAMS lprasdialparams,
        ref int lpfPassword);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasSetEntryDialParams(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        ref RASDIALPARAMS lprasdialparams,
        int fRemovePassword);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasRenameEntry(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszOldEntry,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszNewEntry);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasDeleteEntry(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetProjectionInfo(
        IntPtr hRasConn,
        uint rasprojection,
        ref RASPPPIP lpprojection,
        ref uint lpcb);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasValidateEntryName(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetEntryProperties(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry,
        IntPtr lpRasEntry,
        ref uint lpdwEntryInfoSize,
        IntPtr lpbDeviceInfo,
        IntPtr lpdwDeviceInfoSize);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasSetEntryProperties(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry,
        IntPtr lpRasEntry,
        uint dwEntryInfoSize,
        IntPtr lpbDeviceInfo,
        uint dwDeviceInfoSize);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetCredentials(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry,
        ref RASCREDENTIALS lpCredentials);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasSetCredentials(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry,
        ref RASCREDENTIALS lpCredentials,
        [MarshalAs(UnmanagedType.Bool)] bool fClearCredentials);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetCountryInfo(
        IntPtr lpRasCtryInfo,
        ref uint lpdwSize);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasEnumDevices(
        IntPtr lpRasDevInfo,
        ref uint lpcb,
        ref uint lpcDevices);

    [DllImport("RasApi32.dll", EntryPoint="RasGetHport", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern IntPtr RasGetHport(IntPtr hSubEntry);

    [DllImport("RasApi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetSubEntryHandle(IntPtr hRasConn, uint dwSubEntry, ref IntPtr lphRasConn);

    [DllImport("RasApi32.dll", EntryPoint="RasGetConnectionStatistics", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetConnectionStatistics(IntPtr hRasConn, ref RAS_STATS lpStatistics);

    [DllImport("RasMan.dll", EntryPoint="RasGetInfo", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern uint RasGetInfo(
        uint dwPort,
        [MarshalAs(UnmanagedType.LPArray)] IntPtr[] lpPortInfo);

    [DllImport("RasDlg.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RasDialDlg(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhoneNumber,
        ref RASDIALDLG lpInfo);

    [DllImport("RasDlg.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RasEntryDlg(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszEntry,
        ref RASENTRYDLG lpInfo);

    [DllImport("RasDlg.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int RasEntryDlg(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszPhonebook,
        IntPtr lpszEntry,
        ref RASENTRYDLG lpInfo);

    // Telephone API functions
    [DllImport("Tapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int tapiGetLocationInfo(
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCountryCode,
        [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCityCode);

    [DllImport("Tapi32.dll", CharSet=CharSet.Unicode)]
    [SuppressUnmanagedCodeSecurity]
    private static extern int lineGetTranslateCaps(
        IntPtr hLineApp,
        uint dwAPIVersion,
        IntPtr lpTranslateCaps);

  }
}
