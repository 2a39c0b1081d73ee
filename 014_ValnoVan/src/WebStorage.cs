/*
 * Declares, nested in WebStorage, the error codes the storage client reports; every value here has
 * the same name and number in InternetMail.ErrorCode.
 */
namespace ValnoVan
{
    public class WebStorage
    {
        public enum ErrorCode
        {
            None = 0,
            OperationCanceled = 10004,
            OperationInProgress = 10036,
            AlreadyInProgress = 10037,
            InvalidHandle = 10038,
            NotConnected = 10057,
            OperationTimeout = 10060,
            InvalidLicense = 12001,
            ProductNotLicensed = 12002,
        }
    }
}
