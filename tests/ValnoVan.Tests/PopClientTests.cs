/*
 * Plugs PopClientException into the inherited tests: one override builds it from a code, the other
 * takes no arguments.
 */
using System;
using ValnoVan;

namespace ValnoVan.Tests
{
    public class PopClientTests : ExceptionPartTests
    {
        protected override ApplicationException Wrap(int code) => new PopClientException(code);
        protected override ApplicationException CaptureLastError() => new PopClientException();
    }
}
