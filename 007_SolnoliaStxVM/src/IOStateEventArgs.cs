using System;
using System.Runtime.Serialization;


namespace Solnolia.StxVM
{
    /// <summary>Parameter des IO-State-Ereignis des <see cref="JetStxVM"/> Interpreter-Threads.</summary>
    /// <remarks>Anwendung auf eXtended Control-Geräten beispielhaft beschrieben in:<br/>
    ///   <b>Stellato-Library</b>: <i>8 Funktionen der IO-Bausteine</i></remarks>
    [DataContract]
    public class IOStateEventArgs : EventArgs
    {
        /// <summary>Kenn-Zeichung, ob der IO-Wert eine Ausgang ist.</summary>
        [DataMember(Name = "IsOutput")]
        private readonly bool _isOutput;
        /// <summary>Nummer des IO-State-Objektes.</summary>
        [DataMember(Name = "No")]
        private readonly int _no;
        /// <summary>Aktueller IO-State-Wert.</summary>
        [DataMember(Name = "Value")]
        private readonly bool _value;

        /// <summary>Erstellt einen IO-State mit der Nummer des IO-Objektes und dessen Wert.</summary>
        /// <param name="isOutput"><b>true</b>, wenn der Wert eine Ausgang ist; andernfalls ist es ein Eingang.</param>
        /// <param name="no">Nummer der IO (0&#x2026;n)</param>
        /// <param name="value">IO-Wert (0 &#x2013; OFF, != 0 &#x2013; ON)</param>
        public IOStateEventArgs(bool isOutput, int no, bool value)
        {
            // Input and output numbers share one range, so this flag is what tells the two apart
            // at the client.
            _isOutput = isOutput;
            _no = no;
            // Already reduced to a bool; the native register value is nonzero for ON.
            _value = value;
        }

        /// <summary>Der IO Wert ist ein Eingang der SPS.</summary>
        /// <value><b>true</b>, wenn IO-Wert ein Eingang der SPS ist; andernfalls <b>false</b>.</value>
        public bool IsInput
        {
            // Derived from the output flag so the two can never disagree.
            get { return !IsOutput; }
        }

        /// <summary>Der IO Wert ist eine Ausgang der SPS.</summary>
        /// <value><b>true</b>, wenn IO-Wert ein Ausgang der SPS ist; andernfalls <b>false</b>.</value>
        public bool IsOutput
        {
            get { return _isOutput; }
        }

        /// <summary>Nummer des IO.</summary>
        /// <value>Nummer des IO-Wertes (0&#x2026;n).</value>
        public int No
        {
            get { return _no; }
        }

        /// <summary>Zustand des IO.</summary>
        /// <value><b>true</b>, bei IO-Zustand <c>ON</c>; andernfalls <b>false</b>.</value>
        public bool Value
        {
            get { return _value; }
        }

        /// <summary>Ermittelt den IO-Wert als lesbaren Text.</summary>
        /// <returns>Gibt den IO-Zustand, '<b>ON</b>' bei Status ON; andernfalls <b>OFF</b>.</returns>
        public override string ToString()
        {
            // Example: an output at number 3 that is set prints OUT 3 = ON.
            return string.Format("{0} {1} = {2}", IsInput ? "IN" : "OUT", No, Value ? "ON" : "OFF");
        }
    }
}
