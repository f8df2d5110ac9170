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
    public class FormConfiguration : FormSaisie
    {
        private readonly ExtensionPays extensionPays = new ExtensionPays();
        internal readonly ComboBox comboPays = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Sorted = true, Width = 320 };
        internal readonly CheckBox checkGeo = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkSansTheme = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkFreeMail = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkBigData = new CheckBox { AutoSize = true };
        internal readonly CheckBox checkPersonne = new CheckBox { AutoSize = true };

        public FormConfiguration() : base("FormConfiguration", 8)
        {
            ok.DialogResult = DialogResult.OK;
            Champ("l2", comboPays);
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
        }

        /// <summary>
        /// Writes the choices into Program.ConfigurationRecherche and confirms them.
        /// </summary>
        internal override bool Valider()
        {
            ConfigurationRecherche c = Program.ConfigurationRecherche;
            c.sPaysRecherche = (string)comboPays.SelectedItem;
            c.PaysExtension = extensionPays.Extension(c.sPaysRecherche);
            c.RechercheGeographique = checkGeo.Checked && c.PaysExtension == "br";
            c.Recherche_Sans_Theme = checkSansTheme.Checked;
            c.FreeMail = checkFreeMail.Checked;
            c.BigData = checkBigData.Checked;
            c.Personne = checkPersonne.Checked;
            return c.bConfigurationValider = true;
        }
    }
}
