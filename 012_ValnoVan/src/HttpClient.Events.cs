using System;
using System.ComponentModel;
using System.Security;

namespace ValnoVan
{
	/// <summary>
	/// Implements the HttpClient class
	/// </summary>
	public partial class HttpClient : IDisposable
	{
		#region Class Variables

		/// <summary>
		/// Occurs if the current task or action has been canceled
		/// </summary>
		public event EventHandler OnCancel;

		/// <summary>
		/// Occurs as each command is processed by the server
		/// </summary>
		public event OnCommandEventHandler OnCommand;

		/// <summary>
		/// Occurs after the client has connected to a server
		/// </summary>
		public event EventHandler OnConnect;

		/// <summary>
		/// Occurs after the client has disconnected from the server
		/// </summary>
		public event EventHandler OnDisconnect;

		/// <summary>
		/// Occurs when an error is encountered
		/// </summary>
		public event OnErrorEventHandler OnError;

		/// <summary>
		/// Occurs as data is copied to or from the server
		/// </summary>
		public event OnProgressEventHandler OnProgress;

		/// <summary>
		/// Occurs after a block of data has been read from the server
		/// </summary>
		public event EventHandler OnRead;

		/// <summary>
		/// Occurs when the URL resource being requested has moved to another scheme or server
		/// </summary>
		public event OnRedirectEventHandler OnRedirect;

		/// <summary>
		/// Occurs when a task is started, if it is running asynchronously
		/// </summary>
		public event OnTaskBeginEventHandler OnTaskBegin;

		/// <summary>
		/// Occurs when a task is completed, if it is running asynchronously
		/// </summary>
		public event OnTaskEndEventHandler OnTaskEnd;

		/// <summary>
		/// Occurs periodically while a task is running asynchronously
		/// </summary>
		public event OnTaskRunEventHandler OnTaskRun;

		/// <summary>
		/// Occurs if an operation has timed out
		/// </summary>
		public event EventHandler OnTimeout;

		/// <summary>
		/// Occurs after a block of data has been written to the server
		/// </summary>
		public event EventHandler OnWrite;

		#endregion

		#region Cookie Flags

		/// <summary>
		/// Flags that are supported by cookies, indicating what properties the cookie supports
		/// </summary>
		[FlagsAttribute()]
		public enum CookieFlags
		{
			/// <summary>
			/// Default cookie behavior
			/// </summary>
			Default = 0,
			/// <summary>
			/// Cookie should only be sent over a secure connection
			/// </summary>
			Secure = 1,
			/// <summary>
			/// Cookie is meant for the current user session, do not store on disk
			/// </summary>
			Session = 2,
			/// <summary>
			/// Default cookie behavior
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			cookieDefault = 0,
			/// <summary>
			/// Cookie should only be sent over a secure connection
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			cookieSecure = 1,
			/// <summary>
			/// Cookie is meant for the current user session, do not store on disk
			/// </summary>
			[Obsolete]
			[EditorBrowsable(EditorBrowsableState.Never)]
			cookieSession = 2,
		}

		#endregion

		#region Assembly Attributes

		/// <summary>
		/// Specifies the license key that should be used to distribute your application.
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly)]
		public class RuntimeLicenseAttribute : Attribute
		{ 
			private string m_strLicenseKey = string.Empty;

			/// <summary>
			/// Initializes an instance of the class with the specified runtime license key.
			/// </summary>
			/// <param name="licenseKey">Product runtime license key.</param>
			public RuntimeLicenseAttribute(string licenseKey)
			{
				// A null key leaves the field at string.Empty; otherwise surrounding whitespace is
				// trimmed, so "  KEY " is stored as "KEY".
				if (licenseKey != null)
					m_strLicenseKey = licenseKey.Trim();
			}

			/// <summary>
			/// Gets or sets the runtime license key for the assembly.
			/// </summary>
			public string LicenseKey
			{
				get { return m_strLicenseKey; }
				set
				{
					// Null is stored as string.Empty and other values are trimmed, so LicenseKey
					// never returns null.
					if (value == null)
						m_strLicenseKey = string.Empty;
					else
						m_strLicenseKey = value.Trim();
				}
			}
		}

		/// <summary>
		/// Specifies the threading model for the assembly.
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly)]
		public class ThreadModelAttribute : Attribute
		{
			/// <summary>
			/// Specifies the threading model used by the assembly.
			/// </summary>
			public enum Model
			{
				/// <summary>
				/// Library does not implement thread synchronization and should only be used
				/// from the main UI thread. Applications must ensure that there are no concurrent
				/// calls to library functions from separate threads.
				/// </summary>
				SingleThread = 0,
				/// <summary>
				/// Library performs internal thread synchronization and can be used by user
				/// interface threads and worker threads. The library will only allow a single
				/// instance of an object handle to perform blocking calls at any one time.
				/// </summary>
				FreeThread = 1,
			};

			private Model m_threadModel;

			/// <summary>
			/// Initializes an instance of the class with the specified threading model.
			/// </summary>
			/// <param name="threadModel">Specifies the threading model for the current assembly.</param>
			public ThreadModelAttribute(Model threadModel)
			{
				m_threadModel = threadModel;
				// Any value other than SingleThread, including an out-of-range cast such as
				// (Model)5, is stored as FreeThread, so ThreadModel only ever holds one of the two
				// defined members.
				if (m_threadModel != Model.SingleThread)
					m_threadModel = Model.FreeThread;
			}

			/// <summary>
			/// Gets or sets the threading model for the assembly.
			/// </summary>
			public Model ThreadModel
			{
				get { return m_threadModel; }
				set
				{
					m_threadModel = value;
					// Applies the same normalization as the constructor: anything not SingleThread
					// becomes FreeThread.
					if (m_threadModel != Model.SingleThread)
						m_threadModel = Model.FreeThread;
				}
			}
		}

		#endregion

		#region Event Arguments

		/// <summary>
		/// Represents a collection of cookie names
		/// </summary>
		public class CookieNameArray
		{
			private readonly HttpClient httpClient;

			internal CookieNameArray(HttpClient o)
			{
				httpClient = o;
			}

			/// <summary>
			/// Gets a cookie name from the collection at the specified index
			/// </summary>
			public string this[int index]
			{
				get
				{
					string cookieValue = string.Empty;

					// The cookie list is refreshed on every indexer access, so m_nCookies and
					// m_strCookieNames reflect the client's state at the moment of the call rather
					// than when this collection was created.
					httpClient.EnumCookies();
					// Rejects only index > m_nCookies, so index == m_nCookies passes and falls
					// through to return an empty string instead of throwing. With 3 cookies,
					// indexes 0 to 2 return values, 3 returns "" and 4 throws.
					if (index < 0 || index > httpClient.m_nCookies)
						throw new IndexOutOfRangeException();

					if (index < httpClient.m_nCookies)
						cookieValue = httpClient.m_strCookieNames[index];

					return cookieValue;
				}
			}

			/// <summary>
			/// Gets the number of cookies specified by the client
			/// </summary>
			public int Count
			{
				get
				{
					// Count re-enumerates the cookies each time it is read, so a loop that reads
					// Count and the indexer alternately enumerates repeatedly, and the count can
					// change between reads.
					return httpClient.EnumCookies();
				}
			}
		}

		/// <summary>
		/// Represents a collection of cookie values
		/// </summary>
		public class CookieValueArray
		{
			private readonly HttpClient httpClient;

			internal CookieValueArray(HttpClient o)
			{
				httpClient = o;
			}


			/// <summary>
			/// Gets a cookie value from the collection at the specified index
			/// </summary>
			public string this[int index]
			{
				get
				{
					string cookieValue = string.Empty;

					// The cookie list is refreshed on every indexer access, so m_nCookies and
					// m_strCookieValues reflect the client's state at the moment of the call
					// rather than when this collection was created.
					httpClient.EnumCookies();
					// Rejects only index > m_nCookies, so index == m_nCookies passes and falls
					// through to return an empty string instead of throwing. With 3 cookies,
					// indexes 0 to 2 return values, 3 returns "" and 4 throws.
					if (index < 0 || index > httpClient.m_nCookies)
						throw new IndexOutOfRangeException();

					if (index < httpClient.m_nCookies)
						cookieValue = httpClient.m_strCookieValues[index];

					return cookieValue;
				}
			}

			/// <summary>
			/// Gets the number of cookie values specified by the client
			/// </summary>
			public int Count
			{
				get
				{
					// Count re-enumerates the cookies each time it is read, so a loop that reads
					// Count and the indexer alternately enumerates repeatedly, and the count can
					// change between reads.
					return httpClient.EnumCookies();
				}
			}
		}

		/// <summary>
		/// Called when a command is issued to the server
		/// </summary>
		public class CommandEventArgs : EventArgs
		{
			/// <summary>
			/// The numeric result code returned by the server after the command has been processed
			/// </summary>
			public int ResultCode { get { return m_nResult; } }
			/// <summary>
			/// The textual result code returned by the server after the command has been processed
			/// </summary>
			public string ResultString { get { return m_strResult; } }

			internal int m_nResult = 0;
			internal string m_strResult = string.Empty;
		}

		/// <summary>
		/// Called if an error occurs while the class is performing an operation
		/// </summary>
		public class ErrorEventArgs : EventArgs
		{
			/// <summary>
			/// The error code
			/// </summary>
			public ErrorCode Error { get { return (HttpClient.ErrorCode)m_nErrorCode; } }
			/// <summary>
			/// The error description
			/// </summary>
			public string Description { get { return m_strDescription; } }

			internal int m_nErrorCode = 0;
			internal string m_strDescription = string.Empty;
		}

		/// <summary>
		/// Called as data is sent to and received from the server
		/// </summary>
		public class ProgressEventArgs : EventArgs
		{
			/// <summary>
			/// The name of the resource being copied
			/// </summary>
			public string Resource { get { return m_strResource; } }
			/// <summary>
			/// The number of bytes copied so far
			/// </summary>
			public long BytesCopied { get { return (long)m_nBytesCopied; } }
			/// <summary>
			/// The total number of bytes to be copied
			/// </summary>
			public long BytesTotal { get { return (long)m_nBytesTotal; } }
			/// <summary>
			/// The percentage of bytes copied
			/// </summary>
			public int Percent { get { return m_nPercent; } }

			internal string m_strResource = string.Empty;
			/// <summary>
			/// These counters are stored unsigned but exposed as long through an unchecked cast, so
			/// a value above long.MaxValue would appear negative.
			/// </summary>
			internal ulong m_nBytesCopied = 0;
			internal ulong m_nBytesTotal = 0;
			internal int m_nPercent = 0;
		}

		/// <summary>
		/// Called when the requested resource has been moved to another location
		/// </summary>
		public class RedirectEventArgs : EventArgs
		{
			/// <summary>
			/// The new URL that the resource can be found
			/// </summary>
			public string Location { get { return m_strLocation; } }

			internal string m_strLocation = string.Empty;
		}

		/// <summary>
		/// Called when a background task has started
		/// </summary>
		public class TaskBeginEventArgs : EventArgs
		{
			/// <summary>
			/// The task ID that identifies the task
			/// </summary>
			public int TaskId { get { return (int)m_nTaskId; } }

			/// <summary>
			/// The unsigned ID is cast to int unchecked on read, so values above int.MaxValue
			/// surface as negative TaskId values.
			/// </summary>
			internal uint m_nTaskId = 0;
		}

		/// <summary>
		/// Called when a background task has stopped
		/// </summary>
		public class TaskEndEventArgs : EventArgs
		{
			/// <summary>
			/// The task ID that identifies the task
			/// </summary>
			public int TaskId { get { return (int)m_nTaskId; } }
			/// <summary>
			/// The amount of time elapsed since the task started
			/// </summary>
			public int TimeElapsed { get { return (int)m_dwElapsed; } }
			/// <summary>
			/// The last error that occurred as a result of the background task
			/// </summary>
			public ErrorCode Error { get { return (HttpClient.ErrorCode)(int)(m_dwError & 0xFFFF); } }

			/// <summary>
			/// The unsigned ID is cast to int unchecked on read, so values above int.MaxValue
			/// surface as negative TaskId values.
			/// </summary>
			internal uint m_nTaskId = 0;
			internal uint m_dwElapsed = 0;
			/// <summary>
			/// Only the low 16 bits are exposed through Error. For example, 0x0002000B is reported
			/// as error code 0x000B.
			/// </summary>
			internal uint m_dwError = 0;
		}

		/// <summary>
		/// Called periodically while a background task is running
		/// </summary>
		public class TaskRunEventArgs : EventArgs
		{
			/// <summary>
			/// The percent of completion of the task
			/// </summary>
			public int Completed { get { return m_nPercent; } }
			/// <summary>
			/// The task ID that identifies the task
			/// </summary>
			public int TaskId { get { return (int)m_nTaskId; } }
			/// <summary>
			/// The amount of time elapsed since the task started
			/// </summary>
			public int TimeElapsed { get { return (int)m_dwElapsed; } }

			internal uint m_nTaskId = 0;
			internal uint m_dwElapsed = 0;
			internal int m_nPercent = 0;
		}

		#endregion
	}
}
