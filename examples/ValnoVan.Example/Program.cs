// Creates each part's main class and runs its first job against localhost, printing one line a part:
// the part, then the result or the exception's Number and Message.
using System;
using System.Reflection;
using ValnoVan;

static class Program
{
    static void Run(string part, Func<object> job)
    {
        try
        {
            Console.WriteLine($"{part}: {job()}");
        }
        catch (Exception e)
        {
            object number = e.GetType().GetProperty("Number")?.GetValue(e);
            Console.WriteLine($"{part}: error {number} {e.Message}");
        }
    }

    static void Main()
    {
        Run("FileEncoder", () => { using var c = new FileEncoder { ThrowError = true }; return c.EncodeFile("localhost.txt", "localhost.b64", FileEncoder.EncodingType.Base64); });
        Run("SmtpClient", () => { using var c = new SmtpClient { ThrowError = true }; return c.Connect("localhost", 25); });
        Run("NetworkTime", () => { using var c = new NetworkTime { ThrowError = true }; return c.GetTime("localhost"); });
        Run("TextMessage", () => { using var c = new TextMessage { ThrowError = true, Relay = true, ServerName = "localhost" }; return c.SendMessage("5551234567", "me@localhost", "hi"); });
        Run("DnsClient", () => { using var c = new DnsClient { ThrowError = true }; string a = ""; c.Resolve("localhost", ref a); return a; });
        Run("NewsFeed", () => { using var c = new NewsFeed { ThrowError = true }; return c.Open("http://localhost/feed.xml"); });
        Run("FingerClient", () => { using var c = new FingerClient { ThrowError = true }; c.Connect("localhost", 79, "bob"); string s = ""; c.Read(ref s); return s; });
    }
}
