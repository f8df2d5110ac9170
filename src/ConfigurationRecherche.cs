/*
 * Holds the search settings chosen for one run and the demo result cap that depends on them. The
 * constructor marks the demo as expired once its fixed expiry day is reached, then loads two
 * embedded state lists line by line. Demonstration_Limite must be called after the search flags
 * are set, because it reads only RechercheGeographique, Recherche_Sans_Theme and
 * Recherche_Etat_Entier to choose the cap stored as text in Limitation_Emails_Demo.
 * Formate_Mot_Cle and RemoveDiacritics are independent text helpers that normalize keywords by
 * replacing punctuation and removing accents.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Globalization;

namespace mileto
{
    class ConfigurationRecherche
    {

        /// <summary>
        /// Si la configuration est valider;
        /// </summary>
        public bool bConfigurationValider;

        /// <summary>
        /// Si la recherche est géographique;
        /// </summary>
        public bool RechercheGeographique;        

        /// <summary>
        /// Pays de la recherche Géographique
        /// </summary>
        public string sPaysRecherche;

        /// <summary>
        /// Extention du pays selectionner
        /// </summary>
        public string PaysExtension;

        /// <summary>
        /// Free mail
        /// </summary>
        public bool FreeMail;

        /// <summary>
        /// Big Data
        /// </summary>
        public bool BigData;

        /// <summary>
        /// Trouver nom prenom
        /// </summary>
        public bool Personne;

        /// <summary>
        /// Chercher l'intégralité du dépot sans aucune thématique
        /// </summary>
        public bool Recherche_Sans_Theme;

         /// <summary>
         /// Thématique a rechercher
         /// </summary>
        public StringCollection sThemeRecherche = new StringCollection();

         /// <summary>
         /// Zone de recherche
         /// </summary>
        public StringCollection sZoneRechercheGeographique = new StringCollection();

        /// <summary>
        /// Zone de recherche brut 
        /// </summary>
        public StringCollection sZoneRechercheGeographique_brut = new StringCollection();

        /// <summary>
        /// Recherche depuis un département
        /// </summary>
        public StringCollection sRegionRechercheGeographique = new StringCollection();

        /// <summary>
        /// Il doit chercher l'état entier et pas juste une ville
        /// </summary>
        public bool Recherche_Etat_Entier;

        /// <summary>
        /// Le nom des états à chercher 
        /// </summary>
        public StringCollection sListe_Etat_Recherche = new StringCollection();

        /// <summary>
        /// Le nom nés états depuis le fichier /DataBase/ 
        /// </summary>
        public StringCollection sListe_Etat_Texte = new StringCollection();

        /// <summary>
        /// Etat que l'on doit cibler
        /// </summary>
        public string Etat_Cible_UF = string.Empty;

        /// <summary>
        /// Etat que l'on doit cibler
        /// </summary>
        public string Etat_Cible_TXT = string.Empty;

        //Variables Sécuritaires
        public bool sPeremption_Enabled = false;
        /// <summary>
        /// The expiry parts are parsed from string literals; if they did not form a valid calendar
        /// date, building the DateTime in the constructor would throw.
        /// </summary>
        private int sPeremption_DAY     = Convert.ToInt16("04");
        private int sPeremption_MONTH   = Convert.ToInt16("03");
        private int sPeremption_YEAR    = Convert.ToInt16("2026");

        /// <summary>
        ///El y a une limitation des résultats pour la version de demo
        /// </summary>
        public string Limitation_Emails_Demo = "17";
        #region METHODES

        /// <summary>
        /// Constructeur de la class de configuration de recherche
        /// </summary>
        public ConfigurationRecherche()
        {
            // The comparison is inclusive, and DateTime.Today has no time part, so the flag is
            // already set on the expiry day itself.
            if (new DateTime(sPeremption_YEAR,sPeremption_MONTH,sPeremption_DAY) <= DateTime.Today)
            {
                this.sPeremption_Enabled = true; 
            }
            Liste_Etat();
        }

        /// <summary>
        /// Recupération des nom etat/ ville sachants qu'il y en a pas dans la base de donnée
        /// </summary>
        private void Liste_Etat()
        {
            string line;
            // Each line of the first resource is lowercased, trimmed and given one space on each
            // side, so a line "Abc" is stored as " abc " and a substring search for it only hits
            // where the name is bounded by spaces.
            StringReader reader = new StringReader(mileto.Properties.Resources.Brazil_Etat);

            while ( (line = reader.ReadLine()) != null)
            {
                sListe_Etat_Recherche.Add(" "+ line.ToLower().Trim() +" ");
            }


             line = null;
             // Lines of the second resource are stored unchanged; the two lists are filled
             // separately, so their positions only line up if the resources do.
             reader = new StringReader(mileto.Properties.Resources.Brazil_Etat_Txt);

            while ((line = reader.ReadLine()) != null)
            {
                sListe_Etat_Texte.Add(line);
            }
        }

        /// <summary>
        /// On directionne la variable de demo en fonction de ce qu'on cherche
        /// </summary>
        public void Demonstration_Limite()
        {
            // Within each branch the paired if statements are mutually exclusive, so exactly one
            // cap is written: geographic without a theme gives 500 for a whole state and 200
            // otherwise, geographic with a theme gives 100 or 50, and non-geographic gives 1000
            // without a theme and 500 with one.
            if (this.RechercheGeographique)
            {
                if (this.Recherche_Sans_Theme)
                {
                    if (this.Recherche_Etat_Entier)
                    {
                        this.Limitation_Emails_Demo = "500";
                    }
                    if (!this.Recherche_Etat_Entier)
                    {
                        this.Limitation_Emails_Demo = "200";
                    }
                }
                else
                {
                    if (this.Recherche_Etat_Entier)
                    {
                        this.Limitation_Emails_Demo = "100";
                    }
                    if (!this.Recherche_Etat_Entier)
                    {
                        this.Limitation_Emails_Demo = "50";
                    }
                }

            }
            if (!this.RechercheGeographique)
            {
                if (this.Recherche_Sans_Theme)
                {
                    this.Limitation_Emails_Demo = "1000";
                }
                else
                {
                    this.Limitation_Emails_Demo = "500";
                }

            }
        }

        /// <summary>
        /// Fonction pour formater le mot cle de recherche ex : ('&' -> ' ') 
        /// il y a d'autre anomalie potentiellement traiter ici
        /// </summary>
        /// <param name="Chaine"></param>
        /// <returns></returns>
        public string Formate_Mot_Cle(string Chaine)
        {
            // Trimming happens before punctuation is replaced, so spaces produced by the
            // replacements stay in the result and are not collapsed.
            Chaine = Chaine.Trim();
            Chaine = Chaine.ToLower();

            //Supprimer les caractères spécifique
            Chaine = Chaine.Replace("/", " ");
            Chaine = Chaine.Replace("!", " ");
            Chaine = Chaine.Replace("#", " ");
            Chaine = Chaine.Replace("$", " ");
            Chaine = Chaine.Replace("%", " ");
            // Each listed character becomes a space, so "café&bar" turns into "café bar".
            Chaine = Chaine.Replace("&", " ");
            Chaine = Chaine.Replace("(", " ");
            Chaine = Chaine.Replace(")", " ");
            Chaine = Chaine.Replace("*", " ");
            Chaine = Chaine.Replace("+", " ");
            Chaine = Chaine.Replace(",", " ");
            Chaine = Chaine.Replace(".", " ");
            Chaine = Chaine.Replace("/", " ");
            Chaine = Chaine.Replace(":", " ");
            Chaine = Chaine.Replace(";", " ");
            Chaine = Chaine.Replace("<", " ");
            Chaine = Chaine.Replace("=", " ");
            Chaine = Chaine.Replace(">", " ");
            Chaine = Chaine.Replace("?", " ");
            Chaine = Chaine.Replace("@", " ");
            Chaine = Chaine.Replace("[", " ");
            Chaine = Chaine.Replace(@"\", " ");
            Chaine = Chaine.Replace("]", " ");
            Chaine = Chaine.Replace("^", " ");
            Chaine = Chaine.Replace("_", " ");
            Chaine = Chaine.Replace("`", " ");
            Chaine = Chaine.Replace("{", " ");
            Chaine = Chaine.Replace("|", " ");
            Chaine = Chaine.Replace("}", " ");
            Chaine = Chaine.Replace("~", " ");

            // FormD splits accented letters into a base letter plus combining marks; dropping
            // NonSpacingMark characters and recomposing with FormC keeps only the base letters, so
            // "são" becomes "sao".
            string chaineFormdD = Chaine.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();


            for (int i = 0; i < chaineFormdD.Length; i++)
            {
                UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(chaineFormdD[i]);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(chaineFormdD[i]);
                }
            }
            Chaine = (sb.ToString().Normalize(NormalizationForm.FormC));

            // Results of two characters or fewer, spaces included, come back empty. Example: "a&"
            // becomes "a " (length 2) and returns empty, while "café" becomes "cafe" and is kept.
            if (Chaine.Length > 2)
            {
                return Chaine;
            }
            return String.Empty;
        }

        /// <summary>
        /// Retirer les accent
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public string RemoveDiacritics(string inputString)
        {
            // Compares each character's numeric code against fixed lists; a match is replaced by
            // the plain letter of its branch and anything else is copied, so the output has the
            // same length as the input. Unlike Formate_Mot_Cle, it does not lowercase or touch
            // punctuation.
            StringBuilder sb = new StringBuilder();
            foreach (char c in inputString)
            {
                if (c == 228 || c == 225 || c == 224 || c == 226 || c == 227 || c == 229)
                    sb.Append('a');
                else if (c == 233 || c == 232 || c == 234 || c == 235)
                    sb.Append('e');
                else if (c == 236 || c == 237 || c == 239 || c == 238)
                    sb.Append('i');
                else if (c == 242 || c == 243 || c == 244 || c == 246 || c == 245)
                    sb.Append('o');
                else if (c == 249 || c == 250 || c == 252 || c == 251)
                    sb.Append('u');
                else if (c == 255 || c == 253)
                    sb.Append('y');
                else if (c == 231)
                    sb.Append('c');
                else if (c == 241)
                    sb.Append('n');
                else
                    sb.Append(c);

            }

            return sb.ToString();
        }

        #endregion
    }
}
