using System;
using System.IO;
using System.Security;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace ValnoVan
{
	/// <summary>
	/// The <c>InternetDialerException</c> class is an exception class used by the <see cref="ValnoVan.InternetDialer"/> class to
	/// report errors to the caller.
	/// </summary>
	public class InternetDialerException : ApplicationException
	{
		/// <summary>
		/// RAS error numbers in rasMinError..rasMaxError are reported shifted by this base, so 691
		/// is reported as 10691. This keeps them clear of the library's own codes, which are
		/// reported as their low 16 bits.
		/// </summary>
		private const uint rasBaseError = 10000;
		/// <summary>
		/// This range is inclusive at both ends and matches InternetDialer's, 600 to 805 as listed
		/// in LibraryError. Codes outside it are treated as library codes and get the 0x8004 high word.
		/// </summary>
		private const uint rasMinError = 600;
		private const uint rasMaxError = 805;

		/// <summary>
		/// This is the capacity, in characters, of the buffer passed to GetErrorString. Longer
		/// native messages are limited to what fits in this size.
		/// </summary>
		private const int maxErrorString = 128;

		/// <summary>
		/// Holds either a raw RAS code (600..805), zero, or a value in the form 0x8004xxxx.
		/// ErrorCode, Number and ToString all depend on these three shapes.
		/// </summary>
		uint m_dwError;
		string m_strError = String.Empty;

		/// <summary>
		/// This reads the thread's last Win32 error directly. It only reflects the failing call if
		/// nothing else on the thread has called into Win32 between that call and the construction
		/// of this exception.
		/// </summary>
		[DllImport("Kernel32.dll", SetLastError=false)]
		[SuppressUnmanagedCodeSecurity]
		private static extern uint GetLastError(); 
		
		/// <summary>
		/// The entry point is imported by ordinal 5 rather than by name. The ordinal must match the
		/// export table of this DLL.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", SetLastError=false, CallingConvention=CallingConvention.StdCall, EntryPoint="#5", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int GetErrorString (
			uint dwError, 
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, 
			int nMaxLength );

		/// <summary>
		/// Initializes a new instance of the <see cref="InternetDialerException"/> class.
		/// </summary>
		public InternetDialerException()
			: base()
		{
			// The parameterless and string constructors take their code from the thread's last
			// Win32 error. Message then returns the native text for that code; a string passed
			// to base is returned only when that code is zero.
			UpdateError();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternetDialerException"/> class with a specified error message.
		/// </summary>
		/// 
		/// <param name="message">The message that describes the error.</param>
		public InternetDialerException(string message) : base(message)
		{
			// The message argument goes to the base class, and the overridden Message property
			// returns m_strError, which holds the message only when no error is pending.
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternetDialerException"/> class with a specified error message
		/// and inner exception.
		/// </summary>
		/// 
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		public InternetDialerException(string message, Exception innerException) : base(message, innerException)
		{
			// The inner exception is kept by the base class. The error code and text still come
			// from GetLastError; the text is the message when no error is pending.
			UpdateError();
			if (m_dwError == 0)
				m_strError = message;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternetDialerException"/> class.
		/// </summary>
		/// <param name="code">Error code returned by a ValnoVan library function.</param>
		public InternetDialerException(int code)
		{
			// The base constructor is called without a message, so Message depends entirely on
			// what UpdateError(code) stores.
			UpdateError(code);
		}

		/// <summary>
		/// Returns an <see cref="InternetDialer.ErrorCode"/> value which provides the cause of the last exception.
		/// </summary>
		public InternetDialer.ErrorCode ErrorCode
		{
			get
			{
				// ErrorCode, Number and ToString each repeat this same mapping. Any change to it
				// has to be made in all three places.
				if (m_dwError >= rasMinError && m_dwError <= rasMaxError)
					return (InternetDialer.ErrorCode)(m_dwError + rasBaseError);
				// Masking drops the 0x8004 high word. For example, 0x80042714 (OperationCanceled)
				// becomes 0x2714, which is 10004. Zero maps to 0.
				return (InternetDialer.ErrorCode)(m_dwError & 0x0000FFFF);
			}
		}

		/// <summary>
		/// Gets a value that describes the current exception.
		/// </summary>
		public override string Message
		{
			// This returns String.Empty when the code is zero and no message was given, or when
			// the native lookup produced no text.
			get { return m_strError; }
		}

		/// <summary>
		/// Returns an integer value which identifies the last error that occurred.
		/// </summary>
		public int Number
		{
			get
			{
				// A raw RAS code such as 678 is returned as 10678. A library code such as
				// 0x80042EE1 is returned as 12001.
				if (m_dwError >= rasMinError && m_dwError <= rasMaxError)
					return (int)(m_dwError + rasBaseError);
				return (int)(m_dwError & 0x0000FFFF);
			}
		}

		/// <summary>
		/// Returns the error status message
		/// </summary>
		/// <returns>The error status message as a string.</returns>
		public override string ToString()
		{
			int code;

			// The same mapping as Number, so the number in the text always equals Number.
			if (m_dwError >= rasMinError && m_dwError <= rasMaxError)
				code = (int)(m_dwError + rasBaseError);
			else
				code = (int)(m_dwError & 0x0000FFFF);
			// This produces, for example, "Error 10691: <text>". The text part is empty if no
			// native message was found.
			return String.Format("Error {0}: {1}", code, m_strError);
		}

		/// <summary>
		/// Gets the last error encountered by the class
		/// </summary>
		/// <param name="code">Error code returned by a ValnoVan library function.</param>
		private void UpdateError(int code)
		{
			// Zero means no error. It short-circuits below, so HResult is left unchanged and no
			// native lookup is made.
			if (code == 0)
			{
				m_dwError = 0;
			}
			else if (code >= rasMinError && code <= rasMaxError)
			{
				// RAS codes are stored unchanged. The shift by rasBaseError happens only when the
				// value is read back.
				m_dwError = (uint)code;
			}
			else
			{
				// Any other code is reduced to its low 16 bits and given the 0x8004 high word. For
				// example, 10004 (0x2714) becomes 0x80042714, which matches
				// LibraryError.OperationCanceled. A code that is already 0x8004xxxx maps to
				// itself.
				m_dwError = (uint)(0x80040000 | (code & 0x0000FFFF));
			}

			// m_dwError can only be zero here if the input code was zero, because both other
			// branches produce a nonzero value.
			if (m_dwError == 0)
			{
				m_strError = String.Empty;
				return;
			}

			// The builder's capacity must be at least the nMaxLength passed to the native call, or
			// the native side could write past the buffer.
			StringBuilder sb = new StringBuilder(maxErrorString);
			// HResult is set before the lookup, so it is correct even when no message text is
			// found.
			HResult = (int)m_dwError;

			int nLength = GetErrorString(
				m_dwError,
				sb,
				maxErrorString );

			// A zero length is treated as "no text". The code is still kept, so Number and
			// ErrorCode stay valid.
			if (nLength == 0)
			{
				m_strError = String.Empty;
				return;
			}

			m_strError = sb.ToString();			
		}
		
		private void UpdateError()
		{
			// The error is masked to 16 bits before mapping. A full HRESULT from GetLastError
			// therefore loses its high word and is rebuilt as 0x8004xxxx.
			uint dwError = GetLastError();
			UpdateError( (int)dwError & 0x0000FFFF );
		}
	}

	/// <summary>
	/// The <c>InternetDialer</c> class provides the ability to manage the Windows dial-up networking
	/// configuration on the local system.
	/// </summary>
	public partial class InternetDialer : IDisposable
	{
		/// <summary>
		/// Flags that specify the framing protocol used by a dial-up entry
		/// </summary>
		[Flags]
		public enum RasFramingProtocol
		{
			/// <summary>
			/// Point-to-Point Protocol (PPP) is supported by the server.
			/// </summary>
			Ppp						= 0x00000001,
			/// <summary>
			/// Serial Line Internet Protocol (SLIP) is supported by the server.
			/// </summary>
			Slip					= 0x00000002,
			/// <summary>
			/// Microsoft RAS startup protocol is used by the server.
			/// </summary>
			Ras					    = 0x00000004,
			/// <summary>
			/// Windows NT 3.5 Point-to-Point Protocol (PPP).
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			framingProtocolPPP		= 0x00000001,
			/// <summary>
			/// Serial Line Internet Protocol (SLIP) is supported by the server.
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			framingProtocolSLIP		= 0x00000002,
			/// <summary>
			/// Microsoft RAS startup protocol is used by the server.
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			framingProtocolRAS      = 0x00000004
		}

		/// <summary>
		/// Flags that specify the network protocol used by a dial-up entry
		/// </summary>
		[Flags]
		public enum RasNetworkProtocol
		{
			/// <summary>
			/// NetBEUI protocol is used by the server.
			/// </summary>
			NetBeui					= 0x00000001,
			/// <summary>
			/// IPX protocol is used by the server.
			/// </summary>
			Ipx						= 0x00000002,
			/// <summary>
			/// TCP/IP protocol is used by the server.
			/// </summary>
			TcpIp					= 0x00000004,
			/// <summary>
			/// NetBEUI protocol is used by the server.
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			networkProtocolNetBEUI	= 0x00000001,
			/// <summary>
			/// IPX protocol is used by the server.
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			networkProtocolIPX		= 0x00000002,
			/// <summary>
			/// TCP/IP protocol is used by the server.
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			networkProtocolIP		= 0x00000004
		}
		
		/// <summary>
		/// Flags that specify the terminal mode for a dial-up entry
		/// </summary>
		[Flags]
		public enum RasTerminalMode
		{
			/// <summary>
			/// No terminal window mode.
			/// </summary>	
			None					= 0x00000000,
			/// <summary>
			/// Display the terminal window before the connection is established.
			/// </summary>	
			BeforeDial				= 0x00000001,
			/// <summary>
			/// Display the terminal window after the connection is established.
			/// </summary>	
			AfterDial				= 0x00000002,
			/// <summary>
			/// No terminal window mode.
			/// </summary>	
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			terminalNone			= 0x00000000,
			/// <summary>
			/// Display the terminal window before the connection is established.
			/// </summary>	
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			terminalBeforeDial		= 0x00000001,
			/// <summary>
			/// Display the terminal window after the connection is established.
			/// </summary>	
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			terminalAfterDial		= 0x00000002
		}
		
		/// <summary>
		/// Delegate instances handed to native code as callbacks must be kept referenced for as
		/// long as native code may call them. Otherwise the garbage collector can reclaim them.
		/// </summary>
		private delegate void TimerEventDelegate(IntPtr hWnd, uint uMsg, uint nEventId, uint dwTime);
		/// <summary>
		/// The parameters are IntPtr so that wParam and lParam have the width of a pointer on both
		/// 32-bit and 64-bit processes.
		/// </summary>
		private delegate IntPtr WindowProcDelegate(IntPtr hWnd, uint uMsg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Each SizeConst counts characters including the terminating null. For example, 257 is a
		/// 256-character name plus the null.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASENTRYNAME
		{
			/// <summary>
			/// RAS structures require dwSize to be set to the marshaled size of the struct before
			/// the call. The API uses it to tell structure versions apart.
			/// </summary>
			public uint					dwSize;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string				szEntryName;
			/// <summary>
			/// This field is private but still marshaled. Removing it would shift szPhonebookPath
			/// and break the native layout.
			/// </summary>
			uint                        dwFlags;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=261)]
			public string				szPhonebookPath;
		}
		
		/// <summary>
		/// This is a fixed header. Each Size/Offset pair locates variable-length data inside the
		/// same native buffer, with offsets counted from the start of the LINETRANSLATECAPS block
		/// and not from this entry.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct LINELOCATIONENTRY 
		{
			public uint					dwPermanentLocationID;
			public uint					dwLocationNameSize;
			public uint					dwLocationNameOffset;
			public uint					dwCountryCode;
			public uint					dwCityCodeSize;
			public uint					dwCityCodeOffset;
			public uint					dwPreferredCardID;
			public uint					dwLocalAccessCodeSize;
			public uint					dwLocalAccessCodeOffset;
			public uint					dwLongDistanceAccessCodeSize;
			public uint					dwLongDistanceAccessCodeOffset;
			public uint					dwTollPrefixListSize;
			public uint					dwTollPrefixListOffset;
			public uint					dwCountryID;
			public uint					dwOptions;
			public uint					dwCancelCallWaitingSize;
			public uint			  		dwCancelCallWaitingOffset;
		}

		/// <summary>
		/// The buffer handed to the native call must be larger than this struct. dwNeededSize
		/// reports how large it has to be, and location entries are found through
		/// dwLocationListOffset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct LINETRANSLATECAPS 
		{
			public uint					dwTotalSize;
			/// <summary>
			/// If dwNeededSize exceeds dwTotalSize, the data is incomplete and the call has to be
			/// repeated with a buffer of dwNeededSize bytes.
			/// </summary>
			public uint					dwNeededSize;
			public uint					dwUsedSize;
			public uint					dwNumLocations;
			public uint					dwLocationListSize;
			public uint					dwLocationListOffset;
			public uint					dwCurrentLocationID;
			public uint					dwNumCards;
			public uint					dwCardListSize;
			public uint					dwCardListOffset;
			public uint					dwCurrentPreferredCardID;
		}

		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		private struct OSVERSIONINFO
		{
			/// <summary>
			/// This must be set to the marshaled size of the struct before the call.
			/// </summary>
			public uint					dwOSVersionInfoSize;
			public uint					dwMajorVersion;
			public uint					dwMinorVersion;
			public uint					dwBuildNumber;
			public uint					dwPlatformId;
			/// <summary>
			/// This holds 128 characters including the null, as a Unicode string because of
			/// CharSet.Unicode.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
			public string				szCSDVersion;
		}
		
		/// <summary>
		/// Because of the IntPtr fields, the size of this struct differs between 32-bit and 64-bit
		/// processes. dwSize has to be computed at run time, not hard-coded.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		private struct RASDIALEXTENSIONS 
		{
			public uint					dwSize;
			public uint					dwfOptions;
			public IntPtr				hwndParent;
			public IntPtr				reserved;
			public IntPtr				reserved1;
			/// <summary>
			/// The EAP info is embedded by value, not by pointer, so its layout forms part of this
			/// struct's layout.
			/// </summary>
			public RASEAPINFO			RasEapInfo;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASDEVINFO
		{
			public uint					dwSize;
			/// <summary>
			/// This holds a 16-character device type plus the null terminator.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
			public string				szDeviceType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szDeviceName;
		}
		
		/// <summary>
		/// The IntPtr fields make the size depend on the process bitness, so dwSize has to come
		/// from Marshal.SizeOf.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		private struct RASDIALDLG 
		{
			public uint					dwSize;
			public IntPtr				hwndOwner;
			public uint					dwFlags;
			public int					xDlg;
			public int					yDlg;
			public uint					dwSubEntry;
			/// <summary>
			/// This is an output field. The native dialog writes an error code here when it fails.
			/// </summary>
			public uint					dwError;
			public IntPtr				reserved;
			public IntPtr				reserved2;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASENTRYDLG 
		{
			public uint					dwSize;
			public IntPtr				hwndOwner;
			public uint					dwFlags;
			public int					xDlg;
			public int					yDlg;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string				szEntry;
			public uint					dwError;
			public IntPtr				reserved;
			public IntPtr				reserved2;
		}
		
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		private struct RASCTRYINFO 
		{
			/// <summary>
			/// Country name text follows this fixed header in the same buffer, at
			/// dwCountryNameOffset bytes from the start of the struct.
			/// </summary>
			public uint					dwSize;
			public uint					dwCountryID;
			/// <summary>
			/// This links to the next country. Enumeration walks the IDs through this field until
			/// the chain ends.
			/// </summary>
			public uint					dwNextCountryID;
			public uint					dwCountryCode;
			public uint					dwCountryNameOffset;
		}

		/// <summary>
		/// The fields below are laid out in native order. The GUID, flags and LUID at the end
		/// belong to the larger structure version, and dwSize tells the API which version is in
		/// use.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASCONN 
		{
			public uint					dwSize;
			/// <summary>
			/// A connection handle is pointer-sized, which also makes this struct's size depend on
			/// bitness.
			/// </summary>
			public IntPtr				hrasconn;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string				szEntryName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
			public string				szDeviceType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szDeviceName;
			/// <summary>
			/// This is 260 characters, not 261. The RASENTRYNAME path field uses 261. Each must
			/// match the native declaration of its own struct.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string				szPhoneBook;
			public uint					dwSubEntry;
			public GUID					guidEntry;
			public uint					dwFlags;
			public LUID					luid;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASCONNSTATUS 
		{
			public uint					dwSize;
			/// <summary>
			/// This carries a RASCONNSTATE value as a raw uint.
			/// </summary>
			public uint					rasconnstate;
			/// <summary>
			/// This is nonzero when the connection attempt failed. The value is a RAS code in the
			/// 600..805 range handled by InternetDialerException.
			/// </summary>
			public uint					dwError;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
			public string				szDeviceType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szDeviceName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szPhoneNumber;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4)]
		private struct RASEAPINFO 
		{
			/// <summary>
			/// This is the number of bytes at pbEapInfo. A value of zero means no EAP data is
			/// supplied.
			/// </summary>
			public uint					dwSizeofEapInfo;
			public IntPtr				pbEapInfo;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4)]
        private struct RASIPADDR 
		{
			public byte					a;
			public byte					b;
			public byte					c;
			public byte					d;
		}
		
		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASDIALPARAMS
		{
			public uint					dwSize;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string				szEntryName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szPhoneNumber;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szCallbackNumber;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string				szUserName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string				szPassword;
			/// <summary>
			/// This is 15 characters plus the null terminator.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
			public string				szDomain;
			public uint					dwSubEntry;
			/// <summary>
			/// Although the name begins with dw, this is pointer-sized, so the struct layout
			/// differs between 32-bit and 64-bit processes.
			/// </summary>
			public IntPtr				dwCallbackId;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASPPPIP
		{
			public uint					dwSize;
			public uint					dwError;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
			public string				szIpAddress;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
			public string				szServerIpAddress;
			public uint					dwOptions;
			public uint					dwServerOptions;
		}
	
		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASCREDENTIALS
		{
			public uint dwSize;
			/// <summary>
			/// This selects which of the user name, password and domain fields are read or written.
			/// Fields whose bit is clear are ignored.
			/// </summary>
			public uint dwMask;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string szUserName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string szPassword;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
			public string szDomain;
		}
	
		/// <summary>
		/// The byte counters are 32-bit and wrap after 4294967295 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		private struct RAS_STATS 
		{
			public uint                 dwSize;
			public uint                 dwBytesXmited;
			public uint                 dwBytesRcved;
			public uint                 dwFramesXmited;
			public uint                 dwFramesRcved;
			public uint                 dwCrcErr;
			public uint                 dwTimeoutErr;
			public uint                 dwAlignmentErr;
			public uint                 dwHardwareOverrunErr;
			public uint                 dwFramingErr;
			public uint                 dwBufferOverrunErr;
			public uint                 dwCompressionRatioIn;
			public uint                 dwCompressionRatioOut;
			public uint                 dwBps;
			/// <summary>
			/// This is a duration counter. Its unit is whatever the native API reports; no
			/// conversion is done here.
			/// </summary>
			public uint					dwConnectDuration;
		}
		
		/// <summary>
		/// The field order and sizes must match the native RASENTRY exactly. dwSize then chooses
		/// which trailing fields the API reads. Fields are only ever appended at the end, never
		/// inserted.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
		private struct RASENTRY 
		{
			public uint					dwSize;
			public uint					dwfOptions;
			public uint					dwCountryID;
			public uint					dwCountryCode;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
			public string				szAreaCode;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szLocalPhoneNumber;
			/// <summary>
			/// This is a byte offset from the start of the native buffer to a list of alternate
			/// numbers. The list lies outside this struct.
			/// </summary>
			public uint					dwAlternateOffset;
			public RASIPADDR			ipaddr;
			public RASIPADDR			ipaddrDns;
			public RASIPADDR			ipaddrDnsAlt;
			public RASIPADDR			ipaddrWins;
			public RASIPADDR			ipaddrWinsAlt;
			public uint					dwFrameSize;
			/// <summary>
			/// This uses the bits of RasNetworkProtocol: 1, 2 and 4.
			/// </summary>
			public uint		  			dwfNetProtocols;
			/// <summary>
			/// This uses RasFramingProtocol values: 1 for PPP, 2 for SLIP and 4 for RAS.
			/// </summary>
			public uint					dwFramingProtocol;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string				szScript;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string				szAutodialDll;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string				szAutodialFunc;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
			public string				szDeviceType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
			public string				szDeviceName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
			public string				szX25PadType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=201)]
			public string				szX25Address;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=201)]
			public string				szX25Facilities;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=201)]
			public string				szX25UserData;
			public uint					dwChannels;
			public uint					dwReserved1;
			public uint					dwReserved2;
			public uint					dwSubEntries;
			public uint					dwDialMode;
			public uint					dwDialExtraPercent;
			public uint					dwDialExtraSampleSeconds;
			public uint					dwHangUpExtraPercent;
			public uint					dwHangUpExtraSampleSeconds;
			public uint					dwIdleDisconnectSeconds;
			public uint					dwType;
			public uint					dwEncryptionType;
			public uint					dwCustomAuthKey;
			/// <summary>
			/// This field is private but still marshaled. It keeps szCustomDialDll at the correct
			/// offset.
			/// </summary>
			private GUID				guidId;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string				szCustomDialDll;
			public uint					dwVpnStrategy;
			public uint					dwfOptions2;
			public uint					dwfOptions3;
			/// <summary>
			/// Unlike most string fields here, this is 256 characters in total, including the null
			/// terminator.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
			public string				szDnsSuffix;
			public uint					dwTcpWindowSize;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string				szPrerequisitePbk;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
			public string				szPrerequisiteEntry;
			public uint					dwRedialCount;
			public uint					dwRedialPause;
		}	

		/// <summary>
		/// The point member is split into two ints so the struct matches the native layout without
		/// a nested type.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct MSG 
		{
			public IntPtr hwnd;
			public uint message;
			public IntPtr wParam;
			public IntPtr lParam;
			public uint time; 
			public int ptx;
			public int pty;
		}
		
		/// <summary>
		/// This has the same 16-byte layout as the native GUID: 4 + 2 + 2 + 8 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct GUID 
		{
			public Int32 i1;
			public Int16 w1;
			public Int16 w2;
			public byte c1;
			public byte c2;
			public byte c3;
			public byte c4;
			public byte c5;
			public byte c6;
			public byte c7;
			public byte c8;
		}		
	
		/// <summary>
		/// This is a 64-bit locally unique identifier stored as an unsigned low half and a signed
		/// high half, 8 bytes in total.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct LUID 
		{
			public uint LowPart;
			public Int32 HighPart;
		}

        #region Event Delegates

        /// <summary>
        ///  The <c>OnErrorEventHandler</c> delegate defines a method that will be called when an
        ///  error occurs dialing, connecting or communicating with the remote host.
        /// </summary>
        /// 
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">A <see cref="ValnoVan.InternetDialer.ErrorEventArgs"/> object that contains the event data.</param>
        /// 
        /// <remarks>
        /// The error event is generated when there is a problem with the network or the remote host,
        /// or when a dial and connect operation has timed out. A description of the error is provided
        /// in the <c>Description</c> property of the <see cref="ValnoVan.InternetDialer.ErrorEventArgs"/> object.
        /// </remarks>
        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

        /// <summary>
        ///  The <c>OnStatusEventHandler</c> delegate defines a method that will be called when
        ///  informational status messages are sent to the server.
        /// </summary>
        /// 
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">A <see cref="ValnoVan.InternetDialer.StatusEventArgs"/> object that contains the event data.</param>
        /// 
        /// <remarks>
        /// The status event is generated by various methods of the Dialer object occurring in ownership
        /// mode to indicate the progress of dialing and connections.
        /// </remarks>
        public delegate void OnStatusEventHandler(object sender, StatusEventArgs e);

        #endregion Event Delegates

#pragma warning restore 1591
    }

    #region Interop

    /// <summary>
    /// The <c>LibraryError</c> class defines constant error codes.
    /// </summary>
    internal class LibraryError
    {
        #region LibraryError

        /// <summary>
        /// Codes 600 to 805 fall in the range that InternetDialerException maps by adding 10000.
        /// For example, Pending is reported as 10600.
        /// </summary>
        public const uint Pending = 600; /* Remote Access operation pending   */
        public const uint InvalidPortHandle = 601; /* Invalid port handle               */
        public const uint PortAlreadyOpen = 602; /* Port already open                 */
        public const uint BufferTooSmall = 603; /* Caller's buffer too small         */
        public const uint WrongInfoSpecified = 604; /* Wrong information specified       */
        public const uint CannotSetPortInfo = 605; /* Cannot set port information       */
        public const uint PortNotConnected = 606; /* Port is not connected             */
        public const uint EventInvalid = 607; /* Event is invalid                  */
        public const uint DeviceDoesNotExist = 608; /* Specified device does not exist   */
        public const uint DevicetypeDoesNotExist = 609; /* Device Type does not exist       */
        public const uint BufferInvalid = 610; /* A supplied buffer is invalid      */
        public const uint RouteNotAvailable = 611; /* Route is not available            */
        public const uint RouteNotAllocated = 612; /* Route is not allocated            */
        public const uint InvalidCompressionSpecified = 613; /* Invalid compression specified    */
        public const uint OutOfBuffers = 614;
        public const uint PortNotFound = 615; /* Port was not found               */
        public const uint AsyncRequestPending = 616; /* An asynchronous request is pending   */
        public const uint AlreadyDisconnecting = 617; /* The port is already being disconnected */
        public const uint PortNotOpen = 618; /* The specified port is not open            */
        public const uint PortDisconnected = 619; /* The specified port is disconnected       */
        public const uint NoEndpoints = 620; /* There are no ports open           */
        public const uint CannotOpenPhonebook = 621; /* Cannot open the phone book file   */
        public const uint CannotLoadPhonebook = 622; /* Cannot load the phone book file   */
        public const uint CannotFindPhonebookEntry = 623; /* Cannot find the phone book entry */
        public const uint CannotWritePhonebook = 624;
        public const uint CorruptPhonebook = 625;
        public const uint CannotLoadString = 626; /* Cannot load a string              */
        public const uint KeyNotFound = 627; /* Cannot find key                   */
        public const uint Disconnection = 628; /* The port was disconnected         */
        public const uint RemoteDisconnection = 629; /* The port was disconnected by remote system */
        public const uint HardwareFailure = 630; /* The port has been disconnected due to hardware failure */
        public const uint UserDisconnection = 631; /* The port was disconnected by the user */
        public const uint InvalidSize = 632; /* The structure size is incorrect    */
        public const uint PortNotAvailable = 633; /* The modem (or other connecting device) is already in use or is not configured properly.  */
        public const uint CannotProjectClient = 634; /* Your computer could not be registered on the remote network  */
        public const uint Unknown = 635; /* Unknown error                     */
        public const uint WrongDeviceAttached = 636; /* Device attached to port is not the one specified in the phone book entry  */
        public const uint BadString = 637; /* String could not be converted      */
        public const uint RequestTimeout = 638; /* Request has timed out             */
        public const uint CannotGetLana = 639; /* No Asynbeui available for RAS     */
        public const uint NetBIOSError = 640; /* NetBIOS error                     */
        public const uint ServerOutOfResources = 641; /* Server out of resources           */
        public const uint NameExistsOnNet = 642; /* Computer name already on network  */
        public const uint ServerGeneralNetFailure = 643; /* Server general network failure    */
        public const uint MsgAliasNotAdded = 644; /* Messaging name alias not added    */
        public const uint AuthInternal = 645; /* Internal authentication failure   */
        public const uint RestrictedLogonHours = 646; /* Restricted logon hours            */
        public const uint AcctDisabled = 647; /* Account disabled                  */
        public const uint PasswdExpired = 648; /* Password expired                  */
        public const uint NoDialInPermission = 649; /* No dialin permission on server    */
        public const uint ServerNotResponding = 650; /* Server not responding             */
        public const uint FromDevice = 651; /* Error From device                 */
        public const uint UnrecognizedResponse = 652; /* Unrecognized response             */
        public const uint MacroNotFound = 653; /* Macro not found                   */
        public const uint MacroNotDefined = 654; /* Macro not defined                 */
        public const uint MessageMacroNotFound = 655; /* Message macro not found           */
        public const uint DefaultOffMacroNotFound = 656; /* Defaultoff macro not found        */
        public const uint FileCouldNotBeOpened = 657; /* File could not be opened          */
        public const uint DevicenameTooLong = 658; /* Devicename too long               */
        public const uint DevicenameNotFound = 659; /* No device name                    */
        public const uint NoResponses = 660; /* No Response from Device           */
        public const uint NoCommandFound = 661; /* No Command found                  */
        public const uint WrongKeySpecified = 662; /* Wrong key specified               */
        public const uint UnknownDeviceType = 663; /* Unknown device type               */
        public const uint AllocatingMemory = 664; /* Memory could not be allocated     */
        public const uint PortNotConfigured = 665; /* Port not configured               */
        public const uint DeviceNotReady = 666; /* Device not ready                  */
        public const uint ReadingIniFile = 667; /* Read ini file error               */
        public const uint NoConnection = 668; /* No Connection                     */
        public const uint BadUsageInIniFile = 669; /* Bad usage in Ini file             */
        public const uint ReadingSectionname = 670; /* Read sectionname error            */
        public const uint ReadingDeviceType = 671; /* Read device type error            */
        public const uint ReadingDeviceName = 672; /* Read devicename error             */
        public const uint ReadingUsage = 673; /* Read Usage error                  */
        public const uint ReadingMaxConnectBps = 674; /* Read maxconnectbps error          */
        public const uint ReadingMaxCarrierBps = 675; /* Read maxcarrierbps error          */
        public const uint LineBusy = 676; /* Line busy                         */
        public const uint VoiceAnswer = 677; /* Voice answer                      */
        public const uint NoAnswer = 678; /* No Answer                         */
        public const uint NoCarrier = 679; /* No Carrier                        */
        public const uint NoDialtone = 680; /* No Dialtone                       */
        public const uint InCommand = 681; /* Device InCommand                  */
        public const uint WritingSectionname = 682; /* Write section name error          */
        public const uint WritingDeviceType = 683; /* Write devicetype error            */
        public const uint WritingDeviceName = 684; /* Write devicename error            */
        public const uint WritingMaxConnectBps = 685; /* Write maxconnectbound error       */
        public const uint WritingMaxCarrierBps = 686; /* Write maxcarrierbound error       */
        public const uint WritingUsage = 687; /* Write usage error                 */
        public const uint WritingDefaultOff = 688; /* Write defaultoff string           */
        public const uint ReadingDefaultOff = 689; /* Read defaultoff error             */
        public const uint EmptyIniFile = 690; /* Empty Inifile                     */
        public const uint AuthenticationFailure = 691; /* Authentication failure            */
        public const uint PortOrDevice = 692; /* Port or Device number in use      */
        public const uint NotBinaryMacro = 693; /* Not a Binary macro                */
        public const uint DcbNotFound = 694; /* Dcb not found                     */
        public const uint StateMachinesNotStarted = 695; /* State Machines not started */
        public const uint StateMachinesAlreadyStarted = 696; /* State machines already started    */
        public const uint PartialResponseLooping = 697; /* Response looping error            */
        public const uint UnknownResponseKey = 698; /* Unknown response key          */
        public const uint RecvBufFull = 699; /* Buffer full                       */
        public const uint CmdTooLong = 700; /* Command too long                  */
        public const uint UnsupportedBps = 701; /* Unsupported Device bps setting    */
        public const uint UnexpectedResponse = 702; /* Expected response was not received from modem  */
        public const uint InteractiveMode = 703; /* User intervention required        */
        public const uint BadCallbackNumber = 704; /* Bad callback number               */
        public const uint InvalidAuthState = 705; /* Invalid authentication state      */
        public const uint WritingInitBps = 706; /* Error writing InitBps             */
        public const uint X25Diagnostic = 707; /* X.25 diagnostic indication        */
        public const uint AcctExpired = 708; /* Account expired                  */
        public const uint ChangingPassword = 709; /* Change Password Error              */
        public const uint Overrun = 710; /* Serial Hw overrun error           */
        public const uint RasmanCannotInitialize = 711; /* Rasman Initialization error       */
        public const uint BiplexPortNotAvailable = 712; /* Biplex port not available.       */
        public const uint NoActiveIsdnLines = 713; /* No active ISDN lines available.  */
        public const uint NoIsdnChannelsAvailable = 714; /* No ISDN channels available       */
        public const uint TooManyLineErrors = 715; /* Too many line errors.            */
        public const uint IpConfiguration = 716; /* Wrong IP configuration           */
        public const uint NoIpAddresses = 717; /* No IP address is available yet   */
        public const uint PppTimeout = 718; /* PPP Timeout                      */
        public const uint PppRemoteTerminated = 719; /* PPP remote terminated connection.*/
        public const uint PppNoProtocolsConfigured = 720; /* No PPP protocols configured.    */
        public const uint PppNoResponse = 721; /* PPP is unable to get response.   */
        public const uint PppInvalidPacket = 722; /* Invalid PPP data packet.         */
        public const uint PhoneNumberTooLong = 723; /* Phone Number too long.           */
        public const uint IpxcpNoDialoutConfigured = 724;
        public const uint IpxcpNoDialinConfigured = 725;
        public const uint IpxcpDialoutAlreadyActive = 726;
        public const uint AccessingTcpcfgDll = 727;
        public const uint NoIpRasAdapter = 728; /* PPP component cannot find RASADAP
                                            * .VXD.
                                            */
        public const uint SlipRequiresIp = 729; /* SLIP connections require TCP/IP protocol to be installed.    */
        /// <summary>
        /// The error number is the value of this constant. The comment below it is only descriptive
        /// text.
        /// </summary>
        public const uint ProjectionNotComplete = 730; /* Projection failed because either
                                            * the server or client's security
                                            * software prevented it.
                                            */
        public const uint ProtocolNotConfigured = 731; /* Protocol required by connection  not installed or configured.   */
        public const uint PppNotConverging = 732; /* PPP negotiation not converging. */
        public const uint PppCpRejected = 733; /* PPP was unable to agree on proper network configuration.        */
        public const uint PppLcpTerminated = 734; /* PPP was unable to agree on proper link configuration. */
        public const uint PppRequiredAddressRejected = 735; /* Server required unnegotiable IP
                                            * address field be set to some value.
                                            * Callback number invalid.
                                            */
        public const uint PppNcpTerminated = 736; /* Remote computer terminated the PPP control  protocol without closing the PPP link.        */
        public const uint PppLoopbackDetected = 737; /* PPP loopback detected.              */
        public const uint PppNoAddressAssigned = 738; /* No address assigned.                */
        public const uint CannotUseLogonCredentials = 739; /* Failed to authenticate using the
                                            * logon name and password.
                                            */
        public const uint TapiConfiguration = 740; /* Invalid TAPI configuration.         */
        public const uint NoLocalEncryption = 741; /* No local encryption.                */
        public const uint NoRemoteEncryption = 742; /* No remote encryption.               */
        public const uint RemoteRequiresEncryption = 743; /* Remote requires encryption.         */
        public const uint IpxcpNetNumberConflict = 744;
        public const uint InvalidSMM = 745;
        public const uint SMMUninitialized = 746;
        public const uint NoMacForPort = 747;
        public const uint SmmTimeout = 748;
        public const uint BadPhoneNumber = 749;
        public const uint WrongModule = 750; /* Expected module is not loaded        */
        public const uint InvalidCallbackNumber = 751; /* The callback number is invalid.  */
        public const uint ScriptSyntax = 752; /* Syntax error in script              */
        public const uint HangupFailed = 753; /* Hangup failed                       */
        public const uint BundleNotFound = 754;
        public const uint CannotDoCustomdial = 755; /* Cannot perform automatic custom dial */
        public const uint DialAlreadyInProgress = 756; /* Another dialing operation is already in progress                  */
        public const uint RasAutoCannotInitialize = 757; /* Could not start automatic connection component */
        public const uint ConnectionAlreadyShared = 758; /* Connection is already shared        */
        public const uint SharingChangeFailed = 759; /* Failed to modify the settings for the connection  */
        public const uint SharingRouterInstall = 760; /* Internet connection sharing is not activated as there are multiple net cards on the system; install the router or remote access service */
        public const uint ShareConnectionFailed = 761; /* Failed to enable Internet connection sharing for the LAN connection            */
        public const uint SharingPrivateInstall = 762; /* Internet connection sharing is already active on another private LAN connection */
        public const uint CannotShareConnection = 763; /* Cannot share the connection because there are no other LAN or virtual adapters installed on the system. */
        public const uint NoSmartCardReader = 764; /* The smart card reader could not be found or is not ready. */
        public const uint SharingAddressExists = 765; /* Connection sharing has been enabled as a result of a successful IPCONFIG command. */
        public const uint NoCertificate = 766; /* The smart card, or certificate associated with the smart card, could not be used; make sure that the smart card reader is connected and that the smart card is inserted properly. If you are using a local computer certificate, make sure that your dial-up entry is not configured to use the smart card. */
        public const uint SharingMultipleAddresses = 767; /* Cannot share the connection because it has multiple IP addresses */
        public const uint FailedToEncrypt = 768; /* An error occurred while trying to encrypt using the local computer certificate. */
        public const uint BadAddressSpecified = 769; /* The specified destination is not reachable. */
        public const uint ConnectionReject = 770; /* The remote computer rejected the connection attempt because either the username  or password is invalid.  */
        public const uint Congestion = 771; /* The remote computer rejected the connection attempt because it is busy. Please  wait a few minutes before trying to connect again. */
        public const uint Incompatible = 772; /* The remote computer rejected the connection attempt because it received unknown information. Check your connection settings. */
        public const uint Numberchanged = 773; /* The remote computer rejected the connection attempt because the phone number you specified has been changed. Verify that the phone number is correct. */
        public const uint Tempfailure = 774; /* The remote computer rejected the connection attempt because it is temporarily  unavailable. Please wait a few minutes before trying to connect again. */
        public const uint Blocked = 775; /* The remote computer rejected the connection attempt because its network firewall does not allow the connection. Check the firewall on the remote computer. */
        public const uint Donotdisturb = 776; /* The remote computer rejected the connection attempt because it is restricting incoming VPN connections. */
        public const uint Outoforder = 777; /* The remote computer rejected the connection attempt because it is not accepting connections. */
        public const uint UnableToAuthenticateServer = 778; /* Unable to authenticate the server. */
        public const uint SmartCardRequired = 779; /* A smart card is required to authenticate. Make sure that a smart card and a smart card reader are attached to your computer, and that a valid certificate is installed on the smart card. */
        public const uint InvalidFunctionForEntry = 780; /* The selected Dial-Up entry does not support the function you performed. Please  check the Dial-Up entry and any callbacks you may have registered. */
        public const uint CertForEncryptionNotFound = 781; /* Unable to find certificate configured for encryption on this entry. */
        public const uint SharingRrasConflict = 782; /* Sharing and RRAS are mutually exclusive. */
        public const uint SharingNoPrivateLan = 783; /* Only members of the administrator group are allowed to enable sharing of a  connection to a network. */
        public const uint NoDiffUserAtLogon = 784; /* No user other than the currently logged on user can use Connection Manager to dial and establish a connection. */
        public const uint NoRegCertAtLogon = 785; /* Currently logged on user does not have local administrator privilege required to install a smart card certificate needed for dialing. */
        public const uint OakleyNoCert = 786; /* There is no certificate on this machine which can be sent to the remote machine as part of security settings for this dial-up entry. */
        public const uint OakleyAuthFail = 787; /* Unable to authenticate peer during PPP negotiation. */
        public const uint OakleyAttribFail = 788; /* Security negotiation with the remote server failed because it sent security  attributes which did not match those required to connect to the server. */
        public const uint OakleyGeneralProcessing = 789; /* The Dial-Up entry "%1" is unable to use the certificate for encryption due to the following reason:  %0 */
        public const uint OakleyNoPeerCert = 790; /* The Dial-Up entry "%1" is unable to authenticate with the remote server because the server did not send its certificate. */
        public const uint OakleyNoPolicy = 791; /* Unable to find a matching IPSEC Policy while negotiating security with the remote server. */
        public const uint OakleyTimedOut = 792; /* Security negotiation (IKE/MM phase) with the remote server timed out due to  too many retransmits */
        public const uint OakleyError = 793; /* IKE security negotiation failed due to a general error */
        public const uint UnknownFramedProtocol = 794; /* Framed-Protocol is of an unknown type. */
        public const uint WrongTunnelType = 795; /* Tunnel-Type received from the server is either missing or unknown. */
        public const uint UnknownServiceType = 796; /* Service-Type received from the radius-server is either missing or unknown. */
        public const uint ConnectingDeviceNotFound = 797; /* The connecting PAD or VC could not be found */
        public const uint NoEaptlsCertificate = 798; /* No Certificate was found for Extended Application Protocol Authentication. */
        public const uint SharingHostAddressConflict = 799; /* There is a host address conflict */
        public const uint AutomaticVpnFailed = 800; /* Automatic VPN failed */
        public const uint ValidatingServerCert = 801; /* Validating the server certificate. */
        public const uint ReadSCard = 802;
        public const uint InvalidPEAPCookieConfig = 803;
        public const uint InvalidPEAPCookieUser = 804;
        public const uint InvalidMSCHAPV2Config = 805;

        #endregion LibraryError

        /// <summary>
        /// The low 16 bits are 0x2714, or 10004. That is the value Number returns for this error.
        /// </summary>
        public const uint OperationCanceled = 0x80042714; /* The operation was canceled by the user.           */

        /// <summary>
        /// These are reported as 10006 and 10007, taken from the low 16 bits.
        /// </summary>
        public const uint InvalidDevice = 0x80042716; /* The specified device is not available.           */
        public const uint TooManyParameters = 0x80042717;
        /// <summary>
        /// These are reported as 10020 and 10060.
        /// </summary>
        public const uint DeviceNotFound = 0x80042724; /* The system cannot open the device specified       */
        public const uint OperationTimeout = 0x8004274C; /* This operation returned because the timeout period expired. */

        /// <summary>
        /// These are reported as 12001, 12002 and 12003.
        /// </summary>
        public const uint InvalidLicense = 0x80042EE1; /* The license is invalid */
        public const uint ProductNotLicensed = 0x80042EE2; /* A valid license was not found */
        public const uint NotImplemented = 0x80042EE3; /* Function not implemented */
        /// <summary>
        /// This is reported as 12201, from the low 16 bits 0x2FA9.
        /// </summary>
        public const uint OperationNotSupported = 0x80042FA9; /* Operation not supported */
    }

    #endregion
}
