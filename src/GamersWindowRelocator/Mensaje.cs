/*
 * Shows modal message boxes titled with the application's product name: an error box with only an
 * OK button, and an information box whose buttons the caller picks and whose result it returns.
 */
using System.Windows.Forms;

namespace GamersWindowRelocator
{
    internal class Mensaje
    {
        public static void Error(string s)
        {
            MessageBox.Show(s, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static System.Windows.Forms.DialogResult Informacion(string s, System.Windows.Forms.MessageBoxButtons bs)
        {
            return MessageBox.Show(s, Application.ProductName, bs, System.Windows.Forms.MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
    }
}
