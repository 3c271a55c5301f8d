/*
 * Filters key presses for a text box so it holds only a number that fits in the given count of
 * bits. Digits pass only if the resulting text stays within range, the point and backspace always
 * pass, and every other key is blocked by setting Handled.
 */
using System;
using System.Windows.Forms;


namespace Renrorio
{
    public class tools
    {

        public static void textBoxRestrictToNumbers(TextBox inputTB, KeyPressEventArgs e, int iMaxNumOfBits)
        {



            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                int m = inputTB.SelectionStart;
                String s = inputTB.Text;

                // Builds the text as it would read after the typed digit replaces the selection.
                s = s.Remove(m, inputTB.SelectionLength);
                s = s.Insert(m, e.KeyChar.ToString());


                // The filter lets a point through, so the text may be a decimal number.
                double x = 0;
                double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x);


                // With 8 bits the limit is 255, so typing 6 after "25" gives 256 and is blocked.
                // Text that fails to parse leaves x at 0 and is let through.
                if ((double)x > Math.Pow(2, iMaxNumOfBits) - 1)
                {
                    e.Handled = true;
                    return;
                }

                // Let this key go through
            }
            else if (e.KeyChar == '.')
            {
            }
            else if (e.KeyChar == (char)8)
            {
                // Bachspace charackter 
            }
            else
            {
                e.Handled = true;
            }

        }

    }
}
