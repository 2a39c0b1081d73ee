using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Security;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ValnoVan
{
	/// <summary>
	/// Encodes, decodes, compresses, encrypts and compares files and text data
	/// </summary>
	public class FileEncoder : IDisposable
	{
		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Implementation

		/// <summary>
		/// FileEncoder Constructor
		/// </summary>
		public FileEncoder()
		{
			// Check to see if there is a runtime license key defined by the
			// application which should be used to initialize the control.

			string runtimeKey = String.Empty;
			// GetCallingAssembly returns the assembly that called this constructor, so the
			// RuntimeLicense attribute is looked up on the application, not on this library.
			Assembly assembly = Assembly.GetCallingAssembly();

			RuntimeLicenseAttribute runtimeLicense = Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute))
				as RuntimeLicenseAttribute;

			if (runtimeLicense != null)
				runtimeKey = (string)runtimeLicense.LicenseKey;

			// These receive the license options and expiry from ValidateLicense; the constructor
			// does not use them further.
			uint dwRuntimeOptions = 0;
			uint dwRuntimeExpires = 0;

			// Initialize the library, but do not throw an exception if the library could not be
			// initialized due to a licensing problem.

			if (ValidateLicense(runtimeKey, ref dwRuntimeOptions, ref dwRuntimeExpires) != 0)
			{
				// A nonzero result means the key validated; the instance is marked initialized and
				// the error check below is skipped.
				m_bInitialized = true;
				return;
			}

			// If there is a runtime license key defined and the LicenseKey property is not
			// blank, then there was an error validating the development or runtime license key.

			if (runtimeLicense != null && runtimeKey.Length > 0)
				RaiseError(errorInvalidLicense);
		}

		/// <summary>
		/// FileEncoder Destructor
		/// </summary>
		~FileEncoder()
		{
			// The finalizer passes false so only this object's own fields are touched, not other
			// managed objects that may already be finalized.
			Dispose(false);
		}

		/// <summary>
		/// Dispose of the object and release all resources allocated for it
		/// </summary>
		/// <param name="disposing">Specifies if the object is being disposed</param>
		protected virtual void Dispose(bool disposing)
		{
			// Uninitialize the control and release all resources allocated to it

			if (!m_bDisposed)
			{
				// Dispose clears the initialized flag, so any later call that checks
				// m_bInitialized reports ProductNotLicensed.
				if (m_bInitialized)
					m_bInitialized = false;

				// Clear the current error value for this instance
				m_dwLastError = 0;

				// Marking disposed last makes a second Dispose call a no-op.
				m_bDisposed = true;
			}
		}

		/// <summary>
		/// Releases all resources used by the FileEncoder object
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed because Dispose(true) has already done all the cleanup
			// the finalizer would do.
			GC.SuppressFinalize(this);
		}

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Internal Methods

		/// <summary>
		/// Check for an error and optionally throw an exception
		/// </summary>
		/// <param name="dwError">Value which specifies the error code that should be used instead of the last error</param>
		/// <param name="bThrowError">Value which specifies if an exception should be thrown if an error occurred</param>
		/// <param name="bFireEvent">Value which specifies if the OnError event should be raised</param>
		/// <returns>
		/// None.
		/// </returns>
		private void Error(uint dwError, bool bThrowError, bool bFireEvent)
		{
			// A nonzero dwError overrides the thread's last error; passing 0 picks up whatever the
			// last native call with SetLastError left behind.
			if (dwError != 0)
				m_dwLastError = dwError;
			else
				m_dwLastError = (uint)Marshal.GetLastWin32Error();

			// The event is raised only for a nonzero code and before any exception, so handlers
			// see the error even when it is then thrown.
			if (bFireEvent && m_dwLastError != 0)
			{
				// The error description is limited to 256 characters by this buffer.
				StringBuilder strError = new StringBuilder(256);
				GetErrorString(m_dwLastError, strError, 256);
				Fire_OnError(m_dwLastError, strError.ToString());
			}

			// With ThrowError false the code is only recorded in LastError, and callers rely on
			// their own return values to signal failure.
			if (m_dwLastError != 0)
			{
				if (bThrowError)
					throw new FileEncoderException((int)m_dwLastError);
			}
		}

		/// <summary>
		/// Check for an error and optionally throw an exception
		/// </summary>
		/// <param name="dwError">Value which specifies the error code that should be used instead of the last error</param>
		/// <returns>
		/// None.
		/// </returns>
		private void Error(uint dwError)
		{
			// Uses the ThrowError setting and always raises OnError.
			Error(dwError, m_bThrowError, true);
		}

		/// <summary>
		/// Check for an error and optionally throw an exception
		/// </summary>
		/// <returns>
		/// None.
		/// </returns>
		private void Error()
		{
			// Reads the code from the thread's last error, so it must be called directly after the
			// failing native call and before any other call that may change it.
			Error(0, m_bThrowError, true);
		}

		/// <summary>
		/// Raise an exception due to a programming error
		/// </summary>
		/// <remarks>
		/// This method is used to raise an exception if some programming error occurs, such as a licensing error.
		/// It will ignore the current value of the ThrowError property and throw the exception. This method
		/// should be used sparingly since exceptions should only be thrown in a non-production environment.
		/// </remarks>
		/// <param name="dwError">Value which specifies the error code to use when assigning the LastError property</param>
		/// <returns>
		/// None.
		/// </returns>
		private void RaiseError(uint dwError)
		{
			// Always throws for a nonzero code, whatever ThrowError says, and does not raise
			// OnError.
			Error(dwError, true, false);
		}

		/// <summary>
		/// Raise an exception due to a programming error
		/// </summary>
		/// <remarks>
		/// This method is used to raise an exception if some programming error occurs, such as a licensing error.
		/// It will ignore the current value of the ThrowError property and throw the exception. This method
		/// should be used sparingly since exceptions should only be thrown in a non-production environment.
		/// </remarks>
		private void RaiseError()
		{
			Error(0, true, false);
		}

		/// <summary>
		/// Fire the OnError event
		/// </summary>
		/// <param name="dwError">Value which specifies the error code to use</param>
		/// <param name="strDescription">String which describes the error condition</param>
		/// <returns>None.</returns>
		private void Fire_OnError(uint dwError, string strDescription)
		{
			// The event field is checked first because it is null when no handler is attached.
			if (OnError != null)
			{
				ErrorEventArgs e = new ErrorEventArgs();
				// Only the low 16 bits are passed, so handlers receive the same ErrorCode values
				// as LastError.
				e.m_nErrorCode = (int)(dwError & 0xFFFF);
				e.m_strDescription = strDescription;
				OnError(this, e);
			}
		}

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class State

		/// <summary>
		/// The control has been initialized
		/// </summary>
		private bool m_bInitialized;

		/// <summary>
		/// The object has been disposed
		/// </summary>
		private bool m_bDisposed;

		/// <summary>
		/// The exception error code
		/// </summary>
		private uint m_dwLastError;

		/// <summary>
		/// Thrown exceptions are enabled
		/// </summary>
		private bool m_bThrowError;

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Private Constants

		private const int maxFilePath = 260;

		/// <summary>
		/// Error codes reported by the class itself
		/// </summary>
		private const uint errorFacility = 0x80040000;
		/// <summary>
		/// The low 16 bits of each of these constants match an ErrorCode member, for example 0x2712
		/// is 10002, FileNotFound.
		/// </summary>
		private const uint errorFileNotFound = 0x80042712;
		private const uint errorInvalidFileName = 0x80042718;
		private const uint errorInvalidLicense = 0x80042EE1;
		private const uint errorProductNotLicensed = 0x80042EE2;
		private const uint errorInvalidDigestValue = 0x800430D0;

		/// <summary>
		/// Associates a DBCS, double byte character code page, or UTF-7 with a code page identifier
		/// </summary>
		private const int cpACP = 0;     // Default system code page
		private const int cpUTF8 = 65001;   // Unicode UTF-8 encoding
		private const int cpUTF16LE = 1200;    // Unicode UTF-16LE encoding
		private const int cpUTF16BE = 1201;    // Unicode UTF-16BE encoding
		/// <summary>
		/// UTF-16 without an explicit byte order means little-endian.
		/// </summary>
		private const int cpUTF16 = cpUTF16LE;  // Default UTF-16

		/// <summary>
		/// Enumerate types of encoding used to encode files
		/// </summary>
		private const uint fileEncodeDefault = 0;     // Default encoding
		private const uint fileEncodeBase64 = 1;     // Base64 encoding
		private const uint fileEncodeQuoted = 2;     // Quoted-Printable encoding
		private const uint fileEncodeUucode = 3;     // UUEncoding
		private const uint fileEncodeYencode = 4;    // yEncoding
		/// <summary>
		/// This flag is ORed with one of the encoding values above rather than used alone.
		/// </summary>
		private const uint fileEncodeCompressed = 0x00010000; // Compressed encoding

		/// <summary>
		/// Enumerate types of encoding used to encode data buffers
		/// </summary>
		private const uint dataEncodeDefault = 0;     // Default encoding
		private const uint dataEncodeBase64 = 1;     // Base64 encoding (RFC 2045)
		private const uint dataEncodeQuoted = 2;     // Quoted-Printable encoding (RFC 2045)
		private const uint dataEncodeURL = 3;     // Encode/decode URL (RFC 3986)
		private const uint dataEncodeUTF7 = 4;     // Encode/decode UTF-7 (RFC 2152)
		private const uint dataEncodeUTF8 = 5;     // Encode/decode UTF-8 (RFC 3629)
		private const uint dataEncodeBase58 = 6;     // Base58 binary encoding
		private const uint dataEncodeBase32 = 7;     // Base32 binary encoding (RFC 4648)
		private const uint dataEncodeBase85 = 8;     // Base85 binary encoding
		private const uint dataEncodeZ85 = 9;     // Z85 binary encoding
		/// <summary>
		/// Flag bits in the upper half combine with the encoding value in the lower half, for
		/// example Base64 with compression is 0x00010001.
		/// </summary>
		private const uint dataEncodeCompressed = 0x00010000; // Compress before encoding, decompress when decoding
		private const uint dataEncodeLineBreak = 0x00020000; // Break output into lines

		/// <summary>
		/// Enumerate types of encoding used to encode authentication tokens
		/// </summary>
		private const uint tokenEncodeDefault = 0;     // Default encoding
		private const uint tokenEncodeBase64 = 1;     // Base64 encoding (RFC 2045)
		private const uint tokenEncodeBase58 = 6;     // Base58 binary encoding
		private const uint tokenEncodeBase32 = 7;     // Base32 binary encoding (RFC 4648)
		private const uint tokenEncodeBase85 = 8;     // Base85 binary encoding

		/// <summary>
		/// Maximum size allowed for unique token generation
		/// </summary>
		private const int maxTokenString = 1025;
		/// <summary>
		/// 128 bits is the token size when no length is given; LastErrorString also reuses it as
		/// its buffer length.
		/// </summary>
		private const int defTokenBits = 128;

		/// <summary>
		/// Enumerate types of cryptographic message digests that can be created
		/// </summary>
		private const uint messageDigestDefault = 0;  // Default digest algorithm
		private const uint messageDigestMD5 = 1;     // MD5 message digest
		private const uint messageDigestSHA1 = 2;     // SHA-1 message digest
		private const uint messageDigestSHA256 = 3;     // SHA-256 message digest
		private const uint messageDigestSHA384 = 4;     // SHA-384 message digest
		private const uint messageDigestSHA512 = 5;     // SHA-512 message digest

		/// <summary>
		/// Bit flags that control how a message digest is computed
		/// </summary>
		private const uint messageDigestMemory = 0x00010000; // Message digest for buffer in memory
		private const uint messageDigestString = 0x00020000; // String contains text to be hashed
		private const uint messageDigestDataFile = 0x00040000; // Message digest for buffer storing file contents
		private const uint messageDigestBase64 = 0x00080000; // Message digest is returned as Base64

		/// <summary>
		/// Maximum length of the message digest function value
		/// </summary>
		private const int maxDigestString = 130;

		/// <summary>
		/// Bit flags that control how HTML text is filtered
		/// </summary>
		private const uint htmlFilterRemoveQuery = 0x00000001; // Remove query parameters from links
		private const uint htmlFilterRemoveCredentials = 0x00000002; // Remove embedded credentials from URLs
		private const uint htmlFilterRemoveLinks = 0x00000004; // Remove all anchor tags from the text
		private const uint htmlFilterRemoveUnicode = 0x00000008; // Remove invalid Unicode characters
		private const uint htmlFilterRejectLocal = 0x00000010; // Reject all local filenames
		private const uint htmlFilterRejectIp = 0x00000020; // Reject all IP address references
		private const uint htmlFilterRejectPunycode = 0x00000040; // Reject all Punycode URLs
		private const uint htmlFilterRejectHttp = 0x00000080; // Reject all HTTP URLs
		private const uint htmlFilterRejectUnsafe = 0x00000100; // Reject all unsafe Unicode categories
		private const uint htmlFilterAllowPunycode = 0x00010000; // Allow Punycode hosts
		private const uint htmlFilterAllowUnsafe = 0x00020000; // Allow unsafe Unicode characters
		private const uint htmlFilterAllowSymbols = 0x00040000; // Allow Unicode symbol characters
		private const uint htmlFilterAllowConfusables = 0x00080000; // Allow Unicode confusable characters
		/// <summary>
		/// The default allows Punycode and unsafe characters but still strips credentials from
		/// URLs.
		/// </summary>
		private const uint htmlFilterDefault = htmlFilterAllowPunycode
											 | htmlFilterAllowUnsafe
											 | htmlFilterRemoveCredentials; // Default filter options

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Import Functions

		/// <summary>
		/// Lets LastError store a code where Error() can later read it back through GetLastWin32Error.
		/// </summary>
		[DllImport("Kernel32.dll", SetLastError = true), SuppressUnmanagedCodeSecurity]
		private static extern void SetLastError(uint dwError);

		/// <summary>
		/// RtlMoveMemory is used to copy between managed arrays; the length must not exceed either
		/// array.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory"), SuppressUnmanagedCodeSecurity]
		private static extern void CopyMemory(
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpDestination,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpSource,
			IntPtr nLength
			);

		/// <summary>
		/// The native library exports these functions by ordinal only, so each EntryPoint number
		/// must match its export.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetErrorString(
			uint dwError,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#6", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetVersionString(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion,
			int nMaxLength);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#7", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int ValidateLicense(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey,
			ref uint lpdwOptions,
			ref uint lpdwExpires);

		/// <remarks>
		/// This local structure is used to return the timestamp stored in a GUID.
		/// </remarks>
		private struct SystemTime
		{
			/// <summary>
			/// The field order and types must match the native SYSTEMTIME layout exactly, since the
			/// struct is passed by reference.
			/// </summary>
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
		/// Decrypt the contents of a buffer
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#134", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesDecryptBuffer(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			IntPtr lpvInputBuffer,
			uint dwInputSize,
			IntPtr lpvOutputBuffer,
			ref uint lpdwOutputSize);

		/// <summary>
		/// Same entry point as the IntPtr overload above, taking managed arrays that are pinned for
		/// the duration of the call.
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#134", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesDecryptBuffer(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpInputBuffer,
			uint dwInputSize,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpOutputBuffer,
			ref uint lpdwOutputSize
			);

		/// <summary>
		/// Decrypt a disk file
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#135", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesDecryptFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOutputFile
			);

		/// <summary>
		/// Decrypt string
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#136", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesDecryptString(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputString,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutputString,
			int nMaxLength
			);

		/// <summary>
		/// Encrypt the contents of a buffer
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#137", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesEncryptBuffer(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			IntPtr lpvInputBuffer,
			uint dwInputSize,
			IntPtr lpvOutputBuffer,
			ref uint lpdwOutputSize);

		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#137", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesEncryptBuffer(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpvInputBuffer,
			uint dwInputSize,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpvOutputBuffer,
			ref uint lpdwOutputSize
			);

		/// <summary>
		/// Encrypt a disk file
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#138", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesEncryptFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOutputFile
			);

		/// <summary>
		/// Encrypt a string
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#139", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int AesEncryptString(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszPassword,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputString,
			int nInputLength,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutputString,
			int nMaxLength
			);

		/// <summary>
		/// Compare two files
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#140", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int CompareFileEx(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFile1,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFile2,
			uint dwOptions,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszDigest
			);

		/// <summary>
		/// Compress a buffer
		/// </summary>
		/// <remarks>
		/// The CompressBuffer function compresses the specified input buffer and writes the compressed
		/// data to the output buffer specified by the caller. The compressed data can also be decompressed
		/// using the ExpandBuffer function.
		/// </remarks>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#141", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int CompressBuffer(
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpInputBuffer,
			int cbInputBuffer,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpOutputBuffer,
			ref int lpcbOutputBuffer
			);

		/// <summary>
		/// Compress a file
		/// </summary>
		/// <remarks>
		/// The CompressFileEx function compresses the specified input file and writes
		/// the compressed file to the output file. The file created can also be decompressed using the
		/// ExpandFileEx function.
		/// </remarks>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#143", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int CompressFileEx(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOutputFile,
			uint dwCompressionType,
			uint dwCompressionLevel,
			IntPtr lpvReserved,
			uint dwReserved
			);

		/// <summary>
		/// Convert a text file from one code page to another
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#146", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int ConvertTextFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputFile,
			uint uInputCodePage,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOutputFile,
			uint uOutputCodePage,
			uint dwOptions
			);

		/// <summary>
		/// Decode a buffer into binary data
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#154", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int DecodeBuffer(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpOutput,
			int cbOutput,
			uint dwOptions
			);

		/// <summary>
		/// Decode a buffer into text
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#154", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int DecodeBuffer(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
			int cbOutput,
			uint dwOptions
			);

		/// <summary>
		/// Decode a text file
		/// </summary>
		/// <remarks>
		/// This function decodes the data stored in the input file and directly writes the decoded data
		/// to the specified output file.
		/// </remarks>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#155", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int DecodeFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOutputFile,
			uint dwOptions,
			uint dwReserved
			);

		/// <summary>
		/// Encode a binary buffer
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#156", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int EncodeBuffer(
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpInput,
			int cbInput,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
			int cbOutput,
			uint dwOptions
			);

		/// <summary>
		/// Encode a text buffer
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#156", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int EncodeBuffer(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cbInput,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
			int cbOutput,
			uint dwOptions
			);

		/// <summary>
		/// Encode a file
		/// </summary>
		/// <remarks>
		/// The EncodeFile function encodes the data in the specified input file and writes the encoded data
		/// to the output file.
		/// </remarks>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#157", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int EncodeFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOutputFile,
			uint dwOptions,
			uint dwReserved
			);

		/// <summary>
		/// Decompress a buffer
		/// </summary>
		/// <remarks>
		/// The ExpandBuffer function decompresses the specified buffer and writes the
		/// decompressed data to the output buffer specified by the caller. This function may be used to
		/// decompress buffers which were compressed by using the CompressBuffer method.
		/// </remarks>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#158", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int ExpandBuffer(
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpInputBuffer,
			int cbInputBuffer,
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpOutputBuffer,
			ref int lpcbOutputBuffer
			);

		/// <summary>
		/// Decompress a file
		/// </summary>
		/// <remarks>
		/// The ExpandFileEx function decompresses the specified input file and writes the
		/// decompressed file to the output file.
		/// </remarks>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#160", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int ExpandFileEx(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInputFile,
			[MarshalAs(UnmanagedType.LPWStr)] string lpszOutputFile,
			uint dwCompressionType,
			IntPtr lpvReserved,
			uint dwReserved
			);

		/// <summary>
		/// Filter an HTML file
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#161", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterHtmlFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int nMaxLength
			);

		/// <summary>
		/// Filter an HTML file
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#161", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterHtmlFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			IntPtr lpszBuffer,
			int nMaxLength
			);

		/// <summary>
		/// Filter HTML character data
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#162", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterHtmlTextEx(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
			int nMaxLength,
			uint dwOptions
			);

		/// <summary>
		/// Filter HTML character data
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#162", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterHtmlTextEx(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput,
			IntPtr lpszOutput,
			int nMaxLength,
			uint dwOptions
			);

		/// <summary>
		/// Filter a Markdown file
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#163", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterMarkdownFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszBuffer,
			int nMaxLength
			);

		/// <summary>
		/// Filter a Markdown file
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#163", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterMarkdownFile(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			IntPtr lpszBuffer,
			int nMaxLength
			);

		/// <summary>
		/// Filter Markdown character data
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#164", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterMarkdownText(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
			int nMaxLength
			);

		/// <summary>
		/// Filter Markdown character data
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#164", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterMarkdownText(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput,
			IntPtr lpszOutput,
			int nMaxLength
			);

		/// <summary>
		/// Filter Unicode character data
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#165", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterUnicodeText(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszOutput,
			int nMaxLength
			);

		/// <summary>
		/// Filter Unicode character data
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#165", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int FilterUnicodeText(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput,
			IntPtr lpszOutput,
			int nMaxLength
			);

		/// <summary>
		/// Determine the code page of the text stored in a file
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#166", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.U4)]
		private static extern uint GetFileCodePage(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName
			);

		/// <summary>
		/// Get a GUID which identifies the local machine
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#168", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetLocalMachineGuid(
			ref Guid lpMachineId
			);

		/// <summary>
		/// Compute the message digest for an input buffer
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#169", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetMessageDigest(
			IntPtr lpvBuffer,
			uint cbBuffer,
			uint dwDigestOptions,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDigest,
			int nMaxLength
			);

		/// <summary>
		/// Compute the message digest for an input buffer
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#169", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetMessageDigest(
			[MarshalAs(UnmanagedType.LPArray)] byte[] lpvBuffer,
			uint cbBuffer,
			uint dwDigestOptions,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDigest,
			int nMaxLength
			);

		/// <summary>
		/// Get URL from local filename
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#167", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetFileNameUrl(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFilUrl,
			int nMaxLength,
			uint dwOptions
			);

		/// <summary>
		/// Get the SYSTEM_TIME structure from a GUID
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#170", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetSystemTimeFromGuid(ref Guid lpGuid, ref SystemTime lpSystemTime);

		/// <summary>
		/// Get local filename from URL
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#171", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int GetUrlFileName(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileUrl,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszFileName,
			int nMaxLength,
			uint dwOptions
			);

		/// <summary>
		/// Determine if text contains HTML
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#173", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int IsHtmlText(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput
			);

		/// <summary>
		/// Create a unique token
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#153", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int CreateUniqueToken(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszToken,
			int nMaxLength,
			int nBitLength,
			uint dwEncoding
			);

		/// <summary>
		/// Create a UUID based on a custom value
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#147", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int CreateCustomGuid(
			ref Guid lpGuid,
			uint dwValue
			);

		/// <summary>
		/// Create a time-ordered sequential UUID
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#151", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int CreateSequentialGuid(
			ref Guid lpGuid,
			ref ulong lpTimestamp
			);

		/// <summary>
		/// Determine if text contains Markdown
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#174", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int IsMarkdownText(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput
			);

		/// <summary>
		/// Determine if Unicode character data is considered confusable
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#175", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int IsUnicodeConfusable(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszInput,
			int cchInput
			);

		/// <summary>
		/// Validate a string containing a file URI
		/// </summary>
		[DllImport("ValnoVan12.Interop.dll", EntryPoint = "#176", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int IsValidFileUrl(
			[MarshalAs(UnmanagedType.LPWStr)] string lpszFileUrl,
			int bFileExists
			);

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Private Data

		private int m_nCodePage = cpUTF8;
		/// <summary>
		/// Text fields start empty and are never null; every setter maps null to an empty string,
		/// which the lazy getters rely on.
		/// </summary>
		private string m_strLastError = String.Empty;
		private string m_strDecodedText = String.Empty;
		private string m_strEncodedText = String.Empty;
		private string m_strDecryptedText = String.Empty;
		private string m_strEncryptedText = String.Empty;
		private string m_strPassword = String.Empty;
		/// <summary>
		/// The default is Base64; Reset restores the same value.
		/// </summary>
		private uint m_dwEncoding = fileEncodeBase64;
		private string m_strVersion = String.Empty;

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Properties

		/// <summary>
		/// Gets and sets the code page used for text conversion
		/// </summary>
		public int CodePage
		{
			get { return m_nCodePage; }
			set
			{
				// Throws an exception if the code page is not supported
				System.Text.Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
				System.Text.Encoding.GetEncoding(value);
				m_nCodePage = value;
			}
		}

		/// <summary>
		/// Gets and sets the decoded text
		/// </summary>
		public string DecodedText
		{
			get
			{
				if (!m_bInitialized)
					RaiseError(errorProductNotLicensed);

				// The decoded text is produced lazily from the encoded text only when no decoded
				// value is cached; setting either property clears the other, so one of them is
				// always the source of truth.
				if (m_strDecodedText.Length == 0 && m_strEncodedText.Length > 0)
				{
					// The output buffer is sized at the input length plus 1024 characters, since
					// decoding text never needs more room than the encoded form plus slack; for a
					// 2000 character input this is 3024 characters, with one more for the
					// terminator.
					int nMaxLength = m_strEncodedText.Length + 1024;
					StringBuilder strBuffer = new StringBuilder(nMaxLength + 1);
					int nLength = DecodeBuffer(m_strEncodedText, strBuffer, nMaxLength, m_dwEncoding);

					// A returned length of 0 is treated as no output, and the cached decoded
					// text stays empty so the next read tries again.
					if (nLength > 0)
					{
						// For UTF-7 and UTF-8 the returned length is not used to trim the result;
						// the builder is read up to its terminator instead.
						if (m_dwEncoding == dataEncodeUTF7 || m_dwEncoding == dataEncodeUTF8)
						{
							m_strDecodedText = strBuffer.ToString();
						}
						else
						{
							// The returned length can be larger than the characters actually
							// present in the builder, so it is clamped before ToString to avoid an
							// ArgumentOutOfRangeException.
							if (nLength > strBuffer.Length)
								nLength = strBuffer.Length;
							m_strDecodedText = strBuffer.ToString(0, nLength);
						}
					}
				}

				return m_strDecodedText;
			}
			set
			{
				// Setting one side clears the other so the getters recompute from the new value
				// instead of returning a stale result.
				m_strDecodedText = (value != null) ? value : String.Empty;
				m_strEncodedText = String.Empty;
			}
		}

		/// <summary>
		/// Gets and sets the decrypted text
		/// </summary>
		public string DecryptedText
		{
			get
			{
				if (!m_bInitialized)
					RaiseError(errorProductNotLicensed);

				// Decryption runs only when no decrypted value is cached, using the current
				// Password; changing Password afterwards does not invalidate a cached result.
				if (m_strDecryptedText.Length == 0 && m_strEncryptedText.Length > 0)
				{
					// Decrypted text is never longer than its encrypted form, so the input length
					// plus 1024 characters is enough.
					int nMaxLength = m_strEncryptedText.Length + 1024;
					StringBuilder strBuffer = new StringBuilder(nMaxLength + 1);
					int nResult = AesDecryptString(m_strPassword, m_strEncryptedText, strBuffer, nMaxLength);

					// On failure the cached value stays empty and no error is reported, so the
					// next read retries the decryption.
					if (nResult > 0)
						m_strDecryptedText = strBuffer.ToString();
				}

				return m_strDecryptedText;
			}
			set
			{
				m_strDecryptedText = (value != null) ? value : String.Empty;
				m_strEncryptedText = String.Empty;
			}
		}

		/// <summary>
		/// Gets and sets the encoded text
		/// </summary>
		public string EncodedText
		{
			get
			{
				if (!m_bInitialized)
					RaiseError(errorProductNotLicensed);

				// Encoding is computed lazily from the decoded text and cached, mirroring the
				// DecodedText getter.
				if (m_strEncodedText.Length == 0 && m_strDecodedText.Length > 0)
				{
					// Encoded output can grow to about three times the input, as with
					// Quoted-Printable, so the buffer is three times the length plus 1024; a 1000
					// character input gets 4024 characters.
					int nMaxLength = m_strDecodedText.Length * 3 + 1024;
					StringBuilder strBuffer = new StringBuilder(nMaxLength + 1);
					int nLength = EncodeBuffer(m_strDecodedText, m_strDecodedText.Length, strBuffer, nMaxLength, m_dwEncoding);

					if (nLength > 0)
					{
						if (m_dwEncoding == dataEncodeUTF7 || m_dwEncoding == dataEncodeUTF8)
						{
							m_strEncodedText = strBuffer.ToString();
						}
						else
						{
							// Clamped for the same reason as in DecodedText: the native length may
							// exceed what the builder holds.
							if (nLength > strBuffer.Length)
								nLength = strBuffer.Length;
							m_strEncodedText = strBuffer.ToString(0, nLength);
						}
					}
				}

				return m_strEncodedText;
			}
			set
			{
				m_strEncodedText = (value != null) ? value : String.Empty;
				m_strDecodedText = String.Empty;
			}
		}

		/// <summary>
		/// Gets and sets the encoding type
		/// </summary>
		public EncodingType Encoding
		{
			get { return (EncodingType)m_dwEncoding; }
			// The value is not validated here; unsupported values only fail in the native call.
			set { m_dwEncoding = (uint)value; }
		}

		/// <summary>
		/// Gets and sets the encrypted text
		/// </summary>
		public string EncryptedText
		{
			get
			{
				if (!m_bInitialized)
					RaiseError(errorProductNotLicensed);

				// Encryption result is cached; it is recomputed only after DecryptedText or
				// EncryptedText is set, not when Password changes.
				if (m_strEncryptedText.Length == 0 && m_strDecryptedText.Length > 0)
				{
					// Encrypted output expands heavily because it is encoded as text, so the
					// buffer is four times the input plus 1024; for 100 characters this is (100 +
					// 1024) * 4 = 4496.
					int nMaxLength = (m_strDecryptedText.Length + 1024) * 4;
					string strInput = m_strDecryptedText;
					StringBuilder strBuffer = new StringBuilder(nMaxLength + 1);
					int nResult = AesEncryptString(m_strPassword, strInput, strInput.Length, strBuffer, nMaxLength);

					if (nResult > 0)
						m_strEncryptedText = strBuffer.ToString();
				}

				return m_strEncryptedText;
			}
			set
			{
				m_strEncryptedText = (value != null) ? value : String.Empty;
				m_strDecryptedText = String.Empty;
			}
		}

		/// <summary>
		/// Gets a value which indicates if the object has been initialized
		/// </summary>
		public bool IsInitialized
		{
			get { return m_bInitialized; }
		}

		/// <summary>
		/// Gets and sets the last error code
		/// </summary>
		public ErrorCode LastError
		{
			// Only the low 16 bits map to ErrorCode values; 0x80042712 yields 10002, FileNotFound.
			get { return (ErrorCode)(m_dwLastError & 0xFFFF); }
			set
			{
				// The facility bits 0x80040000 are added back so the stored value matches the form
				// used by the library's own error constants.
				m_dwLastError = errorFacility | ((uint)value & 0xFFFF);
				// The code is also written to the thread's last error value, which Error() reads
				// when called without an explicit code.
				SetLastError(m_dwLastError);
			}
		}

		/// <summary>
		/// Gets a description of the last error
		/// </summary>
		public string LastErrorString
		{
			get
			{
				if (m_dwLastError == 0)
				{
					m_strLastError = String.Empty;
				}
				else
				{
					// The description buffer reuses defTokenBits (128) as its length; messages
					// longer than that are cut by the native call.
					StringBuilder strError = new StringBuilder(defTokenBits);
					if (GetErrorString(m_dwLastError, strError, defTokenBits) > 0)
						m_strLastError = strError.ToString();
					else
						m_strLastError = String.Format("Unknown error {0}", m_dwLastError & 0xFFFF);
				}

				return m_strLastError;
			}
		}

		/// <summary>
		/// Gets and sets the password used for encryption
		/// </summary>
		public string Password
		{
			get { return m_strPassword; }
			set { m_strPassword = (value != null) ? value : String.Empty; }
		}

		/// <summary>
		/// Gets and sets a value which indicates if errors throw exceptions
		/// </summary>
		public bool ThrowError
		{
			get { return m_bThrowError; }
			set { m_bThrowError = value; }
		}

		/// <summary>
		/// Gets the version of the library
		/// </summary>
		public string Version
		{
			get
			{
				// The version string is fetched once and cached; if the native call fails it stays
				// empty and is fetched again on the next read.
				if (m_strVersion.Length == 0)
				{
					StringBuilder strVersion = new StringBuilder(64);
					if (GetVersionString(strVersion, 64) > 0)
						m_strVersion = strVersion.ToString();
				}

				return m_strVersion;
			}
		}

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Public Methods

		/// <summary>
		/// Compares two files using various criteria
		/// </summary>
		/// <remarks>
		/// The <b>compareOptions</b> parameter can be one or more of the following values:<br/><br/>
		/// 
		/// <table width="100%" cellpadding="4" cellspacing="0">
		/// <tr><td><b>Value</b></td><td><b>Description</b></td></tr>
		/// <tr>
		/// <td>Contents</td>
		/// <td>This option specifies that the contents of the two files should be compared. If the file size and data do not
		/// match, they are considered to be different.</td>
		/// </tr>
		/// <tr>
		/// <td>TimeModified</td>
		/// <td>This option specifies that the modification time of the files should be compared. If the times reported do
		/// not match, the files are considered to be different.</td>
		/// </tr>
		/// <tr>
		/// <td>DigestMD5</td>
		/// <td>This option specifies that the MD5 digest of the files should be computed and compared. The MD5 function is
		/// considered an insecure hash algorithm and is only included for legacy support.</td>
		/// </tr>
		/// <tr>
		/// <td>DigestSHA1</td>
		/// <td>This option specifies that the SHA-1 digest of the files should be computed and compared. The SHA-1 function is
		/// considered an insecure hash algorithm and is only included for legacy support.</td>
		/// </tr>
		/// <tr>
		/// <td>DigestSHA256</td>
		/// <td>This option specifies that the SHA-256 digest of the files should be computed and compared.</td>
		/// </tr>
		/// </table>
		/// </remarks>
		public bool CompareFile(string fileName1, string fileName2, CompareOptions compareOptions, string fileDigest)
		{
			// Unlike the other overloads, a null or empty second file name is passed on, so the
			// native side can compare the first file against fileDigest alone.
			uint dwOptions = (uint)compareOptions;

			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			// ArgumentNullException is thrown here regardless of ThrowError, while an empty name
			// only records an error.
			if (fileName1 == null)
				throw new ArgumentNullException();

			if (fileName1.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (fileName2 == null)
				fileName2 = String.Empty;

			if (fileDigest == null)
				fileDigest = String.Empty;

			int nResult = CompareFileEx(fileName1, fileName2, dwOptions, fileDigest);
			// Any nonzero result counts as a match; no error is recorded when the files differ or
			// the comparison fails.
			return (nResult != 0);
		}

		/// <summary>
		/// Compares the contents and optionally the modification time of two files
		/// </summary>
		public bool CompareFile(string fileName1, string fileName2, bool compareTime)
		{
			CompareOptions compareOptions = CompareOptions.Contents;

			if (fileName1 == null || fileName2 == null)
				throw new ArgumentNullException();

			if (fileName1.Length == 0 || fileName2.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (compareTime)
				compareOptions |= CompareOptions.TimeModified;

			// A null digest is turned into an empty string by the overload called here.
			return CompareFile(fileName1, fileName2, compareOptions, null);
		}

		/// <summary>
		/// Compares two files using a message digest
		/// </summary>
		public bool CompareFile(string fileName1, string fileName2, string fileDigest)
		{
			if (fileName1 == null || fileName2 == null || fileDigest == null)
				throw new ArgumentNullException();

			if (fileName1.Length == 0 || fileName2.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (fileDigest.Length == 0)
			{
				Error(errorInvalidDigestValue);
				return false;
			}

			// With the Default option the comparison is done through the supplied digest value.
			return CompareFile(fileName1, fileName2, CompareOptions.Default, fileDigest);
		}

		/// <summary>
		/// Compares the contents of two files
		/// </summary>
		public bool CompareFile(string fileName1, string fileName2)
		{
			if (fileName1 == null || fileName2 == null)
				throw new ArgumentNullException();

			if (fileName1.Length == 0 || fileName2.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			return CompareFile(fileName1, fileName2, CompareOptions.Contents, null);
		}

		/// <summary>
		/// Compresses the data in a buffer
		/// </summary>
		public bool CompressData(byte[] inputBuffer, int inputLength, byte[] outputBuffer, ref int outputLength)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputBuffer == null || outputBuffer == null)
				throw new ArgumentNullException();

			// The native call reads outputLength as the size of the output buffer and writes back
			// the number of bytes produced, so it must not be larger than outputBuffer.
			int nResult = CompressBuffer(inputBuffer, inputLength, outputBuffer, ref outputLength);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Compresses a file using the specified compression type and level
		/// </summary>
		public bool CompressFile(string inputFile, string outputFile, CompressionType compressionType, CompressionLevel compressionLevel)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			// The two reserved arguments must be null and zero.
			int nResult = CompressFileEx(inputFile, outputFile, (uint)compressionType, (uint)compressionLevel, IntPtr.Zero, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Compresses a file using the specified compression type
		/// </summary>
		public bool CompressFile(string inputFile, string outputFile, CompressionType compressionType)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = CompressFileEx(inputFile, outputFile, (uint)compressionType, (uint)CompressionLevel.Default, IntPtr.Zero, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Compresses a file using the default compression type
		/// </summary>
		public bool CompressFile(string inputFile, string outputFile)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = CompressFileEx(inputFile, outputFile, (uint)CompressionType.Default, (uint)CompressionLevel.Default, IntPtr.Zero, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Creates a unique token using the specified number of bits and encoding
		/// </summary>
		public string CreateToken(int bitLength, EncodingType encodingType)
		{
			// Only the token encodings the native function supports are accepted; QuotedPrintable,
			// Uucode, Yencode and Compressed are rejected.
			if (encodingType != EncodingType.Default && encodingType != EncodingType.Base64 &&
				encodingType != EncodingType.Base58 && encodingType != EncodingType.Base32 &&
				encodingType != EncodingType.Base85)
				throw new ArgumentException("Unsupported token encoding type specified", "encodingType");

			// 1025 characters leaves room for the longest supported token and its terminator.
			StringBuilder strToken = new StringBuilder(maxTokenString);
			int nResult = CreateUniqueToken(strToken, maxTokenString, bitLength, (uint)encodingType);

			if (nResult > 0)
				return strToken.ToString();

			Error();
			return String.Empty;
		}

		/// <summary>
		/// Creates a unique token using the specified number of bits
		/// </summary>
		public string CreateToken(int bitLength)
		{
			StringBuilder strToken = new StringBuilder(maxTokenString);
			// Without an explicit encoding, tokens are Base58.
			int nResult = CreateUniqueToken(strToken, maxTokenString, bitLength, tokenEncodeBase58);

			if (nResult > 0)
				return strToken.ToString();

			Error();
			return String.Empty;
		}

		/// <summary>
		/// Creates a unique token using the default number of bits
		/// </summary>
		public string CreateToken()
		{
			StringBuilder strToken = new StringBuilder(maxTokenString);
			int nResult = CreateUniqueToken(strToken, maxTokenString, defTokenBits, tokenEncodeBase58);

			if (nResult > 0)
				return strToken.ToString();

			Error();
			return String.Empty;
		}

		/// <summary>
		/// Creates a time-ordered version 7 UUID
		/// </summary>
		public string CreateUuid7()
		{
			// The native call fills the GUID in place; the timestamp it returns is not used.
			Guid guid = Guid.Empty;
			ulong nTimestamp = 0;

			if (CreateSequentialGuid(ref guid, ref nTimestamp) != 0)
				return guid.ToString("D");

			Error();
			return String.Empty;
		}

		/// <summary>
		/// Creates a custom version 8 UUID
		/// </summary>
		public string CreateUuid8(long customValue)
		{
			Guid guid = Guid.Empty;
			// Only the low 32 bits of customValue are used; 0x1_0000_0005 and 5 produce the same
			// value.
			uint dwValue = (uint)(customValue & 0xFFFFFFFFL);

			if (CreateCustomGuid(ref guid, dwValue) != 0)
				return guid.ToString("D");

			Error();
			return String.Empty;
		}

		/// <summary>
		/// Decodes a file using the specified encoding type
		/// </summary>
		public bool DecodeFile(string inputFile, string outputFile, EncodingType encodingType)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = DecodeFile(inputFile, outputFile, (uint)encodingType, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Converts a text file from one code page to another
		/// </summary>
		public bool ConvertFile(string inputFile, int inputCodePage, string outputFile, int outputCodePage, ConvertOptions options)
		{
			// There is no license check or argument validation here; null or empty names go
			// straight to the native call.
			int nResult = ConvertTextFile(inputFile, (uint)inputCodePage, outputFile, (uint)outputCodePage, (uint)options);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Converts a text file from the current code page to another
		/// </summary>
		public bool ConvertFile(string inputFile, string outputFile, int outputCodePage, ConvertOptions options)
		{
			// Unicode is always added to the caller's options when converting from the current
			// CodePage.
			uint dwOptions = (uint)(options | ConvertOptions.Unicode);
			int nResult = ConvertTextFile(inputFile, (uint)m_nCodePage, outputFile, (uint)outputCodePage, dwOptions);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Converts a text file from the current code page to another
		/// </summary>
		public bool ConvertFile(string inputFile, string outputFile, int outputCodePage)
		{
			uint dwOptions = (uint)(ConvertOptions.Unicode | ConvertOptions.Normalize);
			int nResult = ConvertTextFile(inputFile, (uint)m_nCodePage, outputFile, (uint)outputCodePage, dwOptions);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Decodes a file using the current encoding type
		/// </summary>
		public bool DecodeFile(string inputFile, string outputFile)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = DecodeFile(inputFile, outputFile, m_dwEncoding, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Decrypts the data in a buffer
		/// </summary>
		public bool DecryptData(string password, byte[] inputBuffer, int inputSize, byte[] outputBuffer, ref int outputSize)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputBuffer == null || outputBuffer == null)
				throw new ArgumentNullException();

			uint dwInputSize = (uint)inputSize;
			uint dwOutputSize = (uint)outputSize;

			// The requested input size is clamped to the array length; a negative size becomes a
			// large unsigned value and is also clamped to the full array.
			if (dwInputSize > (uint)inputBuffer.Length)
				dwInputSize = (uint)inputBuffer.Length;

			// A zero output size, or one larger than the array, means the whole output array is
			// used.
			if (dwOutputSize == 0 || dwOutputSize > (uint)outputBuffer.Length)
				dwOutputSize = (uint)outputBuffer.Length;

			// outputSize is cleared first, then set to what the native call reports, even on
			// failure.
			outputSize = 0;
			int nResult = AesDecryptBuffer(password, inputBuffer, dwInputSize, outputBuffer, ref dwOutputSize);
			if (nResult == 0)
				Error();

			outputSize = (int)dwOutputSize;
			return (nResult != 0);
		}

		/// <summary>
		/// Decrypts the data in a buffer using the current password
		/// </summary>
		public bool DecryptData(byte[] inputBuffer, int inputSize, byte[] outputBuffer, ref int outputSize)
		{
			return DecryptData(m_strPassword, inputBuffer, inputSize, outputBuffer, ref outputSize);
		}

		/// <summary>
		/// Decrypts the data in a memory stream
		/// </summary>
		public bool DecryptData(string password, MemoryStream inputStream, MemoryStream outputStream)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputStream == null || outputStream == null)
				throw new ArgumentNullException();

			if (!inputStream.CanRead || !inputStream.CanSeek)
				throw new NotSupportedException();

			// The stream is rewound and read in full; ToArray copies the whole contents whatever
			// the position was.
			inputStream.Seek(0, SeekOrigin.Begin);
			int nInputSize = (int)inputStream.Length;
			byte[] inputBuffer = inputStream.ToArray();

			if (!outputStream.CanWrite || !outputStream.CanSeek)
				throw new NotSupportedException();

			// The output stream is emptied before decryption, so on failure it is left empty.
			outputStream.Seek(0, SeekOrigin.Begin);
			outputStream.SetLength(0);

			// The buffer is the input size rounded down to a whole 1024 plus 2048 bytes; a 3000
			// byte input gives (2 + 2) * 1024 = 4096 bytes.
			int nOutputSize = (nInputSize / 1024 + 2) * 1024;
			byte[] outputBuffer = new byte[nOutputSize];

			bool bResult = DecryptData(password, inputBuffer, nInputSize, outputBuffer, ref nOutputSize);
			if (bResult && nOutputSize > 0)
			{
				// SetLength makes the stream's internal buffer at least nOutputSize bytes, so
				// GetBuffer can be copied into directly.
				outputStream.SetLength(nOutputSize);
				CopyMemory(outputStream.GetBuffer(), outputBuffer, (IntPtr)nOutputSize);
				outputBuffer = null;
			}

			return bResult;
		}

		/// <summary>
		/// Decrypts the data in a memory stream using the current password
		/// </summary>
		public bool DecryptData(MemoryStream inputStream, MemoryStream outputStream)
		{
			return DecryptData(m_strPassword, inputStream, outputStream);
		}

		/// <summary>
		/// Decrypts a string
		/// </summary>
		public bool DecryptData(string password, string inputText, ref string outputText)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (password == null)
				password = String.Empty;

			if (inputText == null)
				throw new ArgumentNullException("inputText");

			if (outputText == null)
				throw new ArgumentNullException("outputText");

			string strInput = inputText;
			outputText = String.Empty;

			// The output capacity is the input length rounded up to the next 1024 characters; 1500
			// characters gives 2048.
			int nMaxLength = (inputText.Length / 1024 + 1) * 1024;
			StringBuilder strOutput = new StringBuilder(nMaxLength);

			int nResult = AesDecryptString(password, strInput, strOutput, nMaxLength);
			if (nResult == 0)
				Error();

			// outputText is set even on failure, to whatever the builder holds, usually an empty
			// string.
			outputText = strOutput.ToString();
			return (nResult != 0);
		}

		/// <summary>
		/// Decrypts a string using the current password
		/// </summary>
		public bool DecryptData(string inputText, ref string outputText)
		{
			return DecryptData(m_strPassword, inputText, ref outputText);
		}

		/// <summary>
		/// Decrypts a file
		/// </summary>
		public bool DecryptFile(string password, string inputFile, string outputFile)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (password == null)
				password = String.Empty;

			if (inputFile == null)
				throw new ArgumentNullException("inputFile");

			if (outputFile == null)
				throw new ArgumentNullException("outputFile");

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = AesDecryptFile(password, inputFile, outputFile);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Decrypts a file using the current password
		/// </summary>
		public bool DecryptFile(string inputFile, string outputFile)
		{
			return DecryptFile(m_strPassword, inputFile, outputFile);
		}

		/// <summary>
		/// Encodes a file using the specified encoding type
		/// </summary>
		public bool EncodeFile(string inputFile, string outputFile, EncodingType encodingType)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = EncodeFile(inputFile, outputFile, (uint)encodingType, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Encodes a file using the current encoding type
		/// </summary>
		public bool EncodeFile(string inputFile, string outputFile)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = EncodeFile(inputFile, outputFile, m_dwEncoding, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Encrypts the data in a buffer
		/// </summary>
		public bool EncryptData(string password, byte[] inputBuffer, int inputSize, byte[] outputBuffer, ref int outputSize)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputBuffer == null || outputBuffer == null)
				throw new ArgumentNullException();

			uint dwInputSize = (uint)inputSize;
			uint dwOutputSize = (uint)outputSize;

			if (dwInputSize > (uint)inputBuffer.Length)
				dwInputSize = (uint)inputBuffer.Length;

			if (dwOutputSize == 0 || dwOutputSize > (uint)outputBuffer.Length)
				dwOutputSize = (uint)outputBuffer.Length;

			outputSize = 0;
			int nResult = AesEncryptBuffer(password, inputBuffer, dwInputSize, outputBuffer, ref dwOutputSize);
			if (nResult == 0)
				Error();

			outputSize = (int)dwOutputSize;
			return (nResult != 0);
		}

		/// <summary>
		/// Encrypts the data in a buffer using the current password
		/// </summary>
		public bool EncryptData(byte[] inputBuffer, int inputSize, byte[] outputBuffer, ref int outputSize)
		{
			return EncryptData(m_strPassword, inputBuffer, inputSize, outputBuffer, ref outputSize);
		}

		/// <summary>
		/// Encrypts the data in a memory stream
		/// </summary>
		public bool EncryptData(string password, MemoryStream inputStream, MemoryStream outputStream)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputStream == null || outputStream == null)
				throw new ArgumentNullException();

			if (!inputStream.CanRead || !inputStream.CanSeek)
				throw new NotSupportedException();

			inputStream.Seek(0, SeekOrigin.Begin);
			int nInputSize = (int)inputStream.Length;
			byte[] inputBuffer = inputStream.ToArray();

			if (!outputStream.CanWrite || !outputStream.CanSeek)
				throw new NotSupportedException();

			outputStream.Seek(0, SeekOrigin.Begin);
			outputStream.SetLength(0);

			// Encryption adds data, so the output allows 3 to 4 KB beyond the input; 3000 bytes
			// gives (2 + 4) * 1024 = 6144.
			int nOutputSize = (nInputSize / 1024 + 4) * 1024;
			byte[] outputBuffer = new byte[nOutputSize];

			bool bResult = EncryptData(password, inputBuffer, nInputSize, outputBuffer, ref nOutputSize);
			if (bResult && nOutputSize > 0)
			{
				outputStream.SetLength(nOutputSize);
				CopyMemory(outputStream.GetBuffer(), outputBuffer, (IntPtr)nOutputSize);
				outputBuffer = null;
			}

			return bResult;
		}

		/// <summary>
		/// Encrypts the data in a memory stream using the current password
		/// </summary>
		public bool EncryptData(MemoryStream inputStream, MemoryStream outputStream)
		{
			return EncryptData(m_strPassword, inputStream, outputStream);
		}

		/// <summary>
		/// Encrypts a string
		/// </summary>
		public bool EncryptData(string password, string inputText, ref string outputText)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (password == null)
				password = String.Empty;

			if (inputText == null)
				throw new ArgumentNullException("inputText");

			if (outputText == null)
				throw new ArgumentNullException("outputText");

			string strInput = inputText;
			outputText = String.Empty;

			// Encrypted output expands heavily because it is encoded as text, so the buffer is
			// sized as in the EncryptedText property: four times the input plus 1024.
			int nMaxLength = (inputText.Length + 1024) * 4;
			StringBuilder strOutput = new StringBuilder(nMaxLength);

			int nResult = AesEncryptString(password, strInput, strInput.Length, strOutput, nMaxLength);
			if (nResult == 0)
				Error();

			outputText = strOutput.ToString();
			return (nResult != 0);
		}

		/// <summary>
		/// Encrypts a string using the current password
		/// </summary>
		public bool EncryptData(string inputText, ref string outputText)
		{
			return EncryptData(m_strPassword, inputText, ref outputText);
		}

		/// <summary>
		/// Encrypts a file
		/// </summary>
		public bool EncryptFile(string password, string inputFile, string outputFile)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (password == null)
				password = String.Empty;

			if (inputFile == null)
				throw new ArgumentNullException("inputFile");

			if (outputFile == null)
				throw new ArgumentNullException("outputFile");

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = AesEncryptFile(password, inputFile, outputFile);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Encrypts a file using the current password
		/// </summary>
		public bool EncryptFile(string inputFile, string outputFile)
		{
			return EncryptFile(m_strPassword, inputFile, outputFile);
		}

		/// <summary>
		/// Expands the compressed data in a buffer
		/// </summary>
		public bool ExpandData(byte[] inputBuffer, int inputLength, byte[] outputBuffer, ref int outputLength)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			// Unlike CompressData, null buffers are not checked here and are passed to the native
			// call as they are.
			int nResult = ExpandBuffer(inputBuffer, inputLength, outputBuffer, ref outputLength);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Expands a compressed file using the specified compression type
		/// </summary>
		public bool ExpandFile(string inputFile, string outputFile, CompressionType compressionType)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = ExpandFileEx(inputFile, outputFile, (uint)compressionType, IntPtr.Zero, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Expands a compressed file using the default compression type
		/// </summary>
		public bool ExpandFile(string inputFile, string outputFile)
		{
			if (!m_bInitialized)
			{
				Error(errorProductNotLicensed);
				return false;
			}

			if (inputFile == null || outputFile == null)
				throw new ArgumentNullException();

			if (inputFile.Length == 0)
			{
				Error(errorFileNotFound);
				return false;
			}

			if (outputFile.Length == 0)
			{
				Error(errorInvalidFileName);
				return false;
			}

			int nResult = ExpandFileEx(inputFile, outputFile, (uint)CompressionType.Default, IntPtr.Zero, 0);
			if (nResult == 0)
				Error();

			return (nResult != 0);
		}

		/// <summary>
		/// Filters HTML text using the default filter options
		/// </summary>
		public string FilterHtml(string text)
		{
			if (text == null)
				return String.Empty;

			string strResult = String.Empty;
			// The first call passes a null buffer to get the required length; -1 means the input
			// is null-terminated.
			int nLength = FilterHtmlTextEx(text, -1, IntPtr.Zero, 0, htmlFilterDefault);

			if (nLength > 0)
			{
				StringBuilder strOutput = new StringBuilder(nLength + 1);
				// The second call uses a buffer one larger than the reported length to fit the
				// terminator.
				nLength = FilterHtmlTextEx(text, -1, strOutput, nLength + 1, htmlFilterDefault);
				if (nLength > 0)
					strResult = strOutput.ToString();
			}

			return strResult;
		}

		/// <summary>
		/// Filters Markdown text
		/// </summary>
		public string FilterMarkdown(string text)
		{
			if (text == null)
				return String.Empty;

			string strResult = String.Empty;
			int nLength = FilterMarkdownText(text, -1, IntPtr.Zero, 0);

			if (nLength > 0)
			{
				StringBuilder strOutput = new StringBuilder(nLength + 1);
				nLength = FilterMarkdownText(text, -1, strOutput, nLength + 1);
				if (nLength > 0)
					strResult = strOutput.ToString();
			}

			return strResult;
		}

		/// <summary>
		/// Filters Unicode text
		/// </summary>
		public string FilterUnicode(string text)
		{
			if (text == null)
				return String.Empty;

			string strResult = String.Empty;
			int nLength = FilterUnicodeText(text, -1, IntPtr.Zero, 0);

			if (nLength > 0)
			{
				StringBuilder strOutput = new StringBuilder(nLength + 1);
				nLength = FilterUnicodeText(text, -1, strOutput, nLength + 1);
				if (nLength > 0)
					strResult = strOutput.ToString();
			}

			return strResult;
		}

		/// <summary>
		/// Initializes the object using the specified license key
		/// </summary>
		public bool Initialize(string licenseKey)
		{
			// A disposed instance cannot be initialized again.
			if (m_bDisposed)
				throw new ObjectDisposedException(GetType().FullName);

			if (licenseKey == null)
				licenseKey = String.Empty;

			// An empty key does not revalidate an instance that is already initialized; a nonempty
			// key is always checked again.
			if (licenseKey.Length > 0 || !m_bInitialized)
			{
				uint dwOptions = 0;
				uint dwExpires = 0;

				if (ValidateLicense(licenseKey, ref dwOptions, ref dwExpires) == 0)
				{
					Error(errorInvalidLicense);
					return false;
				}

				m_bInitialized = true;
			}

			return m_bInitialized;
		}

		/// <summary>
		/// Initializes the object using the runtime license key of the calling assembly
		/// </summary>
		public bool Initialize()
		{
			if (m_bDisposed)
				throw new ObjectDisposedException(GetType().FullName);

			if (m_bInitialized)
				return true;

			// This must be called directly from this public method so the calling assembly is the
			// application, not this library.
			Assembly assembly = Assembly.GetCallingAssembly();
			RuntimeLicenseAttribute runtimeLicense = Attribute.GetCustomAttribute(assembly, typeof(RuntimeLicenseAttribute))
				as RuntimeLicenseAttribute;

			string runtimeKey = String.Empty;
			if (runtimeLicense != null)
				runtimeKey = runtimeLicense.LicenseKey;

			return Initialize(runtimeKey);
		}

		/// <summary>
		/// Determines if the text contains confusable Unicode characters
		/// </summary>
		public bool IsConfusable(string text)
		{
			// Empty or null text is never reported as confusable, and the native function is not
			// called.
			if (text == null || text.Length == 0)
				return false;

			return (IsUnicodeConfusable(text, -1) != 0);
		}

		/// <summary>
		/// Determines if the text contains HTML
		/// </summary>
		public bool IsHtml(string text)
		{
			if (text == null || text.Length == 0)
				return false;

			return (IsHtmlText(text, -1) != 0);
		}

		/// <summary>
		/// Determines if the text contains Markdown
		/// </summary>
		public bool IsMarkdown(string text)
		{
			if (text == null || text.Length == 0)
				return false;

			return (IsMarkdownText(text, -1) != 0);
		}

		/// <summary>
		/// Resets the object to its default state
		/// </summary>
		public void Reset()
		{
			m_strDecodedText = String.Empty;
			m_strEncodedText = String.Empty;
			m_strDecryptedText = String.Empty;
			m_strEncryptedText = String.Empty;
			// Reset keeps the initialized state and the code page; Uninitialize also clears the
			// initialized flag.
			m_dwEncoding = fileEncodeBase64;
			m_dwLastError = 0;
			m_strLastError = String.Empty;
			m_strPassword = String.Empty;
			m_bThrowError = false;
		}

		/// <summary>
		/// Resets the object and releases its initialization
		/// </summary>
		public void Uninitialize()
		{
			Reset();

			if (m_bInitialized)
				m_bInitialized = false;
		}

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Events

		/// <summary>
		/// Occurs when an error is reported
		/// </summary>
		public event OnErrorEventHandler OnError;

		///////////////////////////////////////////////////////////////////////////
		// FileEncoder Class Nested Types

		/// <summary>
		/// Specifies the runtime license key for an assembly
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
		public class RuntimeLicenseAttribute : Attribute
		{
			private string m_strLicenseKey = String.Empty;

			public RuntimeLicenseAttribute(string licenseKey)
			{
				// The key is trimmed, so surrounding whitespace in the attribute value is ignored.
				if (licenseKey != null)
					m_strLicenseKey = licenseKey.Trim();
			}

			public string LicenseKey
			{
				get { return m_strLicenseKey; }
				set { m_strLicenseKey = (value == null) ? String.Empty : value.Trim(); }
			}
		}

		/// <summary>
		/// Provides data for the OnError event
		/// </summary>
		public class ErrorEventArgs : EventArgs
		{
			internal int m_nErrorCode;
			internal string m_strDescription = String.Empty;

			public ErrorEventArgs()
			{
			}

			public ErrorCode Error
			{
				get { return (ErrorCode)m_nErrorCode; }
			}

			public string Description
			{
				get { return m_strDescription; }
			}
		}

		/// <summary>
		/// Options which specify how files are compared
		/// </summary>
		[Flags]
		public enum CompareOptions : int
		{
			Default = 0,
			Contents = 1,
			TimeCreated = 2,
			TimeModified = 4,
			DigestMD5 = 256,
			DigestSHA1 = 512,
			DigestSHA256 = 1024,
			/// <summary>
			/// The obsolete names repeat the values above so older code still compiles; they add no
			/// new options.
			/// </summary>
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compareDefault = 0,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compareContents = 1,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compareTimeCreated = 2,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compareTimeModified = 4,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compareDigestMD5 = 256,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compareDigestSHA1 = 512,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compareDigestSHA256 = 1024
		}

		/// <summary>
		/// Levels of compression
		/// </summary>
		public enum CompressionLevel : int
		{
			Default = 0,
			Minimum = 1,
			Level1 = 1,
			Level2 = 2,
			Level3 = 3,
			Level4 = 4,
			Level5 = 5,
			Level6 = 6,
			Level7 = 7,
			Level8 = 8,
			Level9 = 9,
			Maximum = 9,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevelDefault = 0,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevelMinimum = 1,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel1 = 1,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel2 = 2,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel3 = 3,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel4 = 4,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel5 = 5,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel6 = 6,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel7 = 7,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevel8 = 8,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compresisonLevel9 = 9,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionLevelMaximum = 9
		}

		/// <summary>
		/// Types of compression
		/// </summary>
		public enum CompressionType : int
		{
			Unknown = 0,
			Default = 1,
			/// <summary>
			/// Default and Deflate share the value 1, so Default compression is Deflate.
			/// </summary>
			Deflate = 1,
			Bzip2 = 2,
			Lzma = 3,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionTypeUnknown = 0,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionTypeDefault = 1,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionTypeDeflate = 1,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionTypeBzip2 = 2,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionTypeLzma = 3,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] compressionTypeBurrowsWheeler = 2
		}

		/// <summary>
		/// Options which specify how text files are converted
		/// </summary>
		[Flags]
		public enum ConvertOptions : int
		{
			Default = 0,
			Unicode = 1,
			Normalize = 2,
			Preserve = 4,
			Utf8Bom = 8,
			NoBom = 16,
			Strict = 32,
			Validate = 256,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertDefault = 0,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertUnicode = 1,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertNormalize = 2,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertPreserve = 4,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertUtf8Bom = 8,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertNoBom = 16,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertStrict = 32,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] convertValidate = 256
		}

		/// <summary>
		/// Types of encoding
		/// </summary>
		public enum EncodingType : int
		{
			Default = 0,
			Base64 = 1,
			QuotedPrintable = 2,
			Uucode = 3,
			Yencode = 4,
			Base58 = 6,
			Base32 = 7,
			Base85 = 8,
			/// <summary>
			/// Compressed is a flag in the upper bits meant to be combined with an encoding type.
			/// </summary>
			Compressed = 65536,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingDefault = 0,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingBase64 = 1,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingQuotedPrintable = 2,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingUucode = 3,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingYencode = 4,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingBase58 = 6,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingBase32 = 7,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingBase85 = 8,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] encodingCompressed = 65536
		}

		/// <summary>
		/// Error codes reported by the object
		/// </summary>
		public enum ErrorCode : int
		{
			/// <summary>
			/// These values are the low 16 bits of the native error codes; 12001 matches
			/// errorInvalidLicense, 0x80042EE1.
			/// </summary>
			None = 0,
			NotHandleOwner = 10001,
			FileNotFound = 10002,
			FileNotCreated = 10003,
			OperationCanceled = 10004,
			InvalidFileType = 10005,
			InvalidDevice = 10006,
			TooManyParameters = 10007,
			InvalidFileName = 10008,
			InvalidFileHandle = 10009,
			FileReadFailed = 10010,
			FileWriteFailed = 10011,
			OutOfMemory = 10012,
			AccessDenied = 10013,
			InvalidParameter = 10014,
			ClipboardUnavailable = 10015,
			ClipboardEmpty = 10016,
			FileEmpty = 10017,
			FileExists = 10018,
			EndOfFile = 10019,
			DeviceNotFound = 10020,
			DirectoryNotFound = 10021,
			InvalidBuffer = 10022,
			BufferTooSmall = 10023,
			NoHandles = 10024,
			InvalidLicense = 12001,
			ProductNotLicensed = 12002,
			NotImplemented = 12003,
			UnknownFileType = 12286,
			DataNotEncoded = 12287,
			DataNotDecoded = 12288,
			FileNotEncoded = 12289,
			FileNotDecoded = 12290,
			InvalidEncodingType = 12293,
			InvalidDigestType = 12495,
			InvalidDigestValue = 12496,
			FileDigestMismatch = 12497,
			FileContentMismatch = 12498,
			FileTimeMismatch = 12499,
			InvalidTimestamp = 12500,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNone = 0,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNotHandleOwner = 10001,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileNotFound = 10002,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileNotCreated = 10003,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOperationCanceled = 10004,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidFileType = 10005,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidDevice = 10006,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorTooManyParameters = 10007,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidFileName = 10008,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidFileHandle = 10009,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileReadFailed = 10010,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileWriteFailed = 10011,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorOutOfMemory = 10012,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorAccessDenied = 10013,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidParameter = 10014,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorClipboardUnavailable = 10015,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorClipboardEmpty = 10016,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileEmpty = 10017,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileExists = 10018,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorEndOfFile = 10019,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDeviceNotFound = 10020,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDirectoryNotFound = 10021,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidBuffer = 10022,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorBufferTooSmall = 10023,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNoHandles = 10024,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidLicense = 12001,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorProductNotLicensed = 12002,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorNotImplemented = 12003,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorUnknownFileType = 12286,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDataNotEncoded = 12287,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorDataNotDecoded = 12288,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileNotEncoded = 12289,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileNotDecoded = 12290,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidEncodingType = 12293,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidDigestType = 12495,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidDigestValue = 12496,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileDigestMismatch = 12497,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileContentMismatch = 12498,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorFileTimeMismatch = 12499,
			[Obsolete, EditorBrowsable(EditorBrowsableState.Never)] errorInvalidTimestamp = 12500
		}

		/// <summary>
		/// Represents the method that handles the OnError event
		/// </summary>
		public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);
	}
}
