/*
 * Starts the program and holds what every form shares: the main window, the search settings of
 * the current run, the configuration file, the translations, the demo limits and the licence
 * state. The licence is checked online with the user, e-mail and serial stored in the Licence
 * section of the configuration; an answer is valid only when it holds both marks that
 * FormMain_Shown looks for, and anything else, a failed request included, leaves demo mode on.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace mileto
{
    internal static class Program
    {
        public static FormMain FormMain;
        public static ConfigurationRecherche ConfigurationRecherche = new ConfigurationRecherche();

        public static string sSoft = "Mileto";
        // The program's folder (Application.StartupPath in the program itself; under a test host
        // the folder this assembly was loaded from) holds its configuration, language files and database.
        public static string Dossier = Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath);
        public static string sConfigFile = Path.Combine(Dossier, "mileto.ini");
        public static string Bresil_Data = Path.Combine(Dossier, "Data", "bresil.sql");
        public static string DEMO_LIMITE_EMAIL_FILE = Path.Combine(Dossier, "demo.ini");

        // Switches of the developers' diagnostics, all off in the shipped program.
        public static bool DEBUG = false;
        public static bool DEBUG_AFFICHE_INFO_MOTEUR = false;
        public static bool DEBUG_AFFICHE_DISTRIBUTION_CADENCE_EMAIL = false;
        public static bool DEBUG_TRACE_FILE = false;
        public static string DEBUG_EXT_DIRECTORY = Path.Combine(Dossier, "debug") + Path.DirectorySeparatorChar;
        public static bool DEBUG_GESTION_MOTEUR_SAUF_YAHOO = false;
        public static bool DEBUG_GESTION_MOTEUR_SAUF_YAHOO_PANNE_URL = false;
        public static bool DEBUG_YAHOO_GESTION_BOT = false;
        public static bool DEBUG_SEARCH_AUTO = false;

        // Demo mode: FormMain_Shown sets it when the online licence check fails.
        public static bool DEMO_MODE = false;
        public static string DEMO_LIMITE_EMAIL_NOMBRE = "300";      // addresses a day
        public static string DEMO_FROG_LIMITE = "5";                // row masked while rows arrive
        public static string DEMO_EMAIL_CHAINE = "DEMO";            // replaces the part before '@'
        public static string Temps_Limite_Demo = "120";             // seconds of one demo search
        public static string TIMER_DEMONSTRATION = "600";           // ticks (seconds) of a demo session
        public static int TIMER_DEMONSTRATION_TICK = 0;
        public static DateTime HEURE_DE_FIN_DEMONSTRATION = DateTime.Now.AddSeconds(600);
        public static string PATIENCE_CACHE_EMAIL_MAX = "5000";     // ms before the second masking pass
        public static bool STOP_RECHERCHE_DEMO = false;
        public static bool TURBO = false;
        public static bool DemoFrog1 { get { return DEMO_MODE; } }

        public static bool bApplicationExit = false;
        public static bool ScreenSpashOpen = false;
        public static bool DemoAccueilShow = true;
        public static bool DemoAccueilRecherche = false;
        public static bool FORMULAIRE_FIN_DEMONSTRATION_OUVERT = false;
        public static bool FORMULAIRE_INFO_START_DEMO_AFFICHE = false;

        public static DateTime RechercheTimerStart = DateTime.Now;
        public static TimeSpan RechercheTimer = TimeSpan.Zero;

        // Licence
        public static string RemoteUrl1 = "https://licenca.mileto.com.br/verificar";
        public static string Tracking_Licence = "";
        public static string User_Licence = "";
        public static string Email_Licence = "";
        public static string Num_Licence = "";
        private static string ReponseLicence = "";

        public static string TRADUCTION_EVALUATION { get { return TraductionDirect("t0"); } }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            HEURE_DE_FIN_DEMONSTRATION = DateTime.Now.AddSeconds(Convert.ToInt32(TIMER_DEMONSTRATION));

            FormMain = new FormMain();
            Application.Run(FormMain);
        }

        #region Configuration et traduction
        /// <summary>
        /// The language file chosen in the configuration (Recherche/Langue), Portuguese by default.
        /// </summary>
        public static string FichierLangue
        {
            get
            {
                string langue = new Org.Mentalis.Files.IniReader(sConfigFile).ReadString("Recherche", "Langue", "Portugues");
                return Path.Combine(Path.Combine(Dossier, "Langue"), langue + ".ini");
            }
        }

        /// <summary>
        /// The text of a key in a section (a form's name or "2016") of the language file; section
        /// and key are compared without regard to case. A missing key gives the key itself.
        /// </summary>
        public static string Traduction(string section, string key)
        {
            return new Org.Mentalis.Files.IniReader(FichierLangue).ReadString(section, key, key).Replace("\\n", "\r\n");
        }

        /// <summary>
        /// The text of a key of the language file's Direct section, the texts shared by all forms.
        /// </summary>
        public static string TraductionDirect(string key)
        {
            return Traduction("Direct", key);
        }
        #endregion

        #region Licence
        /// <summary>
        /// A fixed identifier of this computer and user, sent with the licence check.
        /// </summary>
        public static string GetTrackingLicence()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        /// <summary>
        /// The name the licence was registered to, as stored in the configuration.
        /// </summary>
        public static string GetUserLicence()
        {
            return new Org.Mentalis.Files.IniReader(sConfigFile).ReadString("Licence", "User", "");
        }

        /// <summary>
        /// Sends the stored user, e-mail and serial to the licence server and returns its answer;
        /// a failed request gives an empty answer.
        /// </summary>
        public static string CheckLicenseOnLine(string url)
        {
            Org.Mentalis.Files.IniReader ini = new Org.Mentalis.Files.IniReader(sConfigFile);
            User_Licence = ini.ReadString("Licence", "User", "");
            Email_Licence = ini.ReadString("Licence", "Email", "");
            Num_Licence = ini.ReadString("Licence", "Serial", "");

            ReponseLicence = "";
            try
            {
                using (WebDownload client = new WebDownload())
                {
                    client.Timeout = 10000;
                    ReponseLicence = client.DownloadString(url + "?user=" + Uri.EscapeDataString(User_Licence)
                        + "&email=" + Uri.EscapeDataString(Email_Licence)
                        + "&serial=" + Uri.EscapeDataString(Num_Licence)
                        + "&tracking=" + Uri.EscapeDataString(Tracking_Licence));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[LICENCE] " + ex.Message);
            }
            return ReponseLicence;
        }

        /// <summary>
        /// The last answer of the licence server, empty in demo mode.
        /// </summary>
        public static string CheckLicense()
        {
            return DEMO_MODE ? "" : ReponseLicence;
        }

        /// <summary>
        /// The licensed user and serial: two entries for a valid licence, none otherwise.
        /// </summary>
        public static StringCollection CheckLicense2()
        {
            StringCollection licence = new StringCollection();
            string reponse = CheckLicense();
            if (reponse.Contains("arli") && reponse.Contains("ormL"))
            {
                licence.Add(User_Licence);
                licence.Add(Num_Licence);
            }
            return licence;
        }

        /// <summary>
        /// Tells that a function is not part of the demonstration; as a question it offers the
        /// buy page.
        /// </summary>
        public static void MessageDemonstration(bool question)
        {
            FormDialog formDialog = new FormDialog(TraductionDirect("t1"), question);
            formDialog.ShowDialog();
            if (question && formDialog.result)
            {
                OpenBuyPage();
            }
        }

        public static void OpenBuyPage()
        {
            OpenUrl("https://www.mileto.com.br/comprar");
        }

        /// <summary>
        /// Opens a page in the user's browser; a missing browser is only reported.
        /// </summary>
        public static void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[URL] " + url + " : " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the file that an update leaves beside the program to be deleted.
        /// </summary>
        public static void CheckFileDeleteMe()
        {
            try
            {
                File.Delete(Path.Combine(Dossier, "deleteme.exe"));
            }
            catch { }
        }
        #endregion
    }
}
