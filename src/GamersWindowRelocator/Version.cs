/*
 * Checks for a newer release by downloading a text file under the configured URL and comparing it
 * with the product version. If they differ and the user agrees, it opens the URL in the default
 * handler and exits the application. On a download error, UltimaVersion shows the message and
 * returns an empty string, which ends the check quietly.
 */
using System;
using System.Diagnostics;
using System.Net;  
using System.Text;
using System.Windows.Forms;

namespace GamersWindowRelocator
{
    class Version
    {
		public static void CheckForUpdates(bool notifyNoUpdate)
		{
			// Lets pending UI messages run before the blocking download starts.
			Application.DoEvents();
			string version = UltimaVersion();
			if (version != "")
			{
				// Plain string comparison with no version ordering: any difference, including
				// extra characters in the file, counts as an available update.
				if (version != Application.ProductVersion)
				{
					if (Mensaje.Informacion("Version " + version + " available\rDo you want to install it?", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						Process proceso = new Process();
						proceso.StartInfo = new ProcessStartInfo(Properties.Settings.Default.URL);
						proceso.Start();
						Application.Exit();
					}
				}
                else
                {
                    if (notifyNoUpdate)
                    {
                        Mensaje.Informacion("No updates available", MessageBoxButtons.OK);
                    }
                }
			}
		}

		private static string UltimaVersion()
		{
            Uri GetLatestVersionURL = new Uri(Properties.Settings.Default.URL + "/download/version.txt");
			WebClient client = new WebClient();
            try
            {
                // The visit record is sent first, and any failure is swallowed so it cannot stop
                // the version check.
                Galrovik.Log.RegistraVisita(Application.CurrentCulture.TextInfo.CultureName);
            }
            catch
            {
            }
			try
			{
				byte[] version = client.DownloadData(GetLatestVersionURL.ToString());
				string versionString = Encoding.UTF8.GetString(version);
				return versionString;
			}
			catch (WebException e)
			{
				// Only WebException is caught here; other exceptions from the download propagate
				// to the caller.
				Mensaje.Error(e.Message);
			}
			finally
			{
				client.Dispose();
			}
			return "";
		}
    }
}
