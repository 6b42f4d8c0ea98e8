using System;
using System.Threading;
using System.Threading.Tasks;

namespace EvriRio.RealTimeFeed.Example
{
    /// <summary>
    /// Prints the chip reads and reader status messages of one organisation and event until Enter.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: EvriRio.RealTimeFeed.Example ORGANISATION EVENT");
                return;
            }

            var chipReads = new ChipReads();
            var readerInfo = new ReaderInfo();
            Task.WhenAll(chipReads.Start(args[0], args[1], read => Console.WriteLine("read: " + read)),
                readerInfo.Start(args[0], args[1], info => Console.WriteLine("reader: " + info)))
                .ContinueWith(feed => Console.WriteLine("feed failed: " + feed.Exception.InnerException.Message),
                    TaskContinuationOptions.OnlyOnFaulted);
            Console.WriteLine("Listening to {0}-{1}; press Enter to stop.", args[0], args[1]);

            Console.ReadLine();
            chipReads.Stop();
            readerInfo.Stop();
            // Both close their connections within about 250 ms of Stop.
            Thread.Sleep(500);
        }
    }
}
