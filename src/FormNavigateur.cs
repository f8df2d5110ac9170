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
    public class FormNavigateur : Form
    {
        internal readonly TextBox texteAdresse = new TextBox { Width = 420, Text = "http://" };

        public FormNavigateur()
        {
            Name = "FormNavigateur";
            Text = Program.Traduction(Name, "l1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = Program.Traduction(Name, "l2"), AutoSize = true });
            panel.Controls.Add(texteAdresse);

            FlowLayoutPanel boutons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft };
            Button annuler = new Button { Text = Program.Traduction(Name, "l4"), AutoSize = true, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = Program.Traduction(Name, "l3"), AutoSize = true };
            ok.Click += delegate { Capture(); };
            boutons.Controls.Add(annuler);
            boutons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = annuler;
            Controls.Add(panel);
            Controls.Add(boutons);
        }

        private void Capture()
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
