/*
 * Defines the error codes of InternetDialer as a nested int enumeration. The named values fall
 * into numeric groups: zero for no error, a sparse set from 10004 to 10060, an unbroken run from
 * 10600 to 10805, and a small group from 12001 to 12201. After these come alias members spelled
 * with an error prefix. Each alias is set to a primary member, so the alias and the primary are
 * one value under two names. The aliases carry Obsolete and EditorBrowsable(Never), so code that
 * names them still compiles but gets a warning, and editors hide them from completion.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ValnoVan
{
    public partial class InternetDialer : IDisposable
    {
        #region Enumerations

        /// <summary>
        /// Nested inside InternetDialer, so code outside the class writes InternetDialer.ErrorCode.
        /// No underlying type is given, so it is int, which holds every value here easily. Each
        /// member below sets its value explicitly, so moving lines changes no value. A member added
        /// without an initializer takes the previous member's value plus one: placed right after
        /// Pending it would get 10601 and silently share a value with InvalidPortHandle.
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// Zero is also default(ErrorCode), so an enum field or array slot that was never
            /// assigned reads as None. A failure test written as code != ErrorCode.None therefore
            /// treats such an unset value as success.
            /// </summary>
            None                            =     0,
            /// <summary>
            /// The values before Pending are sparse: 10004, 10006, 10007, 10020 and 10060. An int
            /// in a gap, such as 10005, still casts to ErrorCode without error, but it matches no
            /// name, Enum.IsDefined returns false for it, and ToString prints the bare number.
            /// </summary>
            OperationCanceled               = 10004,
            /// <summary>
            /// InvalidDevice (10006) and TooManyParameters (10007) are the only adjacent pair in
            /// this sparse group, so a range test from 10006 to 10007 selects exactly these two.
            /// </summary>
            InvalidDevice                   = 10006,
            TooManyParameters               = 10007,
            /// <summary>
            /// DeviceNotFound (10020) is separate from DeviceDoesNotExist (10608),
            /// DevicenameNotFound (10659) and ConnectingDeviceNotFound (10797). These device-named
            /// values share no range, so a check for a missing device has to list each value it
            /// wants.
            /// </summary>
            DeviceNotFound                  = 10020,
            /// <summary>
            /// OperationTimeout (10060) is one of several timeout-named values, alongside
            /// RequestTimeout (10638), PppTimeout (10718), SmmTimeout (10748) and OakleyTimedOut
            /// (10792). A comparison against only one of them leaves the others unmatched.
            /// </summary>
            OperationTimeout                = 10060,
            /// <summary>
            /// Pending starts an unbroken run: every member from here through InvalidMSCHAPV2Config
            /// is exactly one above the member before it. A member's value is therefore 10600 plus
            /// its position after Pending; for example, LineBusy is 76 places on and equals 10676.
            /// </summary>
            Pending                         = 10600,
            /// <summary>
            /// Because the run has no gaps, code &gt;= ErrorCode.Pending &amp;&amp; code &lt;=
            /// ErrorCode.InvalidMSCHAPV2Config selects exactly the 206 values from 10600 to 10805.
            /// The test excludes None, the sparse group and the 12000 group.
            /// </summary>
            InvalidPortHandle               = 10601,
            /// <summary>
            /// PortAlreadyOpen (10602), PortNotConnected (10606), PortNotFound (10615), PortNotOpen
            /// (10618), PortDisconnected (10619) and PortNotAvailable (10633) are interleaved with
            /// other codes, so no single numeric range picks out the port-related values.
            /// </summary>
            PortAlreadyOpen                 = 10602,
            /// <summary>
            /// BufferTooSmall is 10603, three after Pending. Casting the int 10603 gives this
            /// member, and casting the member to int gives 10603 again, so values round-trip
            /// through int unchanged.
            /// </summary>
            BufferTooSmall                  = 10603,
            WrongInfoSpecified              = 10604,
            CannotSetPortInfo               = 10605,
            PortNotConnected                = 10606,
            EventInvalid                    = 10607,
            DeviceDoesNotExist              = 10608,
            DevicetypeDoesNotExist          = 10609,
            BufferInvalid                   = 10610,
            RouteNotAvailable               = 10611,
            RouteNotAllocated               = 10612,
            InvalidCompressionSpecified     = 10613,
            OutOfBuffers                    = 10614,
            PortNotFound                    = 10615,
            /// <summary>
            /// AsyncRequestPending (10616) and Pending (10600) are different values, so a
            /// comparison with Pending alone does not match AsyncRequestPending.
            /// </summary>
            AsyncRequestPending             = 10616,
            AlreadyDisconnecting            = 10617,
            PortNotOpen                     = 10618,
            PortDisconnected                = 10619,
            NoEndpoints                     = 10620,
            /// <summary>
            /// The five phonebook values, CannotOpenPhonebook through CorruptPhonebook, run from
            /// 10621 to 10625 with no other member between them, so a single range test covers
            /// exactly that set.
            /// </summary>
            CannotOpenPhonebook             = 10621,
            CannotLoadPhonebook             = 10622,
            CannotFindPhonebookEntry        = 10623,
            CannotWritePhonebook            = 10624,
            CorruptPhonebook                = 10625,
            CannotLoadString                = 10626,
            KeyNotFound                     = 10627,
            /// <summary>
            /// Disconnection (10628) and RemoteDisconnection (10629) are separated from
            /// UserDisconnection (10631) by HardwareFailure (10630), so a range from 10628 to 10631
            /// also catches the hardware value. PortDisconnected (10619) and AlreadyDisconnecting
            /// (10617) lie outside that range.
            /// </summary>
            Disconnection                   = 10628,
            RemoteDisconnection             = 10629,
            HardwareFailure                 = 10630,
            UserDisconnection               = 10631,
            InvalidSize                     = 10632,
            PortNotAvailable                = 10633,
            CannotProjectClient             = 10634,
            /// <summary>
            /// Unknown is 10635, in the middle of the run, not zero and not the highest value.
            /// Casting an unrecognised int does not turn it into Unknown; the raw number is kept,
            /// so any mapping to Unknown has to be written out.
            /// </summary>
            Unknown                         = 10635,
            WrongDeviceAttached             = 10636,
            BadString                       = 10637,
            RequestTimeout                  = 10638,
            CannotGetLana                   = 10639,
            /// <summary>
            /// CannotGetLana (10639) and NetBIOSError (10640) are adjacent, but
            /// ServerOutOfResources (10641) sits between NetBIOSError and NameExistsOnNet (10642),
            /// so the network-named values do not form a clean span.
            /// </summary>
            NetBIOSError                    = 10640,
            ServerOutOfResources            = 10641,
            NameExistsOnNet                 = 10642,
            ServerGeneralNetFailure         = 10643,
            MsgAliasNotAdded                = 10644,
            /// <summary>
            /// AuthInternal (10645) starts a block of account and logon values that ends at
            /// NoDialInPermission (10649). AuthenticationFailure (10691), InvalidAuthState (10705),
            /// AcctExpired (10708) and ChangingPassword (10709) sit elsewhere in the run.
            /// </summary>
            AuthInternal                    = 10645,
            RestrictedLogonHours            = 10646,
            AcctDisabled                    = 10647,
            PasswdExpired                   = 10648,
            NoDialInPermission              = 10649,
            ServerNotResponding             = 10650,
            FromDevice                      = 10651,
            UnrecognizedResponse            = 10652,
            /// <summary>
            /// MacroNotFound through DefaultOffMacroNotFound cover 10653 to 10656. NotBinaryMacro,
            /// at 10693, shares the word macro but not the range.
            /// </summary>
            MacroNotFound                   = 10653,
            MacroNotDefined                 = 10654,
            MessageMacroNotFound            = 10655,
            DefaultOffMacroNotFound         = 10656,
            FileCouldNotBeOpened            = 10657,
            DevicenameTooLong               = 10658,
            DevicenameNotFound              = 10659,
            NoResponses                     = 10660,
            NoCommandFound                  = 10661,
            WrongKeySpecified               = 10662,
            UnknownDeviceType               = 10663,
            AllocatingMemory                = 10664,
            PortNotConfigured               = 10665,
            DeviceNotReady                  = 10666,
            /// <summary>
            /// The ini-file values are split across the run. ReadingIniFile (10667),
            /// BadUsageInIniFile (10669) and the Reading group from 10670 to 10675 come before the
            /// dial results. The Writing group from 10682 to 10688, ReadingDefaultOff (10689),
            /// EmptyIniFile (10690) and WritingInitBps (10706) come after them.
            /// </summary>
            ReadingIniFile                  = 10667,
            NoConnection                    = 10668,
            BadUsageInIniFile               = 10669,
            ReadingSectionname              = 10670,
            ReadingDeviceType               = 10671,
            ReadingDeviceName               = 10672,
            ReadingUsage                    = 10673,
            ReadingMaxConnectBps            = 10674,
            ReadingMaxCarrierBps            = 10675,
            /// <summary>
            /// LineBusy through NoDialtone are the five consecutive values 10676 to 10680, with
            /// VoiceAnswer, NoAnswer and NoCarrier between them. code &gt;= LineBusy &amp;&amp;
            /// code &lt;= NoDialtone matches all five and nothing more.
            /// </summary>
            LineBusy                        = 10676,
            VoiceAnswer                     = 10677,
            NoAnswer                        = 10678,
            NoCarrier                       = 10679,
            NoDialtone                      = 10680,
            /// <summary>
            /// InCommand (10681) comes directly after NoDialtone, so widening that range by one
            /// would pull it in as well.
            /// </summary>
            InCommand                       = 10681,
            WritingSectionname              = 10682,
            WritingDeviceType               = 10683,
            WritingDeviceName               = 10684,
            WritingMaxConnectBps            = 10685,
            WritingMaxCarrierBps            = 10686,
            WritingUsage                    = 10687,
            WritingDefaultOff               = 10688,
            ReadingDefaultOff               = 10689,
            EmptyIniFile                    = 10690,
            /// <summary>
            /// AuthenticationFailure is 10691, between EmptyIniFile (10690) and PortOrDevice
            /// (10692). Neighbouring values here give no grouping by meaning.
            /// </summary>
            AuthenticationFailure           = 10691,
            PortOrDevice                    = 10692,
            NotBinaryMacro                  = 10693,
            DcbNotFound                     = 10694,
            /// <summary>
            /// StateMachinesNotStarted (10695) and StateMachinesAlreadyStarted (10696) are adjacent
            /// values with opposite meanings, so a range check ending at 10696 instead of 10695
            /// would fold one into the other.
            /// </summary>
            StateMachinesNotStarted         = 10695,
            StateMachinesAlreadyStarted     = 10696,
            PartialResponseLooping          = 10697,
            UnknownResponseKey              = 10698,
            /// <summary>
            /// RecvBufFull is 10699 and CmdTooLong is 10700. The run crosses 10700 with no gap, so
            /// the hundreds digit gives no grouping.
            /// </summary>
            RecvBufFull                     = 10699,
            CmdTooLong                      = 10700,
            UnsupportedBps                  = 10701,
            UnexpectedResponse              = 10702,
            InteractiveMode                 = 10703,
            BadCallbackNumber               = 10704,
            InvalidAuthState                = 10705,
            WritingInitBps                  = 10706,
            X25Diagnostic                   = 10707,
            AcctExpired                     = 10708,
            ChangingPassword                = 10709,
            Overrun                         = 10710,
            RasmanCannotInitialize          = 10711,
            BiplexPortNotAvailable          = 10712,
            /// <summary>
            /// NoActiveIsdnLines (10713) and NoIsdnChannelsAvailable (10714) are the two ISDN-named
            /// values and sit next to each other.
            /// </summary>
            NoActiveIsdnLines               = 10713,
            NoIsdnChannelsAvailable         = 10714,
            TooManyLineErrors               = 10715,
            IpConfiguration                 = 10716,
            NoIpAddresses                   = 10717,
            /// <summary>
            /// The Ppp-prefixed values are not one range. PppTimeout to PppInvalidPacket is 10718
            /// to 10722; then PhoneNumberTooLong and other members intervene before
            /// PppNotConverging to PppNoAddressAssigned at 10732 to 10738. A numeric range test and
            /// a name-prefix test therefore select different sets.
            /// </summary>
            PppTimeout                      = 10718,
            PppRemoteTerminated             = 10719,
            PppNoProtocolsConfigured        = 10720,
            PppNoResponse                   = 10721,
            PppInvalidPacket                = 10722,
            PhoneNumberTooLong              = 10723,
            /// <summary>
            /// IpxcpNoDialoutConfigured, IpxcpNoDialinConfigured and IpxcpDialoutAlreadyActive are
            /// 10724 to 10726, while IpxcpNetNumberConflict lies apart at 10744.
            /// </summary>
            IpxcpNoDialoutConfigured        = 10724,
            IpxcpNoDialinConfigured         = 10725,
            IpxcpDialoutAlreadyActive       = 10726,
            AccessingTcpcfgDll              = 10727,
            NoIpRasAdapter                  = 10728,
            SlipRequiresIp                  = 10729,
            /// <summary>
            /// ProjectionNotComplete (10730) and CannotProjectClient (10634) are far apart, so the
            /// projection-named values need separate comparisons.
            /// </summary>
            ProjectionNotComplete           = 10730,
            ProtocolNotConfigured           = 10731,
            PppNotConverging                = 10732,
            PppCpRejected                   = 10733,
            PppLcpTerminated                = 10734,
            PppRequiredAddressRejected      = 10735,
            PppNcpTerminated                = 10736,
            PppLoopbackDetected             = 10737,
            PppNoAddressAssigned            = 10738,
            CannotUseLogonCredentials       = 10739,
            TapiConfiguration               = 10740,
            /// <summary>
            /// NoLocalEncryption, NoRemoteEncryption and RemoteRequiresEncryption are 10741 to
            /// 10743. FailedToEncrypt (10768) and CertForEncryptionNotFound (10781) fall outside
            /// that span.
            /// </summary>
            NoLocalEncryption               = 10741,
            NoRemoteEncryption              = 10742,
            RemoteRequiresEncryption        = 10743,
            IpxcpNetNumberConflict          = 10744,
            /// <summary>
            /// InvalidSMM (10745) and SMMUninitialized (10746) keep upper-case SMM, while
            /// SmmTimeout (10748) uses mixed case. Enum.Parse without ignoreCase must be given each
            /// name exactly as spelled here.
            /// </summary>
            InvalidSMM                      = 10745,
            SMMUninitialized                = 10746,
            NoMacForPort                    = 10747,
            SmmTimeout                      = 10748,
            BadPhoneNumber                  = 10749,
            /// <summary>
            /// WrongModule is 10750, which is 150 places after Pending, in line with the rule that
            /// a member's value is 10600 plus its offset in the run.
            /// </summary>
            WrongModule                     = 10750,
            InvalidCallbackNumber           = 10751,
            ScriptSyntax                    = 10752,
            HangupFailed                    = 10753,
            BundleNotFound                  = 10754,
            CannotDoCustomdial              = 10755,
            /// <summary>
            /// DialAlreadyInProgress (10756) differs from AlreadyDisconnecting (10617) and
            /// PortAlreadyOpen (10602); each already-named state has its own value.
            /// </summary>
            DialAlreadyInProgress           = 10756,
            RasAutoCannotInitialize         = 10757,
            /// <summary>
            /// The sharing values are not contiguous. ConnectionAlreadyShared to
            /// CannotShareConnection span 10758 to 10763. NoSmartCardReader (10764) and
            /// NoCertificate (10766) break in around SharingAddressExists (10765) and
            /// SharingMultipleAddresses (10767), and SharingRrasConflict, SharingNoPrivateLan and
            /// SharingHostAddressConflict come later.
            /// </summary>
            ConnectionAlreadyShared         = 10758,
            SharingChangeFailed             = 10759,
            SharingRouterInstall            = 10760,
            ShareConnectionFailed           = 10761,
            SharingPrivateInstall           = 10762,
            CannotShareConnection           = 10763,
            NoSmartCardReader               = 10764,
            SharingAddressExists            = 10765,
            NoCertificate                   = 10766,
            SharingMultipleAddresses        = 10767,
            FailedToEncrypt                 = 10768,
            BadAddressSpecified             = 10769,
            /// <summary>
            /// ConnectionReject through OutOfOrder are the eight values 10770 to 10777 with nothing
            /// else between them, so one range test covers them.
            /// </summary>
            ConnectionReject                = 10770,
            Congestion                      = 10771,
            Incompatible                    = 10772,
            NumberChanged                   = 10773,
            TempFailure                     = 10774,
            Blocked                         = 10775,
            DoNotDisturb                    = 10776,
            OutOfOrder                      = 10777,
            UnableToAuthenticateServer      = 10778,
            /// <summary>
            /// SmartCardRequired (10779) and ReadSCard (10802) are apart, and NoSmartCardReader
            /// comes earlier still at 10764.
            /// </summary>
            SmartCardRequired               = 10779,
            InvalidFunctionForEntry         = 10780,
            CertForEncryptionNotFound       = 10781,
            SharingRrasConflict             = 10782,
            SharingNoPrivateLan             = 10783,
            NoDiffUserAtLogon               = 10784,
            NoRegCertAtLogon                = 10785,
            /// <summary>
            /// The Oakley values form one block: OakleyNoCert at 10786 through OakleyError at
            /// 10793, eight values with no other member among them.
            /// </summary>
            OakleyNoCert                    = 10786,
            OakleyAuthFail                  = 10787,
            OakleyAttribFail                = 10788,
            OakleyGeneralProcessing         = 10789,
            OakleyNoPeerCert                = 10790,
            OakleyNoPolicy                  = 10791,
            OakleyTimedOut                  = 10792,
            OakleyError                     = 10793,
            UnknownFramedProtocol           = 10794,
            WrongTunnelType                 = 10795,
            UnknownServiceType              = 10796,
            ConnectingDeviceNotFound        = 10797,
            /// <summary>
            /// NoEaptlsCertificate (10798) is one of several certificate values with no shared
            /// range, alongside NoCertificate (10766), CertForEncryptionNotFound (10781),
            /// OakleyNoCert (10786), OakleyNoPeerCert (10790) and ValidatingServerCert (10801).
            /// </summary>
            NoEaptlsCertificate             = 10798,
            SharingHostAddressConflict      = 10799,
            /// <summary>
            /// AutomaticVpnFailed is 10800, exactly 200 after Pending.
            /// </summary>
            AutomaticVpnFailed              = 10800,
            ValidatingServerCert            = 10801,
            ReadSCard                       = 10802,
            /// <summary>
            /// InvalidPEAPCookieConfig and InvalidPEAPCookieUser are 10803 and 10804, just before
            /// the last value of the run.
            /// </summary>
            InvalidPEAPCookieConfig         = 10803,
            InvalidPEAPCookieUser           = 10804,
            /// <summary>
            /// InvalidMSCHAPV2Config closes the run at 10805, which is 205 past Pending. The next
            /// member jumps to 12001, so values from 10806 to 12000 have no name.
            /// </summary>
            InvalidMSCHAPV2Config           = 10805,
            /// <summary>
            /// InvalidLicense, ProductNotLicensed and NotImplemented are 12001 to 12003, a separate
            /// group well above the run, so range checks written for 10600 to 10805 never include
            /// them.
            /// </summary>
            InvalidLicense                  = 12001,
            ProductNotLicensed              = 12002,
            NotImplemented                  = 12003,
            /// <summary>
            /// OperationNotSupported stands alone at 12201, the highest value here, and no name
            /// covers 12004 to 12200. It is the last primary member; the aliases below reuse the
            /// values above rather than adding new ones.
            /// </summary>
            OperationNotSupported           = 12201,

            // The following error codes are deprecated and should no longer be used. They
            // may be removed in a future update to the library.
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNone                       = ErrorCode.None,
            /// <summary>
            /// Each alias takes its value from the primary member it names, not from a literal, so
            /// the pair cannot drift. If OperationCanceled were renumbered, errorOperationCanceled
            /// would move with it. Both are 10004 now, so ErrorCode.errorOperationCanceled ==
            /// ErrorCode.OperationCanceled is true.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationCanceled          = ErrorCode.OperationCanceled,
            /// <summary>
            /// Obsolete is applied without an error flag, so code that refers to an alias compiles
            /// with a warning rather than failing. The value it reads is still the primary's, here
            /// 10006.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidDevice              = ErrorCode.InvalidDevice,
            /// <summary>
            /// EditorBrowsable(Never) hides the alias from completion lists in editors that honour
            /// it, mainly for code using the compiled library. The member can still be typed by
            /// name and used.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyParameters          = ErrorCode.TooManyParameters,
            /// <summary>
            /// Because alias and primary share a value, a switch cannot list both as separate
            /// cases. case ErrorCode.DeviceNotFound and case ErrorCode.errorDeviceNotFound together
            /// form a duplicate case label, since both are 10020.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDeviceNotFound             = ErrorCode.DeviceNotFound,
            /// <summary>
            /// Shared values also collide as keys: adding ErrorCode.OperationTimeout and then
            /// ErrorCode.errorOperationTimeout to the same Dictionary throws, because both are the
            /// key 10060.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationTimeout           = ErrorCode.OperationTimeout,
            /// <summary>
            /// ToString and Enum.GetName on a value with two names may return either name, because
            /// .NET does not promise which one it picks. Pending (10600) can print as errorPending,
            /// so text output should not be compared by name.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPending                    = ErrorCode.Pending,
            /// <summary>
            /// Enum.Parse and Enum.TryParse accept alias names as well as primary ones, so the
            /// string errorInvalidPortHandle parses to 10601, equal to InvalidPortHandle.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPortHandle          = ErrorCode.InvalidPortHandle,
            /// <summary>
            /// Enum.GetNames lists aliases beside primaries, and Enum.GetValues returns a shared
            /// value once per name. Code that iterates values to build a list or count codes sees
            /// 10602 twice, once for PortAlreadyOpen and once for errorPortAlreadyOpen.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortAlreadyOpen            = ErrorCode.PortAlreadyOpen,
            /// <summary>
            /// Enum.IsDefined is true for 10603 whether it arrived through BufferTooSmall or
            /// errorBufferTooSmall, because the test is on the value and the alias adds no new
            /// value.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferTooSmall             = ErrorCode.BufferTooSmall,
            /// <summary>
            /// errorWrongInfoSpecified equals WrongInfoSpecified at 10604. An alias keeps its
            /// primary's position in the numeric run, not a position of its own among the aliases.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWrongInfoSpecified         = ErrorCode.WrongInfoSpecified,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotSetPortInfo          = ErrorCode.CannotSetPortInfo,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortNotConnected           = ErrorCode.PortNotConnected,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorEventInvalid               = ErrorCode.EventInvalid,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDeviceDoesNotExist         = ErrorCode.DeviceDoesNotExist,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDevicetypeDoesNotExist     = ErrorCode.DevicetypeDoesNotExist,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferInvalid              = ErrorCode.BufferInvalid,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRouteNotAvailable          = ErrorCode.RouteNotAvailable,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRouteNotAllocated          = ErrorCode.RouteNotAllocated,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCompressionSpecified = ErrorCode.InvalidCompressionSpecified,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfBuffers               = ErrorCode.OutOfBuffers,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortNotFound               = ErrorCode.PortNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAsyncRequestPending        = ErrorCode.AsyncRequestPending,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyDisconnecting       = ErrorCode.AlreadyDisconnecting,
            /// <summary>
            /// Code that passes an alias such as errorPortNotOpen into a method taking ErrorCode
            /// passes 10618, so a receiver comparing with PortNotOpen sees a match. Nothing in the
            /// value records which name was used.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortNotOpen                = ErrorCode.PortNotOpen,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortDisconnected           = ErrorCode.PortDisconnected,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoEndpoints                = ErrorCode.NoEndpoints,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotOpenPhonebook        = ErrorCode.CannotOpenPhonebook,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotLoadPhonebook        = ErrorCode.CannotLoadPhonebook,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotFindPhonebookEntry   = ErrorCode.CannotFindPhonebookEntry,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotWritePhonebook       = ErrorCode.CannotWritePhonebook,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCorruptPhonebook           = ErrorCode.CorruptPhonebook,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotLoadString           = ErrorCode.CannotLoadString,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorKeyNotFound                = ErrorCode.KeyNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDisconnection              = ErrorCode.Disconnection,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteDisconnection        = ErrorCode.RemoteDisconnection,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorHardwareFailure            = ErrorCode.HardwareFailure,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUserDisconnection          = ErrorCode.UserDisconnection,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSize                = ErrorCode.InvalidSize,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortNotAvailable           = ErrorCode.PortNotAvailable,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotProjectClient        = ErrorCode.CannotProjectClient,
            /// <summary>
            /// errorUnknown is 10635 like Unknown, not zero, so it is not the default value either;
            /// default(ErrorCode) is still None.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknown                    = ErrorCode.Unknown,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWrongDeviceAttached        = ErrorCode.WrongDeviceAttached,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBadString                  = ErrorCode.BadString,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRequestTimeout             = ErrorCode.RequestTimeout,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotGetLana              = ErrorCode.CannotGetLana,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNetBIOSError               = ErrorCode.NetBIOSError,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorServerOutOfResources       = ErrorCode.ServerOutOfResources,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNameExistsOnNet            = ErrorCode.NameExistsOnNet,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorServerGeneralNetFailure    = ErrorCode.ServerGeneralNetFailure,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorMsgAliasNotAdded           = ErrorCode.MsgAliasNotAdded,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthInternal               = ErrorCode.AuthInternal,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRestrictedLogonHours       = ErrorCode.RestrictedLogonHours,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAcctDisabled               = ErrorCode.AcctDisabled,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPasswdExpired              = ErrorCode.PasswdExpired,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoDialInPermission         = ErrorCode.NoDialInPermission,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorServerNotResponding        = ErrorCode.ServerNotResponding,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorFromDevice                 = ErrorCode.FromDevice,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnrecognizedResponse       = ErrorCode.UnrecognizedResponse,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorMacroNotFound              = ErrorCode.MacroNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorMacroNotDefined            = ErrorCode.MacroNotDefined,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorMessageMacroNotFound       = ErrorCode.MessageMacroNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDefaultOffMacroNotFound    = ErrorCode.DefaultOffMacroNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorFileCouldNotBeOpened       = ErrorCode.FileCouldNotBeOpened,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDevicenameTooLong          = ErrorCode.DevicenameTooLong,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDevicenameNotFound         = ErrorCode.DevicenameNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoResponses                = ErrorCode.NoResponses,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoCommandFound             = ErrorCode.NoCommandFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWrongKeySpecified          = ErrorCode.WrongKeySpecified,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownDeviceType          = ErrorCode.UnknownDeviceType,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAllocatingMemory           = ErrorCode.AllocatingMemory,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortNotConfigured          = ErrorCode.PortNotConfigured,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDeviceNotReady             = ErrorCode.DeviceNotReady,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingIniFile             = ErrorCode.ReadingIniFile,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoConnection               = ErrorCode.NoConnection,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBadUsageInIniFile          = ErrorCode.BadUsageInIniFile,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingSectionname         = ErrorCode.ReadingSectionname,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingDeviceType          = ErrorCode.ReadingDeviceType,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingDeviceName          = ErrorCode.ReadingDeviceName,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingUsage               = ErrorCode.ReadingUsage,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingMaxConnectBps       = ErrorCode.ReadingMaxConnectBps,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingMaxCarrierBps       = ErrorCode.ReadingMaxCarrierBps,
            /// <summary>
            /// errorLineBusy is 10676 like LineBusy, so the range test from LineBusy to NoDialtone
            /// matches it too. An alias falls inside whatever range its primary falls in.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorLineBusy                   = ErrorCode.LineBusy,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorVoiceAnswer                = ErrorCode.VoiceAnswer,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoAnswer                   = ErrorCode.NoAnswer,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoCarrier                  = ErrorCode.NoCarrier,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoDialtone                 = ErrorCode.NoDialtone,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInCommand                  = ErrorCode.InCommand,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingSectionname         = ErrorCode.WritingSectionname,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingDeviceType          = ErrorCode.WritingDeviceType,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingDeviceName          = ErrorCode.WritingDeviceName,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingMaxConnectBps       = ErrorCode.WritingMaxConnectBps,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingMaxCarrierBps       = ErrorCode.WritingMaxCarrierBps,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingUsage               = ErrorCode.WritingUsage,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingDefaultOff          = ErrorCode.WritingDefaultOff,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadingDefaultOff          = ErrorCode.ReadingDefaultOff,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorEmptyIniFile               = ErrorCode.EmptyIniFile,
            /// <summary>
            /// Removing an alias such as errorAuthenticationFailure removes only a name: stored or
            /// transmitted 10691 values still cast back to AuthenticationFailure.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationFailure      = ErrorCode.AuthenticationFailure,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPortOrDevice               = ErrorCode.PortOrDevice,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNotBinaryMacro             = ErrorCode.NotBinaryMacro,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDcbNotFound                = ErrorCode.DcbNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorStateMachinesNotStarted    = ErrorCode.StateMachinesNotStarted,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorStateMachinesAlreadyStarted = ErrorCode.StateMachinesAlreadyStarted,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPartialResponseLooping     = ErrorCode.PartialResponseLooping,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownResponseKey         = ErrorCode.UnknownResponseKey,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRecvBufFull                = ErrorCode.RecvBufFull,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCmdTooLong                 = ErrorCode.CmdTooLong,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnsupportedBps             = ErrorCode.UnsupportedBps,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnexpectedResponse         = ErrorCode.UnexpectedResponse,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInteractiveMode            = ErrorCode.InteractiveMode,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBadCallbackNumber          = ErrorCode.BadCallbackNumber,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAuthState           = ErrorCode.InvalidAuthState,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWritingInitBps             = ErrorCode.WritingInitBps,
            /// <summary>
            /// Like the other aliases, errorX25Diagnostic and X25Diagnostic are the same value,
            /// 10707, so storing either one and comparing against the other gives equality.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorX25Diagnostic              = ErrorCode.X25Diagnostic,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAcctExpired                = ErrorCode.AcctExpired,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorChangingPassword           = ErrorCode.ChangingPassword,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOverrun                    = ErrorCode.Overrun,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRasmanCannotInitialize     = ErrorCode.RasmanCannotInitialize,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBiplexPortNotAvailable     = ErrorCode.BiplexPortNotAvailable,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoActiveIsdnLines          = ErrorCode.NoActiveIsdnLines,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoIsdnChannelsAvailable    = ErrorCode.NoIsdnChannelsAvailable,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyLineErrors          = ErrorCode.TooManyLineErrors,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorIpConfiguration            = ErrorCode.IpConfiguration,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoIpAddresses              = ErrorCode.NoIpAddresses,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppTimeout                 = ErrorCode.PppTimeout,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppRemoteTerminated        = ErrorCode.PppRemoteTerminated,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppNoProtocolsConfigured   = ErrorCode.PppNoProtocolsConfigured,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppNoResponse              = ErrorCode.PppNoResponse,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppInvalidPacket           = ErrorCode.PppInvalidPacket,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPhoneNumberTooLong         = ErrorCode.PhoneNumberTooLong,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorIpxcpNoDialoutConfigured   = ErrorCode.IpxcpNoDialoutConfigured,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorIpxcpNoDialinConfigured    = ErrorCode.IpxcpNoDialinConfigured,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorIpxcpDialoutAlreadyActive  = ErrorCode.IpxcpDialoutAlreadyActive,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAccessingTcpcfgDll         = ErrorCode.AccessingTcpcfgDll,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoIpRasAdapter             = ErrorCode.NoIpRasAdapter,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSlipRequiresIp             = ErrorCode.SlipRequiresIp,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProjectionNotComplete      = ErrorCode.ProjectionNotComplete,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotConfigured      = ErrorCode.ProtocolNotConfigured,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppNotConverging           = ErrorCode.PppNotConverging,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppCpRejected              = ErrorCode.PppCpRejected,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppLcpTerminated           = ErrorCode.PppLcpTerminated,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppRequiredAddressRejected = ErrorCode.PppRequiredAddressRejected,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppNcpTerminated           = ErrorCode.PppNcpTerminated,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppLoopbackDetected        = ErrorCode.PppLoopbackDetected,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorPppNoAddressAssigned       = ErrorCode.PppNoAddressAssigned,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotUseLogonCredentials  = ErrorCode.CannotUseLogonCredentials,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorTapiConfiguration          = ErrorCode.TapiConfiguration,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoLocalEncryption          = ErrorCode.NoLocalEncryption,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoRemoteEncryption         = ErrorCode.NoRemoteEncryption,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteRequiresEncryption   = ErrorCode.RemoteRequiresEncryption,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorIpxcpNetNumberConflict     = ErrorCode.IpxcpNetNumberConflict,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSMM                 = ErrorCode.InvalidSMM,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSMMUninitialized           = ErrorCode.SMMUninitialized,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoMacForPort               = ErrorCode.NoMacForPort,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSmmTimeout                 = ErrorCode.SmmTimeout,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBadPhoneNumber             = ErrorCode.BadPhoneNumber,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWrongModule                = ErrorCode.WrongModule,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCallbackNumber      = ErrorCode.InvalidCallbackNumber,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorScriptSyntax               = ErrorCode.ScriptSyntax,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorHangupFailed               = ErrorCode.HangupFailed,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBundleNotFound             = ErrorCode.BundleNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotDoCustomdial         = ErrorCode.CannotDoCustomdial,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDialAlreadyInProgress      = ErrorCode.DialAlreadyInProgress,
            /// <summary>
            /// Alias names are not always error plus the primary name: errorRasautoCannotInitialize
            /// uses a lower-case a, while its primary is RasAutoCannotInitialize. Building an alias
            /// name by prefixing error and calling Enum.Parse without ignoreCase would fail here.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorRasautoCannotInitialize    = ErrorCode.RasAutoCannotInitialize,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionAlreadyShared    = ErrorCode.ConnectionAlreadyShared,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingChangeFailed        = ErrorCode.SharingChangeFailed,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingRouterInstall       = ErrorCode.SharingRouterInstall,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorShareConnectionFailed      = ErrorCode.ShareConnectionFailed,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingPrivateInstall      = ErrorCode.SharingPrivateInstall,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCannotShareConnection      = ErrorCode.CannotShareConnection,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoSmartCardReader          = ErrorCode.NoSmartCardReader,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingAddressExists       = ErrorCode.SharingAddressExists,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoCertificate              = ErrorCode.NoCertificate,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingMultipleAddresses   = ErrorCode.SharingMultipleAddresses,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorFailedToEncrypt            = ErrorCode.FailedToEncrypt,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBadAddressSpecified        = ErrorCode.BadAddressSpecified,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionReject           = ErrorCode.ConnectionReject,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCongestion                 = ErrorCode.Congestion,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorIncompatible               = ErrorCode.Incompatible,
            /// <summary>
            /// errorNumberchanged spells its second word in lower case, unlike NumberChanged; both
            /// are 10773.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNumberchanged              = ErrorCode.NumberChanged,
            /// <summary>
            /// errorTempfailure likewise differs in case from TempFailure. Enum.Parse with
            /// ignoreCase set to true accepts errorTempFailure and returns 10774.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorTempfailure                = ErrorCode.TempFailure,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorBlocked                    = ErrorCode.Blocked,
            /// <summary>
            /// errorDonotdisturb and the following errorOutoforder lower-case the inner words of
            /// DoNotDisturb (10776) and OutOfOrder (10777).
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorDonotdisturb               = ErrorCode.DoNotDisturb,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOutoforder                 = ErrorCode.OutOfOrder,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnableToAuthenticateServer = ErrorCode.UnableToAuthenticateServer,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSmartCardRequired          = ErrorCode.SmartCardRequired,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidFunctionForEntry    = ErrorCode.InvalidFunctionForEntry,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorCertForEncryptionNotFound  = ErrorCode.CertForEncryptionNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingRrasConflict        = ErrorCode.SharingRrasConflict,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingNoPrivateLan        = ErrorCode.SharingNoPrivateLan,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoDiffUserAtLogon          = ErrorCode.NoDiffUserAtLogon,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoRegCertAtLogon           = ErrorCode.NoRegCertAtLogon,
            /// <summary>
            /// The Oakley aliases, errorOakleyNoCert through errorOakleyError, carry the same block
            /// of 10786 to 10793, so a range test between the two Oakley primaries also matches
            /// values written through these names.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyNoCert               = ErrorCode.OakleyNoCert,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyAuthFail             = ErrorCode.OakleyAuthFail,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyAttribFail           = ErrorCode.OakleyAttribFail,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyGeneralProcessing    = ErrorCode.OakleyGeneralProcessing,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyNoPeerCert           = ErrorCode.OakleyNoPeerCert,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyNoPolicy             = ErrorCode.OakleyNoPolicy,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyTimedOut             = ErrorCode.OakleyTimedOut,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOakleyError                = ErrorCode.OakleyError,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownFramedProtocol      = ErrorCode.UnknownFramedProtocol,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorWrongTunnelType            = ErrorCode.WrongTunnelType,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownServiceType         = ErrorCode.UnknownServiceType,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectingDeviceNotFound   = ErrorCode.ConnectingDeviceNotFound,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNoEaptlsCertificate        = ErrorCode.NoEaptlsCertificate,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorSharingHostAddressConflict = ErrorCode.SharingHostAddressConflict,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorAutomaticVpnFailed         = ErrorCode.AutomaticVpnFailed,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorValidatingServerCert       = ErrorCode.ValidatingServerCert,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorReadSCard                  = ErrorCode.ReadSCard,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPEAPCookieConfig    = ErrorCode.InvalidPEAPCookieConfig,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPEAPCookieUser      = ErrorCode.InvalidPEAPCookieUser,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidMSCHAPV2Config      = ErrorCode.InvalidMSCHAPV2Config,
            /// <summary>
            /// errorInvalidLicense, errorProductNotLicensed and errorNotImplemented follow their
            /// primaries into the 12001 to 12003 group.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidLicense             = ErrorCode.InvalidLicense,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorProductNotLicensed         = ErrorCode.ProductNotLicensed,
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorNotImplemented             = ErrorCode.NotImplemented,
            /// <summary>
            /// errorOperationNotSupported is 12201 and ends the enumeration with no trailing comma,
            /// so a member added after it needs a comma on that line first.
            /// </summary>
            [Obsolete, EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotSupported      = ErrorCode.OperationNotSupported
        }

        #endregion
    }
}
