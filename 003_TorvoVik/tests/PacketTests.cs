using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace TorvoVik.Tests
{
    public class PacketTests
    {
        private static Packet MakePacket(int bib)
        {
            return new Packet
            {
                BIBNumber = bib,
                eventId = 7,
                mode = Enums.Modes.Finish,
                dt = new DateTime(2026, 5, 3, 9, 41, 12),
                rowData = new Dictionary<string, string> { { "FirstName", "Ana" }, { "Category", "10K" } }
            };
        }

        [Fact]
        public void OnePacketRoundTripsThroughBytes()
        {
            Packet back = new Packet().ByteArrayToObject(MakePacket(512).ObjectToByteArray());

            Assert.Equal(512, back.BIBNumber);
            Assert.Equal(7, back.eventId);
            Assert.Equal(Enums.Modes.Finish, back.mode);
            Assert.Equal(new DateTime(2026, 5, 3, 9, 41, 12), back.dt);
            Assert.Equal(MakePacket(512).rowData, back.rowData);
        }

        [Fact]
        public void BatchRoundTripsAndEmptyBatchGivesNull()
        {
            byte[] bytes = Packet.ObjectToByteArray(new List<Packet> { MakePacket(1), MakePacket(2), MakePacket(3) });
            List<Packet> back = Packet.ByteArrayToObjects(bytes);

            Assert.Equal(new[] { 1, 2, 3 }, back.ConvertAll(p => p.BIBNumber));
            Assert.Equal("10K", back[2].rowData["Category"]);
            Assert.Null(Packet.ObjectToByteArray(new List<Packet>()));
        }

        [Fact]
        public void FeedManagerPacketRoundTrips()
        {
            var feed = new FeedManagerPacket { EventId = 7 };
            feed.PacketxList.Add(new PacketX { BIB = 1, Time = "00:41:12", Location = "Finish", Mode = Enums.Modes.Finish });
            feed.PacketxList.Add(new PacketX { BIB = 2, Time = "00:12:03", Location = "5K", Mode = Enums.Modes.Split });

            FeedManagerPacket back = new FeedManagerPacket().ByteArrayToObject(feed.ObjectToByteArray());

            Assert.Equal(7, back.EventId);
            Assert.Equal(2, back.PacketxList.Count);
            Assert.Equal("5K", back.PacketxList[1].Location);
            Assert.Equal(Enums.Modes.Split, back.PacketxList[1].Mode);
        }

        [Fact]
        public void BinderRefusesWhatIsNotAllowed()
        {
            byte[] other;
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, new List<object> { "x" });
                other = ms.ToArray();
            }
            Assert.Throws<SerializationException>(() => Packet.ByteArrayToObjects(other));

            byte[] list = Packet.ObjectToByteArray(new List<Packet> { MakePacket(1) });
            Assert.Throws<InvalidCastException>(() => new Packet().ByteArrayToObject(list));
        }

        [Fact]
        public void RandomBytesCarryTheirLengthWhenAsked()
        {
            byte[] bytes = EncryptionUtils.GetRandomBytes(16, true);

            Assert.Equal(17, bytes.Length);
            Assert.Equal(16, bytes[0]);
            Assert.Equal(16, EncryptionUtils.GetRandomBytes(16, false).Length);
            Assert.Throws<ArgumentException>(() => EncryptionUtils.GetRandomBytes(256, true));
        }
    }
}
