using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
 
namespace ValnoVan
{
    #region FileTransfer
    public partial class FileTransfer : IDisposable
    {
        #region Enumerations
        /// <summary>
        /// File transfer options enumeration
        /// </summary>
        [Flags]
        public enum FileTransferOptions
        {
            /// <summary>
            /// None. No options are selected.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionNone = 0x00000000,
            /// <summary>
            /// None. No options are provided.
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// Default transfer options.  This value
            /// is equivalent to specifying the optionPassive
            /// value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionDefault = 0x00000001,
            /// <summary>
            /// Default transfer options.  This value
            /// is equivalent to specifying the Passive
            /// value.
            /// </summary>
            Default = 0x00000001,
            /// <summary>
            /// The client will use passive mode instead of active mode for
            /// data connections.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionPassive = 0x00000001,
            /// <summary>
            /// Passive file transfers. The client will open data connections
            /// passively by having the server listen for incoming connections.
            /// </summary>
            Passive = 0x00000001,
            /// <summary>
            /// Establish a secure connection using direct SSL/TLS. 
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionSecure = 0x00001000,
            /// <summary>
            /// Establish a secure connection using direct SSL/TLS.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionImplicitSSL = 0x00001000,
            /// <summary>
            /// Establish a secure connection using direct SSL/TLS.
            /// </summary>
            Secure = 0x00001000,
            /// <summary>
            /// Establish a secure connection using direct SSL/TLS.
            /// </summary>
            ImplicitTls = 0x00001000,
            /// <summary>
            /// Establish a secure connection using authentication. 
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionExplicitSSL = 0x00002000,
            /// <summary>
            /// Establish a secure connection using authentication.
            /// </summary>
            ExplicitTls = 0x00002000,
            /// <summary>
            /// Establish a secure connection using SSH tunneling. Note that while this
            /// option is supported by the class, not all servers offer SSH support.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionSecureShell = 0x00004000,
            /// <summary>
            /// Establish a secure connection using SSH tunneling. Note that while this
            /// option is supported by the class, not all servers offer SSH support.
            /// </summary>
            SecureShell = 0x00004000,
            /// <summary>
            /// Enable secure fallback for the control connection. If the client 
            /// library cannot establish a secure connection, an unsecured connection 
            /// will be used.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionSecureFallback = 0x00008000,
            /// <summary>
            /// Enable secure fallback for the control connection. If the client 
            /// library cannot establish a secure connection, an unsecured connection 
            /// will be used.
            /// </summary>
            SecureFallback = 0x00008000,
            /// <summary>
            /// Create the object as a free-threaded instance, allowing the
            /// application to use the instance across multiple threads.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionFreeThread = 0x00080000,
            /// <summary>
            /// Create the object as a free-threaded instance, allowing the
            /// application to use the instance across multiple threads.
            /// </summary>
            FreeThread = 0x00080000,
            /// <summary>
            /// Use high resolution timer. 
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionHiResTimer = 0x00100000,
            /// <summary>
            /// Use high resolution timer. 
            /// </summary>
            HiResTimer = 0x00100000,
            /// <summary>
            /// Enable TLS session resumption on data connections. 
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionTLSReuse = 0x00200000,
            /// <summary>
            /// Enable TLS session resumption on data connections. 
            /// </summary>
            TlsReuse = 0x00200000
        }

        /// <summary>
        /// File encoding enumeration
        /// </summary>
        public enum FileNameEncoding
        {
            /// <summary>
            /// US-ASCII (7-bit) encoding. This indicates that
            /// data being sent or received is 7-bit ASCII text, typically
            /// using the US-ASCII character set.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            encodingANSI = 1,
            /// <summary>
            /// US-ASCII (7-bit) encoding. This indicates that
            /// data being sent or received is 7-bit ASCII text, typically
            /// using the US-ASCII character set.
            /// </summary>
            Ansi = 1,
            /// <summary>
            /// Unicode (8-bit) UTF-8 encoding. This indicates that
            /// the data being sent or received should be converted 
            /// from 8-bit UTF-8.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            encodingUTF8 = 2,
            /// <summary>
            /// Unicode (8-bit) UTF-8 encoding. This indicates that
            /// the data being sent or received should be converted 
            /// from 8-bit UTF-8.
            /// </summary>
            Utf8 = 2,
            /// <summary>
            /// Unicode (8-bit) UTF-8 encoding. This specifies the
            /// default encoding for the library.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            encodingDefault = 2,
            /// <summary>
            /// Unicode (8-bit) UTF-8 encoding. This specifies the
            /// default encoding for the library.
            /// </summary>
            Default = 2
        }

        /// <summary>
        /// File transfer mode enumeration
        /// </summary>
        public enum FileTransferType
        {
            /// <summary>
            /// Automatic file type. The library will examine the file and 
            /// determine whether it should be transferred in text mode or
            /// binary mode.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            fileAuto = 0,
            /// <summary>
            /// Automatic file type. The library will examine the file and 
            /// determine whether it should be transferred in text mode or
            /// binary mode.
            /// </summary>
            Auto = 0,
            /// <summary>
            /// Text mode (7-bit ASCII). The file is transferred as a stream 
            /// of 7-bit ASCII characters in text mode. This file 
            /// type should only be used when transferring text files.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            fileAscii = 1,
            /// <summary>
            /// Text mode (7-bit ASCII). The file is transferred as a stream 
            /// of 7-bit ASCII characters in text mode. This file 
            /// type should only be used when transferring text files.
            /// </summary>
            Text = 1,
            /// <summary>
            /// EBCDIC text mode. The file is transferred as a EBCDIC stream 
            /// in text mode.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            fileEbcdic = 2,
            /// <summary>
            /// EBCDIC text mode. The file is transferred as a EBCDIC stream
            /// in text mode.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            Ebcdic = 2,
            /// <summary>
            /// Image (binary) mode. The file is transferred as a stream
            /// of 8-bit bytes, with no conversion performed on control characters, 
            /// character set encoding, tabs, line feeds or form feeds.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            fileImage = 3,
            /// <summary>
            /// Image (binary) mode. The file is transferred as a stream 
            /// of 8-bit bytes, with no conversion performed on control characters, 
            /// character set encoding, tabs, line feeds or form feeds.
            /// </summary>
            Binary = 3,
            /// <summary>
            /// Text mode (7-bit ASCII). The file is transferred as a stream 
            /// of 7-bit ASCII characters in text mode.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            fileText = 1,
            /// <summary>
            /// Image (binary) mode. The file is transferred as a stream 
            /// of 8-bit bytes, with no conversion performed on control characters, 
            /// character set encoding, tabs, line feeds or form feeds.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            fileBinary = 3
        }

        /// <summary>
        /// File server type enumeration
        /// </summary>
        public enum FileServerType
        {
            /// <summary>
            /// Unknown file server. The client has connected to a server that does not
            /// provide information on the provider of its protocol services.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            serverUnknown = 0,
            /// <summary>
            /// Unknown file server. The client has connected to a server that does not
            /// provide information on the provider of its protocol services.
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// File Transfer Protocol (FTP) server.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            serverFtp = 1,
            /// <summary>
            /// File Transfer Protocol (FTP) server.
            /// </summary>
            Ftp = 1,
            /// <summary>
            /// Hypertext Transfer Protocol (HTTP) server.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            serverHttp = 2,
            /// <summary>
            /// Hypertext Transfer Protocol (HTTP) server.
            /// </summary>
            Http = 2,
        }

        /// <summary>
        /// File transfer verify options enumeration
        /// </summary>
        [Flags]
        public enum FileVerifyOptions
        {
            /// <summary>
            /// The default verification.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            verifyDefault = 0x000,
            /// <summary>
            /// The default verification.
            /// </summary>
            Default = 0x000,
            /// <summary>
            /// Use simple size verification. This method of verification confirms that the
            /// size of the file on the remote system matches the size of the local file.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            verifySize = 0x0001,
            /// <summary>
            /// Use simple size verification. This method of verification confirms that the
            /// size of the file on the remote system matches the size of the local file.
            /// </summary>
            Size = 0x0001,
            /// <summary>
            /// Use Cyclic Redundancy Check (CRC-32). This method of verification confirms that
            /// the data matches the expected 32-bit checksum.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            verifyCrc32 = 0x0002,
            /// <summary>
            /// Use Cyclic Redundancy Check (CRC-32). This method of verification confirms that
            /// the data matches the expected 32-bit checksum.
            /// </summary>
            Crc32 = 0x0002,
            /// <summary>
            /// Use Message Digest (MD5). This method of verification confirms that the data
            /// matches the expected 128-bit MD5 message digest.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            verifyMd5 = 0x0004,
            /// <summary>
            /// Use Message Digest (MD5). This method of verification confirms that the data
            /// matches the expected 128-bit MD5 message digest.
            /// </summary>
            Md5 = 0x0004,
        }

        /// <summary>
        /// FTP data channel mode enumeration
        /// </summary>
        public enum FtpChannelMode
        {
            /// <summary>
            /// Clear channel. This indicates that the data channel is
            /// not using SSL/TLS encryption.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            channelClear = 0x0000,
            /// <summary>
            /// Clear channel. This indicates that the data channel is
            /// not using SSL/TLS encryption.
            /// </summary>
            Clear = 0x0000,
            /// <summary>
            /// Secure channel. This indicates that the data channel is
            /// using SSL/TLS encryption.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            channelSecure = 0x0001,
            /// <summary>
            /// Secure channel. This indicates that the data channel is
            /// using SSL/TLS encryption.
            /// </summary>
            Secure = 0x0001
        }

        /// <summary>
        /// FTP data channel type enumeration
        /// </summary>
        public enum FtpChannelType
        {
            /// <summary>
            /// Command channel. This indicates that the
            /// controlling connection is being modified.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            channelCommand = 0x0000,
            /// <summary>
            /// Command channel. This indicates that the
            /// controlling connection is being modified.
            /// </summary>
            Command = 0x0000,
            /// <summary>
            /// Data channel. This indicates that the data
            /// transfer connection is being modified.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            channelData = 0x0001,
            /// <summary>
            /// Data channel. This indicates that the data
            /// transfer connection is being modified.
            /// </summary>
            Data = 0x0001
        }

        /// <summary>
        /// FTP directory format enumeration
        /// </summary>
        public enum FtpDirectoryFormat
        {
            /// <summary>
            /// Automatically detect the directory format based on the file
            /// listing.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatAuto = 0,
            /// <summary>
            /// Automatically detect the directory format based on the file
            /// listing.
            /// </summary>
            Auto = 0,
            /// <summary>
            /// Unix directory format.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatUnix = 1,
            /// <summary>
            /// Unix directory format.
            /// </summary>
            Unix = 1,
            /// <summary>
            /// MS-DOS directory format.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatMsdos = 2,
            /// <summary>
            /// MS-DOS directory format.
            /// </summary>
            Msdos = 2,
            /// <summary>
            /// VMS directory format.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatVms = 3,
            /// <summary>
            /// VMS directory format.
            /// </summary>
            Vms = 3,
            /// <summary>
            /// Sterling Commerce directory format type 1.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatSterling1 = 4,
            /// <summary>
            /// Sterling Commerce directory format type 1.
            /// </summary>
            Sterling1 = 4,
            /// <summary>
            /// Sterling Commerce directory format type 2.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatSterling2 = 5,
            /// <summary>
            /// Sterling Commerce directory format type 2.
            /// </summary>
            Sterling2 = 5,
            /// <summary>
            /// Novell Netware directory format.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatNetware = 6,
            /// <summary>
            /// Novell Netware directory format.
            /// </summary>
            Netware = 6,
            /// <summary>
            /// Machine readable list (MLSD) format. This format uses
            /// machine readable data to provide the listing information.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            formatMlsd = 7,
            /// <summary>
            /// Machine readable list (MLSD) format. This format uses
            /// machine readable data to provide the listing information.
            /// </summary>
            MachineList = 7
        }

        /// <summary>
        /// FTP feature mask enumeration
        /// </summary>
        [Flags]
        public enum FtpFeatures
        {
            /// <summary>
            /// Get remote file size.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureSIZE = 0x00000001,
            /// <summary>
            /// Get remote file size.
            /// </summary>
            FileSize = 0x00000001,
            /// <summary>
            /// Get remote file status.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureSTAT = 0x00000002,
            /// <summary>
            /// Get remote file status.
            /// </summary>
            FileStat = 0x00000002,
            /// <summary>
            /// Get remote file timestamp.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureMDTM = 0x00000004,
            /// <summary>
            /// Get remote file timestamp.
            /// </summary>
            FileTime = 0x00000004,
            /// <summary>
            /// Restart data transfers.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureREST = 0x00000008,
            /// <summary>
            /// Restart data transfers.
            /// </summary>
            Restart = 0x00000008,
            /// <summary>
            /// Administrative commands.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureSITE = 0x00000010,
            /// <summary>
            /// Administrative commands.
            /// </summary>
            Site = 0x00000010,
            /// <summary>
            /// Idle command.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureIDLE = 0x00000020,
            /// <summary>
            /// Idle command.
            /// </summary>
            Idle = 0x00000020,
            /// <summary>
            /// Set remote file permissions.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureCHMOD = 0x00000040,
            /// <summary>
            /// Set remote file permissions.
            /// </summary>
            SetPermissions = 0x00000040,
            /// <summary>
            /// Secure FTP using TLS/SSL.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureAUTH = 0x00000080,
            /// <summary>
            /// Secure FTP using TLS/SSL.
            /// </summary>
            AuthTls = 0x00000080,
            /// <summary>
            /// Secure channel protection buffer size.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featurePBSZ = 0x00000100,
            /// <summary>
            /// Secure channel protection buffer size.
            /// </summary>
            BufferSize = 0x00000100,
            /// <summary>
            /// Secure data channel.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featurePROT = 0x00000200,
            /// <summary>
            /// Secure data channel.
            /// </summary>
            ProtLevel = 0x00000200,
            /// <summary>
            /// Clear channel protection.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureCCC = 0x00000400,
            /// <summary>
            /// Clear channel protection.
            /// </summary>
            ClearChannel = 0x00000400,
            /// <summary>
            /// Specify server host name.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureHOST = 0x00000800,
            /// <summary>
            /// Specify server host name.
            /// </summary>
            HostName = 0x00000800,
            /// <summary>
            /// Get machine readable listing.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureMLST = 0x00001000,
            /// <summary>
            /// Get machine readable listing.
            /// </summary>
            MachineList = 0x00001000,
            /// <summary>
            /// Set remote file timestamp.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureMFMT = 0x00002000,
            /// <summary>
            /// Set remote file timestamp.
            /// </summary>
            SetFileTime = 0x00002000,
            /// <summary>
            /// Get remote file CRC-32 checksum.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureXCRC = 0x00004000,
            /// <summary>
            /// Get remote file CRC-32 checksum.
            /// </summary>
            FileCrc32 = 0x00004000,
            /// <summary>
            /// Get remote file MD5 checksum.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureXMD5 = 0x00008000,
            /// <summary>
            /// Get remote file MD5 checksum.
            /// </summary>
            FileMd5 = 0x00008000,
            /// <summary>
            /// Get/set user language.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureLANG = 0x00010000,
            /// <summary>
            /// Get/set user language.
            /// </summary>
            SetLanguage = 0x00010000,
            /// <summary>
            /// Unicode (UTF-8) filenames.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureUTF8 = 0x00020000,
            /// <summary>
            /// Unicode (UTF-8) filenames.
            /// </summary>
            Utf8Names = 0x00020000,
            /// <summary>
            /// Quota information supported.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureXQUOTA = 0x00040000,
            /// <summary>
            /// Quota information supported.
            /// </summary>
            QuotaInfo = 0x00040000,
            /// <summary>
            /// Set remote file access time.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            featureUTIME = 0x00080000,
            /// <summary>
            /// Set remote file access time.
            /// </summary>
            SetUtime = 0x00080000,
        }
        #endregion Enumerations

        #region Structures
        /// <summary>Internet address structure</summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct InternetAddress
        {
            /// <summary>
            /// The four-byte family code sits at offset 0. ipNumber follows at offset 4, since a
            /// byte array needs no alignment, so the whole struct is 4 + 16 = 20 bytes with no
            /// padding. The field must stay first and stay 32 bits wide, or every byte of ipNumber
            /// moves.
            /// </summary>
            public Int32 ipFamily;
            /// <summary>
            /// ByValArray with SizeConst 16 places the bytes inline in the struct rather than as a
            /// pointer. When the struct is passed to native code, the managed array must have at
            /// least 16 elements, or the marshaler throws ArgumentException. Elements past the
            /// sixteenth are not copied. When the struct is filled from native code, the marshaler
            /// creates a new 16-element array. Sixteen bytes is the length of an IPv6 address. new
            /// IPAddress(ipNumber) given all 16 bytes always produces an IPv6 address; an IPv4
            /// address needs a four-byte array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
            public Byte[] ipNumber;
        };

        /// <summary>Proxy server type</summary>
        public enum FileTransferProxy
        {
            /// <summary>The client will connect directly to the server with no proxy</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyNone = 0,
            /// <summary>The client will connect through a USER command proxy FTP server (e.g. USER user@firewall)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyFtpUser = 1,
            /// <summary>The client will connect through a USER command proxy FTP server (e.g. USER user)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyFtpLogin = 2,
            /// <summary>The client will connect through an OPEN command proxy FTP server (e.g. OPEN firewall)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyFtpOpen = 3,
            /// <summary>The client will connect through a SITE command proxy FTP server (e.g. SITE host)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyFtpSite = 4,
            /// <summary>The client will connect through a non-standard FTP proxy server</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyFtpOther = 255,
            /// <summary>The client will connect through a standard HTTP proxy server</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyHttpStandard = 1,
            /// <summary>The client will connect through a standard HTTPS proxy server</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyHttpSecure = 2,
            /// <summary>The client will connect through a Windows HTTP proxy server</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            proxyHttpWindows = 3,
            /// <summary>The client will connect directly to the server with no proxy</summary>
            None = 0,
            /// <summary>The client will connect through a USER command proxy FTP server (e.g. USER user@firewall)</summary>
            FtpUser = 1,
            /// <summary>The client will connect through a USER command proxy FTP server (e.g. USER user)</summary>
            FtpLogin = 2,
            /// <summary>The client will connect through an OPEN command proxy FTP server (e.g. OPEN firewall)</summary>
            FtpOpen = 3,
            /// <summary>The client will connect through a SITE command proxy FTP server (e.g. SITE host)</summary>
            FtpSite = 4,
            /// <summary>The client will connect through a non-standard FTP proxy server</summary>
            FtpOther = 255,
            /// <summary>The client will connect through a standard HTTP proxy server</summary>
            HttpStandard = 1,
            /// <summary>The client will connect through a standard HTTPS proxy server</summary>
            HttpSecure = 2,
            /// <summary>The client will connect through a Windows HTTP proxy server</summary>
            HttpWindows = 3
        };

        /// <summary>File transfer priority</summary>
        [Flags]
        public enum FileTransferPriority
        {
            /// <summary>Background priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityBackground = 0x00000000,
            /// <summary>Lowest priority</summary>
            Lowest = 0x00000000,
            /// <summary>Background priority</summary>
            Background = 0x00000000,
            /// <summary>Lowest priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityLowest = 0x00000000,
            /// <summary>Low priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]            
            priorityLow = 0x00000001,
            /// <summary>Low priority</summary>
            Low = 0x00000001,
            /// <summary>Default file transfer priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityNormal = 0x00000002,
            /// <summary>Default file transfer priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityDefault = 0x00000002,
            /// <summary>Default file transfer priority</summary>
            Normal = 0x00000002,
            /// <summary>Default file transfer priority</summary>
            Default = 0x00000002,
            /// <summary>High priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityHigh = 0x00000003,
            /// <summary>High priority</summary>
            High = 0x00000003,
            /// <summary>Highest priority</summary>
            Highest = 0x00000004,
            /// <summary>Highest priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityHighest = 0x00000004,
            /// <summary>Critical priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityCritical = 0x00000004,
            /// <summary>Critical priority</summary>
            Critical = 0x00000004,
            /// <summary>Invalid priority</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            priorityInvalid = -1,
            /// <summary>Invalid priority</summary>
            Invalid = -1,
        };
        #endregion

        #region Structures
        /// <summary>FTP file information</summary>
        public struct FileInformation
        {
            /// <summary>File name</summary>
            public String FileName;
            /// <summary>File owner</summary>
            public String FileOwner;
            /// <summary>File group</summary>
            public String FileGroup;
            /// <summary>Indicates if this is a directory</summary>
            public Boolean IsDirectory;
            /// <summary>Size in bytes</summary>
            public Int64 FileSize;
            /// <summary>Number links</summary>
            public Int32 FileLinks;
            /// <summary>File version</summary>
            public Int32 FileVersion;
            /// <summary>File permissions</summary>
            public FilePermissions FilePerms;
            /// <summary>File date/time</summary>
            public DateTime FileDate;
        }

        /// <summary>FTP file permissions</summary>
        [Flags]
        public enum FilePermissions
        {
            /// <summary>Indicates that the file or directory is a symbolic link</summary>
            SymbolicLink = 0x1000,
            /// <summary>Owner has permission to read the file</summary>
            OwnerRead = 0x0400,
            /// <summary>Owner has permission to write to the file</summary>
            OwnerWrite = 0x0200,
            /// <summary>Owner has permission to execute the file</summary>
            OwnerExecute = 0x0100,
            /// <summary>Group has permission to read the file</summary>
            GroupRead = 0x0040,
            /// <summary>Group has permission to write to the file</summary>
            GroupWrite = 0x0020,
            /// <summary>Group has permission to execute the file</summary>
            GroupExecute = 0x0010,
            /// <summary>World has permission to read the file</summary>
            WorldRead = 0x0004,
            /// <summary>World has permission to write to the file</summary>
            WorldWrite = 0x0002,
            /// <summary>World has permission to execute the file</summary>
            WorldExecute = 0x0001
        };
        #endregion

        #region Structures
        /// <summary>FTP transfer status information</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpTransferStatus
        {
            /// <summary>Total number of bytes in file</summary>
            public UInt32 dwBytesTotal;
            /// <summary>Current number of bytes transferred</summary>
            public UInt32 dwBytesCopied;
            /// <summary>Average number of bytes transferred per second</summary>
            public UInt32 dwBytesPerSecond;
            /// <summary>Number of seconds elapsed since transfer started</summary>
            public UInt32 dwTimeElapsed;
            /// <summary>Estimated number of seconds until transfer completed</summary>
            public UInt32 dwTimeEstimated;
            /// <summary>Name of the file on the local system</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szLocalFile;
            /// <summary>Name of the file on the remote system, or empty string</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szRemoteFile;
        };

        /// <summary>FTP transfer status information with 64-bit byte counts</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpTransferStatusEx
        {
            /// <summary>Total number of bytes in file</summary>
            public UInt64 uiBytesTotal;
            /// <summary>Current number of bytes transferred</summary>
            public UInt64 uiBytesCopied;
            /// <summary>Average number of bytes transferred per second</summary>
            public UInt32 dwBytesPerSecond;
            /// <summary>Number of seconds elapsed since transfer started</summary>
            public UInt32 dwTimeElapsed;
            /// <summary>Estimated number of seconds until transfer completed</summary>
            public UInt32 dwTimeEstimated;
            /// <summary>Reserved</summary>
            public UInt32 dwReserved;
            /// <summary>Name of the file on the local system</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szLocalFile;
            /// <summary>Name of the file on the remote system, or empty string</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szRemoteFile;
        };
        #endregion

        #region Structures
        /// <summary>Secure cipher suite</summary>
        [Flags]
        public enum SecureCipherAlgorithm
        {
            /// <summary>No cipher specified</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherNone = 0x0000,
            /// <summary>RC2 algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherRC2 = 0x0001,
            /// <summary>RC4 algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherRC4 = 0x0002,
            /// <summary>RC5 algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherRC5 = 0x0004,
            /// <summary>DES algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherDES = 0x0008,
            /// <summary>Triple-DES algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherDES3 = 0x0010,
            /// <summary>DESX algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherDESX = 0x0020,
            /// <summary>AES algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherAES = 0x0040,
            /// <summary>Skipjack algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherSkipjack = 0x0080,
            /// <summary>Blowfish algorithm</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            cipherBlowfish = 0x0100,
            /// <summary>No cipher specified</summary>
            None = 0x0000,
            /// <summary>RC2 algorithm</summary>
            Rc2 = 0x0001,
            /// <summary>RC4 algorithm</summary>
            Rc4 = 0x0002,
            /// <summary>RC5 algorithm</summary>
            Rc5 = 0x0004,
            /// <summary>DES algorithm</summary>
            Des = 0x0008,
            /// <summary>Triple-DES algorithm</summary>
            Des3 = 0x0010,
            /// <summary>DESX algorithm</summary>
            DesX = 0x0020,
            /// <summary>AES algorithm</summary>
            Aes = 0x0040,
            /// <summary>Skipjack algorithm</summary>
            Skipjack = 0x0080,
            /// <summary>Blowfish algorithm</summary>
            Blowfish = 0x0100
        }

        /// <summary>Secure key exchange algorithm</summary>
        [Flags]
        public enum SecureKeyAlgorithm
        {
            /// <summary>No key exchange</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeNone = 0x0000,
            /// <summary>RSA public key exchange</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeRSA = 0x0001,
            /// <summary>KEA key exchange</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeKEA = 0x0002,
            /// <summary>Diffie-Hellman key exchange</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeDH = 0x0004,
            /// <summary>Elliptic curve Diffie-Hellman key exchange</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            keyExchangeECDH = 0x0008,
            /// <summary>No key exchange</summary>
            None = 0x0000,
            /// <summary>RSA public key exchange</summary>
            Rsa = 0x0001,
            /// <summary>KEA key exchange</summary>
            KeaDh = 0x0002,
            /// <summary>Diffie-Hellman key exchange</summary>
            DiffieHellman = 0x0004,
            /// <summary>Elliptic curve Diffie-Hellman key exchange</summary>
            EllipticCurveDh = 0x0008
        }

        /// <summary>Secure hash algorithm</summary>
        [Flags]
        public enum SecureHashAlgorithm
        {
            /// <summary>No hash</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashNone = 0x0000,
            /// <summary>MD5 hash</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashMD5 = 0x0001,
            /// <summary>Secure Hash Algorithm (SHA/SHA1)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA = 0x0002,
            /// <summary>Secure Hash Algorithm (SHA256)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA256 = 0x0004,
            /// <summary>Secure Hash Algorithm (SHA384)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA384 = 0x0008,
            /// <summary>Secure Hash Algorithm (SHA512)</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            hashSHA512 = 0x0010,
            /// <summary>No hash</summary>
            None = 0x0000,
            /// <summary>MD5 hash</summary>
            Md5 = 0x0001,
            /// <summary>Secure Hash Algorithm (SHA/SHA1)</summary>
            Sha1 = 0x0002,
            /// <summary>Secure Hash Algorithm (SHA256)</summary>
            Sha256 = 0x0004,
            /// <summary>Secure Hash Algorithm (SHA384)</summary>
            Sha384 = 0x0008,
            /// <summary>Secure Hash Algorithm (SHA512)</summary>
            Sha512 = 0x0010
        }

        /// <summary>Secure connection status information</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct SecurityInfo
        {
            /// <summary>Byte length of this structure</summary>
            public UInt32 dwSize;
            /// <summary>Secure protocol</summary>
            public UInt32 dwProtocol;
            /// <summary>Cipher suite</summary>
            public UInt32 dwCipher;
            /// <summary>Cipher strength</summary>
            public UInt32 dwCipherStrength;
            /// <summary>Secure hash algorithm</summary>
            public UInt32 dwHash;
            /// <summary>Hash algorithm strength</summary>
            public UInt32 dwHashStrength;
            /// <summary>Secure key exchange algorithm</summary>
            public UInt32 dwKeyExchange;
            /// <summary>Certificate status</summary>
            public UInt32 dwCertStatus;
            /// <summary>Date that the certificate was issued</summary>
            public SystemTime stCertIssued;
            /// <summary>Date the certificate expires</summary>
            public SystemTime stCertExpires;
            /// <summary>Name of certificate authority that issued the certificate</summary>
            public IntPtr lpszCertIssuer;
            /// <summary>Common Name (CN) of certificate subject</summary>
            public IntPtr lpszCertSubject;
            /// <summary>Certificate fingerprint</summary>
            public IntPtr lpszFingerprint;
        };

        /// <summary>Secure certificate validation status</summary>
        public enum SecurityCertificate
        {
            /// <summary>No certificate information available</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateNone = 0,
            /// <summary>Server certificate is valid</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateValid = 1,
            /// <summary>Subject common name does not match</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateNoMatch = 2,
            /// <summary>Expiration date is invalid</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateExpired = 3,
            /// <summary>Certificate has been revoked</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateRevoked = 4,
            /// <summary>Certificate has been self-signed or authority is unknown</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateUntrusted = 5,
            /// <summary>Certificate could not be validated</summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            certificateInvalid = 6,
            /// <summary>No certificate information available</summary>
            None = 0,
            /// <summary>Server certificate is valid</summary>
            Valid = 1,
            /// <summary>Subject common name does not match</summary>
            NoMatch = 2,
            /// <summary>Expiration date is invalid</summary>
            Expired = 3,
            /// <summary>Certificate has been revoked</summary>
            Revoked = 4,
            /// <summary>Certificate has been self-signed or authority is unknown</summary>
            Untrusted = 5,
            /// <summary>Certificate could not be validated</summary>
            Invalid = 6
        }
        #endregion

        #region Structures
        /// <summary>Remote file status</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpFileStatus
        {
            /// <summary>File name</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szFileName;
            /// <summary>File owner</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileOwner;
            /// <summary>File group</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileGroup;
            /// <summary>Boolean value that indicates if this is a directory</summary>
            public Int32 bIsDirectory;
            /// <summary>Size of the file (in bytes)</summary>
            public UInt32 dwFileSize;
            /// <summary>File links</summary>
            public UInt32 dwFileLinks;
            /// <summary>File version</summary>
            public UInt32 dwFileVersion;
            /// <summary>File permissions</summary>
            public UInt32 dwFilePerms;
            /// <summary>File date/time</summary>
            public SystemTime stFileDate;
        };
        #endregion

        #region Structures
        /// <summary>Remote file status with 64-bit file size</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpFileStatusEx
        {
            /// <summary>File name</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
            public String szFileName;
            /// <summary>File owner</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileOwner;
            /// <summary>File group</summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
            public String szFileGroup;
            /// <summary>Boolean value that indicates if this is a directory</summary>
            public Int32 bIsDirectory;
            /// <summary>Size of the file (in bytes)</summary>
            public UInt64 uiFileSize;
            /// <summary>File links</summary>
            public UInt32 dwFileLinks;
            /// <summary>File version</summary>
            public UInt32 dwFileVersion;
            /// <summary>File permissions</summary>
            public UInt32 dwFilePerms;
            /// <summary>File attributes</summary>
            public UInt32 dwFileFlags;
            /// <summary>File date/time</summary>
            public SystemTime stFileDate;
        };
        #endregion

        #region Structures
        /// <summary>
        /// Holds the parts of an FTP URL as the native side lays them out. Three 4-byte values come
        /// before five pointers. In a 64-bit process, four bytes of padding follow nFileType so
        /// that lpszHostName is aligned at offset 16, giving 16 + 5 × 8 = 56 bytes. In a 32-bit
        /// process there is no padding, and the size is 12 + 5 × 4 = 32 bytes. CharSet.Unicode has
        /// no effect on IntPtr fields, so each pointer has to be converted by the code that reads
        /// it. The struct keeps no copy of the text, so a pointer is only usable while the memory
        /// it addresses stays allocated.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpUrl
        {
            /// <summary>
            /// Fields are declared in the native order. Moving or retyping any of them shifts every
            /// later offset, and the native side then reads the wrong values.
            /// </summary>
            public UInt32 nServiceType;
            /// <summary>
            /// The port is held as UInt32 although a TCP port never exceeds 65535. Casting to Int32
            /// or UInt16 for the .NET socket APIs loses nothing for values in that range.
            /// </summary>
            public UInt32 nServicePort;
            /// <summary>
            /// This is a raw number. Casting it to a C# enum does not check the range, and an
            /// out-of-range value becomes an enum value with no named member.
            /// </summary>
            public UInt32 nFileType;
            /// <summary>
            /// This pointer is read as text in line with the Unicode char set declared for the
            /// struct. Marshal.PtrToStringUni returns null for IntPtr.Zero, so an absent part
            /// becomes a null string rather than an empty one. Callers comparing against an empty
            /// string must also test for null.
            /// </summary>
            public IntPtr lpszHostName;
            public IntPtr lpszPathName;
            public IntPtr lpszFileName;
            /// <summary>
            /// The credential pointers follow the same rule as the other text pointers. Converting
            /// one with Marshal.PtrToStringUni produces a managed string copy. That copy is
            /// immutable and stays in memory until it is collected, whatever happens to the native
            /// buffer.
            /// </summary>
            public IntPtr lpszUserName;
            public IntPtr lpszPassword;
        };

        /// <summary>FTP Client quota information</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct FtpClientQuota
        {
            /// <summary>Number of files on the server</summary>
            public UInt32 dwFileCount;
            /// <summary>Maximum number of files the user may have</summary>
            public UInt32 dwFileLimit;
            /// <summary>Disk space used by the user</summary>
            public UInt32 dwDiskUsage;
            /// <summary>Maximum disk space the user may have</summary>
            public UInt32 dwDiskLimit;
        };
        #endregion

        #region Delegates
        /// <summary>Callback function for FTP event notification</summary>
        private delegate void FtpEventDelegate(IntPtr hClient, UInt32 nEventId, UInt32 dwError, IntPtr dwParam);

        /// <summary>Callback function for HTTP event notification</summary>
        private delegate void HttpEventDelegate(IntPtr hClient, UInt32 nEventId, UInt32 dwError, IntPtr dwParam);
        #endregion

        #region Event Handlers

        /// <summary>
        /// Delegate to define OnCommand handler
        /// </summary>
        public delegate void OnCommandEventHandler(object sender, CommandEventArgs e);
 
        /// <summary>
        /// Delegate to define OnError event handler
        /// </summary>
        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

        /// <summary>
        /// Delegate to define OnGetFile event handler
        /// </summary>
        public delegate void OnGetFileEventHandler(object sender, GetFileEventArgs e);

        /// <summary>
        /// Delegate to define OnProgress event handler
        /// </summary>
        public delegate void OnProgressEventHandler(object sender, ProgressEventArgs e);


        /// <summary>
        /// Delegate to define OnPutFile event handler
        /// </summary>
        public delegate void OnPutFileEventHandler(object sender, PutFileEventArgs e);

        /// <summary>
        /// Delegate to define OnTaskBegin event handler
        /// </summary>
        public delegate void OnTaskBeginEventHandler(object sender, TaskBeginEventArgs e);

        /// <summary>
        /// Delegate to define OnTaskEnd event handler
        /// </summary>
        public delegate void OnTaskEndEventHandler(object sender, TaskEndEventArgs e);

        /// <summary>
        /// Delegate to define OnTaskRun event handler
        /// </summary>
        public delegate void OnTaskRunEventHandler(object sender, TaskRunEventArgs e);

        #endregion

        /// <summary>HTTP Url information</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct HttpUrl
        {
            /// <summary>
            /// Holds the parts of an HTTP URL as the native side lays them out. Two 4-byte values
            /// come before five pointers, so on 64-bit the first pointer is already 8-byte aligned
            /// at offset 8 and no padding is needed. That gives 8 + 5 × 8 = 48 bytes on 64-bit and
            /// 8 + 5 × 4 = 28 bytes on 32-bit. FtpUrl has an extra nFileType and so a different
            /// size and different pointer offsets. The two structs cannot stand in for each other
            /// even though most field names match.
            /// </summary>
            public UInt32 nServiceType;
            /// <summary>
            /// The port is held as UInt32 for the native layout, although only values up to 65535
            /// are usable as a TCP port.
            /// </summary>
            public UInt32 nServicePort;
            /// <summary>
            /// The pointer fields start at offset 8 here, against offset 16 in FtpUrl on 64-bit.
            /// Code that reads either struct by raw offset instead of through
            /// Marshal.PtrToStructure must use the offsets of the right one.
            /// </summary>
            public IntPtr lpszHostName;
            public IntPtr lpszResource;
            public IntPtr lpszParameters;
            /// <summary>
            /// As with FtpUrl, converting these pointers yields managed string copies that outlive
            /// the native buffer and cannot be cleared in place.
            /// </summary>
            public IntPtr lpszUserName;
            public IntPtr lpszPassword;
        };

        /// <summary>HTTP Version codes</summary>
        public enum HttpVersion
        {
            /// <summary>Version 0.9</summary>
            Version09 = 0x00000009,
            /// <summary>Version 1.0</summary>
            Version10 = 0x00010000,
            /// <summary>Version 1.1</summary>
            Version11 = 0x00010001,
            /// <summary>Version 2.0</summary>
            Version20 = 0x00020000,
            /// <summary>Version 3.0</summary>
            Version30 = 0x00030000,
        };

        /// <summary>HTTP form properties</summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct HttpFormProperties
        {
            /// <summary>
            /// The form method and form type are raw UInt32 values with no enum applied. Any
            /// conversion to a named value has to check the range itself.
            /// </summary>
            private UInt32 nFormMethod;
            private UInt32 nFormType;
            [MarshalAs(UnmanagedType.LPWStr)]
            private StringBuilder lpszFormAction;
            /// <summary>
            /// The reserved slots keep the native size and the offsets of anything placed after
            /// them. They default to zero, and removing them would shrink the struct the native
            /// side expects.
            /// </summary>
            private UInt32 dwReserved1;
            private UInt32 dwReserved2;
        };

        /// <summary>HTTP transfer status information</summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HttpTransferStatus
        {
            /// <summary>Total number of bytes to be transferred</summary>
            public UInt32 dwBytesTotal;
            /// <summary>Current number of bytes transferred</summary>
            public UInt32 dwBytesCopied;
            /// <summary>Average number of bytes transferred per second</summary>
            public UInt32 dwBytesPerSecond;
            /// <summary>Number of seconds elapsed since transfer started</summary>
            public UInt32 dwTimeElapsed;
            /// <summary>Estimated number of seconds until transfer completed</summary>
            public UInt32 dwTimeEstimated;
        };

        /// <summary>
        /// Carries the same counters as HttpTransferStatus, with the two byte counts widened to
        /// UInt64. A transfer past 4,294,967,295 bytes (the UInt32 limit) is then reported without
        /// wrapping. For example, a 5 GiB body is 5,368,709,120 bytes, which only fits here. The
        /// fields follow the native order: two 8-byte counts and three 4-byte values make 28 bytes
        /// of data. Sequential layout rounds the struct up to a multiple of its 8-byte alignment,
        /// so Marshal.SizeOf reports 32. Unlike FtpTransferStatusEx, there is no explicit reserved
        /// field, so the last four bytes are padding. Adding one more 4-byte field keeps the size
        /// at 32, but anything larger grows it to 40. No CharSet is declared because the struct
        /// holds no text. When a percentage is derived from these counts, a total of zero has to be
        /// handled first, since integer division by zero throws. For example, 1,073,741,824 copied
        /// of 4,294,967,296 total gives 25. A count above Int64.MaxValue turns negative under an
        /// unchecked cast to Int64.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HttpTransferStatusEx
        {
            /// <summary>Total number of bytes to be transferred</summary>
            public UInt64 uiBytesTotal;
            /// <summary>Current number of bytes transferred</summary>
            public UInt64 uiBytesCopied;
            /// <summary>Average number of bytes transferred per second</summary>
            public UInt32 dwBytesPerSecond;
            /// <summary>Number of seconds elapsed since transfer started</summary>
            public UInt32 dwTimeElapsed;
            /// <summary>Estimated number of seconds until transfer completed</summary>
            public UInt32 dwTimeEstimated;
        };
    }
    #endregion
}
