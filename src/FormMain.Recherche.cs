/*
 * Runs the main window's search cycle: translating the interface, collecting search settings
 * through a chain of dialogs, starting the search engine, polling its speed and relevance figures
 * on timers, and stopping it to show filters over the results. Nouvelle_Recherche and
 * buttonStop_Click are the two halves of one cycle, and buttonStop_Click calls Nouvelle_Recherche
 * when no search is running, so the same button both starts and stops. RebootRecherche clears the
 * state from the previous run before a new one starts. In demo mode a per-day counter in an INI
 * file is read before a search and increased after it, and found addresses are masked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using DataManager;
using mileto.Properties;

namespace mileto
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Applies translated text to menus, labels, check boxes and column headers, and stores
        /// several translated strings in fields that later code combines with live numbers.
        /// </summary>
        private void GestionPays()
        {
            FichierToolStripMenuItem.Text = Program.Traduction(Name, "l1");
            ImportFichiertoolStripMenuItem.Text = Program.Traduction(Name, "l7");
            ImportRepertoireToolStripMenuItem.Text = Program.Traduction(Name, "l8");
            MaillingToolStripMenuItem.Text = Program.Traduction(Name, "l22");
            licenceToolStripMenuItem.Text = Program.Traduction(Name, "l30");
            // The about item shows the program's name string rather than a translation key.
            AProposToolStripMenuItem.Text = Program.sSoft;
            button_Emailing.Text = Program.Traduction(Name, "l91");
            button_Sauver_Recherche.Text = Program.Traduction(Name, "l92");
            button_Nouvelle_Recherche.Text = Program.Traduction(Name, "l93");
            quitterToolStripMenuItemExit.Text = Program.Traduction(Name, "l21");
            MailToolStripMenuItem.Text = Program.Traduction(Name, "l94");
            sélectionnerToutToolStripMenuItem.Text = Program.Traduction(Name, "l95");
            inverserToolStripMenuItem.Text = Program.Traduction(Name, "l96");
            supprimerLaSéléctionToolStripMenuItem.Text = Program.Traduction(Name, "l97");
            exclureToolStripMenuItem.Text = Program.Traduction(Name, "l99");
            label_Email_Minute.Text = Program.TraductionDirect("t57");
            label_Site_Minute.Text = Program.TraductionDirect("t58");
            // Colons are stripped from these translations so that the labels show only the
            // caption.
            label_Email_Collect.Text = Program.TraductionDirect("t59").Replace(":", string.Empty);
            label_Email_Pertinance.Text = Program.TraductionDirect("t60").Replace(":", string.Empty);
            label_Infos_Performance_Haute.Text = Program.TraductionDirect("t61");
            label_Infos_Performance_Moyenne.Text = Program.TraductionDirect("t62");
            label_Infos_Email_Probable.Text = Program.TraductionDirect("t63");
            label_Info_Performance.Text = Program.TraductionDirect("t64").Replace(":", string.Empty);
            label_Infos_Url.Text = Program.TraductionDirect("t65");
            buttonStop.Text = Program.TraductionDirect("t67");
            label_Preference_Filtrage.Text = Program.TraductionDirect("t68");
            label_Filtrage_Pertinance.Text = Program.TraductionDirect("t69");
            label_Filtre.Text = Program.TraductionDirect("t70");
            label_Géolocalisation.Text = Program.Traduction("2016", "t37");
            // These strings prefix the percentages built in timerInfos_Tick and the zero values
            // reset in RebootRecherche, so they must be set before either runs.
            Pertinence_Haute = Program.TraductionDirect("t89");
            Pertinence_Moyenne = Program.TraductionDirect("t90");
            Email_Probable = Program.TraductionDirect("t91");
            Performance_Site = Program.TraductionDirect("t92");
            Performance_Email = Program.TraductionDirect("t93");
            checkBox_Filtrage_Haute.Text = Program.TraductionDirect("t72");
            checkBox_Filtrage_Moyenne.Text = Program.TraductionDirect("t73");
            checkBox_Email_Potentiel.Text = Program.TraductionDirect("t74");
            checkBoxRecherche_FreeMail.Text = Program.TraductionDirect("t75");
            checkBoxRecherche_Url.Text = Program.TraductionDirect("t76");
            checkBoxRecherche_Email.Text = Program.TraductionDirect("t77");
            checkBox_Email_Lieu.Text = Program.Traduction("2016", "t36");
            checkBox_Email_Phone.Text = Program.Traduction("2016", "t35");
            label_Filtre_Intelligent.Text = Program.TraductionDirect("t81");
            textBoxFiltre.Text = Program.TraductionDirect("t82");
            buyLink.Text = Program.Traduction("FORMMAIN", "l87");
            langueToolStripMenuItem.Text = Program.TraductionDirect("t137");
            lancerUnEmailingToolStripMenuItem.Text = Program.Traduction(Name, "l91");
            DeleteURLToolStripMenuItem.Text = Program.TraductionDirect("t145");
            // The language menu and its separator are translated but kept hidden.
            langueToolStripMenuItem.Visible = false;
            toolStripSeparatorLanguage.Visible = false;
            // The four result groups are created here with translated headers. Any group already
            // held in these fields is replaced by a new object.
            BetterListViewGroupHight = new BetterListViewGroup(Program.Traduction("2016", "t5"));
            BetterListViewGroupMedium = new BetterListViewGroup(Program.Traduction("2016", "t6"));
            BetterListViewGroupMaybe = new BetterListViewGroup(Program.Traduction("2016", "t7"));
            BetterListViewGroupSpam = new BetterListViewGroup(Program.Traduction("2016", "t8"));
            // The plain header names are kept apart from the group objects so that RebootRecherche
            // can restore headers that were changed during a run.
            BetterListViewGroupHightName = Program.Traduction("2016", "t5");
            BetterListViewGroupMediumName = Program.Traduction("2016", "t6");
            BetterListViewGroupMaybeName = Program.Traduction("2016", "t7");
            SearchProgress = Program.Traduction("2016", "t11");
            labelSearchProgress.Text = SearchProgress;
            betterListViewColumnHeader1.Text = Program.Traduction("2016", "t22");
            betterListViewColumnHeader2.Text = Program.Traduction("2016", "t23");
            betterListViewColumnHeader3.Text = Program.Traduction("2016", "t24");
            betterListViewColumnHeader4.Text = Program.Traduction("2016", "t25");
            betterListViewColumnHeader5.Text = Program.Traduction("2016", "t26");
            betterListViewColumnHeader6.Text = Program.Traduction("2016", "t27");
            betterListViewColumnHeader7.Text = Program.Traduction("2016", "t28");
        }

        /// <summary>
        /// Starts a search. It runs the guards and demo checks, then loops over the settings
        /// dialogs until the user confirms or cancels. It then fills the keyword list if needed,
        /// builds a MoteurRecherche, starts both timers and opens the database.
        /// </summary>
        private void Nouvelle_Recherche(object sender, EventArgs e)
        {

            // Nothing happens until the splash screen flag is set.
            if (!Program.ScreenSpashOpen)
            {
                return;
            }

            // Returns when the user chooses to keep the results currently shown.
            if (!RebootRecherche())
            {
                return;
            }

            // The demo welcome dialog is shown once per session, because the flag is cleared right
            // after it closes. If the user chooses not to search from that dialog, the method
            // stops here.
            if (Program.DEMO_MODE && Program.DemoAccueilShow)
            {
                FormDemoAccueil formDemoAccueil = new FormDemoAccueil();
                formDemoAccueil.ShowDialog();

                Program.DemoAccueilShow = false;

                if (!Program.DemoAccueilRecherche)
                {
                    return;
                }
            }

            // The daily demo cap is checked against the counter that buttonStop_Click adds to when
            // a run ends.
            if (Program.DEMO_MODE)
            {
                Org.Mentalis.Files.IniReader iniReader = new Org.Mentalis.Files.IniReader(Program.DEMO_LIMITE_EMAIL_FILE);
                iniReader.Section = "param";

                // The key is today's short date string, so the count restarts each day. The key's
                // format follows the current culture, and a missing key reads as 0.
                long nEmails = iniReader.ReadLong("param", DateTime.Today.ToShortDateString(), 0L);
                if (nEmails >= Convert.ToInt32(Program.DEMO_LIMITE_EMAIL_NOMBRE))
                {
                    FormDemoRechercheLimite formDemoRechercheLimite = new FormDemoRechercheLimite();
                    formDemoRechercheLimite.ShowDialog();

                    return;
                }
            }

            // Checked after the dialogs above, because one of them may have asked the application
            // to exit.
            if (Program.bApplicationExit)
            {
                Close();
                return;
            }

            // Each pass resets the shared configuration and reopens the configuration dialog.
            // Cancelling there ends the method. Cancelling the geographic dialog goes back to
            // configuration. Choosing a search without themes leaves the loop to load built-in
            // keywords. Otherwise the suggestion dialog must be confirmed to leave the loop, and
            // cancelling it starts the loop again.
            bool bChargerThemes = false;
            while (true)
            {
                buttonStop.Enabled = false;
                Program.ConfigurationRecherche = new ConfigurationRecherche
                {
                    bConfigurationValider = false,
                    RechercheGeographique = false
                };
                // FormConfiguration reports its result only through
                // Program.ConfigurationRecherche, which is why that object is recreated just
                // before the dialog opens.
                using (FormConfiguration formConfiguration = new FormConfiguration()) { formConfiguration.ShowDialog(); }
                if (!Program.ConfigurationRecherche.bConfigurationValider)
                {
                    buttonStop.Enabled = true;
                    return;
                }

                if (Program.ConfigurationRecherche.RechercheGeographique)
                {
                    using FormGeoSearch formGeoSearch = new FormGeoSearch();
                    formGeoSearch.ShowDialog();
                    if (!Program.ConfigurationRecherche.bConfigurationValider)
                    {
                        // bConfigurationValider is reused as the geographic dialog's result, so a
                        // false value here means that dialog was cancelled.
                        continue;
                    }
                }

                if (Program.ConfigurationRecherche.Recherche_Sans_Theme)
                {
                    bChargerThemes = true;
                    break;
                }

                using FormSuggest formSuggest = new FormSuggest(Resources.Brazil_MotsCles);
                formSuggest.ShowDialog();
                if (Program.ConfigurationRecherche.bConfigurationValider)
                {
                    break;
                }
            }

            // Fills the theme list from three embedded line-per-entry resources. Each line is
            // lower-cased, trimmed and stripped of diacritics before it is added.
            if (bChargerThemes)
            {
                Program.ConfigurationRecherche.sThemeRecherche.Clear();
                Program.ConfigurationRecherche.Personne = false;
                string ligne = null;
                StringReader stringReader = new StringReader(Resources.Brazil_Prenom);
                // Seeded with the current second, so only sixty different shuffles are possible.
                Random random = new Random(DateTime.Now.Second);
                while (true)
                {
                    // DoEvents keeps the window painting during long resource loads, since this
                    // all runs on the UI thread.
                    Application.DoEvents();
                    ligne = stringReader.ReadLine();
                    if (ligne == null)
                    {
                        break;
                    }

                    string motCle = ligne.ToLower().Trim();
                    motCle = Program.ConfigurationRecherche.RemoveDiacritics(motCle);
                    // Random.Next(n) returns a value from 0 to n-1, and 0 when n is 0. Each entry
                    // therefore goes in at a random position before an existing one, which mixes
                    // the three sources together. For example, with 3 entries the new one lands at
                    // index 0, 1 or 2, never at the end.
                    Program.ConfigurationRecherche.sThemeRecherche.Insert(random.Next(Program.ConfigurationRecherche.sThemeRecherche.Count),
                                                                          motCle);
                    Application.DoEvents();
                }

                stringReader = new StringReader(Resources.Brazil_Metier);
                while (true)
                {
                    Application.DoEvents();
                    ligne = stringReader.ReadLine();
                    if (ligne == null)
                    {
                        break;
                    }

                    string motCle = ligne.ToLower().Trim();
                    motCle = Program.ConfigurationRecherche.RemoveDiacritics(motCle);
                    Program.ConfigurationRecherche.sThemeRecherche.Insert(random.Next(Program.ConfigurationRecherche.sThemeRecherche.Count),
                                                                          motCle);
                    Application.DoEvents();
                }

                stringReader = new StringReader(Resources.bigdata);
                while (true)
                {
                    Application.DoEvents();
                    ligne = stringReader.ReadLine();
                    if (ligne == null)
                    {
                        break;
                    }

                    string motCle = ligne.ToLower().Trim();
                    motCle = Program.ConfigurationRecherche.RemoveDiacritics(motCle);
                    Program.ConfigurationRecherche.sThemeRecherche.Insert(random.Next(Program.ConfigurationRecherche.sThemeRecherche.Count),
                                                                          motCle);
                    Application.DoEvents();
                }
            }

            // The engine-initialisation notice is shown only for a search without themes that is
            // also not geographic.
            if (Program.ConfigurationRecherche.Recherche_Sans_Theme && !Program.ConfigurationRecherche.RechercheGeographique)
            {
                Program.FormMain.label_Initialisation_Moteur.Visible = true;
            }

            if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
            {
                Console.WriteLine("[RECHERCHE] Mots Clés:" + Program.ConfigurationRecherche.sThemeRecherche.Count);
                Console.WriteLine("[RECHERCHE] Pays extention:" + Program.ConfigurationRecherche.PaysExtension);
            }

            // Both branches set the same prefix. Only the visibility differs, so the long built-in
            // keyword list is not shown for a search without themes.
            if (Program.ConfigurationRecherche.Recherche_Sans_Theme)
            {
                toolStripStatusLabelRecherche.Visible = false;
                toolStripStatusLabelRecherche.Text = Program.Traduction("2016", "t32") + " ";
            }
            else
            {
                toolStripStatusLabelRecherche.Visible = true;
                toolStripStatusLabelRecherche.Text = Program.Traduction("2016", "t32") + " ";
            }

            foreach (string motCle in Program.ConfigurationRecherche.sThemeRecherche)
            {
                if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                {
                    Console.WriteLine(motCle);
                }

                // Joins the keywords as "a, b, c, ". The trim and TrimEnd below remove the final
                // space and comma.
                toolStripStatusLabelRecherche.Text = toolStripStatusLabelRecherche.Text + motCle + ", ";
            }

            toolStripStatusLabelRecherche.Text = toolStripStatusLabelRecherche.Text.Trim();
            toolStripStatusLabelRecherche.Text = toolStripStatusLabelRecherche.Text.TrimEnd(',');
            // If the joined list is wider than the window, the label is left blank rather than cut
            // off.
            if (toolStripStatusLabelRecherche.Width > Width)
            {
                toolStripStatusLabelRecherche.Text = string.Empty;
            }

            buttonStop.Text = Program.TraductionDirect("t85");
            buttonStop.Enabled = false;
            MenuStrip.Enabled = false;
            // The waiting notice appears only for searches with more than two keywords or more
            // than two zones, and it is hidden again a few lines further down.
            if (Program.ConfigurationRecherche.sThemeRecherche.Count > 2 || Program.ConfigurationRecherche.sZoneRechercheGeographique.Count > 2)
            {
                labelWaiting.Visible = true;
                labelWaiting.Text = Program.Traduction("2016", "t34");
            }
            // Demo limits are applied to the configuration before the engine reads it. The masking
            // timer left over from a previous demo run is stopped so that it cannot fire on the
            // new results.
            Program.ConfigurationRecherche.Demonstration_Limite();
            timerDemoCacheEmail.Stop();
            // The engine takes the keyword list, the country extension and the geographic zones.
            // From this point timerInfos_Tick reads its per-minute counters.
            MoteurRecherche = new MoteurRecherche(Program.ConfigurationRecherche.sThemeRecherche, Program.ConfigurationRecherche.PaysExtension, Program.ConfigurationRecherche.sZoneRechercheGeographique, false);
            StopMoteurRecherche = false;
            timerInfos.Start();
            timerEmailList.Start();
            labelSearchProgress.Visible = false;
            labelWaiting.Visible = false;
            labelSearchProgress.Text = SearchProgress + " 0,00 %";
            buttonStop.Enabled = true;
            // Red marks a running search. SetButtonStopGreen(true) restores green when the search
            // stops.
            SetButtonStopGreen(false);
            Program.RechercheTimerStart = DateTime.Now;
            try
            {
                // The connection is opened only once and stays open until buttonStop_Click closes
                // it. Any failure ends the whole application.
                if (!DataBaseOpen)
                {
                    Database.DBconnect(Program.Bresil_Data);
                }
                DataBaseOpen = true;
            }
            catch
            {
                Console.WriteLine("[ERREUR] Connection base Brésil");
                Application.Exit();
                return;
            }

            // A stale backup file from an earlier run is removed once a new search has started.
            File.Delete(Application.StartupPath + "\\backup.txt");
        }

        /// <summary>
        /// Periodic refresh while a search runs: gauges, relevance percentages, elapsed time, and
        /// an automatic stop when nothing has been found.
        /// </summary>
        private void timerInfos_Tick(object sender, EventArgs e)
        {

            // Once the demo stop flag is set, the display is no longer refreshed.
            if (Program.STOP_RECHERCHE_DEMO)
            {
                return;
            }

            // Convert.ToInt16 limits each per-minute rate to the Int16 range before it is shown on
            // the gauge.
            aGaugeSiteMinute.Value = Convert.ToInt16(MoteurRecherche.GetURLMinute);
            aGaugeEmailMinute.Value = Convert.ToInt16(MoteurRecherche.GetEmailMinute);

            aGaugeEmailMinute.Refresh();

            // Integer percentages of the total. For example, 7 high-relevance out of 20 gives
            // 100*7/20 = 35, shown as the high-relevance prefix followed by "35%". Values round
            // down, so the three figures may add up to less than 100.
            if (Info_Email_Total > 0)
            {
                label_Infos_Performance_Haute.Text = Program.FormMain.Pertinence_Haute + 100 * Info_Pertinence_Haute / Info_Email_Total + "%";
                label_Infos_Performance_Moyenne.Text = Program.FormMain.Pertinence_Moyenne +
                                                       100 * Info_Pertinence_Moyenne / Info_Email_Total + "%";
                label_Infos_Email_Probable.Text = Program.FormMain.Email_Probable + 100 * Info_Pertinence_Probable / Info_Email_Total + "%";
            }
            Program.RechercheTimer = DateTime.Now - Program.RechercheTimerStart;

            // On average one tick in three hundred runs CheckFileDeleteMe.
            if (new Random().Next(0, 300) == 50)
            {
                Program.CheckFileDeleteMe();
            }

            // After more than 20 seconds with an empty list, the timer is disabled first so that
            // this cannot trigger again. The search is then stopped and the message box is shown.
            if (Program.RechercheTimer.TotalSeconds > 20.0 && LISTVIEW_EMAIL.Items.Count == 0)
            {
                timerInfos.Enabled = false;
                FormDialog formDialog = new FormDialog(Program.Traduction("2016", "t38") + "\r\n\r\n" + Program.Traduction("2016", "t39"), false);
                buttonStop_Click(this, new EventArgs());
                formDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the e-mail count padded with leading zeros to five digits. For example, "7" takes
        /// "0000" and becomes "00007", and "123" takes "00" and becomes "00123". Counts of five
        /// digits or more are shown as they are.
        /// </summary>
        public void Affiche_Compteur_Email(string Email_Compteur)
        {
            if (Email_Compteur.Length < 5)
            {
                labelListViewEmail.Text = "0000".Substring(0, 5 - Email_Compteur.Length) + Email_Compteur;
            }
            else
            {
                labelListViewEmail.Text = Email_Compteur;
            }
        }

        /// <summary>
        /// Clears the previous run's results, counters and filter settings. It returns false only
        /// when results exist and the user declines to discard them.
        /// </summary>
        private bool RebootRecherche()
        {

            // The filter panel is visible only after a search has stopped, so if it is hidden
            // there is nothing to reset.
            if (!panel_Filtrage.Visible)
            {
                return true;
            }
            if (LISTVIEW_EMAIL.Items.Count > 0)
            {
                FormDialog formDialog = new FormDialog(Program.Traduction(Name, "l80"), isQuestion: true);
                formDialog.ShowDialog();
                if (!formDialog.result)
                {
                    return false;
                }
            }

            // The button goes back to its start label and green colour. The save and mailing menu
            // items are hidden until a run has finished again.
            StopMoteurRecherche = false;
            panel_Filtrage.Visible = false;
            labelListViewEmail.Text = "00000";
            label_Infos_Performance_Haute.Text = Pertinence_Haute + "0%";
            label_Infos_Performance_Moyenne.Text = Pertinence_Moyenne + "0%";
            label_Infos_Email_Probable.Text = Email_Probable + "0%";
            label_Infos_Url.Text = Performance_Site + "0";
            buttonStop.Text = Program.TraductionDirect("t67");
            buttonStop.Enabled = true;
            SetButtonStopGreen(true);
            toolStripStatusLabelRecherche.Visible = false;
            BetterListViewGroupHight.Header = BetterListViewGroupHightName;
            BetterListViewGroupMedium.Header = BetterListViewGroupMediumName;
            BetterListViewGroupMaybe.Header = BetterListViewGroupMaybeName;
            enregistrerLeRechercheToolStripMenuItem.Visible = false;
            lancerUnEmailingToolStripMenuItem.Visible = false;

            foreach (Control control in panel_Filtrage.Controls)
            {
                if (control.Name.ToUpper().Contains("CHECKBOX"))
                {
                    control.Enabled = true;
                }
            }
            // The flag is true only while the filter boxes are cleared in code here.
            checkBoxUdpate = true;
            checkBox_Filtrage_Haute.Checked = false;
            checkBox_Filtrage_Moyenne.Checked = false;
            checkBox_Email_Potentiel.Checked = false;
            checkBoxRecherche_FreeMail.Checked = false;
            checkBoxRecherche_Url.Checked = false;
            checkBoxRecherche_Email.Checked = false;
            checkBox_Email_Lieu.Checked = false;
            checkBox_Email_Phone.Checked = false;
            checkBoxUdpate = false;
            textBoxFiltre.Text = Program.TraductionDirect("t82");
            textBoxFiltre.ForeColor = Color.DimGray;
            // The list returns to its full height under the information panel, because the filter
            // panel above it is now hidden.
            LISTVIEW_EMAIL.Top = ListViewEmailTop;
            LISTVIEW_EMAIL.Height = panel_Infos.Height - panelDecoListView.Height;
            LISTVIEW_EMAIL.Items.Clear();
            Info_Email_Total = 0;
            Info_Pertinence_Haute = 0;
            Info_Pertinence_Moyenne = 0;
            Info_Pertinence_Probable = 0;
            labelSearchProgress.Visible = false;

            // Clears the items and every group's own item collection inside one update, so that no
            // item is left attached to a group.
            LISTVIEW_EMAIL.BeginUpdate();
            LISTVIEW_EMAIL.Items.Clear();
            foreach (BetterListViewGroup group in LISTVIEW_EMAIL.Groups)
            {
                group.Items.Clear();
            }
            LISTVIEW_EMAIL.EndUpdate();
            return true;
        }

        /// <summary>
        /// Acts as the start button when the menu is enabled, which is the idle state. Otherwise it
        /// stops the engine, waits for it to finish, shows the filter panel and fills it with the
        /// collected results.
        /// </summary>
        public void buttonStop_Click(object sender, EventArgs e)
        {
            if (MenuStrip.Enabled)
            {
                Nouvelle_Recherche(this, new EventArgs());
                return;
            }
            // Stop only requests the stop. The loop below spins, keeping the UI responsive, until
            // the engine sets StopRecherche.
            MoteurRecherche.Stop(true);
            toolStripStatusLabelURL.Visible = false;
            StopMoteurRecherche = true;
            timerInfos.Stop();
            timerEmailList.Stop();
            buttonStop.Text = Program.TraductionDirect("t94");
            buttonStop.Enabled = false;
            SetButtonStopGreen(false);
            while (!MoteurRecherche.StopRecherche)
            {
                Application.DoEvents();
            }
            buttonStop.Text = Program.TraductionDirect("t95");
            // Twenty pauses of 100 ms, about two seconds in total. The e-mail gauge drops to zero
            // at the fifth and the site gauge at the fifteenth, then the loop body below runs once
            // and leaves through break.
            int pause = 0;
            while (true)
            {
                if (pause != 20)
                {
                    Thread.Sleep(100);
                    if (pause == 5)
                    {
                        aGaugeEmailMinute.Value = 0f;
                    }
                    if (pause == 15)
                    {
                        aGaugeSiteMinute.Value = 0f;
                    }
                    Application.DoEvents();
                    pause++;
                    continue;
                }
                pictureBoxInternet.Tag = "1";
                pictureBoxInternet.Image = Resources.bullet_ball_green;
                // The list moves below the now-visible filter panel. The fixed 13 makes up the
                // difference between the window height and the sum of the subtracted heights.
                LISTVIEW_EMAIL.Top = panel_Filtrage.Height + panelDecoListView.Top;
                LISTVIEW_EMAIL.Height = Height - label_Preference_Filtrage.Height -
                                        panel_Filtrage.Height - panel_Filtrage.Top
                                        - statusStrip.Height - MenuStrip.Height + 13;
                panel_Filtrage.Visible = true;
                // Closes the connection opened in Nouvelle_Recherche, so the next search will
                // reconnect.
                if (DataBaseOpen)
                {
                    Database.DBclose();
                    DataBaseOpen = false;
                }
                // The collection is cleared, occurrences are counted and the selection is
                // displayed. After that the high and medium relevance filters are switched on by
                // default.
                BetterListViewItemCollection.Clear();
                Compte_Occurence();
                Affiche_Selection();
                checkBox_Filtrage_Haute.Checked = true;
                checkBox_Filtrage_Moyenne.Checked = true;
                buttonStop.Text = Program.TraductionDirect("t67");
                buttonStop.Enabled = true;
                SetButtonStopGreen(true);
                MenuStrip.Enabled = true;
                // Saving is offered only when the run produced at least one address.
                if (LISTVIEW_EMAIL.Items.Count == 0)
                {
                    button_Sauver_Recherche.Visible = false;
                }
                else
                {
                    button_Sauver_Recherche.Visible = true;
                }
                enregistrerLeRechercheToolStripMenuItem.Visible = true;
                lancerUnEmailingToolStripMenuItem.Visible = true;
                File.Delete(Application.StartupPath + "\\backup.ems");
                // Masks every row at once unless the license string contains a fixed marker. The
                // steps are the same as in FrogItem.
                if (Program.DemoFrog1 && !Program.CheckLicense().Contains("Alexis"))
                {
                    Application.DoEvents();
                    LISTVIEW_EMAIL.BeginUpdate();
                    foreach (BetterListViewItem item in LISTVIEW_EMAIL)
                    {
                        // Keeps the domain from the '@' onward and replaces the local part with
                        // DEMO.
                        item.Text = "DEMO" + item.Text.Substring(item.Text.IndexOf('@'));
                        string text = item.SubItems[4].Text;
                        string text2 = item.SubItems[5].Text;
                        if (text.Length > 3)
                        {
                            // Replaces the last four characters with DEMO. For example, "12345678"
                            // becomes "1234DEMO", and a value of exactly four characters becomes
                            // "DEMO". Values of three characters or fewer stay as they are.
                            text = text.Substring(0, text.Length - 4) + "DEMO";
                            item.SubItems[4].Text = text;
                        }
                        if (text2.Length > 3)
                        {
                            text2 = text2.Substring(0, text2.Length - 4) + "DEMO";
                            item.SubItems[5].Text = text2;
                        }
                    }
                    LISTVIEW_EMAIL.EndUpdate();
                }
                // In demo mode a second masking pass is scheduled after the configured delay,
                // through timerDemoCacheEmail_Tick.
                if (Program.DEMO_MODE)
                {
                    timerDemoCacheEmail.Interval = Convert.ToInt32(Program.PATIENCE_CACHE_EMAIL_MAX);
                    timerDemoCacheEmail.Start();
                }
                // Adds this run's result count to today's total. Nouvelle_Recherche compares that
                // total with the daily cap.
                if (Program.DEMO_MODE)
                {
                    Org.Mentalis.Files.IniReader iniReader = new Org.Mentalis.Files.IniReader(Program.DEMO_LIMITE_EMAIL_FILE);
                    iniReader.Section = "param";

                    long nEmails = iniReader.ReadLong("param", DateTime.Today.ToShortDateString(), 0L);
                    nEmails += LISTVIEW_EMAIL.Items.Count;

                    iniReader.Write("param", DateTime.Today.ToShortDateString(), nEmails);
                }

                break;
            }
        }

        /// <summary>
        /// Green marks the button as ready to start. The red colour is used while a search is
        /// running.
        /// </summary>
        public void SetButtonStopGreen(bool value)
        {
            if (value)
            {
                buttonStop.BackColor = Color.ForestGreen;
            }
            else
            {
                buttonStop.BackColor = Color.FromArgb(230, 57, 34);
            }
        }

        /// <summary>
        /// The System flat style ignores BackColor, so a disabled button loses its red or green
        /// colour. Flat style, used when the button is enabled, shows it.
        /// </summary>
        private void buttonStop_EnabledChanged(object sender, EventArgs e)
        {
            if (!buttonStop.Enabled)
            {
                buttonStop.FlatStyle = FlatStyle.System;
            }
            else
            {
                buttonStop.FlatStyle = FlatStyle.Flat;
            }
        }

        /// <summary>
        /// Stops the timer first so that the masking runs only once per scheduled delay.
        /// </summary>
        private void timerDemoCacheEmail_Tick(object sender, EventArgs e)
        {
            timerDemoCacheEmail.Stop();
            Cache_Email_Demo();
        }

        /// <summary>
        /// Replaces the part before '@' of every listed address with the demo string and keeps the
        /// domain. BeginUpdate and EndUpdate surround the loop, and EndUpdate runs even when the
        /// catch handles an exception.
        /// </summary>
        private void Cache_Email_Demo()
        {
            LISTVIEW_EMAIL.BeginUpdate();
            try
            {
                foreach (BetterListViewItem item in LISTVIEW_EMAIL)
                {
                    string text = Program.DEMO_EMAIL_CHAINE;
                    // Only the first two parts of the split are used, so an address with more than
                    // one '@' keeps only the text between the first and second '@'.
                    string[] array = item.Text.Split('@');
                    string text2 = array[1];
                    item.Text = text + "@" + text2;
                }
            }
            catch
            {
                Console.WriteLine("## [ERREUR FROG EMAIL]");
            }
            LISTVIEW_EMAIL.EndUpdate();
        }

        /// <summary>
        /// Masks all rows in the same way as the licence check in buttonStop_Click: DEMO in place
        /// of the local part, and DEMO in place of the last four characters of columns four and
        /// five when they are longer than three characters.
        /// </summary>
        public void FrogItem()
        {
            LISTVIEW_EMAIL.BeginUpdate();
            foreach (BetterListViewItem item in LISTVIEW_EMAIL)
            {
                item.Text = "DEMO" + item.Text.Substring(item.Text.IndexOf('@'));
                string text = item.SubItems[4].Text;
                string text2 = item.SubItems[5].Text;
                if (text.Length > 3)
                {
                    text = text.Substring(0, text.Length - 4) + "DEMO";
                    item.SubItems[4].Text = text;
                }
                if (text2.Length > 3)
                {
                    text2 = text2.Substring(0, text2.Length - 4) + "DEMO";
                    item.SubItems[5].Text = text2;
                }
            }
            LISTVIEW_EMAIL.EndUpdate();
        }
    }
}
