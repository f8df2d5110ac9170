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
    public class FormSuggest : FormSaisie
    {
        internal readonly CheckedListBox listeSuggestions = new CheckedListBox { Width = 320, Height = 260, CheckOnClick = true };
        internal readonly TextBox texteMotsCles = new TextBox { Width = 320, Height = 70, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public FormSuggest(string suggestions) : base("FormSuggest", 4)
        {
            // Enter makes a new line in the keyword box.
            AcceptButton = null;
            Program.ConfigurationRecherche.bConfigurationValider = false;

            foreach (string ligne in suggestions.Split('\r', '\n'))
            {
                if (ligne.Trim().Length > 0) { listeSuggestions.Items.Add(ligne.Trim()); }
            }
            Champ("l2", listeSuggestions);
            Champ("l3", texteMotsCles);
        }

        /// <summary>
        /// Writes the ticked and typed keywords, formatted, into sThemeRecherche; false when none
        /// is left.
        /// </summary>
        internal override bool Valider()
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
