// Stand-in for the test set (the instrument): the console program that runs its command server.
using System;
using System.Globalization;
using System.Threading;

namespace TestSet
{
    static class Program
    {
        /// <summary>
        /// TestSet.exe [port] [--rev x.yyy]: listens on 127.0.0.1:port (default 8002) with the
        /// given firmware revision (default 6.100) until stopped, echoing what it is sent.
        /// </summary>
        static int Main(string[] args)
        {
            int port = TestSetServer.DEFAULT_PORT;
            string revision = TestSetServer.DEFAULT_REVISION;
            for (int i = 0; i < args.Length; i++)
            {
                double number;
                if (args[i] == "--rev" && i + 1 < args.Length && double.TryParse(args[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    revision = args[++i];
                }
                else if (!int.TryParse(args[i], NumberStyles.None, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535)
                {
                    Console.Error.WriteLine("usage: TestSet.exe [port] [--rev x.yyy]");
                    return 2;
                }
            }

            TestSetServer server = new TestSetServer(revision);
            server.M_Echo = Console.Out;
            server.Start(port);
            Console.WriteLine("Test set stand-in listening on 127.0.0.1:" + port + ", firmware " + revision + "-B1.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
