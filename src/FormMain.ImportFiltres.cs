/*
 * Imports e-mail addresses from text files into LISTVIEW_EMAIL and drives the check boxes and text
 * filter that mark, group and count those rows. Each row carries a grade in sub-item 9 (H, M or
 * P), source tags in sub-item 8, and data in sub-items 1 to 5, where "-" means empty. A single
 * file arrives through the open dialog, a timer tick and AspireMailFichier, and a folder is read
 * file by file in AspireEmailRepertoire. Both pass the text to
 * MoteurRecherche.CaptureMail_Fichier, then rewrite group headers, run SupprimeDoublon, show the
 * filter panel and recount. Filtrage turns the check-box states into checked and selected rows,
 * and Compte_Occurence writes per-category counts into the check-box captions. Group headers keep
 * a "Name(count)" shape that several handlers rewrite after rows move.
 */
using ComponentOwl.BetterListView;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace mileto
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Counts rows per category in one pass over the list, then rewrites each filter caption as
        /// the text before its first "(" plus the new count, so "X (3)" with 7 matching rows
        /// becomes "X (7)". Every caption must already contain "(": IndexOf would return -1 and
        /// Substring would throw. The tests are independent, so one row can add to several
        /// counters.
        /// </summary>
        private void Compte_Occurence()
        {
            int ListGroupAvecDoute = 0;
            int ListGroupAvecOne = 0;
            int ListGroupAvecDeux = 0;
            int ListGroupAvecFreeMail = 0;
            int ListGroupAvecMoteur = 0;
            int ListGroupAvecUrl = 0;
            int ListGroupAvecEmail = 0;
            int ListGroupAvecFiltreAtt = 0;
            int ListGroupAvecFiltreExpo = 0;

            foreach (BetterListViewItem Item in LISTVIEW_EMAIL.Items)
            {
                // Grade H feeds the checkBox_Filtrage_Haute caption, M feeds
                // checkBox_Filtrage_Moyenne and P feeds checkBox_Email_Potentiel; any other grade
                // value is not counted.
                if (Item.SubItems[9].Text == "H")
                {
                    ListGroupAvecDeux += 1;
                }

                if (Item.SubItems[9].Text == "M")
                {
                    ListGroupAvecOne += 1;
                }

                if (Item.SubItems[9].Text == "P")
                {
                    ListGroupAvecDoute += 1;
                }

                // Tags are matched with Contains, so a row whose sub-item 8 holds several keywords
                // is counted under each of them.
                if (Item.SubItems[8].Text.Contains("FREE"))
                {
                    ListGroupAvecFreeMail += 1;
                }

                if (Item.SubItems[8].Text.Contains("MOTEUR"))
                {
                    ListGroupAvecMoteur += 1;
                }

                if (Item.SubItems[8].Text.Contains("URL"))
                {
                    ListGroupAvecUrl += 1;
                }

                if (Item.SubItems[8].Text.Contains("EMAIL"))
                {
                    ListGroupAvecEmail += 1;
                }

                // A row counts toward checkBox_Email_Lieu when any of sub-items 1 to 3 differs
                // from the "-" placeholder; Filtrage uses the same test to select such rows.
                if ((Item.SubItems[1].Text != "-") || (Item.SubItems[2].Text != "-") || (Item.SubItems[3].Text != "-"))
                {
                    ListGroupAvecFiltreAtt += 1;
                }

                // A row counts toward checkBox_Email_Phone when sub-item 4 or 5 is not "-", the
                // same test Filtrage applies.
                if ((Item.SubItems[4].Text != "-") || (Item.SubItems[5].Text != "-"))
                {
                    ListGroupAvecFiltreExpo += 1;
                }
            }

            // --------------------------
            checkBox_Filtrage_Haute.Text = checkBox_Filtrage_Haute.Text.Substring(0, checkBox_Filtrage_Haute.Text.IndexOf("(")) + "(" + ListGroupAvecDeux.ToString() + ")";
            checkBox_Filtrage_Moyenne.Text = checkBox_Filtrage_Moyenne.Text.Substring(0, checkBox_Filtrage_Moyenne.Text.IndexOf("(")) + "(" + ListGroupAvecOne.ToString() + ")";
            checkBox_Email_Potentiel.Text = checkBox_Email_Potentiel.Text.Substring(0, checkBox_Email_Potentiel.Text.IndexOf("(")) + "(" + ListGroupAvecDoute.ToString() + ")";
            checkBoxRecherche_Url.Text = checkBoxRecherche_Url.Text.Substring(0, checkBoxRecherche_Url.Text.IndexOf("(")) + "(" + ListGroupAvecUrl.ToString() + ")";
            checkBoxRecherche_Email.Text = checkBoxRecherche_Email.Text.Substring(0, checkBoxRecherche_Email.Text.IndexOf("(")) + "(" + ListGroupAvecEmail.ToString() + ")";
            checkBoxRecherche_FreeMail.Text = checkBoxRecherche_FreeMail.Text.Substring(0, checkBoxRecherche_FreeMail.Text.IndexOf("(")) + "(" + ListGroupAvecFreeMail.ToString() + ")";
            checkBox_Email_Lieu.Text = checkBox_Email_Lieu.Text.Substring(0, checkBox_Email_Lieu.Text.IndexOf("(")) + "(" + ListGroupAvecFiltreAtt.ToString() + ")";
            checkBox_Email_Phone.Text = checkBox_Email_Phone.Text.Substring(0, checkBox_Email_Phone.Text.IndexOf("(")) + "(" + ListGroupAvecFiltreExpo.ToString() + ")";
        }

        /// <summary>
        /// Rebuilds the checked and selected state of every row from the check boxes as they stand
        /// now. Selection, bold and colour are cleared first, so earlier runs leave nothing behind.
        /// Nothing changes while checkBoxUdpate is set. On the full path, StopMoteurRecherche is
        /// false during the pass and true afterwards.
        /// </summary>
        private void Filtrage()
        {
            if (checkBoxUdpate)
            {
                return;
            }
            StopMoteurRecherche = false;

            LISTVIEW_EMAIL.Select();
            // Redrawing is suspended for the whole loop and resumed once at the end, before
            // Affiche_Selection reads the finished selection.
            LISTVIEW_EMAIL.BeginUpdate();
            LISTVIEW_EMAIL.SelectedItems.Clear();
            foreach (BetterListViewItem CurrentItem in LISTVIEW_EMAIL.Items)
            {
                // Only rows with a null Tag are unchecked here; rows with a Tag keep their current
                // check, so the grade boxes can add checks to them but never remove one.
                if ((CurrentItem.Tag == null))
                {
                    CurrentItem.Checked = false;
                }

                CurrentItem.IsBold = false;
                CurrentItem.ForeColor = System.Drawing.Color.Black;

                // FREE rows get their own Firebrick colour; the later selection rules only set
                // bold and leave the colour black.
                if (checkBoxRecherche_FreeMail.Checked)
                {
                    // ------------------EMAIL
                    if (CurrentItem.SubItems[8].Text.Contains("FREE"))
                    {
                        CurrentItem.Selected = true;
                        CurrentItem.ForeColor = System.Drawing.Color.Firebrick;
                        CurrentItem.IsBold = true;
                    }
                }

                // ------------------CHECKBOX
                if (CurrentItem.SubItems[9].Text == "H" && checkBox_Filtrage_Haute.Checked)
                {
                    CurrentItem.Checked = true;
                }

                if (CurrentItem.SubItems[9].Text == "M" && checkBox_Filtrage_Moyenne.Checked)
                {
                    CurrentItem.Checked = true;
                }

                if (CurrentItem.SubItems[9].Text == "P" && checkBox_Email_Potentiel.Checked)
                {
                    CurrentItem.Checked = true;
                }

                // ------------------------------
                if (CurrentItem.SubItems[8].Text.Contains("URL") && checkBoxRecherche_Url.Checked)
                {
                    CurrentItem.Selected = true;
                    CurrentItem.IsBold = true;
                }

                if (CurrentItem.SubItems[8].Text.Contains("EMAIL") && checkBoxRecherche_Email.Checked)
                {
                    CurrentItem.Selected = true;
                    CurrentItem.IsBold = true;
                }

                // Rows with data in sub-item 4 or 5 are selected and bolded only while
                // checkBox_Email_Phone is ticked.
                if ((CurrentItem.SubItems[4].Text != "-") || (CurrentItem.SubItems[5].Text != "-"))
                {
                    if (checkBox_Email_Phone.Checked)
                    {
                        CurrentItem.Selected = true;
                        CurrentItem.IsBold = true;
                    }
                }

                // Rows with data in any of sub-items 1 to 3 are selected and bolded only while
                // checkBox_Email_Lieu is ticked.
                if ((CurrentItem.SubItems[1].Text != "-") || (CurrentItem.SubItems[2].Text != "-") || (CurrentItem.SubItems[3].Text != "-"))
                {
                    if (checkBox_Email_Lieu.Checked)
                    {
                        CurrentItem.Selected = true;
                        CurrentItem.IsBold = true;
                    }
                }
            }
            LISTVIEW_EMAIL.EndUpdate();
            StopMoteurRecherche = true;
            Affiche_Selection();
        }

        private void textBoxFiltre_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dissolves the first group whose name contains "GROUP_FILTRE". Each member goes back to
        /// the group whose name buttonFiltre_Click stored in its SubItems[1].Name, and that stored
        /// name is then cleared. The break means one click removes only one filter group, and the
        /// loop ends right after the group collection has changed.
        /// </summary>
        private void supprimerLesFiltresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LISTVIEW_EMAIL.BeginUpdate();
            foreach (BetterListViewGroup currentGroup in LISTVIEW_EMAIL.Groups)
            {
                if (currentGroup.Name.Contains("GROUP_FILTRE"))
                {
                    foreach (BetterListViewItem item in currentGroup)
                    {
                        // The group is looked up by the stored name, so a row's original group
                        // must still exist under that name when this runs.
                        LISTVIEW_EMAIL.Groups[LISTVIEW_EMAIL.Groups[item.SubItems[1].Name].Name].Items.Add(item);
                        item.SubItems[1].Name = string.Empty;
                    }

                    // The group is emptied and detached only after every member has been moved
                    // back, so no row is removed from the list with it.
                    currentGroup.Name = string.Empty;
                    currentGroup.Items.Clear();
                    currentGroup.Remove();
                    break;
                }
            }

            LISTVIEW_EMAIL.EndUpdate();

            // ---------------------
            foreach (BetterListViewGroup UnGroup in LISTVIEW_EMAIL.Groups)
            {
                // Only headers with "(" past position 0 are recounted; for example "abc(4)" with 2
                // remaining items becomes "abc(2)". A header without "(", or one that starts with
                // it, keeps its text.
                if (UnGroup.Header.IndexOf('(') > 0)
                {
                    UnGroup.Header = UnGroup.Header.Substring(0, UnGroup.Header.IndexOf('(')) + "(" + UnGroup.Items.Count.ToString() + ")";
                }
            }
        }

        private void LISTE_EMAIL_DoubleClick(object sender, EventArgs e)
        {
        }

        private void textBoxFiltre_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter runs the same path as clicking the filter button.
            if (e.KeyCode == Keys.Return)
            {
                buttonFiltre_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Deletes every selected row from the list. Group headers, the total counter, the
        /// selection display and the check-box captions are all derived from the rows, so each is
        /// refreshed afterwards.
        /// </summary>
        private void MenuItem_Excluir_Click(object sender, EventArgs e)
        {
            LISTVIEW_EMAIL.BeginUpdate();

            // Each deleted row lowers the counters of its grade, as SupprimeDoublon does.
            foreach (BetterListViewItem Item in LISTVIEW_EMAIL.SelectedItems)
            {
                if (Item.SubItems[9].Text == "H") { Info_Pertinence_Haute--; Info_Email_Total--; }
                if (Item.SubItems[9].Text == "M") { Info_Pertinence_Moyenne--; Info_Email_Total--; }
                if (Item.SubItems[9].Text == "P") { Info_Pertinence_Probable--; Info_Email_Total--; }
            }

            BetterListViewGroup NewGroup = new BetterListViewGroup();
            NewGroup.Items.AddRange(LISTVIEW_EMAIL.SelectedItems);
            NewGroup.Items.Clear();
            LISTVIEW_EMAIL.Items.RemoveRange(LISTVIEW_EMAIL.SelectedItems);
            LISTVIEW_EMAIL.EndUpdate();

            // ------------------- MODIF NOMBRE ----------------
            foreach (BetterListViewGroup UnGroup in LISTVIEW_EMAIL.Groups)
            {
                if (UnGroup.Header.IndexOf('(') > 0)
                {
                    UnGroup.Header = UnGroup.Header.Substring(0, UnGroup.Header.IndexOf('(')) + "(" + UnGroup.Items.Count.ToString() + ")";
                }
            }

            // ------------------- MODIF TOTAL ----------------
            Affiche_Compteur_Email(LISTVIEW_EMAIL.Items.Count.ToString());
            Affiche_Selection();
            Compte_Occurence();
        }

        /// <summary>
        /// Moves each row whose lowercased text contains the trimmed, lowercased filter text into a
        /// new collapsed group named "GROUP_FILTRE". The searched text is the address plus
        /// sub-items 1 to 6, joined with spaces. Each moved row stores its previous group name in
        /// SubItems[1].Name, which is how the remove-filters menu returns it. The group is inserted
        /// before the empty-text check, so an empty filter still adds an empty group.
        /// </summary>
        private void buttonFiltre_Click(object sender, EventArgs e)
        {
            try
            {
                var FilterText = textBoxFiltre.Text.Trim().ToLower();
                var G = new BetterListViewGroup();
                G.Header = FilterText;
                G.Name = "GROUP_FILTRE";
                G.ImageIndex = 5;
                G.IsExpanded = false;

                // DETECT ANY FILTRE
                int NombreDeFiltre = 0;
                // The number of existing filter groups is the insert index, so filter groups stack
                // at the top in creation order; with two already present, the new one goes to
                // index 2.
                foreach (BetterListViewGroup UnGroup in LISTVIEW_EMAIL.Groups)
                {
                    if (UnGroup.Name.Contains("GROUP_FILTRE"))
                    {
                        NombreDeFiltre += 1;
                    }
                }

                LISTVIEW_EMAIL.Groups.Insert(NombreDeFiltre, G);
                if (FilterText.Length == 0)
                {
                    return;
                }

                // The Crimson background, DoEvents and a 50 ms pause let the colour paint before
                // the blocking loop begins.
                textBoxFiltre.BackColor = System.Drawing.Color.Crimson;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);

                LISTVIEW_EMAIL.BeginUpdate();
                foreach (BetterListViewItem item in LISTVIEW_EMAIL.Items)
                {
                    // Because fields are joined with spaces, a filter such as "a b" can match the
                    // end of one field and the start of the next.
                    var searchword = item.Text.ToLower() + " " + item.SubItems[1].Text.ToLower() + " " + item.SubItems[2].Text.ToLower() + " " + item.SubItems[3].Text.ToLower() + " " + item.SubItems[4].Text.ToLower() + " " + item.SubItems[5].Text.ToLower() + " " + item.SubItems[6].Text.ToLower();

                    if (searchword.Contains(FilterText))
                    {
                        item.SubItems[1].Name = item.Group.Name;
                        G.Items.Add(item);
                    }
                }

                LISTVIEW_EMAIL.EndUpdate();
                // The "(X)" placeholder puts a "(" in the header, so the recount loop below
                // replaces it with the real member count.
                G.Header = FilterText + "(X)";

                // ------------------- MODIF NOMBRE ----------------
                foreach (BetterListViewGroup UnGroup in LISTVIEW_EMAIL.Groups)
                {
                    if (UnGroup.Header.IndexOf('(') > 0)
                    {
                        UnGroup.Header = UnGroup.Header.Substring(0, UnGroup.Header.IndexOf('(')) + "(" + UnGroup.Items.Count.ToString() + ")";
                    }
                }

                Application.DoEvents();
                textBoxFiltre.BackColor = System.Drawing.Color.White;
                textBoxFiltre.Clear();

                // ------------------- MODIF TOTAL ----------------
                Affiche_Selection();
                Compte_Occurence();
                Affiche_Compteur_Email(LISTVIEW_EMAIL.Items.Count.ToString());
            }
            catch
            {
                // On any exception, the update block is closed and the box and counters are reset
                // as on success, so the list is not left with redrawing suspended.
                LISTVIEW_EMAIL.EndUpdate();
                textBoxFiltre.BackColor = System.Drawing.Color.White;
                textBoxFiltre.Clear();

                // ------------------- MODIF TOTAL ----------------
                Affiche_Selection();
                Compte_Occurence();
                Affiche_Compteur_Email(LISTVIEW_EMAIL.Items.Count.ToString());
            }
        }

        private void timerFiltreTexte_Tick(object sender, EventArgs e)
        {
        }

        private void textBoxFiltre_Enter(object sender, EventArgs e)
        {
            // A DimGray foreground marks the hint text; on first focus it is cleared and the
            // colour switched to black, so typed text never mixes with the hint.
            if (textBoxFiltre.ForeColor == Color.DimGray)
            {
                textBoxFiltre.ForeColor = Color.Black;
                textBoxFiltre.Text = string.Empty;
            }
        }

        private void checkBox_Filtrage_Haute_CheckedChanged(object sender, EventArgs e)
        {
            // Every filter check box reruns Filtrage. A Checked change made in code, such as
            // ticking checkBox_Filtrage_Haute after an import, raises this too.
            Filtrage();
        }

        private void checkBox_Filtrage_Moyenne_CheckedChanged(object sender, EventArgs e)
        {
            Filtrage();
        }

        private void checkBox_Filtrage_Basse_CheckedChanged(object sender, EventArgs e)
        {
            Filtrage();
        }

        private void checkBoxRecherche_FreeMail_CheckedChanged(object sender, EventArgs e)
        {
            Filtrage();
        }

        private void checkBoxRecherche_Url_CheckedChanged(object sender, EventArgs e)
        {
            Filtrage();
        }

        private void checkBoxRecherche_Email_CheckedChanged(object sender, EventArgs e)
        {
            Filtrage();
        }

        private void checkBox_Email_Lieu_CheckedChanged(object sender, EventArgs e)
        {
            Filtrage();
        }

        private void checkBox_Email_Phone_CheckedChanged(object sender, EventArgs e)
        {
            Filtrage();
        }

        private void ImportEmail_Fichier(object sender, EventArgs e)
        {
            // When RebootRecherche returns false, the dialog is not shown and no import starts.
            if (!RebootRecherche())
            {
                return;
            }

            openFileDialogImporter.ShowDialog();
        }

        public void openFileDialogImporter_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The import runs on the next timer tick, after this FileOk handler has returned,
            // rather than inside the dialog's event.
            timerOuvertureFichierEmail.Enabled = true;
        }

        private void timerOuvertureFichierEmail_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so it fires once per chosen file. The menu and stop
            // button stay disabled until AspireMailFichier returns.
            timerOuvertureFichierEmail.Enabled = false;
            MenuStrip.Enabled = false;

            StopMoteurRecherche = false;
            buttonStop.Text = Program.TraductionDirect("t96");
            buttonStop.Enabled = false;
            AspireMailFichier(openFileDialogImporter.FileName);
            StopMoteurRecherche = true;
            buttonStop.Enabled = true;
            buttonStop.Text = Program.TraductionDirect("t67");
            MenuStrip.Enabled = true;

            // The emailing and save menu items appear only when the import left at least one row.
            if (LISTVIEW_EMAIL.Items.Count > 0)
            {
                lancerUnEmailingToolStripMenuItem.Visible = true;
                enregistrerLeRechercheToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Reads the file as plain text through a RichTextBox. If loading fails, the text is blank
        /// or it contains no "@", the l53 alert is shown and the menu is re-enabled before
        /// returning, since the caller disabled it.
        /// </summary>
        private void AspireMailFichier(string sFile)
        {
            var bFile = true;
            var RTB = new RichTextBox();
            try
            {
                RTB.LoadFile(sFile, RichTextBoxStreamType.PlainText);
            }
            catch
            {
                bFile = false;
            }

            if (RTB.Text.Trim().Length == 0)
            {
                bFile = false;
            }

            // PAS D'ADRESSES EMAIL
            if (!RTB.Text.Contains("@"))
            {
                bFile = false;
            }

            if (!bFile)
            {
                var FormAlerte = new FormDialog(Program.Traduction(Name, "l53"), false);
                FormAlerte.ShowDialog();
                MenuStrip.Enabled = true;
                return;
            }

            Text = Program.sSoft;
            Application.DoEvents();
            // Each import builds a new MoteurRecherche with empty collections. CaptureMail_Fichier
            // fills the list passed by ref and receives the file name as the source of the
            // addresses.
            MoteurRecherche = new MoteurRecherche(new StringCollection(), string.Empty, new StringCollection(), true);
            LISTVIEW_EMAIL.BeginUpdate();
            MoteurRecherche.CaptureMail_Fichier(RTB.Text, ref LISTVIEW_EMAIL, openFileDialogImporter.FileName);
            LISTVIEW_EMAIL.EndUpdate();
            Affiche_Compteur_Email(LISTVIEW_EMAIL.Items.Count.ToString());

            // -------------------------- MODIF GROUPE HEADER ---------------------
            BetterListViewGroupHight.Header = BetterListViewGroupHightName + "(" + Info_Pertinence_Haute.ToString() + ")";
            BetterListViewGroupMedium.Header = BetterListViewGroupMediumName + "(" + Info_Pertinence_Moyenne.ToString() + ")";
            BetterListViewGroupMaybe.Header = BetterListViewGroupMaybeName + "(" + Info_Pertinence_Probable.ToString() + ")";
            label_Infos_Performance_Haute.Text = Pertinence_Haute + (100 * Info_Pertinence_Haute / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            label_Infos_Performance_Moyenne.Text = Pertinence_Moyenne + (100 * Info_Pertinence_Moyenne / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            label_Infos_Email_Probable.Text = Email_Probable + (100 * Info_Pertinence_Probable / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            // -------------------------- FIN ---------------------

            // --------------------------- SUPPRESSION DE DOUBLON --------------------------------
            SupprimeDoublon();

            // --------------------------- MODIF AFFICHAGE FILTRE ---------------
            panel_Filtrage.Visible = true;
            // Places the list below the now-visible filter panel and fits its height to the form,
            // minus the label, panel, status strip and menu.
            LISTVIEW_EMAIL.Top = panel_Filtrage.Height + panelDecoListView.Top;
            LISTVIEW_EMAIL.Height = Height - label_Preference_Filtrage.Height - panel_Filtrage.Height - panel_Filtrage.Top - statusStrip.Height - MenuStrip.Height + 13;
            foreach (Control c in panel_Filtrage.Controls)
            {
                // Every panel control whose name contains "CHECKBOX" is disabled, then only
                // checkBox_Filtrage_Haute is re-enabled and ticked. If that box was not already
                // ticked, the change raises its handler and Filtrage checks all H rows.
                if (c.Name.ToUpper().Contains("CHECKBOX"))
                {
                    c.Enabled = false;
                }
            }

            checkBox_Filtrage_Haute.Enabled = true;
            checkBox_Filtrage_Haute.Checked = true;

            // --------------------------- MODIF DE L'AFFICHAGE ---------------------
            Compte_Occurence();
            Affiche_Selection();

            // -------------------- RETOUR A ZERO DE LA JAUGE --------------
            float currentValue;
            // Lowers the gauge one unit per step; from 3 it writes 3, 2 and 1, and then 0 once the
            // loop ends.
            for (currentValue = aGaugeEmailMinute.Value; currentValue > 0f; currentValue -= 1f)
            {
                aGaugeEmailMinute.Value = currentValue;
            }
            aGaugeEmailMinute.Value = 0f;
        }

        /// <summary>
        /// Imports every readable file in a chosen folder. The l54 prompt about subfolders appears
        /// only when the folder has subfolders. Every file is sent to the same MoteurRecherche
        /// instance, so results build up in the list across files.
        /// </summary>
        private void AspireEmailRepertoire(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (!RebootRecherche())
            {
                return;
            }

            float currentValue;
            // Any exception in this block is caught by the empty catch, after which the display
            // refresh below still runs and the menu is re-enabled.
            try
            {
                if (folderBrowserDialogImporter.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                var nType = SearchOption.TopDirectoryOnly;
                if (Directory.GetDirectories(folderBrowserDialogImporter.SelectedPath).Length > 0)
                {
                    var FormAlerte = new FormDialog(Program.Traduction(Name, "l54"), true);
                    FormAlerte.ShowDialog();
                    if (FormAlerte.result)
                    {
                        nType = SearchOption.AllDirectories;
                    }
                }

                MenuStrip.Enabled = false;
                var bReboot = true;

                Text = Program.sSoft;
                buttonStop.Text = Program.TraductionDirect("t96");
                buttonStop.Enabled = false;
                // The listing is read only inside the try below, so a failure there (an
                // unreadable subfolder) gives the l55 alert.
                var fichiers = new string[0];
                try
                {
                    fichiers = Directory.GetFiles(folderBrowserDialogImporter.SelectedPath, "*.*", nType);
                }
                catch
                {
                    bReboot = false;
                }

                // SI PAS DE FICHIER A TRAITER
                if (fichiers.Length == 0)
                {
                    bReboot = false;
                }

                if (!bReboot)
                {
                    // The l55 alert covers both a failed file listing and a folder with no files;
                    // the menu and the Stop button are re-enabled before returning.
                    var FormAlerte = new FormDialog(Program.Traduction(Name, "l55"), false);
                    FormAlerte.ShowDialog();
                    MenuStrip.Enabled = true;
                    buttonStop.Text = Program.TraductionDirect("t67");
                    buttonStop.Enabled = true;
                    return;
                }

                MoteurRecherche = new MoteurRecherche(new StringCollection(), string.Empty, new StringCollection(), true);
                StopMoteurRecherche = false;
                LISTVIEW_EMAIL.BeginUpdate();

                for (int i = 0; i < fichiers.Length; i++)
                {
                    // DoEvents on each pass keeps the window responsive during a long folder scan.
                    Application.DoEvents();
                    // Disposed at the end of each pass, so one control at a time is alive.
                    using var RTB = new RichTextBox();
                    var bFile = true;
                    var fileEntry = fichiers[i];
                    // Image and PDF files are skipped by a substring test on the whole lowercased
                    // path, and such files are never loaded.
                    if (!fileEntry.ToLower().Contains(".bmp") && !fileEntry.ToLower().Contains(".jpg") && !fileEntry.ToLower().Contains(".png") && !fileEntry.ToLower().Contains(".pdf"))
                    {
                        try
                        {
                            RTB.LoadFile(fileEntry, RichTextBoxStreamType.PlainText);
                        }
                        catch
                        {
                            bFile = false;
                        }
                    }
                    else
                    {
                        bFile = false;
                    }

                    // The blank and "@" checks run on the trimmed text, as in single-file import.
                    var STxt = RTB.Text.Trim();
                    if (STxt.Length == 0)
                    {
                        bFile = false;
                    }

                    if (!STxt.Contains("@"))
                    {
                        bFile = false;
                    }

                    // Files of 10,000,000 or more characters after trimming are skipped. Both
                    // operands of the single & are bool, so the result matches &&.
                    if (STxt.Length < 10000000 & bFile)
                    {
                        MoteurRecherche.CaptureMail_Fichier(STxt, ref LISTVIEW_EMAIL, fileEntry);
                        Application.DoEvents();
                    }
                }

                MenuStrip.Enabled = true;
            }
            catch
            {
            }

            // --------------- MODIF L'AFFICHAGE DES RESULTAT DE RECHERCHE ----START-----
            LISTVIEW_EMAIL.EndUpdate();
            Affiche_Compteur_Email(LISTVIEW_EMAIL.Items.Count.ToString());

            // -------------------------- MODIF GROUPE HEADER ---------------------
            BetterListViewGroupHight.Header = BetterListViewGroupHightName + "(" + Info_Pertinence_Haute.ToString() + ")";
            BetterListViewGroupMedium.Header = BetterListViewGroupMediumName + "(" + Info_Pertinence_Moyenne.ToString() + ")";
            BetterListViewGroupMaybe.Header = BetterListViewGroupMaybeName + "(" + Info_Pertinence_Probable.ToString() + ")";
            // As in single-file import, these percentages divide by the row count, at least one;
            // with 3 high rows out of 8 the label shows 300 / 8 = 37%.
            label_Infos_Performance_Haute.Text = Pertinence_Haute + (100 * Info_Pertinence_Haute / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            label_Infos_Performance_Moyenne.Text = Pertinence_Moyenne + (100 * Info_Pertinence_Moyenne / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            label_Infos_Email_Probable.Text = Email_Probable + (100 * Info_Pertinence_Probable / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            // -------------------------- FIN MODIF GROUPE HEADER ---------------------

            // --------------------------- SUPPRESSION DE DOUBLON --------------------------------
            SupprimeDoublon();

            // ----------------------- MODIF DE L'AFFICHAGE DU FILTRE ------------------
            panel_Filtrage.Visible = true;
            LISTVIEW_EMAIL.Top = panel_Filtrage.Height + panelDecoListView.Top;
            LISTVIEW_EMAIL.Height = Height - label_Preference_Filtrage.Height - panel_Filtrage.Height - panel_Filtrage.Top - statusStrip.Height - MenuStrip.Height + 13;
            foreach (Control c in panel_Filtrage.Controls)
            {
                if (c.Name.ToUpper().Contains("CHECKBOX"))
                {
                    c.Enabled = false;
                }
            }

            checkBox_Filtrage_Haute.Enabled = true;
            checkBox_Filtrage_Haute.Checked = true;

            // --------------- MODIF L'AFFICHAGE DES RESULTAT DE RECHERCHE ---------
            StopMoteurRecherche = true;
            Compte_Occurence();
            Affiche_Selection();
            MenuStrip.Enabled = true;
            buttonStop.Enabled = true;
            buttonStop.Text = Program.TraductionDirect("t67");
            SetButtonStopGreen(true);
            // As with single-file import, the emailing and save items are shown only when rows
            // were found.
            if (LISTVIEW_EMAIL.Items.Count > 0)
            {
                lancerUnEmailingToolStripMenuItem.Visible = true;
                enregistrerLeRechercheToolStripMenuItem.Visible = true;
            }

            // -------------------- RETOUR A ZERO DE LA JAUGE --------------
            for (currentValue = aGaugeEmailMinute.Value; currentValue > 0f; currentValue -= 1f)
            {
                // Lowers the gauge one unit per step until the value reaches zero, as at the end
                // of single-file import.
                aGaugeEmailMinute.Value = currentValue;
            }
            aGaugeEmailMinute.Value = 0f;
        }
    }
}
