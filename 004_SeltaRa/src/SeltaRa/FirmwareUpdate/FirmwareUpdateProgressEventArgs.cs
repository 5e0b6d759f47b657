namespace SeltaRa.FirmwareUpdate
{
    using System;

    /// <summary>
    /// Progress of a firmware update: percentage done, a message, and whether it failed.
    /// </summary>
    public class FirmwareUpdateProgressEventArgs : EventArgs
    {
        public float Percentage;
        public string Message;
        public bool Failed;

        public FirmwareUpdateProgressEventArgs(float Percentage, string Message, bool Failed)
        {
            this.Percentage = Percentage;
            this.Message = Message;
            this.Failed = Failed;
        }
    }
}
