using System;
using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// A numeric textbox that restricts all input that is not numeric - from JX3-19927.
    /// </summary>
    public class MyNumericTextBox : MyTextBox
    {
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // The style only filters typed characters. Pasted text is checked separately in
                // WndProc.
                cp.Style = cp.Style | 0x2000; // ES_NUMBER. For Windows XP and above.
                return cp;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_PASTE = 0x0302;

            // Returning without calling base drops the paste entirely. The existing text stays as
            // it was.
            if (m.Msg == WM_PASTE && Clipboard.ContainsText()) // got a Paste coming...
            {
                var textToBePasted = Clipboard.GetData(DataFormats.UnicodeText).ToString();

                if (string.IsNullOrEmpty(textToBePasted)) // which format should I check?
                    textToBePasted = Clipboard.GetData(DataFormats.Text).ToString();

                // A whole paste that int.TryParse rejects is refused: "12a" is refused, "123" goes
                // through.
                if (!string.IsNullOrEmpty(textToBePasted) && !int.TryParse(textToBePasted, out _))
                    return; // If the text to be copied is not ok, suppress the action!
            }

            base.WndProc(ref m);
        } // WndProc()

        public int Value
        {
            get
            {
                // Empty, non-numeric or out-of-range text reads as 0. For example, "99999999999"
                // overflows int and gives 0.
                if (string.IsNullOrEmpty(Text) == false && int.TryParse(Text, out var parsed))
                    return parsed;
                return 0;

            }
            set
            {
                Text = Convert.ToString(value);
            }
        }
    }
}
