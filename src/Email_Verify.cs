/*
 * Screens one e-mail address at a time and reports the outcome through public flags rather than
 * return values. Both entry points apply the same local heuristics, a check of the part before '@'
 * and a list of placeholder substrings, then pass addresses to the verification engine at syntax
 * level. Verification_Unique can consult a remote check service first and runs the engine
 * asynchronously, so callers must wait for RESULTAT_UNIQUE_ANALYSE_FIN before reading
 * EMAIL_VERIFY_RESULT; Verification_Simple runs synchronously and sets both before returning. All
 * results live in instance fields, so overlapping checks on one instance overwrite each other;
 * Verification_Unique clears RESULTAT_UNIQUE_ANALYSE_FIN when it starts.
 */
using System;
using System.Linq;
using System.Net;
using System.Collections.Specialized;
using Cobisi.EmailVerify;

namespace mileto
{
    class Email_Verify
    {

        /// <summary>
        /// Holds the verification in progress so that Resultat_Analys_Unique can read its state
        /// when the asynchronous run ends.
        /// </summary>
        private Cobisi.EmailVerify.Verification VERIFICATION_UNIQUE;

        /// <summary>
        ///  Le résultat final de la vérification de l'email dans VERIFY_EMAIL
        /// </summary>
        public bool RESULTAT_UNIQUE_ANALYSE_FIN = false;

        /// <summary>
        /// L'adresse mail a analyser
        /// </summary>
        public string EMAIL_UNIQUE = string.Empty;

        /// <summary>
        /// Ecriture du résultat de la vérification du statut d'Email;
        /// </summary>
        public bool EMAIL_VERIFY_RESULT = false;

        private StringCollection LISTE_EMAIL_FILTRAGE = new StringCollection();
        private VerificationEngine EMAIL_VERIFICATION = new VerificationEngine();
        private string Email_ID = String.Empty;

        /// <summary>
        /// Constructeur
        /// </summary>
        public Email_Verify()
        {
            Liste_Filtrage();
            // Applies to every run of this engine, so the engine reports failures on role accounts
            // as fatal.
            EMAIL_VERIFICATION.DefaultSettings.TreatRoleAccountFailuresAsFatal = true;
        }

        /// <summary>
        /// Procedure de vérification Unique d'email apres chargement
        /// </summary>
        /// <param name="Email"></param>
        /// <param name="ProSmTP">S'il doit utiliser la vérification PRO - SMTP</param>
        public void Verification_Unique(string Email, bool ProSMTP)
        {
            bool rejet = false;
            EMAIL_UNIQUE = Email;
            // A new check starts unfinished, so a caller waits for its own verdict.
            RESULTAT_UNIQUE_ANALYSE_FIN = false;

            if (ProSMTP)
            {
                bool Verify_Valideted = true;

                //On va chercher si l'email en PRO smtp comme MAIL INVALID
                WebDownload client = new WebDownload();
                String webpageData = String.Empty;
                client.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");
                // A 1000 ms timeout on the remote check.
                client.Timeout = 1000;

                try
                {
                    // The address is appended to the query text escaped, and any response containing
                    // "KO" rejects it. Any exception, such as a timeout, is ignored, and the
                    // address then counts as passing this step.
                    webpageData = client.DownloadString("https://www.mailcheck.example/CHECK/?mail=" + Uri.EscapeDataString(Email) + "&checkid=YOUR_CHECK_ID");

                    if (webpageData.Contains("KO"))
                    {
                        Verify_Valideted = false;
                    }
                }
                catch { }

                if (Verify_Valideted == false)
                {
                    Console.WriteLine("[REJET : " + Email + "] " + "PROSMTP DATABASE");
                    rejet = true;
                }

            }
            //Filtrage d'anomalie de type particule
            if (rejet == false)
            {
                // The checks run in a fixed order (pattern heuristics, placeholder list, extension
                // length, then the engine), and the first failure skips the rest.
                if (!Filtrage_Anomalie_Particule(Email))
                {
                    rejet = true;
                }
            }

            //Filtrage Avec la liste de mot problématique a retirer
            if (!rejet)
            {
                foreach (string smot in LISTE_EMAIL_FILTRAGE)
                {
                    if (Email.Contains(smot))
                    {
                        rejet = true;
                        break;
                    }
                }
            }

            //Test d'extenion HELLOx@GMAIL.COMDFDFD
            if (!rejet)
            {
                if (!Extention(Email))
                {
                    rejet = true;
                }
            }


            //On va chercher le résultat !!
            if (!rejet)
            {
                // The verdict is not known when this method returns; it is set in
                // Resultat_Analys_Unique once BeginRun completes.
                VERIFICATION_UNIQUE = new Verification(Email, null);
                EMAIL_VERIFICATION.BeginRun(VERIFICATION_UNIQUE,  VerificationLevel.Syntax, 
                             new AsyncCallback(Resultat_Analys_Unique), VERIFICATION_UNIQUE.State); 
            }
            else
            {
                // Local rejections finish at once with a false result.
                EMAIL_VERIFY_RESULT = false;
                RESULTAT_UNIQUE_ANALYSE_FIN = true;
            }

        }
         
        /// <summary>
        ///  Verification avec la method basique (Pas asyncrone) donc pas besoin de surveiller le résultat
        /// </summary>
        /// <param name="Email">L'e-mail a trouvé</param>
        public void Verification_Simple(string Email)
        {
            // Unlike Verification_Unique, this path has no remote check and no extension test. The
            // result is true only if both heuristics pass and the engine reports Success.
            bool rejet = false;
            EMAIL_UNIQUE = Email;

            //Filtrage d'anomalie de type particule
            if (!rejet)
            {
                if (!Filtrage_Anomalie_Particule(Email))
                {
                    rejet = true;
                }
            }

            //Test la liste des mot problématique a retirer
            if (!rejet)
            {
                foreach (string smot in LISTE_EMAIL_FILTRAGE)
                {
                    if (Email.Contains(smot))
                    {
                        rejet = true;
                        break;
                    }
                }
            }

            // The engine runs even when a heuristic has already rejected the address; its status
            // can only add a rejection.
            VerificationStateBag State = this.EMAIL_VERIFICATION.Run(Email,VerificationLevel.Syntax);

            //Resultat Verificationnn
            if (State.Result.LastStatus != VerificationStatus.Success)
            {
                rejet = true;
            }
            //On regarde attentivement le résultat
            if (rejet)
            {
                EMAIL_VERIFY_RESULT = false;
            }
            else
            {
                EMAIL_VERIFY_RESULT = true;
            }
                RESULTAT_UNIQUE_ANALYSE_FIN = true;

        }

        /// <summary>
        /// Filtrage Anomalie Particule
        /// </summary>
        /// <returns>Resultat du Filtrage</returns>
        private bool Filtrage_Anomalie_Particule (string email)
        {
            // Only the text before the first '@' is examined; an address with no '@' is examined
            // whole.
            string email_split = email.Split('@')[0];
            string email_cleaned = string.Empty;

            //Trop court
            if (email_split.Replace("-", String.Empty).Replace(".", String.Empty).Replace("_", String.Empty).Length <= 2)
            {
                return false;
            }

            //Si ca commence par _ ou par . ou -
            if (email_split.Substring(0, 1) == "_" || email_split.Substring(0, 1) == "." || email_split.Substring(0, 1) == "-")
            {
                return false;
            }

            
            //Ratio lettre/nombre */
            string chiffre      = "0123456789-._" ;
            double Nbr_particule         = 0;
            
            // Digits and "-._" count as particles and are left out of email_cleaned. Example:
            // "john2024" has 8 characters and 4 particles, giving a ratio of 2, which passes;
            // "jo12345" gives 7 / 5 = 1.4 and is rejected.
            foreach (char x in email_split)
            {
                if (chiffre.Contains(x.ToString()))
                {
                    Nbr_particule ++;
                }

                if (!chiffre.Contains(x.ToString()))
                {
                    email_cleaned += x.ToString();
                }
            }

            double Ratio = 0;

            if (Nbr_particule  > 0)
            {
                Ratio = email_split.Length / Nbr_particule;

                // Any particle in a local part of 4 characters or fewer rejects it.
                if (email_split.Length <= 4 && Nbr_particule != 0)
                {
                    return false;
                }

                if (Ratio < 2)
                {
                    return false;
                }
            }
            


            //Ration voyelle/consonne
            string Voyelle     = "aeiouy";
            string Consonne    = "bcdfghjklmnpqrstvwxz";

            double voyelle = 0;
            double consonne = 0;

            double particule = 0;

            for (int i = 0; i != email_split.Length; i++)
            {
                // The letter sets are lowercase only, so uppercase letters and other symbols fall
                // into particule here.
                if (Voyelle.Contains(email_split[i].ToString()))
                {
                    voyelle++;
                }
                else if (Consonne.Contains(email_split[i].ToString()))
                {
                    consonne++;
                }
                else
                {
                    particule++;
                }
            }

            bool Anomalie = false;
            if (voyelle == email_split.Length)
            {
                Anomalie = true;
            }
            if (consonne == email_split.Length)
            {
                Anomalie = true;
            }

            // A local part needs at least one lowercase vowel and one consonant, which also
            // guarantees email_cleaned has at least two letters when the pair loop below runs.
            if (voyelle == 0 || consonne == 0)
            {
                Anomalie = true;
            }
            else
            {
                // The allowed consonant/vowel range narrows as the local part gets shorter, and
                // parts under 5 characters get no ratio test. Example: "marcelo" has 4 consonants
                // and 3 vowels, a ratio of about 1.33, which passes.
                double Ratio_Check = consonne / voyelle;

                if (email_split.Length >= 10)
                {
                    if (Ratio_Check <= 0.33 || Ratio_Check >= 5)
                    {
                        Anomalie = true; 
                    }
                }
                else if (email_split.Length >= 8)
                {
                    if (Ratio_Check <= 0.33 || Ratio_Check >= 4)
                    {
                        Anomalie = true;
                    }
                }
                else if (email_split.Length >= 6)
                {
                    if (Ratio_Check <= 0.33 || Ratio_Check >= 3.5)
                    {
                        Anomalie = true;
                    }
                }
                else if (email_split.Length >= 5)
                {
                    if (Ratio_Check <= 0.33 || Ratio_Check >= 3)
                    {
                        Anomalie = true;
                    }
                }
            }


            if (!Anomalie && particule != 0)
            {
                // Rejects when half or more of the characters are outside both letter sets.
                // Example: "ana.12" has 6 characters and 3 particles, so 6 / 3 = 2 is rejected
                // here even though it passed the earlier digit ratio test.
                if (email_split.Length / particule <= 2)
                {
                    Anomalie = true;
                }
            }

            if (Anomalie)
            {
                return false;
            }



            StringCollection NbrRepLettre = new StringCollection();
            double Number_REP = 0;

            //Lettre qui se répetent a la suite exemple TT EE TT AA
            for (int i = 0; i != email_cleaned.Length - 1; i++)
            {
                string hh = email_cleaned[i].ToString() + "-" + email_cleaned[i + 1].ToString();
        
                if (!NbrRepLettre.Contains(hh))
                {
                    NbrRepLettre.Add(hh);
                    Number_REP -= 0.2;
                }
                else
                {
                    Number_REP ++;
                }

                if (NbrRepLettre.Contains(email_cleaned[i + 1].ToString() + "-" + email_cleaned[i].ToString()) && email_split.Length <= 10)
                {
                    Number_REP++; //Normalement pas besoin mais parce qu'il y a un peu trop de spam donc on va les limités
                }
            }

            if ((Number_REP / email_cleaned.Length) >= 0.23)
            {
                return false;
            }


            //Email base de donné
            string lettres_chiffres = "aeiouybcdfghjklmnpqrstvwxz0123456789";
            string peudd_voyelle = "uykqvwxz";
            string reper_deux_fois = "0123456789aeiouybcdfghjklmnpqrstvwxz";
            bool fausse = false;

            // In local parts of 7 characters or fewer, any doubled letter or digit rejects the
            // address, for example "pedroo".
            if (email_split.Length <= 7)
            {
                foreach (char c in lettres_chiffres)
                {
                    string x = c.ToString() + c.ToString();
                    if (email_split.Contains(x))
                    {
                        fausse = true;
                        break;
                    }
                }

                if (fausse)
                {
                    return false;
                }
            }
            // Up to 12 characters, a doubled letter from this shorter set still rejects, for
            // example "maxxwell".
            if (email_split.Length <= 12)
            {
                foreach (char c in peudd_voyelle)
                {
                    string x = c.ToString() + c.ToString();
                    if (email_split.Contains(x))
                    {
                        fausse = true;
                        break;
                    }
                }

                if (fausse)
                {
                    return false;
                }
            }
            // At any length, three identical letters or digits in a row reject the address, for
            // example "aaa" or "111".
            foreach (char c in reper_deux_fois)
            {
                string x = c.ToString() + c.ToString() + c.ToString();
                if (email_split.Contains(x))
                {
                    fausse = true;
                    break;
                }
            }

            if (fausse)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Liste des mot a traiter
        /// </summary>
        private void Liste_Filtrage()
        {
            // Entries are matched as substrings anywhere in the whole address, so a trailing "@"
            // ties a word to the end of the local part, and a leading "@" ties it to the start of
            // the domain.
            LISTE_EMAIL_FILTRAGE.Add("nom@");
            LISTE_EMAIL_FILTRAGE.Add("votre@");
            LISTE_EMAIL_FILTRAGE.Add("member@");
            LISTE_EMAIL_FILTRAGE.Add("email@");
            LISTE_EMAIL_FILTRAGE.Add("@test.com");
            LISTE_EMAIL_FILTRAGE.Add("exemplo@");
            LISTE_EMAIL_FILTRAGE.Add("abuse@");
            LISTE_EMAIL_FILTRAGE.Add("something@");
            LISTE_EMAIL_FILTRAGE.Add("user.name@");
            LISTE_EMAIL_FILTRAGE.Add("user@");
            LISTE_EMAIL_FILTRAGE.Add("name@");
            LISTE_EMAIL_FILTRAGE.Add("admin@");
            LISTE_EMAIL_FILTRAGE.Add("webmaster@");
            LISTE_EMAIL_FILTRAGE.Add("abcd@");
            LISTE_EMAIL_FILTRAGE.Add("test@");
            LISTE_EMAIL_FILTRAGE.Add("lol@");
            LISTE_EMAIL_FILTRAGE.Add("postmaster@");
            LISTE_EMAIL_FILTRAGE.Add("azerty@");
            LISTE_EMAIL_FILTRAGE.Add("toto@");
            LISTE_EMAIL_FILTRAGE.Add("@bidule");
            LISTE_EMAIL_FILTRAGE.Add("@yourmail");
            LISTE_EMAIL_FILTRAGE.Add("member@");
            LISTE_EMAIL_FILTRAGE.Add("admin@");
        }

        /// <summary>
        /// Vérification que le Domaine existe bien
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        private bool Verify_Domaine (string email)
        {
            try
            {
   
                string TestUrl =  "https://www." + email.Split('@')[1]; 

                HttpWebRequest webRequest = WebRequest.Create(TestUrl) as HttpWebRequest;
                webRequest.Timeout = 1000;// timeout 1000ms
                webRequest.Method = "HEAD";

                // Sur internet
                HttpWebResponse httpResponse = webRequest.GetResponse() as HttpWebResponse;
                // get their status code before the response is closed
                HttpStatusCode statut = httpResponse.StatusCode;
                httpResponse.Close();
                return (statut == HttpStatusCode.OK);
            }
            catch
            {
                Console.WriteLine("[URL NO EXIST : "  + email + "] " );
                return false;
            }
        }
        
        /// <summary>
        /// Fonction pour voir si l'extention est correct
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        private bool Extention(string email)
        {
             // The tail runs from the last '.' to the end and includes the dot: ".com" (4) passes,
             // ".comdfdfd" and ".museum" are rejected, and an address with no '.' fails. If the
             // domain has no dot, the tail starts in the local part, so "a.b@host" gives ".b@host"
             // and is rejected.
             if (email.Contains("."))
             {
                 if (email.Substring(email.LastIndexOf('.')).Length >= 6)
                 {
                     return false;
                 }
                 else
                 {
                     return true;
                 }
             }
             else
             {
                 return false;
             }
        }
        /// <summary>
        /// Récupertation du résultat de la vérification de l'email *
        /// </summary>
        /// <param name="result"></param>
        private void Resultat_Analys_Unique (IAsyncResult result)
        {
            // Reads the shared VERIFICATION_UNIQUE field rather than the IAsyncResult, and accepts
            // Unknown as well as Success, so an inconclusive engine result counts as valid. Any
            // other status logs and sets EMAIL_VERIFY_RESULT to false.
            if (VERIFICATION_UNIQUE.State.Result.LastStatus == VerificationStatus.Success || VERIFICATION_UNIQUE.State.Result.LastStatus == VerificationStatus.Unknown)
            {
                //Création de l'email
                EMAIL_VERIFY_RESULT = true;
            }
            else
            {
                EMAIL_VERIFY_RESULT = false;
                Console.WriteLine("[ REJET : " + EMAIL_UNIQUE + "] " + VERIFICATION_UNIQUE.State.Result.LastStatus.ToString());
            }
            // Set last, so a caller that sees the flag become true reads EMAIL_VERIFY_RESULT only
            // after it has been written.
            this.RESULTAT_UNIQUE_ANALYSE_FIN = true;
        }
    }
}
