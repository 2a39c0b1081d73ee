/*
 * Wraps failures of a native encoder library in a .NET exception. The constructors take either an
 * explicit error code or the thread's last Win32 error, and all of them pass through UpdateError.
 * UpdateError sets the stored code, HResult and description text together, and the description is
 * fetched from the native library. Message, Number and ToString then report that stored state.
 * LibraryError lists full error values in the same form that UpdateError builds.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace ValnoVan
{
    public class FileEncoderException : ApplicationException
    {
        /// <summary>
        /// Holds 0 when there is no error; otherwise it holds 0x80040000 combined with the low 16
        /// bits of the supplied code.
        /// </summary>
        private uint m_dwError;
        private string m_strError = String.Empty;

        /// <summary>
        /// The native function is bound by ordinal 5 rather than by name, and it fills a
        /// caller-supplied Unicode buffer.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        private static extern int GetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        /// <summary>
        /// Only the low 16 bits of the code survive. For example, 10002 (0x2712) becomes
        /// 0x80042712, and 0x12345 becomes 0x80042345.
        /// </summary>
        private void UpdateError(int code)
        {
            /* Set the last error code based on the value supplied */
            if (code == 0)
                m_dwError = 0;
            else
                m_dwError = 0x80040000 | (uint)(code & 0xffff);

            /* Get the error description from the control */
            if (m_dwError == 0)
                m_strError = String.Empty;
            else
            {
                StringBuilder lpszMessage = new StringBuilder(256);
                // HResult is set only for a nonzero code, so code 0 leaves the base class value in
                // place.
                HResult = (int)m_dwError;
                // The length passed to the native call matches the buffer capacity of 256. A
                // return value of 0 is treated as having no description.
                int nLength = FileEncoderException.GetErrorString(m_dwError, lpszMessage, 256);
                if (nLength == 0)
                    m_strError = String.Empty;
                else
                    m_strError = lpszMessage.ToString();
            }
        }

        /// <summary>
        /// Reads the last error recorded by the marshaller, so the exception must be built right
        /// after the failing native call, before another call overwrites that value.
        /// </summary>
        private void UpdateError()
        {
            uint dwError;

            /* Get the last error code from the control */
            dwError = (uint)Marshal.GetLastWin32Error();
            UpdateError((int)(dwError & 0xffff));
        }

        public FileEncoderException()
        {
            UpdateError();
        }

        public FileEncoderException(String message) : base(message)
        {
            UpdateError();
            // The caller's text is used only when no error is pending; otherwise the native
            // description replaces it.
            if (m_dwError == 0)
                m_strError = message;
        }

        public FileEncoderException(String message, Exception inner) : base(message, inner)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        public FileEncoderException(int code)
        {
            UpdateError(code);
        }

        /// <summary>
        /// The enum value is cast to int and takes the same path as the int constructor.
        /// </summary>
        public FileEncoderException(FileEncoder.ErrorCode code)
        {
            UpdateError((int)code);
        }

        /// <summary>
        /// The message comes from the native library, not from the base class, so any text passed
        /// to a constructor is hidden here while an error is held; with code 0 it is that text,
        /// or empty when none was passed.
        /// </summary>
        public override String Message
        {
            get
            {
                return m_strError;
            }
        }

        /// <summary>
        /// Returns the low 16 bits, or 0 when no error is held.
        /// </summary>
        public int Number
        {
            get
            {
                return (int)(m_dwError & 0xffff);
            }
        }

        public override String ToString()
        {
            // The number is printed in decimal, so 0x80042712 appears as "Error 10002: " followed
            // by the stored text.
            return String.Format("Error {0}: {1}", m_dwError & 0xffff, m_strError);
        }
    }

    /// <summary>
    /// Each value equals what UpdateError stores for a code with the same low 16 bits.
    /// </summary>
    class LibraryError
    {
        // FILEENCODER_ERROR_FILE_NOT_FOUND
        public const uint FileNotFound = 0x80042712;

        // FILEENCODER_ERROR_FILE_NOT_CREATED
        public const uint FileNotCreated = 0x80042713;

        // FILEENCODER_ERROR_OPERATION_CANCELED
        public const uint OperationCanceled = 0x80042714;

        // FILEENCODER_ERROR_INVALID_FILE_NAME
        public const uint InvalidFileName = 0x80042718;

        // FILEENCODER_ERROR_INVALID_HANDLE
        public const uint InvalidHandle = 0x80042736;

        // FILEENCODER_ERROR_OPERATION_TIMEOUT
        public const uint OperationTimeout = 0x8004274C;

        // FILEENCODER_ERROR_NOT_INITIALIZED
        public const uint NetworkNotInitialized = 0x8004276D;

        // FILEENCODER_ERROR_INVALID_LICENSE
        public const uint InvalidLicense = 0x80042EE1;

        // FILEENCODER_ERROR_PRODUCT_NOT_LICENSED
        public const uint ProductNotLicensed = 0x80042EE2;

        // FILEENCODER_ERROR_NOT_IMPLEMENTED
        public const uint NotImplemented = 0x80042EE3;

        // FILEENCODER_ERROR_INVALID_DIGEST_TYPE
        public const uint InvalidDigestType = 0x800430CF;

        // FILEENCODER_ERROR_INVALID_DIGEST_VALUE
        public const uint InvalidDigestValue = 0x800430D0;

        // FILEENCODER_ERROR_FILE_DIGEST_MISMATCH
        public const uint FileDigestMismatch = 0x800430D1;

        // FILEENCODER_ERROR_FILE_CONTENT_MISMATCH
        public const uint FileContentMismatch = 0x800430D2;

        // FILEENCODER_ERROR_FILE_TIME_MISMATCH
        public const uint FileTimeMismatch = 0x800430D3;

        // FILEENCODER_ERROR_INVALID_TIMESTAMP
        public const uint InvalidTimestamp = 0x800430D4;

        // FILEENCODER_ERROR_INVALID_UNICODE
        public const uint InvalidUnicode = 0x800430D5;

    }
}
