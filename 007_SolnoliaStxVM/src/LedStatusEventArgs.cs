using System;
using System.Runtime.Serialization;


namespace Solnolia.StxVM
{
    /// <summary>Parameter des LED-Status-Ereignis des <see cref="JetStxVM"/> Interpreter-Threads.</summary>
    /// <remarks>
    ///   <para>Anwendung auf Control-Geräten beispielhaft beschrieben bei:<br/>
    ///   <b>STELLATO</b>: <i>7.4.6 Funktion LED_SET</i><br/>
    ///   <b>STX 440</b>: <i>LED Funktionen</i></para>
    /// </remarks>
    [DataContract]
    public class LedStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Fields, not properties, carry the data contract names, so the get-only properties stay
        /// read-only on both sides.
        /// </summary>
        [DataMember(Name = "Led")]
        private readonly int _led;
        [DataMember(Name = "Mode")]
        private readonly int _mode;
        [DataMember(Name = "Message")]
        private readonly string _message;

        /// <summary>Erstellt einen LED-Status, d.h. die Nummer der LED, die gesetzt werden soll.</summary>
        /// <param name="led">Ziffer der LED (Dimmer-LED 1&#x2011;4), <b>1</b>&#x2026;<b>4</b>.</param>
        /// <param name="mode">LED-Leucht-Modus:<br/>
        ///   <b>0</b> &#x2013; Aus;<br/>
        ///   <b>1</b> &#x2013; Ein;<br/>
        ///   <b>2</b> &#x2013; Blinken 1 Hz;<br/>
        ///   <b>3</b> &#x2013; Blinken 10 Hz.</param>
        /// <param name="message">Freie Nachricht zum Status.</param>
        public LedStatusEventArgs(byte led, byte mode, string message)
        {
            // The byte is widened to int; masking with 0xff keeps the value in 0 to 255, for
            // example led 4 stays 4.
            _led = led & 0xff;
            _mode = mode & 0xff;
            // The message may be null, in which case ToString prints an empty part after the
            // colon.
            _message = message;
        }

        /// <summary>Ziffer der LED, d.h. <c>Led</c> gibt die Nummer der LED, die geändert wurde.</summary>
        public int Led
        {
            get { return _led; }
        }

        /// <summary>Ziffer des LED-Modus, d.h. <c>Mode</c> gibt den ab dato gültigen Modus.
        /// Dabei gilt:<br/>
        /// <b>0</b> &#x2013; Aus;<br/>
        /// <b>1</b> &#x2013; Ein;<br/>
        /// <b>2</b> &#x2013; Blinken 1 Hz;<br/>
        /// <b>3</b> &#x2013; Blinken 10 Hz.</summary>
        public int Mode
        {
            get { return _mode; }
        }

        /// <summary>Freie Nachricht zum aktuellen Status der LED-Modus-Änderung.</summary>
        /// <value>Eine Nachricht vom Typ <see cref="String"/>, der die Statusdaten wiedergibt.</value>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>Ermittelt die Statusdaten als lesbaren Text.</summary>
        /// <returns>Gibt die Statusdaten.</returns>
        public override string ToString()
        {
            // Example output: LED 2 - Mode 3: text, meaning LED 2 blinks at 10 Hz.
            return string.Format("LED {0} - Mode {1}: {2}", Led, Mode, Message);
        }
    }
}
