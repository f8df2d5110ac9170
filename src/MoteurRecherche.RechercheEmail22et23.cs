/*
 * Takes one queued search-result entry per call, downloads the page it points to, folds accented
 * letters and common character references to plain forms, and then measures keyword and zone
 * matches in the head, the title and the whole page. Each worker method owns one slot of
 * RechercheBuzy and clears it on every exit except the hand-off to a CaptureMail routine. A page
 * that scores and contains an "@" is passed, with a pipe-separated record, to the CaptureMail
 * routine for the worker's number. Other pages have their host added to Liste_URL_BlackList, and
 * they go to Ajout_Url_Email_Potentiel when they score above 3 and meet the title and GEO rules.
 * The lists Liste_URL_BING, Liste_URL_YAHOO and Liste_URL_GOOGLE are shared by the workers and
 * consumed from the front.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;

namespace mileto
{
	internal partial class MoteurRecherche
	{
        /// <summary>
        /// Handles at most one queued entry per call. It picks a queue at random, removes that
        /// queue's first entry, fetches and normalises the page, and then either hands it to
        /// CaptureMail22 or records its domain. It empties the shared queues one entry at a time
        /// and writes RechercheBuzy[22], which becomes false on every path except the capture
        /// hand-off.
        /// </summary>
        private void RechercheEmail22()
        {
            // Fixed worker number. It selects the RechercheBuzy slot this method clears and,
            // further down, which CaptureMail routine the dispatch chain calls.
            Int32 Thread_ID = 22;
            // Declared outside the try so the outer catch can log it. It holds the plain page URL
            // until an "@" is found, and is then replaced by the full pipe-separated record.
            String URL_NORMAL_EXTRACT = String.Empty;

            try
            {
                // Early exit when all three shared queues are empty; the busy slot is cleared so
                // the worker does not stay flagged with nothing to do.
                if ((Liste_URL_BING.Count == 0)
                && (Liste_URL_YAHOO.Count == 0)
                && (Liste_URL_GOOGLE.Count == 0))
                {
                    RechercheBuzy[Thread_ID] = false;
                    return;
                }

                // REF and GEO come from the queued entry and pass unchanged into the record;
                // MOTEUR names the queue the entry came from and is given to the capture routine.
                String REF = String.Empty;
                String GEO = String.Empty;
                String MOTEUR = String.Empty;

                // Next(3) yields 0, 1 or 2, one value per queue. Only the chosen queue is checked,
                // so with BING empty and GOOGLE holding entries, a roll of 0 still ends this call
                // without work; a later call may roll differently.
                Int32 RandNumber = ALEATOIRE.Next(3);

                if (RandNumber == 0)
                {
                    // Covers an empty chosen queue while another queue still has entries, because
                    // the first check returns only when all three are empty.
                    if (Liste_URL_BING.Count == 0)
                    {
                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    MOTEUR = "BING";

                    // Entries have the form REF|GEO|URL. The code reads index 0 and then removes
                    // that same string, so the queue is first-in first-out; Remove drops the first
                    // equal item, which is this one.
                    String URL_ENR = Liste_URL_BING[0];
                    Liste_URL_BING.Remove(URL_ENR);

                    // The list box mirrors the queue only in debug display mode, so the entry is
                    // removed from it under the same flag.
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Program.FormMain.listBoxUrlRechercheBing.Items.Remove(URL_ENR);
                    }

                    REF = URL_ENR.Split('|')[0];
                    GEO = URL_ENR.Split('|')[1];
                    URL_NORMAL_EXTRACT = URL_ENR.Split('|')[2];
                }

                // Same removal and split as the BING block, for the YAHOO queue. The three blocks
                // are separate ifs, but RandNumber can match only one of them.
                if (RandNumber == 1)
                {
                    if (Liste_URL_YAHOO.Count == 0)
                    {
                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    MOTEUR = "YAHOO";

                    String URL_ENR = Liste_URL_YAHOO[0];
                    Liste_URL_YAHOO.Remove(URL_ENR);

                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(URL_ENR);
                    }

                    REF = URL_ENR.Split('|')[0];
                    GEO = URL_ENR.Split('|')[1];
                    URL_NORMAL_EXTRACT = URL_ENR.Split('|')[2];
                }

                // GOOGLE queue, chosen when the roll is 2.
                if (RandNumber == 2)
                {
                    if (Liste_URL_GOOGLE.Count == 0)
                    {
                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    MOTEUR = "GOOGLE";

                    String URL_ENR = Liste_URL_GOOGLE[0];
                    Liste_URL_GOOGLE.Remove(URL_ENR);

                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(URL_ENR);
                    }

                    REF = URL_ENR.Split('|')[0];
                    GEO = URL_ENR.Split('|')[1];
                    URL_NORMAL_EXTRACT = URL_ENR.Split('|')[2];
                }

                // Every path that continues past the download block has assigned decoded text
                // here; the early returns leave it unused.
                String PAGE_HTML_BRUT = String.Empty;

                // This inner try isolates fetching. A malformed URL rejected by new Uri, or any
                // network or HTTP error, lands in its catch rather than the outer one, so those
                // failures are printed only in debug mode.
                try
                {
                    // A new WebClient is created for each call, and the browser-style user-agent
                    // header is attached to it for this single request; it is disposed when this
                    // block ends.
                    using System.Net.WebClient Receptor = new System.Net.WebClient();
                    Receptor.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");
                    // DownloadData blocks this thread until the whole response body is read, so
                    // the size check below happens after the full download.
                    Byte[] DownloadBuff = Receptor.DownloadData(new Uri(URL_NORMAL_EXTRACT));

                    // Rejects pages whose byte count exceeds REFUS_TAILLE_URL before any decoding
                    // or regex work, which bounds the cost of the character loop and of the
                    // Regex.Matches scoring.
                    if (DownloadBuff.Length > REFUS_TAILLE_URL)
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Console.WriteLine("[URL TROP LONGUE: " + URL_NORMAL_EXTRACT);
                        }

                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    // The page is first decoded with Encoding.Default, the system ANSI code page
                    // on .NET Framework. If the text contains "UTF-8" or "utf-8" anywhere, such as
                    // in a meta charset, the same bytes are decoded again as UTF-8; other
                    // spellings like "Utf-8" keep the first decoding.
                    PAGE_HTML_BRUT = Encoding.Default.GetString(DownloadBuff);
                    if ((PAGE_HTML_BRUT.Contains("UTF-8")) || (PAGE_HTML_BRUT.Contains("utf-8")))
                    {
                        PAGE_HTML_BRUT = Encoding.UTF8.GetString(DownloadBuff);
                    }
                }
                catch
                {
                    // Any download failure ends the call here, with the busy slot cleared before
                    // returning.
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Console.WriteLine("[ECHEC CHARGEMENT: " + URL_NORMAL_EXTRACT);
                    }

                    RechercheBuzy[Thread_ID] = false;
                    return;
                }

                // Lowercasing first means the folding loop and the replacements below only need
                // lowercase forms: "&Eacute;" becomes "&eacute;" and is then replaced. All later
                // keyword and zone tests compare list entries against this lowercase text.
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.ToLower();

                // Rebuilds the page one character at a time. Each accented lowercase letter listed
                // in the branches is replaced with its base letter, and every other character
                // passes through.
                System.Text.StringBuilder Resultat_Filtration = new System.Text.StringBuilder();
                foreach (char ch in PAGE_HTML_BRUT)
                {
                    // Each branch compares the character's code against a fixed set and appends
                    // the plain letter named in that branch. A character that matches none is
                    // copied as is, so the output has the same length as the input.
                    if (ch == 228 || ch == 225 || ch == 224 || ch == 226 || ch == 227 || ch == 229)
                    {
                        Resultat_Filtration.Append('a');
                    }
                    else if (ch == 233 || ch == 232 || ch == 234 || ch == 235)
                    {
                        Resultat_Filtration.Append('e');
                    }
                    else if (ch == 236 || ch == 237 || ch == 239 || ch == 238)
                    {
                        Resultat_Filtration.Append('i');
                    }
                    else if (ch == 242 || ch == 243 || ch == 244 || ch == 246 || ch == 245)
                    {
                        Resultat_Filtration.Append('o');
                    }
                    else if (ch == 249 || ch == 250 || ch == 252 || ch == 251)
                    {
                        Resultat_Filtration.Append('u');
                    }
                    else if (ch == 255 || ch == 253)
                    {
                        Resultat_Filtration.Append('y');
                    }
                    else if (ch == 231)
                    {
                        Resultat_Filtration.Append('c');
                    }
                    else if (ch == 241)
                    {
                        Resultat_Filtration.Append('n');
                    }
                    else if (ch == 10)
                    {
                        // Line feed (10) becomes a space because "." in the head and title
                        // patterns does not match \n; without this, a title split across lines
                        // would not be captured. Carriage returns are left alone, and "." does
                        // match them.
                        Resultat_Filtration.Append(' ');
                    }
                    else
                    {
                        Resultat_Filtration.Append(ch);
                    }
                }

                // From here on PAGE_HTML_BRUT holds the folded text that all later matching uses.
                PAGE_HTML_BRUT = Resultat_Filtration.ToString();

                // Character references are replaced after folding, so each one gives the plain
                // letter that the folding would give. Each Replace scans the whole page once,
                // which gives one pass per entry.
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#224;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#225;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#226;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#227;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#231;", "c");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#232;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#233;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#234;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#235;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#236;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#237;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#238;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#239;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#241;", "n");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#242;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#243;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#244;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#245;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#246;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#361;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#8242;", "′");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#8243;", "″");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#8217;", "’");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#972;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#973;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&eacute;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&acirc;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ecirc;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&egrave;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&euml;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&iuml;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ocirc;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ucirc;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ugrave;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ccedil;", "c");

                // HEADER_MATCH ends up as one of "HEADER_", "HEADER_M", "HEADER_Z" or "HEADER_MZ":
                // M when a keyword occurs in the head section, Z when a zone does.
                String HEADER_MATCH = String.Empty;

                Boolean HEADER_MOT_KEYWORDS = false;
                Boolean HEADER_MOT_CITIES = false;

                // Holds the first zone found in the head section, or stays empty. It becomes the
                // last field of the record handed to the capture routine.
                String HEADER_CITIES = String.Empty;

                // Lazy match of the first <head ...>...</head> block; Groups[1] is the inner text.
                // When nothing matches, Value is an empty string, so the length test below skips
                // the checks.
                String HEAD_BODY = System.Text.RegularExpressions.Regex.Match(PAGE_HTML_BRUT, @"<head.*?>(.*?)</head>", RegexOptions.Compiled).Groups[1].Value;

                // Head text of three characters or fewer is treated as absent and leaves both head
                // flags false.
                if (HEAD_BODY.Length > 3)
                {
                    // BigData selects Liste_MotCle_Raccourci, otherwise Liste_MotCle_Etendu is
                    // used. The title check and the score make the same choice, so all three
                    // measures use one list.
                    if (Program.ConfigurationRecherche.BigData == true)
                    {
                        // String.Contains is an ordinal substring test, so a keyword also matches
                        // inside longer words. The loop stops at the first hit, since only a yes
                        // or no is kept.
                        foreach (String MotCle in Liste_MotCle_Raccourci)
                        {
                            if (HEAD_BODY.Contains(MotCle) == true)
                            {
                                HEADER_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (String MotCle in Liste_MotCle_Etendu)
                        {
                            if (HEAD_BODY.Contains(MotCle) == true)
                            {
                                HEADER_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }

                    // Zones are checked in list order and the first one present wins, so
                    // HEADER_CITIES depends on the order of Liste_ZoneGeographique when several
                    // zones appear.
                    foreach (String Ville in Liste_ZoneGeographique)
                    {
                        if (HEAD_BODY.Contains(Ville) == true)
                        {
                            HEADER_CITIES = Ville;
                            HEADER_MOT_CITIES = true;
                            break;
                        }
                    }
                }

                // Flags are appended M before Z, so a page with both reads "HEADER_MZ", never
                // "HEADER_ZM".
                HEADER_MATCH = "HEADER_";

                if (HEADER_MOT_KEYWORDS == true)
                {
                    HEADER_MATCH += "M";
                }

                if (HEADER_MOT_CITIES == true)
                {
                    HEADER_MATCH += "Z";
                }

                // The title flags mirror the head flags, but the matched zone is not stored.
                // TITLE_MOT_KEYWORDS and TITLE_MOT_CITIES are used again in the domain rules
                // further down.
                String TITLE_MATCH = String.Empty;

                Boolean TITLE_MOT_KEYWORDS = false;
                Boolean TITLE_MOT_CITIES = false;

                // Same lazy capture as for the head, here of the first <title> element; the
                // newline-to-space step lets it span lines.
                String TITLE_BODY = System.Text.RegularExpressions.Regex.Match(PAGE_HTML_BRUT, @"<title.*?>(.*?)</title>", RegexOptions.Compiled).Groups[1].Value;

                // As with the head, a title of three characters or fewer sets neither flag.
                if (TITLE_BODY.Length > 3)
                {
                    if (Program.ConfigurationRecherche.BigData == true)
                    {
                        foreach (String MotCle in Liste_MotCle_Raccourci)
                        {
                            if (TITLE_BODY.Contains(MotCle) == true)
                            {
                                TITLE_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (String MotCle in Liste_MotCle_Etendu)
                        {
                            if (TITLE_BODY.Contains(MotCle) == true)
                            {
                                TITLE_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }

                    // Only presence matters for the title, so the loop breaks at the first zone
                    // found.
                    foreach (String Ville in Liste_ZoneGeographique)
                    {
                        if (TITLE_BODY.Contains(Ville) == true)
                        {
                            TITLE_MOT_CITIES = true;
                            break;
                        }
                    }
                }

                // Produces "TITRE_", "TITRE_M", "TITRE_Z" or "TITRE_MZ", which becomes the first
                // field of the record.
                TITLE_MATCH = "TITRE_";

                if (TITLE_MOT_KEYWORDS == true)
                {
                    TITLE_MATCH += "M";
                }

                if (TITLE_MOT_CITIES == true)
                {
                    TITLE_MATCH += "Z";
                }

                // Score counts keyword occurrences over the whole page, markup included, summed
                // across every keyword of the active list.
                Int32 Score = 0;

                if (Program.ConfigurationRecherche.BigData == true)
                {
                    foreach (String Mot in Liste_MotCle_Raccourci)
                    {
                        // Each keyword is escaped, so characters such as ".", "+" or "(" match
                        // literally. Matches do not overlap:
                        // with "vente" found 3 times and "achat" twice, Score is 5.
                        MatchCollection MatchCount = Regex.Matches(PAGE_HTML_BRUT, Regex.Escape(Mot));
                        Score += MatchCount.Count;
                    }
                }
                else
                {
                    foreach (String Mot in Liste_MotCle_Etendu)
                    {
                        MatchCollection MatchCount = Regex.Matches(PAGE_HTML_BRUT, Regex.Escape(Mot));
                        Score += MatchCount.Count;
                    }
                }

                // A page goes further if any keyword was counted, or always when Personne is set.
                // With Score 0 and Personne false nothing more happens, and the last line of the
                // method clears the busy slot.
                if ((Score > 0) || (Program.ConfigurationRecherche.Personne == true))
                {
                    // A single "@" anywhere in the page, in text or in markup, is enough to send
                    // the page to extraction.
                    if (PAGE_HTML_BRUT.Contains("@"))
                    {
                        URL_NORMAL_EXTRACT = TITLE_MATCH + "|" + REF + "|" + GEO + "|" + HEADER_MATCH + "|" + Score.ToString() + "|" + URL_NORMAL_EXTRACT + "|" + HEADER_CITIES;

                        // Dispatch by worker number; with Thread_ID fixed at 22, only the
                        // CaptureMail22 branch is taken. Each branch returns right after its call,
                        // so the RechercheBuzy clear at the end of the method is not reached on
                        // this path.
                        if (Thread_ID == 1)
                        {
                            CaptureMail1(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR,Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 2)
                        {
                            CaptureMail2(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 3)
                        {
                            CaptureMail3(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 4)
                        {
                            CaptureMail4(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 5)
                        {
                            CaptureMail5(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 6)
                        {
                            CaptureMail6(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 7)
                        {
                            CaptureMail7(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 8)
                        {
                            CaptureMail8(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 9)
                        {
                            CaptureMail9(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 10)
                        {
                            CaptureMail10(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 11)
                        {
                            CaptureMail11(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 12)
                        {
                            CaptureMail12(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 13)
                        {
                            CaptureMail13(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 14)
                        {
                            CaptureMail14(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 15)
                        {
                            CaptureMail15(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 16)
                        {
                            CaptureMail16(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 17)
                        {
                            CaptureMail17(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 18)
                        {
                            CaptureMail18(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 19)
                        {
                            CaptureMail19(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 20)
                        {
                            CaptureMail20(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 21)
                        {
                            CaptureMail21(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 22)
                        {
                            // The branch this worker takes: the folded page, the record, the queue
                            // name and the worker number are passed on.
                            CaptureMail22(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 23)
                        {
                            CaptureMail23(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 24)
                        {
                            CaptureMail24(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 25)
                        {
                            CaptureMail25(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 26)
                        {
                            CaptureMail26(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 27)
                        {
                            CaptureMail27(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 28)
                        {
                            CaptureMail28(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 29)
                        {
                            CaptureMail29(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 30)
                        {
                            CaptureMail30(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                    }
                    else
                    {
                        // With no "@" on the page, the host is recorded instead, so the site can
                        // still be offered as a contact source.
                        String NOM_DOMAINE = String.Empty;

                        try
                        {
                            // URL_NORMAL_EXTRACT is still the plain URL here, since the record is
                            // built only in the "@" branch. DnsSafeHost gives the host, which is
                            // added to Liste_URL_BlackList whatever the score. A URL that fails to
                            // parse leaves NOM_DOMAINE empty, and the test below filters that out.
                            Uri _url = new Uri(URL_NORMAL_EXTRACT);
                            NOM_DOMAINE = _url.DnsSafeHost;
                            Liste_URL_BlackList.Add(NOM_DOMAINE);
                        }
                        catch { }

                        // Only pages with more than 3 keyword occurrences are offered as potential
                        // sources. A Score of 1 to 3 ends with the host in Liste_URL_BlackList and
                        // nothing else.
                        if ((NOM_DOMAINE != String.Empty)
                        && (Score > 3))
                        {
                            NOM_DOMAINE = NOM_DOMAINE.Replace("www.", String.Empty);

                            // With geographic search on, the title must hold both a keyword and a
                            // zone, and GEO must contain "ZD" or "MD". With it off, a title
                            // keyword and "MD" in GEO are enough. So for GEO "MD" and a title with
                            // a keyword but no zone, only the non-geographic rule adds the domain.
                            if (Program.ConfigurationRecherche.RechercheGeographique == true)
                            {
                                if ((TITLE_MOT_KEYWORDS == true) && (TITLE_MOT_CITIES == true) && ((GEO.Contains("ZD")) || (GEO.Contains("MD"))))
                                {
                                    Ajout_Url_Email_Potentiel(NOM_DOMAINE);
                                }
                            }
                            else
                            {
                                if ((TITLE_MOT_KEYWORDS == true) && (GEO.Contains("MD")))
                                {
                                    Ajout_Url_Email_Potentiel(NOM_DOMAINE);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception error)
            {
                // Catches errors outside the inner download try, including one raised inside a
                // CaptureMail call. It logs the worker number and whatever URL_NORMAL_EXTRACT held
                // at that moment, either the plain URL or the built record.
                Console.WriteLine("[ERREUR RechercheEmail" + Thread_ID.ToString() + "] " + URL_NORMAL_EXTRACT + " - " + error.Message + "\r\n");
                RechercheBuzy[Thread_ID] = false;
            }

            // Reached after the outer catch and on every path that did not return earlier, such as
            // a page with no "@", so the run ends with the slot cleared.
            RechercheBuzy[Thread_ID] = false;
        }

        /// <summary>
        /// Runs the same pipeline as RechercheEmail22 but is bound to slot 23 of RechercheBuzy and
        /// to CaptureMail23. Both workers consume the same three shared lists, so an entry removed
        /// here is no longer there for the other worker.
        /// </summary>
        private void RechercheEmail23()
        {
            // Worker number 23. It names the busy slot cleared on each exit, and it is the only
            // value the dispatch chain below matches.
            Int32 Thread_ID = 23;
            // Kept outside the try for error logging. In the catch it shows the page URL or, once
            // an "@" was found, the composed record.
            String URL_NORMAL_EXTRACT = String.Empty;

            try
            {
                // All three queues empty means there is no work, and the slot is released at once.
                if ((Liste_URL_BING.Count == 0)
                && (Liste_URL_YAHOO.Count == 0)
                && (Liste_URL_GOOGLE.Count == 0))
                {
                    RechercheBuzy[Thread_ID] = false;
                    return;
                }

                String REF = String.Empty;
                String GEO = String.Empty;
                String MOTEUR = String.Empty;

                // Uniform pick among the three queues. A roll of 1 reads YAHOO even when BING
                // holds all remaining entries, and if YAHOO is empty the call ends with nothing
                // processed.
                Int32 RandNumber = ALEATOIRE.Next(3);

                if (RandNumber == 0)
                {
                    if (Liste_URL_BING.Count == 0)
                    {
                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    MOTEUR = "BING";

                    // Front entry of the BING list, split below into the REF, GEO and URL fields.
                    // An entry with fewer than three "|"-separated parts makes Split(...)[2]
                    // throw, and the outer catch logs it and clears the slot; the entry has
                    // already been removed by then.
                    String URL_ENR = Liste_URL_BING[0];
                    Liste_URL_BING.Remove(URL_ENR);

                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        // Keeps the debug list box in step with the queue when the debug display
                        // is on.
                        Program.FormMain.listBoxUrlRechercheBing.Items.Remove(URL_ENR);
                    }

                    REF = URL_ENR.Split('|')[0];
                    GEO = URL_ENR.Split('|')[1];
                    URL_NORMAL_EXTRACT = URL_ENR.Split('|')[2];
                }

                if (RandNumber == 1)
                {
                    if (Liste_URL_YAHOO.Count == 0)
                    {
                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    MOTEUR = "YAHOO";

                    // YAHOO branch, which expects the same REF|GEO|URL layout.
                    String URL_ENR = Liste_URL_YAHOO[0];
                    Liste_URL_YAHOO.Remove(URL_ENR);

                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(URL_ENR);
                    }

                    REF = URL_ENR.Split('|')[0];
                    GEO = URL_ENR.Split('|')[1];
                    URL_NORMAL_EXTRACT = URL_ENR.Split('|')[2];
                }

                if (RandNumber == 2)
                {
                    if (Liste_URL_GOOGLE.Count == 0)
                    {
                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    MOTEUR = "GOOGLE";

                    // GOOGLE branch, identical apart from the list, the list box and the MOTEUR
                    // value.
                    String URL_ENR = Liste_URL_GOOGLE[0];
                    Liste_URL_GOOGLE.Remove(URL_ENR);

                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(URL_ENR);
                    }

                    REF = URL_ENR.Split('|')[0];
                    GEO = URL_ENR.Split('|')[1];
                    URL_NORMAL_EXTRACT = URL_ENR.Split('|')[2];
                }

                String PAGE_HTML_BRUT = String.Empty;

                try
                {
                    // A short-lived WebClient is created for each page, carrying a fixed browser
                    // user-agent string on this request, and disposed when this block ends.
                    using System.Net.WebClient Receptor = new System.Net.WebClient();
                    Receptor.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");
                    // new Uri throws for a relative or malformed URL, and DownloadData throws for
                    // network failures and HTTP error statuses; both go to the inner catch.
                    Byte[] DownloadBuff = Receptor.DownloadData(new Uri(URL_NORMAL_EXTRACT));

                    // A page larger than REFUS_TAILLE_URL bytes ends the call with the slot
                    // cleared, before any text work is done.
                    if (DownloadBuff.Length > REFUS_TAILLE_URL)
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Console.WriteLine("[URL TROP LONGUE: " + URL_NORMAL_EXTRACT);
                        }

                        RechercheBuzy[Thread_ID] = false;
                        return;
                    }

                    // Two-step decode: the system default code page first, then UTF-8 if the
                    // decoded text mentions "UTF-8" in all-upper or all-lower case. Checking the
                    // first decoding works because that marker is plain ASCII in both encodings.
                    PAGE_HTML_BRUT = Encoding.Default.GetString(DownloadBuff);
                    if ((PAGE_HTML_BRUT.Contains("UTF-8")) || (PAGE_HTML_BRUT.Contains("utf-8")))
                    {
                        PAGE_HTML_BRUT = Encoding.UTF8.GetString(DownloadBuff);
                    }
                }
                catch
                {
                    // Failed fetches are reported only when the debug flag is on, and then the
                    // slot is released.
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                    {
                        Console.WriteLine("[ECHEC CHARGEMENT: " + URL_NORMAL_EXTRACT);
                    }

                    RechercheBuzy[Thread_ID] = false;
                    return;
                }

                // Case is normalised before the folding loop, so uppercase accented letters are
                // first lowered and then fall into the same branches.
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.ToLower();

                System.Text.StringBuilder Resultat_Filtration = new System.Text.StringBuilder();
                // Per-character fold over the lowercased page; the StringBuilder collects exactly
                // one output character per input character.
                foreach (char ch in PAGE_HTML_BRUT)
                {
                    if (ch == 228 || ch == 225 || ch == 224 || ch == 226 || ch == 227 || ch == 229)
                    {
                        Resultat_Filtration.Append('a');
                    }
                    else if (ch == 233 || ch == 232 || ch == 234 || ch == 235)
                    {
                        Resultat_Filtration.Append('e');
                    }
                    else if (ch == 236 || ch == 237 || ch == 239 || ch == 238)
                    {
                        Resultat_Filtration.Append('i');
                    }
                    else if (ch == 242 || ch == 243 || ch == 244 || ch == 246 || ch == 245)
                    {
                        Resultat_Filtration.Append('o');
                    }
                    else if (ch == 249 || ch == 250 || ch == 252 || ch == 251)
                    {
                        Resultat_Filtration.Append('u');
                    }
                    else if (ch == 255 || ch == 253)
                    {
                        Resultat_Filtration.Append('y');
                    }
                    else if (ch == 231)
                    {
                        Resultat_Filtration.Append('c');
                    }
                    else if (ch == 241)
                    {
                        Resultat_Filtration.Append('n');
                    }
                    else if (ch == 10)
                    {
                        // Line feeds become spaces so that the "." in the head and title patterns
                        // can cross line breaks.
                        Resultat_Filtration.Append(' ');
                    }
                    else
                    {
                        Resultat_Filtration.Append(ch);
                    }
                }

                // The folded text replaces the page, and the reference handling below works on it.
                PAGE_HTML_BRUT = Resultat_Filtration.ToString();

                // References are turned into plain letters only after lowercasing, which is why
                // only lowercase reference names appear in this list.
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#224;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#225;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#226;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#227;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#231;", "c");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#232;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#233;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#234;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#235;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#236;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#237;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#238;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#239;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#241;", "n");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#242;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#243;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#244;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#245;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#246;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#361;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#8242;", "′");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#8243;", "″");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#8217;", "’");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#972;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&#973;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&eacute;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&acirc;", "a");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ecirc;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&egrave;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&euml;", "e");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&iuml;", "i");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ocirc;", "o");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ucirc;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ugrave;", "u");
                PAGE_HTML_BRUT = PAGE_HTML_BRUT.Replace("&ccedil;", "c");

                // The head flags build a code again, such as "HEADER_Z" for a head that names a
                // zone but no keyword.
                String HEADER_MATCH = String.Empty;

                Boolean HEADER_MOT_KEYWORDS = false;
                Boolean HEADER_MOT_CITIES = false;

                String HEADER_CITIES = String.Empty;

                // First head block, matched lazily. An empty capture, when there is no head,
                // leaves HEAD_BODY empty and all head flags false.
                String HEAD_BODY = System.Text.RegularExpressions.Regex.Match(PAGE_HTML_BRUT, @"<head.*?>(.*?)</head>", RegexOptions.Compiled).Groups[1].Value;

                if (HEAD_BODY.Length > 3)
                {
                    // The BigData setting picks which keyword list is tested; the title check and
                    // the score below make the same choice.
                    if (Program.ConfigurationRecherche.BigData == true)
                    {
                        foreach (String MotCle in Liste_MotCle_Raccourci)
                        {
                            if (HEAD_BODY.Contains(MotCle) == true)
                            {
                                HEADER_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (String MotCle in Liste_MotCle_Etendu)
                        {
                            if (HEAD_BODY.Contains(MotCle) == true)
                            {
                                HEADER_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }

                    // The first zone found in the head is kept in HEADER_CITIES, and the loop ends
                    // there.
                    foreach (String Ville in Liste_ZoneGeographique)
                    {
                        if (HEAD_BODY.Contains(Ville) == true)
                        {
                            HEADER_CITIES = Ville;
                            HEADER_MOT_CITIES = true;
                            break;
                        }
                    }
                }

                HEADER_MATCH = "HEADER_";

                if (HEADER_MOT_KEYWORDS == true)
                {
                    HEADER_MATCH += "M";
                }

                if (HEADER_MOT_CITIES == true)
                {
                    HEADER_MATCH += "Z";
                }

                String TITLE_MATCH = String.Empty;

                Boolean TITLE_MOT_KEYWORDS = false;
                Boolean TITLE_MOT_CITIES = false;

                // Title text taken from the first <title> element, or empty when there is none.
                String TITLE_BODY = System.Text.RegularExpressions.Regex.Match(PAGE_HTML_BRUT, @"<title.*?>(.*?)</title>", RegexOptions.Compiled).Groups[1].Value;

                if (TITLE_BODY.Length > 3)
                {
                    if (Program.ConfigurationRecherche.BigData == true)
                    {
                        foreach (String MotCle in Liste_MotCle_Raccourci)
                        {
                            if (TITLE_BODY.Contains(MotCle) == true)
                            {
                                TITLE_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (String MotCle in Liste_MotCle_Etendu)
                        {
                            if (TITLE_BODY.Contains(MotCle) == true)
                            {
                                TITLE_MOT_KEYWORDS = true;
                                break;
                            }
                        }
                    }

                    // Zone presence in the title feeds the geographic domain rule further down.
                    foreach (String Ville in Liste_ZoneGeographique)
                    {
                        if (TITLE_BODY.Contains(Ville) == true)
                        {
                            TITLE_MOT_CITIES = true;
                            break;
                        }
                    }
                }

                TITLE_MATCH = "TITRE_";

                if (TITLE_MOT_KEYWORDS == true)
                {
                    TITLE_MATCH += "M";
                }

                if (TITLE_MOT_CITIES == true)
                {
                    TITLE_MATCH += "Z";
                }

                // Sum of regex match counts for every keyword of the active list over the whole
                // folded page; a keyword that never appears adds 0.
                Int32 Score = 0;

                if (Program.ConfigurationRecherche.BigData == true)
                {
                    foreach (String Mot in Liste_MotCle_Raccourci)
                    {
                        // Regex.Matches takes each keyword escaped, as literal text, and returns
                        // non-overlapping hits; reading Count forces a full scan of the page for
                        // each keyword.
                        MatchCollection MatchCount = Regex.Matches(PAGE_HTML_BRUT, Regex.Escape(Mot));
                        Score += MatchCount.Count;
                    }
                }
                else
                {
                    foreach (String Mot in Liste_MotCle_Etendu)
                    {
                        MatchCollection MatchCount = Regex.Matches(PAGE_HTML_BRUT, Regex.Escape(Mot));
                        Score += MatchCount.Count;
                    }
                }

                // Personne mode lets pages through even with Score 0, so in that mode any page
                // with an "@" reaches the capture routine.
                if ((Score > 0) || (Program.ConfigurationRecherche.Personne == true))
                {
                    // The "@" test is a plain substring check on the folded page.
                    if (PAGE_HTML_BRUT.Contains("@"))
                    {
                        // The record fields in order are: title code, REF, GEO, head code, Score,
                        // page URL and head zone. A consumer splitting on "|" gets seven parts, or
                        // more if a field itself contains "|".
                        URL_NORMAL_EXTRACT = TITLE_MATCH + "|" + REF + "|" + GEO + "|" + HEADER_MATCH + "|" + Score.ToString() + "|" + URL_NORMAL_EXTRACT + "|" + HEADER_CITIES;

                        // Only the branch for 23 matches. After CaptureMail23 returns, this method
                        // returns without reaching the final busy-slot clear.
                        if (Thread_ID == 1)
                        {
                            CaptureMail1(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 2)
                        {
                            CaptureMail2(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 3)
                        {
                            CaptureMail3(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 4)
                        {
                            CaptureMail4(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 5)
                        {
                            CaptureMail5(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 6)
                        {
                            CaptureMail6(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 7)
                        {
                            CaptureMail7(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 8)
                        {
                            CaptureMail8(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 9)
                        {
                            CaptureMail9(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 10)
                        {
                            CaptureMail10(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 11)
                        {
                            CaptureMail11(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 12)
                        {
                            CaptureMail12(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 13)
                        {
                            CaptureMail13(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 14)
                        {
                            CaptureMail14(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 15)
                        {
                            CaptureMail15(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 16)
                        {
                            CaptureMail16(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 17)
                        {
                            CaptureMail17(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 18)
                        {
                            CaptureMail18(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 19)
                        {
                            CaptureMail19(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 20)
                        {
                            CaptureMail20(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 21)
                        {
                            CaptureMail21(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 22)
                        {
                            CaptureMail22(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 23)
                        {
                            // Worker 23's hand-off passes the page text, the record, the queue
                            // name and the worker number.
                            CaptureMail23(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 24)
                        {
                            CaptureMail24(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 25)
                        {
                            CaptureMail25(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 26)
                        {
                            CaptureMail26(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 27)
                        {
                            CaptureMail27(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 28)
                        {
                            CaptureMail28(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 29)
                        {
                            CaptureMail29(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                        else if (Thread_ID == 30)
                        {
                            CaptureMail30(PAGE_HTML_BRUT, URL_NORMAL_EXTRACT, MOTEUR, Thread_ID);
                            return;
                        }
                    }
                    else
                    {
                        // Without an "@", the domain path runs, and NOM_DOMAINE stays empty if the
                        // URL cannot be parsed.
                        String NOM_DOMAINE = String.Empty;

                        try
                        {
                            // Every page that reaches this point and parses as a Uri has its host
                            // added to Liste_URL_BlackList, even when it does not qualify as a
                            // potential source below.
                            Uri _url = new Uri(URL_NORMAL_EXTRACT);
                            NOM_DOMAINE = _url.DnsSafeHost;
                            Liste_URL_BlackList.Add(NOM_DOMAINE);
                        }
                        catch { }

                        // Worked case: Score 4 with a parsed host passes this test, while Score 3
                        // stops here.
                        if ((NOM_DOMAINE != String.Empty)
                        && (Score > 3))
                        {
                            NOM_DOMAINE = NOM_DOMAINE.Replace("www.", String.Empty);

                            // Geographic mode needs a keyword and a zone in the title plus "ZD" or
                            // "MD" in GEO; otherwise a title keyword plus "MD" in GEO is enough.
                            if (Program.ConfigurationRecherche.RechercheGeographique == true)
                            {
                                if ((TITLE_MOT_KEYWORDS == true) && (TITLE_MOT_CITIES == true) && ((GEO.Contains("ZD")) || (GEO.Contains("MD"))))
                                {
                                    Ajout_Url_Email_Potentiel(NOM_DOMAINE);
                                }
                            }
                            else
                            {
                                if ((TITLE_MOT_KEYWORDS == true) && (GEO.Contains("MD")))
                                {
                                    Ajout_Url_Email_Potentiel(NOM_DOMAINE);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception error)
            {
                // Covers errors outside the inner download try, such as a malformed queued entry
                // or an exception from the capture call, and clears the slot.
                Console.WriteLine("[ERREUR RechercheEmail" + Thread_ID.ToString() + "] " + URL_NORMAL_EXTRACT + " - " + error.Message + "\r\n");
                RechercheBuzy[Thread_ID] = false;
            }

            // Final release of slot 23, reached after normal completion and after the outer catch.
            RechercheBuzy[Thread_ID] = false;
        }
	}
}
