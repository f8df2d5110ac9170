/*
 * Takes one queued search-result entry from a randomly chosen engine queue and downloads that
 * page. It then rewrites the page text in lowercase without accents and scores it against keyword
 * and geographic-zone lists. A page that contains "@" goes to a per-slot CaptureMail method; for
 * any other page, only the host is recorded. RechercheEmail2 and RechercheEmail3 run the same
 * steps and differ only in the slot number, which picks the RechercheBuzy flag and the CaptureMail
 * method. Each run consumes at most one queue entry and clears its slot flag on every path except
 * the hand-off to CaptureMail. Queue entries are expected in the form "info|cible|url".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace mileto
{
    partial class MoteurRecherche
    {
        /// <summary>
        /// Worker for slot 2. It handles one entry from the shared URL queues and clears
        /// RechercheBuzy[2] when done, except when it passes the page to CaptureMail2, which
        /// returns before that reset.
        /// </summary>
        private void RechercheEmail2()
        {           
            // The slot number picks the RechercheBuzy flag to clear and, further down, which
            // CaptureMailN method receives the page. RechercheEmail3 differs from this method only
            // in this value.
            int index = 2;
            // Declared outside the try so the final catch can include it in its log line. It stays
            // empty if the failure happens before an entry is parsed.
            string url = string.Empty;
            try
            {
                // When all three queues are empty there is nothing to fetch. The flag must be
                // cleared here because an early return skips the reset at the end of the method.
                if (Liste_URL_BING.Count == 0 && Liste_URL_YAHOO.Count == 0 && Liste_URL_GOOGLE.Count == 0)
                {
                    RechercheBuzy[index] = false;
                    return;
                }

                //choisir le moteur de recherche
                string info = string.Empty;
                // cible is the second field of the entry; later it is searched for "MD" or "ZD" to
                // decide whether a page without "@" can put its domain forward.
                string cible = string.Empty;
                // moteur names the engine the entry came from and is passed on to CaptureMail with
                // the page.
                string moteur = string.Empty;

                // Next(3) returns 0, 1 or 2, choosing Bing, Yahoo or Google with equal chance;
                // exactly one of the three blocks below runs.
                int aleatoire = ALEATOIRE.Next(3);

                if (aleatoire == 0)
                {
                    // If the chosen queue is empty the run ends here and does not try another
                    // engine, so a run can do no work even while other queues still hold entries.
                    if (Liste_URL_BING.Count == 0)
                    {
                        RechercheBuzy[index] = false;
                        return;
                    }
                    moteur = "BING"; 
                    // The entry is read from the head of the queue and removed before it is
                    // parsed, so a malformed entry is dropped rather than retried.
                    string element = Liste_URL_BING[0];
                    // Remove deletes the first equal element, which is the one just read at index
                    // 0.
                    Liste_URL_BING.Remove(element);
                    // The debug list box mirrors this queue and is kept in step only when debug
                    // display is on.
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheBing.Items.Remove(element);
                    // The entry is split on '|' into info, cible and url. An entry with fewer than
                    // three fields makes the indexing throw, and the outer catch logs it. For
                    // example "x|MD|u" gives info "x", cible "MD" and url "u".
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    url = element.Split('|')[2];
                }
                if (aleatoire == 1)
                {
                    if (Liste_URL_YAHOO.Count == 0)
                    {
                        RechercheBuzy[index] = false;
                        return;
                    }
                    moteur = "YAHOO"; 
                    // Same head-of-queue removal and three-field split as the Bing branch, applied
                    // to the Yahoo queue.
                    string element = Liste_URL_YAHOO[0];
                    Liste_URL_YAHOO.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    url = element.Split('|')[2];
                }
                if (aleatoire == 2)
                {
                    if (Liste_URL_GOOGLE.Count == 0)
                    {
                        RechercheBuzy[index] = false;
                        return;
                    }
                    moteur = "GOOGLE"; 
                    // Same head-of-queue removal and three-field split as the Bing branch, applied
                    // to the Google queue.
                    string element = Liste_URL_GOOGLE[0];
                    Liste_URL_GOOGLE.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    url = element.Split('|')[2];
                }

                string source = string.Empty;

                #region >>>>>> Request Url <<<<<<

                // A download failure or an unparsable URI is caught by the local catch below. That
                // catch clears the slot flag and returns without reaching the outer error log.
                try
                {
                    using System.Net.WebClient client = new System.Net.WebClient();

                    client.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");

                    // The whole response is held in memory before its size is checked.
                    byte[] buffer = client.DownloadData(new System.Uri(url));

                    // Responses longer than REFUS_TAILLE_URL bytes are dropped; the limit is
                    // compared with the downloaded byte count.
                    if (buffer.Length > REFUS_TAILLE_URL) 
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[URL TROP LONGUE: " + url);
                        RechercheBuzy[index] = false;
                        return;
                    }

                    // The body is first decoded with the platform default encoding. If that text
                    // contains "UTF-8" in all upper or all lower case, the same bytes are decoded
                    // again as UTF-8. A page that writes the marker in mixed case keeps the
                    // default decoding.
                    source = System.Text.Encoding.Default.GetString(buffer);

                    if (source.Contains("UTF-8") || source.Contains("utf-8")) source = System.Text.Encoding.UTF8.GetString(buffer);

                }
                catch
                {
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[ECHEC CHARGEMENT: " + url);
                    RechercheBuzy[index] = false;
                    return;
                }


                #endregion

                #region >>>>>> Transofrmer source pour recherche mot-cle exact <<<<<<

                // Lowercasing first means the folding table and the named references below only
                // need lowercase forms. It also turns uppercase entity names such as "&Eacute;"
                // into their lowercase spelling, so the later replacements catch them.
                source = source.ToLower();

                // Each character is copied into the builder. Lowercase accented Latin letters are
                // replaced by their base letter and line feeds by spaces; all other characters
                // pass through unchanged. The text keeps its length through this pass.
                System.Text.StringBuilder build = new System.Text.StringBuilder();

                foreach (char c in source)
                {
                    if (c == 228 || c == 225 || c == 224 || c == 226 || c == 227 || c == 229)
                    {
                        build.Append('a');
                    }
                    else if (c == 233 || c == 232 || c == 234 || c == 235)
                    {
                        build.Append('e');
                    }
                    else if (c == 236 || c == 237 || c == 239 || c == 238)
                    {
                        build.Append('i');
                    }
                    else if (c == 242 || c == 243 || c == 244 || c == 246 || c == 245)
                    {
                        build.Append('o');
                    }
                    else if (c == 249 || c == 250 || c == 252 || c == 251)
                    {
                        build.Append('u');
                    }
                    else if (c == 255 || c == 253)
                    {
                        build.Append('y');
                    }
                    else if (c == 231)
                    {
                        build.Append('c');
                    }
                    else if (c == 241)
                    {
                        build.Append('n');
                    }
                    else if (c == 10)
                    {
                        build.Append(' ');
                    }
                    else
                    {
                        build.Append(c);
                    }
                }

                source = build.ToString();

                // Numeric character references arrive as plain ASCII text, so the character pass
                // leaves them alone. They are replaced here by the base letter, and each
                // replacement shortens the text.
                source = source.Replace("&#224;", "a");
                source = source.Replace("&#225;", "a");
                source = source.Replace("&#226;", "a");
                source = source.Replace("&#227;", "a");

                source = source.Replace("&#231;", "c");

                source = source.Replace("&#232;", "e");
                source = source.Replace("&#233;", "e");
                source = source.Replace("&#234;", "e");
                source = source.Replace("&#235;", "e");

                source = source.Replace("&#236;", "i");
                source = source.Replace("&#237;", "i");
                source = source.Replace("&#238;", "i");
                source = source.Replace("&#239;", "i");

                source = source.Replace("&#241;", "n");

                source = source.Replace("&#242;", "o");
                source = source.Replace("&#243;", "o");
                source = source.Replace("&#244;", "o");
                source = source.Replace("&#245;", "o");
                source = source.Replace("&#246;", "o");

                source = source.Replace("&#361;", "u");

                // These three references become the literal characters written here rather than
                // ASCII letters.
                source = source.Replace("&#8242;", "′");

                source = source.Replace("&#8243;", "″");

                source = source.Replace("&#8217;", "’");

                source = source.Replace("&#972;", "o");

                source = source.Replace("&#973;", "u");

                // Named references are matched only in lowercase, which works because the whole
                // source was lowercased above.
                source = source.Replace("&eacute;", "e");
                source = source.Replace("&acirc;", "a");
                source = source.Replace("&ecirc;", "e");
                source = source.Replace("&egrave;", "e");
                source = source.Replace("&euml;", "e");
                source = source.Replace("&iuml;", "i");
                source = source.Replace("&ocirc;", "o");
                source = source.Replace("&ucirc;", "u");
                source = source.Replace("&ugrave;", "u");
                source = source.Replace("&ccedil;", "c");

                #endregion

                #region >>>>>> SpamCheck Header Body Title <<<<<<

                // The head check records whether any keyword and any geographic zone appear in the
                // head section. header_Chaine keeps the first zone found, in list order, and
                // becomes the last field of the record built below.
                string header = string.Empty;
                bool header_Mail = false;
                bool header_Comuna = false;
                string header_Chaine = string.Empty;
                // The lazy groups capture from the first "<head" tag up to the first "</head>"
                // after it. When nothing matches, Groups[1].Value is empty and the checks below
                // are skipped.
                Match header_Match = System.Text.RegularExpressions.Regex.Match(source, @"<head.*?>(.*?)</head>", System.Text.RegularExpressions.RegexOptions.Compiled);
                string header_Html = header_Match.Groups[1].Value;
                // Head sections of three characters or fewer are treated as empty.
                if (header_Html.Length > 3)
                {
                    // BigData selects Liste_MotCle_Raccourci, otherwise Liste_MotCle_Etendu is
                    // used. The title check and the body count make the same choice, so all three
                    // measures use one list.
                    if (Program.ConfigurationRecherche.BigData)
                    {
                        foreach (string segment in Liste_MotCle_Raccourci)
                        {
                            // Contains is an ordinal, case-sensitive search, so a keyword only
                            // matches text written exactly as it appears in the normalized page.
                            if (header_Html.Contains(segment))
                            {
                                header_Mail = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (string segment in Liste_MotCle_Etendu)
                        {
                            if (header_Html.Contains(segment))
                            {
                                header_Mail = true;
                                break;
                            }
                        }
                    }

                    foreach (string comuna in Liste_ZoneGeographique)
                    {
                        if (header_Html.Contains(comuna))
                        {
                            header_Chaine = comuna;
                            header_Comuna = true;
                            break;
                        }
                    }
                }

                // The label is "HEADER_" followed by M when a keyword was found and Z when a zone
                // was found. That gives "HEADER_", "HEADER_M", "HEADER_Z" or "HEADER_MZ".
                header = "HEADER_";
                if (header_Mail) header += "M";
                if (header_Comuna) header += "Z";


                // The title check mirrors the head check but keeps only the two flags, not the
                // zone text. titre_Mail and titre_Comuna also decide below whether a page without
                // "@" can become a candidate domain.
                string titre = string.Empty;
                bool titre_Mail = false;
                bool titre_Comuna = false;
                // Same capture pattern as for the head, applied to the first title element.
                Match titre_Match = System.Text.RegularExpressions.Regex.Match(source, @"<title.*?>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.Compiled);
                string titre_html = titre_Match.Groups[1].Value;
                if (titre_html.Length > 3)
                {
                    if (Program.ConfigurationRecherche.BigData)
                    {
                        foreach (string segment in Liste_MotCle_Raccourci)
                        {
                            if (titre_html.Contains(segment))
                            {
                                titre_Mail = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (string segment in Liste_MotCle_Etendu)
                        {
                            if (titre_html.Contains(segment))
                            {
                                titre_Mail = true;
                                break;
                            }
                        }
                    }

                    foreach (string comuna in Liste_ZoneGeographique)
                    {
                        if (titre_html.Contains(comuna))
                        {
                            titre_Comuna = true;
                            break;
                        }
                    }
                }

                // Same labelling scheme as the head: "TITRE_", "TITRE_M", "TITRE_Z" or "TITRE_MZ".
                titre = "TITRE_";
                if (titre_Mail) titre += "M";
                if (titre_Comuna) titre += "Z";

                #endregion

                #region >>>>>> Match Segments trouves sur page web <<<<<<

                // pertinence is the total number of keyword occurrences in the whole normalized
                // page, summed over every keyword of the selected list.
                int pertinence = 0;

                if (Program.ConfigurationRecherche.BigData)
                {
                    foreach (string segment in Liste_MotCle_Raccourci)
                    {
                        // Regex.Escape turns the keyword into a literal pattern, and Matches
                        // counts non-overlapping hits. A page with 3 hits of one keyword and 2 of
                        // another gives pertinence 5. When one keyword contains another, each is
                        // counted, so the same text can add to the total more than once.
                        System.Text.RegularExpressions.MatchCollection mcCollection = System.Text.RegularExpressions.Regex.Matches(source, System.Text.RegularExpressions.Regex.Escape(segment));
                        pertinence += mcCollection.Count;
                    }
                }
                else
                {
                    foreach (string segment in Liste_MotCle_Etendu)
                    {
                        System.Text.RegularExpressions.MatchCollection mcCollection = System.Text.RegularExpressions.Regex.Matches(source, System.Text.RegularExpressions.Regex.Escape(segment));
                        pertinence += mcCollection.Count;
                    }
                }

                #endregion

                #region >>>>>> Verification email <<<<<<
                // A page goes further only if it contains at least one keyword. With the Personne
                // setting on, pages with pertinence 0 are examined too.
                if (pertinence > 0 || Program.ConfigurationRecherche.Personne)
                {
                    // A single "@" anywhere in the page, markup included, is enough to send the
                    // page to email capture.
                    if (source.Contains("@"))
                    {
                        // url is rebuilt into the seven-field record
                        // "titre|info|cible|header|pertinence|url|header_Chaine". For example,
                        // titre "TITRE_M", info "x", cible "MD", header "HEADER_MZ", pertinence 5,
                        // page url "u" and zone "z" give "TITRE_M|x|MD|HEADER_MZ|5|u|z". The last
                        // field is empty when no zone was found in the head.
                        url = titre + "|" + info + "|" + cible + "|" + header + "|" + pertinence.ToString() + "|" + url + "|" + header_Chaine;
                        // With index fixed at 2, only the CaptureMail2 call is reached; the chain
                        // lets the same body serve any slot from 1 to 30. Each branch returns at
                        // once, so on this path this method does not reset RechercheBuzy[index].
                        if (index == 1) { CaptureMail1(source, url, moteur, index); return; }
                        if (index == 2) { CaptureMail2(source, url, moteur, index); return; }
                        if (index == 3) { CaptureMail3(source, url, moteur, index); return; }
                        if (index == 4) { CaptureMail4(source, url, moteur, index); return; }
                        if (index == 5) { CaptureMail5(source, url, moteur, index); return; }
                        if (index == 6) { CaptureMail6(source, url, moteur, index); return; }
                        if (index == 7) { CaptureMail7(source, url, moteur, index); return; }
                        if (index == 8) { CaptureMail8(source, url, moteur, index); return; }
                        if (index == 9) { CaptureMail9(source, url, moteur, index); return; }
                        if (index == 10) { CaptureMail10(source, url, moteur, index); return; }
                        if (index == 11) { CaptureMail11(source, url, moteur, index); return; }
                        if (index == 12) { CaptureMail12(source, url, moteur, index); return; }
                        if (index == 13) { CaptureMail13(source, url, moteur, index); return; }
                        if (index == 14) { CaptureMail14(source, url, moteur, index); return; }
                        if (index == 15) { CaptureMail15(source, url, moteur, index); return; }
                        if (index == 16) { CaptureMail16(source, url, moteur, index); return; }
                        if (index == 17) { CaptureMail17(source, url, moteur, index); return; }
                        if (index == 18) { CaptureMail18(source, url, moteur, index); return; }
                        if (index == 19) { CaptureMail19(source, url, moteur, index); return; }
                        if (index == 20) { CaptureMail20(source, url, moteur, index); return; }
                        if (index == 21) { CaptureMail21(source, url, moteur, index); return; }
                        if (index == 22) { CaptureMail22(source, url, moteur, index); return; }
                        if (index == 23) { CaptureMail23(source, url, moteur, index); return; }
                        if (index == 24) { CaptureMail24(source, url, moteur, index); return; }
                        if (index == 25) { CaptureMail25(source, url, moteur, index); return; }
                        if (index == 26) { CaptureMail26(source, url, moteur, index); return; }
                        if (index == 27) { CaptureMail27(source, url, moteur, index); return; }
                        if (index == 28) { CaptureMail28(source, url, moteur, index); return; }
                        if (index == 29) { CaptureMail29(source, url, moteur, index); return; }
                        if (index == 30) { CaptureMail30(source, url, moteur, index); return; }
                    }
                    else
                    {
                        // For a page with no "@", url is still the raw page address, because the
                        // record form is only built in the branch above.
                        string NomDeDomaine = string.Empty;
                        try
                        {
                            // If the address cannot be parsed, the empty catch leaves NomDeDomaine
                            // empty, and the candidate step below is skipped.
                            System.Uri myUri = new System.Uri(url);
                            NomDeDomaine = myUri.DnsSafeHost;
                            // The host goes into Liste_URL_BlackList for every parsable page
                            // without "@", whatever its score.
                            Liste_URL_BlackList.Add(NomDeDomaine);
                        }
                        catch
                        {
                        }
                        // Only pages with more than 3 keyword hits can put their domain forward:
                        // pertinence 3 stops here, 4 continues.
                        if (NomDeDomaine != string.Empty && pertinence > 3)
                        {
                            NomDeDomaine = NomDeDomaine.Replace("www.", string.Empty);

                            // In geographic mode the title must contain both a keyword and a zone,
                            // and cible must contain "ZD" or "MD". Otherwise a title keyword and
                            // "MD" in cible are enough.
                            if (Program.ConfigurationRecherche.RechercheGeographique)
                            {
                                if (titre_Mail && titre_Comuna && (cible.Contains("ZD") || cible.Contains("MD"))) Ajout_Url_Email_Potentiel(NomDeDomaine);
                            }
                            else
                            {
                                if (titre_Mail && cible.Contains("MD")) Ajout_Url_Email_Potentiel(NomDeDomaine);
                            }

                        }

                    }


                }
                #endregion
            }
            catch (Exception ex)
            {
                // An unexpected error, such as an entry with too few fields or an exception from
                // CaptureMail2, is logged with the slot number and the current url. That url is
                // the raw address, or the rebuilt record if the failure came during capture.
                System.Console.WriteLine("[ERREUR RechercheEmail" + index.ToString() + "] " + url + " - " + ex.Message + "\r\n");
                // The flag is cleared here and again right after the catch; both writes store
                // false.
                RechercheBuzy[index] = false;
            }
            // Runs that end without a hand-off reach this line, including pages that fail the
            // score gate, and mark the slot idle.
            RechercheBuzy[index] = false;
        }

        /// <summary>
        /// Worker for slot 3. It runs the same steps as RechercheEmail2 but uses RechercheBuzy[3]
        /// and hands pages containing "@" to CaptureMail3, which returns before the flag reset.
        /// </summary>
        private void RechercheEmail3()
        {           
            // The slot number picks which RechercheBuzy entry is cleared and which CaptureMail
            // method is reached below.
            int index = 3;
            string url = string.Empty;
            try
            {
                // Exits when the Bing, Yahoo and Google queues are all empty. The flag is cleared
                // here because the early return bypasses the final reset.
                if (Liste_URL_BING.Count == 0 && Liste_URL_YAHOO.Count == 0 && Liste_URL_GOOGLE.Count == 0)
                {
                    RechercheBuzy[index] = false;
                    return;
                }

                //choisir le moteur de recherche
                string info = string.Empty;
                string cible = string.Empty;
                string moteur = string.Empty;

                // The engine is chosen uniformly among 0, 1 and 2, with no fallback when the
                // chosen queue is empty.
                int aleatoire = ALEATOIRE.Next(3);

                if (aleatoire == 0)
                {
                    if (Liste_URL_BING.Count == 0)
                    {
                        RechercheBuzy[index] = false;
                        return;
                    }
                    moteur = "BING"; 
                    // The head entry is removed before splitting, so an entry that fails to split
                    // is lost rather than left for another slot.
                    string element = Liste_URL_BING[0];
                    Liste_URL_BING.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheBing.Items.Remove(element);
                    // The fields are info, cible and url in that order; fewer than three fields
                    // throws, and the outer catch logs it.
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    url = element.Split('|')[2];
                }
                if (aleatoire == 1)
                {
                    if (Liste_URL_YAHOO.Count == 0)
                    {
                        RechercheBuzy[index] = false;
                        return;
                    }
                    moteur = "YAHOO"; 
                    string element = Liste_URL_YAHOO[0];
                    Liste_URL_YAHOO.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    url = element.Split('|')[2];
                }
                if (aleatoire == 2)
                {
                    if (Liste_URL_GOOGLE.Count == 0)
                    {
                        RechercheBuzy[index] = false;
                        return;
                    }
                    moteur = "GOOGLE"; 
                    string element = Liste_URL_GOOGLE[0];
                    Liste_URL_GOOGLE.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    url = element.Split('|')[2];
                }

                string source = string.Empty;

                #region >>>>>> Request Url <<<<<<

                try
                {
                    using System.Net.WebClient client = new System.Net.WebClient();

                    client.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");

                    // Download and URI failures are handled by the local catch, not the outer one,
                    // so they are printed only when debug output is on.
                    byte[] buffer = client.DownloadData(new System.Uri(url));

                    // The limit is compared with the downloaded byte count, after the whole body
                    // has been received.
                    if (buffer.Length > REFUS_TAILLE_URL) 
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[URL TROP LONGUE: " + url);
                        RechercheBuzy[index] = false;
                        return;
                    }

                    source = System.Text.Encoding.Default.GetString(buffer);

                    // The bytes are decoded again as UTF-8 only when the marker appears in all
                    // upper or all lower case.
                    if (source.Contains("UTF-8") || source.Contains("utf-8")) source = System.Text.Encoding.UTF8.GetString(buffer);

                }
                catch
                {
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[ECHEC CHARGEMENT: " + url);
                    RechercheBuzy[index] = false;
                    return;
                }


                #endregion

                #region >>>>>> Transofrmer source pour recherche mot-cle exact <<<<<<

                // Lowercase first: the folding table and the named references below list only
                // lowercase forms.
                source = source.ToLower();

                System.Text.StringBuilder build = new System.Text.StringBuilder();

                // Lowercase accented Latin letters become their base letter and line feeds become
                // spaces; every other character is copied as is.
                foreach (char c in source)
                {
                    if (c == 228 || c == 225 || c == 224 || c == 226 || c == 227 || c == 229)
                    {
                        build.Append('a');
                    }
                    else if (c == 233 || c == 232 || c == 234 || c == 235)
                    {
                        build.Append('e');
                    }
                    else if (c == 236 || c == 237 || c == 239 || c == 238)
                    {
                        build.Append('i');
                    }
                    else if (c == 242 || c == 243 || c == 244 || c == 246 || c == 245)
                    {
                        build.Append('o');
                    }
                    else if (c == 249 || c == 250 || c == 252 || c == 251)
                    {
                        build.Append('u');
                    }
                    else if (c == 255 || c == 253)
                    {
                        build.Append('y');
                    }
                    else if (c == 231)
                    {
                        build.Append('c');
                    }
                    else if (c == 241)
                    {
                        build.Append('n');
                    }
                    else if (c == 10)
                    {
                        // A line feed becomes a space so that the head and title regexes, which
                        // run without Singleline, can match sections that span several lines.
                        build.Append(' ');
                    }
                    else
                    {
                        build.Append(c);
                    }
                }

                source = build.ToString();

                // References arrive as ASCII text that the character pass leaves alone, so they
                // are replaced here.
                source = source.Replace("&#224;", "a");
                source = source.Replace("&#225;", "a");
                source = source.Replace("&#226;", "a");
                source = source.Replace("&#227;", "a");

                source = source.Replace("&#231;", "c");

                source = source.Replace("&#232;", "e");
                source = source.Replace("&#233;", "e");
                source = source.Replace("&#234;", "e");
                source = source.Replace("&#235;", "e");

                source = source.Replace("&#236;", "i");
                source = source.Replace("&#237;", "i");
                source = source.Replace("&#238;", "i");
                source = source.Replace("&#239;", "i");

                source = source.Replace("&#241;", "n");

                source = source.Replace("&#242;", "o");
                source = source.Replace("&#243;", "o");
                source = source.Replace("&#244;", "o");
                source = source.Replace("&#245;", "o");
                source = source.Replace("&#246;", "o");

                source = source.Replace("&#361;", "u");

                source = source.Replace("&#8242;", "′");

                source = source.Replace("&#8243;", "″");

                source = source.Replace("&#8217;", "’");

                source = source.Replace("&#972;", "o");

                source = source.Replace("&#973;", "u");

                source = source.Replace("&eacute;", "e");
                source = source.Replace("&acirc;", "a");
                source = source.Replace("&ecirc;", "e");
                source = source.Replace("&egrave;", "e");
                source = source.Replace("&euml;", "e");
                source = source.Replace("&iuml;", "i");
                source = source.Replace("&ocirc;", "o");
                source = source.Replace("&ucirc;", "u");
                source = source.Replace("&ugrave;", "u");
                source = source.Replace("&ccedil;", "c");

                #endregion

                #region >>>>>> SpamCheck Header Body Title <<<<<<

                string header = string.Empty;
                bool header_Mail = false;
                bool header_Comuna = false;
                string header_Chaine = string.Empty;
                // Captures from the first "<head" tag to the first "</head>"; no match yields an
                // empty string and no checks.
                Match header_Match = System.Text.RegularExpressions.Regex.Match(source, @"<head.*?>(.*?)</head>", System.Text.RegularExpressions.RegexOptions.Compiled);
                string header_Html = header_Match.Groups[1].Value;
                if (header_Html.Length > 3)
                {
                    if (Program.ConfigurationRecherche.BigData)
                    {
                        foreach (string segment in Liste_MotCle_Raccourci)
                        {
                            if (header_Html.Contains(segment))
                            {
                                header_Mail = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (string segment in Liste_MotCle_Etendu)
                        {
                            if (header_Html.Contains(segment))
                            {
                                header_Mail = true;
                                break;
                            }
                        }
                    }

                    // The first zone found, in list order, is kept in header_Chaine for the last
                    // field of the record.
                    foreach (string comuna in Liste_ZoneGeographique)
                    {
                        if (header_Html.Contains(comuna))
                        {
                            header_Chaine = comuna;
                            header_Comuna = true;
                            break;
                        }
                    }
                }

                header = "HEADER_";
                if (header_Mail) header += "M";
                if (header_Comuna) header += "Z";


                string titre = string.Empty;
                bool titre_Mail = false;
                bool titre_Comuna = false;
                // The title uses the same capture and checks; its flags also gate the
                // candidate-domain step below.
                Match titre_Match = System.Text.RegularExpressions.Regex.Match(source, @"<title.*?>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.Compiled);
                string titre_html = titre_Match.Groups[1].Value;
                if (titre_html.Length > 3)
                {
                    if (Program.ConfigurationRecherche.BigData)
                    {
                        foreach (string segment in Liste_MotCle_Raccourci)
                        {
                            if (titre_html.Contains(segment))
                            {
                                titre_Mail = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (string segment in Liste_MotCle_Etendu)
                        {
                            if (titre_html.Contains(segment))
                            {
                                titre_Mail = true;
                                break;
                            }
                        }
                    }

                    foreach (string comuna in Liste_ZoneGeographique)
                    {
                        if (titre_html.Contains(comuna))
                        {
                            titre_Comuna = true;
                            break;
                        }
                    }
                }

                titre = "TITRE_";
                if (titre_Mail) titre += "M";
                if (titre_Comuna) titre += "Z";

                #endregion

                #region >>>>>> Match Segments trouves sur page web <<<<<<

                // Counts every non-overlapping literal hit of every keyword in the selected list
                // across the whole page.
                int pertinence = 0;

                if (Program.ConfigurationRecherche.BigData)
                {
                    foreach (string segment in Liste_MotCle_Raccourci)
                    {
                        System.Text.RegularExpressions.MatchCollection mcCollection = System.Text.RegularExpressions.Regex.Matches(source, System.Text.RegularExpressions.Regex.Escape(segment));
                        pertinence += mcCollection.Count;
                    }
                }
                else
                {
                    foreach (string segment in Liste_MotCle_Etendu)
                    {
                        System.Text.RegularExpressions.MatchCollection mcCollection = System.Text.RegularExpressions.Regex.Matches(source, System.Text.RegularExpressions.Regex.Escape(segment));
                        pertinence += mcCollection.Count;
                    }
                }

                #endregion

                #region >>>>>> Verification email <<<<<<
                // The page needs at least one keyword hit, unless the Personne setting is on.
                if (pertinence > 0 || Program.ConfigurationRecherche.Personne)
                {
                    if (source.Contains("@"))
                    {
                        // Same seven-field record as in RechercheEmail2, with the zone from the
                        // head as the last field.
                        url = titre + "|" + info + "|" + cible + "|" + header + "|" + pertinence.ToString() + "|" + url + "|" + header_Chaine;
                        if (index == 1) { CaptureMail1(source, url, moteur, index); return; }
                        if (index == 2) { CaptureMail2(source, url, moteur, index); return; }
                        // Only this call is reachable for slot 3. It returns without resetting
                        // RechercheBuzy[3] here.
                        if (index == 3) { CaptureMail3(source, url, moteur, index); return; }
                        if (index == 4) { CaptureMail4(source, url, moteur, index); return; }
                        if (index == 5) { CaptureMail5(source, url, moteur, index); return; }
                        if (index == 6) { CaptureMail6(source, url, moteur, index); return; }
                        if (index == 7) { CaptureMail7(source, url, moteur, index); return; }
                        if (index == 8) { CaptureMail8(source, url, moteur, index); return; }
                        if (index == 9) { CaptureMail9(source, url, moteur, index); return; }
                        if (index == 10) { CaptureMail10(source, url, moteur, index); return; }
                        if (index == 11) { CaptureMail11(source, url, moteur, index); return; }
                        if (index == 12) { CaptureMail12(source, url, moteur, index); return; }
                        if (index == 13) { CaptureMail13(source, url, moteur, index); return; }
                        if (index == 14) { CaptureMail14(source, url, moteur, index); return; }
                        if (index == 15) { CaptureMail15(source, url, moteur, index); return; }
                        if (index == 16) { CaptureMail16(source, url, moteur, index); return; }
                        if (index == 17) { CaptureMail17(source, url, moteur, index); return; }
                        if (index == 18) { CaptureMail18(source, url, moteur, index); return; }
                        if (index == 19) { CaptureMail19(source, url, moteur, index); return; }
                        if (index == 20) { CaptureMail20(source, url, moteur, index); return; }
                        if (index == 21) { CaptureMail21(source, url, moteur, index); return; }
                        if (index == 22) { CaptureMail22(source, url, moteur, index); return; }
                        if (index == 23) { CaptureMail23(source, url, moteur, index); return; }
                        if (index == 24) { CaptureMail24(source, url, moteur, index); return; }
                        if (index == 25) { CaptureMail25(source, url, moteur, index); return; }
                        if (index == 26) { CaptureMail26(source, url, moteur, index); return; }
                        if (index == 27) { CaptureMail27(source, url, moteur, index); return; }
                        if (index == 28) { CaptureMail28(source, url, moteur, index); return; }
                        if (index == 29) { CaptureMail29(source, url, moteur, index); return; }
                        if (index == 30) { CaptureMail30(source, url, moteur, index); return; }
                    }
                    else
                    {
                        string NomDeDomaine = string.Empty;
                        try
                        {
                            System.Uri myUri = new System.Uri(url);
                            NomDeDomaine = myUri.DnsSafeHost;
                            // Every parsable host without "@" is added to the blacklist, before
                            // the score threshold is checked.
                            Liste_URL_BlackList.Add(NomDeDomaine);
                        }
                        catch
                        {
                        }
                        // Requires a parsed host and at least 4 keyword hits.
                        if (NomDeDomaine != string.Empty && pertinence > 3)
                        {
                            NomDeDomaine = NomDeDomaine.Replace("www.", string.Empty);

                            if (Program.ConfigurationRecherche.RechercheGeographique)
                            {
                                // Geographic mode needs a keyword and a zone in the title plus
                                // "ZD" or "MD" in cible; otherwise a title keyword and "MD" are
                                // enough.
                                if (titre_Mail && titre_Comuna && (cible.Contains("ZD") || cible.Contains("MD"))) Ajout_Url_Email_Potentiel(NomDeDomaine);
                            }
                            else
                            {
                                if (titre_Mail && cible.Contains("MD")) Ajout_Url_Email_Potentiel(NomDeDomaine);
                            }

                        }

                    }


                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logs the slot number, the current url or record, and the exception message.
                System.Console.WriteLine("[ERREUR RechercheEmail" + index.ToString() + "] " + url + " - " + ex.Message + "\r\n");
                RechercheBuzy[index] = false;
            }
            // Marks slot 3 idle after normal completion or after the outer catch.
            RechercheBuzy[index] = false;
        }
    }
}
