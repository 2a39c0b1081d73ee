/*
 * Lists the error codes the Terminal part reports, with None as zero.
 */
namespace ValnoVan
{
    public class Terminal
    {
        public enum ErrorCode
        {
            None = 0,
            InvalidParameter = 10014,
            InvalidLicense = 12001,
            ProductNotLicensed = 12002,
        }
    }
}
