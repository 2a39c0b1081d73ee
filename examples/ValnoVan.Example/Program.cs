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
        Run("NetworkTime", () => { using var c = new NetworkTime { ThrowError = true }; return c.GetTime("localhost"); });
        Run("FileTransfer", () => { using var c = new FileTransfer { ThrowError = true }; return c.Connect("localhost", 21, "user", "pass"); });
        Run("FingerClient", () => { using var c = new FingerClient { ThrowError = true }; c.Connect("localhost", 79, "bob"); string s = ""; c.Read(ref s); return s; });
    }
}
