/*
 * Runs the receiver on the given URL, with Basic, header or no credentials, until killed.
 */
using System;
using System.Threading;

namespace LTReceiver
{
    /// <summary>
    /// LTReceiver.exe BaseUrl [basic User Password | header Name Token]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1 && args.Length != 4)
            {
                Console.Error.WriteLine("usage: LTReceiver.exe http://127.0.0.1:5080/ [basic User Password | header Name Token]");
                return 2;
            }
            string header = null, value = null;
            if (args.Length == 4 && args[1] == "basic") { header = "Authorization"; value = Receiver.BasicAuthValue(args[2], args[3]); }
            else if (args.Length == 4) { header = args[2]; value = args[3]; }

            var receiver = new Receiver(args[0], header, value, Console.Out);
            receiver.Start();
            Console.WriteLine("LTReceiver listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
