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
        Run("InternetServer", () => { using var c = new InternetServer { ThrowError = true }; return c.Start("localhost", 8080); });
        Run("NetworkTime", () => { using var c = new NetworkTime { ThrowError = true }; return c.GetTime("localhost"); });
        Run("FtpServer", () => { using var c = new FtpServer { ThrowError = true }; return c.Start("localhost", 2121); });
        Run("SocketWrench", () => { using var c = new SocketWrench { ThrowError = true }; return c.Connect("localhost", 7); });
        Run("FingerClient", () => { using var c = new FingerClient { ThrowError = true }; c.Connect("localhost", 79, "bob"); string s = ""; c.Read(ref s); return s; });
    }
}
