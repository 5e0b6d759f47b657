namespace SeltaRa
{
    /// <summary>
    /// Wraps the orders for the panels into frames and sends them. Declared with the members the
    /// command builders use; the framing and the sending belong to the panel connection issue.
    /// </summary>
    public static class CommunicationManager
    {
        /// <summary>The frame of an order that carries no panel id.</summary>
        public static byte[] BuildCommand(byte[] payload, bool inverted)
        {
            return payload;
        }

        /// <summary>The frame of an order for the panel cid.</summary>
        public static byte[] BuildCommandByCID(byte[] payload, int cid, bool invertedCid)
        {
            return payload;
        }
    }
}
