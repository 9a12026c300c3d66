/*
 * Starts the Windows Forms application on MainForm. It also installs a handler for unhandled
 * UI-thread exceptions that shows the message, then tries to report it to the remote log.
 */
using System;
using System.Windows.Forms;

namespace GamersWindowRelocator
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Registered before Application.Run so exceptions raised while the form runs reach the
            // handler.
            Application.ThreadException += Application_ThreadException; 
            Application.Run(new MainForm());
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Mensaje.Error(e.Exception.Message);
            // The report has its own empty catch, so a failing log service cannot raise a second
            // exception inside the handler.
            try
            {
                Galrovik.Log.RegistraError(e.Exception.Message, e.Exception.StackTrace);   
            }
            catch
            {
            }
        }

        public static System.Collections.Queue ColaVentanas = new System.Collections.Queue() ;
    }
}
