using System;
using System.Collections.Generic;
using TorvoVik;

namespace TorvoVik.Example
{
    /// <summary>
    /// Sends one packet through bytes, as the timing feed does, and prints what came back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var sent = new Packet
            {
                BIBNumber = 512,
                eventId = 7,
                mode = Enums.Modes.Finish,
                dt = new DateTime(2026, 5, 3, 9, 41, 12),
                comingFromLocationName = "Finish line",
                rowData = new Dictionary<string, string>
                {
                    { "FirstName", "Ana" },
                    { "LastName", "Ruiz" },
                    { "Category", "10K" }
                }
            };

            byte[] bytes = sent.ObjectToByteArray();
            Packet received = new Packet().ByteArrayToObject(bytes);

            Console.WriteLine("Sent {0} bytes; received:", bytes.Length);
            Console.WriteLine("  bib {0}, event {1}, mode {2}, time {3:yyyy-MM-dd HH:mm:ss}, from {4}",
                received.BIBNumber, received.eventId, received.mode, received.dt, received.comingFromLocationName);
            foreach (KeyValuePair<string, string> entry in received.rowData)
                Console.WriteLine("  {0} = {1}", entry.Key, entry.Value);
        }
    }
}
