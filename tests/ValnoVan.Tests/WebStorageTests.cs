using System;
using ValnoVan;

namespace ValnoVan.Tests
{
    /// <summary>
    /// Runs the shared exception tests from ExceptionPartTests; this class only supplies the two
    /// exception factories.
    /// </summary>
    public class WebStorageTests : ExceptionPartTests
    {
        protected override ApplicationException Wrap(int code) => new WebStorageException(code);
        protected override ApplicationException CaptureLastError() => new WebStorageException();
    }
}
