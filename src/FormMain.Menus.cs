/*
 * The list's context-menu actions, the manual address entry, the support page, and the import of
 * a text that did not come from a file (typed addresses, the site of the user's choice). In the
 * captions "selection" means the check marks that Affiche_Selection counts and the mailing takes;
 * checking a row raises betterListView_ItemChecked, which tags it. Deletions select the rows to
 * delete and go through MenuItem_Excluir_Click, which refreshes counters, headers and captions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;

namespace mileto
{
    public partial class FormMain : Form
    {
        private void voirLeSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LISTVIEW_EMAIL.SelectedItems.Count > 0 && LISTVIEW_EMAIL.SelectedItems[0].SubItems[6].Tag != null)
            {
                Program.OpenUrl(LISTVIEW_EMAIL.SelectedItems[0].SubItems[6].Tag.ToString());
            }
        }

        /// <summary>
        /// Deletes every row of the selected row's site (column 6).
        /// </summary>
        internal void supprimerEmailsNomDeDomaine(object sender, EventArgs e)
        {
            if (LISTVIEW_EMAIL.SelectedItems.Count == 0) { return; }
            string site = LISTVIEW_EMAIL.SelectedItems[0].SubItems[6].Text;
            Supprime(item => item.SubItems[6].Text == site);
        }

        internal void supprimerLaSéléctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Supprime(item => !item.Checked);
        }

        private void Supprime(Func<BetterListViewItem, bool> cible)
        {
            foreach (BetterListViewItem item in LISTVIEW_EMAIL.Items)
            {
                item.Selected = cible(item);
            }
            MenuItem_Excluir_Click(this, EventArgs.Empty);
        }

        private void selectionnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Coche(LISTVIEW_EMAIL.SelectedItems, item => true);
        }

        internal void exclureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Coche(LISTVIEW_EMAIL.SelectedItems, item => false);
        }

        private void SelectionToutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Coche(LISTVIEW_EMAIL.Items, item => true);
        }

        private void deselecionarTudoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Coche(LISTVIEW_EMAIL.Items, item => false);
        }

        internal void inverserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Coche(LISTVIEW_EMAIL.Items, item => !item.Checked);
        }

        private void Coche(IEnumerable<BetterListViewItem> items, Func<BetterListViewItem, bool> etat)
        {
            LISTVIEW_EMAIL.BeginUpdate();
            foreach (BetterListViewItem item in items.ToList())
            {
                item.Checked = etat(item);
            }
            LISTVIEW_EMAIL.EndUpdate();
            Affiche_Selection();
        }

        private void MailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListBox lb = new ListBox();
            foreach (BetterListViewItem item in LISTVIEW_EMAIL.SelectedItems)
            {
                lb.Items.Add(item.Text + "|" + item.BackColor.Name);
            }
            EnvoiMail(lb);
        }

        /// <summary>
        /// The typed addresses are kept in EMail_Ajout_Manuel and added to the list through the
        /// file-import path.
        /// </summary>
        private void ajouterDesEmailsManuellementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAjoutEmail f = new FormAjoutEmail();
            if (f.ShowDialog() != DialogResult.OK) { return; }
            EMail_Ajout_Manuel.Clear();
            EMail_Ajout_Manuel.AddRange(f.texteEmails.Lines);
            ImportTexte(string.Join("\r\n", EMail_Ajout_Manuel.Cast<string>()), Program.Traduction(f.Name, "l5"), false);
        }

        private void TeamViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.OpenUrl("https://www.mileto.com.br/suporte");
        }

        /// <summary>
        /// Runs the file import (AspireMailFichier, framed as timerOuvertureFichierEmail_Tick
        /// frames it) on a text; source names where the addresses come from. A new list asks first
        /// whether the current results may go, as a file import does; otherwise rows are added.
        /// </summary>
        public void ImportTexte(string texte, string source, bool nouvelleListe)
        {
            if (nouvelleListe && !RebootRecherche()) { return; }
            string fichier = Path.Combine(Path.GetTempPath(), "mileto_import.txt");
            File.WriteAllText(fichier, texte);
            openFileDialogImporter.FileName = source;
            MenuStrip.Enabled = false;
            StopMoteurRecherche = false;
            buttonStop.Text = Program.TraductionDirect("t96");
            buttonStop.Enabled = false;
            AspireMailFichier(fichier);
            // An appended list finds the high box already ticked, so its rows are filtered here.
            Filtrage();
            File.Delete(fichier);
            StopMoteurRecherche = true;
            buttonStop.Enabled = true;
            buttonStop.Text = Program.TraductionDirect("t67");
            MenuStrip.Enabled = true;
            if (LISTVIEW_EMAIL.Items.Count > 0)
            {
                lancerUnEmailingToolStripMenuItem.Visible = true;
                enregistrerLeRechercheToolStripMenuItem.Visible = true;
            }
        }
    }

    /// <summary>
    /// Input of addresses typed by the user, one per line.
    /// </summary>
    public class FormAjoutEmail : FormSaisie
    {
        internal readonly TextBox texteEmails = new TextBox { Width = 360, Height = 180, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public FormAjoutEmail() : base("FormAjoutEmail", 3)
        {
            // Enter makes a new line in the address box.
            AcceptButton = null;
            ok.DialogResult = DialogResult.OK;
            Champ("l2", texteEmails);
        }
    }
}
