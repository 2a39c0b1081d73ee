using System;

namespace ValnoVan
{
    /// <summary>
    /// The nested types FileTransfer names, in the same shape as those of FtpClient
    /// </summary>
    public partial class FileTransfer : IDisposable
    {
        /// <summary>
        /// Port range for FTP file transfers using active mode
        /// </summary>
        public struct PortRange
        {
            /// <summary>
            /// The low value of the port range
            /// </summary>
            public int LowPort;

            /// <summary>
            /// The high value of the port range
            /// </summary>
            public int HighPort;

            /// <summary>
            /// Initializes a new instance of the <c>PortRange</c>
            /// </summary>
            /// <param name="lowPort">The low value of the port range</param>
            /// <param name="highPort">The high value of the port range</param>
            public PortRange(int lowPort, int highPort)
            {
                LowPort = lowPort;
                HighPort = highPort;

                // The port is clamped into 1025 through ftpActiveMaxPort, so the range never
                // reaches the well-known ports up to 1024. Clamping never reverses the order of
                // the two values, but it can make them equal.
                if (LowPort < 1025)
                    LowPort = 1025;
                else if (LowPort > ftpActiveMaxPort)
                    LowPort = ftpActiveMaxPort;
                // The high port gets the same clamping as the low port. For example,
                // PortRange(5000, 80) raises 80 to 1025 here, and the swap below then gives
                // LowPort 1025 and HighPort 5000.
                if (HighPort < 1025)
                    HighPort = 1025;
                else if (HighPort > ftpActiveMaxPort)
                    HighPort = ftpActiveMaxPort;
                // Swapping after clamping lets a caller pass the bounds in either order, so 1025
                // <= LowPort <= HighPort <= ftpActiveMaxPort holds on exit. The fields are public,
                // and default(PortRange) leaves both at 0, so that rule only covers values built
                // by this constructor.
                if (LowPort > HighPort)
                {
                    int temp = LowPort;
                    LowPort = HighPort;
                    HighPort = temp;
                }    
            }
        }

        /// <summary>
        /// Runtime license attribute class
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class RuntimeLicenseAttribute : Attribute 
        {
            /// <summary>
            /// Starting from String.Empty keeps the getter non-null even when the constructor
            /// receives null.
            /// </summary>
            private string m_strLicenseKey = String.Empty;

            /// <summary>
            /// Initializes a new instance of the <c>RuntimeLicenseAttribute</c> class
            /// </summary>
            /// <param name="licenseKey">The license key used to initialize the library</param>
            public RuntimeLicenseAttribute(string licenseKey) 
            {
                // A null key leaves the field at String.Empty. Other keys are stored with
                // surrounding whitespace trimmed, so " ABC " is kept as "ABC".
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }
            
            /// <summary>
            /// Gets or sets the current value of the license key used to initialize the library
            /// </summary>
            public string LicenseKey 
            {
                get
                {   return m_strLicenseKey;
                }
                set
                {
                    // A null value stores String.Empty, so LicenseKey never returns null.
                    if (value == null)
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                }
            }
        }
        #region delegateArgs

        /// <summary>
        /// Class <c>CommandEventArgs</c> implements AttemptCommand event arguments
        /// </summary>
        public class CommandEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the command result code for this event
            /// </summary>
            public int ResultCode 
            {
                get {   return m_nResult;   }
            }

            /// <summary>
            /// Gets the command result string for this event
            /// </summary>
            public string ResultString 
            {
                get {   return m_strResult;   }
            }

            /// <summary>
            /// The fields are internal so the client can fill them inside the assembly, while
            /// handlers outside only see the read-only properties.
            /// </summary>
            internal int m_nResult = 0;
            internal string m_strResult = String.Empty;
        }

        /// <summary>
        /// Class <c>ErrorEventArgs</c> implements OnError event arguments
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the error code for this event
            /// </summary>
            public ErrorCode Error 
            {
                // Only the low 16 bits become the ErrorCode, and the upper bits are dropped. For
                // example, 0x8001000A yields (ErrorCode)0x000A, which is 10.
                get {   return (ErrorCode)(int)(m_dwError & 0xFFFFu);   }
            }

            /// <summary>
            /// Gets text description for this event
            /// </summary>
            public string Description 
            {
                get {   return m_strDescription;   }
            }

            /// <summary>
            /// The error keeps its full 32-bit value here, and only the Error property masks it.
            /// </summary>
            internal uint m_dwError = 0;
            internal string m_strDescription = String.Empty;
        }

        /// <summary>
        /// Class <c>GetFileEventArgs</c> implements OnRetrieveFile event arguments
        /// </summary>
        public class GetFileEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the local file name for this event
            /// </summary>
            public string LocalFile 
            {
                get {   return m_strLocalFile;   }
            }

            /// <summary>
            /// Gets the remote file name for this event
            /// </summary>
            public string RemoteFile 
            {
                get {   return m_strRemoteFile;   }
            }

            internal string m_strLocalFile = String.Empty;
            internal string m_strRemoteFile = String.Empty;
        }

        /// <summary>
        /// Class <c>ProgressEventArgs</c> implements OnProgress event arguments
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the file being copied
            /// </summary>
            public string FileName 
            {
                get {   return m_strFileName;   }
            }

            /// <summary>
            /// Gets the current number of bytes that have been copied
            /// </summary>
            public long BytesCopied 
            {
                // The ulong counters are cast to long, so values above long.MaxValue read as
                // negative in an unchecked context.
                get {   return (long)m_uiBytesCopied;   }
            }

            /// <summary>
            /// Gets the total number of bytes to be copied
            /// </summary>
            public long BytesTotal 
            {
                get {   return (long)m_uiBytesTotal;   }
            }

            /// <summary>
            /// Gets the percentage of bytes copied
            /// </summary>
            public int Percent 
            {
                // Percent is returned as stored and is not derived from the byte counts here, so a
                // zero BytesTotal causes no division.
                get {   return m_nPercent;   }
            }

            internal string m_strFileName = String.Empty;
            internal ulong m_uiBytesCopied = 0;
            internal ulong m_uiBytesTotal = 0;
            internal int m_nPercent = 0;
        }

        /// <summary>
        /// Class <c>PutFileEventArgs</c> implements OnStoreFile event arguments
        /// </summary>
        public class PutFileEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the local file name for this event
            /// </summary>
            public string LocalFile 
            {
                get {   return m_strLocalFile;   }
            }

            /// <summary>
            /// Gets the remote file name for this event
            /// </summary>
            public string RemoteFile 
            {
                get {   return m_strRemoteFile;   }
            }

            internal string m_strLocalFile = String.Empty;
            internal string m_strRemoteFile = String.Empty;
        }

        /// <summary>
        /// Class <c>TaskBeginEventArgs</c> implements OnTaskBegin event arguments
        /// </summary>
        public class TaskBeginEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the identifier of the task that was started
            /// </summary>
            public int TaskId 
            {
                // The task identifier is stored as uint and exposed as int, so identifiers above
                // int.MaxValue read as negative.
                get { return (int)m_nTaskId; }
            }

            internal uint m_nTaskId = 0;
        }

        /// <summary>
        /// Class <c>TaskEndEventArgs</c> implements OnTaskEnd event arguments
        /// </summary>
        public class TaskEndEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the identifier of the task that has finished
            /// </summary>
            public int TaskId 
            {
                get { return (int)m_nTaskId; }
            }

            /// <summary>
            /// Gets the number of milliseconds that have elapsed since the task has started
            /// </summary>
            public int TimeElapsed 
            {
                // The elapsed milliseconds are cast from uint to int, so values above int.MaxValue
                // read as negative.
                get { return (int)m_dwElapsed; }
            }

            /// <summary>
            /// Gets the error code value for this event
            /// </summary>
            public ErrorCode Error 
            {
                // This masks the error to its low 16 bits in the same way as ErrorEventArgs.Error,
                // so 0x8001000A also reads as 10 here.
                get {   return (ErrorCode)(int)(m_dwError & 0xFFFFu);   }
            }

            internal uint m_nTaskId = 0;
            internal uint m_dwElapsed = 0;
            internal uint m_dwError = 0;
        }

        /// <summary>
        /// Class <c>TaskRunEventArgs</c> implements OnTaskRun event arguments
        /// </summary>
        public class TaskRunEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the percentage of the task that has been completed
            /// </summary>
            public int Completed 
            {
                get {   return m_nPercent;   }
            }

            /// <summary>
            /// Gets the identifier of the task that was running
            /// </summary>
            public int TaskId 
            {
                get { return (int)m_nTaskId; }
            }

            /// <summary>
            /// Gets the number of milliseconds that have elapsed since the task has started
            /// </summary>
            public int TimeElapsed 
            {
                get { return (int)m_dwElapsed; }
            }

            internal uint m_nTaskId = 0;
            internal uint m_dwElapsed = 0;
            internal int m_nPercent = 0;
        }
        #endregion
    }
}
