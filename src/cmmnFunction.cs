using System;
using System.Windows.Forms;

namespace SNAP_WIN
{
    /// <summary>
    /// Checks of the numbers typed into the dialogs' text boxes.
    /// </summary>
    static class cmmnFunction
    {
        /// <summary>
        /// Parses the box into value; on a non-number, or with positive set a value not above 0,
        /// shows a message, focuses the box and returns false.
        /// </summary>
        public static bool CheckTextBoxOfNumber(ref int value, TextBox txtBox, bool positive)
        {
            int parsed;
            if (!int.TryParse(txtBox.Text.Trim(), out parsed) || (positive && parsed <= 0))
            {
                return showNumberError(txtBox, positive);
            }
            value = parsed;
            return true;
        }

        public static bool CheckTextBoxOfNumber(ref double value, TextBox txtBox, bool positive)
        {
            double parsed;
            if (!double.TryParse(txtBox.Text.Trim(), out parsed) || (positive && parsed <= 0.0))
            {
                return showNumberError(txtBox, positive);
            }
            value = parsed;
            return true;
        }

        public static void FocusTextBox(TextBox txtBox)
        {
            txtBox.Focus();
            txtBox.SelectAll();
        }

        private static bool showNumberError(TextBox txtBox, bool positive)
        {
            MessageBox.Show(positive ? "Please enter a number greater than 0." : "Please enter a number.",
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            FocusTextBox(txtBox);
            return false;
        }
    }
}
