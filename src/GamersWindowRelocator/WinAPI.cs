/*
 * Finds top-level windows by exact title and moves them onto the nearest screen's top-left corner.
 * VentanasAbiertas lists each process's main window that has a non-empty title, keyed by handle.
 * Relocate selects the entries whose title matches and whose outer size exceeds MinWindowSize, and
 * passes each one to MueveAplicacion. That method picks the screen nearest the window's centre and
 * aligns either the client area or the outer frame with that screen's corner. The window keeps its
 * size.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace GamersWindowRelocator
{
    public static class WinAPI
    {
        #region Imported Methods
        [DllImport("user32", EntryPoint = "GetForegroundWindow")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32", EntryPoint = "GetWindowText")]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32", EntryPoint = "GetWindowRect")]
        static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32", EntryPoint = "GetClientRect")]
        static extern int GetClientRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32", EntryPoint = "ClientToScreen")]
        static extern int ClientToScreen(IntPtr hWnd, ref POINT lpPoint);

        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        #endregion

        #region Struct

        /// <summary>
        /// Holds the outer frame (rcWindow) and client area (rcClient), both in screen coordinates,
        /// as filled by GetWindowInfo.
        /// </summary>
        private struct WINDOWINFO
        {
            public uint cbSize;
            public RECT rcWindow;
            public RECT rcClient;
            public uint dwStyle;
            public uint dwExStyle;
            public uint dwWindowStatus;
            public uint cxWindowBorders;
            public uint cyWindowBorders;
            public ushort atomWindowType;
            public ushort wCreatorVersion;
        }
        
        [StructLayout(LayoutKind.Sequential)]
        [System.Serializable()] // Allows this struct to be serializable.
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        [System.Serializable()] // Allows this struct to be serializable.
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }	

        #endregion

		[DllImport("user32.dll", EntryPoint = "GetWindowInfo", SetLastError = true)]
		private static extern bool GetWindowInfo(IntPtr hwnd, out WINDOWINFO pwi);

        private static Point m_positionedPoint = new Point(int.MaxValue, int.MaxValue);

        #region Helpers

        /// <summary>
        /// Converts edges to position plus size; for example, edges 100,50,900,650 give an 800x600
        /// rectangle at (100,50).
        /// </summary>
        private static Rectangle GetWindowRect(IntPtr hWnd)
        {
            RECT puntos;
            GetWindowRect(hWnd , out puntos);
            return  new Rectangle(puntos.Left, puntos.Top, puntos.Right- puntos.Left, puntos.Bottom-puntos.Top);        
        }

        /// <summary>
        /// GetClientRect reports the client area with Left and Top at zero, so Right and Bottom are
        /// its width and height. The screen position comes from mapping the client origin with
        /// ClientToScreen.
        /// </summary>
        private static Rectangle GetClientRectInScreenCoords(IntPtr hWnd)
        {
            RECT puntos;
            GetClientRect(hWnd, out puntos);
            POINT Corner;
            Corner=new POINT();
            Corner.X=0;
            Corner.Y=0;
            ClientToScreen(hWnd,ref Corner);
            return new Rectangle(Corner.X, Corner.Y, puntos.Right, puntos.Bottom);           
        }
        #endregion

        public static SortedList VentanasAbiertas()
        {
            SortedList ventanas;
            ventanas = new SortedList();
            Process[] procesos;
            procesos = Process.GetProcesses();
            for (int x = 0; x < procesos.Length; x++)
            {
                IntPtr pWnd = procesos[x].MainWindowHandle;
                // A zero handle means the process has no main window, so it is skipped.
                if (pWnd.ToInt32() > 0)
                {
                    // The buffer holds at most 511 title characters plus the terminator, so longer
                    // titles are cut short.
                    StringBuilder sb = new StringBuilder(512);
                    GetWindowText(pWnd, sb, 512);
                    string title = sb.ToString();
                    if (title.Length > 0)
                    {
                        ventanas.Add(pWnd.ToInt64(), title);
                    }
                }
                // Each Process object is disposed whether or not it had a usable window.
                procesos[x].Dispose();
            }
            return ventanas;
        }
        
        public static bool Relocate(string window, bool tituloNoVisible)
        {
            bool retorno=false;
            SortedList ventanas;
            ventanas = WinAPI.VentanasAbiertas();

            foreach (DictionaryEntry ventana in ventanas)
            {
                // Exact, case-sensitive match. Every window with this title is tried, and one
                // successful move is enough to return true.
                if ((string)ventana.Value == window)
                {
                    IntPtr handle = new System.IntPtr((Int64)ventana.Key);
					WINDOWINFO info = new WINDOWINFO();
                    GetWindowInfo(handle, out info);
                    int height = (info.rcWindow.Bottom - info.rcWindow.Top);
                    int width = (info.rcWindow.Right - info.rcWindow.Left);
                    // Both sizes must be strictly larger: with the default 750x550, an 800x600
                    // window moves but a 750x600 one does not.
                    if (height > Properties.Settings.Default.MinWindowSize.Height)
                    {
                        if (width > Properties.Settings.Default.MinWindowSize.Width)
                        {
                            MueveAplicacion(handle,tituloNoVisible);
                            retorno = true;
                        }
                    }
                }
            }
            return retorno;
        }

        static private void MueveAplicacion(IntPtr handle,bool tituloNoVisible)
        {
			WINDOWINFO info = new WINDOWINFO();
            GetWindowInfo(handle, out info);
            double distancia = 0.0;
            // Starts above any real distance, so the first screen examined always replaces it.
            double distanciaMinima = 9.9999999999E10;
            Screen[] pantallas = Screen.AllScreens;
            Screen pantallaCercana = pantallas[0];
            // Integer midpoint; for example, a frame from x 100 to 900 has centre x 500.
            Point centro = new Point((info.rcWindow.Left + info.rcWindow.Right) / 2, (info.rcWindow.Top + info.rcWindow.Bottom) / 2);
            foreach (Screen pantalla in pantallas)
            {
                // Nearest screen is the one closest to the window's centre; the screen that holds
                // the centre is at distance zero.
                distancia = Math.Sqrt(
                    Math.Pow(Math.Max(0, Math.Max(pantalla.Bounds.Left - centro.X, centro.X - pantalla.Bounds.Right)), 2.0) +
                    Math.Pow(Math.Max(0, Math.Max(pantalla.Bounds.Top - centro.Y, centro.Y - pantalla.Bounds.Bottom)), 2.0)
                    );
                // For example, with the centre at x 2000 and a screen spanning x 0 to 1920, the
                // distance is 80. Strict less-than keeps the earlier screen on a tie.
                if (distancia < distanciaMinima)
                {
                    pantallaCercana = pantalla;
                    distanciaMinima = distancia;
                }
            }
                       
            // para alinear el window.left con las coordenadas absolutas
            int posX = pantallaCercana.Bounds.Left - System.Math.Abs(info.rcClient.Left - info.rcWindow.Left);
            // The offsets are the frame thicknesses. If the client top is 31 pixels below the
            // window top on a screen with Top 0, posY is -31, which pushes the title bar above the
            // screen edge.
            int posY = pantallaCercana.Bounds.Top - System.Math.Abs(info.rcClient.Top - info.rcWindow.Top);
            // Width and height are taken from the current frame, so MoveWindow only changes the
            // position.
            int height = info.rcWindow.Bottom - info.rcWindow.Top;
            int width = info.rcWindow.Right - info.rcWindow.Left;
            // The hidden-title move happens when either coordinate differs from the hidden
            // position; with the title visible the window goes to the screen's corner.
            if ((posX != info.rcWindow.Left) || (posY != info.rcWindow.Top))  // si ya esta marcada para no tener bordes, no tenemos que desalinear los bordes visibles
            {
                // With the title hidden and the window already at the computed spot, no call is
                // made.
                if (tituloNoVisible)
                {
                    WinAPI.MoveWindow(handle, posX, posY, width, height, true);
                }						
            }
            // With the title visible, the outer frame is moved to the screen corner on every call,
            // even if it is already there.
            if (!tituloNoVisible)  // si los bordes no estan ocultos, alineamos con los bordes transvesales
            {
				posX = pantallaCercana.Bounds.Left;
				posY = pantallaCercana.Bounds.Top;
				WinAPI.MoveWindow(handle, posX, posY, width, height, true);
            }
        }
    }
}
