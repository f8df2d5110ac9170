/*
 * Turns the HTML of one Bing or Yahoo result page into candidate site URLs and decides, for each
 * new one, whether it is relevant enough to keep. Both methods follow the same path. They
 * normalize the page, run EXPRESSION_REGULIERE_URL over it, and filter and dedupe the matches into
 * a per-page collection. Then they cut the snippet that follows each URL in the page, strip its
 * tags and accents, and mark it M for a keyword hit and Z for a region hit. Admitted URLs go to
 * Ajoute_URL_Bing or Ajoute_URL_Yahoo, and rejected ones have their host added to
 * Liste_URL_BlackList. Liste_URL_Recherche_TOUTES is shared by both methods, so a URL seen on
 * either engine is judged only once, while per-engine counters rise on barren pages and reset on
 * productive ones until thresholds mark the engine as failing or stop it.
 */
#pragma warning disable CS0168 // La variable est déclarée, mais ne'st jamais utilisée
using System;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;


namespace mileto
{
    partial class MoteurRecherche
    {
        /// <summary>
        /// Handles one Bing page. Any exception inside the body is caught at the end and only
        /// logged, so the rest of that page is skipped and every counter keeps the value it had
        /// when the exception was thrown.
        /// </summary>
        private void Capture_URL_Bing(string Contenu)
        {
            try
            {

                // Bold tags are removed first so that highlighted query words inside an address or
                // snippet do not break the regex matches or the later Contains lookups. Both
                // letter cases are listed because Replace is case-sensitive.
                Contenu = Contenu.Replace("<strong>", string.Empty);
                Contenu = Contenu.Replace("</strong>", string.Empty);
                Contenu = Contenu.Replace("<STRONG>", string.Empty);
                Contenu = Contenu.Replace("</STRONG>", string.Empty);
                Contenu = Contenu.Replace("http://", "https://");

// /DEBUG#
                if (Program.DEBUG_TRACE_FILE)
                {
                    // With file tracing on, the normalized page is written to a file named with
                    // DEBUG_BING_URL_ANALYSE, and every later trace file uses the same number, so
                    // all stages of one page can be read together.
                    File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url.html", Contenu);
                }

                // Counts matches that pass the shape and exclusion test even when they are then
                // dropped as duplicates. This lets a page with no usable links be told apart from
                // a page whose links were all already known.
                int compte = 0;

                // IgnoreCase lets the shared pattern match addresses in any letter case. The same
                // pattern is used by the Yahoo method.
                Regex regex = new Regex(EXPRESSION_REGULIERE_URL, RegexOptions.IgnoreCase);
                Match MATCH = regex.Match(Contenu);
                // Per-page list of kept URLs, rebuilt on every call. BING_URL, by contrast, keeps
                // its contents across calls.
                StringCollection StringCollection_URL = new StringCollection();

                while (MATCH.Success)
                {
                    // DoEvents keeps the form responsive while a large page is scanned, but it
                    // also lets other UI events run in the middle of this method.
                    Application.DoEvents();
                    string strUrl = MATCH.ToString();
                    // The next match is fetched before strUrl is altered, so the trimming below
                    // has no effect on the scan position.
                    MATCH = MATCH.NextMatch();
// /DEBUG#
                    if (Program.DEBUG_TRACE_FILE)
                    {
                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_[1]_IDENTIFIER.txt", strUrl + "\r\n");
                    }

                    strUrl = strUrl.TrimEnd(new Char[] { '.' });

                    // MISE En FORME URL //
                    if ((strUrl.Substring((strUrl.Length - 1)) != "-")
                            && (strUrl.Length <= 500)
                            && (strUrl.Length >= 12)
                            && (!strUrl.Substring(strUrl.LastIndexOf('.')).Contains(".js"))
                            && (!strUrl.Contains("..."))
                            && (!strUrl.Contains("cylevex"))
                            && (!strUrl.Contains("alsafen"))
                            && (!strUrl.Contains("linkedin"))
                            && (!strUrl.Contains("dalrefen"))
                            && (!strUrl.Contains("fenlemex"))
                            && (!strUrl.Contains("pinterest"))
                            && (!strUrl.Contains("instagram"))
                            && (!strUrl.Contains("118000"))
                            && (!strUrl.Contains("pointdecontact"))
                            && (!strUrl.Contains("indeed"))
                            && (!strUrl.Contains("aladom"))
                            && (!strUrl.Contains(".w3."))
                            && (!strUrl.Contains("tripadvisor"))
                            && (!strUrl.Contains("live.com"))
                            && (!strUrl.Contains("facebook"))
                            && (!strUrl.Contains("viadeo"))
                            && (!strUrl.Contains("ebay"))
                            && (!strUrl.Contains("mappy"))
                            && (!strUrl.Contains("wikipedia"))
                            && (!strUrl.Contains("pagesjaunes"))
                            && (!strUrl.Contains("microsoft"))
                            && (!strUrl.Contains("google"))
                            && (!strUrl.Contains("bing"))
                            && (!strUrl.Contains("yahoo"))
                            && (!strUrl.Contains("msn"))
                            && (!strUrl.Contains(".ico"))
                            && (!strUrl.Contains("ciao"))
                            && (!strUrl.Contains("q=cache:"))
                            && (!strUrl.Contains("youtube"))
                            && (!strUrl.Contains("dailymotion"))
                            && (!strUrl.Contains("yimg"))
                            && (!strUrl.Contains(".pdf"))
                            && (!strUrl.Contains("\\/\\/"))
                            && (!strUrl.Contains("%2B"))
                            && (strUrl.Contains("https")))
                    {
                        // Reached only by a match that passed the shape and exclusion test,
                        // whether or not it is kept below.
                        compte += 1;
                        // ACCEPTATION URL //
                        if ((!StringCollection_URL.Contains(strUrl))
                                && ((BlackList_URL_Occurence(strUrl) <= 3))
                                && (!BING_URL.Contains(strUrl))
                                && (!StringCollection_URL.Contains(strUrl))
                                && (!StringCollection_URL.Contains(strUrl + "/")))
                        {
                            // A URL is kept if it is absent from this page's list (with and
                            // without a trailing slash) and from BING_URL, and if
                            // BlackList_URL_Occurence returns 3 or less for it. BING_URL then
                            // remembers it across pages, so the same link is not collected twice.
                            BING_URL.Add(strUrl);

                            // This per-page list is what the scoring loop below walks.
                            StringCollection_URL.Add(strUrl);
// /DEBUG#
                            if (Program.DEBUG_TRACE_FILE)
                            {
                                File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_[2]_CONCERVER.txt", strUrl + "\r\n");
                            }
                        }
                    }
                } // fin balayage MATCH

                // Under these debug switches the page's URLs are discarded, so the empty-page
                // handling below can be exercised on demand.
                if ((Program.DEBUG_GESTION_MOTEUR_SAUF_YAHOO) && (Program.DEBUG_GESTION_MOTEUR_SAUF_YAHOO_PANNE_URL) && (DEBUG_AUCUNE_URL_ALEATOIRE))
                {
                    StringCollection_URL.Clear();
                }


                // An empty list means this page added nothing new for Bing, either because nothing
                // matched or because everything was a duplicate or blacklisted.
                if (StringCollection_URL.Count == 0)
                {
                    // PANNE_BING_DETECTION counts consecutive empty pages. The else branch resets
                    // it as soon as a page yields a URL.
                    PANNE_BING_DETECTION++;
// /DEBUG
                    if (Program.DEBUG_GESTION_MOTEUR_SAUF_YAHOO)
                    {
                        Console.WriteLine("[ **** AUCUNE URL BING **** ] DEMANDE MOT CLE SUIVANT | URL -> " + DEBUG_BING_URL_ANALYSE.ToString() + "_url.html");
                    }
                    // Only a page where not a single match passed the shape test can trip the
                    // switches below. A page whose links were all duplicates still raises the
                    // counter, but it cannot trip them itself.
                    if (compte == 0)
                    {
                        // First stage: after twice PROFONDEUR_RECHERCHE_BING_ECHEC_MAX empty
                        // pages, PANNE_BING is raised and the counter restarts from zero. For
                        // example, with a maximum of 3, the sixth consecutive empty page raises
                        // it.
                        if ((PANNE_BING_DETECTION >= (PROFONDEUR_RECHERCHE_BING_ECHEC_MAX * 2)) && !PANNE_BING)
                        {
                            PANNE_BING_DETECTION = 0;
                            PANNE_BING = true;
                            Console.WriteLine("# PANNE BING # - Relance alternative");
                        }

                        // Second stage: once PANNE_BING is set, the counter has to climb again
                        // from zero. When it reaches ten on a page with no match at all, BING_HS
                        // marks Bing as out of service.
                        if ((PANNE_BING) && (PANNE_BING_DETECTION >= 10))
                        {
                            BING_HS = true;
                        }
                    }
                }
                else
                {
                    // One productive page clears the streak. PANNE_BING itself is left as it is.
                    PANNE_BING_DETECTION = 0;
                }
// /DEBUG#
                if (Program.DEBUG_TRACE_FILE)
                {
                    foreach (string itemURL in StringCollection_URL)
                    {
                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_[3]_TRAITEMENT.txt", itemURL + "\r\n");
                    } // fin liste URL    
                }
                // URL_ANALYSE numbers only the URLs that are actually scored, giving each per-URL
                // trace file its own suffix. URL_ACEPTE counts admissions and drives the failure
                // counter at the end.
                int URL_ANALYSE = 0;
                int URL_ACEPTE = 0;
                foreach (string itemURL in StringCollection_URL)
                {
                    // Liste_URL_Recherche_TOUTES is shared with the Yahoo method and receives
                    // every scored URL, admitted or not, so each address is judged once across
                    // engines. The trailing-slash form is checked too.
                    if ((!Liste_URL_Recherche_TOUTES.Contains(itemURL))
                        && (!Liste_URL_Recherche_TOUTES.Contains(itemURL + "/")))
                    {
                        URL_ANALYSE += 1;
// /DEBUG#
                        if (Program.DEBUG_TRACE_FILE)
                        {
                            File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_[4]_ANALYSE.txt", itemURL + "\r\n");
                        }
                        // code_validation collects at most one M and one Z, so it ends as empty,
                        // M, Z or MZ.
                        string code_validation = string.Empty;
                        int index_url_en_cours = 0;

                        /// RACOURCI //
                        if (Contenu.Contains(itemURL))
                        {
                            // The snippet starts at the URL's first occurrence in the page and is
                            // cut at the first upper-case </LI> after it. If the page does not
                            // contain the URL text, no snippet is scored.
                            index_url_en_cours = Contenu.IndexOf(itemURL);
                            string extrait_meta = Contenu.Substring(index_url_en_cours);
                            // Split with a separator that never occurs returns the whole remaining
                            // text as element zero, so the extract then runs to the end of the
                            // page.
                            extrait_meta = extrait_meta.Split(new String[] { "</LI>" }, StringSplitOptions.None)[0];

                            // An extract of over 2000 characters is cut again at the lower-case
                            // </li>, which covers pages that use lower-case list tags.
                            if (extrait_meta.Length > 2000)
                            {
                                extrait_meta = extrait_meta.Split(new String[] { "</li>" }, StringSplitOptions.None)[0];
                            }
// /DEBUG#
                            if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                            {
                                File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_Extrait_brut" + URL_ANALYSE.ToString() + ".txt", extrait_meta + "\r\n");
                            }
                            // An extract of 2000 characters or more is not scored at all and
                            // leaves code_validation empty. Such a URL is admitted only through
                            // Liste_MotCle_Abrege or a disabled FILTRE_MOTEUR.
                            if (extrait_meta.Length < 2000)
                            {
                                // purge des code HTML
                                extrait_meta = Regex.Replace(extrait_meta, @"<[^>]*>", String.Empty);

                                // INJECTION HTML CHARS
                                extrait_meta = extrait_meta.Replace("&#224;", "a");
                                // After tags are stripped, numeric character references for
                                // accented letters are folded to plain letters, so &#233; becomes
                                // e. Matching below is plain substring search, so keyword and
                                // region entries must be unaccented and lower case to match.
                                extrait_meta = extrait_meta.Replace("&#225;", "a");
                                extrait_meta = extrait_meta.Replace("&#226;", "a");
                                extrait_meta = extrait_meta.Replace("&#227;", "a");
                                extrait_meta = extrait_meta.Replace("&#231;", "c");
                                extrait_meta = extrait_meta.Replace("&#232;", "e");
                                extrait_meta = extrait_meta.Replace("&#233;", "e");
                                extrait_meta = extrait_meta.Replace("&#234;", "e");
                                extrait_meta = extrait_meta.Replace("&#235;", "e");
                                extrait_meta = extrait_meta.Replace("&#236;", "i");
                                extrait_meta = extrait_meta.Replace("&#237;", "i");
                                extrait_meta = extrait_meta.Replace("&#238;", "i");
                                extrait_meta = extrait_meta.Replace("&#239;", "i");
                                extrait_meta = extrait_meta.Replace("&#241;", "n");
                                extrait_meta = extrait_meta.Replace("&#242;", "o");
                                extrait_meta = extrait_meta.Replace("&#243;", "o");
                                extrait_meta = extrait_meta.Replace("&#244;", "o");
                                extrait_meta = extrait_meta.Replace("&#245;", "o");
                                extrait_meta = extrait_meta.Replace("&#246;", "o");
                                extrait_meta = extrait_meta.Replace("&#361;", "u");
                                // Prime, double prime and right single quote references become the
                                // characters themselves rather than letters.
                                extrait_meta = extrait_meta.Replace("&#8242;", "′");
                                extrait_meta = extrait_meta.Replace("&#8243;", "″");
                                extrait_meta = extrait_meta.Replace("&#8217;", "’");
                                extrait_meta = extrait_meta.Replace("&#972;", "o");
                                extrait_meta = extrait_meta.Replace("&#973;", "u");
                                // The address text without its scheme is removed from the snippet,
                                // so a keyword or town name inside the address is not counted as a
                                // snippet hit. Hits in the address are handled separately through
                                // Liste_MotCle_Abrege.
                                extrait_meta = extrait_meta.Replace(itemURL.Replace("https://", string.Empty), string.Empty);
                                // Lower-casing after the entity folding makes the Contains checks
                                // below case-insensitive on the snippet side only. List entries
                                // are compared exactly as stored.
                                extrait_meta = extrait_meta.ToLower();
// /DEBUG#
                                if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                                {
                                    File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_Extrait_" + URL_ANALYSE.ToString() + ".txt", extrait_meta + "\r\n");
                                }
                                // MOTS CLES
                                foreach (string item in Liste_MotCle_Raccourci)
                                {
                                    // One keyword hit is enough: the loop stops at the first match
                                    // and adds a single M.
                                    if (extrait_meta.Contains(item))
                                    {
                                        code_validation += "M";
                                        break;
                                    }
                                }
// /DEBUG#
                                if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                                {
                                    // Liste_MotCle_Etendu is only written to a trace file here and
                                    // plays no part in scoring.
                                    foreach (string item in Liste_MotCle_Etendu)
                                    {
                                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_mot_cle_etendu_" + URL_ANALYSE.ToString() + ".txt", item + "\r\n");
                                    }
                                }
                                // ZONES
                                foreach (string item in Liste_ZoneGeographique)
                                {
                                    // Regions work the same way: the first entry of
                                    // Liste_ZoneGeographique found in the snippet adds one Z. For
                                    // example, the snippet 'plombier a lyon', with plombier as a
                                    // keyword and lyon as a region, gives MZ.
                                    if (extrait_meta.Contains(item))
                                    {
                                        code_validation += "Z";
                                        break;
                                    }
                                }
                            } // fin traitement meta URL > 2000 caractères

// /DEBUG#
                            if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                            {
                                File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_Moteur_pertinence_" + URL_ANALYSE.ToString() + ".txt", code_validation + "\r\n");
                            }

                        } // fin traitement meta URL

                        // FORCE l'acceptation de l'URL (recherche toutes les url predefini abrege)
                        string URL_RACOURCI = itemURL.ToLower();
                        // The lower-cased address is checked against Liste_MotCle_Abrege. A hit
                        // forces admission even when the snippet scored nothing, was too long, or
                        // was not found.
                        bool validation = false;
                        // The first matching abbreviated keyword is enough, so the loop breaks on
                        // it.
                        foreach (string MotCle in Liste_MotCle_Abrege)
                        {
                            if (URL_RACOURCI.Contains(MotCle))
                            {
                                validation = true;
                                break;
                            }
                        }
// /DEBUG#
                        if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            foreach (string MotCle in Liste_MotCle_Abrege)
                            {
                                File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_Liste_MotCle_Abrege_" + URL_ANALYSE.ToString() + ".txt", MotCle + "\r\n");
                            }
                        }
// /DEBUG#
                        if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_URL_MotCle_" + URL_ANALYSE.ToString() + ".txt", validation.ToString() + "\r\n");
                        }
                        // ADMISSION URL
                        if ((code_validation.Length > 0) | (validation) | (!FILTRE_MOTEUR))
                        {
                            // A URL is admitted if its snippet scored M or Z, its address holds an
                            // abbreviated keyword, or FILTRE_MOTEUR is off. The single | evaluates
                            // all three operands, which has no side effect here. Recording the URL
                            // in the shared seen list comes first.
                            Liste_URL_Recherche_TOUTES.Add(itemURL);
                            // Ajoute_URL_Bing receives the relevance code along with the URL, so
                            // an address admitted only through Liste_MotCle_Abrege or a disabled
                            // filter arrives with an empty code.
                            Ajoute_URL_Bing(itemURL, code_validation);
                            URL_ACEPTE += 1;
// /DEBUG#
                            if (Program.DEBUG_TRACE_FILE)
                            {
                                File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_" + DEBUG_BING_URL_ANALYSE.ToString() + "_url_[5]_ADMISE.txt", itemURL + "\r\n");
                            }
                        }
                        else
                        {
                            // REJET URL
                            if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                            {
                                // Rejections are printed only when engine information display is
                                // on.
                                Console.WriteLine("[INFO: REJET URL BING (aucune pertinence dans le moteur) ] " + itemURL);
                            }
                            // A rejected URL is still recorded as seen, so it is not scored again
                            // on later pages of either engine.
                            Liste_URL_Recherche_TOUTES.Add(itemURL);
                            // ↑↓ BANNISSEMENT URL (aucune pertinence)
                            try
                            {
                                // The host of a rejected URL, taken from DnsSafeHost, is added to
                                // Liste_URL_BlackList. If Uri cannot parse the string, the
                                // exception is swallowed and that URL adds nothing to the
                                // blacklist.
                                Uri myUri = new Uri(itemURL);
                                Liste_URL_BlackList.Add(myUri.DnsSafeHost);
                            }
                            catch { }
                        }
                    }  // fin liste traitement
                } // fin liste USL

                //- code erreur
                if (URL_ACEPTE == 0)
                {
                    // PROFONDEUR_RECHERCHE_BING_ECHEC counts consecutive pages that admitted
                    // nothing, including pages whose URLs were all known or all rejected. Any page
                    // that admits one resets it.
                    PROFONDEUR_RECHERCHE_BING_ECHEC++;

// /DEBUG
                    if (Program.DEBUG_GESTION_MOTEUR_SAUF_YAHOO)
                    {
                        // BING_PROFONDEUR_ANALYSE_INDEX selects the query in progress from
                        // Liste_Bing_Requette_Moteur, so the log names the request whose page
                        // yielded nothing.
                        Console.WriteLine("# [BING PLUS AUCUNE URL] # | " + Liste_Bing_Requette_Moteur[BING_PROFONDEUR_ANALYSE_INDEX] + " | Index : " + BING_PROFONDEUR_ANALYSE_INDEX.ToString());
                    }

// /DEBUG
                    if (Program.DEBUG_TRACE_FILE)
                    {
                        // The direct log file grows across pages and records the query text
                        // together with PROFONDEUR_RECHERCHE_BING.
                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"bing_direct_log.txt", "[AUCUNE URL] Requete en traitement -> " + Liste_Bing_Requette_Moteur[BING_PROFONDEUR_ANALYSE_INDEX] + "  | PROFONDEUR ->" + PROFONDEUR_RECHERCHE_BING.ToString() + "\r\n");
                    }
                }
                else
                {
                    PROFONDEUR_RECHERCHE_BING_ECHEC = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console. Any flag already changed before the
                // failure stays changed.
                Console.WriteLine("[ERREUR : Capture_URL_Bing(string Contenu)] - " + ex.Message);
            }
        }

         

        /// <summary>
        /// Same pipeline for Yahoo, but this method also drives the Yahoo timer and busy flag.
        /// Every ordinary path ends by clearing Yahoo_Buzy, and Yahoo_Detection_Actif decides when
        /// Yahoo is shut down.
        /// </summary>
        private void Capture_URL_Yahoo(string Contenu)
        {
            try
            {

                // Only lower-case strong tags are removed on this path.
                Contenu = Contenu.Replace("<strong>", string.Empty);
                Contenu = Contenu.Replace("</strong>", string.Empty);
                // Same scheme rewrite as for Bing, so duplicates compare on https only.
                Contenu = Contenu.Replace("http://", "https://");

// /DEBUG#
                if (Program.DEBUG_TRACE_FILE)
                {
                    File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"Yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url.html", Contenu);
                }
                StringCollection StringCollection_URL = new StringCollection();

                Regex regex = new Regex(EXPRESSION_REGULIERE_URL, RegexOptions.IgnoreCase);
                Match MATCH = regex.Match(Contenu);
                while (MATCH.Success)
                {
                    Application.DoEvents();
                    string strUrl = MATCH.ToString();
                    MATCH = MATCH.NextMatch();

// /DEBUG#
                    if (Program.DEBUG_TRACE_FILE)
                    {
                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_[1]_IDENTIFIER.txt", strUrl + "\r\n");
                    }

                    strUrl = strUrl.Split('*')[0];
                    if (!strUrl.Contains("..."))
                    {
                        // The shape test after trimming matches Bing's, with verizonmedia added
                        // and a check that the URL is not already on this page's list.
                        strUrl = strUrl.TrimEnd(new Char[] { '.' });
                        // MISE EN FORME URL //
                        if ((strUrl.Substring((strUrl.Length - 1)) != "-")
                        && (strUrl.Length <= 500)
                        && (strUrl.Length >= 12)
                        && (!strUrl.Contains("linkedin"))
                        && (!strUrl.Contains("cylevex"))
                        && (!strUrl.Contains("alsafen"))
                        && (!strUrl.Contains("dalrefen"))
                        && (!strUrl.Contains("fenlemex"))
                        && (!strUrl.Substring(strUrl.LastIndexOf('.')).Contains(".js"))
                        && (!strUrl.Contains("pinterest"))
                        && (!strUrl.Contains("verizonmedia"))
                        && (!strUrl.Contains("instagram"))
                        && (!strUrl.Contains("118000"))
                        && (!strUrl.Contains("indeed"))
                        && (!strUrl.Contains("aladom"))
                        && (!strUrl.Contains("pointdecontact"))
                        && (!strUrl.Contains(".w3."))
                        && (!strUrl.Contains("tripadvisor"))
                        && (!strUrl.Contains("live.com"))
                        && (!strUrl.Contains("facebook"))
                        && (!strUrl.Contains("viadeo"))
                        && (!strUrl.Contains("ebay"))
                        && (!strUrl.Contains("mappy"))
                        && (!strUrl.Contains("wikipedia"))
                        && (!strUrl.Contains("pagesjaunes"))
                        && (!strUrl.Contains("microsoft"))
                        && (!strUrl.Contains("google"))
                        && (!strUrl.Contains("bing"))
                        && (!strUrl.Contains("yahoo"))
                        && (!strUrl.Contains("msn"))
                        && (!strUrl.Contains(".ico"))
                        && (!strUrl.Contains("ciao"))
                        && (!strUrl.Contains("q=cache:"))
                        && (!strUrl.Contains("youtube"))
                        && (!strUrl.Contains("dailymotion"))
                        && (!strUrl.Contains("yimg"))
                        && (!strUrl.Contains(".pdf"))
                        && (!strUrl.Contains("\\/\\/"))
                        && (!strUrl.Contains("%2B"))                        
                        && (strUrl.Contains("https"))
                        && (!StringCollection_URL.Contains(strUrl)))
                        {
                            // A URL for which BlackList_URL_Occurence returns more than 3 is not
                            // kept. When engine information display is on, it is listed in
                            // listBox_UrlBlackList.
                            if (BlackList_URL_Occurence(strUrl) > 3)
                            {
                                if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                                {
                                    Program.FormMain.listBox_UrlBlackList.Items.Add(strUrl);
                                }
                            }
                            else
                            {
                                // ACCEPTATION URL //
                                if ((!YAHOO_URL.Contains(strUrl))
                                   && (!StringCollection_URL.Contains(strUrl))
                                   && (!StringCollection_URL.Contains(strUrl + "/")))
                                {
                                    // Kept only if absent from YAHOO_URL and from this page's
                                    // list, with or without a trailing slash. YAHOO_URL keeps its
                                    // contents across pages.
                                    YAHOO_URL.Add(strUrl);

                                    StringCollection_URL.Add(strUrl);                                
// /DEBUG#
                                    if (Program.DEBUG_TRACE_FILE)
                                    {
                                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_[2]_CONCERVER.txt", strUrl + "\r\n");
                                    }
                                }
                            }
                        }
                    }
                } // fin balayage MATCH

                // Under these debug switches the page's URLs are dropped to exercise the
                // empty-page path below.
                if ((Program.DEBUG_GESTION_MOTEUR_SAUF_YAHOO) && (Program.DEBUG_GESTION_MOTEUR_SAUF_YAHOO_PANNE_URL) && (DEBUG_AUCUNE_URL_ALEATOIRE))
                {
                    StringCollection_URL.Clear();
                }

                //- code erreur
                if (StringCollection_URL.Count == 0)
                {
                    // An empty page raises both the depth failure counter and
                    // Yahoo_Detection_Actif, the inactivity counter tested here and at the end of
                    // the method.
                    PROFONDEUR_RECHERCHE_YAHOO_ECHEC++;
                    Yahoo_Detection_Actif++;
                                     
                    if (Program.DEBUG_YAHOO_GESTION_BOT)
                    {
                        Console.WriteLine("[ **** AUCUNE URL YAHOO **** ] DEMANDE MOT CLE SUIVANT ");                        
                    }

// /DEBUG
                    if (Program.DEBUG_TRACE_FILE)
                    {
                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_direct_log.txt", "[AUCUNE URL] | Page : " + DEBUG_YAHOO_URL_ANALYSE.ToString() + ".html" + "\r\n");
                    }
                                        
                    // More than three times PROFONDEUR_RECHERCHE_YAHOO_ECHEC_MAX consecutive
                    // failures shut Yahoo down: the timer is disabled, YAHOO_HS is set and
                    // searching stops. For example, with a maximum of 2, the seventh failure does
                    // it.
                    if (Yahoo_Detection_Actif > (PROFONDEUR_RECHERCHE_YAHOO_ECHEC_MAX * 3))
                    {
                        Console.WriteLine("[ERREUR] YAHOO INACTIF ");
                        // Disabling the timer comes before the flags change, and Yahoo_Buzy is
                        // released since no page is being handled any more.
                        TimerRechercheMoteur_YAHOO.Enabled = false;
                        YAHOO_HS = true;
                        YAHOO_RECHERCHE = false;
                        Yahoo_Buzy = false;
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Program.FormMain.listBox_Yahoo_Requette_Moteur.Items.Clear();
                            Program.FormMain.panelYahoo.BackColor = Color.Red;
                        }
                        // Both branches return here, so scoring is skipped and the inactivity
                        // check after the try block is not reached on an empty page.
                        return;
                    }
                    else
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Program.FormMain.panelYahoo.BackColor = Color.Green;
                        }
                        // Below the threshold, clearing Yahoo_Buzy releases the engine for the
                        // next query.
                        Yahoo_Buzy = false;
                        return;
                    }
                }
                else
                {
                    // A page that yields URLs resets the inactivity counter; the depth failure
                    // counter waits for the admissions below.
                    Yahoo_Detection_Actif = 0;

// /DEBUG#
                    if (Program.DEBUG_TRACE_FILE)
                    {
                        foreach (string itemURL in StringCollection_URL)
                        {
                            File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_[3]_TRAITEMENT.txt", itemURL + "\r\n");
                        } // fin liste URL    
                    }

                    // URL_ANALYSE numbers scored URLs for the trace files, and URL_ACEPTE counts
                    // admissions.
                    int URL_ANALYSE = 0, URL_ACEPTE = 0;
                    foreach (string itemURL in StringCollection_URL)
                    {
                        // Checked against the list shared with Bing, so an address already judged
                        // on either engine is skipped here.
                        if ((!Liste_URL_Recherche_TOUTES.Contains(itemURL)) && (!Liste_URL_Recherche_TOUTES.Contains(itemURL + "/")))
                        {
// /DEBUG#
                            if (Program.DEBUG_TRACE_FILE)
                            {
                                File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_[4]_ANALYSE.txt", itemURL + "\r\n");
                            }

                            URL_ANALYSE += 1;
                            string code_validation = string.Empty;
                            int index_url_en_cours = 0;

                            if (Contenu.Contains(itemURL))
                            {
                                index_url_en_cours = Contenu.IndexOf(itemURL);
                                string extrait_meta = Contenu.Substring(index_url_en_cours);
                                // Yahoo snippets are cut only at the lower-case </li>. If that tag
                                // is absent, the extract runs to the end of the page and the
                                // length test below rejects it.
                                extrait_meta = extrait_meta.Split(new String[] { "</li>" }, StringSplitOptions.None)[0];
// /DEBUG#
                                if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                                {
                                    File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_Extrait_brut" + URL_ANALYSE.ToString() + ".txt", extrait_meta + "\r\n");
                                }
                                // An extract of 2000 characters or more gets no M or Z and can be
                                // admitted only through the address keywords or a disabled filter.
                                if (extrait_meta.Length < 2000)
                                {
                                    // purge des code HTML
                                    extrait_meta = Regex.Replace(extrait_meta, @"<[^>]*>", String.Empty);

                                    // INJECTION HTML CHARS
                                    extrait_meta = extrait_meta.Replace("&#224;", "a");
                                    // Same folding of accented-letter references as on the Bing
                                    // path, so list entries must be unaccented and lower case to
                                    // match.
                                    extrait_meta = extrait_meta.Replace("&#225;", "a");
                                    extrait_meta = extrait_meta.Replace("&#226;", "a");
                                    extrait_meta = extrait_meta.Replace("&#227;", "a");
                                    extrait_meta = extrait_meta.Replace("&#231;", "c");
                                    extrait_meta = extrait_meta.Replace("&#232;", "e");
                                    extrait_meta = extrait_meta.Replace("&#233;", "e");
                                    extrait_meta = extrait_meta.Replace("&#234;", "e");
                                    extrait_meta = extrait_meta.Replace("&#235;", "e");
                                    extrait_meta = extrait_meta.Replace("&#236;", "i");
                                    extrait_meta = extrait_meta.Replace("&#237;", "i");
                                    extrait_meta = extrait_meta.Replace("&#238;", "i");
                                    extrait_meta = extrait_meta.Replace("&#239;", "i");
                                    extrait_meta = extrait_meta.Replace("&#241;", "n");
                                    extrait_meta = extrait_meta.Replace("&#242;", "o");
                                    extrait_meta = extrait_meta.Replace("&#243;", "o");
                                    extrait_meta = extrait_meta.Replace("&#244;", "o");
                                    extrait_meta = extrait_meta.Replace("&#245;", "o");
                                    extrait_meta = extrait_meta.Replace("&#246;", "o");
                                    extrait_meta = extrait_meta.Replace("&#361;", "u");
                                    extrait_meta = extrait_meta.Replace("&#8242;", "′");
                                    extrait_meta = extrait_meta.Replace("&#8243;", "″");
                                    extrait_meta = extrait_meta.Replace("&#8217;", "’");
                                    extrait_meta = extrait_meta.Replace("&#972;", "o");
                                    extrait_meta = extrait_meta.Replace("&#973;", "u");

                                    // The address without its scheme is removed so that words
                                    // inside it do not score as snippet hits.
                                    extrait_meta = extrait_meta.Replace(itemURL.Replace("https://", string.Empty), string.Empty);
                                    extrait_meta = extrait_meta.ToLower();
// /DEBUG#
                                    if (Program.DEBUG_TRACE_FILE && Program.DEBUG_AFFICHE_INFO_MOTEUR)
                                    {
                                        File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_Extrait_" + URL_ANALYSE.ToString() + ".txt", extrait_meta + "\r\n");
                                    }

                                    // MOTS CLES
                                    foreach (string item in Liste_MotCle_Raccourci)
                                    {
                                        // The first keyword found adds a single M.
                                        if (extrait_meta.Contains(item))
                                        {
                                            code_validation += "M";
                                            break;
                                        }
                                    }
                                    //// ZONES
                                    foreach (string item in Liste_ZoneGeographique)
                                    {
                                        // The first region found adds a single Z. For example, a
                                        // snippet holding both a keyword and a region gives MZ.
                                        if (extrait_meta.Contains(item))
                                        {
                                            code_validation += "Z";
                                            break;
                                        }
                                    }
                                } // fin traitement meta URL > 2000 caractères
                            } // fin traitement meta URL

                            // FORCE l'acceptation de l'URL (recherche toutes les url predefini abrege)
                            string URL_RACOURCI = itemURL.ToLower();
                            // An abbreviated keyword in the lower-cased address forces admission
                            // even without a snippet hit.
                            bool validation = false;
                            foreach (string MotCle in Liste_MotCle_Abrege)
                            {
                                if (URL_RACOURCI.Contains(MotCle))
                                {
                                    validation = true;
                                    break;
                                }
                            }
                            // ADMISSION URL
                            if ((code_validation.Length > 0) | (validation) | (!FILTRE_MOTEUR))
                            {
                                // Admission rule as for Bing: M or Z, an address keyword, or
                                // FILTRE_MOTEUR off. The URL is recorded as seen before
                                // Ajoute_URL_Yahoo receives it with its code.
                                Liste_URL_Recherche_TOUTES.Add(itemURL);
                                Ajoute_URL_Yahoo(itemURL, code_validation);
                                URL_ACEPTE += 1;
// /DEBUG#
                                if (Program.DEBUG_TRACE_FILE)
                                {
                                    File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_[5]_ADMISE.txt", itemURL + "\r\n");
                                }
                            }
                            else
                            {
                                // REJET URL
                                if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                                {
                                    Console.WriteLine("[INFO: REJET URL YAHOO (aucune pertinence dans le moteur) ] " + itemURL);
                                }
                                // A rejected URL is recorded as seen so it is not scored again.
                                Liste_URL_Recherche_TOUTES.Add(itemURL);
                                // ↑↓ BANNISSEMENT URL (aucune pertinence)
                                try
                                {
                                    // The rejected host goes to Liste_URL_BlackList. An address
                                    // Uri cannot parse is skipped silently.
                                    Uri myUri = new Uri(itemURL);
                                    Liste_URL_BlackList.Add(myUri.DnsSafeHost);
                                }
                                catch { }
                            }
                        }  // fin liste traitement
                        else
                        {
// /DEBUG#
                            if (Program.DEBUG_TRACE_FILE)
                            {
                                // URLs already judged on either engine are only logged to the
                                // refusal trace here.
                                File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_" + DEBUG_YAHOO_URL_ANALYSE.ToString() + "_url_[3-3]_TRAITEMENT_REFUS.txt", itemURL + "\r\n");
                            }
                        }
                    } // fin liste USL

                    //- code erreur
                    if (URL_ACEPTE == 0)
                    {
                        // Consecutive pages with nothing admitted add up, so the streak moves on
                        // to the next request as empty pages do.
                        PROFONDEUR_RECHERCHE_YAHOO_ECHEC++;
// /DEBUG
                        if (Program.DEBUG_TRACE_FILE)
                        {
                            File.AppendAllText(Program.DEBUG_EXT_DIRECTORY + @"yahoo_direct_log.txt", "[AUCUNE URL] Requete en traitement -> " + Liste_Yahoo_Requette_Moteur[YAHOO_PROFONDEUR_ANALYSE_INDEX] + "  | PROFONDEUR ->" + PROFONDEUR_RECHERCHE_YAHOO.ToString() + "\r\n");
                        }
                    }
                    else
                    {
                        // A page with at least one admission leaves the depth failure counter at
                        // zero.
                        PROFONDEUR_RECHERCHE_YAHOO_ECHEC = 0;
                    }
                    // Releasing Yahoo_Buzy frees the engine for the next query, and the panel
                    // shows it as available.
                    Yahoo_Buzy = false;
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Program.FormMain.panelYahoo.BackColor = Color.Green;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception counts toward inactivity and releases the engine, so repeated
                // errors lead to the shutdown check below.
                Console.WriteLine("[ERREUR RECHERCHE MOTEUR YAHOO] " + ex.Message);
                Yahoo_Detection_Actif++;
                Yahoo_Buzy = false;
// /DEBUG#
                if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                {
                    Program.FormMain.panelYahoo.BackColor = Color.Green;
                }
            }

// /DEBUG# DETECTION ARRET YAHOO
            if (Yahoo_Detection_Actif > 5)
            {
                // Reached after normal completion or a caught error, never after the early
                // returns. Empty pages and errors both raise the counter, and only a page yielding
                // URLs resets it. At six, searching stops, the timer is stopped and Yahoo_Buzy is
                // set to true.
                Console.WriteLine("[ERREUR] YAHOO inactif");
                YAHOO_RECHERCHE = false;
                Yahoo_Buzy = true;
                TimerRechercheMoteur_YAHOO.Stop();
                if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                {
                    Program.FormMain.panelYahoo.BackColor = Color.Red;
                    Program.FormMain.listBox_Yahoo_Requette_Moteur.Items.Clear();
                }
            }
        }
        }
    }

#pragma warning restore CS0168 // La variable est déclarée, mais ne'st jamais utilisée
