using System;
using System.Runtime.Serialization;


namespace Solnolia.StxVM
{
    /// <summary>Ereignisparamater für das "OnLoggerMessage"-Ereignis des Interpreters
    /// des <see cref="JetStxVM"/>.</summary>
    [DataContract]
    public class LoggerEventArgs : EventArgs
    {
        /// <summary>Der Status des Interpreters.</summary>
        /// <seealso cref="JetVMNotifyCode"/>
        [DataMember(Name = "Code")]
        private readonly int _code;

        /// <summary>Die aktuelle Nachricht des Logger-Event des <see cref="JetStxVM">STX-VM Interpreters</see>.</summary>
        [DataMember(Name = "Message")]
        private readonly string _message;

        /// <summary>Erstellt ein Objekt zur Beschreibung der Nachricht an das Logger-Event des
        /// <see cref="JetStxVM">STX-VM Interpreters</see>.</summary>
        /// <param name="code">Der Code des aktuelle Status einer noch zu erfolgenden Meldung.</param>
        /// <param name="message">Die Nachricht.</param>
        public LoggerEventArgs(int code, string message)
        {
            // Code 0 marks a plain info line; -1111 marks text that came over the telnet path.
            _code = code;
            // Stored as given; the handler appends a line break before constructing, so callers
            // receive terminated lines.
            _message = message;
        }

        /// <summary>Gibt den Status des Interpreters.</summary>
        /// <seealso cref="JetVMNotifyCode"/>
        public int Code
        {
            get { return _code; }
        }

        /// <summary>Gibt die Statussituation als Nachricht.</summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>Gibt die Nachricht als formattierten Text.</summary>
        /// <returns>Ein zerlesbarer Text zu der Statussituation.</returns>
        public override string ToString()
        {
            // Only the message is printed, without the code, because trace output already names
            // the event.
            return string.Format("{0}", Message);
        }
    }
}
