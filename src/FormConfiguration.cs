/*
 * First dialog of a new search: the country whose domain extension the engine keeps, whether the
 * search is geographic (Brazilian states and cities, so Brazil only), whether it runs without a
 * theme on the built-in lists, and the free-mail, big-data and people options. It reports only
 * through Program.ConfigurationRecherche: Valider writes the choices there and confirms them;
 * cancelling leaves bConfigurationValider false, which ends the search.
 */
using System.Windows.Forms;

namespace mileto
{
    public class FormConfiguration : Form
    {
        private readonly ExtensionPays extensionPays = new ExtensionPays();
        internal readonly ComboBox comboPays = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Sorted = true, Width = 320 };
        internal readonly CheckBox checkGeo = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkSansTheme = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkFreeMail = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkBigData = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkPersonne = new CheckBox { AutoSize = true };

        public FormConfiguration()
        {
            Name = "FormConfiguration";
            Text = Program.Traduction(Name, "l1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = Program.Traduction(Name, "l2"), AutoSize = true });
            panel.Controls.Add(comboPays);
            CheckBox[] cases = { checkGeo, checkSansTheme, checkFreeMail, checkBigData, checkPersonne };
            for (int i = 0; i < cases.Length; i++)
            {
                cases[i].Text = Program.Traduction(Name, "l" + (i + 3));
                panel.Controls.Add(cases[i]);
            }
            // The postal database only knows Brazil, so a geographic search needs it.
            comboPays.SelectedIndexChanged += delegate { checkGeo.Enabled = extensionPays.Extension((string)comboPays.SelectedItem) == "br"; };
            comboPays.Items.AddRange(extensionPays.Pays());
            comboPays.SelectedItem = "Brazil";

            FlowLayoutPanel boutons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft };
            Button annuler = new Button { Text = Program.Traduction(Name, "l9"), AutoSize = true, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = Program.Traduction(Name, "l8"), AutoSize = true, DialogResult = DialogResult.OK };
            ok.Click += delegate { Valider(); };
            boutons.Controls.Add(annuler);
            boutons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = annuler;
            Controls.Add(panel);
            Controls.Add(boutons);
        }

        /// <summary>
        /// Writes the choices into Program.ConfigurationRecherche and confirms them.
        /// </summary>
        internal void Valider()
        {
            ConfigurationRecherche c = Program.ConfigurationRecherche;
            c.sPaysRecherche = (string)comboPays.SelectedItem;
            c.PaysExtension = extensionPays.Extension(c.sPaysRecherche);
            c.RechercheGeographique = checkGeo.Checked && c.PaysExtension == "br";
            c.Recherche_Sans_Theme = checkSansTheme.Checked;
            c.FreeMail = checkFreeMail.Checked;
            c.BigData = checkBigData.Checked;
            c.Personne = checkPersonne.Checked;
            c.bConfigurationValider = true;
        }
    }
}
