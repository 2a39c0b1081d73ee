namespace ValnoVan;

using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

/// <summary>
/// The exception that is thrown when a ValnoVan library error occurs
/// </summary>
public class FingerClientException : System.ApplicationException
{
    /// <summary>
    /// Buffer size, in characters, for the native error description.
    /// </summary>
    private const int maxErrorString = 128;

    private uint m_dwError;
    private string m_strError = String.Empty;

    [DllImport("ValnoVan8.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    static extern int FingerGetErrorString(
        uint dwError,
        [MarshalAs(UnmanagedType.LPStr)] StringBuilder lpszError,
        int nMaxLength
        );

    [DllImport("ValnoVan8.Interop.dll", EntryPoint = "#75", CharSet = CharSet.Ansi)]
    [SuppressUnmanagedCodeSecurity]
    static extern uint FingerGetLastError();

    /// <summary>
    /// Initializes a new instance of the <see cref="FingerClientException"/> class with the last error
    /// </summary>
    public FingerClientException()
        : base()
    {
        UpdateError();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FingerClientException"/> class with a specified error message
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception</param>
    public FingerClientException(string message)
        : base(message)
    {
        UpdateError();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FingerClientException"/> class with a specified error message and inner exception
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception</param>
    /// <param name="innerException">An <see cref="System.Exception">Exception</see> that represents the error that caused the current exception</param>
    public FingerClientException(string message, System.Exception innerException)
        : base(message, innerException)
    {
        UpdateError();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FingerClientException"/> class with a specific error code
    /// </summary>
    /// <param name="code">The error code</param>
    public FingerClientException(int code)
        : base()
    {
        UpdateError(code);
    }

    /// <summary>
    /// Return the error code that caused the exception to be thrown
    /// </summary>
    public FingerClient.ErrorCode ErrorCode
    {
        get
        {
            // The mask removes the 0x80040000 prefix again, so the typed code matches the number
            // passed in or read from the library.
            return (FingerClient.ErrorCode)(m_dwError & 0xFFFF);
        }
    }
    
    /// <summary>
    /// Returns the error description that caused the exception to be thrown, or a generic error message
    /// </summary>
    public override string Message
    {
        // Returns the description from the native library when one was found. Otherwise it returns
        // the base message, which holds the constructor's message or the generic one.
        get
        {
            return String.IsNullOrEmpty(m_strError) ? base.Message : m_strError;
        }
    }
    
    /// <summary>
    /// Returns the error code that caused the exception to be thrown
    /// </summary>
    public int Number
    {
        get
        {
            return (int)(m_dwError & 0xFFFF);
        }
    }

    /// <summary>
    /// Convert an exception to a string representation
    /// </summary>
    /// <returns>A string that represents the current object</returns>
    public override string ToString()
    {
        return String.Format("Error {0}: {1}", (uint)(m_dwError & 0xFFFF), m_strError);
    }

    private void UpdateError(int code)
    {
        if (code == 0)
            m_dwError = 0;
        else
            m_dwError = (uint)(unchecked((int)0x80040000) | (code & 0xFFFF));

        if (m_dwError == 0)
        {
            m_strError = String.Empty;
            return;
        }

        StringBuilder sb = new StringBuilder(maxErrorString);
        // HResult is only set for a nonzero code. A zero code keeps the base default.
        base.HResult = (int)m_dwError;

        // A zero return means no description was found, and the message is then left empty instead
        // of keeping the buffer contents.
        int nResult = FingerGetErrorString(m_dwError, sb, maxErrorString);
        if (nResult == 0)
        {
            m_strError = String.Empty;
            return;
        }

        m_strError = sb.ToString();
    }

    private void UpdateError()
    {
        // Reads the library's last error at construction, so it has to run right after the failing
        // call, before any other call from the library replaces it.
        uint dwError = FingerGetLastError();
        UpdateError((int)dwError & 0xFFFF);
    }
}
