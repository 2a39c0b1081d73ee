/*
 * Declares the option and status enumerations of the FTP client and two sequential structs laid
 * out to mirror a native security-information record with embedded time values. Most enums keep
 * hidden obsolete lowercase aliases beside the current names with the same numeric values.
 * Existing code that uses the old names therefore compiles and compares equal to the new names.
 * The flag enums combine bit values with bitwise OR.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.ComponentModel;
using System.Diagnostics;

namespace ValnoVan
{
   public partial class FtpClient : System.IDisposable
   {
      /// <summary>
      /// Each obsolete alias shares its value with a current member, so Enum.ToString on a value
      /// such as 2 may return either NoMatch or certificateNoMatch, and parsing either name yields
      /// the same value.
      /// </summary>
      public enum SecurityCertificate {
         None = 0,
         Valid = 1,
         NoMatch = 2,
         Expired = 3,
         Revoked = 4,
         Untrusted = 5,
         Invalid = 6,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         certificateNone = 0,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         certificateValid = 1,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         certificateNoMatch = 2,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         certificateExpired = 3,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         certificateRevoked = 4,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         certificateUntrusted = 5,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         certificateInvalid = 6
      }

      /// <summary>
      /// Sequential layout fixes the field order, so fields must not be reordered, inserted or
      /// removed without breaking the match with the native record this struct is marshaled to or
      /// from.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
      private struct SecurityInfo
      {
         public uint dwSize;
         public uint dwProtocol;
         public uint dwCipher;
         public uint dwCipherStrength;
         public uint dwHash;
         public uint dwHashStrength;
         public uint dwKeyExchange;
         public uint dwCertStatus;
         public SystemTime stCertIssued;
         public SystemTime stCertExpires;
         /// <summary>
         /// The three text fields are raw pointers rather than strings, so CharSet does not convert
         /// them, and the text has to be read from each pointer separately.
         /// </summary>
         public IntPtr lpszCertIssuer;
         public IntPtr lpszCertSubject;
         public IntPtr lpszFingerprint;
      }
      
      /// <summary>
      /// Values are single bits that can be combined, for example Default is 0x10 | 0x20 = 0x30, so
      /// HasFlag(Default) is true only when both Tls12 and Tls13 are set.
      /// </summary>
      [Flags]
      public enum SecurityProtocols {
         None = 0x00000000,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         Ssl2 = 0x00000001,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         Ssl3 = 0x00000002,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         Tls10 = 0x00000004,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         Tls11 = 0x00000008,
         Tls12 = 0x00000010,
         Tls13 = 0x00000020,
         Ssh2 = 0x00000200,
         Default = (Tls12 | Tls13),
         Unknown = 0x00001000,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolNone = 0x00000000,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolSSL2 = 0x00000001,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolSSL3 = 0x00000002,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolTLS10 = 0x00000004,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolTLS11 = 0x00000008,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolTLS12 = 0x00000010,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolTLS13 = 0x00000020,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolSSH1 = 0x00000100,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolSSH2 = 0x00000200,
         /// <summary>
         /// protocolTLS and protocolTLS1 both evaluate to 0x04 | 0x08 | 0x10 | 0x20 = 0x3C, so they
         /// are interchangeable.
         /// </summary>
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolSSL = (protocolSSL2 | protocolSSL3),
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolTLS = (protocolTLS10 | protocolTLS11 | protocolTLS12 | protocolTLS13),
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolTLS1 = (protocolTLS10 | protocolTLS11 | protocolTLS12 | protocolTLS13),
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolSSH = protocolSSH2,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolDefault = (protocolTLS12 | protocolTLS13),
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         protocolUnknown = 0x00001000
      }

      /// <summary>
      /// None is -1 rather than 0, so default(SecurityZone) and an uninitialized field are Local,
      /// not None.
      /// </summary>
      public enum SecurityZone {
         None = -1,
         Local = 0,
         Intranet = 1,
         Trusted = 2,
         Internet = 3,
         Restricted = 4
      }

      /// <summary>
      /// Eight ushort fields with no explicit layout attribute; a struct's default layout is
      /// sequential, which keeps this order when it is embedded in SecurityInfo.
      /// </summary>
      private struct SystemTime
      {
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
      /// Zero is SingleThread, so a field of this type that is never assigned means SingleThread.
      /// </summary>
      public enum ThreadingModel {
         SingleThread = 0,
         FreeThread = 1,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         modelSingleThread = 0,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         modelFreeThread = 1
      }

      /// <summary>
      /// Info and Default are both 0, so HasFlag(Info) or HasFlag(Default) returns true for any
      /// value; test for them by comparing with zero.
      /// </summary>
      [Flags]
      public enum TraceOptions {
         Info = 0x00000000,
         Error = 0x00000001,
         Warning = 0x00000002,
         HexDump = 0x00000004,
         Truncate = 0x00000008,
         Process = 0x00001000,
         Default = (Info),
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         traceInfo = 0x00000000,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         traceError = 0x00000001,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         traceWarning = 0x00000002,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         traceHexDump = 0x00000004,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         traceTruncate = 0x00000004,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         traceProcess = 0x00001000,
         [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
         traceDefault = 0x00000004
      }
   }
}
