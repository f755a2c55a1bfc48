namespace Terminal
{
    /// <summary>
    /// Receives the text TraceTextBox sends (typed characters or pasted text).
    /// </summary>
    internal delegate void SendEventHandler(object sender, SendEventArgs e);
}
