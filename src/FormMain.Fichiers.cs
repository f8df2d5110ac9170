/*
 * Removes duplicate addresses, reloads a saved or imported list, writes all or only the selected
 * addresses to four export formats, and sets up the address list's right-click menu. All of it
 * works on the rows of LISTVIEW_EMAIL and keeps three relevance counters (Info_Pertinence_Haute,
 * Info_Pertinence_Moyenne, Info_Pertinence_Probable) plus Info_Email_Total in step with them;
 * after each change the group headers and percentage labels are rebuilt from those counters. The
 * relevance letter H, M or P sits in sub-item 9 and decides each row's group and colour. Opening a
 * file goes menu click, then open dialog, then FileOk, then a one-shot timer, then the actual
 * load. Saving goes through FormExporter, then the save dialog, whose FileOk handler writes the
 * file and raises ExportListEnabled so the caller knows a file was produced.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using mileto;

namespace mileto
{
    /// <summary>
    /// Description résumée de FormMain.
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region Suppression DOUBLON

        /// <summary>
        /// Removes rows whose Name equals the Name of the next row, so only duplicates that sit
        /// next to each other are found; the list must already be ordered by that key for every
        /// duplicate to go.
        /// </summary>
        private void SupprimeDoublon()
        {
            // Lists of more than 200 rows first show a FormDialog, and the method does nothing if
            // that dialog returns false.
            if (LISTVIEW_EMAIL.Items.Count > 200)
            {
                FormDialog d = new FormDialog(Program.TraductionDirect("t144"), true);
                d.ShowDialog();
                if (d.result == false) return;
            }
            // Drawing is suspended until EndUpdate so the many removals do not repaint the control
            // one by one.
            LISTVIEW_EMAIL.BeginUpdate();

            // The bound is read again on every pass, so it shrinks as rows are removed, and the
            // last row is never compared with anything after it.
            for (int i = 0; i < LISTVIEW_EMAIL.Items.Count - 1; i++)
            {
                // Trace with Names a, a, a at 0 to 2: at i=0 row 0 is removed and i becomes -1,
                // the loop brings it back to 0, the new pair a, a matches again, and only one a is
                // left.
                if (LISTVIEW_EMAIL.Items[i].Name == LISTVIEW_EMAIL.Items[i + 1].Name)
                {//Suppression doublon
                    if (LISTVIEW_EMAIL.Items[i].SubItems[9].Text == "H") Info_Pertinence_Haute--;
                    if (LISTVIEW_EMAIL.Items[i].SubItems[9].Text == "M") Info_Pertinence_Moyenne--;
                    if (LISTVIEW_EMAIL.Items[i].SubItems[9].Text == "P") Info_Pertinence_Probable--;
                    // The first row of the pair is the one removed; its relevance letter was used
                    // just above to lower the matching counter, so the counters stay equal to what
                    // remains.
                    LISTVIEW_EMAIL.Items.Remove(LISTVIEW_EMAIL.Items[i]);
                    // Stepping back makes the same index be compared again with its new neighbour.
                    i--;
                    Info_Email_Total--;
                }

                // Progress is shown only when the index written in decimal contains "00", for
                // example 100, 200 or 1000 to 1009, so the UI refreshes now and then rather than
                // on every row.
                if (i.ToString().Contains("00"))
                {//Suivi du temps
                    Application.DoEvents();
                    Affiche_Compteur_Email(LISTVIEW_EMAIL.Items.Count.ToString());
                }
            }
            // Headers show the group name followed by its count, and labels show each letter's
            // share as an integer percentage.
            LISTVIEW_EMAIL.EndUpdate();

            // METTRE A JOUR LES COMPTEURS ET FILTRES
            BetterListViewGroupHight.Header = BetterListViewGroupHightName + "(" + Info_Pertinence_Haute.ToString() + ")";
            BetterListViewGroupMedium.Header = BetterListViewGroupMediumName + "(" + Info_Pertinence_Moyenne.ToString() + ")";
            BetterListViewGroupMaybe.Header = BetterListViewGroupMaybeName + "(" + Info_Pertinence_Probable.ToString() + ")";
            // The divisor is the row count, at least one, so an empty list gives 0% rather than a
            // division by zero; with 3 high rows out of 9 this shows 100*3/9 = 33%.
            label_Infos_Performance_Haute.Text = Pertinence_Haute + (100 * Info_Pertinence_Haute / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            label_Infos_Performance_Moyenne.Text = Pertinence_Moyenne + (100 * Info_Pertinence_Moyenne / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            label_Infos_Email_Probable.Text = Email_Probable + (100 * Info_Pertinence_Probable / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
            Affiche_Compteur_Email(LISTVIEW_EMAIL.Items.Count.ToString());
        }
        #endregion

        #region Ouverture et sauvegarde liste EMAIL

        /// <summary>
        /// Opens the file picker only when CheckLicense2 returns exactly two entries; otherwise the
        /// demonstration message is shown and nothing opens.
        /// </summary>
        private void ouvrirUneListeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (Program.CheckLicense2().Count != 2)
            {
                Program.MessageDemonstration(false);
                return;
            }

            // Filter index 1 is the native .ems format, 2 is .csv and 3 is .txt;
            // OuvertureListeEmail uses index 1 to choose the native reader.
            openFileDialog.Filter = Program.sSoft + "|*.ems|Excel, OpenOffice...|*.csv|" + Program.Traduction("2016", "t15") + "|*.txt";

            //Nom du fichier sans extension
            openFileDialog.FileName = String.Empty;
            // The file is not read here; loading starts from openFileDialog_FileOk once a file is
            // accepted.
            openFileDialog.ShowDialog();
        }

        /// <summary>
        /// Only arms the timer, so the reading happens later on a timer tick and not inside the
        /// dialog's FileOk event.
        /// </summary>
        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            timerOuvertureListeEmail.Enabled = true;
        }

        private void timerOuvertureListeEmail_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so a single accepted file is loaded only once.
            timerOuvertureListeEmail.Enabled = false;
            OuvertureListeEmail(openFileDialog.FileName);
        }

        /// <summary>
        /// lecture d'une liste d'email exportée .EMS
        /// </summary>
        /// <param name="Fichier"></param>
        private void OuvertureListeEmail(string Fichier)
        {
            // A path that does not exist leaves the list and every control as they were.
            if (File.Exists(Fichier))
            {
                // If RebootRecherche returns false the load is abandoned before anything is
                // cleared.
                if (RebootRecherche() == false) return;// On arrête le processus en cours !
                buttonStop.Text = Program.TraductionDirect("t96");
                buttonStop.Enabled = false;
                // Only filter index 1 (.ems) is read line by line here; any other choice is passed
                // to AspireMailFichier.
                if (openFileDialog.FilterIndex == 1)//+++++++++++++++++++++++++++++CHOIX FORMAT .EMS (ENREGISTRER UNE RECHERCHE SAUVEGARDEE)
                {//Choix format .EMS
                    // Rows are cleared, but the counters are only added to below, so whatever
                    // values they hold on entry are carried into the new totals.
                    LISTVIEW_EMAIL.Items.Clear();
                    StreamReader sr = new StreamReader(Fichier);

                    LISTVIEW_EMAIL.BeginUpdate();


                    StopMoteurRecherche = false;
                    // Seeded from the current millisecond; it only moves the gauge needle near its
                    // maximum while lines are read.
                    Random rResult = new Random(DateTime.Now.Millisecond);
                    int a = 0;
                    // A line that cannot be read still leaves the file closed and the list redrawn.
                    try
                    {
                        while (!sr.EndOfStream)
                        {
                            a++;
                            // Same "00" test as in SupprimeDoublon, on the line number, so the gauge
                            // moves only now and then.
                            if (a.ToString().Contains("00"))
                            {
                                aGaugeEmailMinute.Value = aGaugeEmailMinute.MaxValue - rResult.Next(0, 30);
                            }

                            string Ligne = sr.ReadLine();

                            BetterListViewItem li = new BetterListViewItem();
                            // A line holds at least twelve fields split on '¤'; a line with fewer
                            // throws IndexOutOfRangeException when a missing field is read.
                            string[] strSplit = Ligne.Split('¤');
                            li.Text = strSplit[0];
                            // The address is also the row's key, which SupprimeDoublon compares.
                            li.Name = strSplit[0];
                            li.SubItems.Add(strSplit[1]);
                            li.SubItems.Add(strSplit[2]);
                            li.SubItems.Add(strSplit[3]);
                            li.SubItems.Add(strSplit[4]);
                            li.SubItems.Add(strSplit[5]);
                            // Field 7 becomes sub-item 6 and field 6 is kept in that sub-item's Tag,
                            // the reverse of how the .ems writer puts Tag before Text, so a saved list
                            // loads back into the same columns.
                            li.SubItems.Add(strSplit[7]);
                            // The Tag holds the text used for the address details and is not shown as
                            // a column.
                            li.SubItems[6].Tag = strSplit[6];  //POUR LES DETAILS DEMAIL
                            li.SubItems.Add(strSplit[8]);
                            li.SubItems.Add(strSplit[9]);
                            li.SubItems.Add(strSplit[10]);
                            // Field 11 is the Checked state written with bool.ToString, so "True" or
                            // "False"; a checked row is also marked "MANUEL" in its Tag.
                            bool b = Convert.ToBoolean(strSplit[11]);
                            if (b == true)
                            {
                                li.Checked = b;
                                li.Tag = "MANUEL";
                            }

                            //RECUPERATION DE LA DERNIERE COLONNE (Ajoutée à partir de la v.653 : P=Possible)
                            string strTest = strSplit[10];
                            // Field 10 has already been placed in sub-item 9 above; it is added again
                            // here as sub-item 10 and also chosen the group.
                            li.SubItems.Add(strTest);

                            // An empty letter is treated as "M", in both the local test value and
                            // sub-item 10.
                            if (strTest == String.Empty) { strTest = "M"; li.SubItems[10].Text = "M"; }//PARADE CAS CONNU (Transition impossible) =Plus Possible
                            // Each letter gives a row its colours and group and adds one to its
                            // counter and to Info_Email_Total; any letter other than H, M or P adds
                            // the row with no group and counts it nowhere.
                            if (strTest == "H") { li.BackColor = Color.LightGreen; li.ForeColor = Color.Black; li.Group = BetterListViewGroupHight; Info_Pertinence_Haute++; Info_Email_Total++; }
                            if (strTest == "M") { li.BackColor = Color.Khaki; li.ForeColor = Color.Black; li.Group = BetterListViewGroupMedium; Info_Pertinence_Moyenne++; Info_Email_Total++; }
                            // P rows get one more sub-item holding "P", so they have one column more
                            // than H or M rows.
                            if (strTest == "P") { li.SubItems.Add("P"); li.ForeColor = Color.Black; li.BackColor = Color.PowderBlue; li.Group = BetterListViewGroupMaybe; Info_Pertinence_Probable++; Info_Email_Total++; }
                            LISTVIEW_EMAIL.Items.Add(li);
                            // Messages are pumped after every line so the window keeps redrawing
                            // during a long load.
                            Application.DoEvents();
                        }
                    }
                    finally
                    {
                        sr.Close();
                        LISTVIEW_EMAIL.EndUpdate();
                    }

                    // METTRE A JOUR LES COMPTEURS ET FILTRES
                    BetterListViewGroupHight.Header = BetterListViewGroupHightName + "(" + Info_Pertinence_Haute.ToString() + ")";
                    BetterListViewGroupMedium.Header = BetterListViewGroupMediumName + "(" + Info_Pertinence_Moyenne.ToString() + ")";
                    BetterListViewGroupMaybe.Header = BetterListViewGroupMaybeName + "(" + Info_Pertinence_Probable.ToString() + ")";
                    // As in SupprimeDoublon, the divisor is the row count, at least one, so an empty
                    // file gives 0%.
                    label_Infos_Performance_Haute.Text = Pertinence_Haute + (100 * Info_Pertinence_Haute / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
                    label_Infos_Performance_Moyenne.Text = Pertinence_Moyenne + (100 * Info_Pertinence_Moyenne / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
                    label_Infos_Email_Probable.Text = Email_Probable + (100 * Info_Pertinence_Probable / Math.Max(1, Program.FormMain.LISTVIEW_EMAIL.Items.Count)).ToString() + "%";
                    // The counter shows Info_Email_Total, not the row count used in
                    // SupprimeDoublon.
                    Affiche_Compteur_Email(Info_Email_Total.ToString());


                    // Steps the gauge needle down by one unit at a time to zero once loading ends.
                    for (float i = aGaugeEmailMinute.Value; i != 0; i--)
                    {
                        aGaugeEmailMinute.Value = i;
                    }
                    aGaugeEmailMinute.Value = 0f;
                }
                else
                {
                    //TOUT AUTRE FORMAT AUGURE D'UNE RECHERCHE EN REFERENCE
                    AspireMailFichier(Fichier);// ON LANCE LE MOTEUR EN MODE FICHIER
                }
                //AFFICHER LE FILTRAGE ET AJUSTER LA LISTE
                panel_Filtrage.Visible = true;
                // Once the filter panel is shown, the list is moved below it and shortened by the
                // heights of the panels, status strip and menu above and below it.
                LISTVIEW_EMAIL.Top = panel_Filtrage.Height + panelDecoListView.Top;
                LISTVIEW_EMAIL.Height = this.Height - label_Preference_Filtrage.Height - panel_Filtrage.Height - panel_Filtrage.Top - statusStrip.Height - MenuStrip.Height + 13;

                buttonStop.Text = Program.TraductionDirect("t67");
                buttonStop.Enabled = true;
                SetButtonStopGreen(true);

                // StopMoteurRecherche was false during the read and is set true here, after which
                // the occurrence count and selection display are refreshed.
                StopMoteurRecherche = true;
                Compte_Occurence();
                Affiche_Selection();
                FichierToolStripMenuItem.Enabled = true;
                MaillingToolStripMenuItem.Enabled = true;
                //ON AFFICHE LE BUTTON "SAUVEGARDER"
                if (LISTVIEW_EMAIL.Items.Count == 0)
                {
                    // The save button is shown only when the list has rows; the mailing and save
                    // menu items below are only ever made visible here, never hidden.
                    button_Sauver_Recherche.Visible = false;
                }
                else
                {
                    button_Sauver_Recherche.Visible = true;
                }
                if (LISTVIEW_EMAIL.Items.Count > 0)
                {
                    lancerUnEmailingToolStripMenuItem.Visible = true;
                    enregistrerLeRechercheToolStripMenuItem.Visible = true;
                }
            }
        }

        /// <summary>
        /// ExportListEnabled is cleared before the dialogs and set only by saveFileDialog_FileOk
        /// after a file is written, so the code after ShowDialog knows whether anything was
        /// exported.
        /// </summary>
        private void EnregistrerListeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ExportListEnabled = false;
            ExportListSelection = false;

            // In demo mode Cache_Email_Demo runs before the export choices are offered.
            if (Program.DEMO_MODE == true) Cache_Email_Demo();

            // FormExporter receives the total and selected row counts; it returns the chosen
            // format and scope through Export_Format and Export_Selection.
            FormExporter fe = new FormExporter(LISTVIEW_EMAIL.Items.Count, LISTVIEW_EMAIL.SelectedItems.Count);

            fe.ShowDialog();
            // An empty format means the export dialog was left without a choice.
            if (fe.Export_Format == String.Empty) return; //Annulation exporter

            // Filter order sets the index used in saveFileDialog_FileOk: 1 CSV, 2 addresses only,
            // 3 semicolon text, 4 native .ems.
            saveFileDialog.Filter = "Planilha (Excel, OpenOffice, etc.)|*.csv|Arquivo de texto simples|*.txt|Arquivo de texto separado por ponto e vírgula|*.txt|Formato mileto|*.ems";
            if (fe.Export_Format == "TAB") saveFileDialog.FilterIndex = 1;// Fichier CSV
            if (fe.Export_Format == "TXT") saveFileDialog.FilterIndex = 2;// Fichier TXT simple
            if (fe.Export_Format == "SEPARATOR") saveFileDialog.FilterIndex = 3;// Fichier TXT séparateur
            if (fe.Export_Format == "SOFT") saveFileDialog.FilterIndex = 4;// Fichier d'exportation de cette version de mileto (facilite les mises à jour)
            // Any scope other than "SELECT" exports every row.
            if (fe.Export_Selection == "SELECT") ExportListSelection = true;//Exportation des sélections uniquement ou de tous les emails

            //Nom du fichier sans extension
            saveFileDialog.FileName = String.Empty;
            saveFileDialog.Tag = fe.Export_Selection; //Transmission d'information au gestionnaire d'evènements saveFileDialog_FileOk
            saveFileDialog.ShowDialog();
            // Reached only if FileOk wrote a file; the confirmation is shown, and the file is
            // opened with its associated program for every format except .ems, ignoring any
            // failure to start it.
            if (ExportListEnabled)
            {
                FormDialog d = new FormDialog(Program.Traduction(this.Name, "l51"), false);
                d.ShowDialog();
                if (fe.Export_Format != "SOFT")
                {
                    try
                    {
                        Process.Start(saveFileDialog.FileName);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Outside demo mode the license check must return two entries; on failure it returns
        /// before writing, so ExportListEnabled stays false and no confirmation follows.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Program.DEMO_MODE == false)
            {
                if (Program.CheckLicense2().Count != 2)
                {
                    Program.MessageDemonstration(true);
                    return;
                }
            }

            // CSV export overwrites the file in the system ANSI code page, so choosing an existing
            // file replaces its old content.
            if (saveFileDialog.FilterIndex == 1)
            {
                //Sauver le format excel
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.Default);
                // The header holds the first seven column titles, joined with ';'.
                sw.WriteLine(LISTVIEW_EMAIL.Columns[0].Text + ";" + LISTVIEW_EMAIL.Columns[1].Text + ";" + LISTVIEW_EMAIL.Columns[2].Text + ";" + LISTVIEW_EMAIL.Columns[3].Text + ";" + LISTVIEW_EMAIL.Columns[4].Text + ";" + LISTVIEW_EMAIL.Columns[5].Text + ";" + LISTVIEW_EMAIL.Columns[6].Text);

                // ExportListSelection picks between every row and only the selected rows; the row
                // format is the same in both branches.
                if (ExportListSelection == false)
                {
                    //Exportation de tous les emails dans la liste
                    foreach (BetterListViewItem q in LISTVIEW_EMAIL.Items)
                    {
                        // Semicolons are removed from columns 1 to 6 before joining, while the
                        // address in column 0 is written as it is.
                        string sLigne = q.Text + ";" + q.SubItems[1].Text.Replace(";", string.Empty) + ";" + q.SubItems[2].Text.Replace(";", string.Empty) + ";" + q.SubItems[3].Text.Replace(";", string.Empty) + ";" + q.SubItems[4].Text.Replace(";", string.Empty) + ";" + q.SubItems[5].Text.Replace(";", string.Empty) + ";" + q.SubItems[6].Text.Replace(";", string.Empty);
                        sw.WriteLine(sLigne);
                    }
                }
                else
                {
                    //Exportation de uniquement les emails sélectionnés
                    foreach (BetterListViewItem Mail in LISTVIEW_EMAIL.SelectedItems)
                    {
                        string sLigne = Mail.Text + ";" + Mail.SubItems[1].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[2].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[3].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[4].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[5].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[6].Text.Replace(";", string.Empty);
                        sw.WriteLine(sLigne);
                    }
                }
                sw.Close();
                // Marks success for EnregistrerListeToolStripMenuItem_Click; every branch below
                // ends the same way.
                ExportListEnabled = true;
            }
            // Plain text writes one address per line, overwriting the file in UTF-8.
            if (saveFileDialog.FilterIndex == 2)
            {
                //Sauver le format TXT
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName);

                if (ExportListSelection == false)
                {
                    //Exportation de tous les emails dans la liste
                    foreach (BetterListViewItem q in LISTVIEW_EMAIL.Items)
                    {
                        string sLigne = q.Text;
                        sw.WriteLine(sLigne);
                    }
                }
                else
                {
                    //Exportation de uniquement les emails sélectionnés
                    foreach (BetterListViewItem Mail in LISTVIEW_EMAIL.SelectedItems)
                    {
                        string sLigne = Mail.Text;
                        sw.WriteLine(sLigne);
                    }
                }
                sw.Close();
                ExportListEnabled = true;
            }
            // The semicolon text format builds the same header and rows as the CSV branch, also
            // overwriting the file in the system ANSI code page.
            if (saveFileDialog.FilterIndex == 3)
            {
                //Sauver le format Excel séparateur ;
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.Default);
                sw.WriteLine(LISTVIEW_EMAIL.Columns[0].Text + ";" + LISTVIEW_EMAIL.Columns[1].Text + ";" + LISTVIEW_EMAIL.Columns[2].Text + ";" + LISTVIEW_EMAIL.Columns[3].Text + ";" + LISTVIEW_EMAIL.Columns[4].Text + ";" + LISTVIEW_EMAIL.Columns[5].Text + ";" + LISTVIEW_EMAIL.Columns[6].Text);

                if (ExportListSelection == false)
                {
                    //Exportation de tous les emails dans la liste
                    foreach (BetterListViewItem q in LISTVIEW_EMAIL.Items)
                    {
                        string sLigne = q.Text + ";" + q.SubItems[1].Text.Replace(";", string.Empty) + ";" + q.SubItems[2].Text.Replace(";", string.Empty) + ";" + q.SubItems[3].Text.Replace(";", string.Empty) + ";" + q.SubItems[4].Text.Replace(";", string.Empty) + ";" + q.SubItems[5].Text.Replace(";", string.Empty) + ";" + q.SubItems[6].Text.Replace(";", string.Empty);
                        sw.WriteLine(sLigne);
                    }
                }
                else
                {
                    //Exportation de uniquement les emails sélectionnés
                    foreach (BetterListViewItem Mail in LISTVIEW_EMAIL.SelectedItems)
                    {
                        string sLigne = Mail.Text + ";" + Mail.SubItems[1].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[2].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[3].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[4].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[5].Text.Replace(";", string.Empty) + ";" + Mail.SubItems[6].Text.Replace(";", string.Empty);
                        sw.WriteLine(sLigne);
                    }
                }
                sw.Close();
                ExportListEnabled = true;
            }
            // Native .ems writes every column in the field order OuvertureListeEmail reads,
            // overwriting the file.
            if (saveFileDialog.FilterIndex == 4)
            {
                //Sauver le format .EMS du logiciel (toutes les colonnes)
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName);

                if (ExportListSelection == false)
                {
                    //Exportation de tous les emails dans la liste
                    foreach (BetterListViewItem Mail in LISTVIEW_EMAIL.Items)
                    {
                        // Twelve '¤' fields: address, sub-items 1 to 5, the Tag of sub-item 6, the
                        // texts of sub-items 6 to 9, then Checked as "True" or "False".
                        string sLigne = Mail.Text + "¤" + Mail.SubItems[1].Text + "¤" + Mail.SubItems[2].Text + "¤" + Mail.SubItems[3].Text + "¤" + Mail.SubItems[4].Text + "¤" + Mail.SubItems[5].Text + "¤" + Mail.SubItems[6].Tag + "¤" + Mail.SubItems[6].Text + "¤" + Mail.SubItems[7].Text + "¤" + Mail.SubItems[8].Text + "¤" + Mail.SubItems[9].Text + "¤" + Mail.Checked.ToString();
                        sw.WriteLine(sLigne);
                    }
                }
                else
                {
                    //Exportation de uniquement les emails sélectionnés
                    foreach (BetterListViewItem Mail in LISTVIEW_EMAIL.SelectedItems)
                    {
                        string sLigne = Mail.Text + "¤" + Mail.SubItems[1].Text + "¤" + Mail.SubItems[2].Text + "¤" + Mail.SubItems[3].Text + "¤" + Mail.SubItems[4].Text + "¤" + Mail.SubItems[5].Text + "¤" + Mail.SubItems[6].Tag + "¤" + Mail.SubItems[6].Text + "¤" + Mail.SubItems[7].Text + "¤" + Mail.SubItems[8].Text + "¤" + Mail.SubItems[9].Text + "¤" + Mail.Checked.ToString();
                        sw.WriteLine(sLigne);
                    }
                }
                sw.Close();
                ExportListEnabled = true;
            }
        }
        #endregion

        #region CLIC DROIT SUR LISTVIEW Email
        /// <summary>
        /// CLIC DROIT LISTE DES EMAIL
        /// </summary>
        private void contextMenuStripListMail_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu is cancelled when the list is empty, when the main menu is disabled, or
            // when nothing is selected.
            if (LISTVIEW_EMAIL.Items.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            if (MenuStrip.Enabled == false)
            {
                e.Cancel = true;
                return;
            }
            if (LISTVIEW_EMAIL.SelectedItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            MailToolStripMenuItem.Enabled = true;
            selectionnerToolStripMenuItem.Enabled = true;
            exclureToolStripMenuItem.Enabled = true;
            // The two site actions start disabled and are enabled only in the case below.
            DeleteURLToolStripMenuItem.Enabled = false;
            voirLeSiteToolStripMenuItem.Enabled = false;

            // They are enabled only for a single selected row whose sub-item 8 does not contain
            // "MOTEUR"; the count was checked above, so SelectedItems[0] exists.
            if (!LISTVIEW_EMAIL.SelectedItems[0].SubItems[8].Text.Contains("MOTEUR") && LISTVIEW_EMAIL.SelectedItems.Count == 1)
            {
                DeleteURLToolStripMenuItem.Enabled = true;
                voirLeSiteToolStripMenuItem.Enabled = true;
            }
        }

        #endregion

    }
}
