namespace SeltaRa.Classes.Communications.Send
{
    /// <summary>
    /// Has no members besides an empty constructor.
    /// </summary>
    internal class Online
    {

        public Online()
        {
        }
    }
}
