using System;
using System.Runtime.Serialization;


namespace Solnolia.StxVM
{
    /// <summary>Ereignisparamater für das "OnNotification"-Ereignis des Interpreters
    /// des <see cref="JetStxVM"/>.</summary>
    [DataContract]
    public class NotifyEventArgs : EventArgs
    {
        /// <summary>Der Status des Interpreters.</summary>
        /// <seealso cref="JetVMNotifyCode"/>
        [DataMember(Name = "Code")]
        private readonly int _code;

        /// <summary>Erstellt ein Objekt zur Beschreibung der Statussituation des Interpreters des
        /// <see cref="JetStxVM">STX-VM Interpreters</see>.</summary>
        /// <param name="code">Der Code des aktuelle Status einer noch zu erfolgenden Meldung.</param>
        public NotifyEventArgs(int code)
        {
            // Only this field is serialized under the name Code, so the contract survives renaming
            // the property.
            _code = code;
        }

        /// <summary>Gibt den Status des Interpreters.</summary>
        /// <seealso cref="JetVMNotifyCode"/>
        public int Code
        {
            // Codes from the interpreter are small positive values; the handler also sends -3333
            // for its own periodic state poll.
            get { return _code; }
        }

        /// <summary>Gibt die Statussituation als Nachricht.</summary>
        /// <returns>Ein zerlesbarer Text zu der Statussituation.</returns>
        public override string ToString()
        {
            // Only the numeric code is printed, so the poll notification reads as -3333.
            return string.Format("{0}", Code);
        }
    }
}
