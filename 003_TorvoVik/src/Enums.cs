namespace TorvoVik
{
    /// <summary>
    /// Enumerations shared by the timing packets.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// Where in a race a read was taken.
        /// </summary>
        public enum Modes
        {
            Start,
            Split,
            Finish
        }
    }
}
