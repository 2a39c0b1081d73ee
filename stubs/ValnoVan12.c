/*
 * Stand-in for ValnoVan12.Interop.dll, the engine that parts 001-023 wrap (see engine.h for what it answers).
 * Strings are UTF-16 (CharSet.Unicode).
 */
#define _DEFAULT_SOURCE
#include <time.h>
#include "engine.h"

MESSAGE_WINDOW()
VALIDATE_LICENSE()

/* #5 GetErrorString(dwError, lpszError, nMaxLength): the text's length, 0 for a code with no description. */
intptr_t GetErrorString(uint32_t dwError, uint16_t *lpszError, int32_t nMaxLength) EXPORT(5);
intptr_t GetErrorString(uint32_t dwError, uint16_t *lpszError, int32_t nMaxLength)
{
	const char *text = ErrorDescription(dwError);
	int32_t n = 0;
	if (!text || !lpszError || nMaxLength <= 0)
		return 0;
	for (; text[n] && n < nMaxLength - 1; n++)
		lpszError[n] = (uint16_t)text[n];
	lpszError[n] = 0;
	return n;
}

/* #8 GetTimeZoneOffset() asks nothing licensed (004 010 012 015 016 020): the host's time-zone bias in minutes as
 * Windows gives it, UTC minus local time. */
intptr_t GetTimeZoneOffset(void) EXPORT(8);
intptr_t GetTimeZoneOffset(void)
{
	time_t now = time(0);
	struct tm local;
	localtime_r(&now, &local);
	return -local.tm_gmtoff / 60;
}

/* The table: ordinal, the parts' name for it, the value returned; the parts that import it. */
FAIL(3, DisableTrace, 0)                         /* 001 004 006 007 008 011 012 013 015 016 017 018 019 020 021 022 */
FAIL(4, EnableTrace, 0)                          /* 001 004 006 007 008 011 012 013 015 016 017 018 019 020 021 022 */
FAIL(6, GetVersionString, 0)                     /* 001 002 004 006 007 008 009 010 011 012 013 015 016 017 018 019 020 021 022 */
FAIL(9, InetAbort, 0)                            /* 001 018 */
FAIL(10, InetAccept, -1)                         /* 001 018 */
FAIL(11, InetAcceptEx, -1)                       /* 001 018 */
FAIL(12, InetAsyncAccept, -1)                    /* 001 018 */
FAIL(13, InetAsyncAcceptEx, -1)                  /* 001 018 */
FAIL(14, InetAsyncConnect, -1)                   /* 001 018 */
FAIL(15, InetAsyncConnectEx, -1)                 /* 001 018 */
FAIL(16, InetAsyncListen, -1)                    /* 001 018 */
FAIL(17, InetAsyncListenEx, -1)                  /* 001 018 */
FAIL(18, InetAttachSocket, -1)                   /* 001 018 */
FAIL(19, InetAttachThread, -1)                   /* 001 018 */
FAIL(20, InetCancel, -1)                         /* 001 018 */
FAIL(21, InetClientBroadcast, -1)                /* 001 */
FAIL(22, InetConnect, -1)                        /* 001 018 */
FAIL(23, InetConnectEx, -1)                      /* 001 018 */
FAIL(25, InetCreateSecurityCredentials, 0)       /* 001 018 */
FAIL(26, InetDeleteSecurityCredentials, -1)      /* 001 018 */
FAIL(27, InetDetachSocket, -1)                   /* 001 018 */
FAIL(28, InetDisableEvents, -1)                  /* 001 018 */
FAIL(29, InetDisableSecurity, -1)                /* 001 018 */
FAIL(30, InetDisconnect, -1)                     /* 001 018 */
FAIL(31, InetEnableEvents, -1)                   /* 001 018 */
FAIL(32, InetEnableEventsEx, -1)                 /* 001 018 */
FAIL(33, InetEnableSecurity, -1)                 /* 001 018 */
FAIL(34, InetEnumHostAliasesEx, -1)              /* 001 018 */
FAIL(35, InetEnumNetworkAddresses, -1)           /* 001 017 018 022 */
FAIL(36, InetEnumServerClients, -1)              /* 001 */
FAIL(37, InetFindClientMoniker, -1)              /* 001 */
FAIL(38, InetFlush, -1)                          /* 001 018 */
FAIL(39, InetFormatAddress, -1)                  /* 001 017 018 022 */
FAIL(40, InetFreezeEvents, -1)                   /* 001 018 */
FAIL(41, InetGetAddressFamily, -1)               /* 001 017 018 022 */
FAIL(42, InetGetAddress, -1)                     /* 001 017 018 022 */
FAIL(43, InetGetBlockingSocket, -1)              /* 001 018 */
FAIL(44, InetGetClientData, -1)                  /* 001 */
FAIL(45, InetGetClientHandle, -1)                /* 001 */
FAIL(46, InetGetClientId, -1)                    /* 001 */
FAIL(47, InetGetClientIdleTime, -1)              /* 001 */
FAIL(48, InetGetClientMoniker, -1)               /* 001 */
FAIL(49, InetGetClientPriority, -1)              /* 001 */
FAIL(50, InetGetClientServer, -1)                /* 001 */
FAIL(51, InetGetClientThreadId, 0)               /* 001 */
FAIL(52, InetGetClientThreads, -1)               /* 001 017 022 */
FAIL(53, InetGetDefaultHostFile, -1)             /* 001 018 */
FAIL(54, InetGetExternalAddress, -1)             /* 001 017 018 022 */
FAIL(55, InetGetHostAddress, -1)                 /* 001 018 */
FAIL(56, InetGetHostFile, 0)                     /* 001 018 */
FAIL(57, InetGetHostName, -1)                    /* 001 018 */
GETERR(58, InetGetLastError)                     /* 001 017 018 022 */
FAIL(59, InetGetLocalAddress, -1)                /* 001 018 */
FAIL(60, InetGetLocalAddressEx, -1)              /* 001 018 */
FAIL(61, InetGetLocalName, -1)                   /* 001 017 018 022 */
FAIL(62, InetGetLockedServer, -1)                /* 001 */
FAIL(63, InetGetMemoryUsage, -1)                 /* 001 */
FAIL(64, InetGetOption, -1)                      /* 001 018 */
FAIL(65, InetGetPeerAddress, -1)                 /* 001 018 */
FAIL(66, InetGetPhysicalAddress, -1)             /* 001 018 */
FAIL(67, InetGetSecurityInformation, -1)         /* 001 018 */
FAIL(68, InetGetServerClient, -1)                /* 001 */
FAIL(69, InetGetServerData, -1)                  /* 001 */
FAIL(71, InetGetServerStackSize, -1)             /* 001 */
FAIL(72, InetGetServerStatus, -1)                /* 001 */
FAIL(73, InetGetServerThreadId, -1)              /* 001 */
FAIL(74, InetGetServiceName, -1)                 /* 001 018 */
FAIL(75, InetGetServicePort, -1)                 /* 001 018 */
FAIL(76, InetGetSocketAddressFamily, -1)         /* 001 018 */
FAIL(77, InetGetSocketOptions, -1)               /* 001 018 */
FAIL(78, InetGetStatus, -1)                      /* 001 018 */
FAIL(79, InetGetStreamInfo, -1)                  /* 001 018 */
FAIL(80, InetGetThreadClient, -1)                /* 001 */
FAIL(81, InetGetTimeout, -1)                     /* 001 018 */
FAIL(82, InetGetUrlHostName, -1)                 /* 018 */
FAIL(83, InetGetVpnAdapter, 0)                   /* 018 */
FAIL(85, InetInitializeClass, 0)                 /* 001 018 */
FAIL(86, InetIsBlocking, 0)                      /* 001 018 */
FAIL(87, InetIsClosed, 0)                        /* 001 018 */
FAIL(88, InetIsConnected, 0)                     /* 001 018 */
FAIL(89, InetIsListening, 0)                     /* 001 018 */
FAIL(90, InetIsReadable, 0)                      /* 001 018 */
FAIL(91, InetIsUrgent, 0)                        /* 001 018 */
FAIL(92, InetIsWritable, 0)                      /* 001 018 */
FAIL(93, InetListen, -1)                         /* 001 018 */
FAIL(94, InetListenEx, -1)                       /* 001 018 */
FAIL(95, InetMatchHostName, -1)                  /* 001 018 */
FAIL(97, InetPeek, -1)                           /* 001 018 */
FAIL(98, InetRead, -1)                           /* 001 018 */
FAIL(99, InetReadEx, -1)                         /* 001 018 */
FAIL(100, InetReadLine, 0)                       /* 001 018 */
FAIL(101, InetReadStream, 0)                     /* 001 018 */
FAIL(102, InetRegisterEvent, -1)                 /* 001 018 */
FAIL(103, InetReject, 0)                         /* 001 018 */
FAIL(105, InetServerBroadcast, -1)               /* 001 */
FAIL(106, InetServerLock, 0)                     /* 001 */
FAIL(107, InetServerRestart, -1)                 /* 001 */
FAIL(108, InetServerResume, 0)                   /* 001 */
FAIL(109, InetServerStart, -1)                   /* 001 */
FAIL(110, InetServerStop, 0)                     /* 001 */
FAIL(111, InetServerStopEx, -1)                  /* 001 */
FAIL(112, InetServerSuspend, 0)                  /* 001 */
FAIL(113, InetServerSuspendEx, 0)                /* 001 */
FAIL(114, InetServerThrottle, 0)                 /* 001 */
FAIL(115, InetServerUnlock, 0)                   /* 001 */
FAIL(116, InetSetClientData, -1)                 /* 001 */
FAIL(117, InetSetClientMoniker, -1)              /* 001 */
FAIL(118, InetSetClientPriority, -1)             /* 001 */
FAIL(119, InetSetHostFile, -1)                   /* 001 018 */
SETERR(120, InetSetLastError)                    /* 001 017 018 022 */
FAIL(121, InetSetOption, -1)                     /* 001 018 */
FAIL(122, InetSetServerData, -1)                 /* 001 */
FAIL(123, InetSetServerPriority, -1)             /* 001 */
FAIL(124, InetSetServerStackSize, -1)            /* 001 */
FAIL(125, InetSetTimeout, -1)                    /* 001 018 */
FAIL(126, InetShutdown, -1)                      /* 001 018 */
FAIL(128, InetStoreStream, 0)                    /* 001 018 */
NOOP(129, InetUninitializeClass)                 /* 001 018 */
FAIL(130, InetWrite, -1)                         /* 001 018 */
FAIL(131, InetWriteEx, -1)                       /* 001 018 */
FAIL(132, InetWriteLine, 0)                      /* 001 018 */
FAIL(133, InetWriteStream, 0)                    /* 001 018 */
FAIL(134, AesDecryptBuffer, 0)                   /* 002 */
FAIL(135, AesDecryptFile, 0)                     /* 002 */
FAIL(136, AesDecryptString, 0)                   /* 002 */
FAIL(137, AesEncryptBuffer, 0)                   /* 002 */
FAIL(138, AesEncryptFile, 0)                     /* 002 */
FAIL(139, AesEncryptString, 0)                   /* 002 */
FAIL(140, CompareFileEx, 0)                      /* 002 */
FAIL(141, CompressBuffer, 0)                     /* 002 */
FAIL(143, CompressFileEx, 0)                     /* 002 */
FAIL(144, ConvertNetworkTime64, 0)               /* 006 */
FAIL(145, ConvertSystemTime64, 0)                /* 006 */
FAIL(146, ConvertTextFile, 0)                    /* 002 */
FAIL(147, CreateCustomGuid, 0)                   /* 002 */
FAIL(151, CreateSequentialGuid, 0)               /* 002 */
FAIL(153, CreateUniqueToken, 0)                  /* 002 */
FAIL(154, DecodeBuffer, 0)                       /* 002 */
FAIL(155, DecodeFile, 0)                         /* 002 */
FAIL(156, EncodeBuffer, 0)                       /* 002 */
FAIL(157, EncodeFile, 0)                         /* 002 */
FAIL(158, ExpandBuffer, 0)                       /* 002 */
FAIL(160, ExpandFileEx, 0)                       /* 002 */
FAIL(161, FilterHtmlFile, 0)                     /* 002 */
FAIL(162, FilterHtmlTextEx, 0)                   /* 002 */
FAIL(163, FilterMarkdownFile, 0)                 /* 002 */
FAIL(164, FilterMarkdownText, 0)                 /* 002 */
FAIL(165, FilterUnicodeText, 0)                  /* 002 */
FAIL(166, GetFileCodePage, 0)                    /* 002 */
FAIL(167, GetFileNameUrl, 0)                     /* 002 */
FAIL(168, GetLocalMachineGuid, 0)                /* 002 */
FAIL(169, GetMessageDigest, 0)                   /* 002 */
FAIL(170, GetSystemTimeFromGuid, 0)              /* 002 */
FAIL(171, GetUrlFileName, 0)                     /* 002 */
FAIL(173, IsHtmlText, 0)                         /* 002 */
FAIL(174, IsMarkdownText, 0)                     /* 002 */
FAIL(175, IsUnicodeConfusable, 0)                /* 002 */
FAIL(176, IsValidFileUrl, 0)                     /* 002 */
FAIL(178, DnsAttachThread, -1)                   /* 011 015 */
FAIL(179, DnsCancel, -1)                         /* 011 015 */
FAIL(180, DnsCloseHandle, -1)                    /* 011 015 */
FAIL(181, DnsCreateHandle, -1)                   /* 011 015 */
FAIL(182, DnsEnumHostAliases, -1)                /* 011 015 */
FAIL(183, DnsEnumMailExchanges, -1)              /* 011 015 */
FAIL(184, DnsFormatAddress, -1)                  /* 011 015 */
FAIL(185, DnsGetAddress, -1)                     /* 011 015 */
FAIL(186, DnsGetDefaultHostFile, -1)             /* 011 015 */
FAIL(187, DnsGetHostAddress, -1)                 /* 011 015 */
FAIL(190, DnsGetHostFile, -1)                    /* 011 015 */
FAIL(191, DnsGetHostInfo, -1)                    /* 011 015 */
FAIL(192, DnsGetHostName, -1)                    /* 011 015 */
FAIL(193, DnsGetHostServices, -1)                /* 011 015 */
GETERR(194, DnsGetLastError)                     /* 011 015 */
FAIL(195, DnsGetLocalAddress, -1)                /* 011 015 */
FAIL(196, DnsGetLocalDomain, -1)                 /* 011 015 */
FAIL(197, DnsGetLocalName, -1)                   /* 011 015 */
FAIL(198, DnsGetMailExchange, -1)                /* 011 015 */
FAIL(199, DnsGetRecord, -1)                      /* 011 015 */
FAIL(200, DnsGetResolverAddress, -1)             /* 011 015 */
FAIL(201, DnsGetResolverOptions, -1)             /* 011 015 */
FAIL(202, DnsGetRetryCount, -1)                  /* 011 015 */
FAIL(203, DnsGetServerAddress, -1)               /* 011 015 */
FAIL(204, DnsGetServerPort, -1)                  /* 011 015 */
FAIL(205, DnsGetServiceName, -1)                 /* 011 015 */
FAIL(206, DnsGetServicePort, -1)                 /* 011 015 */
FAIL(207, DnsGetTimeout, -1)                     /* 011 015 */
FAIL(208, DnsHostNameToUnicode, -1)              /* 011 */
FAIL(209, DnsInitializeClass, 0)                 /* 011 015 */
FAIL(210, DnsMatchHostName, 0)                   /* 011 015 */
FAIL(211, DnsNormalizeHostName, -1)              /* 011 */
FAIL(212, DnsRegisterServer, -1)                 /* 011 015 */
FAIL(213, DnsReset, -1)                          /* 011 015 */
FAIL(214, DnsSetHostFile, -1)                    /* 011 015 */
SETERR(215, DnsSetLastError)                     /* 011 015 */
FAIL(216, DnsSetLocalDomain, -1)                 /* 011 015 */
FAIL(217, DnsSetResolverOptions, -1)             /* 011 015 */
FAIL(218, DnsSetRetryCount, -1)                  /* 011 015 */
FAIL(219, DnsSetTimeout, -1)                     /* 011 015 */
NOOP(220, DnsUninitializeClass)                  /* 011 015 */
FAIL(221, DnsUnregisterServer, -1)               /* 011 015 */
FAIL(222, FtpAccount, -1)                        /* 016 020 */
FAIL(223, FtpAddVirtualHostAlias, -1)            /* 017 */
FAIL(224, FtpAddVirtualHost, -1)                 /* 017 */
FAIL(225, FtpAddVirtualPath, -1)                 /* 017 */
FAIL(226, FtpAddVirtualUser, 0)                  /* 017 */
FAIL(227, FtpAllocate, -1)                       /* 016 020 */
FAIL(228, FtpAsyncConnect, -1)                   /* 016 020 */
FAIL(229, FtpAsyncFileList, -1)                  /* 016 020 */
FAIL(230, FtpAsyncGetData, -1)                   /* 016 020 */
FAIL(231, FtpAsyncGetFile, -1)                   /* 020 */
FAIL(232, FtpAsyncGetFileEx, -1)                 /* 016 020 */
FAIL(233, FtpAsyncProxyConnect, -1)              /* 016 020 */
FAIL(234, FtpAsyncPutData, -1)                   /* 016 020 */
FAIL(235, FtpAsyncPutFile, -1)                   /* 020 */
FAIL(236, FtpAsyncPutFileEx, -1)                 /* 016 020 */
FAIL(237, FtpAttachThread, -1)                   /* 016 020 */
FAIL(238, FtpAuthenticateClient, 0)              /* 017 */
FAIL(239, FtpCancel, -1)                         /* 016 020 */
FAIL(240, FtpChangeClientDirectory, -1)          /* 017 */
FAIL(241, FtpChangeDirectory, -1)                /* 016 020 */
FAIL(242, FtpChangeDirectoryUp, -1)              /* 016 020 */
FAIL(245, FtpCloseDirectory, -1)                 /* 016 020 */
FAIL(246, FtpCloseFile, -1)                      /* 016 020 */
FAIL(247, FtpCommand, -1)                        /* 016 020 */
FAIL(248, FtpConnectUrl, -1)                     /* 016 020 */
FAIL(249, FtpConnect, -1)                        /* 016 020 */
FAIL(250, FtpCreateDirectory, -1)                /* 016 020 */
FAIL(251, FtpCreateSecurityCredentials, -1)      /* 016 020 */
FAIL(252, FtpCreateServerCredentials, 0)         /* 017 */
FAIL(253, FtpCreateUrl, -1)                      /* 016 020 */
FAIL(254, FtpDeleteFile, -1)                     /* 016 020 */
FAIL(255, FtpDeleteSecurityCredentials, -1)      /* 016 020 */
FAIL(256, FtpDeleteServerCredentials, -1)        /* 017 */
FAIL(257, FtpDeleteVirtualHost, -1)              /* 017 */
FAIL(258, FtpDeleteVirtualPath, -1)              /* 017 */
FAIL(259, FtpDeleteVirtualUser, 0)               /* 017 */
FAIL(260, FtpDisableEvents, -1)                  /* 016 020 */
FAIL(261, FtpDisconnect, -1)                     /* 016 020 */
FAIL(262, FtpDisconnectClient, -1)               /* 017 */
FAIL(263, FtpDownloadFile, -1)                   /* 016 020 */
FAIL(264, FtpDownloadFileEx, -1)                 /* 016 020 */
FAIL(265, FtpEnableClientAccess, -1)             /* 017 */
FAIL(266, FtpEnableCommand, -1)                  /* 017 */
FAIL(267, FtpEnableEvents, -1)                   /* 016 020 */
FAIL(268, FtpEnableEventsEx, -1)                 /* 016 020 */
FAIL(269, FtpEnableFeature, -1)                  /* 016 020 */
FAIL(270, FtpEnableKeepAlive, -1)                /* 016 020 */
FAIL(271, FtpEndOfFile, -1)                      /* 016 020 */
FAIL(272, FtpEnumFiles, -1)                      /* 016 020 */
FAIL(273, FtpEnumFilesEx, -1)                    /* 016 020 */
FAIL(275, FtpEnumServerClients, -1)              /* 017 */
FAIL(276, FtpEnumTasks, -1)                      /* 016 020 */
FAIL(277, FtpFileList, -1)                       /* 016 020 */
FAIL(279, FtpFormatAddress, -1)                  /* 016 020 */
FAIL(280, FtpFreezeEvents, -1)                   /* 016 020 */
FAIL(281, FtpGetActiveClient, 0)                 /* 017 */
FAIL(282, FtpGetActivePorts, -1)                 /* 016 020 */
FAIL(283, FtpGetAddress, -1)                     /* 016 020 */
FAIL(284, FtpGetAutoFileType, -1)                /* 016 020 */
FAIL(285, FtpGetBufferSize, -1)                  /* 016 020 */
FAIL(286, FtpGetChannelMode, -1)                 /* 016 020 */
FAIL(287, FtpGetClientAccess, 0)                 /* 017 */
FAIL(288, FtpGetClientAddress, 0)                /* 017 */
FAIL(289, FtpGetClientAddressEx, 0)              /* 017 */
FAIL(290, FtpGetClientCredentials, 0)            /* 017 */
FAIL(291, FtpGetClientDirectory, 0)              /* 017 */
FAIL(292, FtpGetClientFileType, -1)              /* 017 */
FAIL(293, FtpGetClientHomeDirectory, 0)          /* 017 */
FAIL(294, FtpGetClientIdentity, -1)              /* 017 */
FAIL(295, FtpGetClientIdleTime, -1)              /* 017 */
FAIL(296, FtpGetClientLocalPath, -1)             /* 017 */
FAIL(298, FtpGetClientQuota, -1)                 /* 016 020 */
FAIL(299, FtpGetClientServer, -1)                /* 017 */
FAIL(300, FtpGetClientThreadId, -1)              /* 017 */
FAIL(301, FtpGetClientUserName, 0)               /* 017 */
FAIL(304, FtpGetClientVirtualPath, -1)           /* 017 */
FAIL(305, FtpGetCommandFile, -1)                 /* 017 */
FAIL(306, FtpGetCommandLine, -1)                 /* 017 */
FAIL(307, FtpGetCommandName, -1)                 /* 017 */
FAIL(308, FtpGetCommandParamCount, -1)           /* 017 */
FAIL(309, FtpGetCommandParam, -1)                /* 017 */
FAIL(310, FtpGetCommandResultLength, -1)         /* 017 */
FAIL(311, FtpGetCommandResult, -1)               /* 017 */
FAIL(312, FtpGetCommandUsage, -1)                /* 017 */
FAIL(313, FtpGetData, -1)                        /* 016 020 */
FAIL(314, FtpGetDefaultZoneId, -1)               /* 016 020 */
FAIL(315, FtpGetDirectory, -1)                   /* 016 020 */
FAIL(316, FtpGetDirectoryFormat, -1)             /* 016 020 */
FAIL(317, FtpGetFeatures, -1)                    /* 016 020 */
FAIL(319, FtpGetFileEx, -1)                      /* 016 020 */
FAIL(320, FtpGetFileList, -1)                    /* 016 020 */
FAIL(321, FtpGetFileMask, -1)                    /* 016 020 */
FAIL(322, FtpGetFileNameEncoding, -1)            /* 016 020 */
FAIL(323, FtpGetFilePermissions, -1)             /* 016 020 */
FAIL(325, FtpGetFileSizeEx, -1)                  /* 016 020 */
FAIL(326, FtpGetFileStatusEx, 0)                 /* 016 020 */
FAIL(327, FtpGetFileStatus, -1)                  /* 016 020 */
FAIL(328, FtpGetFileTime, -1)                    /* 016 020 */
FAIL(329, FtpGetFileZoneInfo, 0)                 /* 016 020 */
FAIL(330, FtpGetFirstFile, -1)                   /* 016 020 */
FAIL(331, FtpGetFirstFileEx, 0)                  /* 016 020 */
FAIL(332, FtpGetHostAddress, -1)                 /* 016 020 */
FAIL(333, FtpGetHostName, -1)                    /* 016 020 */
FAIL(334, FtpGetIdleTimeout, -1)                 /* 016 020 */
GETERR(335, FtpGetLastError)                     /* 016 020 */
FAIL(336, FtpGetLocalAddress, -1)                /* 016 020 */
FAIL(337, FtpGetLocalName, -1)                   /* 016 020 */
FAIL(338, FtpGetMultipleFiles, -1)               /* 016 020 */
FAIL(339, FtpGetNextFile, -1)                    /* 016 020 */
FAIL(340, FtpGetNextFileEx, -1)                  /* 016 020 */
FAIL(341, FtpGetPriority, -1)                    /* 016 020 */
FAIL(342, FtpGetProgramExitCode, -1)             /* 017 */
FAIL(343, FtpGetProgramName, -1)                 /* 017 */
FAIL(344, FtpGetProgramOutput, -1)               /* 017 */
FAIL(345, FtpGetProgramText, -1)                 /* 017 */
FAIL(346, FtpGetProxyType, -1)                   /* 016 020 */
FAIL(347, FtpGetRenamedFile, -1)                 /* 017 */
FAIL(348, FtpGetResultCode, -1)                  /* 016 020 */
FAIL(349, FtpGetResultString, -1)                /* 016 020 */
FAIL(350, FtpGetSecurityInformation, -1)         /* 016 020 */
FAIL(351, FtpGetSecurityZoneId, -1)              /* 016 020 */
FAIL(352, FtpGetServerAddressEx, -1)             /* 017 */
FAIL(353, FtpGetServerAddress, -1)               /* 017 */
FAIL(354, FtpGetServerDirectory, -1)             /* 017 */
GETERR(355, FtpGetServerError)                   /* 017 */
FAIL(356, FtpGetServerIdentity, -1)              /* 017 */
FAIL(357, FtpGetServerInformation, -1)           /* 016 020 */
FAIL(358, FtpGetServerLogFile, 0)                /* 017 */
FAIL(359, FtpGetServerMemoryUsage, 0)            /* 017 */
FAIL(360, FtpGetServerName, 0)                   /* 017 */
FAIL(361, FtpGetServerOptions, 0)                /* 017 */
FAIL(362, FtpGetServerPriority, -1)              /* 017 */
FAIL(363, FtpGetServerStackSize, -1)             /* 017 */
FAIL(364, FtpGetServerStatus, -1)                /* 016 020 */
FAIL(365, FtpGetServerThreadId, -1)              /* 017 */
FAIL(366, FtpGetServerTimeZone, -1)              /* 016 020 */
FAIL(367, FtpGetServerTransferInfo, -1)          /* 017 */
FAIL(368, FtpGetServerType, -1)                  /* 016 020 */
FAIL(369, FtpGetServerUuid, -1)                  /* 017 */
FAIL(370, FtpGetServerUuidString, -1)            /* 017 */
FAIL(371, FtpGetServiceName, -1)                 /* 016 020 */
FAIL(372, FtpGetServicePort, -1)                 /* 016 020 */
FAIL(373, FtpGetStatus, -1)                      /* 016 020 */
FAIL(374, FtpGetTaskError, -1)                   /* 016 020 */
FAIL(376, FtpGetTaskId, -1)                      /* 016 020 */
FAIL(377, FtpGetTaskStatusEx, -1)                /* 016 020 */
FAIL(378, FtpGetThreadClient, -1)                /* 017 */
FAIL(379, FtpGetTimeout, -1)                     /* 016 020 */
FAIL(381, FtpGetTransferStatusEx, -1)            /* 016 020 */
FAIL(382, FtpInitializeClass, 0)                 /* 016 020 */
FAIL(383, FtpInitializeServerClass, 0)           /* 017 */
FAIL(384, FtpIsBlocking, 0)                      /* 016 020 */
FAIL(385, FtpIsClientAnonymous, 0)               /* 017 */
FAIL(386, FtpIsClientAuthenticated, 0)           /* 017 */
FAIL(387, FtpIsCommandEnabled, 0)                /* 017 */
FAIL(388, FtpIsConnected, 0)                     /* 016 020 */
FAIL(389, FtpIsReadable, 0)                      /* 016 020 */
FAIL(390, FtpIsServerListening, 0)               /* 017 */
FAIL(391, FtpIsWritable, 0)                      /* 016 020 */
FAIL(392, FtpLogin, -1)                          /* 016 020 */
FAIL(393, FtpLogout, -1)                         /* 016 020 */
FAIL(394, FtpMountStructure, -1)                 /* 016 020 */
FAIL(397, FtpOpenDirectory, -1)                  /* 016 020 */
FAIL(398, FtpOpenFile, -1)                       /* 016 020 */
FAIL(399, FtpOpenFileEx, -1)                     /* 016 020 */
FAIL(400, FtpParseUrl, 0)                        /* 016 020 */
FAIL(401, FtpPassword, -1)                       /* 016 020 */
FAIL(402, FtpProxyConnect, -1)                   /* 016 020 */
FAIL(403, FtpPutData, -1)                        /* 016 020 */
FAIL(405, FtpPutFileEx, -1)                      /* 016 020 */
FAIL(406, FtpPutMultipleFiles, -1)               /* 016 020 */
FAIL(407, FtpRead, -1)                           /* 016 020 */
FAIL(408, FtpReadFileList, -1)                   /* 016 020 */
FAIL(409, FtpRegisterEvent, -1)                  /* 016 020 */
FAIL(410, FtpRegisterFileType, -1)               /* 016 020 */
FAIL(411, FtpRegisterFilter, -1)                 /* 017 */
FAIL(412, FtpRegisterProgram, 0)                 /* 017 */
FAIL(413, FtpRemoveDirectory, -1)                /* 016 020 */
FAIL(414, FtpRenameFile, -1)                     /* 016 020 */
FAIL(415, FtpRenameServerLogFile, -1)            /* 017 */
FAIL(416, FtpReset, -1)                          /* 016 020 */
FAIL(417, FtpSendResponse, 0)                    /* 017 */
FAIL(418, FtpServerAsyncNotify, -1)              /* 017 */
FAIL(419, FtpServerRestart, -1)                  /* 017 */
FAIL(420, FtpServerResume, 0)                    /* 017 */
FAIL(421, FtpServerStart, -1)                    /* 017 */
FAIL(422, FtpServerStop, 0)                      /* 017 */
FAIL(423, FtpServerSuspend, 0)                   /* 017 */
FAIL(424, FtpServerThrottle, 0)                  /* 017 */
FAIL(425, FtpSetActivePorts, -1)                 /* 016 020 */
FAIL(426, FtpSetBufferSize, -1)                  /* 016 020 */
FAIL(427, FtpSetChannelMode, -1)                 /* 016 020 */
FAIL(428, FtpSetClientAccess, 0)                 /* 017 */
FAIL(429, FtpSetClientFileType, -1)              /* 017 */
FAIL(430, FtpSetClientIdentity, -1)              /* 017 */
FAIL(431, FtpSetClientIdleTime, 0)               /* 017 */
FAIL(433, FtpSetCommandFile, 0)                  /* 017 */
FAIL(434, FtpSetDefaultZoneId, -1)               /* 016 020 */
FAIL(435, FtpSetDirectoryFormat, -1)             /* 016 020 */
FAIL(436, FtpSetFeatures, -1)                    /* 016 020 */
FAIL(437, FtpSetFileMask, -1)                    /* 016 020 */
FAIL(438, FtpSetFileMode, -1)                    /* 016 020 */
FAIL(439, FtpSetFileNameEncoding, -1)            /* 016 020 */
FAIL(440, FtpSetFilePermissions, -1)             /* 016 020 */
FAIL(441, FtpSetFileStructure, -1)               /* 016 020 */
FAIL(442, FtpSetFileTime, -1)                    /* 016 020 */
FAIL(443, FtpSetFileType, -1)                    /* 016 020 */
FAIL(444, FtpSetFileZoneInfo, -1)                /* 016 020 */
FAIL(445, FtpSetIdleTimeout, -1)                 /* 016 020 */
SETERR(446, FtpSetLastError)                     /* 016 020 */
FAIL(447, FtpSetPassiveMode, -1)                 /* 016 020 */
FAIL(448, FtpSetPriority, -1)                    /* 016 020 */
FAIL(449, FtpSetServerAddress, -1)               /* 017 */
SETSRVERR(450, FtpSetServerError)                /* 017 */
FAIL(451, FtpSetServerIdentity, -1)              /* 017 */
FAIL(452, FtpSetServerLogFile, 0)                /* 017 */
FAIL(453, FtpSetServerName, -1)                  /* 017 */
FAIL(454, FtpSetServerOptions, -1)               /* 017 */
FAIL(455, FtpSetServerPriority, -1)              /* 017 */
FAIL(456, FtpSetServerStackSize, -1)             /* 017 */
FAIL(457, FtpSetTimeout, -1)                     /* 016 020 */
FAIL(458, FtpTaskAbort, -1)                      /* 016 020 */
FAIL(459, FtpTaskDone, -1)                       /* 016 020 */
FAIL(460, FtpTaskResume, -1)                     /* 016 020 */
FAIL(461, FtpTaskSuspend, -1)                    /* 016 020 */
FAIL(462, FtpTaskWait, -1)                       /* 016 020 */
FAIL(463, FtpTaskWaitAll, -1)                    /* 016 020 */
FAIL(464, FtpTaskWaitAny, -1)                    /* 016 020 */
NOOP(465, FtpUninitializeClass)                  /* 016 020 */
NOOP(466, FtpUninitializeServerClass)            /* 017 */
FAIL(467, FtpUnregisterFilter, -1)               /* 017 */
FAIL(468, FtpUploadFile, -1)                     /* 016 020 */
FAIL(469, FtpUploadFileEx, -1)                   /* 016 020 */
FAIL(470, FtpUsername, -1)                       /* 016 020 */
FAIL(471, FtpValidateUrl, -1)                    /* 016 020 */
FAIL(472, FtpVerifyFile, -1)                     /* 016 020 */
FAIL(473, FtpWrite, -1)                          /* 016 020 */
FAIL(474, HttpAddFormField, -1)                  /* 012 020 */
FAIL(475, HttpAddFormFile, -1)                   /* 012 020 */
FAIL(477, HttpAddVirtualHostAlias, -1)           /* 022 */
FAIL(478, HttpAddVirtualHost, -1)                /* 022 */
FAIL(479, HttpAddVirtualPath, -1)                /* 022 */
FAIL(480, HttpAddVirtualUser, -1)                /* 022 */
FAIL(481, HttpAsyncConnect, -1)                  /* 012 020 */
FAIL(482, HttpAsyncGetData, -1)                  /* 012 020 */
FAIL(483, HttpAsyncGetFile, -1)                  /* 020 */
FAIL(484, HttpAsyncGetFileEx, 0)                 /* 012 020 */
FAIL(485, HttpAsyncPostData, -1)                 /* 012 020 */
FAIL(486, HttpAsyncPostJson, -1)                 /* 012 */
FAIL(487, HttpAsyncPostXml, -1)                  /* 012 020 */
FAIL(488, HttpAsyncProxyConnect, -1)             /* 012 020 */
FAIL(489, HttpAsyncPutData, -1)                  /* 012 020 */
FAIL(490, HttpAsyncPutFile, -1)                  /* 020 */
FAIL(491, HttpAsyncPutFileEx, 0)                 /* 012 020 */
FAIL(492, HttpAsyncSubmitForm, -1)               /* 012 020 */
FAIL(493, HttpAttachThread, -1)                  /* 012 020 */
FAIL(494, HttpAuthenticateClient, -1)            /* 022 */
FAIL(495, HttpAuthenticate, -1)                  /* 012 020 */
FAIL(496, HttpCancel, -1)                        /* 012 020 */
FAIL(498, HttpCheckVirtualPath, -1)              /* 022 */
FAIL(499, HttpClearForm, -1)                     /* 012 020 */
FAIL(500, HttpClearHeaders, -1)                  /* 012 */
FAIL(502, HttpCloseFile, -1)                     /* 012 020 */
FAIL(503, HttpCommand, -1)                       /* 012 020 */
FAIL(504, HttpConnectUrl, -1)                    /* 012 020 */
FAIL(505, HttpConnect, -1)                       /* 012 020 */
FAIL(506, HttpCreateFile, -1)                    /* 012 020 */
FAIL(507, HttpCreateFileEx, -1)                  /* 012 020 */
FAIL(508, HttpCreateForm, -1)                    /* 012 020 */
FAIL(509, HttpCreateSecurityCredentials, -1)     /* 012 020 */
FAIL(510, HttpCreateServerCredentials, 0)        /* 022 */
FAIL(511, HttpCreateUrl, -1)                     /* 012 020 */
FAIL(512, HttpDeleteAllClientHeaders, -1)        /* 022 */
FAIL(513, HttpDeleteClientHeader, -1)            /* 022 */
FAIL(514, HttpDeleteFile, -1)                    /* 012 020 */
FAIL(515, HttpDeleteFormField, -1)               /* 012 020 */
FAIL(516, HttpDeleteHeaders, -1)                 /* 012 020 */
FAIL(517, HttpDeleteSecurityCredentials, -1)     /* 012 020 */
FAIL(518, HttpDeleteServerCredentials, -1)       /* 022 */
FAIL(519, HttpDeleteVirtualHost, -1)             /* 022 */
FAIL(520, HttpDeleteVirtualPath, -1)             /* 022 */
FAIL(521, HttpDeleteVirtualUser, -1)             /* 022 */
FAIL(522, HttpDestroyForm, -1)                   /* 012 020 */
FAIL(523, HttpDisableEvents, -1)                 /* 012 020 */
FAIL(524, HttpDisconnect, -1)                    /* 012 020 */
FAIL(525, HttpDisconnectClient, -1)              /* 022 */
FAIL(526, HttpDownloadFile, -1)                  /* 012 020 */
FAIL(527, HttpDownloadFileEx, -1)                /* 012 020 */
FAIL(528, HttpEnableClientAccess, -1)            /* 022 */
FAIL(529, HttpEnableCommand, -1)                 /* 022 */
FAIL(530, HttpEnableCompression, -1)             /* 012 020 */
FAIL(531, HttpEnableEvents, -1)                  /* 012 020 */
FAIL(532, HttpEnableEventsEx, -1)                /* 012 020 */
FAIL(534, HttpEnumServerClients, -1)             /* 022 */
FAIL(535, HttpEnumTasks, -1)                     /* 012 020 */
FAIL(537, HttpFormatAddress, -1)                 /* 012 020 */
FAIL(538, HttpFreezeEvents, -1)                  /* 012 020 */
FAIL(539, HttpGetActiveClient, 0)                /* 022 */
FAIL(540, HttpGetAddress, -1)                    /* 012 020 */
FAIL(541, HttpGetAllClientHeaders, -1)           /* 022 */
FAIL(543, HttpGetClientAccess, 0)                /* 022 */
FAIL(544, HttpGetClientAddressEx, 0)             /* 022 */
FAIL(545, HttpGetClientAddress, 0)               /* 022 */
FAIL(546, HttpGetClientCredentials, 0)           /* 022 */
FAIL(547, HttpGetClientDirectory, 0)             /* 022 */
FAIL(548, HttpGetClientHeader, -1)               /* 022 */
FAIL(549, HttpGetClientIdleTime, -1)             /* 022 */
FAIL(550, HttpGetClientLocalPath, -1)            /* 022 */
FAIL(552, HttpGetClientServer, -1)               /* 022 */
FAIL(553, HttpGetClientThreadId, -1)             /* 022 */
FAIL(554, HttpGetClientUserName, 0)              /* 022 */
FAIL(555, HttpGetClientVariable, -1)             /* 022 */
FAIL(556, HttpGetClientVirtualHostId, -1)        /* 022 */
FAIL(557, HttpGetClientVirtualHost, 0)           /* 022 */
FAIL(558, HttpGetClientVirtualPath, -1)          /* 022 */
FAIL(559, HttpGetCommandFile, -1)                /* 022 */
FAIL(560, HttpGetCommandLine, -1)                /* 022 */
FAIL(561, HttpGetCommandName, -1)                /* 022 */
FAIL(562, HttpGetCommandQuery, -1)               /* 022 */
FAIL(563, HttpGetCommandResource, -1)            /* 022 */
FAIL(564, HttpGetCommandResult, -1)              /* 022 */
FAIL(565, HttpGetCommandUrl, -1)                 /* 022 */
FAIL(567, HttpGetContentLengthEx, 0)             /* 012 */
FAIL(568, HttpGetCookie, 0)                      /* 012 020 */
FAIL(569, HttpGetData, -1)                       /* 012 020 */
FAIL(570, HttpGetDefaultUserAgent, 0)            /* 012 020 */
FAIL(571, HttpGetDefaultZoneId, 0)               /* 012 020 */
FAIL(572, HttpGetEncodingType, -1)               /* 012 020 */
FAIL(573, HttpGetFile, -1)                       /* 020 */
FAIL(574, HttpGetFileEx, -1)                     /* 012 020 */
FAIL(575, HttpGetFileSize, -1)                   /* 020 */
FAIL(576, HttpGetFileSizeEx, -1)                 /* 012 020 */
FAIL(577, HttpGetFileTime, -1)                   /* 012 020 */
FAIL(578, HttpGetFileZoneInfo, 0)                /* 012 020 */
FAIL(579, HttpGetFirstCookie, 0)                 /* 012 020 */
FAIL(580, HttpGetFirstHeader, 0)                 /* 012 020 */
FAIL(581, HttpGetFormProperties, -1)             /* 012 020 */
FAIL(582, HttpGetHostAddress, -1)                /* 012 020 */
FAIL(583, HttpGetHostName, -1)                   /* 012 020 */
GETERR(584, HttpGetLastError)                    /* 012 020 */
FAIL(585, HttpGetLocalAddress, -1)               /* 012 020 */
FAIL(586, HttpGetLocalName, -1)                  /* 012 020 */
FAIL(587, HttpGetNextCookie, 0)                  /* 012 020 */
FAIL(588, HttpGetNextHeader, 0)                  /* 012 020 */
FAIL(589, HttpGetOption, -1)                     /* 012 020 */
FAIL(590, HttpGetPriority, -1)                   /* 012 020 */
FAIL(591, HttpGetProgramExitCode, -1)            /* 022 */
FAIL(592, HttpGetProgramName, -1)                /* 022 */
FAIL(593, HttpGetProgramOutput, -1)              /* 022 */
FAIL(594, HttpGetProgramText, -1)                /* 022 */
FAIL(595, HttpGetRedirectUrl, -1)                /* 012 */
FAIL(596, HttpGetRequestHeader, -1)              /* 012 020 */
FAIL(597, HttpGetResourceUrl, -1)                /* 012 */
FAIL(598, HttpGetResponseHeader, -1)             /* 012 020 */
FAIL(599, HttpGetResultCode, -1)                 /* 012 020 */
FAIL(600, HttpGetResultString, -1)               /* 012 020 */
FAIL(601, HttpGetSecurityInformation, -1)        /* 012 020 */
FAIL(602, HttpGetSecurityZoneId, 0)              /* 012 020 */
FAIL(603, HttpGetServerAddressEx, -1)            /* 022 */
FAIL(604, HttpGetServerAddress, -1)              /* 022 */
FAIL(605, HttpGetServerDirectory, -1)            /* 022 */
GETERR(606, HttpGetServerError)                  /* 022 */
FAIL(607, HttpGetServerIdentity, -1)             /* 022 */
FAIL(608, HttpGetServerLogFile, 0)               /* 022 */
FAIL(609, HttpGetServerMemoryUsage, 0)           /* 022 */
FAIL(610, HttpGetServerName, -1)                 /* 022 */
FAIL(611, HttpGetServerOptions, -1)              /* 022 */
FAIL(612, HttpGetServerPriority, -1)             /* 022 */
FAIL(613, HttpGetServerStackSize, -1)            /* 022 */
FAIL(614, HttpGetServerThreadId, -1)             /* 022 */
FAIL(615, HttpGetServerTransferInfo, -1)         /* 022 */
FAIL(616, HttpGetServerUuid, -1)                 /* 022 */
FAIL(617, HttpGetServerUuidString, -1)           /* 022 */
FAIL(618, HttpGetServiceName, -1)                /* 012 020 */
FAIL(619, HttpGetServicePort, -1)                /* 012 020 */
FAIL(620, HttpGetStatus, -1)                     /* 012 020 */
FAIL(621, HttpGetTaskError, -1)                  /* 012 020 */
FAIL(623, HttpGetTaskId, -1)                     /* 012 020 */
FAIL(624, HttpGetTaskStatusEx, -1)               /* 012 020 */
FAIL(626, HttpGetTimeout, -1)                    /* 012 020 */
FAIL(627, HttpGetTransferStatus, -1)             /* 020 */
FAIL(628, HttpGetTransferStatusEx, -1)           /* 012 020 */
FAIL(629, HttpGetVirtualHostId, -1)              /* 022 */
FAIL(630, HttpGetVirtualHostName, -1)            /* 022 */
FAIL(631, HttpInitializeClass, 0)                /* 012 020 */
FAIL(632, HttpInitializeServerClass, 0)          /* 022 */
FAIL(633, HttpIsBlocking, 0)                     /* 012 020 */
FAIL(634, HttpIsClientAuthenticated, 0)          /* 022 */
FAIL(635, HttpIsCommandEnabled, 0)               /* 022 */
FAIL(636, HttpIsConnected, 0)                    /* 012 020 */
FAIL(637, HttpIsReadable, 0)                     /* 012 020 */
FAIL(638, HttpIsServerListening, 0)              /* 022 */
FAIL(639, HttpIsWritable, 0)                     /* 012 020 */
FAIL(642, HttpOpenFile, -1)                      /* 012 020 */
FAIL(643, HttpOpenFileEx, -1)                    /* 012 020 */
FAIL(644, HttpParseUrl, 0)                       /* 012 020 */
FAIL(645, HttpPatchData, -1)                     /* 012 */
FAIL(646, HttpPostData, -1)                      /* 012 020 */
FAIL(647, HttpPostFile, -1)                      /* 012 020 */
FAIL(648, HttpPostJson, -1)                      /* 012 */
FAIL(649, HttpPostText, -1)                      /* 012 */
FAIL(650, HttpPostTextEx, -1)                    /* 012 */
FAIL(651, HttpPostXml, -1)                       /* 012 020 */
FAIL(652, HttpProxyConnect, -1)                  /* 012 020 */
FAIL(653, HttpPutData, -1)                       /* 012 020 */
FAIL(654, HttpPutDataEx, -1)                     /* 012 */
FAIL(655, HttpPutFile, -1)                       /* 020 */
FAIL(656, HttpPutFileEx, -1)                     /* 012 020 */
FAIL(657, HttpPutTextEx, -1)                     /* 012 */
FAIL(658, HttpRead, -1)                          /* 012 020 */
FAIL(659, HttpReceiveRequest, -1)                /* 022 */
FAIL(660, HttpRedirectRequest, -1)               /* 022 */
FAIL(661, HttpRegisterEvent, -1)                 /* 012 020 */
FAIL(663, HttpRegisterHandler, -1)               /* 022 */
FAIL(664, HttpRegisterProgram, -1)               /* 022 */
FAIL(665, HttpRenameServerLogFile, -1)           /* 022 */
FAIL(666, HttpRequireAuthentication, -1)         /* 022 */
FAIL(667, HttpSendErrorResponse, -1)             /* 022 */
FAIL(668, HttpSendResponseData, -1)              /* 022 */
FAIL(669, HttpSendResponse, -1)                  /* 022 */
FAIL(670, HttpServerAsyncNotify, -1)             /* 022 */
FAIL(671, HttpServerRestart, -1)                 /* 022 */
FAIL(672, HttpServerResume, -1)                  /* 022 */
FAIL(673, HttpServerStart, -1)                   /* 022 */
FAIL(674, HttpServerStop, 0)                     /* 022 */
FAIL(675, HttpServerSuspend, -1)                 /* 022 */
FAIL(676, HttpServerThrottle, 0)                 /* 022 */
FAIL(678, HttpSetClientAccess, 0)                /* 022 */
FAIL(679, HttpSetClientHeader, -1)               /* 022 */
FAIL(680, HttpSetClientIdleTime, 0)              /* 022 */
FAIL(682, HttpSetClientVariable, -1)             /* 022 */
FAIL(683, HttpSetCommandFile, 0)                 /* 022 */
FAIL(684, HttpSetCookie, -1)                     /* 012 020 */
FAIL(685, HttpSetDefaultUserAgent, -1)           /* 012 020 */
FAIL(686, HttpSetDefaultZoneId, -1)              /* 012 020 */
FAIL(687, HttpSetEncodingType, -1)               /* 012 020 */
FAIL(688, HttpSetFileZoneInfo, -1)               /* 012 020 */
FAIL(689, HttpSetFormProperties, -1)             /* 012 020 */
SETERR(690, HttpSetLastError)                    /* 012 020 */
FAIL(691, HttpSetOption, -1)                     /* 012 020 */
FAIL(692, HttpSetPriority, -1)                   /* 012 020 */
FAIL(693, HttpSetRequestHeader, -1)              /* 012 020 */
SETSRVERR(695, HttpSetServerError)               /* 022 */
FAIL(696, HttpSetServerIdentity, -1)             /* 022 */
FAIL(697, HttpSetServerLogFile, 0)               /* 022 */
FAIL(698, HttpSetServerName, -1)                 /* 022 */
FAIL(700, HttpSetServerPriority, -1)             /* 022 */
FAIL(701, HttpSetServerStackSize, -1)            /* 022 */
FAIL(702, HttpSetTimeout, -1)                    /* 012 020 */
FAIL(703, HttpSubmitForm, -1)                    /* 012 020 */
FAIL(704, HttpTaskAbort, -1)                     /* 012 020 */
FAIL(705, HttpTaskDone, -1)                      /* 012 020 */
FAIL(706, HttpTaskResume, -1)                    /* 012 020 */
FAIL(707, HttpTaskSuspend, -1)                   /* 012 020 */
FAIL(708, HttpTaskWait, -1)                      /* 012 020 */
FAIL(709, HttpTaskWaitAll, -1)                   /* 012 020 */
FAIL(710, HttpTaskWaitAny, -1)                   /* 012 020 */
NOOP(711, HttpUninitializeClass)                 /* 012 020 */
NOOP(712, HttpUninitializeServerClass)           /* 022 */
FAIL(714, HttpUploadFile, -1)                    /* 012 020 */
FAIL(715, HttpUploadFileEx, -1)                  /* 012 020 */
FAIL(716, HttpValidateUrl, -1)                   /* 012 020 */
FAIL(717, HttpVerifyFile, -1)                    /* 012 020 */
FAIL(718, HttpWrite, -1)                         /* 012 020 */
FAIL(762, ImapAsyncConnect, -1)                  /* 015 */
FAIL(763, ImapAttachThread, -1)                  /* 015 */
FAIL(764, ImapCancel, -1)                        /* 015 */
FAIL(765, ImapCheckMailbox, -1)                  /* 015 */
FAIL(766, ImapCloseMessage, -1)                  /* 015 */
FAIL(767, ImapCommand, -1)                       /* 015 */
FAIL(768, ImapConnect, -1)                       /* 015 */
FAIL(769, ImapCopyMessage, -1)                   /* 015 */
FAIL(770, ImapCreateMailbox, -1)                 /* 015 */
FAIL(771, ImapCreateMessage, -1)                 /* 015 */
FAIL(772, ImapCreateSecurityCredentials, -1)     /* 015 */
FAIL(773, ImapDecodeMailboxName, -1)             /* 015 */
FAIL(774, ImapDeleteMailbox, -1)                 /* 015 */
FAIL(775, ImapDeleteMessage, -1)                 /* 015 */
FAIL(776, ImapDeleteSecurityCredentials, -1)     /* 015 */
FAIL(777, ImapDisableEvents, -1)                 /* 015 */
FAIL(778, ImapDisconnect, -1)                    /* 015 */
FAIL(779, ImapEnableEvents, -1)                  /* 015 */
FAIL(780, ImapEnableEventsEx, -1)                /* 015 */
FAIL(781, ImapEncodeMailboxName, -1)             /* 015 */
FAIL(782, ImapEnumMessages, -1)                  /* 015 */
FAIL(784, ImapExamineMailbox, -1)                /* 015 */
FAIL(785, ImapExpungeMailbox, -1)                /* 015 */
FAIL(786, ImapFormatAddress, -1)                 /* 015 */
FAIL(787, ImapFreezeEvents, -1)                  /* 015 */
FAIL(788, ImapGetAddress, -1)                    /* 015 */
FAIL(789, ImapGetCapability, -1)                 /* 015 */
FAIL(790, ImapGetCurrentMailbox, -1)             /* 015 */
FAIL(791, ImapGetDeletedMessages, -1)            /* 015 */
FAIL(792, ImapGetFirstMailbox, -1)               /* 015 */
FAIL(793, ImapGetHeaderValue, -1)                /* 015 */
FAIL(794, ImapGetHeaderValueEx, -1)              /* 015 */
FAIL(795, ImapGetHostAddress, -1)                /* 015 */
FAIL(796, ImapGetHostName, -1)                   /* 015 */
FAIL(797, ImapGetIdleThreadId, -1)               /* 015 */
GETERR(798, ImapGetLastError)                    /* 015 */
FAIL(799, ImapGetLocalAddress, -1)               /* 015 */
FAIL(800, ImapGetLocalName, -1)                  /* 015 */
FAIL(801, ImapGetMailboxDelimiter, -1)           /* 015 */
FAIL(802, ImapGetMailboxQuota, -1)               /* 015 */
FAIL(803, ImapGetMailboxSize, -1)                /* 015 */
FAIL(804, ImapGetMailboxStatus, -1)              /* 015 */
FAIL(805, ImapGetMailboxUid, -1)                 /* 015 */
FAIL(806, ImapGetMessage, -1)                    /* 015 */
FAIL(807, ImapGetMessageCount, -1)               /* 015 */
FAIL(808, ImapGetMessageCountEx, -1)             /* 015 */
FAIL(809, ImapGetMessageFlags, -1)               /* 015 */
FAIL(810, ImapGetMessageHeaders, -1)             /* 015 */
FAIL(811, ImapGetMessageId, -1)                  /* 015 */
FAIL(812, ImapGetMessageParts, -1)               /* 015 */
FAIL(813, ImapGetMessageSender, -1)              /* 015 */
FAIL(814, ImapGetMessageSize, -1)                /* 015 */
FAIL(815, ImapGetMessageUid, -1)                 /* 015 */
FAIL(816, ImapGetNewMessages, -1)                /* 015 */
FAIL(817, ImapGetNextMailbox, -1)                /* 015 */
FAIL(818, ImapGetResultCode, -1)                 /* 015 */
FAIL(819, ImapGetResultString, -1)               /* 015 */
FAIL(820, ImapGetSecurityInformation, -1)        /* 015 */
FAIL(821, ImapGetServiceName, -1)                /* 015 */
FAIL(822, ImapGetServicePort, -1)                /* 015 */
FAIL(823, ImapGetStatus, -1)                     /* 015 */
FAIL(824, ImapGetTimeout, -1)                    /* 015 */
FAIL(825, ImapGetTransferStatus, -1)             /* 015 */
FAIL(826, ImapGetUnseenMessages, -1)             /* 015 */
FAIL(827, ImapIdle, -1)                          /* 015 */
FAIL(828, ImapInitializeClass, 0)                /* 015 */
FAIL(829, ImapIsBlocking, 0)                     /* 015 */
FAIL(830, ImapIsConnected, 0)                    /* 015 */
FAIL(831, ImapIsReadable, 0)                     /* 015 */
FAIL(832, ImapIsWritable, 0)                     /* 015 */
FAIL(833, ImapLogin, -1)                         /* 015 */
FAIL(834, ImapOpenMessage, -1)                   /* 015 */
FAIL(835, ImapOpenMessageEx, -1)                 /* 015 */
FAIL(836, ImapRead, -1)                          /* 015 */
FAIL(837, ImapRegisterEvent, -1)                 /* 015 */
FAIL(838, ImapRenameMailbox, -1)                 /* 015 */
FAIL(839, ImapReselectMailbox, -1)               /* 015 */
FAIL(840, ImapSearchMailbox, -1)                 /* 015 */
FAIL(841, ImapSelectMailbox, -1)                 /* 015 */
SETERR(842, ImapSetLastError)                    /* 015 */
FAIL(843, ImapSetMailboxQuota, -1)               /* 015 */
FAIL(844, ImapSetMessageFlags, -1)               /* 015 */
FAIL(845, ImapSetTimeout, -1)                    /* 015 */
FAIL(846, ImapSortMailbox, -1)                   /* 015 */
FAIL(847, ImapStoreMessage, -1)                  /* 015 */
FAIL(848, ImapSubscribeMailbox, -1)              /* 015 */
FAIL(849, ImapUndeleteMessage, -1)               /* 015 */
NOOP(850, ImapUninitializeClass)                 /* 015 */
FAIL(851, ImapUnselectMailbox, -1)               /* 015 */
FAIL(852, ImapUnsubscribeMailbox, -1)            /* 015 */
FAIL(853, ImapWrite, -1)                         /* 015 */
FAIL(854, MimeAppendMessageText, -1)             /* 010 015 */
FAIL(855, MimeAttachData, 0)                     /* 010 015 */
FAIL(856, MimeAttachFile, 0)                     /* 010 015 */
FAIL(857, MimeAttachImage, 0)                    /* 010 015 */
FAIL(858, MimeAttachThread, -1)                  /* 010 015 */
FAIL(859, MimeClearMessageHeaders, -1)           /* 010 015 */
FAIL(860, MimeClearMessageText, -1)              /* 010 015 */
FAIL(861, MimeCloseMessage, -1)                  /* 010 015 */
FAIL(862, MimeCloseMessageStore, 0)              /* 010 015 */
FAIL(863, MimeCompareMessageText, -1)            /* 010 015 */
FAIL(864, MimeComposeMessage, -1)                /* 010 015 */
FAIL(865, MimeConvertMessageStore, -1)           /* 010 015 */
FAIL(866, MimeCopyMessageStore, -1)              /* 010 015 */
FAIL(867, MimeCreateMessage, -1)                 /* 010 015 */
FAIL(868, MimeCreateMessagePart, -1)             /* 010 015 */
FAIL(869, MimeCreateMessagePartEx, -1)           /* 010 015 */
FAIL(871, MimeDecodeTextEx, -1)                  /* 010 */
FAIL(872, MimeDeleteMessageHeader, 0)            /* 010 015 */
FAIL(873, MimeDeleteMessagePart, 0)              /* 010 015 */
FAIL(874, MimeDeleteStoredMessage, 0)            /* 010 015 */
FAIL(876, MimeEncodeTextEx, -1)                  /* 010 */
FAIL(877, MimeEnumMessageHeaders, -1)            /* 010 015 */
FAIL(878, MimeEnumMessageRecipients, -1)         /* 010 015 */
FAIL(879, MimeExportMessage, -1)                 /* 010 015 */
FAIL(880, MimeExportMessageEx, 0)                /* 010 015 */
FAIL(881, MimeExtractAllFiles, -1)               /* 010 015 */
FAIL(882, MimeExtractFile, -1)                   /* 010 015 */
FAIL(883, MimeExtractFileEx, -1)                 /* 010 015 */
FAIL(884, MimeFilterMessageText, -1)             /* 010 015 */
FAIL(885, MimeFindAttachment, -1)                /* 010 015 */
FAIL(886, MimeFindMessageTextEx, -1)             /* 010 015 */
FAIL(887, MimeFindStoredMessage, -1)             /* 010 015 */
FAIL(888, MimeFlushMessageStore, -1)             /* 010 015 */
FAIL(889, MimeFormatDate64, -1)                  /* 010 015 */
FAIL(890, MimeGetAllHeaders, -1)                 /* 010 015 */
FAIL(891, MimeGetAllRecipients, -1)              /* 010 015 */
FAIL(892, MimeGetAttachedFileName, -1)           /* 010 015 */
FAIL(893, MimeGetAuthenticationResults, -1)      /* 010 */
FAIL(894, MimeGetContentDigest, -1)              /* 010 015 */
FAIL(895, MimeGetContentLength, -1)              /* 010 015 */
FAIL(896, MimeGetExportOptions, -1)              /* 010 015 */
FAIL(897, MimeGetFileContentType, -1)            /* 010 015 */
FAIL(898, MimeGetFirstMessageHeader, 0)          /* 010 015 */
GETERR(899, MimeGetLastError)                    /* 010 015 */
FAIL(900, MimeGetLastStoredMessage, -1)          /* 010 015 */
FAIL(901, MimeGetMessageBoundary, 0)             /* 010 015 */
FAIL(902, MimeGetMessageDateEx, -1)              /* 010 015 */
FAIL(903, MimeGetMessageHeader, 0)               /* 010 015 */
FAIL(904, MimeGetMessageHeaderEx, -1)            /* 010 015 */
FAIL(905, MimeGetMessageLinks, -1)               /* 010 */
FAIL(906, MimeGetMessagePart, -1)                /* 010 015 */
FAIL(907, MimeGetMessagePartCount, -1)           /* 010 015 */
FAIL(908, MimeGetMessageText, -1)                /* 010 015 */
FAIL(909, MimeGetMessageVersion, -1)             /* 010 015 */
FAIL(910, MimeGetNextMessageHeader, 0)           /* 010 015 */
FAIL(911, MimeGetStoredMessage, -1)              /* 010 015 */
FAIL(912, MimeGetStoredMessageCount, -1)         /* 010 015 */
FAIL(913, MimeImportMessage, 0)                  /* 010 015 */
FAIL(914, MimeImportMessageEx, 0)                /* 010 015 */
FAIL(915, MimeInitializeClass, 0)                /* 010 015 */
FAIL(916, MimeNormalizeText, -1)                 /* 010 */
FAIL(917, MimeOpenMessage, -1)                   /* 010 */
FAIL(918, MimeOpenMessageStore, -1)              /* 010 015 */
FAIL(919, MimeParseAddress, -1)                  /* 010 015 */
FAIL(920, MimeParseDate64, -1)                   /* 010 015 */
FAIL(921, MimeParseHeader, -1)                   /* 010 015 */
FAIL(922, MimeParseText, 0)                      /* 010 015 */
FAIL(923, MimePurgeMessageStore, 0)              /* 010 015 */
FAIL(924, MimeReplaceStoredMessage, 0)           /* 010 015 */
FAIL(925, MimeResetMessage, 0)                   /* 010 015 */
FAIL(926, MimeSetExportOptions, -1)              /* 010 015 */
FAIL(927, MimeSetFileContentType, -1)            /* 010 015 */
SETERR(928, MimeSetLastError)                    /* 010 015 */
FAIL(929, MimeSetMessageDate, -1)                /* 010 015 */
FAIL(930, MimeSetMessageHeader, 0)               /* 010 015 */
FAIL(931, MimeSetMessageHeaderEx, -1)            /* 010 015 */
FAIL(932, MimeSetMessagePart, -1)                /* 010 015 */
FAIL(933, MimeSetMessageText, -1)                /* 010 015 */
FAIL(934, MimeSetMessageVersion, -1)             /* 010 015 */
FAIL(935, MimeStoreMessage, -1)                  /* 010 015 */
NOOP(936, MimeUninitializeClass)                 /* 010 015 */
FAIL(1087, PopAsyncConnect, -1)                  /* 015 */
FAIL(1088, PopAttachThread, -1)                  /* 015 */
FAIL(1089, PopCancel, -1)                        /* 015 */
FAIL(1090, PopChangePassword, -1)                /* 015 */
FAIL(1091, PopCloseMessage, -1)                  /* 015 */
FAIL(1092, PopCommand, -1)                       /* 015 */
FAIL(1093, PopConnect, -1)                       /* 015 */
FAIL(1094, PopCreateSecurityCredentials, -1)     /* 015 */
FAIL(1095, PopDeleteMessage, -1)                 /* 015 */
FAIL(1096, PopDeleteSecurityCredentials, -1)     /* 015 */
FAIL(1097, PopDisableEvents, -1)                 /* 015 */
FAIL(1098, PopDisconnect, -1)                    /* 015 */
FAIL(1099, PopEnableEvents, -1)                  /* 015 */
FAIL(1100, PopEnableEventsEx, -1)                /* 015 */
FAIL(1101, PopFormatAddress, -1)                 /* 015 */
FAIL(1102, PopFreezeEvents, -1)                  /* 015 */
FAIL(1103, PopGetAddress, -1)                    /* 015 */
FAIL(1104, PopGetHeaderValue, -1)                /* 015 */
FAIL(1105, PopGetHostAddress, -1)                /* 015 */
FAIL(1106, PopGetHostName, -1)                   /* 015 */
GETERR(1107, PopGetLastError)                    /* 005 015 */
FAIL(1108, PopGetLocalAddress, -1)               /* 015 */
FAIL(1109, PopGetLocalName, -1)                  /* 015 */
FAIL(1110, PopGetMessage, -1)                    /* 015 */
FAIL(1111, PopGetMessageCount, -1)               /* 015 */
FAIL(1112, PopGetMessageCountEx, -1)             /* 015 */
FAIL(1113, PopGetMessageHeaders, -1)             /* 015 */
FAIL(1114, PopGetMessageId, -1)                  /* 015 */
FAIL(1115, PopGetMessageSender, -1)              /* 015 */
FAIL(1116, PopGetMessageSize, -1)                /* 015 */
FAIL(1117, PopGetMessageUid, -1)                 /* 015 */
FAIL(1118, PopGetMultiLine, -1)                  /* 015 */
FAIL(1119, PopGetResultCode, -1)                 /* 015 */
FAIL(1120, PopGetResultString, -1)               /* 015 */
FAIL(1121, PopGetSecurityInformation, -1)        /* 015 */
FAIL(1122, PopGetServiceName, -1)                /* 015 */
FAIL(1123, PopGetServicePort, -1)                /* 015 */
FAIL(1124, PopGetStatus, -1)                     /* 015 */
FAIL(1125, PopGetTimeout, -1)                    /* 015 */
FAIL(1126, PopGetTransferStatus, -1)             /* 015 */
FAIL(1127, PopInitializeClass, 0)                /* 015 */
FAIL(1128, PopIsBlocking, 0)                     /* 015 */
FAIL(1129, PopIsConnected, 0)                    /* 015 */
FAIL(1130, PopIsReadable, 0)                     /* 015 */
FAIL(1131, PopIsWritable, 0)                     /* 015 */
FAIL(1132, PopLogin, -1)                         /* 015 */
FAIL(1133, PopOpenMessage, -1)                   /* 015 */
FAIL(1134, PopRead, -1)                          /* 015 */
FAIL(1135, PopRegisterEvent, -1)                 /* 015 */
FAIL(1136, PopReset, -1)                         /* 015 */
FAIL(1137, PopSendMessage, -1)                   /* 015 */
SETERR(1138, PopSetLastError)                    /* 015 */
FAIL(1139, PopSetMultiLine, -1)                  /* 015 */
FAIL(1140, PopSetTimeout, -1)                    /* 015 */
FAIL(1141, PopStoreMessage, -1)                  /* 015 */
NOOP(1142, PopUninitializeClass)                 /* 015 */
FAIL(1143, PopWrite, -1)                         /* 015 */
FAIL(1180, RssCloseFeed, -1)                     /* 013 */
FAIL(1181, RssFindItem, 0)                       /* 013 */
FAIL(1182, RssGetFeedUrl, -1)                    /* 013 */
FAIL(1183, RssGetFirstItem, 0)                   /* 013 */
FAIL(1184, RssGetItemCount, -1)                  /* 013 */
FAIL(1185, RssGetItemProperty, -1)               /* 013 */
FAIL(1186, RssGetItemText, -1)                   /* 013 */
FAIL(1187, RssGetItem, -1)                       /* 013 */
GETERR(1188, RssGetLastError)                    /* 013 */
FAIL(1189, RssGetNextItem, -1)                   /* 013 */
FAIL(1190, RssInitializeClass, 0)                /* 013 */
FAIL(1191, RssOpenFeed, -1)                      /* 013 */
FAIL(1192, RssParseFeed, -1)                     /* 013 */
FAIL(1193, RssRefreshFeed, -1)                   /* 013 */
SETERR(1194, RssSetLastError)                    /* 013 */
FAIL(1195, RssStoreFeed, -1)                     /* 013 */
NOOP(1196, RssUninitializeClass)                 /* 013 */
FAIL(1197, RssValidateFeed, -1)                  /* 013 */
FAIL(1198, SmsGetFirstProvider, 0)               /* 008 */
FAIL(1199, SmsGetGateway, -1)                    /* 008 */
GETERR(1200, SmsGetLastError)                    /* 008 */
FAIL(1201, SmsGetNextProvider, 0)                /* 008 */
FAIL(1202, SmsGetProvider, -1)                   /* 008 */
FAIL(1203, SmsInitializeClass, 0)                /* 008 */
FAIL(1204, SmsSendMessage, -1)                   /* 008 */
SETERR(1205, SmsSetLastError)                    /* 008 */
NOOP(1206, SmsUninitializeClass)                 /* 008 */
FAIL(1207, SmtpAddRecipient, -1)                 /* 004 015 */
FAIL(1208, SmtpAppendMessage, -1)                /* 004 */
FAIL(1209, SmtpAsyncConnect, -1)                 /* 004 */
FAIL(1210, SmtpAsyncSendMessage, -1)             /* 004 */
FAIL(1212, SmtpAttachThread, -1)                 /* 004 015 */
FAIL(1213, SmtpAuthenticate, -1)                 /* 004 015 */
FAIL(1214, SmtpCancel, -1)                       /* 004 015 */
FAIL(1215, SmtpCloseMessage, -1)                 /* 004 015 */
FAIL(1216, SmtpCommand, -1)                      /* 004 015 */
FAIL(1217, SmtpConnect, -1)                      /* 004 015 */
FAIL(1218, SmtpCreateMessage, -1)                /* 004 015 */
FAIL(1219, SmtpCreateSecurityCredentials, -1)    /* 004 015 */
FAIL(1220, SmtpDeleteSecurityCredentials, -1)    /* 004 015 */
FAIL(1221, SmtpDisableEvents, -1)                /* 004 015 */
FAIL(1222, SmtpDisconnect, -1)                   /* 004 015 */
FAIL(1223, SmtpEnableEvents, -1)                 /* 004 015 */
FAIL(1224, SmtpEnableEventsEx, -1)               /* 004 015 */
FAIL(1225, SmtpEnumTasks, -1)                    /* 004 */
FAIL(1226, SmtpExpandAddress, -1)                /* 004 015 */
FAIL(1227, SmtpFormatAddress, -1)                /* 004 015 */
FAIL(1228, SmtpFreezeEvents, -1)                 /* 004 015 */
FAIL(1229, SmtpGetAddress, -1)                   /* 004 015 */
FAIL(1230, SmtpGetCurrentDate, -1)               /* 004 015 */
FAIL(1231, SmtpGetDeliveryOptions, -1)           /* 004 015 */
FAIL(1232, SmtpGetExtendedOptions, -1)           /* 004 015 */
FAIL(1233, SmtpGetHostAddress, -1)               /* 004 015 */
FAIL(1234, SmtpGetHostName, -1)                  /* 004 015 */
GETERR(1235, SmtpGetLastError)                   /* 004 015 */
FAIL(1236, SmtpGetLocalAddress, -1)              /* 004 015 */
FAIL(1237, SmtpGetLocalName, -1)                 /* 004 015 */
FAIL(1238, SmtpGetResultCode, -1)                /* 004 015 */
FAIL(1239, SmtpGetResultString, -1)              /* 004 015 */
FAIL(1240, SmtpGetSecurityInformation, -1)       /* 004 015 */
FAIL(1241, SmtpGetServiceName, -1)               /* 004 015 */
FAIL(1242, SmtpGetServicePort, -1)               /* 004 015 */
FAIL(1243, SmtpGetStatus, -1)                    /* 004 015 */
FAIL(1244, SmtpGetTaskError, -1)                 /* 004 */
FAIL(1245, SmtpGetTaskId, -1)                    /* 004 */
FAIL(1246, SmtpGetTaskStatus, -1)                /* 004 */
FAIL(1247, SmtpGetTimeout, -1)                   /* 004 015 */
FAIL(1248, SmtpGetTransferStatus, -1)            /* 004 015 */
FAIL(1249, SmtpInitializeClass, 0)               /* 004 015 */
FAIL(1250, SmtpIsBlocking, 0)                    /* 004 015 */
FAIL(1251, SmtpIsConnected, 0)                   /* 004 015 */
FAIL(1252, SmtpIsReadable, 0)                    /* 004 015 */
FAIL(1253, SmtpIsWritable, 0)                    /* 004 015 */
FAIL(1254, SmtpRegisterEvent, -1)                /* 004 015 */
FAIL(1255, SmtpReset, -1)                        /* 004 015 */
FAIL(1256, SmtpSendMessage, -1)                  /* 004 015 */
FAIL(1257, SmtpSetDeliveryOptions, -1)           /* 004 015 */
SETERR(1258, SmtpSetLastError)                   /* 004 015 */
FAIL(1259, SmtpSetTimeout, -1)                   /* 004 015 */
FAIL(1260, SmtpTaskAbort, -1)                    /* 004 */
FAIL(1261, SmtpTaskDone, -1)                     /* 004 */
FAIL(1262, SmtpTaskResume, -1)                   /* 004 */
FAIL(1263, SmtpTaskSuspend, -1)                  /* 004 */
FAIL(1264, SmtpTaskWait, -1)                     /* 004 */
FAIL(1265, SmtpTaskWaitAll, -1)                  /* 004 */
FAIL(1266, SmtpTaskWaitAny, -1)                  /* 004 */
NOOP(1267, SmtpUninitializeClass)                /* 004 015 */
FAIL(1268, SmtpVerifyAddress, -1)                /* 004 015 */
FAIL(1269, SmtpWrite, -1)                        /* 004 015 */
FAIL(1270, SshAsyncConnect, -1)                  /* 007 */
FAIL(1271, SshAttachThread, -1)                  /* 007 */
FAIL(1272, SshCancel, -1)                        /* 007 */
FAIL(1273, SshConnect, -1)                       /* 007 */
FAIL(1274, SshControl, -1)                       /* 007 */
FAIL(1275, SshCreateSecurityCredentials, -1)     /* 007 */
FAIL(1276, SshDeleteSecurityCredentials, -1)     /* 007 */
FAIL(1277, SshDisableEvents, -1)                 /* 007 */
FAIL(1278, SshDisconnect, -1)                    /* 007 */
FAIL(1279, SshEnableEvents, -1)                  /* 007 */
FAIL(1280, SshEnableEventsEx, -1)                /* 007 */
FAIL(1281, SshExecute, -1)                       /* 007 */
FAIL(1282, SshFormatAddress, -1)                 /* 007 */
FAIL(1283, SshFreezeEvents, -1)                  /* 007 */
FAIL(1284, SshGetAddress, -1)                    /* 007 */
FAIL(1285, SshGetExitCode, -1)                   /* 007 */
FAIL(1286, SshGetHostAddress, -1)                /* 007 */
FAIL(1287, SshGetHostName, -1)                   /* 007 */
GETERR(1288, SshGetLastError)                    /* 007 */
FAIL(1289, SshGetLineMode, -1)                   /* 007 */
FAIL(1290, SshGetLocalAddress, -1)               /* 007 */
FAIL(1291, SshGetLocalName, -1)                  /* 007 */
FAIL(1292, SshGetSecurityInformation, -1)        /* 007 */
FAIL(1293, SshGetServiceName, -1)                /* 007 */
FAIL(1294, SshGetServicePort, -1)                /* 007 */
FAIL(1295, SshGetStatus, -1)                     /* 007 */
FAIL(1296, SshGetTimeout, -1)                    /* 007 */
FAIL(1297, SshInitializeClass, 0)                /* 007 */
FAIL(1298, SshIsBlocking, 0)                     /* 007 */
FAIL(1299, SshIsConnected, 0)                    /* 007 */
FAIL(1300, SshIsReadable, 0)                     /* 007 */
FAIL(1301, SshIsWritable, 0)                     /* 007 */
FAIL(1302, SshPeek, -1)                          /* 007 */
FAIL(1303, SshRead, -1)                          /* 007 */
FAIL(1304, SshReadLine, 0)                       /* 007 */
FAIL(1305, SshRegisterEvent, -1)                 /* 007 */
FAIL(1306, SshSearch, 0)                         /* 007 */
SETERR(1307, SshSetLastError)                    /* 007 */
FAIL(1308, SshSetLineMode, -1)                   /* 007 */
FAIL(1309, SshSetTimeout, -1)                    /* 007 */
NOOP(1310, SshUninitializeClass)                 /* 007 */
FAIL(1311, SshWrite, -1)                         /* 007 */
FAIL(1312, SshWriteLine, 0)                      /* 007 */
FAIL(1313, TelnetAbort, -1)                      /* 021 */
FAIL(1314, TelnetAsyncConnect, -1)               /* 021 */
FAIL(1315, TelnetAttachThread, -1)               /* 021 */
FAIL(1316, TelnetBreak, -1)                      /* 021 */
FAIL(1317, TelnetCancel, -1)                     /* 021 */
FAIL(1318, TelnetConnect, -1)                    /* 021 */
FAIL(1319, TelnetCreateSecurityCredentials, -1)  /* 021 */
FAIL(1320, TelnetDeleteSecurityCredentials, -1)  /* 021 */
FAIL(1321, TelnetDisableEvents, -1)              /* 021 */
FAIL(1322, TelnetDisconnect, -1)                 /* 021 */
FAIL(1323, TelnetEnableEvents, -1)               /* 021 */
FAIL(1324, TelnetEnableEventsEx, -1)             /* 021 */
FAIL(1325, TelnetFormatAddress, -1)              /* 021 */
FAIL(1326, TelnetFreezeEvents, -1)               /* 021 */
FAIL(1327, TelnetGetAddress, -1)                 /* 021 */
FAIL(1328, TelnetGetHostAddress, -1)             /* 021 */
FAIL(1329, TelnetGetHostName, -1)                /* 021 */
GETERR(1330, TelnetGetLastError)                 /* 021 */
FAIL(1331, TelnetGetLocalAddress, -1)            /* 021 */
FAIL(1332, TelnetGetLocalName, -1)               /* 021 */
FAIL(1333, TelnetGetMode, -1)                    /* 021 */
FAIL(1334, TelnetGetSecurityInformation, -1)     /* 021 */
FAIL(1335, TelnetGetServiceName, -1)             /* 021 */
FAIL(1336, TelnetGetServicePort, -1)             /* 021 */
FAIL(1337, TelnetGetStatus, -1)                  /* 021 */
FAIL(1338, TelnetGetTerminalType, -1)            /* 021 */
FAIL(1339, TelnetGetTimeout, -1)                 /* 021 */
FAIL(1340, TelnetInitializeClass, 0)             /* 021 */
FAIL(1341, TelnetIsBlocking, 0)                  /* 021 */
FAIL(1342, TelnetIsConnected, 0)                 /* 021 */
FAIL(1343, TelnetIsReadable, 0)                  /* 021 */
FAIL(1344, TelnetIsThere, 0)                     /* 021 */
FAIL(1345, TelnetIsWritable, 0)                  /* 021 */
FAIL(1346, TelnetLogin, -1)                      /* 021 */
FAIL(1347, TelnetRead, -1)                       /* 021 */
FAIL(1348, TelnetReadLine, 0)                    /* 021 */
FAIL(1349, TelnetRegisterEvent, -1)              /* 021 */
FAIL(1350, TelnetSearch, 0)                      /* 021 */
SETERR(1351, TelnetSetLastError)                 /* 021 */
FAIL(1352, TelnetSetMode, -1)                    /* 021 */
FAIL(1353, TelnetSetTerminalType, -1)            /* 021 */
FAIL(1354, TelnetSetTimeout, -1)                 /* 021 */
NOOP(1355, TelnetUninitializeClass)              /* 021 */
FAIL(1356, TelnetWrite, -1)                      /* 021 */
FAIL(1357, TelnetWriteLine, 0)                   /* 021 */
FAIL(1358, TimeAttachThread, -1)                 /* 006 */
FAIL(1359, TimeDisableEvents, -1)                /* 006 */
FAIL(1360, TimeEnableEvents, -1)                 /* 006 */
FAIL(1361, TimeEnableEventsEx, -1)               /* 006 */
FAIL(1362, TimeFormatAddress, -1)                /* 006 */
FAIL(1363, TimeFreezeEvents, -1)                 /* 006 */
FAIL(1364, TimeGetAddress, -1)                   /* 006 */
FAIL(1365, TimeGetHostAddress, -1)               /* 006 */
FAIL(1366, TimeGetHostName, -1)                  /* 006 */
GETERR(1367, TimeGetLastError)                   /* 006 */
FAIL(1368, TimeGetLocalAddress, -1)              /* 006 */
FAIL(1369, TimeGetLocalName, -1)                 /* 006 */
FAIL(1370, TimeGetServiceName, -1)               /* 006 */
FAIL(1371, TimeGetServicePort, -1)               /* 006 */
FAIL(1372, TimeGetStatus, -1)                    /* 006 */
FAIL(1373, TimeInitializeClass, 0)               /* 006 */
FAIL(1374, TimeRegisterEvent, -1)                /* 006 */
SETERR(1375, TimeSetLastError)                   /* 006 */
NOOP(1376, TimeUninitializeClass)                /* 006 */
FAIL(1377, GetNetworkTime64, 0)                  /* 006 */
FAIL(1378, QueryNetworkTime, -1)                 /* 006 */
FAIL(1379, ReadNetworkTime64, 0)                 /* 006 */
FAIL(1380, UpdateLocalTime64, 0)                 /* 006 */
GETERR(1399, WebGetLastError)                    /* 014 */
FAIL(1436, WhoisAsyncConnect, -1)                /* 019 */
FAIL(1437, WhoisAttachThread, -1)                /* 019 */
FAIL(1438, WhoisCancel, -1)                      /* 019 */
FAIL(1439, WhoisConnect, -1)                     /* 019 */
FAIL(1440, WhoisDisableEvents, -1)               /* 019 */
FAIL(1441, WhoisDisconnect, -1)                  /* 019 */
FAIL(1442, WhoisEnableEvents, -1)                /* 019 */
FAIL(1443, WhoisEnableEventsEx, -1)              /* 019 */
FAIL(1444, WhoisFormatAddress, -1)               /* 019 */
FAIL(1445, WhoisFreezeEvents, -1)                /* 019 */
FAIL(1446, WhoisGetAddress, -1)                  /* 019 */
FAIL(1447, WhoisGetHostAddress, -1)              /* 019 */
FAIL(1448, WhoisGetHostName, -1)                 /* 019 */
GETERR(1449, WhoisGetLastError)                  /* 019 */
FAIL(1450, WhoisGetLocalAddress, -1)             /* 019 */
FAIL(1451, WhoisGetLocalName, -1)                /* 019 */
FAIL(1452, WhoisGetServiceName, -1)              /* 019 */
FAIL(1453, WhoisGetServicePort, -1)              /* 019 */
FAIL(1454, WhoisGetStatus, -1)                   /* 019 */
FAIL(1455, WhoisGetTimeout, -1)                  /* 019 */
FAIL(1456, WhoisInitializeClass, 0)              /* 019 */
FAIL(1457, WhoisIsBlocking, 0)                   /* 019 */
FAIL(1458, WhoisIsConnected, 0)                  /* 019 */
FAIL(1459, WhoisIsReadable, 0)                   /* 019 */
FAIL(1460, WhoisRead, -1)                        /* 019 */
FAIL(1461, WhoisRegisterEvent, -1)               /* 019 */
FAIL(1462, WhoisSearch, -1)                      /* 019 */
SETERR(1463, WhoisSetLastError)                  /* 019 */
FAIL(1464, WhoisSetTimeout, -1)                  /* 019 */
NOOP(1465, WhoisUninitializeClass)               /* 019 */
GETERR(1492, LLmGetLastError)                    /* 003 */
