/*
 * Wraps a native RSS/news-feed library behind a managed class, using platform invoke for both the
 * feed calls and a few Kernel32 string helpers. Construction or Initialize validates an optional
 * license key taken from a RuntimeLicenseAttribute on the calling assembly and initializes the
 * library. Open, Parse and Refresh obtain a channel handle and fill the marshalled RssChannel
 * struct, then load the first item into RssChannelItem. The many read-only properties turn the
 * string pointers in those two structs into managed strings through GetStringValue, and only while
 * a channel handle is held. Failures go through Error, which records the code, raises OnError and
 * may throw; Close, Reset, Uninitialize and Dispose tear the state down in reverse order.
 */
using System;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace ValnoVan {
    /// <summary>
    /// The NewsFeed class provides a high level interface for reading and
    /// managing news feeds. 
    /// </summary>
    public class NewsFeed : IDisposable
	{
		// Kernel32 functions used for string and memory handling

		[DllImport("Kernel32.dll", EntryPoint="GlobalLock")]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr
		GlobalLock(
			IntPtr hMem
			);

		/// <summary>
		/// Counterpart of GlobalLock, taking the same memory handle; declared next to the other
		/// Kernel32 memory helpers.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="GlobalUnlock")]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		GlobalUnlock(
			IntPtr hMem
			);

		/// <summary>
		/// Releases a global memory handle; the Kernel32 call returns IntPtr.Zero when it succeeds
		/// and the handle itself when it fails.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="GlobalFree")]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr
		GlobalFree(
			IntPtr hMem
			);

		/// <summary>
		/// Binds to lstrcpynW, which copies at most nLength UTF-16 characters into the builder,
		/// counting the terminating null. GetStringValue therefore passes the string length plus
		/// one so the last character is not dropped to make room for the terminator.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="lstrcpynW", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr
		CopyString(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest,
			IntPtr lpSource,
			int nLength
			);

		/// <summary>
		/// Binds to lstrlenW, which returns the number of UTF-16 characters before the terminating
		/// null. GetStringValue uses it to size its StringBuilder before copying.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="lstrlenW", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		StringLength(
			IntPtr lpString
			);

		// Public exports from ValnoVan12.Interop.dll

		/// <summary>
		/// Internet Address Structure
		/// </summary>
		private struct InternetAddress {
			/// <summary>
			/// Family code for the address stored in ipNumber.
			/// </summary>
			public int ipFamily;
			/// <summary>
			/// ByValArray with SizeConst 16 marshals the bytes inline as a fixed 16-byte block, not
			/// as a pointer, so the struct has a fixed size for the native side.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
			public byte[] ipNumber;
		}

		/// <summary>
		/// Every native library export here is bound by ordinal ("#n") rather than by name, so each
		/// number must match the export ordinal in the interop library. A wrong ordinal binds
		/// silently to a different function with a different signature. Dispose, Reset,
		/// Uninitialize and the trace setters call this one.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#3")]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssDisableTrace();
	
		/// <summary>
		/// A return of zero means tracing could not be started; each caller (Trace, TraceFile,
		/// TraceFlags, Initialize) then sets m_bTrace back to false so the property shows the real
		/// state.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#4", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssEnableTrace(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile,
			uint dwTraceFlags
			);
	
		/// <summary>
		/// Writes the description for a raw error code into the builder, limited to nMaxLength
		/// characters. LastErrorString treats a positive return as success; Error ignores the
		/// return value and uses whatever the builder holds.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetErrorString(
			uint dwError,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
			int nMaxLength
			);

		/// <summary>
		/// Fills the builder with the library's version text; the Version property calls it at most
		/// until the first success and caches the result.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#6", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetVersionString(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
			int nMaxLength
			);

		/// <summary>
		/// A zero return means the key was rejected. The two ref outputs are filled by the library,
		/// but both callers start them at zero and discard them afterwards.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#7", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		ValidateLicense(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey,
			ref uint lpdwOptions,
			ref uint lpdwExpires
			);

		/// <summary>
		/// Close compares the result with rssError (-1) to detect failure; Dispose, Reset and
		/// Uninitialize call it without checking.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1180", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssCloseFeed(
			IntPtr hChannel
			);

		/// <summary>
		/// Fills the caller's item struct with the match. FindItem treats a zero return as failure
		/// and passes rssFindGuid as the search option.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1181", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssFindItem(
			IntPtr hChannel,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszValue,
			uint dwOptions,
			ref RssChannelItem lpItem
		);

		/// <summary>
		/// Copies the channel's feed URL into the builder; Open calls it right after a successful
		/// open and stores the text only when the return is positive.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1182", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetFeedUrl(
			IntPtr hChannel,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFeedUrl,
			int nMaxLength
			);

		/// <summary>
		/// Loads the channel's first item into lpItem. Open, Parse and Refresh call it only when
		/// the channel reports at least one item, and treat a zero return as failure.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1183", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetFirstItem(
			IntPtr hChannel,
			ref RssChannelItem lpItem
			);

		/// <summary>
		/// Loads the item with the given identifier into lpItem; GetItem treats a return of
		/// rssError as failure.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1187", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItem(
			IntPtr hChannel,
			uint nItemId,
			ref RssChannelItem lpItem
			);

		/// <summary>
		/// Returns the number of items held by the given channel handle.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1184", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItemCount(
			IntPtr hChannel
			);

		/// <summary>
		/// Four overloads bind the same ordinal and differ only in how the attribute and value
		/// arguments are marshalled. The string/StringBuilder forms pass real text or a buffer, and
		/// the IntPtr forms let callers pass IntPtr.Zero as a null pointer. This form takes both an
		/// attribute name and an output buffer.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1185", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItemProperty(
			IntPtr hChannel,
			uint nItemId,
			uint dwReserved,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszProperty,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAttribute,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int nMaxLength
			);

		/// <summary>
		/// Used with IntPtr.Zero and a length of zero as the size query in GetProperty(itemId,
		/// name, attribute, ref value). The positive return is read as the value's length in
		/// characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1185", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItemProperty(
			IntPtr hChannel,
			uint nItemId,
			uint dwReserved,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszProperty,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszAttribute,
			IntPtr lpszValue,
			int nMaxLength
			);

		/// <summary>
		/// Null attribute with a real buffer: the second, copying call of the element-only
		/// GetProperty.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1185", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItemProperty(
			IntPtr hChannel,
			uint nItemId,
			uint dwReserved,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszProperty,
			IntPtr lpszAttribute,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszValue,
			int nMaxLength
			);

		/// <summary>
		/// Null attribute and null buffer: the size query of the element-only GetProperty.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1185", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItemProperty(
			IntPtr hChannel,
			uint nItemId,
			uint dwReserved,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszProperty,
			IntPtr lpszAttribute,
			IntPtr lpszValue,
			int nMaxLength
			);

		/// <summary>
		/// Copies an item's text into the builder, limited to nMaxLength characters.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1186", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItemText(
			IntPtr hChannel,
			uint nItemId,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszText,
			int nMaxLength
			);

		/// <summary>
		/// Pointer form of the same export, so a caller can pass IntPtr.Zero instead of a buffer.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1186", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetItemText(
			IntPtr hChannel,
			uint nItemId,
			IntPtr lpszText,
			int nMaxLength
			);

		/// <summary>
		/// Returns the library's last error as a raw unsigned code. Error uses it whenever it is
		/// called with a code of zero.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1188", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern uint
		RssGetLastError();

		/// <summary>
		/// Advances to the next item and fills lpItem with it.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1189", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssGetNextItem(
			IntPtr hChannel,
			ref RssChannelItem lpItem
			);

		/// <summary>
		/// A nonzero return means the library accepted the key and is ready; the constructor and
		/// Initialize set m_bInitialized only on that result.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1190", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssInitializeClass(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey,
			uint dwReserved
			);

		/// <summary>
		/// Returns a channel handle, or a value equal to invalidChannel (-1) on failure, and fills
		/// the channel struct in place through the ref parameter. Open passes m_rssChannel
		/// directly, so the struct is overwritten even when the call fails.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1191", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr
		RssOpenFeed(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFeedUrl,
			uint nTimeout,
			uint dwOptions,
			ref RssChannel lpChannel
			);

		/// <summary>
		/// Pointer form of the same export, so a caller can pass IntPtr.Zero when no channel
		/// information is wanted.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1191", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr
		RssOpenFeed(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFeedUrl,
			uint nTimeout,
			uint dwOptions,
			IntPtr lpChannel
			);

		/// <summary>
		/// Builds a channel from XML text already in memory instead of fetching a URL; Parse uses
		/// the ref form and checks the handle against invalidChannel.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1192", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr
		RssParseFeed(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFeedXml,
			uint dwOptions,
			ref RssChannel lpChannel
			);

		/// <summary>
		/// Pointer form of the same export, allowing IntPtr.Zero for the channel struct.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1192", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr
		RssParseFeed(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFeedXml,
			uint dwOptions,
			IntPtr lpChannel
			);

		/// <summary>
		/// Fills the channel struct again from the existing handle; Refresh treats a return of
		/// rssError as failure.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1193", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssRefreshFeed(
			IntPtr hChannel,
			ref RssChannel lpChannel
			);

		/// <summary>
		/// Pointer form of the same export, allowing IntPtr.Zero for the channel struct.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1193", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssRefreshFeed(
			IntPtr hChannel,
			IntPtr lpChannel
			);

		/// <summary>
		/// Sets the library's stored error code; the LastError setter calls it and then reads the
		/// code back.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1194", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern void
		RssSetLastError(
			uint dwError
			);

		/// <summary>
		/// Writes the channel to the named file; Store treats a return of rssError as failure and
		/// passes zero for the reserved argument.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1195", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssStoreFeed(
			IntPtr hChannel,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			uint dwReserved
			);

		/// <summary>
		/// Releases the library; Dispose and Uninitialize call it only when m_bInitialized shows
		/// this instance initialized it.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint="#1196", CharSet=CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern void
		RssUninitializeClass();

		/// <summary>
		/// Checks a feed URL and, through the ref form, returns its modification time in a
		/// SystemTime.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1197", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssValidateFeed(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFeedUrl,
			uint nTimeout,
			uint dwOptions,
			ref SystemTime lpstModified
			);

		/// <summary>
		/// Pointer form of the same export, allowing IntPtr.Zero when the modification time is not
		/// wanted.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#1197", CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int
		RssValidateFeed(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFeedUrl,
			uint nTimeout,
			uint dwOptions,
			IntPtr lpstModified
			);

		/// <summary>
		/// Channel structure 
		/// </summary>
		private struct RssChannel
		{
			/// <summary>
			/// C# structs use sequential layout by default, so the field order and widths here must
			/// match the native channel structure exactly. Moving or resizing any field shifts
			/// every later field and makes the pointers unreadable.
			/// </summary>
			public uint					nItemCount;				// Number of items
			public uint					nTimeToLive;			// Cache time-to-live (minutes)
			public ushort				wVersionMajor;			// Feed version (major)
			public ushort				wVersionMinor;			// Feed version (minor)
			public uint					dwFlags;				// Channel flags
			public uint					dwReserved;				// Reserved (do not use)
			/// <summary>
			/// Each lpsz field points to null-terminated UTF-16 text on the native side. The
			/// properties read these through GetStringValue only while m_hChannel is valid, and
			/// IntPtr.Zero yields an empty string.
			/// </summary>
			public IntPtr				lpszTitle;				// Channel title
			public IntPtr				lpszLink;				// Link to channel website
			public IntPtr				lpszDescription;		// General description of channel
			public IntPtr				lpszCategory;			// Category classification
			public IntPtr				lpszLanguage;			// Default language
			public IntPtr				lpszCopyright;			// Copyright notice
			public IntPtr				lpszEditor;				// Editor email address
			public IntPtr				lpszWebmaster;			// Webmaster email address
			public IntPtr				lpszGenerator;			// Feed generation information
			public IntPtr				lpszImageLink;			// Channel website image link
			public IntPtr				lpszImageTitle;			// Channel website image title
			public IntPtr				lpszImageUrl;			// Channel website image URL
			/// <summary>
			/// Both timestamps are embedded by value (eight ushorts, 16 bytes each), not as
			/// pointers, and are turned into display strings by ConvertSystemTime.
			/// </summary>
			public SystemTime           stPublished;			// Date and time of feed publication
			public SystemTime           stLastBuild;			// Date and time of last channel update
		}

		/// <summary>
		/// Channel item structure 
		/// </summary>
		private struct RssChannelItem
		{
			/// <summary>
			/// The GetProperty overloads without an item id pass this value, so they act on the
			/// current item. The GetItem documentation counts item ids from zero.
			/// </summary>
			public uint					nItemId;				// Item identifier
			public uint					dwFlags;				// Item flags
			public uint					dwReserved;				// Reserved (do not use)
			/// <summary>
			/// Same pointer convention as the channel's string fields; the Item* properties read
			/// them through GetStringValue.
			/// </summary>
			public IntPtr				lpszTitle;				// Item title
			public IntPtr				lpszLink;				// Link associated with the item
			public IntPtr				lpszText;				// Item description
			public IntPtr				lpszGuid;				// Globally unique identifier
			public IntPtr				lpszAuthor;				// Item author email address
			public IntPtr				lpszSource;				// Original source of item
			public IntPtr				lpszComments;		    // Link to page to add comments
			public IntPtr				lpszEnclosure;			// Link to media enclosure
			/// <summary>
			/// ItemPublished converts this value; a zero year, month or day makes it return an
			/// empty string.
			/// </summary>
			public SystemTime			stPublished;			// Date and item was published
		}

		/// <summary>
		/// It is equivalent to the Win32 SYSTEMTIME struct.
		/// </summary>
		private struct SystemTime {
			/// <summary>
			/// Field order matches the Win32 SYSTEMTIME layout: eight 16-bit fields, 16 bytes in
			/// all. ConvertSystemTime treats a zero year, month or day as "no date" and ignores
			/// wDayOfWeek.
			/// </summary>
			public ushort				wYear;
			public ushort				wMonth;
			public ushort				wDayOfWeek;
			public ushort				wDay;
			public ushort				wHour;
			public ushort				wMinute;
			public ushort				wSecond;
			public ushort				wMilliseconds;
		}

		// Constants used by this class

		private const int invalidChannel        = -1;
		/// <summary>
		/// The window, address, host-name and file-path limits below are kept alongside the buffer
		/// sizes the methods use.
		/// </summary>
		private const int invalidWindow			= 0;
		private const int addressNone			= 0;
		private const int addressIpv4			= 2;
		private const int addressIpv6			= 23;
		private const int maxHostAddress		= 64;
		private const int maxHostName			= 128;
		/// <summary>
		/// Capacity and limit passed to RssGetErrorString by LastErrorString; Error uses a separate
		/// fixed size of 256.
		/// </summary>
		private const int maxErrorString		= 128;
		/// <summary>
		/// Capacity of the builder that the Version property passes to RssGetVersionString.
		/// </summary>
		private const int maxVersionString		= 64;
		private const int maxFilePath			= 260;
		/// <summary>
		/// Open allocates maxFeedUrl + 1 characters but tells RssGetFeedUrl the limit is
		/// maxFeedUrl, which leaves one spare slot in the builder.
		/// </summary>
		private const int maxFeedUrl			= 2048;
		/// <summary>
		/// General-purpose buffer size.
		/// </summary>
		private const int defBufferSize         = 1024;
		/// <summary>
		/// Initial value of m_nTimeout, restored by Reset, and the value behind the obsolete public
		/// feedTimeout constant.
		/// </summary>
		private const int defTimeout            = 20;

		// Window message used for event notification
		private const uint eventMessage         = 0x8101;

		// Library return values and option flags
		private const int rssError              = -1;
		/// <summary>
		/// The option values mirror NewsFeedOptions: None and Default are both zero and Strict is
		/// bit 0. Options are cast straight to uint when passed to the native calls.
		/// </summary>
		private const uint rssOptionNone        = 0x00000000;
		private const uint rssOptionStrict      = 0x00000001;
		private const uint rssOptionDefault     = 0x00000000;
		private const uint rssChannelLocal      = 0x00000000;
		/// <summary>
		/// LocalFeed tests this bit in the channel's dwFlags; a channel with the bit clear is
		/// reported as local.
		/// </summary>
		private const uint rssChannelRemote     = 0x00000001;
		/// <summary>
		/// Search flags for RssFindItem are distinct single bits (1, 2, 4, 8), so they can be
		/// combined with OR; FindItem uses only rssFindGuid.
		/// </summary>
		private const uint rssFindDefault       = 0x00000000;
		private const uint rssFindGuid          = 0x00000001;
		private const uint rssFindLink          = 0x00000002;
		private const uint rssFindTitle         = 0x00000004;
		private const uint rssFindPubDate       = 0x00000008;

		/// <summary>
		/// Error Code Constants
		/// </summary>
		public enum ErrorCode : int
		{
			/// <summary>
			/// No error
			/// </summary>
			None                        = 0,
			/// <summary>
			/// Raw codes from the library carry extra high bits, for example 0x80040000 | 12001.
			/// LastError and Fire_OnError mask with 0xFFFF to map them onto these members:
			/// 0x80040000 | 12001 masked gives 12001, which is InvalidLicense.
			/// </summary>
			NotHandleOwner              = 10001,
			FileNotFound                = 10002,
			FileNotCreated              = 10003,
			OperationCanceled           = 10004,
			InvalidFileType             = 10005,
			InvalidDevice               = 10006,
			TooManyParameters           = 10007,
			InvalidFileName             = 10008,
			InvalidFileHandle           = 10009,
			FileReadFailed              = 10010,
			FileWriteFailed             = 10011,
			OutOfMemory                 = 10012,
			AccessDenied                = 10013,
			InvalidParameter            = 10014,
			ClipboardUnavailable        = 10015,
			ClipboardEmpty              = 10016,
			FileEmpty                   = 10017,
			FileExists                  = 10018,
			EndOfFile                   = 10019,
			DeviceNotFound              = 10020,
			DirectoryNotFound           = 10021,
			InvalidBuffer               = 10022,
			BufferTooSmall              = 10023,
			NoHandles                   = 10024,
			OperationWouldBlock         = 10035,
			OperationInProgress         = 10036,
			AlreadyInProgress           = 10037,
			InvalidHandle               = 10038,
			InvalidAddress              = 10039,
			InvalidSize                 = 10040,
			InvalidProtocol             = 10041,
			ProtocolNotAvailable        = 10042,
			ProtocolNotSupported        = 10043,
			SocketNotSupported          = 10044,
			InvalidOption               = 10045,
			ProtocolFamily              = 10046,
			ProtocolAddress             = 10047,
			AddressInUse                = 10048,
			AddressUnavailable          = 10049,
			NetworkUnavailable          = 10050,
			NetworkUnreachable          = 10051,
			NetworkReset                = 10052,
			ConnectionAborted           = 10053,
			ConnectionReset             = 10054,
			OutOfBuffers                = 10055,
			AlreadyConnected            = 10056,
			NotConnected                = 10057,
			ConnectionShutdown          = 10058,
			OperationTimeout            = 10060,
			ConnectionRefused           = 10061,
			HostUnavailable             = 10064,
			HostUnreachable             = 10065,
			TooManyProcesses            = 10067,
			TooManyThreads              = 10069,
			TooManySessions             = 10070,
			InternalFailure             = 10082,
			NetworkNotReady             = 10091,
			InvalidVersion              = 10092,
			NetworkNotInitialized       = 10093,
			RemoteShutdown              = 10101,
			InvalidHostName             = 11001,
			HostNameNotFound            = 11002,
			HostNameRefused             = 11003,
			HostNameNotResolved         = 11004,
			InvalidLicense              = 12001,
			ProductNotLicensed          = 12002,
			NotImplemented              = 12003,
			UnknownLocalhost            = 12004,
			InvalidHostAddress          = 12005,
			InvalidServicePort          = 12006,
			InvalidServiceName          = 12007,
			InvalidEventId              = 12008,
			OperationNotBlocking        = 12009,
			SecurityNotInitialized      = 12101,
			SecurityContext             = 12102,
			SecurityCredentials         = 12103,
			SecurityCertificate         = 12104,
			SecurityDecryption          = 12105,
			SecurityEncryption          = 12106,
			OperationNotSupported       = 12201,
			InvalidProtocolVersion      = 12202,
			NoServerResponse            = 12203,
			InvalidServerResponse       = 12204,
			UnexpectedServerResponse    = 12205,
			ServerTransactionFailed     = 12206,
			ServiceUnavailable          = 12207,
			ServiceNotReady             = 12208,
			ServerResyncFailed          = 12209,
			InvalidProxyType            = 12210,
			ProxyRequired               = 12211,
			InvalidProxyLogin           = 12212,
			ProxyResyncFailed           = 12213,
			InvalidCommand              = 12214,
			InvalidCommandParameter     = 12215,
			InvalidCommandSequence      = 12216,
			CommandNotImplemented       = 12217,
			CommandNotAuthorized        = 12218,
			CommandAborted              = 12219,
			OptionNotSupported          = 12220,
			RequestNotCompleted         = 12221,
			InvalidUserName             = 12222,
			InvalidPassword             = 12223,
			AuthenticationRequired      = 12227,
			ProxyAuthenticationRequired = 12228,
			AlreadyAuthenticated        = 12229,
			AuthenticationFailed        = 12230,
			InvalidResource             = 12271,
			ResourceRedirected          = 12272,
			ResourceRestricted          = 12273,
			ResourceNotModified         = 12274,
			ResourceNotFound            = 12275,
			ResourceConflict            = 12276,
			ResourceRemoved             = 12277,
			ContentLengthRequired       = 12278,
			RequestPrecondition         = 12279,
			UnsupportedMediaType        = 12280,
			InvalidContentRange         = 12281,
			InvalidFeedUrl              = 12352,
			InvalidFeedFormat           = 12353,
			InvalidFeedVersion          = 12354,
			ChannelEmpty                = 12355,
			InvalidItemNumber           = 12356,
			ItemNotFound                = 12357,
			ItemEmpty                   = 12358,
			InvalidItemProperty         = 12359,
			ItemPropertyNotFound        = 12360,
			InvalidChannelTitle         = 12361,
			InvalidChannelLink          = 12362,
			InvalidChannelDescription	= 12363,
			InvalidItemText         	= 12364,
			InvalidItemLink       		= 12365,

			/// <summary>
			/// Each obsolete error* alias has the same value as its replacement, so a cast number
			/// compares equal to both. Enum.ToString may return either name for a shared value.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use None instead.")]
			errorNone                   = 0,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NotHandleOwner instead.")]
			errorNotHandleOwner         = 10001,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FileNotFound instead.")]
			errorFileNotFound           = 10002,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FileNotCreated instead.")]
			errorFileNotCreated         = 10003,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OperationCanceled instead.")]
			errorOperationCanceled      = 10004,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidFileType instead.")]
			errorInvalidFileType        = 10005,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidDevice instead.")]
			errorInvalidDevice          = 10006,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use TooManyParameters instead.")]
			errorTooManyParameters      = 10007,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidFileName instead.")]
			errorInvalidFileName        = 10008,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidFileHandle instead.")]
			errorInvalidFileHandle      = 10009,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FileReadFailed instead.")]
			errorFileReadFailed         = 10010,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FileWriteFailed instead.")]
			errorFileWriteFailed        = 10011,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OutOfMemory instead.")]
			errorOutOfMemory            = 10012,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AccessDenied instead.")]
			errorAccessDenied           = 10013,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidParameter instead.")]
			errorInvalidParameter       = 10014,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ClipboardUnavailable instead.")]
			errorClipboardUnavailable   = 10015,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ClipboardEmpty instead.")]
			errorClipboardEmpty         = 10016,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FileEmpty instead.")]
			errorFileEmpty              = 10017,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FileExists instead.")]
			errorFileExists             = 10018,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use EndOfFile instead.")]
			errorEndOfFile              = 10019,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use DeviceNotFound instead.")]
			errorDeviceNotFound         = 10020,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use DirectoryNotFound instead.")]
			errorDirectoryNotFound      = 10021,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidBuffer instead.")]
			errorInvalidBuffer          = 10022,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use BufferTooSmall instead.")]
			errorBufferTooSmall         = 10023,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NoHandles instead.")]
			errorNoHandles              = 10024,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OperationWouldBlock instead.")]
			errorOperationWouldBlock    = 10035,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OperationInProgress instead.")]
			errorOperationInProgress    = 10036,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AlreadyInProgress instead.")]
			errorAlreadyInProgress      = 10037,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidHandle instead.")]
			errorInvalidHandle          = 10038,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidAddress instead.")]
			errorInvalidAddress         = 10039,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidSize instead.")]
			errorInvalidSize            = 10040,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidProtocol instead.")]
			errorInvalidProtocol        = 10041,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProtocolNotAvailable instead.")]
			errorProtocolNotAvailable   = 10042,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProtocolNotSupported instead.")]
			errorProtocolNotSupported   = 10043,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use SocketNotSupported instead.")]
			errorSocketNotSupported     = 10044,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidOption instead.")]
			errorInvalidOption          = 10045,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProtocolFamily instead.")]
			errorProtocolFamily         = 10046,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProtocolAddress instead.")]
			errorProtocolAddress        = 10047,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AddressInUse instead.")]
			errorAddressInUse           = 10048,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AddressUnavailable instead.")]
			errorAddressUnavailable     = 10049,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NetworkUnavailable instead.")]
			errorNetworkUnavailable     = 10050,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NetworkUnreachable instead.")]
			errorNetworkUnreachable     = 10051,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NetworkReset instead.")]
			errorNetworkReset           = 10052,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ConnectionAborted instead.")]
			errorConnectionAborted      = 10053,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ConnectionReset instead.")]
			errorConnectionReset        = 10054,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OutOfBuffers instead.")]
			errorOutOfBuffers           = 10055,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AlreadyConnected instead.")]
			errorAlreadyConnected       = 10056,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NotConnected instead.")]
			errorNotConnected           = 10057,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ConnectionShutdown instead.")]
			errorConnectionShutdown     = 10058,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OperationTimeout instead.")]
			errorOperationTimeout       = 10060,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ConnectionRefused instead.")]
			errorConnectionRefused      = 10061,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use HostUnavailable instead.")]
			errorHostUnavailable        = 10064,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use HostUnreachable instead.")]
			errorHostUnreachable        = 10065,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use TooManyProcesses instead.")]
			errorTooManyProcesses       = 10067,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use TooManyThreads instead.")]
			errorTooManyThreads         = 10069,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use TooManySessions instead.")]
			errorTooManySessions        = 10070,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InternalFailure instead.")]
			errorInternalFailure        = 10082,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NetworkNotReady instead.")]
			errorNetworkNotReady        = 10091,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidVersion instead.")]
			errorInvalidVersion         = 10092,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NetworkNotInitialized instead.")]
			errorNetworkNotInitialized  = 10093,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use RemoteShutdown instead.")]
			errorRemoteShutdown         = 10101,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidHostName instead.")]
			errorInvalidHostName        = 11001,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use HostNameNotFound instead.")]
			errorHostNameNotFound       = 11002,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use HostNameRefused instead.")]
			errorHostNameRefused        = 11003,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use HostNameNotResolved instead.")]
			errorHostNameNotResolved    = 11004,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidLicense instead.")]
			errorInvalidLicense         = 12001,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProductNotLicensed instead.")]
			errorProductNotLicensed     = 12002,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NotImplemented instead.")]
			errorNotImplemented         = 12003,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use UnknownLocalhost instead.")]
			errorUnknownLocalhost       = 12004,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidHostAddress instead.")]
			errorInvalidHostAddress     = 12005,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidServicePort instead.")]
			errorInvalidServicePort     = 12006,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidServiceName instead.")]
			errorInvalidServiceName     = 12007,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidEventId instead.")]
			errorInvalidEventId         = 12008,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OperationNotBlocking instead.")]
			errorOperationNotBlocking   = 12009,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use SecurityNotInitialized instead.")]
			errorSecurityNotInitialized = 12101,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use SecurityContext instead.")]
			errorSecurityContext        = 12102,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use SecurityCredentials instead.")]
			errorSecurityCredentials    = 12103,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use SecurityCertificate instead.")]
			errorSecurityCertificate    = 12104,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use SecurityDecryption instead.")]
			errorSecurityDecryption     = 12105,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use SecurityEncryption instead.")]
			errorSecurityEncryption     = 12106,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OperationNotSupported instead.")]
			errorOperationNotSupported  = 12201,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidProtocolVersion instead.")]
			errorInvalidProtocolVersion = 12202,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use NoServerResponse instead.")]
			errorNoServerResponse       = 12203,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidServerResponse instead.")]
			errorInvalidServerResponse  = 12204,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use UnexpectedServerResponse instead.")]
			errorUnexpectedServerResponse = 12205,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ServerTransactionFailed instead.")]
			errorServerTransactionFailed= 12206,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ServiceUnavailable instead.")]
			errorServiceUnavailable     = 12207,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ServiceNotReady instead.")]
			errorServiceNotReady        = 12208,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ServerResyncFailed instead.")]
			errorServerResyncFailed     = 12209,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidProxyType instead.")]
			errorInvalidProxyType       = 12210,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProxyRequired instead.")]
			errorProxyRequired          = 12211,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidProxyLogin instead.")]
			errorInvalidProxyLogin      = 12212,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProxyResyncFailed instead.")]
			errorProxyResyncFailed      = 12213,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidCommand instead.")]
			errorInvalidCommand         = 12214,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidCommandParameter instead.")]
			errorInvalidCommandParameter= 12215,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidCommandSequence instead.")]
			errorInvalidCommandSequence = 12216,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use CommandNotImplemented instead.")]
			errorCommandNotImplemented  = 12217,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use CommandNotAuthorized instead.")]
			errorCommandNotAuthorized   = 12218,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use CommandAborted instead.")]
			errorCommandAborted         = 12219,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use OptionNotSupported instead.")]
			errorOptionNotSupported     = 12220,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use RequestNotCompleted instead.")]
			errorRequestNotCompleted    = 12221,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidUserName instead.")]
			errorInvalidUserName        = 12222,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidPassword instead.")]
			errorInvalidPassword        = 12223,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AuthenticationRequired instead.")]
			errorAuthenticationRequired = 12227,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ProxyAuthenticationRequired instead.")]
			errorProxyAuthenticationRequired = 12228,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AlreadyAuthenticated instead.")]
			errorAlreadyAuthenticated   = 12229,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use AuthenticationFailed instead.")]
			errorAuthenticationFailed   = 12230,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidResource instead.")]
			errorInvalidResource        = 12271,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ResourceRedirected instead.")]
			errorResourceRedirected     = 12272,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ResourceRestricted instead.")]
			errorResourceRestricted     = 12273,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ResourceNotModified instead.")]
			errorResourceNotModified    = 12274,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ResourceNotFound instead.")]
			errorResourceNotFound       = 12275,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ResourceConflict instead.")]
			errorResourceConflict       = 12276,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ResourceRemoved instead.")]
			errorResourceRemoved        = 12277,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ContentLengthRequired instead.")]
			errorContentLengthRequired  = 12278,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use RequestPrecondition instead.")]
			errorRequestPrecondition    = 12279,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use UnsupportedMediaType instead.")]
			errorUnsupportedMediaType   = 12280,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidContentRange instead.")]
			errorInvalidContentRange    = 12281,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidFeedUrl instead.")]
			errorInvalidFeedUrl         = 12352,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidFeedFormat instead.")]
			errorInvalidFeedFormat      = 12353,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidFeedVersion instead.")]
			errorInvalidFeedVersion     = 12354,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ChannelEmpty instead.")]
			errorChannelEmpty           = 12355,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidItemNumber instead.")]
			errorInvalidItemNumber      = 12356,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ItemNotFound instead.")]
			errorItemNotFound           = 12357,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ItemEmpty instead.")]
			errorItemEmpty              = 12358,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidItemProperty instead.")]
			errorInvalidItemProperty    = 12359,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use ItemPropertyNotFound instead.")]
			errorItemPropertyNotFound   = 12360,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidChannelTitle instead.")]
			errorInvalidChannelTitle    = 12361,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidChannelLink instead.")]
			errorInvalidChannelLink     = 12362,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidChannelDescription instead.")]
			errorInvalidChannelDescription = 12363,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidItemText instead.")]
			errorInvalidItemText        = 12364,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use InvalidItemLink instead.")]
			errorInvalidItemLink        = 12365,
		}
  
		/// <summary>
		/// Channel Option Constants
		/// </summary>
		[Flags]
		public enum NewsFeedOptions : int
		{
			/// <summary>
			/// No feed options. This is the default value of the Options property.
			/// </summary>
			None		      = 0x00000000,
			/// <summary>
			/// Default and None are both zero, so neither can be tested with HasFlag; Strict is the
			/// only real bit.
			/// </summary>
			Default           = 0x00000000,
			Strict            = 0x00000001,

			/// <summary>
			/// Aliases with the same values as None, Default and Strict, hidden from the editor and
			/// marked obsolete.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use None instead.")]
			optionNone        = 0x00000000,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Default instead.")]
			optionDefault     = 0x00000000,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Strict instead.")]
			optionStrict      = 0x00000001
		}

		/// <summary>
		/// Tracing Options Constants
		/// </summary>
		[Flags]
		public enum TraceOptions : int
		{
			/// <summary>
			/// Info is zero, so it is the absence of the other bits rather than a bit of its own.
			/// Default has the same value as HexDump, and Process sits in a higher bit.
			/// </summary>
			Info              = 0x00000000,
			Error             = 0x00000001,
			Warning           = 0x00000002,
			HexDump           = 0x00000004,
			Truncate          = 0x00000008,
			Process           = 0x00001000,
			Default           = 0x00000004,

			/// <summary>
			/// Obsolete aliases, hidden from the editor; the values here are what existing code
			/// compiled against them receives.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Info instead.")]
			traceInfo         = 0x00000000,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Error instead.")]
			traceError        = 0x00000001,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Warning instead.")]
			traceWarning      = 0x00000002,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use HexDump instead.")]
			traceHexDump      = 0x00000004,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Truncate instead.")]
			traceTruncate     = 0x00000004,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Process instead.")]
			traceProcess      = 0x00001000,
			[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Default instead.")]
			traceDefault      = 0x00000004
		}

		/// <summary>
		/// Runtime license attribute
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=true)]
		public class RuntimeLicenseAttribute : System.Attribute
		{
			/// <summary>
			/// Holds the key already trimmed; the constructor and the setter keep it non-null, so
			/// callers can test Length directly.
			/// </summary>
			private string m_strLicenseKey = string.Empty;

			/// <summary>
			/// Constructor
			/// </summary>
			public RuntimeLicenseAttribute(string licenseKey)
			{
				// A null key leaves the empty default in place; otherwise surrounding whitespace
				// is removed before the key is stored.
				if (licenseKey != null)
					m_strLicenseKey = licenseKey.Trim();
			}

			/// <summary>
			/// License Key
			/// </summary>
			public string LicenseKey
			{
				// Returns the stored, trimmed key, or an empty string if none was given.
				get
				{
					return m_strLicenseKey;
				}
				// Applies the constructor's rules: null becomes an empty string, and any other
				// value is trimmed.
				set
				{
					if (value == null)
						m_strLicenseKey = string.Empty;
					else
						m_strLicenseKey = value.Trim();
				}
			}
		}

		// Delegates used for event handlers

		#region Event Handler Delegates

		public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

		#endregion

		// Event arguments associated with events

		#region Event Arguments

		public class ErrorEventArgs : EventArgs
		{
			/// <summary>
			/// Internal so Fire_OnError can set it directly; it holds the code already masked to
			/// its low 16 bits.
			/// </summary>
			internal int m_nErrorCode;								// Last error code
			/// <summary>
			/// Casts the stored number to ErrorCode, so values with no matching member still come
			/// through as plain numbers.
			/// </summary>
			public ErrorCode Error
			{
				get
				{
					return (ErrorCode)m_nErrorCode;
				}
			}

			/// <summary>
			/// Filled by Fire_OnError with the text from RssGetErrorString.
			/// </summary>
			internal string m_strDescription = string.Empty;		// Error description
			/// <summary>
			/// Read-only to handlers; an empty string if the library gave no text.
			/// </summary>
			public string Description
			{
				get
				{
					return m_strDescription;
				}
			}

			/// <summary>
			/// Parameterless so Fire_OnError can create the object and fill the internal fields
			/// afterward.
			/// </summary>
			public ErrorEventArgs()
			{
			}
		}

		#endregion

    	// Internal member variables

		private bool m_bDisposed;
		/// <summary>
		/// True only when this instance's own call to RssInitializeClass succeeded. It decides
		/// whether Dispose and Uninitialize call RssUninitializeClass and whether the trace setters
		/// touch the library at all.
		/// </summary>
		private bool m_bInitialized;
		/// <summary>
		/// Raw code as stored by Error or the LastError setter, including any high bits; LastError
		/// masks it for display.
		/// </summary>
		private uint m_dwLastError;
        /// <summary>
        /// Native channel handle. The sentinel -1 (invalidChannel) means no channel, and every
        /// channel and item property checks it before reading the structs.
        /// </summary>
        private nint m_hChannel						= invalidChannel;
        /// <summary>
        /// Trimmed by the URL setter. Open replaces it with the URL the library reports for the
        /// opened channel, and Parse and Reset clear it.
        /// </summary>
        private string m_strFeedUrl                 = String.Empty;
		/// <summary>
		/// Cache that LastErrorString rebuilds on every read.
		/// </summary>
		private string m_strLastError				= String.Empty;
		/// <summary>
		/// Options used by the Open and Parse overloads that take none; the Options setter, Open
		/// and Parse all update it.
		/// </summary>
		private uint m_dwOptions                    = (uint)NewsFeedOptions.None;
        /// <summary>
        /// Timeout used by Open(feedUrl); Open with an explicit timeout replaces it on success.
        /// </summary>
        private int m_nTimeout                      = defTimeout;
        /// <summary>
        /// Controls whether Error() and Error(code) throw NewsFeedException. RaiseError throws
        /// whatever this holds.
        /// </summary>
        private bool m_bThrowError                  = false;
        /// <summary>
        /// The requested tracing state. It may be true while the library is not yet initialized, in
        /// which case Initialize enables tracing later.
        /// </summary>
        private bool m_bTrace                       = false;
        private string m_strTraceFile               = String.Empty;
		/// <summary>
		/// Starts at zero, which is TraceOptions.Info.
		/// </summary>
		private uint m_dwTraceFlags;
		/// <summary>
		/// Filled on the first successful read of Version and reused after that.
		/// </summary>
		private string m_strVersion					= String.Empty;
		/// <summary>
		/// Filled in place by RssOpenFeed, RssParseFeed and RssRefreshFeed. It is replaced with a
		/// zeroed struct on Close, Refresh and Reset so pointers from a previous channel are not
		/// read later.
		/// </summary>
		private RssChannel m_rssChannel			    = new RssChannel();
		/// <summary>
		/// The current item that all Item* properties read. It changes through Open, Parse,
		/// Refresh, FindItem and GetItem and is zeroed on Close and Reset.
		/// </summary>
		private RssChannelItem m_rssItem		    = new RssChannelItem();

		/// <summary>
		/// Kept for source compatibility only; nothing in this class reads it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FeedPort instead of feedPortDefault")]
		public const int feedPortDefault			= 80;						// Default feed port

        /// <summary>
        /// Kept for source compatibility only, like feedPortDefault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FeedPort instead of feedPortSecure")]
		public const int feedPortSecure				= 443;						// Secure feed port

        /// <summary>
        /// Has the same value as defTimeout, so code compiled against it sees the class's default
        /// timeout.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use FeedTimeout instead of feedTimeout")]
		public const int feedTimeout                = defTimeout;               // Default timeout (in seconds)

		/// <summary>
		/// GetCallingAssembly returns the assembly whose code ran "new NewsFeed()", so the license
		/// attribute is looked up there and not in this assembly. A rejected embedded key throws
		/// through RaiseError whatever ThrowError holds. A failed RssInitializeClass throws
		/// nothing: it only leaves IsInitialized false.
		/// </summary>
		public NewsFeed() {
			// Set the initial state of the object
			m_hChannel   = invalidChannel;
			// Explicitly false here so that Dispose does not uninitialize a library this instance
			// never initialized.
			m_bInitialized = false;

			// Get the calling assembly information
			Assembly callingAssembly = Assembly.GetCallingAssembly();

			// Look for the RuntimeLicenseAttribute in the calling
			// assembly to see if a license key has been embedded
			// within the containing executable. If the license is
			// invalid, the exception will be propogated to the caller
			RuntimeLicenseAttribute attrib = (RuntimeLicenseAttribute)
				Attribute.GetCustomAttribute(callingAssembly,
				typeof(RuntimeLicenseAttribute));

			// Without an attribute the key stays empty and RssInitializeClass is called with an
			// empty string.
			string licenseKey = String.Empty;
			if (attrib != null)
			{
				// A license key was embedded within the executable
				licenseKey = attrib.LicenseKey;
				// An empty key skips validation entirely; only a non-empty key must pass
				// ValidateLicense.
				if (licenseKey.Length > 0)
				{
					// Validate the embedded runtime license, making sure that
					// it is valid and checking to see if it has expired. If it
					// is determined that the license isn't valid, raise an error
					uint dwOptions = 0, dwExpires = 0;
					// RaiseError passes a nonzero code, so Error stores it as given, does not fire
					// OnError (no handler could be attached yet), and throws NewsFeedException.
					if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0)
						RaiseError(0x80040000 | (uint)ErrorCode.InvalidLicense);
				}
			}

			// Initialize the NewsFeed library
			if (RssInitializeClass(licenseKey, 0) != 0)
				m_bInitialized = true;
		}

		/// <summary>
		/// Runs only if Dispose() was not called, because Dispose() suppresses finalization.
		/// </summary>
		~NewsFeed()	{
			Dispose(false);
		}

		/// <summary>
		/// Every step is guarded and clears its own flag, so a second call does nothing new. The
		/// channel is closed first, then tracing is stopped, and only then is the library
		/// uninitialized, so the native close runs while the library is still initialized. Setting
		/// m_bDisposed makes later Initialize calls throw ObjectDisposedException.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			// Close the channel if one is still open
			if (m_hChannel != invalidChannel) {
				// The result is ignored here; the handle is treated as gone either way.
				RssCloseFeed(m_hChannel);
				// Resetting the sentinel also makes every channel and item property return its
				// empty default from now on.
				m_hChannel = invalidChannel;
			}

			// Disable tracing if it is enabled
			if (m_bTrace) {
				// Stops native tracing and clears the flag so Trace reads false afterwards.
				RssDisableTrace();
				m_bTrace = false;
			}

			// Uninitialize the class library if it was previously
			// initialized by this instance of the class
			if (m_bInitialized)
			{
				// Only the instance that initialized the library releases it.
				RssUninitializeClass();
				m_bInitialized = false;
			}

			// Reset the last error code
			m_dwLastError = 0;
			// Marks the object as unusable for Initialize.
			m_bDisposed = true;
		}

        /// <summary>
        /// Suppressing finalization after cleanup keeps the finalizer from running Dispose(false) a
        /// second time.
        /// </summary>
        public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Turns a native UTF-16 pointer into a managed string. IntPtr.Zero or a zero-length string
        /// gives String.Empty. For example, a pointer to "News" has length 4, so the builder gets
        /// capacity 5 and lstrcpynW copies 4 characters plus the null. The pointer must still refer
        /// to live native memory, which is why callers check m_hChannel first.
        /// </summary>
        private string GetStringValue(IntPtr lpString) {
            string strValue = String.Empty;

            if (lpString != IntPtr.Zero)
            {
                // lstrlenW counts characters, not bytes, which matches the StringBuilder's
                // capacity unit.
                int nLength = StringLength(lpString);
                if (nLength > 0)
                {
                    // One extra slot leaves room for the terminator that lstrcpynW always writes.
                    StringBuilder sb = new StringBuilder(nLength + 1);
                    // Passing length + 1 as the limit lets all nLength characters through; passing
                    // nLength would cut off the last character.
                    CopyString(sb, lpString, nLength + 1);
                    strValue = sb.ToString();
                }
            }
            return strValue;
        }

        /// <summary>
        /// Central error path used by every failing method. A nonzero argument becomes the stored
        /// code, and zero means the code is read from the library. OnError is raised before any
        /// exception, so handlers see the error even when the call then throws. A stored code of
        /// zero leads to no event and no exception, even when a throw was requested.
        /// </summary>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent) {
        	// If an error code was explicitly specified,
            // use that as the last error code
            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = RssGetLastError();

            // If there is no channel handle, this error requires
            // an additional check to make sure the runtime license
            // is valid for current version of the control
            if (m_dwLastError == (0x80040000 | (uint)ErrorCode.InvalidHandle) &&
                m_hChannel == invalidChannel) {
                // The full code, high bits included, must equal the InvalidHandle code, and no
                // channel may be open; the error is then reported as InvalidLicense instead.
                m_dwLastError = 0x80040000 | (uint)ErrorCode.InvalidLicense;
            }
            
            // If the event should be fired, look up the error description
            string strDescription;

            // The event is raised only when requested and when there really is an error;
            // RaiseError passes false and skips it.
            if (bFireEvent && m_dwLastError != (int)ErrorCode.None) {
                // A fixed 256-character buffer, separate from maxErrorString; any longer
                // description is cut to the limit.
                StringBuilder sb = new StringBuilder(256);
                RssGetErrorString(m_dwLastError, sb, 256);
                strDescription = sb.ToString();
                // Runs the handlers on the calling thread before the method returns or throws, so
                // an exception from a handler leaves Error at this point.
                Fire_OnError(m_dwLastError, strDescription);
            }

            // The exception carries the raw code cast to int, so any high bits stay in the number.
            if (m_dwLastError != (int)ErrorCode.None) {
				// Raise an exception if ThrowError is true
				if (bThrowError)
				    throw new NewsFeedException((int)m_dwLastError);
            }
        }

		/// <summary>
		/// Uses the given code, throws only if ThrowError is set, and fires OnError.
		/// </summary>
		private void Error(uint dwError) {
			Error(dwError, m_bThrowError, true);
		}

		/// <summary>
		/// Reads the code from the library, throws only if ThrowError is set, and fires OnError.
		/// </summary>
		private void Error() {
			Error(0, m_bThrowError, true);
		}

		/// <summary>
		/// Throws regardless of ThrowError and does not fire OnError; the constructor uses it for a
		/// rejected embedded key.
		/// </summary>
		private void RaiseError(uint dwError) {
			Error(dwError, true, false);
		}

		/// <summary>
		/// Reads the library's code and throws without firing OnError, as long as that code is
		/// nonzero.
		/// </summary>
		private void RaiseError() {
			Error(0, true, false);
		}

		/// <summary>
		/// Returns false and leaves dateTime untouched when the year, month or day is zero. The
		/// DateTime constructor throws ArgumentOutOfRangeException for out-of-range fields, such as
		/// month 13, so such values are not checked here. The result has DateTimeKind.Unspecified.
		/// </summary>
		private bool ConvertSystemTime(ref SystemTime sysTime, ref DateTime dateTime) {
			if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
				return false;

			// wDayOfWeek is not passed; DateTime works out the day of the week itself.
			dateTime = new DateTime(
				sysTime.wYear,
				sysTime.wMonth,
				sysTime.wDay,
				sysTime.wHour,
				sysTime.wMinute,
				sysTime.wSecond,
				sysTime.wMilliseconds);

			return true;
		}

		/// <summary>
		/// Same validation as the DateTime overload, but it returns the text. On false, strTime
		/// keeps the caller's value, which the properties start as String.Empty.
		/// </summary>
		private bool ConvertSystemTime(ref SystemTime sysTime, ref string strTime) {
			if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
				return false;

			// Constructing DateTime first gives the same range checks and exceptions as the other
			// overload.
			DateTime dateTime = new DateTime(
				sysTime.wYear,
				sysTime.wMonth,
				sysTime.wDay,
				sysTime.wHour,
				sysTime.wMinute,
				sysTime.wSecond,
				sysTime.wMilliseconds);

			// Format "G" is the current culture's short date followed by its long time, so the
			// text differs between cultures.
			strTime = dateTime.ToString("G");
			return true;
		}

		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		private void Fire_OnError(uint dwError, string strDescription) {
			if (OnError != null)
			{
				ErrorEventArgs e = new ErrorEventArgs();
				// Masks off the high bits so handlers receive a value that maps onto an ErrorCode
				// member; the unmasked code stays in m_dwLastError.
				e.m_nErrorCode = (int)dwError & 0xFFFF;
				e.m_strDescription = strDescription;
				// Invoked synchronously with this object as sender.
				OnError(this, e);
			}
		}

        /// <summary>
        /// Raised from Error for each failure unless a RaiseError path suppresses it.
        /// </summary>
        public event OnErrorEventHandler OnError;

		/// <summary>
		/// Channel string properties all follow one pattern: empty when there is no channel handle,
		/// otherwise the text behind the matching pointer in m_rssChannel.
		/// </summary>
		public string Category
		{
			get
			{
				string strCategory = String.Empty;
				// The handle check guards against reading pointers that belong to a closed
				// channel.
				if (m_hChannel != invalidChannel)
					strCategory = GetStringValue(m_rssChannel.lpszCategory);
				return strCategory;
			}
		}

		public string Copyright
		{
			get
			{
				string strCopyright = string.Empty;
				if (m_hChannel != invalidChannel)
					strCopyright = GetStringValue(m_rssChannel.lpszCopyright);
				return strCopyright;
			}
		}

        /// <summary>
        /// Channel description; an empty native string and a missing one both give String.Empty.
        /// </summary>
        public string Description {
            get {
                string strDescription = string.Empty;
                if (m_hChannel != invalidChannel)
                    strDescription = GetStringValue(m_rssChannel.lpszDescription);
                return strDescription;
            }
        }

        /// <summary>
        /// Channel editor text from m_rssChannel.lpszEditor.
        /// </summary>
        public string Editor {
            get {
                string strEditor = string.Empty;
                if (m_hChannel != invalidChannel)
                    strEditor = GetStringValue(m_rssChannel.lpszEditor);
                return strEditor;
            }
        }

        /// <summary>
        /// Builds "major.minor" from the two version fields, for example 2 and 0 give "2.0". It is
        /// empty only when no channel is open.
        /// </summary>
        public string FeedVersion {
            get {
                string strFeedVersion = String.Empty;
                if (m_hChannel != invalidChannel)
					strFeedVersion = String.Format("{0}.{1}", m_rssChannel.wVersionMajor, m_rssChannel.wVersionMinor);
                return strFeedVersion;
            }
        }

        /// <summary>
        /// Generator text reported by the channel.
        /// </summary>
        public string Generator {
            get {
                string strGenerator = String.Empty;
                if (m_hChannel != invalidChannel)
                    strGenerator = GetStringValue(m_rssChannel.lpszGenerator);
                return strGenerator;
            }
        }

        /// <summary>
        /// Link text of the channel's image.
        /// </summary>
        public string ImageLink {
            get {
                string strImageLink = string.Empty;
                if (m_hChannel != invalidChannel)
                    strImageLink = GetStringValue(m_rssChannel.lpszImageLink);
                return strImageLink;
            }
        }

        /// <summary>
        /// Title of the channel's image.
        /// </summary>
        public string ImageTitle {
            get {
                string strImageTitle = string.Empty;
                if (m_hChannel != invalidChannel)
                    strImageTitle = GetStringValue(m_rssChannel.lpszImageTitle);
                return strImageTitle;
            }
        }

        /// <summary>
        /// Image URL as stored in the channel; the text is returned as is, without checking that it
        /// is a URL.
        /// </summary>
        public string ImageUrl {
            get {
                string strImageUrl = string.Empty;
                if (m_hChannel != invalidChannel)
                    strImageUrl = GetStringValue(m_rssChannel.lpszImageUrl);
                return strImageUrl;
            }
        }

		/// <summary>
		/// Reflects only this instance's own RssInitializeClass call; it is set by the constructor
		/// or Initialize and cleared by Uninitialize and Dispose.
		/// </summary>
		public bool IsInitialized
		{
			get
			{
				return m_bInitialized;
			}
		}

        /// <summary>
        /// Item properties read the current item in m_rssItem, so their values change whenever
        /// Open, Parse, Refresh, FindItem or GetItem selects another item.
        /// </summary>
        public string ItemAuthor {
            get {
                string strAuthor = String.Empty;
                if (m_hChannel != invalidChannel)
                    strAuthor = GetStringValue(m_rssItem.lpszAuthor);
                return strAuthor;
            }
        }

        /// <summary>
        /// Comments link of the current item.
        /// </summary>
        public string ItemComments {
            get {
                string strComments = string.Empty;
                if (m_hChannel != invalidChannel)
                    strComments = GetStringValue(m_rssItem.lpszComments);
                return strComments;
            }
        }

        /// <summary>
        /// Count captured when the channel was opened, parsed or refreshed; it is zero when no
        /// channel is open. The uint value is cast to int.
        /// </summary>
        public int ItemCount {
            get {
                int nItemCount = 0;
                if (m_hChannel != invalidChannel)
                    nItemCount = (int)m_rssChannel.nItemCount;
                return nItemCount;
            }
        }

        /// <summary>
        /// Enclosure link of the current item.
        /// </summary>
        public string ItemEnclosure {
            get {
                string strEnclosure = string.Empty;
                if (m_hChannel != invalidChannel)
                    strEnclosure = GetStringValue(m_rssItem.lpszEnclosure);
                return strEnclosure;
            }
		}

        /// <summary>
        /// GUID text of the current item, the same value FindItem searches by.
        /// </summary>
        public string ItemGuid {
            get {
                string strGuid = String.Empty;
                if (m_hChannel != invalidChannel)
                    strGuid = GetStringValue(m_rssItem.lpszGuid);
                return strGuid;
            }
        }

        /// <summary>
        /// Zero both when no channel is open and when the first item is current, so it cannot tell
        /// the two apart.
        /// </summary>
        public int ItemId {
            get {
                int nItemId = 0;
                if (m_hChannel != invalidChannel)
                    nItemId = (int)m_rssItem.nItemId;
                return nItemId;
            }
        }

        /// <summary>
        /// Link of the current item.
        /// </summary>
        public string ItemLink {
            get {
                string strLink = String.Empty;
                if (m_hChannel != invalidChannel)
                    strLink = GetStringValue(m_rssItem.lpszLink);
                return strLink;
            }
        }
        /// <summary>
        /// Date of the current item formatted by ConvertSystemTime; an item whose date fields are
        /// zero gives an empty string.
        /// </summary>
        public string ItemPublished {
            get {
                string strTime = String.Empty;
                if (m_hChannel != invalidChannel)
                    ConvertSystemTime(ref m_rssItem.stPublished, ref strTime);
                return strTime;
            }
        }

        /// <summary>
        /// Source text of the current item.
        /// </summary>
        public string ItemSource {
            get {
                string strSource = string.Empty;
                if (m_hChannel != invalidChannel)
                    strSource = GetStringValue(m_rssItem.lpszSource);
                return strSource;
            }
        }

        /// <summary>
        /// Text of the current item, read from the copy in m_rssItem rather than through
        /// RssGetItemText.
        /// </summary>
        public string ItemText {
            get {
                string strText = string.Empty;
                if (m_hChannel != invalidChannel)
                    strText = GetStringValue(m_rssItem.lpszText);
                return strText;
            }
        }

        /// <summary>
        /// Title of the current item.
        /// </summary>
        public string ItemTitle {
            get {
                string strTitle = string.Empty;
                if (m_hChannel != invalidChannel)
                    strTitle = GetStringValue(m_rssItem.lpszTitle);
                return strTitle;
            }
        }

        /// <summary>
        /// Language text of the channel.
        /// </summary>
        public string Language {
            get {
                string strLanguage = string.Empty;
                if (m_hChannel != invalidChannel)
                    strLanguage = GetStringValue(m_rssChannel.lpszLanguage);
                return strLanguage;
            }
        }

        /// <summary>
        /// Last-build date of the channel, formatted like Published.
        /// </summary>
        public string LastBuild {
            get {
                string strTime = String.Empty;
                if (m_hChannel != invalidChannel)
                    ConvertSystemTime(ref m_rssChannel.stLastBuild, ref strTime);
                return strTime;
            }
        }

		/// <summary>
		/// Masks the stored code to its low 16 bits, so 0x80040000 | 12001 reads as InvalidLicense.
		/// The setter sends the value to the library and stores whatever code the library then
		/// reports, which is not necessarily the value that was set.
		/// </summary>
		public ErrorCode LastError {
			get
			{
				return (ErrorCode)(m_dwLastError & 0xFFFF);
			}
			set
			{
				RssSetLastError((uint)value);
				m_dwLastError = RssGetLastError();
			}
		}

		/// <summary>
		/// Rebuilt on every read. No error gives an empty string. Otherwise the library's
		/// description is used, or "Unknown error N" with the masked code when the library returns
		/// no text, so an unknown raw code 0x8004XXXX shows only its low part.
		/// </summary>
		public string LastErrorString
		{
			get
			{
				if (m_dwLastError != (int)ErrorCode.None)
				{
					StringBuilder sb = new StringBuilder(maxErrorString);

					// A positive return is read as the number of characters written.
					if (RssGetErrorString(m_dwLastError, sb, maxErrorString) > 0)
						m_strLastError = sb.ToString();
					else
						m_strLastError = String.Format("Unknown error {0}", m_dwLastError & 0xFFFF);
				}
				else
					m_strLastError = string.Empty;

				return m_strLastError;
			}
		}

		/// <summary>
		/// Channel website link; this is not the feed URL held by URL.
		/// </summary>
		public string LinkUrl {
            get {
                string strLinkUrl= String.Empty;
                if (m_hChannel != invalidChannel)
					strLinkUrl = GetStringValue(m_rssChannel.lpszLink);
				return strLinkUrl;
			}
		}

        /// <summary>
        /// True only while a channel is open and its remote flag bit is clear; with no channel it
        /// is false, not true.
        /// </summary>
        public bool LocalFeed {
            get {
                bool bLocalFeed = false;
                if (m_hChannel != invalidChannel &&
                    (m_rssChannel.dwFlags & rssChannelRemote) == 0)
                    bLocalFeed = true;
                return bLocalFeed;
            }
		}

        /// <summary>
        /// Takes effect at the next Open or Parse; the value is stored without checking which bits
        /// are set.
        /// </summary>
        public NewsFeedOptions Options {
            get { return (NewsFeedOptions)m_dwOptions; }
			set { m_dwOptions = (uint)value; }
		}

		/// <summary>
		/// Publication date of the channel, empty when the date is unset or no channel is open.
		/// </summary>
		public string Published {
			get {
				string strTime = String.Empty;
				if (m_hChannel != invalidChannel)
					ConvertSystemTime(ref m_rssChannel.stPublished, ref strTime);
				return strTime;
			}
		}
        
        /// <summary>
        /// Changes only the Error(...) paths; RaiseError throws regardless.
        /// </summary>
        public bool ThrowError {
            get { return m_bThrowError; }
            set { m_bThrowError = value; }
        }

        /// <summary>
        /// Stored as given and converted to uint when Open calls the library; no range check is
        /// made here.
        /// </summary>
        public int Timeout {
            get { return m_nTimeout; }
            set { m_nTimeout = value; }
        }

        /// <summary>
        /// Channel time-to-live as reported by the feed, cast from uint.
        /// </summary>
        public int TimeToLive {
            get {
                int nTimeToLive = 0;
                if (m_hChannel != invalidChannel)
                    nTimeToLive = (int)m_rssChannel.nTimeToLive;
                return nTimeToLive;
            }
        }

        /// <summary>
        /// Channel title text.
        /// </summary>
        public string Title {
            get {
                string strTitle = string.Empty;
                if (m_hChannel != invalidChannel)
                    strTitle = GetStringValue(m_rssChannel.lpszTitle);
                return strTitle;
            }
        }

        /// <summary>
        /// The new value is stored first. Before initialization nothing else happens, and
        /// Initialize turns tracing on later. If RssEnableTrace fails the flag reverts to false.
        /// Setting false calls RssDisableTrace even if tracing was never active.
        /// </summary>
        public bool Trace {
            get { return m_bTrace; }
            set {
                m_bTrace = value;
                if (!m_bInitialized)
                    return;
                if (m_bTrace) {
                    if (RssEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
                else
                    RssDisableTrace();
            }
        }

        /// <summary>
        /// While tracing is active, a new file restarts tracing with the current flags. If that
        /// restart fails, tracing stays off and Trace reads false.
        /// </summary>
        public string TraceFile {
            get { return m_strTraceFile; }
            set {
                m_strTraceFile = value;
                if (!m_bInitialized || !m_bTrace)
                    return;
                RssDisableTrace();
                if (RssEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }
        }

        /// <summary>
        /// Like TraceFile: while tracing is active, tracing is restarted with the new flags, and a
        /// failed restart turns Trace off.
        /// </summary>
        public TraceOptions TraceFlags {
            get { return (TraceOptions)m_dwTraceFlags; }
            set {
                m_dwTraceFlags = (uint)value;
                if (!m_bInitialized || !m_bTrace)
                    return;
                RssDisableTrace();
                if (RssEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }
        }

        /// <summary>
        /// Stores the trimmed text; Open and Parse do not read this property and instead take their
        /// source as an argument.
        /// </summary>
        public string URL {
            get { return m_strFeedUrl; }
            set {
                m_strFeedUrl = value.Trim();
            }
        }

        /// <summary>
        /// Calls the library until it returns text, then caches it; a failed call returns an empty
        /// string and the next read tries again.
        /// </summary>
        public string Version {
            get {
                if (m_strVersion.Length == 0) {
                    StringBuilder lpszVersion = new StringBuilder(maxVersionString);
                    if (RssGetVersionString(lpszVersion, maxVersionString) > 0)
						m_strVersion = lpszVersion.ToString();
                }
                return m_strVersion;
            }
        }

		/// <summary>
		/// Webmaster text of the channel.
		/// </summary>
		public string Webmaster {
			get {
				string strWebmaster = string.Empty;
				if (m_hChannel != invalidChannel)
					strWebmaster = GetStringValue(m_rssChannel.lpszWebmaster);
				return strWebmaster;
			}
		}

        /// <summary>
        /// The Close method closes the current news feed and frees resources
        /// that were allocated for the news channel.
        /// </summary>
        /// <returns>
        /// If the method succeeds, the return value is true.  If the method
        /// fails, the return value is false.  To get extended error
        /// information, use the LastError property.
        /// </returns>
        /// <remarks>
        /// The Close and Reset methods will both terminate the current news
        /// feed, however Reset will also reset all properties to their
        /// default values. When possible, it is better to use the Reset
        /// method rather than the Close method, because it ensures that the
        /// next time a connection is established the object will not use
        /// the previous value of properties which were not explicitly set
        /// by the application.
        /// </remarks>
        public bool Close() {
            // With no channel open, only the structs are cleared and the method succeeds.
            if (m_hChannel != invalidChannel) {
                // On failure the handle and both structs are kept as they were, so the properties
                // still report the old channel.
                if (RssCloseFeed(m_hChannel) == rssError) {
                    Error();
                    return false;
                }
                // The sentinel is set only after a successful close.
                m_hChannel = invalidChannel;
            }

            // Zeroed structs ensure no pointer from the closed channel can be read again.
            m_rssChannel = new RssChannel();
            m_rssItem = new RssChannelItem();
            return true;
        }

		/// <summary>
		/// The FindItem method searches for a news item with a matching GUID,
		/// and if it exists, makes that information available to the host
		/// application by updating the properties exposed by this class.
		/// </summary>
		/// <param name="itemGuid">
		/// A string value that specifies the unique item GUID (globally unique
		/// identifier) to search for.
		/// </param>
		/// <returns>
		/// If the method succeeds, the return value is true. If the method fails,
		/// the return value is false. To get extended error information, call
		/// the LastError property.
		/// </returns>
		public bool FindItem(string itemGuid) {
			// The match goes into a local struct first, so a failed search leaves the current item
			// as it was.
			RssChannelItem rssItem = new RssChannelItem();
			// Searches by GUID only; a zero return is treated as failure and reported through
			// Error.
			if (RssFindItem(m_hChannel, itemGuid, rssFindGuid, ref rssItem) == 0) {
				Error();
				return false;
			}
			// Replacing m_rssItem makes every Item* property and the id-less GetProperty overloads
			// follow the found item.
			m_rssItem = rssItem;
			return true;
		}

        /// <summary>
        /// The GetItem method returns the item with the specified item
        /// identifier and makes that news item the current item. Changing
        /// the current news item causes all of the properties for the control
        /// to be updated to reflect the new item.
        /// </summary>
        /// <param name="itemId">
        /// An integer value that uniquely identifies the news item within
        /// this channel. The first item in the channel will have an item
        /// identifier of zero, the second item will have an item identifier
        /// of one and so on. The ItemCount property can be used to manually
        /// iterate through all of the item identifiers in that news channel.
        /// </param>
        /// <returns>
        /// If the method succeeds, the return value is true. If the method
        /// fails, the return value is false. To get extended error
        /// information, call the LastError property.
        /// </returns>
        public bool GetItem(int itemId) {
            // The int id is cast to uint, so -1 becomes 4294967295 and the library receives that
            // number. The local copy protects the current item on failure.
            RssChannelItem rssItem = new RssChannelItem();
            // Only rssError counts as failure here, unlike FindItem, which tests for zero.
            if (RssGetItem(m_hChannel, (uint)itemId, ref rssItem) == rssError) {
                Error();
                return false;
            }
            // The requested item becomes current for all Item* properties.
            m_rssItem = rssItem;
            return true;
        }

		/// <summary>
		/// The GetProperty method returns the value of an item element and attribute.
		/// </summary>
		public bool GetProperty(int itemId, string propName, string propAttribute, ref string propValue)
		{
			// Two-pass read. The first call with a null buffer and length 0 returns the value's
			// length. The buffer then gets one extra slot for the terminator, and a second call
			// copies the text. For "abc" the first call returns 3 and the second gets capacity and
			// limit 4.
			propValue = String.Empty;
			// A result of zero is not an error: propValue stays empty and the method returns true.
			int nResult = RssGetItemProperty(m_hChannel, (uint)itemId, 0, propName, propAttribute, IntPtr.Zero, 0);
			if (nResult > 0)
			{
				StringBuilder sb = new StringBuilder(nResult+1);
				// The second call's result replaces nResult, so a failure here is also caught by
				// the rssError check below.
				nResult = RssGetItemProperty(m_hChannel, (uint)itemId, 0, propName, propAttribute, sb, nResult+1);
				if (nResult > 0)
					propValue = sb.ToString();
			}

			// A failure on either call reports through Error and returns false with propValue left
			// empty.
			if (nResult == rssError)
			{
				Error();
				return false;
			}

			return true;
		}

		/// <summary>
		/// The GetProperty method returns the value of an item element and attribute.
		/// </summary>
		public bool GetProperty(string propName, string propAttribute, ref string propValue)
		{
			// Uses the current item's id, so it depends on Open, Parse, FindItem or GetItem having
			// set m_rssItem; a zeroed item gives id 0.
			return GetProperty((int)m_rssItem.nItemId, propName, propAttribute, ref propValue);
		}

		/// <summary>
		/// The GetProperty method returns the value of an item element.
		/// </summary>
		public bool GetProperty(int itemId, string propName, ref string propValue) 
		{
			// Same two-pass read as the attribute overload, but it passes IntPtr.Zero as the
			// attribute so the element's own value is returned.
			propValue = String.Empty;
			// Size query: null attribute, null buffer, zero length.
			int nResult = RssGetItemProperty(m_hChannel, (uint)itemId, 0, propName, IntPtr.Zero, IntPtr.Zero, 0);
			if (nResult > 0)
			{
				StringBuilder sb = new StringBuilder(nResult+1);
				// Copy pass with the buffer sized from the first call plus one for the terminator.
				nResult = RssGetItemProperty(m_hChannel, (uint)itemId, 0, propName, IntPtr.Zero, sb, nResult+1);
				if (nResult > 0)
					propValue = sb.ToString();
			}

			// Reached with rssError from either pass; the error goes through Error and the method
			// returns false.
			if (nResult == rssError)
			{
				Error();
				return false;
			}

			return true;
		}

		/// <summary>
		/// The GetProperty method returns the value of an item element.
		/// </summary>
		public bool GetProperty(string propName, ref string propValue)
		{
			// Element-only read for the current item's id.
			return GetProperty((int)m_rssItem.nItemId, propName, ref propValue);
		}

        /// <summary>
        /// The Initialize method initializes the NewsFeed library and validates its runtime
        /// licensing. This method must be called prior to creating a channel object or
        /// performing any other method as part of the control.
        /// </summary>
        /// <param name="licenseKey">
        /// The runtime license key which was granted when the NewsFeed library was purchased.
        /// </param>
        /// <returns>
        /// If the method succeeds, the return value is true. If the method fails,
        /// the return value is false.
        /// </returns>
        /// <remarks>
        /// The Initialize method must be called prior to creating a channel object.
        /// </remarks>
        public bool Initialize(string licenseKey) {
            // If the object has been disposed, throw an exception
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // If the license key parameter is null, set it because the call
            // to ValidateLicense requires a non-null value
            if (licenseKey == null)
                licenseKey = String.Empty;

            // If a runtime license has been provided, make sure it is valid
            if (licenseKey.Length > 0) {
                // Both outputs are ignored; only the zero or nonzero result decides.
                uint dwOptions = 0, dwExpires = 0;
                // A rejected key goes through Error, so it throws only when ThrowError is set, and
                // the library is left uninitialized.
                if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0) {
                    Error(0x80040000 | (uint)ErrorCode.InvalidLicense);
                    return false;
                }
            }

            // A second call after success skips RssInitializeClass, so the library is initialized
            // at most once per instance until Uninitialize.
            if (!m_bInitialized) {
                if (RssInitializeClass(licenseKey, 0) == 0) {
                    Error();
                    return false;
                }
                m_bInitialized = true;
            }

            // If tracing was enabled, re-enable it now
            if (m_bTrace && RssEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                m_bTrace = false;

            // At this point this is true, since every failure path above has already returned
            // false.
            return m_bInitialized;
        }

        /// <summary>
        /// The Initialize method initializes the control and validates its runtime
        /// licensing if applicable. This method must be called prior to calling any
        /// connection related methods defined by this class.
        /// </summary>
        /// <returns>
        /// If the method succeeds, the return value is true. If the method fails,
        /// the return value is false.
        /// </returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public bool Initialize() {
            // If the object has been disposed, raise an exception
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // If the library has already been initialized, do nothing
            if (m_bInitialized)
                return true;

            // Get the calling assembly information
            Assembly callingAssembly = Assembly.GetCallingAssembly();

            // Look for the RuntimeLicenseAttribute in the calling
            // assembly to see if a license key has been embedded
            // within the containing executable. If the license is
            // invalid, the exception will be propogated to the caller
            RuntimeLicenseAttribute attrib = (RuntimeLicenseAttribute)
                                              Attribute.GetCustomAttribute(callingAssembly,
                                              typeof(RuntimeLicenseAttribute));

            // If an attribute has been found, get the license key
            // value from the attribute to pass to the Initialize method
            string licenseKey = String.Empty;
            // A found attribute supplies the key, which is already trimmed and non-null; an empty
            // key skips validation in Initialize(string).
            if (attrib != null)
            {
                // A license key was embedded within the executable
                licenseKey = attrib.LicenseKey;
            }

            // Unlike the constructor, a rejected embedded key here goes through Error, so it
            // throws only if ThrowError is set.
            return Initialize(licenseKey);
        }

        /// <summary>
        /// Any open channel is closed first, with its result ignored. RssOpenFeed writes
        /// m_rssChannel in place. On failure the handle keeps the invalidChannel value and URL is
        /// empty. Timeout and options are saved only after the open succeeds.
        /// </summary>
        public bool Open(string feedUrl, int timeout, NewsFeedOptions options) {
            if (m_hChannel != invalidChannel)
				Close();
            
			// Connect to the specified feed and create a channel
			m_hChannel = RssOpenFeed(feedUrl, (UInt32)timeout, (UInt32)options, ref m_rssChannel);

			// The URL stored in the channel handle is the final URL
			// after any redirection has taken place
			m_strFeedUrl = String.Empty;

			// Comparing with invalidChannel relies on the library returning -1 as the failure
			// handle.
			if (m_hChannel == invalidChannel) {
				Error();
				return false;
			}
			else {
				// Capacity is one more than the limit passed to the library.
				StringBuilder sb = new StringBuilder(maxFeedUrl + 1);
				// A zero or negative result leaves URL empty without failing the open.
				if (RssGetFeedUrl(m_hChannel, sb, maxFeedUrl) > 0)
					m_strFeedUrl = sb.ToString();
			}

            // Saved here so that later Open(feedUrl) calls reuse the last successful timeout.
            m_nTimeout = timeout;
			m_dwOptions = (uint)options;
			m_rssItem = new RssChannelItem();

			// An empty channel skips loading and leaves the item zeroed. If loading fails, the
			// method returns false but the channel stays open with its handle set.
			if (m_rssChannel.nItemCount > 0 && RssGetFirstItem(m_hChannel, ref m_rssItem) == 0) {
				Error();
				return false;
			}

            return true;
		}

        /// <summary>
        /// Uses the current Options value.
        /// </summary>
        public bool Open(string feedUrl, int timeout) {
			return Open(feedUrl, timeout, (NewsFeedOptions)m_dwOptions);
		}

		/// <summary>
		/// Uses the stored Timeout and Options.
		/// </summary>
		public bool Open(string feedUrl) {
			return Open(feedUrl, m_nTimeout, (NewsFeedOptions)m_dwOptions);
		}

		/// <summary>
		/// Same steps as Open, but from XML text with no timeout, and URL is cleared because a
		/// parsed channel has no source address.
		/// </summary>
		public bool Parse(string feedXml, NewsFeedOptions options) {
            if (m_hChannel != invalidChannel)
				Close();
            
			// Parse the feed and create a channel
			m_hChannel = RssParseFeed(feedXml, (UInt32)options, ref m_rssChannel);

			// On failure the method returns before URL is cleared or the options are saved.
			if (m_hChannel == invalidChannel) {
				Error();
				return false;
			}

			m_strFeedUrl = String.Empty;
			m_dwOptions = (uint)options;
			m_rssItem = new RssChannelItem();

			// As in Open, a failed first-item load returns false and keeps the parsed channel
			// open.
			if (m_rssChannel.nItemCount > 0 && RssGetFirstItem(m_hChannel, ref m_rssItem) == 0) {
				Error();
				return false;
			}

            return true;
		}

		/// <summary>
		/// Uses the current Options value.
		/// </summary>
		public bool Parse(string feedXml) {
			return Parse(feedXml, (NewsFeedOptions)m_dwOptions);
		}

		/// <summary>
		/// Both structs are zeroed before the native call, so a failed refresh leaves the handle
		/// set but the properties showing empty channel data.
		/// </summary>
		public bool Refresh() {
			m_rssChannel = new RssChannel();
			m_rssItem = new RssChannelItem();
			
			// The library refills m_rssChannel in place from the existing handle.
			if (RssRefreshFeed(m_hChannel, ref m_rssChannel) == rssError) {
				Error();
				return false;
			}
			// The first item becomes current again, whatever item was selected before the refresh.
			if (m_rssChannel.nItemCount > 0 && RssGetFirstItem(m_hChannel, ref m_rssItem) == 0) {
				Error();
				return false;
			}
			// Succeeds only if both the refresh and any first-item load succeeded.
			return true;
		}

        /// <summary>
        /// Returns every setting to its default. The close result is ignored. The library stays
        /// initialized, and the cached version string and OnError handlers are kept. ThrowError,
        /// Timeout, Options and trace settings go back to their defaults.
        /// </summary>
        public void Reset() {
			// Close the feed if it is still connected
			if (m_hChannel != invalidChannel)
				RssCloseFeed(m_hChannel);

			// Disable tracing if it is enabled
			if (m_bTrace)
				RssDisableTrace();

			// Reset all of the internal member variables
			// to their default values
			m_hChannel = invalidChannel;
			// URL, the last error and its cached text are cleared together.
			m_strFeedUrl = String.Empty;
			// LastError reads None after a reset.
			m_dwLastError = (uint)ErrorCode.None;
			// Clears the cached description along with the code.
			m_strLastError = String.Empty;
			// Options go back to None.
			m_dwOptions = (uint)NewsFeedOptions.None;
			// Errors go back to being reported without exceptions.
			m_bThrowError = false;
			// Timeout goes back to defTimeout.
			m_nTimeout = defTimeout;
			// Tracing was stopped above; the flag and its settings now go back to their defaults.
			m_bTrace = false;
			// The trace file name is cleared.
			m_strTraceFile = String.Empty;
			// Zero is TraceOptions.Info.
			m_dwTraceFlags = 0;
			// Zeroed structs keep the properties from reading pointers from the closed channel.
			m_rssChannel = new RssChannel();
			// The current item is cleared too.
			m_rssItem = new RssChannelItem();
		}

        /// <summary>
        /// Writes the current channel through the library; the handle is passed as is, and failure
        /// is reported through Error.
        /// </summary>
        public bool Store(string fileName) {
			// Only rssError counts as failure.
			if (RssStoreFeed(m_hChannel, fileName, 0) == rssError) {
				Error();
				return false;
			}
            // True once the library has accepted the store request.
            return true;
        }

        /// <summary>
        /// The Uninitialize method terminates use of the NewsFeed library.
        /// </summary>
        /// <remarks>
        /// Applications should call the Dispose method to release resources allocated for the
        /// NewsFeed control and perform any necessary cleanup when a control is no longer needed.
        /// If Uninitialize is called and there is channel still open at the time the method is
        /// called, it will be closed by the control.
        /// </remarks>
        public void Uninitialize() {
            // Everything native is torn down only if this instance initialized the library. The
            // channel is closed and tracing stopped before RssUninitializeClass, as in Dispose.
            if (m_bInitialized) {
                // If a channel is still connected, close it
                if (m_hChannel != invalidChannel) {
                    // The result is ignored; the handle is cleared either way.
                    RssCloseFeed(m_hChannel);
                    m_hChannel = invalidChannel;
                }

                // If tracing is enabled, disable it
                if (m_bTrace) {
                    // Clearing the flag here also keeps Reset from calling RssDisableTrace a
                    // second time.
                    RssDisableTrace();
                    m_bTrace = false;
                }

                // After this, IsInitialized is false and Initialize can start the library again.
                RssUninitializeClass();
                m_bInitialized = false;
            }

            // Reset runs whether or not the library was initialized, so properties go back to
            // their defaults in both cases.
            Reset();
        }
    }
}
