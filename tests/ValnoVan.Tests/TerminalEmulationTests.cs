/*
 * Runs the inherited exception tests against TerminalEmulationException, built either from a code
 * or from the last error.
 */
using System;
using ValnoVan;

namespace ValnoVan.Tests
{
    public class TerminalEmulationTests : ExceptionPartTests
    {
        protected override ApplicationException Wrap(int code) => new TerminalEmulationException(code);
        protected override ApplicationException CaptureLastError() => new TerminalEmulationException();
    }
}
