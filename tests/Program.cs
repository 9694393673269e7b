using System.Linq;

namespace paypal.Tests
{
    static class Program
    {
        // Runs NUnit in this process, so that Application.StartupPath is this folder, which holds data/ and media/.
        static int Main(string[] args)
        {
            return NUnit.ConsoleRunner.Runner.Main(new[] { typeof(Program).Assembly.Location, "-nologo", "-noresult", "-domain=None" }.Concat(args).ToArray());
        }
    }
}
