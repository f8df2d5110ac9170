/*
 * Keyword part of a new search with a theme: the lines of the text it is given are offered as
 * suggestions to tick, and other keywords can be typed (one per line, or separated by commas).
 * Valider passes each through ConfigurationRecherche.Formate_Mot_Cle into sThemeRecherche,
 * without duplicates, and confirms only when at least one keyword is left. bConfigurationValider
 * is cleared on opening, so cancelling sends FormMain back to FormConfiguration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace mileto
{
    public class FormSuggest : Form
    {
        internal readonly CheckedListBox listeSuggestions = new CheckedListBox { Width = 320, Height = 260, CheckOnClick = true };
        internal readonly TextBox texteMotsCles = new TextBox { Width = 320, Height = 70, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public FormSuggest(string suggestions)
        {
            Name = "FormSuggest";
            Text = Program.Traduction(Name, "l1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Program.ConfigurationRecherche.bConfigurationValider = false;

            foreach (string ligne in suggestions.Split('\r', '\n'))
            {
                if (ligne.Trim().Length > 0) { listeSuggestions.Items.Add(ligne.Trim()); }
            }
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = Program.Traduction(Name, "l2"), AutoSize = true });
            panel.Controls.Add(listeSuggestions);
            panel.Controls.Add(new Label { Text = Program.Traduction(Name, "l3"), AutoSize = true });
            panel.Controls.Add(texteMotsCles);

            FlowLayoutPanel boutons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft };
            Button annuler = new Button { Text = Program.Traduction(Name, "l5"), AutoSize = true, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = Program.Traduction(Name, "l4"), AutoSize = true };
            ok.Click += delegate
            {
                if (Valider()) { DialogResult = DialogResult.OK; }
                else { new FormDialog(Program.Traduction(Name, "l6"), false).ShowDialog(); }
            };
            boutons.Controls.Add(annuler);
            boutons.Controls.Add(ok);
            CancelButton = annuler;
            Controls.Add(panel);
            Controls.Add(boutons);
        }

        /// <summary>
        /// Writes the ticked and typed keywords, formatted, into sThemeRecherche; false when none
        /// is left.
        /// </summary>
        internal bool Valider()
        {
            ConfigurationRecherche c = Program.ConfigurationRecherche;
            c.sThemeRecherche.Clear();
            IEnumerable<string> mots = listeSuggestions.CheckedItems.Cast<string>().Concat(texteMotsCles.Text.Split('\r', '\n', ',', ';'));
            foreach (string mot in mots)
            {
                string motCle = c.Formate_Mot_Cle(mot);
                if (motCle != string.Empty && !c.sThemeRecherche.Contains(motCle))
                {
                    c.sThemeRecherche.Add(motCle);
                }
            }
            c.bConfigurationValider = c.sThemeRecherche.Count > 0;
            return c.bConfigurationValider;
        }
    }
}
