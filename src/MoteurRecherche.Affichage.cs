/*
 * Manages the tail end of a search: it turns queued addresses from the engines into rows in the
 * result list, paces how fast they appear, and tracks progress and engine load. AfficheEmail puts
 * entries on EMAIL_ATTENTE_AFFICHAGE. The Distribution_Emails timer takes one entry per tick,
 * changes its own interval and the engines' pause flags, and passes the entry to
 * AfficheEmail_FINAL. That method filters and scores the address, adds the row, and learns a
 * frequent local part. Ajout_Email_Potentiel then joins that local part with queued domains and
 * sends the new addresses back through AfficheEmail. Affiche_InfoMoteur refreshes the counters and
 * calls Stop once every queue is empty. AFFICHE_EMAIL_BUSY keeps the display step from running
 * twice at once.
 */
using ComponentOwl.BetterListView;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Windows.Forms;

namespace mileto
{
    internal partial class MoteurRecherche
    {
        
        
        /// <summary>
        /// Timer handler that makes one derived address per tick. It runs only when the domain
        /// queue has items, the learning step has ended (Email_Potentiel_Analyse) and a local part
        /// has been picked. The domain is removed from the queue before any check, so a rejected or
        /// failing domain is never retried.
        /// </summary>
        private void Ajout_Email_Potentiel(object sender, EventArgs e)
        {
            try
            {
                if (Liste_URL_Email_Potentiel.Count == 0) { return; }
                if (!Email_Potentiel_Analyse) { return; }
                if (Email_Potentiel_Selection == String.Empty) { return; }

                string domaine = Liste_URL_Email_Potentiel[0];
                Liste_URL_Email_Potentiel.RemoveAt(0);

                if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                {
                    // In debug mode the list box mirrors the domain queue, so its first row is
                    // removed together with the queue head to keep both aligned.
                    if(Program.FormMain.listBox_UrlPotentiel.Items.Count > 0)
                    Program.FormMain.listBox_UrlPotentiel.Items.RemoveAt(0);
                }

                string Email = Email_Potentiel_Selection + "@"+domaine;
                bool Rejet = false;
                // A candidate is rejected when it contains the domain part of any address in
                // Liste_Email_Recherche. This is a substring test, so "x.fr" also matches
                // "box.fr". An entry without '@' throws at the split, and the outer catch abandons
                // that domain.
                foreach (string EMAIL_RECUP in Liste_Email_Recherche)
                {
                    string ListDomaine = EMAIL_RECUP.Split('@')[1];
                    if (Email.Contains(ListDomaine))
                    {
                        Rejet = true;
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR) { Console.WriteLine("[INFO: REJET EMAIL PERTINENT (nom de domaine existant) ] " + Email); }
                        break;
                    }
                }

                // Email_Potentiel prevents the same derived address from being queued twice during
                // a search.
                if (!Rejet && !Email_Potentiel.Contains(Email))
                {
                    Email_Potentiel.Add(Email);
                    // The second argument is a pipe string with nine fields: field 4 holds the
                    // "[POTENTIEL]" marker, which AfficheEmail_FINAL tests, and field 6 holds the
                    // site URL. Every other field is empty, and the page count "0" is sent as the
                    // last argument.
                    AfficheEmail(Email, "||||[POTENTIEL]||https://www." + domaine + "||", String.Empty, "0");
                }
            }
            catch (Exception bug)
            {
                Console.WriteLine("[ERREUR] Ajout_Email_Potentiel " + bug.Message);
            }
        }

        /// <summary>
        /// Periodic status handler. It stops the search when nothing is left to do, then updates
        /// the per-minute rates, the progress label, the Bing load icon and, in debug mode, the
        /// per-worker panels.
        /// </summary>
        private void Affiche_InfoMoteur(object sender, EventArgs e)
        {
            if (Program.STOP_RECHERCHE_DEMO) { return; }

            // Auto-stop needs every layer to be idle: no engine result URLs, no derived domains
            // still to process, no pending engine requests, and an empty
            // BetterListViewItemCollection on the main form.
            if (!StopTimer && Liste_URL_BING.Count == 0 && Liste_URL_YAHOO.Count == 0 && Liste_URL_GOOGLE.Count == 0)
            {
                if (Liste_URL_Email_Potentiel.Count == 0 || !Email_Potentiel_Analyse)
                {
                    if (Liste_Google_Requette_Moteur.Count == 0 && Liste_Bing_Requette_Moteur.Count == 0 && Liste_Yahoo_Requette_Moteur.Count == 0 && Program.FormMain.BetterListViewItemCollection.Count == 0)
                    {
                        Stop(false);
                        return;
                    }
                                        
                }
            }

            //NBR EMAIL MINUTES
            try
            {
                // Rates are counts divided by elapsed seconds and multiplied by 60. Example: 30
                // listed addresses after 120 s give 15 addresses per minute.
                TickEmailRecherche = DateTime.Now - TimeDebutRecherche;
                GetEmailMinute = (Convert.ToDouble(Program.FormMain.LISTVIEW_EMAIL.Items.Count) / TickEmailRecherche.TotalSeconds) * 60.0;
                GetURLMinute = (Convert.ToDouble(Liste_URL_Recherche_TOUTES.Count) / TickEmailRecherche.TotalSeconds) * 60.0;
            }
            catch { TimeDebutRecherche = DateTime.Now; }

            // % COMPLETE RECHERCHE PRINCIPAL
            TotalRequetteMoteurRestante = (Liste_Bing_Requette_Moteur.Count + Liste_Yahoo_Requette_Moteur.Count + Liste_Google_Requette_Moteur.Count) * 270 - TotalRequetteTraitement;                        
            double TotalCompleteRecherchePrincipal = 0;
            if (TotalRequetteMoteur >= 1)
            {
                // Example: TotalRequetteMoteur 2 gives 540 units. With 135 units left, progress is
                // 100 - 13500/540 = 75.
                TotalCompleteRecherchePrincipal = 100 - ((100 * TotalRequetteMoteurRestante) / (TotalRequetteMoteur * 270));
                // In demo mode the shown percentage is scaled to 30 percent of its value. Any
                // value of 99 or more is shown as 100.
                if (Program.DEMO_MODE) { TotalCompleteRecherchePrincipal *= 0.3; }
                if (TotalCompleteRecherchePrincipal >= 99) { TotalCompleteRecherchePrincipal = 100; }                
                // The rounded value is written in pt-BR, with a decimal comma, and padded to two
                // decimals. For example, 75.5 becomes "75,50" and 75 becomes "75,00".
                string temporaire = Convert.ToString(Math.Round(TotalCompleteRecherchePrincipal, 2), new System.Globalization.CultureInfo("pt-BR"));
                if (temporaire.Contains(","))
                {
                    if (temporaire.Split(',')[1].Length == 1)
                    {
                        temporaire = temporaire + "0";
                    }
                }
                else
                {
                    temporaire = temporaire + ",00";
                }

                Program.FormMain.labelSearchProgress.Text = Program.FormMain.SearchProgress + " " + temporaire + " %";
            }
            else
            {
                // Before any engine request has been counted, the label shows a fixed zero.
                string temporaire="0,00";

                Program.FormMain.labelSearchProgress.Text = Program.FormMain.SearchProgress + " " + temporaire + " %";
            }

            // The search also ends when the shown progress is exactly 100 and no request units
            // remain.
            if (TotalCompleteRecherchePrincipal == 100 && TotalRequetteMoteurRestante == 0)
            {
                Stop(false);
                return;
            }

            //L'ICONE BUSY OU PAS BUSY DU BING 
            int BingComplet = 0;
            if (!BING_HS)
            {
                // The load is the number of busy Bing workers at indices 1 to 30 of RechercheBuzy.
                for (int i = 1; i <= 30; i++)
                {
                    if (RechercheBuzy[i]) { BingComplet += 1; }
                }
                // All 30 busy shows red (tag "3"), more than 25 shows yellow ("2"), and otherwise
                // green ("1"). Each tag is compared first, so the image changes only when the
                // state changes.
                if (BingComplet == 30)
                {
                    if (Program.FormMain.pictureBoxInternet.Tag.ToString() != "3") { Program.FormMain.pictureBoxInternet.Tag = "3"; Program.FormMain.pictureBoxInternet.Image = Properties.Resources.bullet_ball_red; }
                }
                else
                if (BingComplet > 25)
                {
                    if (Program.FormMain.pictureBoxInternet.Tag.ToString() != "2") { Program.FormMain.pictureBoxInternet.Tag = "2"; Program.FormMain.pictureBoxInternet.Image = Properties.Resources.bullet_ball_yellow; }
                }
                else
                {
                    if (Program.FormMain.pictureBoxInternet.Tag.ToString() != "1") { Program.FormMain.pictureBoxInternet.Tag = "1"; Program.FormMain.pictureBoxInternet.Image = Properties.Resources.bullet_ball_green; }
                }
            }
            else
            {
                // When BING_HS is set, the icon is always red, whatever the worker count.
                if (Program.FormMain.pictureBoxInternet.Tag.ToString() != "3") { Program.FormMain.pictureBoxInternet.Tag = "3"; Program.FormMain.pictureBoxInternet.Image = Properties.Resources.bullet_ball_red; }
            }

            if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
            {
                Program.FormMain.labelYahooNbr.Text = "Yahoo (" + Yahoo_URl_Nbr.ToString() + ")";
                Program.FormMain.labelBingNbr.Text = "Bing (" + Bing_URl_Nbr.ToString() + ")";
                Program.FormMain.labelGoogleNbr.Text = "Google (" + Google_URl_Nbr.ToString() + ")";
                Program.FormMain.labelUrlNbrAnalyseCompteur.Text = Liste_URL_Recherche_TOUTES.Count.ToString();
                Program.FormMain.labelEmailBusy.Text = RechercheEmailBusy.ToString() + "/10"; Program.FormMain.labelTimerIntervalEmail.Text = TimerRechercheEmail.Interval.ToString();
                // Debug view: each of the 30 panels is green when its worker is idle and red when
                // it is busy.
                if (!RechercheBuzy[1]) { Program.FormMain.panelRechercheEmail1.BackColor=Color.Green; } else { Program.FormMain.panelRechercheEmail1.BackColor=Color.Red; }
                if (!RechercheBuzy[2]) { Program.FormMain.panelRechercheEmail2.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail2.BackColor = Color.Red; }
                if (!RechercheBuzy[3]) { Program.FormMain.panelRechercheEmail3.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail3.BackColor = Color.Red; }
                if (!RechercheBuzy[4]) { Program.FormMain.panelRechercheEmail4.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail4.BackColor = Color.Red; }
                if (!RechercheBuzy[5]) { Program.FormMain.panelRechercheEmail5.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail5.BackColor = Color.Red; }
                if (!RechercheBuzy[6]) { Program.FormMain.panelRechercheEmail6.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail6.BackColor = Color.Red; }
                if (!RechercheBuzy[7]) { Program.FormMain.panelRechercheEmail7.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail7.BackColor = Color.Red; }
                if (!RechercheBuzy[8]) { Program.FormMain.panelRechercheEmail8.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail8.BackColor = Color.Red; }
                if (!RechercheBuzy[9]) { Program.FormMain.panelRechercheEmail9.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail9.BackColor = Color.Red; }
                if (!RechercheBuzy[10]) { Program.FormMain.panelRechercheEmail10.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail10.BackColor = Color.Red; }
                if (!RechercheBuzy[11]) { Program.FormMain.panelRechercheEmail11.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail11.BackColor = Color.Red; }
                if (!RechercheBuzy[12]) { Program.FormMain.panelRechercheEmail12.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail12.BackColor = Color.Red; }
                if (!RechercheBuzy[13]) { Program.FormMain.panelRechercheEmail13.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail13.BackColor = Color.Red; }
                if (!RechercheBuzy[14]) { Program.FormMain.panelRechercheEmail14.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail14.BackColor = Color.Red; }
                if (!RechercheBuzy[15]) { Program.FormMain.panelRechercheEmail15.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail15.BackColor = Color.Red; }
                if (!RechercheBuzy[16]) { Program.FormMain.panelRechercheEmail16.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail16.BackColor = Color.Red; }
                if (!RechercheBuzy[17]) { Program.FormMain.panelRechercheEmail17.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail17.BackColor = Color.Red; }
                if (!RechercheBuzy[18]) { Program.FormMain.panelRechercheEmail18.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail18.BackColor = Color.Red; }
                if (!RechercheBuzy[19]) { Program.FormMain.panelRechercheEmail19.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail19.BackColor = Color.Red; }
                if (!RechercheBuzy[20]) { Program.FormMain.panelRechercheEmail20.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail20.BackColor = Color.Red; }
                if (!RechercheBuzy[21]) { Program.FormMain.panelRechercheEmail21.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail21.BackColor = Color.Red; }
                if (!RechercheBuzy[22]) { Program.FormMain.panelRechercheEmail22.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail22.BackColor = Color.Red; }
                if (!RechercheBuzy[23]) { Program.FormMain.panelRechercheEmail23.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail23.BackColor = Color.Red; }
                if (!RechercheBuzy[24]) { Program.FormMain.panelRechercheEmail24.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail24.BackColor = Color.Red; }
                if (!RechercheBuzy[25]) { Program.FormMain.panelRechercheEmail25.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail25.BackColor = Color.Red; }
                if (!RechercheBuzy[26]) { Program.FormMain.panelRechercheEmail26.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail26.BackColor = Color.Red; }
                if (!RechercheBuzy[27]) { Program.FormMain.panelRechercheEmail27.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail27.BackColor = Color.Red; }
                if (!RechercheBuzy[28]) { Program.FormMain.panelRechercheEmail28.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail28.BackColor = Color.Red; }
                if (!RechercheBuzy[29]) { Program.FormMain.panelRechercheEmail29.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail29.BackColor = Color.Red; }
                if (!RechercheBuzy[30]) { Program.FormMain.panelRechercheEmail30.BackColor = Color.Green; } else { Program.FormMain.panelRechercheEmail30.BackColor = Color.Red; }
                
            }
            // The site total is shown only after at least one engine has reported a URL.
            double TotalSites = Yahoo_URl_Nbr + Google_URl_Nbr + Bing_URl_Nbr;
            if (TotalSites > 0)
            {
                Program.FormMain.label_Infos_Url.Text = Program.FormMain.Performance_Site + TotalSites.ToString();
            }
        }

        /// <summary>
        /// Timer handler that moves the head of the display queue to AfficheEmail_FINAL. It then
        /// sets its own next interval from the queue length and from how many addresses the source
        /// page gave. It skips the tick while a display is running, after a stop, at the end of a
        /// demo, or when the queue is empty.
        /// </summary>
        private void Distribution_Emails(object sender, EventArgs e)
        {            
            if (AFFICHE_EMAIL_BUSY) { return; }
            if (StopTimer) { return; }
            if (Program.STOP_RECHERCHE_DEMO) { return; }
            if (EMAIL_ATTENTE_AFFICHAGE.Count == 0) { return; }

            try
            {
                string Email_Traitement = EMAIL_ATTENTE_AFFICHAGE[0];
                // Base delay is 700 ms minus 3 ms for each queued entry, never below 300. Example:
                // 50 queued gives 550 ms, and 150 queued gives 250, which is raised to 300.
                int Calcul_Vitesse = 700 - (EMAIL_ATTENTE_AFFICHAGE.Count * 3);
                if (Calcul_Vitesse <= 300) { Calcul_Vitesse = 300; }
                // Field 3 of an entry is the number of addresses found on the same page. More than
                // 10 sets 30 ms, and 2 to 10 sets 200 ms, which replaces the queue-based delay.
                int CollectionEmailCount = Convert.ToInt16(Email_Traitement.Split('¤')[3]);

                if (CollectionEmailCount > 10) { Calcul_Vitesse = 30; }
                else
                    if (CollectionEmailCount >= 2) { Calcul_Vitesse = 200; }

                // At the 300 ms floor, two queued entries in a row on the same mail domain shorten
                // the delay to 200 ms.
                if (Calcul_Vitesse == 300 && EMAIL_ATTENTE_AFFICHAGE.Count >= 2)
                {
                    string DOMAIN_EMAIL_1 = Email_Traitement.Split('¤')[0].Split('@')[1];
                    string DOMAIN_EMAIL_2 = EMAIL_ATTENTE_AFFICHAGE[1].Split('¤')[0].Split('@')[1];
                    if (DOMAIN_EMAIL_1 == DOMAIN_EMAIL_2) { Calcul_Vitesse = 200; }
                }

                // With more than 100 entries waiting, the Bing request timer runs at twice its
                // normal interval. It returns to normal once the backlog drops.
                if (EMAIL_ATTENTE_AFFICHAGE.Count > 100) { TimerRechercheMoteur_BING.Interval = TimerRechercheMoteur_BING_Intervale * 2; } else { TimerRechercheMoteur_BING.Interval = TimerRechercheMoteur_BING_Intervale; }
                if (Program.TURBO) { Calcul_Vitesse = 30; }

                // The demo information form opens only once per run, when both the queue and the
                // result list have more than 10 entries.
                if(Program.DEMO_MODE && EMAIL_ATTENTE_AFFICHAGE.Count>10 && Program.FormMain.LISTVIEW_EMAIL.Items.Count > 10)
                {
                    if (!Program.FORMULAIRE_INFO_START_DEMO_AFFICHE)
                    {
                        Program.FORMULAIRE_INFO_START_DEMO_AFFICHE = true;
                        Program.FormMain.Affiche_Formulaire_Demo_Info();
                    }
                }

                Timer_Distribution.Interval = Calcul_Vitesse;
                if(Program.DEBUG_AFFICHE_DISTRIBUTION_CADENCE_EMAIL) { Console.WriteLine("#TIMER# | Reserve -> " + EMAIL_ATTENTE_AFFICHAGE.Count.ToString() + "| Timer -> " + Calcul_Vitesse.ToString()); }

                // The engines are paused at different backlog sizes: Bing at 150, Google at 50 and
                // Yahoo at 100. An engine is paused only while it is not busy, and every other
                // tick clears its flag.
                if(EMAIL_ATTENTE_AFFICHAGE.Count>= 150 && !Bing_Buzy) { if (Program.DEBUG_AFFICHE_DISTRIBUTION_CADENCE_EMAIL) { Console.WriteLine("## BUFFER PAUSE BING ##"); } Bing_Suspendu = true; } else { Bing_Suspendu = false; }
                if (EMAIL_ATTENTE_AFFICHAGE.Count >= 50 && !Google_Buzy) { if (Program.DEBUG_AFFICHE_DISTRIBUTION_CADENCE_EMAIL) { Console.WriteLine("## BUFFER PAUSE GOOGLE ##"); } Google_Suspendu = true; } else { Google_Suspendu = false; }
                if (EMAIL_ATTENTE_AFFICHAGE.Count >= 100 && !Yahoo_Buzy) { if (Program.DEBUG_AFFICHE_DISTRIBUTION_CADENCE_EMAIL) { Console.WriteLine("## BUFFER PAUSE YAHOO ##"); } Yahoo_Suspendu = true; } else { Yahoo_Suspendu = false; }

                try
                {
                    // The entry is removed before it is displayed, so an entry that fails in
                    // AfficheEmail_FINAL is not tried again.
                    EMAIL_ATTENTE_AFFICHAGE.RemoveAt(0);

                    AfficheEmail_FINAL(Email_Traitement.Split('¤')[0], Email_Traitement.Split('¤')[1], Email_Traitement.Split('¤')[2], CollectionEmailCount.ToString());                    
                }
                catch { Console.WriteLine("[ERREUR] Traitement des emails à afficher"); }
            }
            catch
            {                
                // If the outer block fails, for example because field 3 is not a number, the head
                // entry is still dropped so it cannot block the queue. The next tick then runs
                // after 100 ms.
                if (EMAIL_ATTENTE_AFFICHAGE.Count > 0) { EMAIL_ATTENTE_AFFICHAGE.RemoveAt(0); } Timer_Distribution.Interval = 100;
                Console.WriteLine("[ERREUR] Distribution_Emails");
            }
        }

        /// <summary>
        /// Adds an entry to the display queue as "email¤url¤engine¤count". Distribution_Emails
        /// later splits it on '¤' in that same order.
        /// </summary>
        private void AfficheEmail(string Email, string URL, string Moteur, string EmailCollection)
        {
            // Addresses whose local part is a single character are never queued.
            if (Email.Split('@')[0].Length == 1) { return; }

            try { EMAIL_ATTENTE_AFFICHAGE.Add(Email + "¤" + URL + "¤" + Moteur + "¤" + EmailCollection); }
            catch { Console.WriteLine("#ERREUR#  AfficheEmail ajout sur la collection"); }
        }

        /// <summary>
        /// Filters and classifies one address and adds the accepted ones to the result list through
        /// FormMain.AjoutItem. AFFICHE_EMAIL_BUSY stays true while the method runs, and every exit,
        /// including the catch, sets it back to false so Distribution_Emails can continue.
        /// </summary>
        private void AfficheEmail_FINAL(string Email, string URL, string Moteur, string EmailCollection)
        {
            try
            {
                if (StopTimer) { Console.WriteLine("### STOP TIMER ### ARRET RECHERCHE ###"); AFFICHE_EMAIL_BUSY = false; return; }
                AFFICHE_EMAIL_BUSY = true;

                bool EXTENSION_NPAY = true;
                if (EXTENSION_NPAY)
                {
                    // Only addresses whose text from the last dot onward, such as ".fr", is in
                    // PaysExtensionDomaine are kept. An address without a dot makes Substring
                    // throw, and the catch drops it.
                    if (!PaysExtensionDomaine.Contains(Email.Substring(Email.LastIndexOf('.')))) { AFFICHE_EMAIL_BUSY = false; return; }
                }

                string CAT_EMAIL = string.Empty;
                string CAT_URL = string.Empty;
                bool EMAIL_MotCle = false;
                bool EMAIL_Theme_Score_Mot_Principal = false;
                bool EMAIL_Theme_Score_Mot_Raccourci = false;
                bool EMAIL_Zone_Score_Mot_Principal = false;
                bool EMAIL_Zone_Score_Mot_Secondaire = false;
                bool EMAIL_MotCle_Raccourci = false;
                bool EMAIL_Potentiel = false;
                bool EMAIL_HORS_CIBLE = false;
                string NomMoteur = string.Empty;
                bool EMAIL_Zone_Geographique = false;
                bool EMAIL_ZONE_Score_Mot_Raccourci = false;
                bool EMAIL_ZONE_Recherche_Score_Mot_Principal_UPDOWN = false;
                bool EMAIL_ZONE_Recherche_Score_Mot_Secondaire_UPDOWN = false;
                bool EMAIL_ZONE_Recherche_Score_Mot_Principal_MEDOC = false;
                bool EMAIL_ZONE_Recherche_Score_Mot_Secondaire_MEDOC = false;
                bool EMAIL_ZONE_MotCle = false;

                // The URL argument is a pipe string. Fields 0 to 5 hold keyword, theme, zone,
                // zone-search, theme-search and off-target markers. Field 6 is the page URL, field
                // 7 the page text around the address, and field 8 the '#'-separated domain
                // metrics. URL is replaced by field 6 only after all fields have been read.
                string ChaineURLANALYSEEMAIL = URL;
                string URLCATEGORIE_MOTCLE = URL.Split('|')[0];
                string URLCATEGORIE_THEME = URL.Split('|')[1];
                string URLCATEGORIE_ZONE = URL.Split('|')[2];
                string URLCATEGORIE_ZONE_RECHERCHE = URL.Split('|')[3];
                string URLCATEGORIE_THEME_RECHERCHE = URL.Split('|')[4];
                string URLCATEGORIE_HORS_CIBLE = URL.Split('|')[5];
                string DOMAIN_METRIC = URL.Split('|')[8];
                string EMAIL_CODE_SOURCE_HTML_TEXTE = URL.Split('|')[7];
                URL = URL.Split('|')[6];

                // An 'M' marker in a field sets the matching flag for keywords and themes. "MU"
                // and "MD" in the zone-search field also mark CAT_EMAIL with "URL|".
                if (URLCATEGORIE_THEME_RECHERCHE.Contains("M")) { EMAIL_Theme_Score_Mot_Principal = true; } //Verification des Theme principaux

                if (URLCATEGORIE_THEME.Contains("M")) { EMAIL_Theme_Score_Mot_Raccourci = true; }

                if (URLCATEGORIE_ZONE.Contains("M")) { EMAIL_MotCle_Raccourci = true; }

                if (URLCATEGORIE_ZONE_RECHERCHE.Contains("MU")) { EMAIL_Zone_Score_Mot_Principal = true; CAT_EMAIL = "URL|"; } //Verification Zone Principaux

                if (URLCATEGORIE_ZONE_RECHERCHE.Contains("MD")) { EMAIL_Zone_Score_Mot_Secondaire = true; CAT_EMAIL = "URL|"; } //Verification Zone Secondaire

                if (URLCATEGORIE_MOTCLE.Contains("M")) { EMAIL_MotCle = true; } //Verification des Mot Cles principaux       

                // The exact "[POTENTIEL]" marker identifies addresses made by
                // Ajout_Email_Potentiel, which skip scoring later.
                if (URLCATEGORIE_THEME_RECHERCHE == "[POTENTIEL]") { EMAIL_Potentiel = true; }

                // An address containing any short keyword is flagged off-target and tagged
                // "EMAIL|". Only the first match counts.
                foreach (string Raccourci in Liste_MotCle_Raccourci) { if (Email.Contains(Raccourci)) { EMAIL_HORS_CIBLE = true; CAT_EMAIL += "EMAIL|"; break; } }

                //FILTRE DOMAIN TO EMAIL ================================================================================
                string DOMAIN_MAIL = string.Empty;
                string DOMAIN_MAIL_NO_EXTENSION = string.Empty;
                string DOMAIN_URL = string.Empty;
                bool DOMAINE_URL_TEST_OK = false;

                // The domain-match filter runs only in themed, non-BigData searches. It is skipped
                // for secondary-zone matches, off-target addresses and short theme matches.
                if (!Program.ConfigurationRecherche.Recherche_Sans_Theme && !Program.ConfigurationRecherche.BigData)
                {
                    bool DOMAIN_FILTRE = true;
                    if (EMAIL_Zone_Score_Mot_Secondaire) { DOMAIN_FILTRE = false; }
                    if (EMAIL_HORS_CIBLE) { DOMAIN_FILTRE = false; }
                    if (EMAIL_Theme_Score_Mot_Raccourci) { DOMAIN_FILTRE = false; }

                    if (DOMAIN_FILTRE)
                    {

                        DOMAIN_MAIL = Email.Split('@')[1]; //FAI.FR
                        // DOMAIN_MAIL_NO_EXTENSION holds the part before '@'. It is compared with
                        // the page host alongside the mail domain.
                        DOMAIN_MAIL_NO_EXTENSION = Email.Split('@')[0];
                        DOMAIN_URL = String.Empty;

                        try
                        {
                            // A URL that cannot be parsed sets DOMAINE_URL_TEST_OK to false, and
                            // the address is then dropped. The host is compared without its
                            // "www.", which the mail domain does not have.
                            Uri Domaine_URL = new Uri(URL);
                            DOMAIN_URL = Domaine_URL.DnsSafeHost.Replace("www.", string.Empty);
                            DOMAINE_URL_TEST_OK = true;
                        }
                        catch { DOMAINE_URL_TEST_OK = false; }

                        if (DOMAINE_URL_TEST_OK)
                        {
                            bool NOTIFICATION_FILTRE_UPDOWN = false;
                            if (DOMAIN_MAIL != DOMAIN_URL && DOMAIN_MAIL_NO_EXTENSION != DOMAIN_URL) { NOTIFICATION_FILTRE_UPDOWN = true; }
                            bool PASSAGE_FILTRE_UPDOWN = false;

                            if (NOTIFICATION_FILTRE_UPDOWN)
                            {
                                if (Program.ConfigurationRecherche.BigData)
                                {
                                    if (Convert.ToInt16(EmailCollection) >= 7) { PASSAGE_FILTRE_UPDOWN = true; }
                                }
                                else
                                {
                                    // A mismatched address is dropped only when its page gave at
                                    // least 4 addresses (7 on the BigData branch). On a page with
                                    // 3 or fewer addresses, it passes this check.
                                    if (Convert.ToInt16(EmailCollection) >= 4) { PASSAGE_FILTRE_UPDOWN = true; }
                                }

                                if (PASSAGE_FILTRE_UPDOWN) { AFFICHE_EMAIL_BUSY = false; return; }
                            }                            
                        }
                        else { AFFICHE_EMAIL_BUSY = false; return; }
                    }
                }

                // When FILTRE_EMAIL_DOMAINE is set, the filter is stricter: any mismatch is
                // dropped whatever the page count. It uses the domains read by the block above;
                // when that block did not run (BigData, a short theme keyword), they are read
                // here, and only a page URL that cannot be parsed drops the address.
                if (!EMAIL_Zone_Score_Mot_Secondaire)
                {
                    if (!EMAIL_HORS_CIBLE)
                    {
                        if (FILTRE_EMAIL_DOMAINE)
                        {
                            if (!Program.ConfigurationRecherche.Recherche_Sans_Theme)
                            {
                                if (!DOMAINE_URL_TEST_OK)
                                {
                                    DOMAIN_MAIL = Email.Split('@')[1];
                                    DOMAIN_MAIL_NO_EXTENSION = Email.Split('@')[0];
                                    try { DOMAIN_URL = new Uri(URL).DnsSafeHost.Replace("www.", string.Empty); DOMAINE_URL_TEST_OK = true; }
                                    catch { DOMAINE_URL_TEST_OK = false; }
                                }
                                if (DOMAINE_URL_TEST_OK)
                                {
                                    if (DOMAIN_MAIL != DOMAIN_URL && DOMAIN_MAIL_NO_EXTENSION != DOMAIN_URL) { AFFICHE_EMAIL_BUSY = false; return; }
                                }
                                else
                                {
                                    AFFICHE_EMAIL_BUSY = false; return;
                                }
                            }
                        }
                    }
                }

                // The 'Z' markers mirror the 'M' markers for the geographic zone list. "ZU" and
                // "ZD" tag CAT_URL with "URL|".
                if (URLCATEGORIE_THEME_RECHERCHE.Contains("Z")) { EMAIL_ZONE_Recherche_Score_Mot_Principal_MEDOC = true; }
                if (URLCATEGORIE_THEME.Contains("Z")) { EMAIL_ZONE_Recherche_Score_Mot_Secondaire_MEDOC = true; }
                if (URLCATEGORIE_ZONE.Contains("Z")) { EMAIL_ZONE_Score_Mot_Raccourci = true; } //Gestion Zone Raccourci -> Regler sur ce process
                if (URLCATEGORIE_ZONE_RECHERCHE.Contains("ZU")) { EMAIL_ZONE_Recherche_Score_Mot_Principal_UPDOWN = true; CAT_URL = "URL|"; } //Verification Zone Principaux
                if (URLCATEGORIE_ZONE_RECHERCHE.Contains("ZD")) { EMAIL_ZONE_Recherche_Score_Mot_Secondaire_UPDOWN = true; CAT_URL = "URL|"; } //Verification Zone Secondaire                 
                if (URLCATEGORIE_MOTCLE.Contains("Z")) { EMAIL_ZONE_MotCle = true; }
                
                bool RechercheMoteur = false;
                // An engine name in the URL means the address came from the result page itself. If
                // several names appear, NomMoteur takes the last one, and "MOTEUR|" is added once
                // per match.
                if (URL.Contains("Bing")) { RechercheMoteur = true; NomMoteur = "BING"; CAT_EMAIL += "MOTEUR|"; }
                if (URL.Contains("Yahoo")) { RechercheMoteur = true; NomMoteur = "YAHOO"; CAT_EMAIL += "MOTEUR|"; }
                if (URL.Contains("Google")) { RechercheMoteur = true; NomMoteur = "GOOGLE"; CAT_EMAIL += "MOTEUR|"; }

                string TestDomaine = URL;
                if (!RechercheMoteur)
                {
                    try
                    {
                        TestDomaine = new Uri(URL).DnsSafeHost.Replace("www.", string.Empty);
                        if (TestDomaine.Contains(Email.Substring(Email.IndexOf('@') + 1)) && URL.Length > 90) { AFFICHE_EMAIL_BUSY = false; return; }
                    }
                    catch { AFFICHE_EMAIL_BUSY = false; return; }
                }

                //SYSTEME RECHERCHE GEOGAPHIQUE ====================================================================
                foreach (string Zone in Liste_ZoneGeographique)
                {
                    // The first zone name found in the address tags CAT_URL with "EMAIL|" and sets
                    // the geographic flag passed to scoring.
                    if (Email.Contains(Zone))
                    {
                        EMAIL_Zone_Geographique = true;
                        CAT_URL += "EMAIL|";
                        break;
                    }
                }

                BetterListViewItem BLVITEM = new BetterListViewItem();

                BLVITEM.Text = Email;

                // Metric fields are placed in the order 4, 3, 0, 1, 2. The column holding field 3
                // (SubItems[2]) also keeps the page text in its Tag. Without metrics, five empty
                // columns keep the later column indexes the same.
                if (DOMAIN_METRIC.Length > 0)
                {
                    BLVITEM.SubItems.Add(DOMAIN_METRIC.Split('#')[4]);
                    BLVITEM.SubItems.Add(DOMAIN_METRIC.Split('#')[3]);
                    BLVITEM.SubItems.Add(DOMAIN_METRIC.Split('#')[0]);
                    BLVITEM.SubItems.Add(DOMAIN_METRIC.Split('#')[1]);
                    BLVITEM.SubItems.Add(DOMAIN_METRIC.Split('#')[2]);
                    BLVITEM.SubItems[2].Tag = EMAIL_CODE_SOURCE_HTML_TEXTE;
                }
                else
                {
                    BLVITEM.SubItems.Add(string.Empty);
                    BLVITEM.SubItems.Add(string.Empty);
                    BLVITEM.SubItems.Add(string.Empty);
                    BLVITEM.SubItems.Add(string.Empty);
                    BLVITEM.SubItems.Add(string.Empty);
                    BLVITEM.SubItems[2].Tag = string.Empty;
                }

                // Column 6 shows the full analysis string in debug mode and the cleaned host
                // otherwise. Its Tag always keeps the page URL.
                if (Program.DEBUG) { BLVITEM.SubItems.Add(ChaineURLANALYSEEMAIL); } else { BLVITEM.SubItems.Add(TestDomaine); }
                BLVITEM.SubItems[6].Tag = URL;

                if (EMAIL_Potentiel) //EMAIL Potentiel TEST ================================================================================
                {
                    // Marker tags are removed from the CAT strings for the search modes that do
                    // not use them, so only relevant tags are shown.
                    if (Program.ConfigurationRecherche.Recherche_Sans_Theme)
                    {
                        CAT_EMAIL = CAT_EMAIL.Replace("EMAIL|", string.Empty);
                        CAT_EMAIL = CAT_EMAIL.Replace("URL|", string.Empty);
                    }

                    if (!Program.ConfigurationRecherche.RechercheGeographique)
                    {
                        CAT_URL = CAT_URL.Replace("EMAIL|", string.Empty);
                        CAT_URL = CAT_URL.Replace("URL|", string.Empty);
                    }

                    BLVITEM.SubItems.Add(CAT_URL);
                    BLVITEM.SubItems.Add(CAT_EMAIL);
                    if (!Program.ConfigurationRecherche.RechercheGeographique)
                    {
                        // A derived address is rated "H" with score 100 in normal searches and "M"
                        // with score 50 in geographic searches. It skips the free-mail check and
                        // scoring.
                        BLVITEM.SubItems.Add("H"); BLVITEM.SubItems.Add("100");
                        BLVITEM.BackColor = Color.LightGreen;
                        BLVITEM.ForeColor = Color.Black;

                        Program.FormMain.AjoutItem(BLVITEM);
                    }
                    else
                    {
                        BLVITEM.SubItems.Add("M");
                        BLVITEM.SubItems.Add("50");
                        BLVITEM.BackColor = Color.Khaki;
                        BLVITEM.ForeColor = Color.Black;

                        Program.FormMain.AjoutItem(BLVITEM);
                    }
                }
                else
                {
                    foreach (string Free_Mail in Liste_Free_Mail)
                    {
                        // The test runs on the text from '@' onward. A free-mail match adds
                        // "FREE|" and either continues (FreeMail enabled) or drops the address.
                        if (Email.Substring(Email.IndexOf('@')).Contains(Free_Mail))
                        {
                            CAT_EMAIL += "FREE|";
                            if (Program.ConfigurationRecherche.FreeMail) { break; } else { AFFICHE_EMAIL_BUSY = false; return; }
                        }
                    }

                    string CategorieEmail = string.Empty; string NotiScore = "0";
                    // The result is read as a pipe string: [0] category letter, [1] debug note,
                    // [2] score, [3] domain-filter result as "True" or "False".
                    CategorieEmail = Test_Pertinence_Email(URL, Email, Moteur, URLCATEGORIE_HORS_CIBLE, EMAIL_ZONE_Recherche_Score_Mot_Principal_MEDOC, EMAIL_ZONE_MotCle, EMAIL_Zone_Geographique, EMAIL_ZONE_Recherche_Score_Mot_Principal_UPDOWN, EMAIL_ZONE_Recherche_Score_Mot_Secondaire_UPDOWN, EMAIL_ZONE_Score_Mot_Raccourci, EMAIL_ZONE_Recherche_Score_Mot_Secondaire_MEDOC, EMAIL_Theme_Score_Mot_Principal, EMAIL_MotCle, EMAIL_HORS_CIBLE, EMAIL_Zone_Score_Mot_Principal, EMAIL_Zone_Score_Mot_Secondaire, EMAIL_MotCle_Raccourci, EMAIL_Theme_Score_Mot_Raccourci, NomMoteur, DOMAIN_METRIC);

                    bool TEST_FILTRE_DOMAINE = Convert.ToBoolean(CategorieEmail.Split('|')[3]);

                    if (Program.DEBUG) {BLVITEM.SubItems[6].Text = CategorieEmail.Split('|')[1] + " => "+BLVITEM.SubItems[6].Text;}
                    NotiScore = CategorieEmail.Split('|')[2];
                    // The score and filter result are read before this line, because it can
                    // replace the whole result string with "H".
                    if (Program.ConfigurationRecherche.Recherche_Sans_Theme && !Program.ConfigurationRecherche.RechercheGeographique) { CategorieEmail = "H"; } //ATTENTION
                    CategorieEmail = CategorieEmail.Split('|')[0];

                    if (Program.ConfigurationRecherche.Recherche_Sans_Theme)
                    {
                        CAT_EMAIL = CAT_EMAIL.Replace("EMAIL|", string.Empty);
                        CAT_EMAIL = CAT_EMAIL.Replace("URL|", string.Empty);
                    }

                    if (!Program.ConfigurationRecherche.RechercheGeographique)
                    {
                        CAT_URL = CAT_URL.Replace("EMAIL|", string.Empty);
                        CAT_URL = CAT_URL.Replace("URL|", string.Empty);
                    }

                    BLVITEM.SubItems.Add(CAT_URL);
                    BLVITEM.SubItems.Add(CAT_EMAIL);

                    // In a normal themed search the domain-filter result overrides the category:
                    // false gives "X", which is dropped below, and true gives "H". So only "H"
                    // rows appear in that mode.
                    if (!Program.ConfigurationRecherche.BigData && !Program.ConfigurationRecherche.Recherche_Sans_Theme)
                    {
                        if (!TEST_FILTRE_DOMAINE) { CategorieEmail = "X"; } else { CategorieEmail = "H"; }
                    }

                    // In BigData mode without a geographic search, "M" is raised to "H".
                    if (Program.ConfigurationRecherche.BigData && !Program.ConfigurationRecherche.RechercheGeographique && CategorieEmail == "M") { CategorieEmail = "H"; } //SYSTEME RESTREIN POUR BIG DATA

                    // The category sets the row colour: "H" light green, "M" khaki, and an empty
                    // category "P" powder blue. Any other letter, such as "X", ends the method
                    // with no row added.
                    if (CategorieEmail == "H")
                    {
                        BLVITEM.SubItems.Add("H");
                        BLVITEM.SubItems.Add(NotiScore);
                        BLVITEM.BackColor = Color.LightGreen;
                        BLVITEM.ForeColor = Color.Black;

                        Program.FormMain.AjoutItem(BLVITEM);
                    }
                    else if (CategorieEmail == "M")
                    {
                        BLVITEM.SubItems.Add("M");
                        BLVITEM.SubItems.Add(NotiScore);
                        BLVITEM.BackColor = Color.Khaki;
                        BLVITEM.ForeColor = Color.Black;

                        Program.FormMain.AjoutItem(BLVITEM);
                    }
                    else
                        if (CategorieEmail == string.Empty)
                    {
                        BLVITEM.SubItems.Add("P");
                        BLVITEM.SubItems.Add(NotiScore);
                        BLVITEM.BackColor = Color.PowderBlue;
                        BLVITEM.ForeColor = Color.Black;

                        Program.FormMain.AjoutItem(BLVITEM);
                    }
                    else
                    {
                        AFFICHE_EMAIL_BUSY = false; return;
                    }
                }

                // ================ EMAIL POTENTIEL SYSTEME ================
                if (Email_Potentiel_Autorisation)
                {
                    // Learning step, used only until a local part is chosen: the first time a
                    // local part is seen it goes into list 1, the second time into list 2, and the
                    // third time it is chosen. Example: the third displayed "contact@…" makes
                    // "contact" the selection.
                    if (!Email_Potentiel_Analyse)
                    {
                        string Prefixe_Email = BLVITEM.Text.Substring(0, BLVITEM.Text.IndexOf("@"));
                        if (!Liste_Email_Potentiel_Selection_1.Contains(Prefixe_Email))
                        {
                            Liste_Email_Potentiel_Selection_1.Add(Prefixe_Email);
                        }
                        else
                            if (Liste_Email_Potentiel_Selection_2.Contains(Prefixe_Email))
                        {
                            MoteurRecherche.Email_Potentiel_Selection = Prefixe_Email;
                        }
                        else
                        {
                            Liste_Email_Potentiel_Selection_2.Add(Prefixe_Email);
                        }
                    }

                    // Once a selection exists, setting Email_Potentiel_Analyse stops this learning
                    // and lets Ajout_Email_Potentiel start making addresses.
                    if (Email_Potentiel_Selection != String.Empty)
                    {
                        if (!Email_Potentiel_Analyse) { Email_Potentiel_Analyse = true; }
                    }
                }

                AFFICHE_EMAIL_BUSY = false;
            }
            catch (Exception bug) { Console.WriteLine("[ERREUR] (AfficheEmail)" + bug.Message + "EMAIL: " + Email + " URL:" + URL + " MOTEUR:" + Moteur); AFFICHE_EMAIL_BUSY = false; }
        }
    }
}
