/*
 * Declares the constants, instance state and native entry points behind a client class that does
 * file transfers and related requests over FTP and HTTP through an unmanaged interop library. Each
 * protocol operation is a static extern that takes an IntPtr handle for a client, form or
 * credentials object. It moves data through strings, StringBuilder output buffers, byte arrays or
 * ref structs, so the caller sizes every buffer the native side writes into. The Kernel32 imports
 * can read memory the library hands back as a raw pointer or handle: they lock it, copy it into
 * managed arrays or URL structs, measure and copy wide strings, then unlock and free it.
 * Asynchronous imports return uint task ids for the Task functions and report progress through
 * delegates, and the class has fields of those delegate types. The private constants give names to
 * the library's numeric codes, and the instance fields hold connection, transfer, trace and error
 * state.
 */
using System;
using System.Text;
using System.Security;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ValnoVan
{
	/// <summary>
	/// File Transfer (FTP/SFTP) component for .NET providing access to the ValnoVan FTP API. 
	/// </summary>
	public partial class FileTransfer : IDisposable
	{
#pragma warning disable 1591
		// DEPRECATED: This protocol port value should no longer be used
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
		public const int filePortFTP = 21;                  // FTP standard file port
		/// <summary>
		/// The filePort and fileTimeout constants are hidden from IntelliSense and draw a compiler
		/// warning wherever they are used, yet they remain public. Because they are const, each
		/// value is copied into callers when those callers are compiled, so a change here reaches
		/// only code rebuilt against this assembly. This one has the same value as the private
		/// ftpPortSsh.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
		public const int filePortSFTP = 22;                 // SFTP standard file port
		/// <summary>
		/// Same value as the private ftpPortSecure; neither constant is defined from the other, so
		/// the two must be kept in step by hand.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
		public const int filePortFTPS = 990;                // FTP over TLS file port
		/// <summary>
		/// Same value as the private httpPortDefault, with the same manual pairing as the FTPS port
		/// above.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
		public const int filePortHTTP = 80;				    // HTTP standard file port
		/// <summary>
		/// Same value as the private httpPortSecure.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
		public const int filePortHTTPS = 443;			    // HTTPS standard file port
		/// <summary>
		/// Same number as ftpTimeout, httpTimeout and defTimeout below; the comment on defTimeout
		/// gives the unit as seconds.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
		public const int fileTimeout  = 20;                 // FTP transfer timeout

		// Private, unmanaged class constants
		private const int invalidClient           = -1;     // Invalid file handle
		/// <summary>
		/// Zero, the same value as IntPtr.Zero, which is how an IntPtr window handle such as the
		/// one CreateMessageWindow returns would carry it.
		/// </summary>
		private const int invalidWindow           = 0;      // Invalid window handle
		/// <summary>
		/// The address family codes are int, matching the nAddressFamily parameter of
		/// FtpGetAddress, FtpGetHostAddress, FtpGetLocalAddress and their Http counterparts.
		/// </summary>
		private const int addressNone             = 0;      // Address family is unspecified
		/// <summary>
		/// 2 and 23 are the Winsock AF_INET and AF_INET6 numbers, so they can be passed straight to
		/// the native address calls without translation.
		/// </summary>
		private const int addressIpv4             = 2;      // Using the IPv4 address family
		private const int addressIpv6             = 23;     // Using the IPv6 address family
		/// <summary>
		/// The max sizes below are candidate capacities for StringBuilder buffers that the imports
		/// fill. A buffer's capacity must be at least the length argument passed with it, or native
		/// code can write past the end of the managed buffer. This one fits the FtpFormatAddress
		/// and HttpFormatAddress output.
		/// </summary>
		private const int maxHostAddress          = 64;     // Maximum size of IP address string
		/// <summary>
		/// A length for the host-name buffers of FtpGetHostName, FtpGetLocalName and the Http
		/// equivalents, which each take an int nMaxLength.
		/// </summary>
		private const int maxHostName             = 128;    // Maximum size of hostname string
		/// <summary>
		/// A length for FtpGetServiceName and HttpGetServiceName, which write a service name for a
		/// port number.
		/// </summary>
		private const int maxServiceName          = 128;    // Maximum protocol service name string
		/// <summary>
		/// A length for GetErrorString, whose dwError is a uint like m_dwLastError.
		/// </summary>
		private const int maxErrorString          = 128;    // Maximum size of error description
		/// <summary>
		/// A length for the GetVersionString buffer.
		/// </summary>
		private const int maxVersionString        = 64;     // Maximum size of version string	
		/// <summary>
		/// 1,048,576 is 1024 × 1024. Together with minBufferSize and defBufferSize it brackets a
		/// buffer size such as FtpSetBufferSize takes: 256 ≤ 8192 ≤ 1,048,576.
		/// </summary>
		private const int maxBufferSize           = 1048576; // Maximum buffer size (1MB)
		private const int minBufferSize           = 256;    // Minimum buffer size (256 bytes)
		/// <summary>
		/// Used as a StringBuilder capacity, this counts UTF-16 characters, not bytes, because the
		/// listing buffers are marshaled as LPWStr: 32768 characters occupy 65,536 bytes on the
		/// native side.
		/// </summary>
		private const int defFileListSize         = 32768;  // Default initial size of file list buffer (32K)
		/// <summary>
		/// A length for FtpGetResultString and HttpGetResultString, which pair with the int codes
		/// from FtpGetResultCode and HttpGetResultCode.
		/// </summary>
		private const int maxResultString         = 1024;   // Maximum result from server command
		/// <summary>
		/// A length for the FtpGetServerInformation and FtpGetServerStatus buffers.
		/// </summary>
		private const int maxServerInfo           = 256;    // Maximum size of server information
		/// <summary>
		/// A length for FtpGetDirectory, which takes its size as cchBuffer.
		/// </summary>
		private const int maxServerPath           = 512;    // Maximum buffer size for working directory
		/// <summary>
		/// The same value as the classic Windows MAX_PATH.
		/// </summary>
		private const int maxFilePath             = 260;    // Maximum length of a full file path
		/// <summary>
		/// Header names and values travel through StringBuilder buffers with ref int lengths in
		/// HttpGetFirstHeader and HttpGetNextHeader, and with a plain length in
		/// HttpGetRequestHeader and HttpGetResponseHeader.
		/// </summary>
		private const int maxHeaderName           = 256;    // Maximum length of an HTTP header name
		/// <summary>
		/// 4096 characters, sixteen times the header-name limit.
		/// </summary>
		private const int maxHeaderValue          = 4096;   // Maximum length of an HTTP header value
		/// <summary>
		/// A count of cookies, not a character size, unlike the four cookie limits that follow.
		/// </summary>
		private const int maxCookies              = 32;     // Maximum number of HTTP cookies
		/// <summary>
		/// The cookie limits fit the value, path and domain buffers of the fuller HttpGetCookie
		/// overload, each passed with its own int length.
		/// </summary>
		private const int maxCookieName           = 256;    // Maximum size of cookie name
		private const int maxCookieValue          = 1024;   // Maximum size of cookie value
		private const int maxCookiePath           = 512;    // Maximum size of cookie path
		private const int maxCookieDomain         = 128;    // Maximum length of cookie domain name
		/// <summary>
		/// FtpCreateUrl and HttpCreateUrl take a uint nMaxLength, so these int limits need a cast
		/// there; the URL limit range runs from 128 to 5120 characters.
		/// </summary>
		private const int minUrlLength			  = 128;    // Minimum size of URL buffer
		private const int maxUrlLength			  = 5120;   // Maximum size of URL string
		/// <summary>
		/// A length for HttpGetDefaultUserAgent, whose setter HttpSetDefaultUserAgent takes no
		/// client handle.
		/// </summary>
		private const int maxUserAgent			  = 1024;   // Maximum size of user agent string
		/// <summary>
		/// Matches the two channel ids ftpChannelCommand (0) and ftpChannelData (1), so valid
		/// channel indexes run from 0 to maxChannels − 1.
		/// </summary>
		private const int maxChannels             = 2;      // Maximum number of multiple channels
		/// <summary>
		/// 8192 lies between minBufferSize (256) and maxBufferSize (1,048,576).
		/// </summary>
		private const int defBufferSize           = 8192;   // Default buffer size (8K)
		/// <summary>
		/// The connect and download imports take nTimeout as uint, so this int needs a cast;
		/// FtpSetTimeout and HttpSetTimeout take int.
		/// </summary>
		private const int defTimeout              = 20;     // Default timeout period (20 seconds)
        /// <summary>
        /// uint, the type of the uEventMsg parameter on FtpEnableEvents, FtpAsyncConnect,
        /// HttpEnableEvents and the other window-message imports.
        /// </summary>
        private const uint eventMessage           = (uint)0x8101; // Window message identifier
		private const uint initClassOptions       = 1;      // Class initialization options

		// Unmanaged FTP constants
		// Character encodings
		private const int cpACP							  = 0;

		/// <summary>
		/// These are code page arguments for WideCharToMultiByte. Code page 0 converts to the
		/// system's active ANSI code page and 65001 converts to UTF-8. Both constants are int while
		/// the CodePage parameter is uint, so they need a cast.
		/// </summary>
		private const int cpUTF8						  = 65001;  // Unicode UTF-8 character translation

		// Error status
		private const int ftpError							 = (-1);

		// Timeout constants
		private const int ftpTimeout						 = 20;

		// Port number used with connections
		private const int ftpPortDefault					 = 21;
		/// <summary>
		/// Same value as the public filePortFTPS. The connect imports take nRemotePort as uint
		/// while m_nRemotePort is int, so port values are cast on the way in.
		/// </summary>
		private const int ftpPortSecure						 = 990;
		/// <summary>
		/// Same value as the public filePortSFTP.
		/// </summary>
		private const int ftpPortSsh						 = 22;

		// Current status of the control or data channel
		private const int ftpStatusUnused					 = 0;
		/// <summary>
		/// FtpGetStatus returns int, the type of these codes. They run from 0 to 10 without gaps,
		/// so a value outside 0–10 matches none of them.
		/// </summary>
		private const int ftpStatusIdle						 = 1;      // not in progress
		private const int ftpStatusConnect					 = 2;      // connection in progress
		private const int ftpStatusRead						 = 3;      // read operation in progress
		private const int ftpStatusWrite					 = 4;      // write operation in progress
		private const int ftpStatusDisconnect				 = 5;      // disconnect in progress
		private const int ftpStatusOpenfile					 = 6;     // file is open
		private const int ftpStatusClosefile				 = 7;    // close file in progress 
		private const int ftpStatusGetfile					 = 8;     // file download in progress
		private const int ftpStatusPutfile					 = 9;     // file upload in progress
		private const int ftpStatusFilelist					 = 10;     // directory list retrieval in progress

		// Server/directory types
		private const int ftpServerUnknown					 = 0;
		/// <summary>
		/// int, matching FtpGetServerType's return type.
		/// </summary>
		private const int ftpServerUnix						 = 1;      // UNIX
		private const int ftpServerMsdos					 = 2;      // Windows NT/2000/XP/Server 2003
		private const int ftpServerWindows					 = 3;      // Windows 95/98/Me
		private const int ftpServerVms						 = 4;      // OpenVMS (Multinet)
		private const int ftpServerNetware					 = 5;      // Novell Netware
		/// <summary>
		/// 255 stands apart from 0–5, so returned values 6 through 254 match no constant here.
		/// </summary>
		private const int ftpServerOther					 = 255;      // Other system

		// Local proxy configuration
		private const uint ftpProxyNone						 = 0;      // Local proxy not  configured
		/// <summary>
		/// uint, the type of FtpProxyConnect's idProxyType. FtpGetProxyType returns int and
		/// m_nProxyType is int, so a value that goes in and comes back out needs casts both ways.
		/// </summary>
		private const uint ftpProxyUser						 = 1;      // Proxy accepts user@host
		private const uint ftpProxyLogin					 = 2;      // Proxy accepts login
		private const uint ftpProxyOpen						 = 3;      // Proxy accepts open host
		private const uint ftpProxySite						 = 4;      // Proxy accepts site host
		/// <summary>
		/// 255 sits well above the other proxy codes 0–4.
		/// </summary>
		private const uint ftpProxyOther					 = 255;      // Other proxy system

		// Directory list formats
		private const uint ftpDirectoryAuto					 = 0;      // format determined by server
		/// <summary>
		/// These are uint while FtpSetDirectoryFormat takes int, FtpGetDirectoryFormat returns int
		/// and m_nDirFormat is int, so comparisons and calls need casts.
		/// </summary>
		private const uint ftpDirectoryUnix					 = 1;      // UNIX
		private const uint ftpDirectoryMsdos				 = 2;      // MS-DOS (Windows NT/2000/XP/Server 2003)
		private const uint ftpDirectoryVms					 = 3;      // OpenVMS (Multinet)
		/// <summary>
		/// Two codes, 4 and 5, carry the same description, so code that branches on format must
		/// handle both of them.
		/// </summary>
		private const uint ftpDirectorySterling1			 = 4;      // Sterling COMMERCE (OS/390)
		private const uint ftpDirectorySterling2			 = 5;      // Sterling COMMERCE (OS/390)
		private const uint ftpDirectoryNetware				 = 6;      // Novell Netware
		/// <summary>
		/// 7 is the highest directory format code.
		/// </summary>
		private const uint ftpDirectoryMlsd					 = 7;      // Machine readable list (MLSD)

		// Indicate open file read or write access/transfer mode
		private const uint ftpFileRead						 = 0;      // read/download file
		/// <summary>
		/// uint, the type of dwOpenMode on FtpOpenFile and FtpOpenFileEx; the four modes are the
		/// sequential values 0–3, not bits.
		/// </summary>
		private const uint ftpFileWrite						 = 1;      // write/upload file
		private const uint ftpFileAppend					 = 2;      // append to remote file
		private const uint ftpFileUnique					 = 3;      // save file under unique name

		// Indicate file transfer options
		private const uint ftpTransferDefault				 = 0;      // default transfer mode
		/// <summary>
		/// These transfer options match the uint dwOptions of FtpGetFileEx, FtpPutFileEx,
		/// FtpVerifyFile and the async get/put imports.
		/// </summary>
		private const uint ftpTransferAppend				 = 1;      // append/resume file
		private const uint ftpTransferVerify				 = 2;      // verify existing file

		// Indicate directory listing output options
		private const uint ftpListDefault					 = 0;      // long directory listing output
		/// <summary>
		/// The listing options match the uint dwOptions of FtpFileList, FtpGetFileList and
		/// FtpAsyncFileList.
		/// </summary>
		private const uint ftpListNameOnly					 = 1;      // short directory listing output

		// Indicate data channel active mode port range.
		private const int ftpActiveMinPort					= 1025;      // lower boundary for legal values
		private const int ftpActiveMaxPort					= 65535;      // upper boundary for legal values
		/// <summary>
		/// Low and high ports are the same order of pair that FtpSetActivePorts takes as nLowPort
		/// and nHighPort.
		/// </summary>
		private const int ftpActiveLowPort					= 1025;     // lowest port for active mode
		private const int ftpActiveHighPort					= 4999;     // highest port for active mode

		// Indicate that the data channel will be used with the FTP
		// command channel or an SFTP data channel
		private const int ftpChannelCommand					= 0;     // command channel, control channel
		private const int ftpChannelData					= 1;     // data transfer channel

		// Indicates that the data channel will be using transport-level
		// encryption (TLS) or will be used for clear text transmission
		private const int ftpChannelClear					= 0;     // clear text (unencrypted) mode
		private const int ftpChannelSecure					= 1;     // explicit TLS (encrypted) mode

		// Supported FTP extended features
		private const uint ftpFeatureSIZE					= 0x00000001;  // SIZE
		private const uint ftpFeatureSTAT					= 0x00000002;  // STAT
		private const uint ftpFeatureMDTM					= 0x00000004;  // MDTM
		private const uint ftpFeatureREST					= 0x00000008;  // REST
		private const uint ftpFeatureSITE					= 0x00000010;  // SITE
		private const uint ftpFeatureIDLE					= 0x00000020;  // IDLE
		private const uint ftpFeatureCHMOD					= 0x00000040;  // CHMOD
		/// <summary>
		/// AUTH, PBSZ, PROT and CCC occupy adjacent bits 7–10, so together they make the mask
		/// 0x780.
		/// </summary>
		private const uint ftpFeatureAUTH					= 0x00000080;  // AUTH
		private const uint ftpFeaturePBSZ					= 0x00000100;  // PBSZ
		private const uint ftpFeaturePROT					= 0x00000200;  // PROT
		private const uint ftpFeatureCCC					= 0x00000400;  // CCC
		private const uint ftpFeatureHOST					= 0x00000800;  // HOST
		private const uint ftpFeatureMLST					= 0x00001000;  // MLST
		private const uint ftpFeatureMFMT					= 0x00002000;  // MFMT
		private const uint ftpFeatureXCRC					= 0x00004000;  // XCRC
		private const uint ftpFeatureXMD5					= 0x00008000;  // XMD5
		private const uint ftpFeatureLANG					= 0x00010000;  // LANG
		/// <summary>
		/// FtpEnableFeature takes one dwFeature with an int flag, which suits toggling a single bit
		/// like this one; FtpSetFeatures replaces the whole mask.
		/// </summary>
		private const uint ftpFeatureUTF8					= 0x00020000;  // UTF8
		private const uint ftpFeatureXQUOTA					= 0x00040000;  // XQUOTA
		private const uint ftpFeatureUTIME					= 0x00080000;  // UTIME

		// FTP UTF8 character set encoding
		private const int ftpEncodingNone					= 0;     // No encoding
		/// <summary>
		/// These encodings are the int values FtpSetFileNameEncoding takes and
		/// FtpGetFileNameEncoding returns.
		/// </summary>
		private const int ftpEncodingANSI					= 1;     // ANSI encoding (code page)
		private const int ftpEncodingUTF8					= 2;     // UTF-8 encoding
		/// <summary>
		/// The default equals ftpEncodingUTF8 (2), so a stored value of 2 can't tell a default
		/// apart from an explicit UTF-8 choice.
		/// </summary>
		private const int ftpEncodingDefault				= 2;     // Default character encoding

		// Client priorities
		private const int ftpPriorityBackground				= 0;  // Client is executing as a background task
		/// <summary>
		/// The levels run from 0 to 4, the int values FtpSetPriority takes and FtpGetPriority
		/// returns.
		/// </summary>
		private const int ftpPriorityLow					= 1;  // Client is executing as a low priority task
		private const int ftpPriorityNormal					= 2;  // Client is executing as a normal task
		private const int ftpPriorityHigh					= 3;  // Client is executing as a high priority task
		private const int ftpPriorityCritical				= 4;  // Client is executing as a critical task
		/// <summary>
		/// −1 lies outside 0–4, so a range check against ftpPriorityLowest and ftpPriorityHighest
		/// rejects it.
		/// </summary>
		private const int ftpPriorityInvalid				= -1;  // Invalid client priority specified
		/// <summary>
		/// These aliases are defined from the named levels (default 2, lowest 0, highest 4), so
		/// they follow any renumbering of those levels.
		/// </summary>
		private const int ftpPriorityDefault				= ftpPriorityNormal;
		private const int ftpPriorityLowest					= ftpPriorityBackground;
		private const int ftpPriorityHighest				= ftpPriorityCritical;

		// Transfer methods
		private const uint fileTypeAuto						 = 0;       // Automatic file type
		private const uint fileTypeAscii						 = 1;       // ASCII text
		private const uint fileTypeEbcdic						 = 2;       // EBCDIC text
		private const uint fileTypeImage						 = 3;       // Image (binary)
		/// <summary>
		/// fileTypeText equals fileTypeAscii (1) and fileTypeBinary equals fileTypeImage (3). A
		/// switch over these values can therefore name only one of each pair, since C# rejects
		/// duplicate case labels.
		/// </summary>
		private const uint fileTypeText						 = 1;       // Text protocol
		private const uint fileTypeBinary					 = 3;       // Binary protocol

		// File structure
		private const uint fileStructNone						 = 0;       // None (file stream)
		private const uint fileStructRecord					 = 1;       // Record oriented
		private const uint fileStructPage						 = 2;       // Paged oriented

		// File mode
		private const uint fileModeStream					 = 0;         // Stream file transfer mode
		private const uint fileModeBlock						 = 1;		// Block transfer mode
		private const uint fileModeCompressed				 = 2;		// Compressed transfer mode
		
		// File permissions
		private const uint fileSymbolicLink					 = 0x1000;		// Symbolic link
		/// <summary>
		/// Owner, group and world each take one hex digit (0x0F00, 0x00F0, 0x000F), with read 4,
		/// write 2 and execute 1, so the hex form reads like an octal mode. For example, rw-r--r--
		/// is 0x0400|0x0200|0x0040|0x0004 = 0x0644, the kind of uint FtpSetFilePermissions takes
		/// and FtpGetFilePermissions returns by ref.
		/// </summary>
		private const uint fileOwnerRead						 = 0x0400; // Owner read permission
		private const uint fileOwnerWrite					 = 0x0200; // Owner write permission
		private const uint fileOwnerExecute					 = 0x0100; // Owner execute permission
		private const uint fileGroupRead					 = 0x0040; // Group read permission
		private const uint fileGroupWrite					 = 0x0020; // Group write permission
		private const uint fileGroupExecute					 = 0x0010; // Group execute permission
		private const uint fileWorldRead						 = 0x0004; // World read permission
		private const uint fileWorldWrite					 = 0x0002; // World write permission
		private const uint fileWorldExecute					 = 0x0001; // World execute permission

		// Internal status codes based on directory list format
		private const uint ftpSterlingStatusTcp				 = 0x04000000;
		private const uint ftpSterlingStatusFtp				 = 0x08000000;
		private const uint ftpSterlingStatusBsc				 = 0x10000000;
		private const uint ftpSterlingStatusAsc				 = 0x20000000;
		private const uint ftpSterlingStatusFts				 = 0x40000000;
		private const uint ftpSterlingStatusOther			 = 0x80000000;  // Other Sterling COMMERCE

		// Task status codes
		private const uint ftpTaskDefault					 = 0;      // No task status
		private const uint ftpTaskActive						 = 0x00000001;  // Task is currently active
		private const uint ftpTaskSuspended					 = 0x00000002;  // Task has been suspended
		private const uint ftpTaskFinished					 = 0x00000004;  // Task has completed execution

		// Connection options
		private const uint ftpOptionNone					 = 0;      // No connection options
		/// <summary>
		/// Each option is one bit, and options OR together into the uint dwOptions of FtpConnect,
		/// FtpProxyConnect, FtpAsyncConnect and FtpAsyncProxyConnect. Example:
		/// Passive|KeepAlive|ExplicitTls = 0x1|0x8|0x2000 = 0x2009.
		/// </summary>
		private const uint ftpOptionPassive					 = 0x00000001;  // Force a passive mode connection
		private const uint ftpOptionFirewall					 = 0x00000002;  // Authenticate with the firewall server
		private const uint ftpOptionNoAuth					 = 0x00000004;  // AUTH is not supported by the server
		private const uint ftpOptionKeepAlive				 = 0x00000008;  // Use NOOP commands to keep connection alive
		private const uint ftpOptionNoAuthRSA				 = 0x00000010;  // Disable RSA key exchange support
		private const uint ftpOptionNoPwdNul				 = 0x00000020;  // Do not send empty password for SSH
		private const uint ftpOptionNoRekey					 = 0x00000040;  // Disable session rekeying for protocol
		private const uint ftpOptionCompatSID				 = 0x00000080;  // Enable compatibility with unknown session ID
		private const uint ftpOptionCompatHMAC				 = 0x00000100;  // Enable HMAC compatibility with unknown session ID
		private const uint ftpOptionVirtualHost				 = 0x00000200;  // Enable virtual host support
		private const uint ftpOptionVerify					 = 0x00000400;  // Verify the server's certificate
		private const uint ftpOptionTrustedSite				 = 0x00000800;  // Trust the server's certificate
		/// <summary>
		/// ftpOptionSecure and ftpOptionImplicitTls share the bit 0x1000, so a test for either
		/// matches both and setting one sets the other.
		/// </summary>
		private const uint ftpOptionSecure					 = 0x00001000;  // Use secure connection (FTPS)
		private const uint ftpOptionImplicitTls				 = 0x00001000;  // Use implicit TLS/SSL connection
		private const uint ftpOptionExplicitTls				 = 0x00002000;  // Use explicit TLS/SSL connection
		/// <summary>
		/// The SSH bit 0x4000 is separate from the implicit (0x1000) and explicit (0x2000) TLS
		/// bits.
		/// </summary>
		private const uint ftpOptionSecureShell				 = 0x00004000;  // Use secure shell connection (SFTP/SSH)
		private const uint ftpOptionSecureFallback			 = 0x00008000;  // Enable fallback to insecure connection
		private const uint ftpOptionTunnel					 = 0x00010000;  // Enable passive mode tunnelling
		private const uint ftpOptionKeepAliveInTransfer		 = 0x00020000;  // Use NOOP commands while transferring data
		private const uint ftpOptionPreferIPv6				 = 0x00040000;  // Prefer IPv6 when establishing connections
		/// <summary>
		/// 0x80000 has the same value as httpOptionFreeThread, and the two sets share several high
		/// bits this way.
		/// </summary>
		private const uint ftpOptionFreeThread				 = 0x00080000;  // Enable free threading for this client handle
		private const uint ftpOptionHiResTimer				 = 0x00100000;  // Use high-resolution timer for transfer rate
		private const uint ftpOptionTLSReuse				 = 0x00200000;  // Make a secure FTP connection with session reuse
		/// <summary>
		/// The default is just the passive bit, 0x1, with no security bits set.
		/// </summary>
		private const uint ftpOptionDefault					 = ftpOptionPassive;

		// Transport service hints
		private const uint ftpServiceNone					 = 0;      // No preferred transport service
		/// <summary>
		/// The service hints are sequential values 0–3, not bits, so they don't combine with OR.
		/// </summary>
		private const uint ftpServiceStandard				 = 1;      // Standard transport service (TCP, SFTP)
		private const uint ftpServiceSecure					 = 2;      // Secure sockets service (FTPS)
		private const uint ftpServiceSSH					 = 3;      // Secure shell service (SFTP)

		// URL composition and parsing flags
		private const uint ftpUrlEncode						 = 1;      // encode the URL path
		private const uint ftpUrlDecode						 = 2;      // decode the URL path
		private const uint ftpUrlCollapse					 = 4;      // collapse directory references
		/// <summary>
		/// 8 has no counterpart among the httpUrl flags, which stop at 4.
		/// </summary>
		private const uint ftpUrlFileType					 = 8;      // determine file type based on extension

		// Idle timeout range
		private const int ftpIdleDefault					 = 300;      // Default setting 5 minutes
		private const int ftpIdleMinimum					 = 30;      // Minimum idle time value
		private const int ftpIdleMaximum					 = 7200;      // Maximum idle time value

		// Event identifiers
		private const uint ftpEventConnect					 = 0x00000001;  // Connection completed
		private const uint ftpEventDisconnect				 = 0x00000002;  // Disconnected from server
		private const uint ftpEventOpenFile					 = 0x00000004;  // Data file has been opened
		private const uint ftpEventCloseFile					 = 0x00000008;  // Data file has been closed
		private const uint ftpEventReadFile					 = 0x00000010;  // Data file has been read
		private const uint ftpEventWriteFile					 = 0x00000020;  // Data file has been written
		private const uint ftpEventTimeout					 = 0x00000040;  // Operation has timed out
		private const uint ftpEventCancel					 = 0x00000080;  // Operation has been canceled
		private const uint ftpEventCommand					 = 0x00000100;  // Command sent to server
		private const uint ftpEventProgress					 = 0x00000200;  // Results generated from command
		private const uint ftpEventGetFile					 = 0x00000400;  // File download progress
		private const uint ftpEventPutFile					 = 0x00000800;  // File upload progress
		/// <summary>
		/// All 32 bits are set, including bits that no event here uses.
		/// </summary>
		private const uint ftpEventsAll						 = 0xFFFFFFFF;  // All events
		/// <summary>
		/// The socket mask is the OR of six events: 0x01|0x02|0x04|0x08|0x10|0x20 = 0x3F. Timeout,
		/// cancel, command, progress and the get/put events fall outside it.
		/// </summary>
		private const uint ftpEventsSocket					 = (ftpEventConnect | ftpEventDisconnect |
																ftpEventOpenFile | ftpEventCloseFile |
																ftpEventReadFile | ftpEventWriteFile);

		// HTTP error status
		private const int httpError						= (-1);

		// Timeout constants
		private const int httpTimeout						= 20;

		// Port number used with connections
		private const int httpPortDefault					= 80;
		/// <summary>
		/// The proxy connect imports take nProxyPort as uint, so these int ports need a cast.
		/// </summary>
		private const int httpPortSecure					= 443;
		private const int httpPortSquid						= 3128;
		private const int httpPortProxy						= 8080;

		/// <summary>
		/// 0 means any address; 0xFFFFFFFF has all 32 bits set, distinct from every value a 0 test
		/// would catch.
		/// </summary>
		private const uint httpAddressAny					= 0;        // inaddr_any
		private const uint httpAddressNone					= (uint)0xFFFFFFFF;        // inaddr_none

		// HTTP protocol version values

		private const uint httpVersion09					= 0x009;		// Persistent connections not supported
		private const uint httpVersion10					= 0x10000;      // Persistent connections not supported
		private const uint httpVersion11					= 0x10001;      // Persistent connections supported 

		// HTTP connection options
		private const uint httpOptionNone					= (uint)0x00000000;	// Default connection
		/// <summary>
		/// The low HTTP option bits mean different things from the FTP ones with the same values
		/// (0x1 is no-cache here but passive in FTP), so the two option sets aren't
		/// interchangeable.
		/// </summary>
		private const uint httpOptionNoCache				= (uint)0x00000001;	// Do not request cached response
		private const uint httpOptionKeepAlive				= (uint)0x00000002;	// Use keep-alive connection sharing
		private const uint httpOptionRedirect				= (uint)0x00000004;	// Automatically follow redirects
		private const uint httpOptionProxy					= (uint)0x00000008;	// Automatically request through proxy
		/// <summary>
		/// The secure, fallback, IPv6, free-thread and hi-res bits (0x1000, 0x8000, 0x40000,
		/// 0x80000, 0x100000) equal the matching ftpOption bits.
		/// </summary>
		private const uint httpOptionSecure					= (uint)0x00001000;	// Establish a secure connection (HTTPS)
		private const uint httpOptionSecureFallback			= (uint)0x00008000;	// Enable fallback to insecure connection
		private const uint httpOptionPreferIPv6				= (uint)0x00040000;	// Prefer IPv6 when establishing connections
		private const uint httpOptionFreeThread				= (uint)0x00080000;	// Enable free threading for this client handle
		private const uint httpOptionHiResTimer				= (uint)0x00100000;	// Use high-resolution timer for transfer rate
		/// <summary>
		/// Zero, unlike ftpOptionDefault, which sets the passive bit. HttpGetOption and
		/// HttpSetOption take one uint dwOption at a time.
		/// </summary>
		private const uint httpOptionDefault				= httpOptionNone;

		// HTTP proxy server types
		private const int httpProxyNone					= 0;		// Proxy isn't being used
		private const int httpProxyCern					= 1;		// CERN-style proxy server
		private const int httpProxyTunnel					= 2;		// Tunneling proxy server
		private const int httpProxyWindows					= 3;		// Use standard local proxy server
		private const int httpProxyOther					= 255;		// Unknown proxy server
		/// <summary>
		/// The default is 3, the local-proxy setting, not 0.
		/// </summary>
		private const int httpProxyDefault					= httpProxyWindows;

		// HTTP authentication methods
		private const uint httpAuthNone						= 0;		// No authentication
		private const uint httpAuthBasic					= 1;		// Basic authentication

		// HTTP message header type
		private const uint httpHeadersRequest				= 0;		// Headers sent with request
		private const uint httpHeadersResponse				= 1;		// Headers returned with response

		// HTTP content types for GetContentType / SetContentType
		private const uint httpContentUnknown				= 0;      	// none
		private const uint httpContentBinary				= 1;      	// application/octet-stream
		private const uint httpContentText					= 2;      	// text/plain
		private const uint httpContentAudio					= 3;      	// audio/*
		private const uint httpContentImage					= 4;      	// image/*
		private const uint httpContentMessage				= 5;      	// message/*
		private const uint httpContentMultipart				= 6;      	// multipart/*
		private const uint httpContentVideo					= 7;      	// video/*

		// HTTP transfer mode
		private const uint httpTransferDefault				= 0;		// Default transfer mode
		private const uint httpTransferConvert			    = 1;		// Convert resource
		private const uint httpTransferCompress				= 2;		// Compress data
		/// <summary>
		/// 0x1000 sits clear of the low mode values, so OR'ing it with one of them keeps both
		/// readable: 0x1000|2 = 0x1002.
		/// </summary>
		private const uint httpTransferUnicode				= 0x1000;   // Unicode text encoding type

		// HTTP submission method
		private const int httpMethodDefault					= 0;		// Use default submission method
		private const int httpMethodGet						= 1;		// Use GET to submit form
		private const int httpMethodPost					= 2;		// Use POST to submit form

		// HTTP post data method
		private const int httpPostDefault					= 0;		// Encode form data in query parameters
		private const int httpPostConvert					= 1;		// Convert data to URL-encoded
		private const int httpPostMultipart					= 2;		// Convert to multipart/form-data

		// HTTP form submission method
		private const int httpSubmitDefault					= 0;		// Convert to URL-encoded
		private const int httpSubmitConvert					= 1;		// Convert to multipart/form-data

		// HTTP form encoding method
		private const int httpFormDefault					= 0;		// Application default
		private const int httpFormEncoded					= 1;		// Use application/x-www-form-urlencoded
		private const int httpFormMultipart					= 2;		// USe multipart/form-data

		// HTTP file encding method
		private const int httpEncodingNone					= 0;		// Encode files as binary data
		private const int httpEncodingURL					= 1;		// Encode files using URL encoding
		private const int httpEncodingXML					= 2;		// Encode files using XML encoding

		// Transport service hints
		private const uint httpServiceNone					= 0;      // No preferred transport service
		private const uint httpServiceStandard				= 1;      // Standard transport service (TCP)
		private const uint httpServiceSecure				= 2;      // Secure sockets service (SSL/TLS)

		// URL composition and parsing flags
		private const uint httpUrlEncode					= 1;      // encode the URL path
		private const uint httpUrlDecode					= 2;      // decode the URL path
		private const uint httpUrlCollapse					= 4;      // collapse directory references

		// Cookie options flags
		private const uint httpCookieSecure					= 0x00000001; // Send cookie only by secure methods
		private const uint httpCookieSession				= 0x00000002; // Set session cookie rather than persistent cookie
		
		// HTTP task status codes
		private const uint httpTaskDefault					= 0;       // No task status
		private const uint httpTaskActive					= 0x00000001;  // Task is currently active
		private const uint httpTaskSuspended				= 0x00000002;  // Task has been suspended
		private const uint httpTaskFinished					= 0x00000004;  // Task has completed execution

		// Client priorities
		private const int httpPriorityBackground				= 0;  // Client is executing as a background task
		private const int httpPriorityLow					= 1;  // Client is executing as a low priority task
		private const int httpPriorityNormal					= 2;  // Client is executing as a normal task
		private const int httpPriorityHigh					= 3;  // Client is executing as a high priority task
		private const int httpPriorityCritical				= 4;  // Client is executing as a critical task
		private const int httpPriorityInvalid				= -1;  // Invalid client priority specified
		private const int httpPriorityDefault				= httpPriorityNormal;
		private const int httpPriorityLowest					= httpPriorityBackground;
		private const int httpPriorityHighest				= httpPriorityCritical;

		// Event identifiers
		private const uint httpEventConnect					= 0x00000001;  // Connection completed
		private const uint httpEventDisconnect				= 0x00000002;  // Disconnected from server
		private const uint httpEventRead						= 0x00000004;  // Socket is readable
		private const uint httpEventWrite					= 0x00000008;  // Socket is writeable
		private const uint httpEventTimeout					= 0x00000010;  // Operation has timed out
		private const uint httpEventCancel					= 0x00000020;  // Operation has been canceled
		private const uint httpEventCommand					= 0x00000040;  // Command sent to server
		private const uint httpEventProgress					= 0x00000080;  // Progress made on current task
		private const uint httpEventRedirect					= 0x00000100;  // Server is redirecting request
		private const uint httpEventsAll						= 0xFFFFFFFF;  // All events
		/// <summary>
		/// The HTTP socket mask is 0x1|0x2|0x4|0x8 = 0x0F.
		/// </summary>
		private const uint httpEventsSocket					= (httpEventConnect | httpEventDisconnect |
																httpEventRead | httpEventWrite);
#pragma warning restore 1591

		// Private class members, instance variables
		private bool		m_bDisposed;			// True if object has been disposed
		private bool		m_bAuthenticated;		// True if user has been authenticated
		private bool		m_bAutoDetected;		// True if file type was auto-detected
		private bool		m_bCompression;			// True if data compression is enabled
		private bool		m_bConnected;			// True if client is connected
		private int			m_nDirFormat;			// Directory list format
		/// <summary>
		/// Holds an OR of the ftpFeature bits, the same shape as FtpGetFeatures' result and
		/// FtpSetFeatures' argument.
		/// </summary>
		private uint		m_dwFeatures;			// FTP extended features
		private bool		m_bFeaturesChanged;		// Extended features changed
		private int			m_nIdleTime;			// Idle timeout
		private bool		m_bInitialized;			// True if client has been initialized
		private bool		m_bKeepAlive;			// True if keep-alive is enabled
		/// <summary>
		/// uint, the same type as FtpGetLastError, HttpGetLastError and GetErrorString's dwError.
		/// </summary>
		private uint		m_dwLastError;			// Last error (thread-local)
		/// <summary>
		/// int, matching FtpGetResultCode and HttpGetResultCode.
		/// </summary>
		private int			m_nLastResult;			// Last result code from server
		private bool		m_bLocalize;			// True if localize date/time values
		/// <summary>
		/// The proxy and remote ports are int while the connect imports take ports as uint.
		/// </summary>
		private int			m_nProxyPort;			// Proxy port number
		private int			m_nProxyType;			// Proxy server type
		private int			m_nRemotePort;			// Remote port number
		private bool		m_bSecure;				// True if connection is secure
		private uint		m_dwSecureProtocol;		// Secure protocol (only when instantiated)
		/// <summary>
		/// uint, the type the async imports return and FtpGetTaskId and HttpGetTaskId give back.
		/// </summary>
		private uint		m_nTaskId;				// Asynchronous operation task ID
		private bool		m_bThrowError;			// True enables exception handling
		/// <summary>
		/// int, matching GetTimeZoneOffset's return and FtpGetServerTimeZone's ref int.
		/// </summary>
		private int			m_nTimeZone;			// Time zone bias
		private bool		m_bTrace;				// True if tracing is enabled
		/// <summary>
		/// uint, matching EnableTrace's dwTraceFlags.
		/// </summary>
		private uint		m_dwTraceFlags;			// Tracing flags
		/// <summary>
		/// ulong can count past 4,294,967,295 bytes, which a uint total could not.
		/// </summary>
		private ulong		m_ulTransferBytes;		// Total transfer bytes
		private uint		m_dwTransferRate;		// Average transfer rate
		private uint		m_dwTransferTime;		// Total time for transfer
		private FileServerType	m_fileServerType;	// Type of server being used		
		private ThreadingModel	m_threadModel;		// Threading model for instance

		// Callbacks registered with the native library
		private FtpEventDelegate	m_ftpEventHandler;	// FTP event callback
		private FtpEventDelegate	m_ftpAsyncHandler;	// FTP asynchronous task callback
		/// <summary>
		/// The FTP and HTTP callbacks have separate delegate types, and each import accepts only
		/// its own type.
		/// </summary>
		private HttpEventDelegate	m_httpEventHandler;	// HTTP event callback
		private HttpEventDelegate	m_httpAsyncHandler;	// HTTP asynchronous task callback

		// Event handler storage
		private EventHandler				m_onDisposed;
		private OnCommandEventHandler		m_onCommand;
		private OnErrorEventHandler			m_onError;
		private OnGetFileEventHandler		m_onGetFile;
		private OnProgressEventHandler		m_onProgress;
		private OnPutFileEventHandler		m_onPutFile;
		private OnTaskBeginEventHandler		m_onTaskBegin;
		private OnTaskEndEventHandler		m_onTaskEnd;
		private OnTaskRunEventHandler		m_onTaskRun;
		private EventHandler				m_onCompleted;

		#region Kernel32 imports
		/// <summary>
		/// Returns a pointer to the first byte of a global memory block and raises its lock count;
		/// each successful lock needs a matching GlobalUnlock.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "GlobalLock"), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr GlobalLock(IntPtr hMem);

		/// <summary>
		/// Returns nonzero while the block is still locked and zero once the lock count reaches
		/// zero.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "GlobalUnlock"), SuppressUnmanagedCodeSecurity]
		private static extern int GlobalUnlock(IntPtr hMem);

		/// <summary>
		/// Returns IntPtr.Zero on success and the original handle on failure.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "GlobalFree"), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr GlobalFree(IntPtr hMem);

		/// <summary>
		/// Same return rule as GlobalFree, for memory allocated with the local heap functions.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "LocalFree"), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr LocalFree(IntPtr hMem);

		/// <summary>
		/// RtlMoveMemory copies nLength bytes and allows overlapping regions. The byte[]
		/// destination is pinned for the call, so nLength must not exceed the array's length. The
		/// length is IntPtr because the native parameter is pointer-sized.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory"), SuppressUnmanagedCodeSecurity]
		private static extern void CopyMemory([MarshalAs(UnmanagedType.LPArray)] byte[] lpDestination, IntPtr lpSource, IntPtr nLength);

		/// <summary>
		/// Copies raw bytes straight into a managed FtpUrl. This matches only when FtpUrl's managed
		/// layout equals the native struct, and nLength should be that struct's size.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory"), SuppressUnmanagedCodeSecurity]
		private static extern void CopyMemory(ref FtpUrl lpDestination, IntPtr lpSource, IntPtr nLength);

		/// <summary>
		/// The same raw copy into HttpUrl, with the same layout and size rule.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory"), SuppressUnmanagedCodeSecurity]
		private static extern void CopyMemory(ref HttpUrl lpDestination, IntPtr lpSource, IntPtr nLength);

		/// <summary>
		/// lstrcpynW copies at most nLength − 1 characters and then writes a terminating null. For
		/// example, nLength 5 on "abcdefg" yields "abcd". The StringBuilder's capacity must be at
		/// least nLength.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "lstrcpynW", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDestination, IntPtr lpszSource, int nLength);

		/// <summary>
		/// Returns the length in characters without the terminator, and 0 for a null pointer.
		/// Length + 1 is the nLength that lets CopyString copy the whole string.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "lstrlenW", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int StringLength(IntPtr lpszString);

		/// <summary>
		/// Returns the bytes written, or the size needed when cbMultiByte is 0, and 0 on failure. A
		/// cchWideChar of −1 converts through the terminating null and counts it.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "WideCharToMultiByte"), SuppressUnmanagedCodeSecurity]
		private static extern int WideCharToMultiByte(uint CodePage, uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string lpWideCharStr, int cchWideChar, [Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder lpMultiByteStr, int cbMultiByte, IntPtr lpDefaultChar, IntPtr lpUsedDefaultChar);
		#endregion

		#region Library imports
		/// <summary>
		/// Every import from here on binds by export ordinal ("#n"), not by name. The numbers must
		/// match the library's export table exactly, or a call lands in a different function with a
		/// different signature.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1"), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr CreateMessageWindow();

		/// <summary>
		/// Takes the handle CreateMessageWindow returns.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#2"), SuppressUnmanagedCodeSecurity]
		private static extern void DestroyMessageWindow(IntPtr hWnd);

		/// <summary>
		/// Neither trace import takes a client handle, so tracing is not tied to any one
		/// connection.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#3"), SuppressUnmanagedCodeSecurity]
		private static extern int DisableTrace();

		/// <summary>
		/// The path is marshaled as a wide string, and the flags are a uint like m_dwTraceFlags.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#4", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int EnableTrace([MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile, uint dwTraceFlags);

		/// <summary>
		/// Writes the text for a uint error code into a caller-sized buffer; maxErrorString gives a
		/// fitting capacity.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int GetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int GetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, int nMaxLength);

		/// <summary>
		/// Both ref uint arguments are in/out, so the native side can write values back into the
		/// caller's variables.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

		/// <summary>
		/// Takes no arguments and returns an int, the type of m_nTimeZone.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#8"), SuppressUnmanagedCodeSecurity]
		private static extern int GetTimeZoneOffset();
		#endregion

		#region FTP imports
		/// <summary>
		/// Like most FTP imports, this returns an int status; ftpError (−1) is the error status
		/// value declared above, and FtpGetLastError returns a uint code.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#222", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpAccount(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszAccount);

		/// <summary>
		/// Length and record size are uint, so they are limited to 32-bit values.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#227", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpAllocate(IntPtr hClient, uint dwFileLength, uint dwRecSize);

		/// <summary>
		/// Returns a client handle and takes a window handle and uint message number, the types of
		/// CreateMessageWindow's result and eventMessage. lpCredentials is the pointer type
		/// FtpCreateSecurityCredentials fills.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#228", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr FtpAsyncConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, uint nTimeout, uint dwOptions, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

		/// <summary>
		/// Returns a uint task id rather than a status. The id can go to FtpTaskWait, FtpTaskAbort,
		/// FtpGetTaskStatusEx and the other Task imports, and the callback and dwParam are handed
		/// to the native side with the call.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#229", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAsyncFileList(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

		/// <summary>
		/// The buffer is a raw pointer rather than a pinned array, so the memory it points to has
		/// to stay allocated and unmoved until the task finishes; lpdwLength is in/out.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#230", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAsyncGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, IntPtr lpvBuffer, ref uint lpdwLength, uint dwReserved, FtpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// The offset is uint, capped at 4,294,967,295, so offsets of 4 GiB or more need the Ex
		/// form below.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#231", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAsyncGetFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, uint dwOffset, FtpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// The ulong offset covers files of any size the native side supports.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#232", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAsyncGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset, FtpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// The proxy type is uint, so the int m_nProxyType needs a cast, and the window and message
		/// arguments match FtpAsyncConnect's.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#233", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr FtpAsyncProxyConnect(uint idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, uint nProxyPort, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nTimeout, uint dwOptions, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

		/// <summary>
		/// Same pointer lifetime rule as FtpAsyncGetData; dwLength here is a plain input.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#234", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAsyncPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, IntPtr lpvBuffer, uint dwLength, uint dwReserved, FtpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// Same uint offset limit as FtpAsyncGetFile, and the Ex form below takes a ulong.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#235", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAsyncPutFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, uint dwOffset, FtpEventDelegate lpEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#236", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAsyncPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset, FtpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// Takes a native thread id, which in .NET differs from a managed thread's ManagedThreadId.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#237", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpAttachThread(IntPtr hClient, uint dwThreadId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#239", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpCancel(IntPtr hClient);

		/// <summary>
		/// The path goes to the server as a wide string; the status is an int.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#241", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpChangeDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#242", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpChangeDirectoryUp(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#245", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpCloseDirectory(IntPtr hClient);

		/// <summary>
		/// Takes only the client handle, not a file name.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#246", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpCloseFile(IntPtr hClient);

		/// <summary>
		/// The command verb and its parameter are passed as separate strings.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#247", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpCommand(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand, [MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

		/// <summary>
		/// The blocking counterpart of FtpAsyncConnect, without the window and message arguments.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#249", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr FtpConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nRemotePort, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, uint nTimeout, uint dwOptions, IntPtr lpCredentials);

		/// <summary>
		/// Host, credentials and other connection details come from the URL string, since no
		/// separate user, password or credentials arguments are taken.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#248", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr FtpConnectUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, uint nTimeout, uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#250", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpCreateDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName);

		/// <summary>
		/// Writes a pointer through ref IntPtr lppCredentials. That pointer is what the connect
		/// imports take as lpCredentials, and FtpDeleteSecurityCredentials takes it by ref to
		/// release it. dwProtocol is a uint, like m_dwSecureProtocol.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#251", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpCreateSecurityCredentials(uint dwProtocol, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName, IntPtr lpvReserved, ref IntPtr lppCredentials);

		/// <summary>
		/// Reads the FtpUrl by ref and writes the URL text into the StringBuilder; nMaxLength is
		/// uint and must not exceed the builder's capacity.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#253", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpCreateUrl(ref FtpUrl lpURL, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszURL, uint nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#254", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpDeleteFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		/// <summary>
		/// By ref, so the native side can write back to the caller's variable.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#255", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern void FtpDeleteSecurityCredentials(ref IntPtr lppCredentials);

		/// <summary>
		/// Takes only the client handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#260", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpDisableEvents(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#261", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpDisconnect(IntPtr hClient);

		/// <summary>
		/// Static and handle-free: it works from a URL and fills the caller's FtpTransferStatus in
		/// place through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#263", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref FtpTransferStatus lpStatus, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

		/// <summary>
		/// Same as FtpDownloadFile, but fills the larger FtpTransferStatusEx and takes an extra
		/// reserved uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#264", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpDownloadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, uint dwReserved, ref FtpTransferStatusEx lpStatusEx, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#267", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEnableEvents(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg);

		/// <summary>
		/// The Ex form adds a uint event mask built from the ftpEvent bits, such as ftpEventsSocket
		/// (0x3F).
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#268", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

		/// <summary>
		/// bEnable is an int used as a Boolean, so any nonzero value enables; the other int flags
		/// in these imports work the same way.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#269", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEnableFeature(IntPtr hClient, uint dwFeature, int bEnable);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#270", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEnableKeepAlive(IntPtr hClient, int bEnable);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#271", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEndOfFile(IntPtr hClient);

		/// <summary>
		/// lpFileList is a raw pointer, so the memory behind it must hold room for nMaxFiles
		/// entries.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#272", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEnumFiles(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwOptions, IntPtr lpFileList, int nMaxFiles);

		/// <summary>
		/// Same pointer and capacity rule as FtpEnumFiles.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#273", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEnumFilesEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwOptions, IntPtr lpFileList, int nMaxFiles);

		/// <summary>
		/// The native side writes task ids into the pinned array, so nMaxTasks must not exceed the
		/// array's length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#276", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpEnumTasks([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nMaxTasks, uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#277", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpFileList(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName, uint dwOptions);

		/// <summary>
		/// Turns an InternetAddress into text; the StringBuilder needs capacity for nMaxLength
		/// characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#279", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#280", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpFreezeEvents(IntPtr hClient, int bFreeze);

		/// <summary>
		/// Both ports come back through ref uint and are converted to int only by a cast.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#282", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetActivePorts(IntPtr hClient, ref uint nLowPort, ref uint nHighPort);

		/// <summary>
		/// The int flag asks for the file to be scanned; the result is an int type code comparable
		/// with the fileType values after a cast.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#284", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetAutoFileType(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, int bScanFile);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#285", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetBufferSize(IntPtr hClient);

		/// <summary>
		/// Takes the channel index, 0 or 1, and returns an int mode.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#286", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetChannelMode(IntPtr hClient, int nChannel);

		/// <summary>
		/// Fills the caller's FtpClientQuota struct in place.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#298", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetClientQuota(IntPtr hClient, ref FtpClientQuota lpClientQuota);

		/// <summary>
		/// This ordinal #313 has two overloads. Here the data lands in a pinned byte[] whose size
		/// goes in through lpnLength, and the byte count comes back through it, so lpnLength must
		/// not exceed the array length on entry.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#313", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, ref uint lpnLength, uint dwReserved);

		/// <summary>
		/// The second #313 form returns an IntPtr through ref. When that IntPtr is a global memory
		/// handle, GlobalLock, CopyMemory, GlobalUnlock and GlobalFree above are the matching steps
		/// to read and release it.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#313", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, ref IntPtr hgblBuffer, ref uint lpdwLength, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#314"), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetDefaultZoneId(IntPtr hClient, ref uint lpdwZoneId);

		/// <summary>
		/// Writes the working directory into a caller buffer; maxServerPath gives a fitting
		/// capacity.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#315", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int cchBuffer);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#316"), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetDirectoryFormat(IntPtr hClient);

		/// <summary>
		/// Returns the ftpFeature bits as a uint mask.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#317"), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpGetFeatures(IntPtr hClient);

		/// <summary>
		/// The ulong offset lifts the 4 GiB limit of uint offsets.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#319", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong dwOffset);

		/// <summary>
		/// The listing text lands in the StringBuilder, whose capacity must be at least nMaxLength.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#320", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileList(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#321", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileMask(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileMask, int cchFileMask);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#322", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileNameEncoding(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#323", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFilePermissions(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref uint lpdwPermissions);

		/// <summary>
		/// The size comes back as a ulong through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#325", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileSizeEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref ulong lpFileSize);

		/// <summary>
		/// The ordinals here are not in name order: FtpGetFileStatus is #327 and FtpGetFileStatusEx
		/// #326. Each number has to be copied exactly, not inferred from its neighbours.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#327", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileStatus(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref FtpFileStatus lpFileStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#326", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileStatusEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref FtpFileStatusEx lpFileStatusEx);

		/// <summary>
		/// bLocalize is an int flag, set from a Boolean such as m_bLocalize.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#328", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileTime(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref SystemTime lpstFileTime, int bLocalize);

		/// <summary>
		/// This ordinal #329 has two overloads. This one fills a host URL StringBuilder of up to
		/// nMaxLength characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#329", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, ref uint dwZoneId, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostUrl, int nMaxLength);

		/// <summary>
		/// The IntPtr form of #329 lets a caller pass IntPtr.Zero where no host URL buffer is
		/// wanted.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#329", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, ref uint dwZoneId, IntPtr lpszHostUrl, int nMaxLength);

		/// <summary>
		/// The caller's FtpFileStatus is filled in place through ref, and the Next form below takes
		/// the same struct.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#330", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFirstFile(IntPtr hClient, ref FtpFileStatus lpFileStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#331", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetFirstFileEx(IntPtr hClient, ref FtpFileStatusEx lpFileStatusEx);

		/// <summary>
		/// Converts address text to an InternetAddress without a name lookup; FtpGetHostAddress
		/// below takes a host name instead.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#283", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref InternetAddress lpAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#332", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, int nAddressFamily, ref InternetAddress lpAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#333", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetHostName(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#334"), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetIdleTimeout(IntPtr hClient);

		/// <summary>
		/// Takes no handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#335", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpGetLastError();

		/// <summary>
		/// Fills both the address struct and an int port through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#336", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetLocalAddress(IntPtr hClient, int nAddressFamily, ref InternetAddress lpAddress, ref int lpnPort);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#337", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

		/// <summary>
		/// The local directory, remote directory and file mask are separate strings.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#338", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetMultipleFiles(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#339", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetNextFile(IntPtr hClient, ref FtpFileStatus lpFileStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#340", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetNextFileEx(IntPtr hClient, ref FtpFileStatusEx lpFileStatusEx);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#341", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetPriority(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#346", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetProxyType(IntPtr hClient);

		/// <summary>
		/// The int result code pairs with FtpGetResultString's text and has the type of
		/// m_nLastResult.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#348", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetResultCode(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#349", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetResultString(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage, int cbMessage);

		/// <summary>
		/// Fills the caller's SecurityInfo struct in place.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#350", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetSecurityInformation(IntPtr hClient, ref SecurityInfo lpSecurityInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#351", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetSecurityZoneId([MarshalAs(UnmanagedType.LPWStr)] string lpszResource, ref uint lpdwZoneId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#357", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetServerInformation(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszParam, int cbParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#364", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetServerStatus(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszParam, int cbParam);

		/// <summary>
		/// The offset comes back through ref int.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#366", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetServerTimeZone(IntPtr hClient, ref int lpnTimeZone);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#368", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetServerType(IntPtr hClient);

		/// <summary>
		/// Maps a port number to a service name, and FtpGetServicePort does the reverse.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#371", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetServiceName(int nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#372", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#373", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetStatus(IntPtr hClient);

		/// <summary>
		/// Takes a task id, not a client handle, so it can be asked after the client call has
		/// returned.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#374", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpGetTaskError(uint nTaskId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#376", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpGetTaskId(IntPtr hClient);

		/// <summary>
		/// Fills FtpTransferStatusEx for a task id rather than a client handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#377", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetTaskStatusEx(uint nTaskId, uint dwReserved, ref FtpTransferStatusEx lpStatusEx);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#379", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetTimeout(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#381", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpGetTransferStatusEx(IntPtr hClient, ref FtpTransferStatusEx lpStatusEx);

		/// <summary>
		/// Takes a runtime key string and a uint reserved argument; FtpUninitializeClass is the
		/// matching teardown import.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#382", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#384", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpIsBlocking(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#388", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpIsConnected(IntPtr hClient);

		/// <summary>
		/// The timeout is int here but uint in HttpIsReadable, and the bytes available come back
		/// through ref uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#389", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpIsReadable(IntPtr hClient, int nTimeout, ref uint lpdwAvail);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#391", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpIsWritable(IntPtr hClient, int nTimeout);

		/// <summary>
		/// Takes user, password and account as separate strings, where FtpUsername, FtpPassword and
		/// FtpAccount send one each.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#392", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpLogin(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszAccount);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#393", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpLogout(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#394", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpMountStructure(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#397", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpOpenDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszDirectory);

		/// <summary>
		/// The offset is uint, so offsets of 4 GiB or more need FtpOpenFileEx.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#398", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpOpenFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwOpenMode, uint dwFileOffset);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#399", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpOpenFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwOpenMode, uint dwReserved, ulong uiFileOffset);

		/// <summary>
		/// Writes a pointer through ref IntPtr. The CopyMemory overload taking ref FtpUrl can copy
		/// from such a pointer into a managed struct.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#400", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpParseUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, uint dwOptions, ref IntPtr lpURL);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#401", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpPassword(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

		/// <summary>
		/// The blocking counterpart of FtpAsyncProxyConnect.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#402", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr FtpProxyConnect(uint idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, uint nProxyPort, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nTimeout, uint dwOptions, IntPtr lpCredentials);

		/// <summary>
		/// This ordinal #403 has two overloads. The byte[] form sends dwLength bytes from a pinned
		/// array, so dwLength must not exceed the array length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#403", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, uint dwLength, uint dwReserved);

		/// <summary>
		/// The string form of #403 marshals the data as UTF-16 wide characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#403", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, uint dwLength, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#405", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#406", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpPutMultipleFiles(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteDirectory, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask, uint dwReserved);

		/// <summary>
		/// Reads into a pinned array; cbData must not exceed the array length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#407", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpRead(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpData, int cbData);

		/// <summary>
		/// The int flag comes back through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#408", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpReadFileList(IntPtr hClient, ref int bParsed);

		/// <summary>
		/// The delegate registered here must stay reachable for as long as the event can fire, as
		/// the callback fields above allow.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#409", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpRegisterEvent(IntPtr hClient, uint nEventId, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

		/// <summary>
		/// Maps a file extension to a uint fileType value.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#410", CharSet = CharSet.Unicode)]
		private static extern int FtpRegisterFileType(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszExtension, uint nFileType);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#413", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpRemoveDirectory(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszPathName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#414", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpRenameFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszOldName, [MarshalAs(UnmanagedType.LPWStr)] string lpszNewName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#416", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpReset(IntPtr hClient);

		/// <summary>
		/// The low and high ports are uint; the legal and default bounds are the ftpActive
		/// constants above.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#425", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetActivePorts(IntPtr hClient, uint nLowPort, uint nHighPort);

		/// <summary>
		/// Takes an int size; minBufferSize and maxBufferSize bound the values declared above.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#426", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetBufferSize(IntPtr hClient, int nBufferSize);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#427", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetChannelMode(IntPtr hClient, int nChannel, int nMode);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#434"), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetDefaultZoneId(IntPtr hClient, uint dwZoneId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#435"), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetDirectoryFormat(IntPtr hClient, int idFormat);

		/// <summary>
		/// Returns a uint mask, the type of m_dwFeatures.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#436"), SuppressUnmanagedCodeSecurity]
		private static extern uint FtpSetFeatures(IntPtr hClient, uint dwFeatures);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#437", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileMask(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileMask);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#438", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileMode(IntPtr hClient, uint fuMode);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#439", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileNameEncoding(IntPtr hClient, int nEncoding);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#440", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFilePermissions(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwPermissions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#441", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileStructure(IntPtr hClient, uint fuStructure);

		/// <summary>
		/// Takes the time by ref, with no localize flag, unlike FtpGetFileTime.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#442", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileTime(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref SystemTime lpstFileTime);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#443", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileType(IntPtr hClient, uint fuType);

		/// <summary>
		/// This ordinal #444 has two overloads. This one passes the host URL as text.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#444", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, uint dwZoneId, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostUrl);

		/// <summary>
		/// The IntPtr form of #444 can pass IntPtr.Zero in place of the host URL string.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#444", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, uint dwZoneId, IntPtr lpszHostUrl);

		/// <summary>
		/// Takes the int idle time; the ftpIdle constants give a range of 30–7200 seconds.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#445"), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetIdleTimeout(IntPtr hClient, int nIdleTime);

		/// <summary>
		/// Sets the code FtpGetLastError returns; it takes no handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#446", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern void FtpSetLastError(uint dwError);

		/// <summary>
		/// The int flag is nonzero for passive.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#447", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetPassiveMode(IntPtr hClient, int bPassive);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#448", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetPriority(IntPtr hClient, int nPriority);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#457", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpSetTimeout(IntPtr hClient, int nTimeout);

		/// <summary>
		/// Takes a task id and a wait in milliseconds as uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#458", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpTaskAbort(uint nTaskId, uint dwMilliseconds);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#459", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpTaskDone(uint nTaskId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#460", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpTaskResume(uint nTaskId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#461", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpTaskSuspend(uint nTaskId);

		/// <summary>
		/// The elapsed time and the task error come back through the two ref uint arguments.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#462", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpTaskWait(uint nTaskId, uint dwMilliseconds, uint dwReserved, ref uint lpdwElapsed, ref uint lpdwError);

		/// <summary>
		/// nTasks must not exceed the length of the id array, because the array is passed as a
		/// pinned pointer.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#463", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpTaskWaitAll([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

		/// <summary>
		/// Same array and count rule as FtpTaskWaitAll.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#464", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpTaskWaitAny([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#465", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern void FtpUninitializeClass();

		/// <summary>
		/// Static, like FtpDownloadFile: it works from a URL and fills the caller's
		/// FtpTransferStatus through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#468", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpUploadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref FtpTransferStatus lpStatus, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

		/// <summary>
		/// The Ex form fills the larger FtpTransferStatusEx.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#469", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpUploadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, uint dwReserved, ref FtpTransferStatusEx lpStatusEx, FtpEventDelegate lpfnEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#470", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpUsername(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName);

		/// <summary>
		/// Takes only the URL string and returns an int status.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#471", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpValidateUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszUrl);

		/// <summary>
		/// Compares a local file with a remote file, controlled by uint options.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#472", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpVerifyFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions);

		/// <summary>
		/// This ordinal #473 has two overloads. The byte[] form sends nLength bytes from a pinned
		/// array, so nLength must not exceed its length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#473", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int nLength);

		/// <summary>
		/// The string form of #473 marshals the buffer as UTF-16.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#473", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int FtpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, int nLength);
		#endregion

		#region HTTP imports
		/// <summary>
		/// Adds cbFieldData bytes from a pinned array to the form that hForm, HttpCreateForm's
		/// result, refers to.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#474", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpAddFormField(IntPtr hForm, [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName, [MarshalAs(UnmanagedType.LPArray)] byte[] lpFieldData, int cbFieldData, uint dwReserved);

		/// <summary>
		/// Adds a file by name under a field name to the same form handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#475", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpAddFormFile(IntPtr hForm, [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwReserved);

		/// <summary>
		/// Takes dwVersion, with the httpVersion layout of major in the high 16 bits, and the same
		/// window and message arguments as FtpAsyncConnect.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#481", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr HttpAsyncConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nRemotePort, uint nTimeout, uint dwOptions, uint dwVersion, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

		/// <summary>
		/// Returns a uint task id; the raw buffer pointer must stay valid until the task ends.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#482", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, IntPtr lpvBuffer, ref uint lpdwLength, uint dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// uint offset, so offsets of 4 GiB or more need HttpAsyncGetFileEx.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#483", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncGetFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, uint dwOffset, HttpEventDelegate lpEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#484", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset, HttpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// Both the request buffer and the result buffer are raw pointers, so both must outlive the
		/// task; lpcbResult is in/out.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#485", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncPostData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, IntPtr lpvBuffer, uint cbBuffer, IntPtr lpvResult, ref uint lpcbResult, uint dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// The XML goes as a wide string, and the result goes into a raw pointer buffer.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#487", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncPostXml(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPWStr)] string lpszXmlData, IntPtr lpvResult, ref uint lpcbResult, uint dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// Takes both proxy and remote ports as uint, along with a version and credentials.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#488", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr HttpAsyncProxyConnect(uint idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, uint nProxyPort, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nRemotePort, uint nTimeout, uint dwOptions, uint dwVersion, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

		/// <summary>
		/// Same pointer lifetime rule as the other async data imports.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#489", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, IntPtr lpvBuffer, uint dwLength, uint dwReserved, HttpEventDelegate lpEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#490", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncPutFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, uint dwOffset, HttpEventDelegate lpEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#491", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset, HttpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// Sends the form hForm asynchronously into a raw result buffer.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#492", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAsyncSubmitForm(IntPtr hClient, IntPtr hForm, IntPtr lpvResult, ref uint lpcbResult, uint dwOptions, HttpEventDelegate lpEventProc, IntPtr dwParam);

		/// <summary>
		/// Takes a native thread id, like FtpAttachThread.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#493", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpAttachThread(IntPtr hClient, uint dwThreadId);

		/// <summary>
		/// idMethod takes the uint httpAuth values.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#495", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpAuthenticate(IntPtr hClient, uint idMethod, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#496", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpCancel(IntPtr hClient);

		/// <summary>
		/// Clears the fields of a form handle; HttpDestroyForm releases the form handle itself.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#499", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpClearForm(IntPtr hForm);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#502", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpCloseFile(IntPtr hClient);

		/// <summary>
		/// The parameter is a pinned byte array of cbParameter bytes, so cbParameter must not
		/// exceed its length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#503", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpCommand(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCommand, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, [MarshalAs(UnmanagedType.LPArray)] byte[] lpParameter, int cbParameter, uint dwReserved);

		/// <summary>
		/// The blocking counterpart of HttpAsyncConnect.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#505", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr HttpConnect([MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nRemotePort, uint nTimeout, uint dwOptions, uint dwVersion, IntPtr lpCredentials);

		/// <summary>
		/// Connection details come from the URL string.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#504", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr HttpConnectUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, uint nTimeout, uint dwOptions);

		/// <summary>
		/// Length and offset are uint; HttpCreateFileEx takes them as ulong.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#506", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpCreateFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwLength, uint dwOffset);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#507", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpCreateFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwOptions, ulong uiLength, ulong uiOffset);

		/// <summary>
		/// Returns a form handle that the form imports take as hForm; the method and type arguments
		/// are uint while the httpMethod and httpForm constants are int.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#508", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr HttpCreateForm([MarshalAs(UnmanagedType.LPWStr)] string lpszFormAction, uint nFormMethod, uint nFormType, uint dwReserved);

		/// <summary>
		/// The same credentials pattern as FtpCreateSecurityCredentials, with its own release
		/// import, HttpDeleteSecurityCredentials.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#509", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpCreateSecurityCredentials(uint dwProtocol, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] string lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] string lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertStore, [MarshalAs(UnmanagedType.LPWStr)] string lpszCertName, IntPtr lpvReserved, ref IntPtr lppCredentials);

		/// <summary>
		/// Reads the HttpUrl by ref and writes the URL text into a buffer of up to nMaxLength
		/// characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#511", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpCreateUrl(ref HttpUrl lpURL, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszURL, uint nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#514", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDeleteFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#515", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDeleteFormField(IntPtr hForm, [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName);

		/// <summary>
		/// Takes the uint httpHeaders type, request or response.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#516", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDeleteHeaders(IntPtr hClient, uint nHeaderType);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#517", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern void HttpDeleteSecurityCredentials(ref IntPtr lppCredentials);

		/// <summary>
		/// Releases a form handle made by HttpCreateForm.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#522", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDestroyForm(IntPtr hForm);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#523", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDisableEvents(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#524", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDisconnect(IntPtr hClient);

		/// <summary>
		/// Static and URL-driven, filling HttpTransferStatus through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#526", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref HttpTransferStatus lpStatus, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#527", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpDownloadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref HttpTransferStatusEx lpStatusEx, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

		/// <summary>
		/// The int flag is set from a Boolean such as m_bCompression.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#530", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpEnableCompression(IntPtr hClient, int bEnable);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#531", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpEnableEvents(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg);

		/// <summary>
		/// The mask uses the httpEvent bits, whose values differ from the ftpEvent bits.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#532", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

		/// <summary>
		/// The task array's length must cover nMaxTasks.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#535", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpEnumTasks([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nMaxTasks, uint dwOptions);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#537", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#538", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpFreezeEvents(IntPtr hClient, int bFreeze);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#540", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref InternetAddress lpAddress);

		/// <summary>
		/// This ordinal #568 has two overloads. This one fills the value, path and domain buffers,
		/// each with its own int length, plus the expiry time and flags through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#568", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieValue, int nCookieValue, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookiePath, int nCookiePath, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieDomain, int nCookieDomain, ref SystemTime lpstCookieExpires, ref uint lpdwCookieFlags);

		/// <summary>
		/// The IntPtr form of #568 lets the path, domain, expiry and flag arguments be IntPtr.Zero
		/// when only the value is wanted.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#568", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieValue, int nCookieValue, IntPtr lpszCookiePath, int nCookiePath, IntPtr lpszCookieDomain, int nCookieDomain, IntPtr lpstCookieExpires, IntPtr lpdwCookieFlags);

		/// <summary>
		/// This ordinal #569 has two overloads. The byte[] form takes the array size in lpdwLength
		/// and returns the count through it.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#569", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, ref uint lpdwLength, uint dwOptions);

		/// <summary>
		/// The ref IntPtr form of #569 returns an IntPtr in the same style as the second
		/// FtpGetData.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#569", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, ref IntPtr hgblBuffer, ref uint lpdwLength, uint dwOptions);

		/// <summary>
		/// Fills a caller buffer; maxUserAgent gives a fitting capacity.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#570", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetDefaultUserAgent([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszUserAgent, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#571"), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetDefaultZoneId(IntPtr hClient, ref uint lpdwZoneId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#572", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetEncodingType(IntPtr hClient);

		/// <summary>
		/// uint offset; HttpGetFileEx takes a ulong.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#573", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, uint dwOffset);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#574", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset);

		/// <summary>
		/// Size through ref uint caps at 4,294,967,295; HttpGetFileSizeEx returns a ulong.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#575", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFileSize(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref uint lpdwFileSize);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#576", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFileSizeEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref ulong lpFileSize);

		/// <summary>
		/// bLocalize is an int flag, as in FtpGetFileTime.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#577", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFileTime(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, ref SystemTime lpstFileTime, int bLocalize);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#578", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, ref uint dwZoneId, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostUrl, int nMaxLength);

		/// <summary>
		/// Returns a uint cookie handle, the type HttpGetNextCookie takes as dwCookie. The ref int
		/// lengths go in as buffer capacities and can be written back.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#579", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpGetFirstCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszName, ref int lpcchName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, ref int lpcchValue);

		/// <summary>
		/// Header name and value lengths are ref int, so each can be written back by the native
		/// side.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#580", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFirstHeader(IntPtr hClient, uint nHeaderType, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader, ref int lpcchHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, ref int lpcchValue);

		/// <summary>
		/// Reads the form's properties into a caller struct; HttpSetFormProperties writes them.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#581", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetFormProperties(IntPtr hForm, ref HttpFormProperties lpFormProp);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#582", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, int nAddressFamily, ref InternetAddress lpAddress);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#583", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetHostName(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#584", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpGetLastError();

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#585", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetLocalAddress(IntPtr hClient, int nAddressFamily, ref InternetAddress lpAddress, ref int lpnPort);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#586", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

		/// <summary>
		/// Takes the uint cookie handle from HttpGetFirstCookie or from a previous call.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#587", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpGetNextCookie(IntPtr hClient, uint dwCookie, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieName, ref int lpnCookieName, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszCookieValue, ref int lpnCookieValue);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#588", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetNextHeader(IntPtr hClient, uint nHeaderType, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHeader, ref int lpcchHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, ref int lpcchValue);

		/// <summary>
		/// Reports a single option's state through ref int.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#589", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetOption(IntPtr hClient, uint dwOption, ref int lpbEnabled);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#590", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetPriority(IntPtr hClient);

		/// <summary>
		/// Looks up one request header by name into a buffer of cchValue characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#596", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetRequestHeader(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, int cchValue);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#598", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetResponseHeader(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue, int cchValue);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#599", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetResultCode(IntPtr hClient);

		/// <summary>
		/// The int code from HttpGetResultCode pairs with this text.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#600", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetResultString(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszMessage, int cchMessage);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#601", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetSecurityInformation(IntPtr hClient, ref SecurityInfo lpSecurityInfo);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#602", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetSecurityZoneId([MarshalAs(UnmanagedType.LPWStr)] string lpszResource, ref uint lpdwZoneId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#618", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetServiceName(int nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#619", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#620", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetStatus(IntPtr hClient);

		/// <summary>
		/// Task errors come back as uint, keyed by task id.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#621", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpGetTaskError(uint nTaskId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#623", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern uint HttpGetTaskId(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#624", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetTaskStatusEx(uint nTaskId, uint dwReserved, ref HttpTransferStatusEx lpStatusEx);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#626", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetTimeout(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#627", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetTransferStatus(IntPtr hClient, ref HttpTransferStatus lpStatus);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#628", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpGetTransferStatusEx(IntPtr hClient, ref HttpTransferStatusEx lpStatusEx);

		/// <summary>
		/// Takes a runtime key and a reserved uint, as FtpInitializeClass does;
		/// HttpUninitializeClass is its pair.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#631", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#633", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpIsBlocking(IntPtr hClient);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#636", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpIsConnected(IntPtr hClient);

		/// <summary>
		/// The timeout is uint here, unlike FtpIsReadable's int.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#637", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpIsReadable(IntPtr hClient, uint nTimeout, ref uint lpdwAvail);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#639", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpIsWritable(IntPtr hClient, uint nTimeout);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#642", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpOpenFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwOffset);

		/// <summary>
		/// The ulong offset form of HttpOpenFile.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#643", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpOpenFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, uint dwOptions, ulong uiOffset);

		/// <summary>
		/// Writes a pointer through ref IntPtr, which the CopyMemory overload for HttpUrl can copy
		/// into a managed struct.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#644", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpParseUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszURL, uint dwOptions, ref IntPtr lpURL);

		/// <summary>
		/// This ordinal #646 has two overloads. Both the request and result arrays are pinned, so
		/// cbBuffer and lpcbResult must not exceed their lengths.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#646", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPostData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, uint cbBuffer, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref uint lpcbResult, uint dwOptions);

		/// <summary>
		/// This #646 form sends a wide string and returns the result as an IntPtr through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#646", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPostData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, uint cbBuffer, ref IntPtr hgblResult, ref uint lpcbResult, uint dwOptions);

		/// <summary>
		/// Posts a local file under a form field name to a resource.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#647", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPostFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPWStr)] string lpszFieldName, uint dwOptions, uint dwReserved);

		/// <summary>
		/// This ordinal #651 has two overloads. This one writes the result into a pinned array
		/// sized by lpcbResult.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#651", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPostXml(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPWStr)] string lpszXmlData, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref uint lpcbResult, uint dwOptions);

		/// <summary>
		/// This #651 form returns the result as an IntPtr through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#651", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPostXml(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPWStr)] string lpszXmlData, ref IntPtr hgblResult, ref uint lpcbResult, uint dwOptions);

		/// <summary>
		/// The blocking counterpart of HttpAsyncProxyConnect.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#652", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr HttpProxyConnect(uint idProxyType, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyHost, uint nProxyPort, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyUser, [MarshalAs(UnmanagedType.LPWStr)] string lpszProxyPassword, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteHost, uint nRemotePort, uint nTimeout, uint dwOptions, uint dwVersion, IntPtr lpCredentials);

		/// <summary>
		/// This ordinal #653 has two overloads. This one sends dwLength bytes from a pinned array.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#653", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, uint dwLength, uint dwReserved);

		/// <summary>
		/// The string form of #653 marshals UTF-16 text.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#653", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPutData(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszResource, [MarshalAs(UnmanagedType.LPWStr)] string lpBuffer, uint dwLength, uint dwReserved);

		/// <summary>
		/// Takes a uint reserved argument where HttpPutFileEx takes a ulong offset.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#655", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPutFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#656", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpPutFileEx(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwOptions, ulong uiOffset);

		/// <summary>
		/// cbBuffer must not exceed the array length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#658", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpRead(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int cbBuffer);

		/// <summary>
		/// The registered delegate must stay reachable while the event can fire.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#661", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpRegisterEvent(IntPtr hClient, uint nEventId, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

		/// <summary>
		/// Name and value go as two wide strings.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#684", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetCookie(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieName, [MarshalAs(UnmanagedType.LPWStr)] string lpszCookieValue);

		/// <summary>
		/// Static, with no client handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#685", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetDefaultUserAgent([MarshalAs(UnmanagedType.LPWStr)] string lpszUserAgent);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#686"), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetDefaultZoneId(IntPtr hClient, uint dwZoneId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#687", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetEncodingType(IntPtr hClient, int nEncodingType);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#688", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, uint dwZoneId, [MarshalAs(UnmanagedType.LPWStr)] string lpszHostUrl);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#688", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetFileZoneInfo([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, uint dwZoneId, IntPtr lpszHostUrl);

		/// <summary>
		/// Writes a caller struct onto the form handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#689", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetFormProperties(IntPtr hForm, ref HttpFormProperties lpFormProp);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#690", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern void HttpSetLastError(uint dwError);

		/// <summary>
		/// Switches one httpOption bit with an int flag.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#691", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetOption(IntPtr hClient, uint dwOption, int bEnabled);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#692", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetPriority(IntPtr hClient, int nPriority);

		/// <summary>
		/// Sets one request header by name and value.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#693", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetRequestHeader(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszHeader, [MarshalAs(UnmanagedType.LPWStr)] string lpszValue);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#702", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSetTimeout(IntPtr hClient, int nTimeout);

		/// <summary>
		/// This ordinal #703 has two overloads. This one writes the response into a pinned array
		/// sized by lpcbResult.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#703", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSubmitForm(IntPtr hClient, IntPtr hForm, [MarshalAs(UnmanagedType.LPArray)] byte[] lpResult, ref uint lpcbResult, uint dwOptions);

		/// <summary>
		/// The ref IntPtr form of #703 returns the response as an IntPtr.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#703", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpSubmitForm(IntPtr hClient, IntPtr hForm, ref IntPtr hgblResult, ref uint lpcbResult, uint dwOptions);

		/// <summary>
		/// The wait is in milliseconds, as in FtpTaskAbort.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#704", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpTaskAbort(uint nTaskId, uint dwMilliseconds);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#705", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpTaskDone(uint nTaskId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#706", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpTaskResume(uint nTaskId);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#707", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpTaskSuspend(uint nTaskId);

		/// <summary>
		/// Elapsed time and the task error come back through ref uint.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#708", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpTaskWait(uint nTaskId, uint dwMilliseconds, uint dwReserved, ref uint lpdwElapsed, ref uint lpdwError);

		/// <summary>
		/// nTasks must not exceed the array length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#709", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpTaskWaitAll([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#710", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpTaskWaitAny([MarshalAs(UnmanagedType.LPArray)] uint[] lpTasks, int nTasks, uint dwMilliseconds, uint dwReserved);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#711", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern void HttpUninitializeClass();

		/// <summary>
		/// Static and URL-driven, filling HttpTransferStatus through ref.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#714", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpUploadFile([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref HttpTransferStatus lpStatus, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

		/// <summary>
		/// The Ex form fills HttpTransferStatusEx and, unlike FtpUploadFileEx, takes no reserved
		/// argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#715", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpUploadFileEx([MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszFileURL, uint nTimeout, uint dwOptions, ref HttpTransferStatusEx lpStatusEx, HttpEventDelegate lpfnEventProc, IntPtr dwParam);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#716", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpValidateUrl([MarshalAs(UnmanagedType.LPWStr)] string lpszUrl);

		/// <summary>
		/// Compares a local file with a remote resource.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#717", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpVerifyFile(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszLocalFile, [MarshalAs(UnmanagedType.LPWStr)] string lpszRemoteFile, uint dwReserved);

		/// <summary>
		/// This ordinal #718 has two overloads. cbBuffer must not exceed the pinned array's length.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#718", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, int cbBuffer);

		/// <summary>
		/// The string form of #718 marshals the buffer as UTF-16.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#718", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		private static extern int HttpWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] string lpszBuffer, int cbBuffer);
		#endregion
	}
}
