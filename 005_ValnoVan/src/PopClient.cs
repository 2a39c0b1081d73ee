/*
 * Declares, nested in PopClient, the error codes the POP client reports; each name and number
 * matches its entry in InternetMail.ErrorCode, with None as 0 for no error.
 */
namespace ValnoVan
{
    public class PopClient
    {
        public enum ErrorCode
        {
            None = 0,
            OperationCanceled = 10004,
            AccessDenied = 10013,
            InvalidParameter = 10014,
            InvalidHandle = 10038,
            AlreadyConnected = 10056,
            NotConnected = 10057,
            OperationTimeout = 10060,
            InvalidLicense = 12001,
            ProductNotLicensed = 12002,
            InvalidServicePort = 12006,
            InvalidMessageNumber = 12294,
        }
    }
}
