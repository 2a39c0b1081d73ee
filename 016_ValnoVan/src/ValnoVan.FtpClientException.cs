/*
 * Wraps the native library's error codes in an exception and looks up their text by ordinal
 * imports. The constructors either read the library's last error or take a code directly, and both
 * paths go through UpdateError. UpdateError keeps the low 16 bits, adds a fixed high prefix and
 * stores the result as the exception's HResult. LibraryError lists codes in that same prefixed
 * form.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace ValnoVan
{
   /// <summary>
   /// Carries a library error code and the text the native library returns for it, which replaces
   /// the base message while a code is held.
   /// </summary>
   public class FtpClientException : System.ApplicationException
   {
      /// <summary>
      /// Both imports bind by export ordinal, not by name. This one writes Unicode text into the
      /// caller's buffer up to nMaxLength characters, and its return value is treated as failure
      /// when it is zero.
      /// </summary>
      [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#5", CharSet = CharSet.Unicode)]
      [SuppressUnmanagedCodeSecurity]
      private static extern int FtpGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

      [DllImport("ValnoVan12.Interop.dll", EntryPoint = "#335", CharSet=CharSet.Unicode)]
      [SuppressUnmanagedCodeSecurity]
      private static extern uint FtpGetLastError();

      /// <summary>
      /// Holds the prefixed code, not the raw one; for example a code of 0x2714 is stored as
      /// 0x80042714.
      /// </summary>
      private uint m_dwError;
      private string m_strError = String.Empty;
      private const int maxErrorString = 128;

      public FtpClientException() 
      { 
         // With no arguments, the error is whatever the native library reports as its last error
         // at construction time.
         UpdateError();
      }

      public FtpClientException(string message) : base(message) 
      {
         UpdateError();
         // The message passed in is used only when the library reports no error; otherwise the
         // looked-up library text replaces it.
         if (m_dwError == 0)
            m_strError = message;
      }

      public FtpClientException(string message, System.Exception inner) : base(message, inner)
      {
         UpdateError();
         if (m_dwError == 0)
            m_strError = message;
      }
      
      /// <summary>
      /// Unlike the other constructors, this one ignores the library's last error and sets no base
      /// message.
      /// </summary>
      public FtpClientException(int code) 
      {
         UpdateError(code);
      }

      /// <summary>
      /// Returns the library text, or the message given to the constructor when the code is zero;
      /// this is empty when no message was given or the lookup fails.
      /// </summary>
      public override string Message 
      { 
         get 
         { 
            return m_strError; 
         }
      }

      public int Number 
      { 
         get 
         { 
            return (int)(m_dwError & 0xffff);
         }
      }

      public override string ToString()
      {
         return String.Format("Error {0}: {1}", (m_dwError & 0xffff), m_strError);
      }

      private void UpdateError(int code)
      {
         // Only the low 16 bits of code survive, so 0x12714 and 0x2714 both become 0x80042714,
         // which equals LibraryError.OperationCanceled.
         if (code == 0)
            m_dwError = 0;
         else
            m_dwError = (uint)(0x80000000 | 0x00040000 | (code & 0xffff));

         if (m_dwError == 0)
         {
            // A zero code leaves HResult at the base class value and skips the native lookup.
            m_strError = String.Empty;
            return;
         }

         StringBuilder strBuffer = new StringBuilder(maxErrorString);
         // The high bit is set, so the cast gives a negative HResult, and callers can compare
         // (uint)HResult with LibraryError constants.
         this.HResult = (int)m_dwError;

         int nResult = FtpGetErrorString(m_dwError, strBuffer, maxErrorString);
         
         // A zero return from the lookup leaves Message empty rather than showing partial buffer
         // contents.
         if (nResult == 0)
            m_strError = String.Empty;
         else
            m_strError = strBuffer.ToString();
      }

      private void UpdateError()
      {
         uint dwError = FtpGetLastError();
         // Any high bits the library reports are dropped here and replaced by the fixed prefix in
         // UpdateError(int).
         UpdateError((int)(dwError & 0xffff));
      }
   }

   /// <summary>
   /// Each constant already carries the 0x80040000 prefix that UpdateError applies, so it can be
   /// compared directly with the stored code or with (uint)HResult.
   /// </summary>
   internal class LibraryError
   {
      public const uint OperationCanceled = 0x80042714;
      public const uint InvalidFileType   = 0x80042715;
      public const uint InvalidFileName   = 0x80042718;
      public const uint AccessDenied      = 0x8004271D;
      public const uint InvalidParameter  = 0x8004271E;
      public const uint InvalidHandle     = 0x80042736;
      public const uint AlreadyConnected  = 0x80042748;
      public const uint NotConnected      = 0x80042749;
      public const uint OperationTimeout  = 0x8004274C;
      public const uint InvalidLicense    = 0x80042EE1;
      public const uint ProductNotLicensed = 0x80042EE2;
      public const uint InvalidServicePort = 0x80042EE6;
      public const uint InvalidProxyType  = 0x80042FB2;
      public const uint ProxyRequired     = 0x80042FB3;
      public const uint InvalidProxyLogin = 0x80042FB4;
      public const uint ProxyResyncFailed = 0x80042FB5;
      public const uint InvalidTask       = 0x8004306E;
      public const uint TaskActive        = 0x8004306F;
      public const uint TaskQueued        = 0x80043070;
      public const uint TaskSuspended     = 0x80043071;
      public const uint TaskFinished      = 0x80043072;
   }
}
