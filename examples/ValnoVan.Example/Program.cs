// Creates each part's main class and runs its first job against localhost, printing one line a part:
// the part, then the result or the exception's Number and Message.
using System;
using System.Reflection;
using ValnoVan;

/// <summary>
/// Builds one job per part and runs each through Run, so a failure in one part never stops the
/// later ones.
/// </summary>
static class Program
{
    /// <summary>
    /// The job returns an object so that a bool, a string or a count can all be printed by one
    /// interpolation.
    /// </summary>
    static void Run(string part, Func<object> job)
    {
        try
        {
            // The job runs inside the interpolation, so an exception from its body or from
            // disposing its object lands in the catch before anything is printed for the part.
            Console.WriteLine($"{part}: {job()}");
        }
        catch (Exception e)
        {
            // Reflection reads a public Number property if the exception type has one; for other
            // exceptions the null-conditional yields null and the line shows an empty number.
            object number = e.GetType().GetProperty("Number")?.GetValue(e);
            Console.WriteLine($"{part}: error {number} {e.Message}");
        }
    }

    static void Main()
    {
        // ThrowError = true turns the refused call into an exception, so the catch prints its
        // code; using var disposes the object when the lambda returns or throws.
        Run("InternetServer", () => { using var c = new InternetServer { ThrowError = true }; return c.Start("localhost", 8080); });
        Run("FileEncoder", () => { using var c = new FileEncoder { ThrowError = true }; return c.EncodeFile("localhost.txt", "localhost.b64", FileEncoder.EncodingType.Base64); });
        // Parts that only have an exception class throw one built from 12002, so the line shows
        // that code and its message.
        Run("LlmClient", () => throw new LlmClientException(12002));
        Run("SmtpClient", () => { using var c = new SmtpClient { ThrowError = true }; return c.Connect("localhost", 25); });
        Run("PopClient", () => throw new PopClientException(12002));
        Run("NetworkTime", () => { using var c = new NetworkTime { ThrowError = true }; return c.GetTime("localhost"); });
        Run("SshClient", () => { using var c = new SshClient { ThrowError = true }; return c.Connect("localhost", 22, "user", "secret"); });
        Run("TextMessage", () => { using var c = new TextMessage { ThrowError = true, Relay = true, ServerName = "localhost" }; return c.SendMessage("5551234567", "me@localhost", "hi"); });
        Run("InternetDialer", () => { using var c = new InternetDialer { ThrowError = true }; return c.Connect("5551234", "user", "pw"); });
        Run("MailMessage", () => { using var c = new MailMessage { ThrowError = true }; return c.Compose("a@localhost", "b@localhost", "Hi", "Body"); });
        // Resolve writes the address into a through ref, and the lambda returns that string rather
        // than Resolve's result.
        Run("DnsClient", () => { using var c = new DnsClient { ThrowError = true }; string a = ""; c.Resolve("localhost", ref a); return a; });
        Run("HttpClient", () => { using var c = new HttpClient { ThrowError = true }; return c.Connect("localhost", 80); });
        Run("NewsFeed", () => { using var c = new NewsFeed { ThrowError = true }; return c.Open("http://localhost/feed.xml"); });
        Run("WebStorage", () => throw new WebStorageException(12002));
        Run("InternetMail", () => throw new InternetMailException(12002));
        Run("FtpClient", () => throw new FtpClientException(12002));
        Run("FtpServer", () => { using var c = new FtpServer { ThrowError = true }; return c.Start("localhost", 2121); });
        Run("SocketWrench", () => { using var c = new SocketWrench { ThrowError = true }; return c.Connect("localhost", 7); });
        // Connect, Search and Read run in order; the first one to throw ends the job, so the later
        // steps only run after a success.
        Run("WhoisClient", () => { using var c = new WhoisClient { ThrowError = true }; c.Connect("localhost", 43); c.Search("example.com"); string s = ""; c.Read(ref s); return s; });
        Run("FileTransfer", () => { using var c = new FileTransfer { ThrowError = true }; return c.Connect("localhost", 21, "user", "pass"); });
        Run("TelnetClient", () => { using var c = new TelnetClient { ThrowError = true }; return c.Connect("localhost", 23); });
        Run("HttpServer", () => { using var s = new HttpServer { ThrowError = true }; return s.Start("localhost", 8080); });
        Run("TerminalEmulation", () => throw new TerminalEmulationException(12002));
        Run("FingerClient", () => { using var c = new FingerClient { ThrowError = true }; c.Connect("localhost", 79, "bob"); string s = ""; c.Read(ref s); return s; });
    }
}
