/*
 * Names library error values as unsigned constants, each with 0x8004 in its high 16 bits, the same
 * form InternetMailException builds by OR-ing a code into 0x80040000.
 */
namespace ValnoVan;

internal class LibraryError
{
	/// <summary>
	/// InternetMailException.Number reports only the low 16 bits, so for this value it reports
	/// 0x271C, which is 10012.
	/// </summary>
	public const uint OutOfMemory           = 0x8004271C;
	public const uint OperationInProgress   = 0x80042734;
	public const uint InvalidHandle         = 0x80042736;
	public const uint InvalidAddress        = 0x80042737;
	public const uint ProtocolNotSupported  = 0x8004273B;
	public const uint AlreadyConnected      = 0x80042748;
	public const uint NotConnected          = 0x80042749;
	public const uint InvalidLicense        = 0x80042EE1;
	public const uint ProductNotLicensed    = 0x80042EE2;
	public const uint NotImplemented        = 0x80042EE3;
	public const uint InvalidServicePort    = 0x80042EE6;
	public const uint OperationNotSupported = 0x80042FA9;
	public const uint InvalidMessagePart    = 0x80042FFA;
	public const uint InvalidMessageHeader  = 0x80042FFB;
	public const uint InvalidMessageBoundary = 0x80042FFC;
	public const uint NoMessageText         = 0x80043003;
	public const uint InvalidMessageNumber  = 0x80043006;
	public const uint NoReturnAddress       = 0x80043007;
	public const uint NoValidRecipients     = 0x80043008;
	public const uint InvalidRecipient      = 0x80043009;
	public const uint MessageNotDelivered   = 0x80043011;
	/// <summary>
	/// The values rise in order but are not contiguous, and any gap between them has no named
	/// constant here.
	/// </summary>
	public const uint NoMoreMailboxes		= 0x80043015;
}
