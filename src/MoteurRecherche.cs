/*
 * Core of the search engine: the fields every part reads, the constructor, the requests sent to
 * Bing and Yahoo, the timers and Stop. The constructor turns the themes and zones into the keyword
 * and zone lists and builds one request per keyword and zone for each engine; in file mode
 * (fichier) nothing starts. The engine timers read one result page per tick (page depth
 * PROFONDEUR_RECHERCHE_*), give it to Capture_URL_Bing / Capture_URL_Yahoo, which queue the sites
 * found through Ajoute_URL_* as "snippet code|URL code|url", and move to the next request after
 * PROFONDEUR_RECHERCHE_*_ECHEC_MAX barren pages or at the last depth. TimerRechercheEmail starts a
 * free RechercheEmail worker on its own thread; the worker hands a page holding "@" to CaptureMailN,
 * which queues each screened address with its nine-field record for AfficheEmail_FINAL. Downloads
 * run off the UI thread and their results come back to it through UI().
 */
using ComponentOwl.BetterListView;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace mileto
{
    internal partial class MoteurRecherche
    {
        // Keywords: Etendu scores the page, Raccourci the snippets and addresses, Abrege the URLs.
        internal StringCollection Liste_MotCle_Etendu = new StringCollection();
        internal StringCollection Liste_MotCle_Raccourci = new StringCollection();
        internal StringCollection Liste_MotCle_Abrege = new StringCollection();
        internal StringCollection Liste_ZoneGeographique = new StringCollection();
        internal StringCollection PaysExtensionDomaine = new StringCollection();
        internal StringCollection Liste_Free_Mail = new StringCollection();

        // Requests (one per keyword and zone) and the queues of sites found, "info|code|url".
        internal StringCollection Liste_Bing_Requette_Moteur = new StringCollection();
        internal StringCollection Liste_Yahoo_Requette_Moteur = new StringCollection();
        internal StringCollection Liste_Google_Requette_Moteur = new StringCollection();
        internal StringCollection Liste_URL_BING = new StringCollection();
        internal StringCollection Liste_URL_YAHOO = new StringCollection();
        internal StringCollection Liste_URL_GOOGLE = new StringCollection();
        internal StringCollection Liste_URL_BlackList = new StringCollection();
        internal StringCollection Liste_URL_Recherche_TOUTES = new StringCollection();
        internal StringCollection Liste_URL_Email_Potentiel = new StringCollection();
        internal StringCollection Liste_URL_WebFilter = new StringCollection();
        internal StringCollection BING_URL = new StringCollection();
        internal StringCollection YAHOO_URL = new StringCollection();
        internal StringCollection COMPLEMENT_MOT_CLE = new StringCollection();
        internal string WebFilterFile = Application.StartupPath + "\\webfilter.txt";

        // Addresses: found so far, waiting for display ("email¤record¤engine¤count"), derived.
        internal StringCollection Liste_Email_Recherche = new StringCollection();
        internal StringCollection EMAIL_ATTENTE_AFFICHAGE = new StringCollection();
        internal StringCollection Email_Potentiel = new StringCollection();
        internal StringCollection Liste_Email_Potentiel_Selection_1 = new StringCollection();
        internal StringCollection Liste_Email_Potentiel_Selection_2 = new StringCollection();
        internal static string Email_Potentiel_Selection = string.Empty;
        internal bool Email_Potentiel_Analyse = false;
        internal bool Email_Potentiel_Autorisation = true;

        internal bool[] RechercheBuzy = new bool[31];
        internal int RechercheEmailBusy = 0;
        internal bool AFFICHE_EMAIL_BUSY = false;
        internal bool StopTimer = false;
        public bool StopRecherche = false;
        public double GetURLMinute = 0;
        public double GetEmailMinute = 0;
        internal DateTime TimeDebutRecherche = DateTime.Now;
        internal TimeSpan TickEmailRecherche;
        internal int TotalRequetteMoteur = 0;
        internal int TotalRequetteMoteurRestante = 0;
        internal int TotalRequetteTraitement = 0;

        // Engines: busy (page in hand), paused (display backlog), out of service, depth counters.
        internal bool Bing_Buzy, Yahoo_Buzy, Google_Buzy;
        internal bool Bing_Suspendu, Yahoo_Suspendu, Google_Suspendu;
        internal int Bing_URl_Nbr, Yahoo_URl_Nbr, Google_URl_Nbr;
        internal bool BING_HS, YAHOO_HS, PANNE_BING;
        internal bool YAHOO_RECHERCHE = true;
        internal int PANNE_BING_DETECTION, Yahoo_Detection_Actif;
        internal int PROFONDEUR_RECHERCHE_BING, PROFONDEUR_RECHERCHE_YAHOO;
        internal int PROFONDEUR_RECHERCHE_BING_ECHEC, PROFONDEUR_RECHERCHE_YAHOO_ECHEC;
        internal int PROFONDEUR_RECHERCHE_BING_ECHEC_MAX = 2, PROFONDEUR_RECHERCHE_YAHOO_ECHEC_MAX = 2;
        internal const int PROFONDEUR_MAX = 27; // pages of 10 results: the 270 units of a request
        internal int BING_PROFONDEUR_ANALYSE_INDEX = 0, YAHOO_PROFONDEUR_ANALYSE_INDEX = 0; // current request: the first
        internal int DEBUG_BING_URL_ANALYSE, DEBUG_YAHOO_URL_ANALYSE;
        internal bool DEBUG_AUCUNE_URL_ALEATOIRE = false;
        internal bool FILTRE_MOTEUR = true;
        internal bool FILTRE_EMAIL_DOMAINE = false;
        internal bool Black_Liste_Gestion = true;

        internal Random ALEATOIRE = new Random();
        internal string EXPRESSION_REGULIERE_URL = @"https?://[a-z0-9-]+(\.[a-z0-9-]+)*\.[a-z]{2,}(/[^\s""'<>()]*)?";
        internal int REFUS_TAILLE_URL = 2000000;

        internal int TimerRechercheMoteur_BING_Intervale = 1500;
        internal System.Windows.Forms.Timer TimerRechercheMoteur_BING = new System.Windows.Forms.Timer();
        internal System.Windows.Forms.Timer TimerRechercheMoteur_YAHOO = new System.Windows.Forms.Timer();
        internal System.Windows.Forms.Timer TimerRechercheEmail = new System.Windows.Forms.Timer();
        internal System.Windows.Forms.Timer Timer_Distribution = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer TimerInfoMoteur = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer TimerEmailPotentiel = new System.Windows.Forms.Timer();

        private readonly string BingUrl = "https://www.bing.com/search?q=";
        private readonly string YahooUrl = "https://search.yahoo.com/search?p=";
        private readonly Dictionary<int, Action> Travailleurs;
        private bool AffichageInitialise = false;
        private readonly string Etats = string.Join("|", Program.ConfigurationRecherche.sListe_Etat_Texte.Cast<string>().Select(l => l.Split('|')[0].Trim().ToLower()).Where(u => u.Length == 2));

        private static readonly Regex REGEX_EMAIL = new Regex(@"[a-z0-9][a-z0-9._+-]*@[a-z0-9-]+(\.[a-z0-9-]+)*\.[a-z]{2,}", RegexOptions.IgnoreCase);
        private static readonly Regex REGEX_CEP = new Regex(@"(?<![\d.-])\d{2}\.?\d{3}-\d{3}(?![\d-])");
        private static readonly Regex REGEX_TEL = new Regex(@"(\+55\s?)?\(?(?<!\d)\d{2}\)?\s?9?\d{4}[\s.-]?\d{4}(?!\d)");

        public MoteurRecherche(StringCollection themes, string paysExtension, StringCollection zones, bool fichier)
        {
            foreach (string theme in themes)
            {
                string k = Plier(theme);
                if (k.Length == 0 || Liste_MotCle_Raccourci.Contains(k)) { continue; }
                Liste_MotCle_Raccourci.Add(k);
                Liste_MotCle_Etendu.Add(k);
                foreach (string v in new[] { k.Replace(" ", string.Empty), k.Replace(' ', '-') })
                {
                    if (!Liste_MotCle_Abrege.Contains(v)) { Liste_MotCle_Abrege.Add(v); }
                    if (!Liste_MotCle_Etendu.Contains(v)) { Liste_MotCle_Etendu.Add(v); }
                }
            }
            foreach (string zone in zones)
            {
                string z = Plier(zone);
                if (z.Length > 0 && !Liste_ZoneGeographique.Contains(z)) { Liste_ZoneGeographique.Add(z); }
            }
            PaysExtensionDomaine.AddRange(new[] { ".com", ".net", ".org", ".info", ".biz" });
            if (!string.IsNullOrEmpty(paysExtension)) { PaysExtensionDomaine.Add("." + paysExtension.Trim('.').ToLower()); }
            Liste_Free_Mail.AddRange(new[] { "@gmail.", "@hotmail.", "@yahoo.", "@outlook.", "@live.", "@msn.", "@icloud.", "@aol.", "@uol.com.br", "@bol.com.br", "@terra.com.br", "@ig.com.br", "@globo.com", "@globomail.com", "@r7.com", "@zipmail.com.br" });
            Email_Potentiel_Selection = string.Empty;

            // Keywords in order, each with every zone, or alone without zones.
            foreach (string k in Liste_MotCle_Raccourci)
            {
                if (Liste_ZoneGeographique.Count == 0) { Liste_Bing_Requette_Moteur.Add(k); }
                foreach (string z in Liste_ZoneGeographique) { Liste_Bing_Requette_Moteur.Add(k + " " + z); }
            }
            foreach (string r in Liste_Bing_Requette_Moteur) { Liste_Yahoo_Requette_Moteur.Add(r); }
            TotalRequetteMoteur = Liste_Bing_Requette_Moteur.Count + Liste_Yahoo_Requette_Moteur.Count;

            Travailleurs = new Dictionary<int, Action> { { 2, RechercheEmail2 }, { 3, RechercheEmail3 }, { 10, RechercheEmail10 }, { 11, RechercheEmail11 }, { 22, RechercheEmail22 }, { 23, RechercheEmail23 } };
            Minuterie(TimerRechercheMoteur_BING, TimerRechercheMoteur_BING_Intervale, Recherche_Bing);
            Minuterie(TimerRechercheMoteur_YAHOO, 2000, Recherche_Yahoo);
            Minuterie(TimerRechercheEmail, 100, Lance_RechercheEmail);
            Minuterie(Timer_Distribution, 700, Distribution_Emails);
            Minuterie(TimerInfoMoteur, 1000, Affiche_InfoMoteur);
            Minuterie(TimerEmailPotentiel, 1000, Ajout_Email_Potentiel);
            if (fichier) { return; }

            TimeDebutRecherche = DateTime.Now;
            foreach (System.Windows.Forms.Timer t in Minuteries()) { t.Start(); }
        }

        private static void Minuterie(System.Windows.Forms.Timer t, int ms, EventHandler h) { t.Interval = ms; t.Tick += h; }

        private System.Windows.Forms.Timer[] Minuteries()
        {
            return new[] { TimerRechercheMoteur_BING, TimerRechercheMoteur_YAHOO, TimerRechercheEmail, Timer_Distribution, TimerInfoMoteur, TimerEmailPotentiel };
        }

        /// <summary>Lower case without accents, as the pages are compared.</summary>
        private static string Plier(string s)
        {
            return Program.ConfigurationRecherche.RemoveDiacritics((s ?? string.Empty).Trim().ToLower());
        }

        /// <summary>
        /// Runs a on the UI thread (queued when called from another thread), or at once when there
        /// is no main window.
        /// </summary>
        private static void UI(Action a)
        {
            FormMain f = Program.FormMain;
            if (f != null && f.IsHandleCreated && f.InvokeRequired) { f.BeginInvoke(a); } else { a(); }
        }

        /// <summary>Downloads url on a new thread and gives the page ("" on failure) to suite on the UI thread.</summary>
        private static void Telecharge(string url, Action<string> suite)
        {
            new Thread(() =>
            {
                string page = string.Empty;
                try
                {
                    using (WebDownload client = new WebDownload { Timeout = 20000, Encoding = System.Text.Encoding.UTF8 })
                    {
                        client.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");
                        page = client.DownloadString(url);
                    }
                }
                catch (Exception ex) { Console.WriteLine("[ECHEC CHARGEMENT MOTEUR] " + url + " - " + ex.Message); }
                UI(() => suite(page));
            }) { IsBackground = true }.Start();
        }

        #region Moteurs
        /// <summary>Bing timer: reads the current request's page at the current depth.</summary>
        internal void Recherche_Bing(object sender, EventArgs e)
        {
            if (StopTimer || Bing_Buzy || Bing_Suspendu) { return; }
            if (BING_HS || Liste_Bing_Requette_Moteur.Count == 0) { TimerRechercheMoteur_BING.Stop(); Liste_Bing_Requette_Moteur.Clear(); return; }
            Bing_Buzy = true;
            Affichage_Recherche();
            string url = BingUrl + Uri.EscapeDataString(Liste_Bing_Requette_Moteur[0]) + "&first=" + (PROFONDEUR_RECHERCHE_BING * 10 + 1);
            Telecharge(url, page =>
            {
                try
                {
                    DEBUG_BING_URL_ANALYSE++;
                    Capture_URL_Bing(page);
                    PROFONDEUR_RECHERCHE_BING++;
                    if (BING_HS || PROFONDEUR_RECHERCHE_BING_ECHEC >= PROFONDEUR_RECHERCHE_BING_ECHEC_MAX || PROFONDEUR_RECHERCHE_BING >= PROFONDEUR_MAX)
                    {
                        if (Liste_Bing_Requette_Moteur.Count > 0) { Liste_Bing_Requette_Moteur.RemoveAt(0); }
                        PROFONDEUR_RECHERCHE_BING = 0;
                        PROFONDEUR_RECHERCHE_BING_ECHEC = 0;
                    }
                    if (BING_HS) { Liste_Bing_Requette_Moteur.Clear(); }
                    TotalRequetteTraitement = (PROFONDEUR_RECHERCHE_BING + PROFONDEUR_RECHERCHE_YAHOO) * 10;
                }
                finally { Bing_Buzy = false; }
            });
        }

        /// <summary>Yahoo timer: as Bing; Capture_URL_Yahoo releases Yahoo_Buzy and may shut Yahoo down.</summary>
        internal void Recherche_Yahoo(object sender, EventArgs e)
        {
            if (StopTimer || Yahoo_Buzy || Yahoo_Suspendu) { return; }
            if (!YAHOO_RECHERCHE || Liste_Yahoo_Requette_Moteur.Count == 0) { TimerRechercheMoteur_YAHOO.Stop(); Liste_Yahoo_Requette_Moteur.Clear(); return; }
            Yahoo_Buzy = true;
            Affichage_Recherche();
            string url = YahooUrl + Uri.EscapeDataString(Liste_Yahoo_Requette_Moteur[0]) + "&b=" + (PROFONDEUR_RECHERCHE_YAHOO * 10 + 1);
            Telecharge(url, page =>
            {
                DEBUG_YAHOO_URL_ANALYSE++;
                Capture_URL_Yahoo(page);
                PROFONDEUR_RECHERCHE_YAHOO++;
                if (PROFONDEUR_RECHERCHE_YAHOO_ECHEC >= PROFONDEUR_RECHERCHE_YAHOO_ECHEC_MAX || PROFONDEUR_RECHERCHE_YAHOO >= PROFONDEUR_MAX)
                {
                    if (Liste_Yahoo_Requette_Moteur.Count > 0) { Liste_Yahoo_Requette_Moteur.RemoveAt(0); }
                    PROFONDEUR_RECHERCHE_YAHOO = 0;
                    PROFONDEUR_RECHERCHE_YAHOO_ECHEC = 0;
                }
                if (!YAHOO_RECHERCHE) { Liste_Yahoo_Requette_Moteur.Clear(); }
                TotalRequetteTraitement = (PROFONDEUR_RECHERCHE_BING + PROFONDEUR_RECHERCHE_YAHOO) * 10;
            });
        }

        /// <summary>Once the first page is asked for: hides the start notice, shows progress and the page label.</summary>
        private void Affichage_Recherche()
        {
            if (AffichageInitialise || Program.FormMain == null) { return; }
            AffichageInitialise = true;
            Program.FormMain.label_Initialisation_Moteur.Visible = false;
            Program.FormMain.labelSearchProgress.Visible = true;
            Program.FormMain.toolStripStatusLabelURL.Visible = true;
        }

        private void Ajoute_URL_Bing(string URL, string Code) { Bing_URl_Nbr++; Liste_URL_BING.Add(Code + "|" + Code_URL(URL) + "|" + URL); }

        private void Ajoute_URL_Yahoo(string URL, string Code) { Yahoo_URl_Nbr++; Liste_URL_YAHOO.Add(Code + "|" + Code_URL(URL) + "|" + URL); }

        /// <summary>
        /// Where the keywords (M) and zones (Z) stand in the address: in the host name (D) or in
        /// the rest (U), so "MD", "MU", "ZD", "ZU" or several of them.
        /// </summary>
        internal string Code_URL(string URL)
        {
            string code = string.Empty;
            try
            {
                Uri u = new Uri(URL);
                string hote = u.Host.ToLower(), reste = u.PathAndQuery.ToLower();
                if (Contient(hote, Liste_MotCle_Abrege)) { code += "MD"; }
                if (Contient(reste, Liste_MotCle_Abrege)) { code += "MU"; }
                if (Contient(hote, Liste_ZoneGeographique)) { code += "ZD"; }
                if (Contient(reste, Liste_ZoneGeographique)) { code += "ZU"; }
            }
            catch { }
            return code;
        }

        /// <summary>True when texte holds one of mots, spaces taken out or made hyphens.</summary>
        private static bool Contient(string texte, StringCollection mots)
        {
            foreach (string m in mots)
            {
                if (m.Length > 0 && (texte.Contains(m.Replace(" ", string.Empty)) || texte.Contains(m.Replace(' ', '-')))) { return true; }
            }
            return false;
        }
        #endregion

        #region Workers
        /// <summary>Worker timer: starts one free RechercheEmail worker on its own thread while sites wait.</summary>
        internal void Lance_RechercheEmail(object sender, EventArgs e)
        {
            if (StopTimer) { return; }
            int libre = 0;
            RechercheEmailBusy = 0;
            foreach (int n in Travailleurs.Keys)
            {
                if (RechercheBuzy[n]) { RechercheEmailBusy++; } else if (libre == 0) { libre = n; }
            }
            if (libre == 0 || Liste_URL_BING.Count + Liste_URL_YAHOO.Count + Liste_URL_GOOGLE.Count == 0) { return; }
            RechercheBuzy[libre] = true;
            new Thread(new ThreadStart(Travailleurs[libre])) { IsBackground = true }.Start();
        }

        private void CaptureMail1(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail2(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail3(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail4(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail5(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail6(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail7(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail8(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail9(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail10(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail11(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail12(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail13(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail14(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail15(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail16(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail17(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail18(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail19(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail20(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail21(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail22(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail23(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail24(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail25(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail26(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail27(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail28(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail29(string p, string i, string m, int n) => CaptureMail(n, p, i, m);
        private void CaptureMail30(string p, string i, string m, int n) => CaptureMail(n, p, i, m);

        /// <summary>
        /// Takes the screened addresses of a worker's page (folded, lower case) and queues each new
        /// one for display with its record. info is the worker's
        /// "title|snippet code|URL code|head|score|url|head zone". The record holds, split on '|':
        /// 0 keywords/zones near the address (M, Z), 1 title, 2 snippet code, 3 URL code, 4 head,
        /// 5 score, 6 url, 7 head zone, 8 "CEP#phone#phone 2#city#state" found near the address.
        /// Frees RechercheBuzy[index] at the end.
        /// </summary>
        internal void CaptureMail(int index, string page, string info, string moteur)
        {
            try
            {
                if (StopTimer) { return; }
                string[] r = info.Split('|');
                UI(() => Program.FormMain?.Affiche_URL(r[5]));
                string texte = Texte(page);
                List<string> adresses = Adresses(page);
                List<string> lignes = new List<string>();
                foreach (string email in adresses)
                {
                    string fenetre = Fenetre(texte, email, out int pos);
                    string proche = (Liste_MotCle_Raccourci.Cast<string>().Any(fenetre.Contains) ? "M" : string.Empty) + (Zone_Proche(fenetre, pos) != string.Empty ? "Z" : string.Empty);
                    lignes.Add(proche + "|" + r[0] + "|" + r[1] + "|" + r[2] + "|" + r[3] + "|" + r[4] + "|" + r[5] + "|" + r[6] + "|" + string.Join("#", Donnees(fenetre, pos)));
                }
                UI(() =>
                {
                    for (int i = 0; i < adresses.Count; i++)
                    {
                        if (Liste_Email_Recherche.Contains(adresses[i])) { continue; }
                        Liste_Email_Recherche.Add(adresses[i]);
                        AfficheEmail(adresses[i], lignes[i], moteur, adresses.Count.ToString());
                    }
                });
            }
            catch (Exception ex) { Console.WriteLine("[ERREUR CaptureMail" + index + "] " + ex.Message); }
            finally { RechercheBuzy[index] = false; }
        }

        /// <summary>Distinct addresses of the text, lower case, that Email_Verify accepts.</summary>
        private static List<string> Adresses(string texte)
        {
            List<string> liste = new List<string>();
            Email_Verify verif = new Email_Verify();
            foreach (Match m in REGEX_EMAIL.Matches(texte))
            {
                string email = m.Value.ToLower().Trim('.');
                if (liste.Contains(email)) { continue; }
                verif.Verification_Simple(email);
                if (verif.EMAIL_VERIFY_RESULT) { liste.Add(email); }
            }
            return liste;
        }

        /// <summary>The visible text of a page: tags out, blanks made single spaces.</summary>
        private static string Texte(string page)
        {
            return Regex.Replace(Regex.Replace(page, "<[^>]*>", " "), @"\s+", " ");
        }

        /// <summary>
        /// Up to 400 characters each side of the address in the lower-case text (of the start when
        /// absent), within its line; pos is the address in it.
        /// </summary>
        private static string Fenetre(string texte, string email, out int pos)
        {
            int i = Math.Max(0, texte.IndexOf(email));
            int debut = Math.Max(Math.Max(0, i - 400), texte.LastIndexOf('\n', i) + 1);
            int fin = texte.IndexOf('\n', i);
            fin = Math.Min(fin < 0 ? texte.Length : fin, Math.Min(texte.Length, i + email.Length + 400));
            pos = i - debut;
            return texte.Substring(debut, fin - debut);
        }

        /// <summary>CEP, phone, second phone, city (a zone) and state (UF) nearest pos, "" when absent.</summary>
        private string[] Donnees(string fenetre, int pos)
        {
            string tel = Proche(REGEX_TEL.Matches(fenetre), pos, null);
            string uf = Etats.Length == 0 ? string.Empty : Proche(Regex.Matches(fenetre, @"(?<=[-/,]\s*)(" + Etats + @")(?![a-z])"), pos, null).ToUpper();
            return new[] { Proche(REGEX_CEP.Matches(fenetre), pos, null), tel, Proche(REGEX_TEL.Matches(fenetre), pos, tel), Zone_Proche(fenetre, pos), uf };
        }

        /// <summary>The match nearest pos other than sauf, or "".</summary>
        private static string Proche(MatchCollection matches, int pos, string sauf)
        {
            string choix = string.Empty;
            int ecart = int.MaxValue;
            foreach (Match m in matches)
            {
                string v = m.Value.Trim();
                if (v != sauf && Math.Abs(m.Index - pos) < ecart) { ecart = Math.Abs(m.Index - pos); choix = v; }
            }
            return choix;
        }

        /// <summary>The zone of Liste_ZoneGeographique written nearest pos in the (folded) text, or "".</summary>
        private string Zone_Proche(string fenetre, int pos)
        {
            string texte = Plier(fenetre), choix = string.Empty;
            int ecart = int.MaxValue;
            foreach (string zone in Liste_ZoneGeographique)
            {
                for (int i = texte.IndexOf(zone); i >= 0; i = texte.IndexOf(zone, i + 1))
                {
                    if (Math.Abs(i - pos) < ecart) { ecart = Math.Abs(i - pos); choix = zone; }
                }
            }
            return choix;
        }
        #endregion

        #region Fichier
        /// <summary>
        /// File mode: adds a row to Liste for each new screened address of Texte, with state, city,
        /// CEP and phones found near it ("-" when absent), Source in column 6 and its Tag, FREE in
        /// the tags of free-mail addresses. As in a search with neither theme nor zone, every row
        /// is rated H (score 100), in the high group and its colours; FormMain's counters follow.
        /// </summary>
        public void CaptureMail_Fichier(string Texte, ref BetterListView Liste, string Source)
        {
            string texte = Texte.ToLower();
            foreach (string email in Adresses(texte))
            {
                if (Liste.Items.ContainsKey(email)) { continue; }
                string fenetre = Fenetre(texte, email, out int pos);
                string[] d = Donnees(fenetre, pos);
                BetterListViewItem item = new BetterListViewItem { Text = email, Name = email };
                foreach (string v in new[] { d[4], d[3], d[0], d[1], d[2] }) { item.SubItems.Add(v == string.Empty ? "-" : v); }
                item.SubItems[2].Tag = string.Empty;
                item.SubItems.Add(Source).Tag = Source;
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(Liste_Free_Mail.Cast<string>().Any(email.Contains) ? "FREE|" : string.Empty);
                item.SubItems.Add("H");
                item.SubItems.Add("100");
                item.BackColor = Color.LightGreen;
                item.ForeColor = Color.Black;
                Liste.Items.Add(item);
                item.Group = Liste.Groups["BetterListViewGroupHight"];
                if (Program.FormMain != null) { Program.FormMain.Info_Pertinence_Haute++; Program.FormMain.Info_Email_Total++; }
            }
        }
        #endregion

        #region Stop
        /// <summary>
        /// Stops the timers and, once every worker has ended (30 s at most), sets StopRecherche.
        /// Bouton false is the engine's own stop (nothing left to do): it waits while workers or
        /// the display queue still hold addresses, then goes through the main window's Stop button.
        /// </summary>
        public void Stop(bool Bouton)
        {
            if (!Bouton && (EMAIL_ATTENTE_AFFICHAGE.Count > 0 || RechercheBuzy.Any(b => b))) { return; }
            StopTimer = true;
            foreach (System.Windows.Forms.Timer t in Minuteries()) { t.Stop(); }
            if (!Bouton && Program.FormMain != null)
            {
                Program.FormMain.BeginInvoke(new Action(() => Program.FormMain.buttonStop_Click(this, EventArgs.Empty)));
                return;
            }
            new Thread(() =>
            {
                DateTime fin = DateTime.Now.AddSeconds(30);
                while (RechercheBuzy.Any(b => b) && DateTime.Now < fin) { Thread.Sleep(50); }
                StopRecherche = true;
            }) { IsBackground = true }.Start();
        }
        #endregion
    }
}
