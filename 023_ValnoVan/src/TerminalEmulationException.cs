using System;
using System.Text;
using System.Media;
using System.Security;
using System.Runtime.InteropServices;

namespace ValnoVan
{
    /// <summary>
    /// Exception class for a terminal emulation related error.
    /// </summary>
    public class TerminalEmulationException : ApplicationException
    {
        #region Private Members

        /// <summary>
        /// Native method import from the Win32 API
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.None)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint GetLastError();

        /// <summary>
        /// The function is bound by ordinal 5 rather than by name, so the export order of the
        /// library must not change.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int NvtGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        private uint m_dwError;
        private string m_strError = String.Empty;
        private const int maxErrorString = 128;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalEmulationException"/> class.
        /// </summary>
        public TerminalEmulationException()
        {
            UpdateError();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalEmulationException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public TerminalEmulationException(string message) : base(message)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalEmulationException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public TerminalEmulationException(string message, Exception innerException) : base(message, innerException)
        {
            UpdateError();
            if (m_dwError == 0)
                m_strError = message;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalEmulationException"/> class.
        /// </summary>
        /// <param name="code">The error code.</param>
        public TerminalEmulationException(int code)
        {
            UpdateError(code);
        }

        /// <summary>
        /// Gets the error code associated with this exception.
        /// </summary>
        /// <value>
        /// Returns one of the public error codes defined by the <see cref="Terminal.ErrorCode"/> enumeration.
        /// </value>
        public Terminal.ErrorCode ErrorCode
        {
            // The mask drops the 0x8004 prefix, so ErrorCode, Number and ToString all report the
            // same 16-bit value.
            get { return (Terminal.ErrorCode)(int)(m_dwError & 0x0000FFFF); }
        }

        /// <summary>
        /// Gets the error message associated with this exception.
        /// </summary>
        /// <value>
        /// Returns the error message associated with this exception.
        /// </value>
        public override string Message
        {
            // This returns the native library text, not the message given to the constructor, so a
            // caller's message is hidden from Message while an error is held; with none it is
            // returned.
            get { return m_strError; }
        }

        /// <summary>
        /// Gets the number for the error associated with this exception.
        /// </summary>
        /// <value>
        /// Returns the error code number associated with this exception.
        /// </value>
        public int Number
        {
            get { return (int)(m_dwError & 0x0000FFFF); }
        }

        /// <summary>
        /// Returns a string representation of the exception.
        /// </summary>
        ///<returns>
        /// Returns a String representation of the exception.
        ///</returns>
        public override string ToString()
        {
            return String.Format("Error {0}: {1}", m_dwError & 0x0000FFFF, m_strError);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Updates the error code information associated with the exception.
        /// </summary>
        /// <param name="code">The error code.</param>
        private void UpdateError(int code)
        {
            // Zero stays zero so a call that reported no error yields an empty message. Any other
            // code keeps only its low 16 bits and gets the 0x80040000 prefix, so 0x271E becomes
            // 0x8004271E, the value of LibraryError.InvalidParameter.
            if (code == 0)
               m_dwError = 0;
            else
                m_dwError = 0x80040000 | (uint)(code & 0x0000FFFF);

            if (m_dwError == 0)
            {
                m_strError = String.Empty;
                return;
            }

            StringBuilder lpszError = new StringBuilder(maxErrorString);
            // HResult is set only for a nonzero code, so with no error the base class value is
            // kept.
            this.HResult = (int)m_dwError;

            // The buffer capacity and the length passed match, so the native call is told it may
            // write at most maxErrorString characters.
            int nResult = NvtGetErrorString(m_dwError, lpszError, maxErrorString);

            // A zero result leaves the message empty rather than trusting whatever the buffer
            // holds.
            if (nResult == 0)
            {
                m_strError = String.Empty;
            }
            else
            {
                m_strError = lpszError.ToString();
            }
        }

        /// <summary>
        /// Updates the error code information based the last system error.
        /// </summary>
        private void UpdateError()
        {
            uint dwError = GetLastError();
            // GetLastError must run before anything else here calls into native code, or its value
            // may be overwritten. Only the low 16 bits are passed on, because UpdateError(int)
            // rebuilds the prefix itself.
            UpdateError((int)(dwError & 0x0000FFFF));
        }

        #endregion
    }
}
