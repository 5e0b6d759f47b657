namespace SeltaRa.Forms.Map
{
    /// <summary>
    /// This is the method delegate for mouse moved events
    /// </summary>
    public delegate void MouseMovedEvent();
}
