/*
 * Points ExceptionPartTests at LlmClientException through its code-taking and parameterless
 * constructors.
 */
using System;
using ValnoVan;

namespace ValnoVan.Tests
{
    public class LlmClientTests : ExceptionPartTests
    {
        protected override ApplicationException Wrap(int code) => new LlmClientException(code);
        protected override ApplicationException CaptureLastError() => new LlmClientException();
    }
}
