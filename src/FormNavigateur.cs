/*
 * Site of the user's choice: the page at the address typed is downloaded (through the proxy that
 * http_proxy names, if any) and its addresses are captured into the list the way an imported file
 * is, by FormMain.ImportTexte. A page that cannot be read gives the l5 alert.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace mileto
{
    public class FormNavigateur : FormSaisie
    {
        internal readonly TextBox texteAdresse = new TextBox { Width = 420, Text = "http://" };

        public FormNavigateur() : base("FormNavigateur", 3)
        {
            Champ("l2", texteAdresse);
        }

        protected override void Ok_Click()
        {
            string adresse = texteAdresse.Text.Trim();
            if (!adresse.Contains("://"))
            {
                adresse = "http://" + adresse;
            }
            string page = null;
            Cursor = Cursors.WaitCursor;
            try
            {
                using (WebDownload client = new WebDownload())
                {
                    client.Timeout = 20000;
                    client.Encoding = Encoding.UTF8;
                    page = client.DownloadString(adresse);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERREUR] " + adresse + " : " + ex.Message);
            }
            Cursor = Cursors.Default;
            if (page == null)
            {
                new FormDialog(Program.Traduction(Name, "l5"), false).ShowDialog();
                return;
            }
            Program.FormMain.ImportTexte(page, adresse, true);
            Close();
        }
    }
}
