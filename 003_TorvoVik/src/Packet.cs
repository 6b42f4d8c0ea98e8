/*
 * Turns packet objects into byte arrays with BinaryFormatter and rebuilds them from bytes. Each
 * serializer writes the whole object graph into a MemoryStream and returns its contents. Each
 * deserializer copies the bytes into a fresh stream, rewinds it and deserializes through
 * PacketSerializationBinder, which rejects any type outside a fixed set before an object of it is
 * created. PacketX can be serialized here but has no matching deserializer in this file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TorvoVik
{
    [Serializable]
    public class Packet
    {
        public Enums.Modes mode { get; set; }
        public string comingFromLocationName { get; set; }

        public int BIBNumber { get; set; }
        public int eventId { get; set; }
        public DateTime dt { get; set; }
        public string dtString { get; set; }
        public string antennaPortNo { get; set; }
        public string readerIdentity { get; set; }
        public string PeakRSSIInDBM { get; set; }
        public int TCPPacketNo { get; set; }
        public int UDPPacketNo { get; set; }
        public Dictionary<string, string> rowData { get; set; }
        public bool deleteRow { get; set; }
        public bool isSameDayRegistration { get; set; }
        public int LapNo { get; set; }
        public string note { get; set; }

        public Packet()
        {
        }

        public byte[] ObjectToByteArray()
        {
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, this);
                return ms.ToArray();
            }
        }

        public Packet ByteArrayToObject(byte[] arrBytes)
        {
            var memStream = new MemoryStream();
            var binForm = new BinaryFormatter();
            binForm.Binder = new PacketSerializationBinder();

            // Write byte[] to memory stream
            memStream.Write(arrBytes, 0, arrBytes.Length);
            // Write leaves the position at the end of the data, so without this rewind Deserialize
            // would start reading at the end and fail instead of reading the packet.
            memStream.Seek(0, SeekOrigin.Begin);

            // A new Packet is returned and the instance this is called on is left unchanged. If
            // the root object is another allowed type, such as PacketX, the cast throws
            // InvalidCastException.
            return (Packet)binForm.Deserialize(memStream);
        }

        #region convert byte[] and object

        public static byte[] ObjectToByteArray(List<Packet> packets)
        {
            // An empty list yields null instead of a byte array, so callers must check for null. A
            // null list throws NullReferenceException here.
            if (packets.Count == 0)
                return null;

            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, packets);

                return ms.ToArray();
            }
        }
        public static List<Packet> ByteArrayToObjects(byte[] arrBytes)
        {
            var memStream = new MemoryStream();
            var binForm = new BinaryFormatter();
            binForm.Binder = new PacketSerializationBinder();

            // Write byte[] to memory stream
            memStream.Write(arrBytes, 0, arrBytes.Length);
            memStream.Seek(0, SeekOrigin.Begin);

            // The root of the stream must be a List<Packet>. A single serialized Packet passes the
            // binder but fails this cast.
            return (List<Packet>)binForm.Deserialize(memStream);
        }

        #endregion
    }

    /// <summary>
    /// Packet (smaller). Sending packet with fewer variables 
    /// to reduce packet bandwith.
    /// </summary>
    [Serializable]
    public class PacketX
    {
        public int BIB { get; set; }
        public string Time { get; set; }
        public string Location { get; set; }
        public Enums.Modes Mode { get; set; }

        public PacketX()
        {
        }

        public byte[] ObjectToByteArray()
        {
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, this);
                return ms.ToArray();
            }
        }
    }

    [Serializable]
    public class FeedManagerPacket
    {
        public int EventId { get; set; }
        public List<PacketX> PacketxList { get; set; }

        public FeedManagerPacket()
        {
            // Starting with an empty list lets callers add PacketX items at once, and an object
            // built here serializes an empty list rather than null.
            PacketxList = new List<PacketX>();
        }
        public byte[] ObjectToByteArray()
        {
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, this);
                return ms.ToArray();
            }
        }

        public FeedManagerPacket ByteArrayToObject(byte[] arrBytes)
        {
            var memStream = new MemoryStream();
            var binForm = new BinaryFormatter();
            binForm.Binder = new PacketSerializationBinder();

            // Write byte[] to memory stream
            memStream.Write(arrBytes, 0, arrBytes.Length);
            memStream.Seek(0, SeekOrigin.Begin);

            return (FeedManagerPacket)binForm.Deserialize(memStream);
        }
    }

    /// <summary>
    /// Restricts deserialization to the packet types and the framework types they contain.
    /// </summary>
    internal sealed class PacketSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// Primitives are not listed because IsAllowed accepts any primitive type. The default
        /// string comparer's runtime type is included because a serialized Dictionary&lt;string,
        /// string&gt; carries its comparer, which must also pass the binder for rowData to be
        /// rebuilt.
        /// </summary>
        private static readonly HashSet<Type> AllowedTypes = new HashSet<Type>
        {
            typeof(Packet),
            typeof(PacketX),
            typeof(FeedManagerPacket),
            typeof(Enums.Modes),
            typeof(string),
            typeof(DateTime),
            EqualityComparer<string>.Default.GetType()
        };

        /// <summary>
        /// Only open generic definitions are stored here, and IsAllowed checks each type argument
        /// on its own.
        /// </summary>
        private static readonly HashSet<Type> AllowedGenericDefinitions = new HashSet<Type>
        {
            typeof(List<>),
            typeof(Dictionary<,>),
            typeof(KeyValuePair<,>)
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null when the name cannot be resolved, and that case is
            // rejected together with disallowed types.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowed(type))
                throw new SerializationException("Type not allowed: " + typeName);
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            // An array is judged by its element type, so int[] passes because int is primitive and
            // string[] passes through AllowedTypes.
            if (type.IsArray)
                return IsAllowed(type.GetElementType());
            if (type.IsPrimitive || AllowedTypes.Contains(type))
                return true;
            // For example, Dictionary<string, string> has the definition Dictionary<,>, and both
            // of its arguments are string, so it passes. List<object> fails because object is
            // neither primitive nor listed.
            if (type.IsGenericType && AllowedGenericDefinitions.Contains(type.GetGenericTypeDefinition()))
            {
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                        return false;
                }
                return true;
            }
            return false;
        }
    }
}
