/*
 * Carries outgoing terminal text to SendData handlers, a single char becoming a one-character
 * string.
 */
using System;

namespace Terminal
{
    internal class SendEventArgs: EventArgs
    {
        public string Data;
        public SendEventArgs(char data)
        {
            Data = data.ToString();
        }
        public SendEventArgs(string data = "")
        {
            Data = data;
        }
    }
}
