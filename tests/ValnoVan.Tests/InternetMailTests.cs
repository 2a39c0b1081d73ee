/*
 * Points ExceptionPartTests at InternetMailException through its code-taking and parameterless
 * constructors.
 */
using System;
using ValnoVan;

namespace ValnoVan.Tests
{
    public class InternetMailTests : ExceptionPartTests
    {
        protected override ApplicationException Wrap(int code) => new InternetMailException(code);
        protected override ApplicationException CaptureLastError() => new InternetMailException();
    }
}
