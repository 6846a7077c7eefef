using System;
using System.Windows.Forms;

namespace EVTERO
{
    /// <summary>
    /// Numeric entry field of the ping pad (counts, TTL, buffer size, interval and time-out).
    /// The text shows thousands separators, so callers strip "," before parsing .Text.
    /// </summary>
    public class ER_NumericBox : System.Windows.Forms.NumericUpDown
    {
        public ER_NumericBox()
        {
            this.Minimum = 0;
            this.Maximum = 100000;
            this.ThousandsSeparator = true;
        }

        /// <summary>
        /// The value of the field.
        /// </summary>
        public decimal NumericValue
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}
