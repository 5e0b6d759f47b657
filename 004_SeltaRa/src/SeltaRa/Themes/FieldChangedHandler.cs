namespace SeltaRa.Themes
{
    /// <summary>
    /// Used to indicate that some field change as listened for.
    /// Useful as an event handler.
    /// </summary>
    /// <param name="sender">This was the caller to the event</param>
    /// <param name="e">This was the field change that occured</param>
    public delegate void FieldChangedHandler(object sender, FieldChangedEventArgs e);
}
