using System;

namespace Solnolia.Common.LoggerClient
{
    /// <summary>
    /// The handler is internal while its args type is public, so code outside this assembly can use
    /// the args but not this delegate.
    /// </summary>
    internal delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);
}
