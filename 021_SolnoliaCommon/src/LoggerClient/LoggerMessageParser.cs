using System;

namespace Solnolia.Common.LoggerClient
{
    /// <summary>
    /// The handler of LoggerConnection.MessageReceived; like its args type it is internal to this assembly.
    /// </summary>
    internal delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);
}
