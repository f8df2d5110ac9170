/*
 * Scores how well a crawled site and its email zone match a search, and keeps side lists of domain
 * names. Test_Pertinence_Email turns location flags and an occurrence count into a pipe-separated
 * "color|label|score|flag" string. WebFilterUrl and Ajout_Url_Email_Potentiel add deduplicated
 * names to in-memory lists, and the first also appends to WebFilterFile. BlackList_URL_Occurence
 * counts how often a host was recorded in Liste_URL_BlackList, and COMPLEMENT hands out
 * non-repeating random numbers. All of them share the class's lists and
 * Program.ConfigurationRecherche, whose geographic, BigData and theme-less switches change the
 * scoring.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace mileto
{
    internal partial class MoteurRecherche
    {
        /// <summary>
        /// Returns four pipe-separated fields: a color code ("H", "M" or empty), a readable
        /// percentage label, the numeric site score and the "True"/"False" highlight flag. In
        /// geographic mode the label also carries a zone percentage. In non-geographic mode some
        /// inputs return fixed strings before any scoring.
        /// </summary>
        private string Test_Pertinence_Email(string URL, string EMAIL, string MOTEUR, string CONTENU_OCCURENCE, bool ZONE_HEADER, bool ZONE_CONTENU, bool ZONE_EMAIL, bool ZONE_URL, bool ZONE_URL_NOMDOMAINE, bool ZONE_RECHERCHE, bool ZONE_TITRE, bool SITE_HEADER, bool SITE_CONTENU, bool SITE_EMAIL, bool SITE_URL, bool SITE_URL_NOMDOMAINE, bool SITE_RECHERCHE, bool SITE_TITRE, string EMAIL_MOTEUR, string DATA_COMPLEMENTAIRE)
        {
            bool SITE_HAUT_EN_COULEUR = false;
            // CONTENU_OCCURENCE is parsed as a 16-bit integer. Non-numeric text or a value beyond
            // 32767 throws here and is not caught, while an empty string leaves the count at 0.
            int OCCURENCE = 0;
            if (CONTENU_OCCURENCE != string.Empty)
                OCCURENCE = Convert.ToInt16(CONTENU_OCCURENCE);

            // Geographic mode scores the site and the email's zone separately, and each raw sum is
            // rescaled to a percentage of a fixed base.
            if (Program.ConfigurationRecherche.RechercheGeographique == true)
            {
                int PartSite = 0;
                // SITE_IDENTITE records a match in the domain name or the email itself. PartSite
                // counts matches among title, header and content.
                bool SITE_IDENTITE = false;
                int RESULTAT_MODE_GEO_SITE = 0;


                if (SITE_URL_NOMDOMAINE == true)
                {
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 20;
                    SITE_IDENTITE = true;
                }
                if (SITE_EMAIL == true)
                {
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 15;
                    SITE_IDENTITE = true;
                }
                if (SITE_TITRE == true)
                {
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 20;
                    PartSite = PartSite + 1;
                }
                if (SITE_HEADER == true)
                {
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 20;
                    PartSite = PartSite + 1;
                }
                if (SITE_CONTENU == true)
                {
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 15;
                    PartSite = PartSite + 1;
                }
                if (SITE_RECHERCHE == true)
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 15;
                if (SITE_URL == true)
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 15;

                // Both occurrence bonuses stack: 31 occurrences add 30 points, 11 add 10, and 10
                // or fewer add nothing.
                if (OCCURENCE > 10)
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 10;
                if (OCCURENCE > 30)
                    RESULTAT_MODE_GEO_SITE = RESULTAT_MODE_GEO_SITE + 20;

                // Integer division truncates, and the flags and bonuses can sum to 150, so the
                // result can exceed 100. Example: a domain name and title match with 12
                // occurrences give 20+20+10=50, and 5000/140 = 35.
                RESULTAT_MODE_GEO_SITE = (100 * RESULTAT_MODE_GEO_SITE / 140);

                // A site is highlighted when at least two of title, header and content match, or
                // when the domain name or the email matches.
                if (PartSite >= 2 | SITE_IDENTITE == true)
                    SITE_HAUT_EN_COULEUR = true;

                // Outside BigData a non-highlighted site scores 0 whatever it collected, so it
                // gets no color unless Recherche_Sans_Theme overrides the score below.
                if (Program.ConfigurationRecherche.BigData == false & SITE_HAUT_EN_COULEUR == false)
                    RESULTAT_MODE_GEO_SITE = 0;

                //---EMAIL ZONE------
                int RESULTAT_MODE_GEO_EMAIL = 0;
                // Zone flags sum to at most 130, the divisor used below, so the zone score stays
                // within 0 to 100. Example: a title and email match give 30+20=50, and 5000/130 =
                // 38.
                if (ZONE_CONTENU == true)
                    RESULTAT_MODE_GEO_EMAIL = RESULTAT_MODE_GEO_EMAIL + 15;
                if (ZONE_TITRE == true)
                    RESULTAT_MODE_GEO_EMAIL = RESULTAT_MODE_GEO_EMAIL + 30;
                if (ZONE_RECHERCHE == true)
                    RESULTAT_MODE_GEO_EMAIL = RESULTAT_MODE_GEO_EMAIL + 15;
                if (ZONE_URL == true)
                    RESULTAT_MODE_GEO_EMAIL = RESULTAT_MODE_GEO_EMAIL + 10;
                if (ZONE_URL_NOMDOMAINE == true)
                    RESULTAT_MODE_GEO_EMAIL = RESULTAT_MODE_GEO_EMAIL + 20;
                if (ZONE_HEADER == true)
                    RESULTAT_MODE_GEO_EMAIL = RESULTAT_MODE_GEO_EMAIL + 20;
                if (ZONE_EMAIL == true)
                    RESULTAT_MODE_GEO_EMAIL = RESULTAT_MODE_GEO_EMAIL + 20;
                RESULTAT_MODE_GEO_EMAIL = (100 * RESULTAT_MODE_GEO_EMAIL / 130);

                //------------------------Definition couleur de la pertinence-------------------------

                if (Program.ConfigurationRecherche.Recherche_Sans_Theme == true)
                    RESULTAT_MODE_GEO_SITE = 30;

                // Both scores must pass a threshold: site 25 and zone 20 give "H", site 10 and
                // zone 10 give "M", and anything else gives empty. With site 35 and zone 38 the
                // result is "H|SITE:35%  - ZONE:38%|35|True". The forced site score of 30 always
                // passes the site side, leaving the zone score to decide.
                string COULEUR_HEADER = string.Empty;
                if (RESULTAT_MODE_GEO_SITE >= 25 & RESULTAT_MODE_GEO_EMAIL >= 20)
                {
                    COULEUR_HEADER = "H"; //couleur de la bande sur le côté
                }
                else if (RESULTAT_MODE_GEO_SITE >= 10 & RESULTAT_MODE_GEO_EMAIL >= 10)
                {
                    COULEUR_HEADER = "M";
                }
                else
                {
                    COULEUR_HEADER = string.Empty;
                }
                //-------------------------------------------------------------------------------------

                //Chaine : Couleur de la pertinence , Résultat Géographique du site et de la zone , numérique , site haut en couleur

                return COULEUR_HEADER + "|SITE:" + RESULTAT_MODE_GEO_SITE.ToString() + "%  - ZONE:" + RESULTAT_MODE_GEO_EMAIL.ToString() + "%|" + RESULTAT_MODE_GEO_SITE.ToString() + "|" + SITE_HAUT_EN_COULEUR;

            }
            else if (Program.ConfigurationRecherche.RechercheGeographique == false)
            {
                // A domain-name match, or an email match while EMAIL_MOTEUR is non-empty, returns
                // a fixed score of 100 with the flag set. A non-empty EMAIL_MOTEUR without an
                // email match returns 0 with no color, so only calls with an empty EMAIL_MOTEUR
                // reach the scoring below.
                if (SITE_URL_NOMDOMAINE == true)
                {
                    return "H|-|100|True";
                }
                else if (EMAIL_MOTEUR != string.Empty & SITE_EMAIL == true)
                {
                    return "H|-|100|True";
                }
                else if (EMAIL_MOTEUR != string.Empty)
                {
                    return "|-|0|False";
                }

                string COULEUR_GEO = string.Empty;
                int RESULTAT_MODE_GEO = 0;
                int PART = 0;
                bool IDENTITE = false;
                if (SITE_URL_NOMDOMAINE == true)
                {
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 20;
                    IDENTITE = true;
                }
                if (SITE_EMAIL == true)
                {
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 15;
                    IDENTITE = true;
                }
                if (SITE_TITRE == true)
                {
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 20;
                    PART = PART + 1;
                }
                if (SITE_HEADER == true)
                {
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 20;
                    PART = PART + 1;
                }
                if (SITE_CONTENU == true)
                {
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 10;
                    PART = PART + 1;
                }
                if (SITE_RECHERCHE == true)
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 15;
                if (SITE_URL == true)
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 10;
                // Fewer than 5 occurrences cost 15 points, so scores can go negative. Content
                // alone with 2 occurrences gives 10-15=-5, and -500/140 truncates toward zero to
                // -3.
                if (OCCURENCE < 5)
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO - 15;
                if (OCCURENCE > 10)
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 10;
                if (OCCURENCE > 30)
                    RESULTAT_MODE_GEO = RESULTAT_MODE_GEO + 20;

                // Example: title, header and content with 12 occurrences give 20+20+10+10=60, and
                // 6000/140 = 42.
                RESULTAT_MODE_GEO = 100 * (RESULTAT_MODE_GEO) / 140;

                // On this path all three of title, header and content must match, stricter than
                // the two needed in geographic mode.
                if (PART == 3 | IDENTITE == true)
                    SITE_HAUT_EN_COULEUR = true;
                if (Program.ConfigurationRecherche.BigData == false & SITE_HAUT_EN_COULEUR == false)
                    RESULTAT_MODE_GEO = 0;

                if (Program.ConfigurationRecherche.Recherche_Sans_Theme == true)
                    RESULTAT_MODE_GEO = 30;
                //------------------------Definition couleur de la pertinence-------------------------
                if (RESULTAT_MODE_GEO >= 17)
                {
                    // A single threshold of 17 decides. Scores of 17 and above give "H", and
                    // anything lower, including 0 and negatives, gives "M", so the 42 above yields
                    // "H|SITE:42%|42|True".
                    COULEUR_GEO = "H";
                }
                else
                {
                    COULEUR_GEO = "M";
                }
                //-------------------------------------------------------------------------------------

                if (COULEUR_GEO == string.Empty)
                {
                    try
                    {
                        var U = new Uri(URL);
                        string NE_DOMAIN = U.DnsSafeHost;
                        Liste_URL_BlackList.Add(NE_DOMAIN);
                    }
                    catch
                    {
                    }
                }
                //-------------------------------------------------------------------------------------


                return COULEUR_GEO + "|SITE:" + RESULTAT_MODE_GEO.ToString() + "%|" + RESULTAT_MODE_GEO.ToString() + "|" + SITE_HAUT_EN_COULEUR;

            }

            return string.Empty;

        }
        private void WebFilterUrl(string URL)
        {
            // Replace acts anywhere in the string, not only at its start, and runs before the
            // scheme is removed.
            URL = URL.Replace("www.", string.Empty);
            URL = URL.Replace("https://", string.Empty);
            URL = URL.Replace("http://", string.Empty);
            if (URL.Contains("/"))
            {
                URL = URL.Substring(0, URL.IndexOf("/"));
            }
            // Only the part after the last dot is dropped, so "a.b.co.uk" keeps "a.b.co", and a
            // name with no dot is kept whole.
            if (URL.Contains("."))
            {
                URL = URL.Substring(0, URL.LastIndexOf("."));
            }
            URL = URL + ";\r\n";

            // The list holds the same suffixed strings that are written, so this check compares
            // exactly what the file receives.
            if (Liste_URL_WebFilter.Contains(URL) == false)
            {
                System.IO.File.AppendAllText(WebFilterFile, URL);
                Liste_URL_WebFilter.Add(URL);
            }
        }

        /// <summary>
        /// Adds a domain to Liste_URL_Email_Potentiel only while StopTimer is false, and only if
        /// its extension from the last dot, such as ".fr", is found in PaysExtensionDomaine.
        /// Duplicates are ignored.
        /// </summary>
        private void Ajout_Url_Email_Potentiel(string NomDomaine)
        {
            try
            {
                if (StopTimer == true)
                    return;
                // A domain with no dot makes LastIndexOf return -1, so Substring throws; that
                // error, like any other here, is only written to the console.
                if (PaysExtensionDomaine.Contains(NomDomaine.Substring(NomDomaine.LastIndexOf('.'))) == false)
                    return;
                if (Liste_URL_Email_Potentiel.Contains(NomDomaine) == false)
                {
                    Liste_URL_Email_Potentiel.Add(NomDomaine);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR == true)
                        Program.FormMain.listBox_UrlPotentiel.Items.Add(NomDomaine);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERREUR] (Ajout_Email_Contact)" + ex.Message);
            }
        }
        /// <summary>
        /// Counts the entries of Liste_URL_BlackList equal to the host of url, and returns 0
        /// without parsing when Black_Liste_Gestion is false. Hosts are added once per recording,
        /// so a host recorded three times counts 3.
        /// </summary>
        private int BlackList_URL_Occurence(string url)
        {
            if (Black_Liste_Gestion == false)
                return 0;
            var U = new Uri(url);
            url = U.DnsSafeHost;

            int OCCURENCE = 0;

            foreach (string Item in Liste_URL_BlackList)
            {
                if (Item == url)
                    OCCURENCE = OCCURENCE + 1;
            }

            return OCCURENCE;

        }
        /// <summary>
        /// Returns a random number from 1 to 99 as text, never one already in COMPLEMENT_MOT_CLE,
        /// and records it there.
        /// </summary>
        private string COMPLEMENT()
        {
            // Next(1, 100) has 99 values. Clearing at 98 keeps at most 97 used before a draw, so
            // at least 2 values stay free.
            if (COMPLEMENT_MOT_CLE.Count >= 98)
                COMPLEMENT_MOT_CLE.Clear();

            bool TrouveComplement = false;
            int bouclage = 0;
            while (TrouveComplement == false)
            {

                string COMPLEMENT_MOT = ALEATOIRE.Next(1, 100).ToString();
                if (COMPLEMENT_MOT_CLE.Contains(COMPLEMENT_MOT) == false)
                {
                    COMPLEMENT_MOT_CLE.Add(COMPLEMENT_MOT);
                    return COMPLEMENT_MOT;
                }
                else
                {
                    bouclage = bouclage + 1;
                    // After 501 consecutive repeated draws it gives up and returns an empty
                    // string. With 97 values used, each draw repeats with odds 97/99.
                    if (bouclage > 500)
                    {
                        return string.Empty;
                    }
                }
            }

            return string.Empty;

        }
    }


}
