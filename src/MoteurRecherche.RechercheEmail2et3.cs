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
        private void RechercheEmail2()
        {           
            int moteur = 2;
            string Enoncé = string.Empty;
            try
            {
                if (Liste_URL_BING.Count == 0 && Liste_URL_YAHOO.Count == 0 && Liste_URL_GOOGLE.Count == 0)
                {
                    RechercheBuzy[moteur] = false;
                    return;
                }

                //choisir le moteur de recherche
                string info = string.Empty;
                string cible = string.Empty;
                string distributeur = string.Empty;

                int aleatoire = ALEATOIRE.Next(3);

                if (aleatoire == 0)
                {
                    if (Liste_URL_BING.Count == 0)
                    {
                        RechercheBuzy[moteur] = false;
                        return;
                    }
                    distributeur = "BING"; 
                    string element = Liste_URL_BING[0];
                    Liste_URL_BING.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheBing.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    Enoncé = element.Split('|')[2];
                }
                if (aleatoire == 1)
                {
                    if (Liste_URL_YAHOO.Count == 0)
                    {
                        RechercheBuzy[moteur] = false;
                        return;
                    }
                    distributeur = "YAHOO"; 
                    string element = Liste_URL_YAHOO[0];
                    Liste_URL_YAHOO.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    Enoncé = element.Split('|')[2];
                }
                if (aleatoire == 2)
                {
                    if (Liste_URL_GOOGLE.Count == 0)
                    {
                        RechercheBuzy[moteur] = false;
                        return;
                    }
                    distributeur = "GOOGLE"; 
                    string element = Liste_URL_GOOGLE[0];
                    Liste_URL_GOOGLE.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    Enoncé = element.Split('|')[2];
                }

                string source = string.Empty;

                #region >>>>>> Request Url <<<<<<

                try
                {
                    using System.Net.WebClient client = new System.Net.WebClient();

                    client.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");

                    byte[] buffer = client.DownloadData(new System.Uri(Enoncé));

                    if (buffer.Length > REFUS_TAILLE_URL) 
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[URL TROP LONGUE: " + Enoncé);
                        RechercheBuzy[moteur] = false;
                        return;
                    }

                    source = System.Text.Encoding.Default.GetString(buffer);

                    if (source.Contains("UTF-8") || source.Contains("utf-8")) source = System.Text.Encoding.UTF8.GetString(buffer);

                }
                catch
                {
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[ECHEC CHARGEMENT: " + Enoncé);
                    RechercheBuzy[moteur] = false;
                    return;
                }


                #endregion

                #region >>>>>> Transofrmer source pour recherche mot-cle exact <<<<<<

                source = source.ToLower();

                System.Text.StringBuilder build = new System.Text.StringBuilder();

                char[] charsLine = source.ToCharArray();

                foreach (
                    char consony in charsLine )
                {
                    if (consony == 228 || consony == 225 || consony == 224 || consony == 226 || consony == 227 || consony == 229)
                    {
                        build.Append('a');
                    }
                    else if (consony == 233 || consony == 232 || consony == 234 || consony == 235)
                    {
                        build.Append('e');
                    }
                    else if (consony == 236 || consony == 237 || consony == 239 || consony == 238)
                    {
                        build.Append('i');
                    }
                    else if (consony == 242 || consony == 243 || consony == 244 || consony == 246 || consony == 245)
                    {
                        build.Append('o');
                    }
                    else if (consony == 249 || consony == 250 || consony == 252 || consony == 251)
                    {
                        build.Append('u');
                    }
                    else if (consony == 255 || consony == 253)
                    {
                        build.Append('y');
                    }
                    else if (consony == 231)
                    {
                        build.Append('c');
                    }
                    else if (consony == 241)
                    {
                        build.Append('n');
                    }
                    else if (consony == 10)
                    {
                        build.Append(' ');
                    }
                    else
                    {
                        build.Append(consony);
                    }
                }

                source = build.ToString();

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
                if (pertinence > 0 || Program.ConfigurationRecherche.Personne)
                {
                    if (source.Contains("@"))
                    {
                        Enoncé = titre + "|" + info + "|" + cible + "|" + header + "|" + pertinence.ToString() + "|" + Enoncé + "|" + header_Chaine;
                        if (moteur == 1) { CaptureMail1(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 2) { CaptureMail2(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 3) { CaptureMail3(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 4) { CaptureMail4(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 5) { CaptureMail5(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 6) { CaptureMail6(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 7) { CaptureMail7(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 8) { CaptureMail8(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 9) { CaptureMail9(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 10) { CaptureMail10(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 11) { CaptureMail11(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 12) { CaptureMail12(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 13) { CaptureMail13(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 14) { CaptureMail14(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 15) { CaptureMail15(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 16) { CaptureMail16(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 17) { CaptureMail17(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 18) { CaptureMail18(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 19) { CaptureMail19(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 20) { CaptureMail20(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 21) { CaptureMail21(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 22) { CaptureMail22(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 23) { CaptureMail23(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 24) { CaptureMail24(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 25) { CaptureMail25(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 26) { CaptureMail26(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 27) { CaptureMail27(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 28) { CaptureMail28(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 29) { CaptureMail29(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 30) { CaptureMail30(source, Enoncé, distributeur, moteur); return; }
                    }
                    else
                    {
                        string NomDeDomaine = string.Empty;
                        try
                        {
                            System.Uri myUri = new System.Uri(Enoncé);
                            NomDeDomaine = myUri.DnsSafeHost;
                            Liste_URL_BlackList.Add(NomDeDomaine);
                        }
                        catch
                        {
                        }
                        if (NomDeDomaine != string.Empty && pertinence > 3)
                        {
                            NomDeDomaine = NomDeDomaine.Replace("www.", string.Empty);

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
                System.Console.WriteLine("[ERREUR RechercheEmail" + moteur.ToString() + "] " + Enoncé + " - " + ex.Message + "\r\n");
                RechercheBuzy[moteur] = false;
            }
            RechercheBuzy[moteur] = false;
        }

        private void RechercheEmail3()
        {           
            int moteur = 3;
            string Enoncé = string.Empty;
            try
            {
                if (Liste_URL_BING.Count == 0 && Liste_URL_YAHOO.Count == 0 && Liste_URL_GOOGLE.Count == 0)
                {
                    RechercheBuzy[moteur] = false;
                    return;
                }

                //choisir le moteur de recherche
                string info = string.Empty;
                string cible = string.Empty;
                string distributeur = string.Empty;

                int aleatoire = ALEATOIRE.Next(3);

                if (aleatoire == 0)
                {
                    if (Liste_URL_BING.Count == 0)
                    {
                        RechercheBuzy[moteur] = false;
                        return;
                    }
                    distributeur = "BING"; 
                    string element = Liste_URL_BING[0];
                    Liste_URL_BING.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheBing.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    Enoncé = element.Split('|')[2];
                }
                if (aleatoire == 1)
                {
                    if (Liste_URL_YAHOO.Count == 0)
                    {
                        RechercheBuzy[moteur] = false;
                        return;
                    }
                    distributeur = "YAHOO"; 
                    string element = Liste_URL_YAHOO[0];
                    Liste_URL_YAHOO.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    Enoncé = element.Split('|')[2];
                }
                if (aleatoire == 2)
                {
                    if (Liste_URL_GOOGLE.Count == 0)
                    {
                        RechercheBuzy[moteur] = false;
                        return;
                    }
                    distributeur = "GOOGLE"; 
                    string element = Liste_URL_GOOGLE[0];
                    Liste_URL_GOOGLE.Remove(element);
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(element);
                    info = element.Split('|')[0];
                    cible = element.Split('|')[1];
                    Enoncé = element.Split('|')[2];
                }

                string source = string.Empty;

                #region >>>>>> Request Url <<<<<<

                try
                {
                    using System.Net.WebClient client = new System.Net.WebClient();

                    client.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");

                    byte[] buffer = client.DownloadData(new System.Uri(Enoncé));

                    if (buffer.Length > REFUS_TAILLE_URL) 
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[URL TROP LONGUE: " + Enoncé);
                        RechercheBuzy[moteur] = false;
                        return;
                    }

                    source = System.Text.Encoding.Default.GetString(buffer);

                    if (source.Contains("UTF-8") || source.Contains("utf-8")) source = System.Text.Encoding.UTF8.GetString(buffer);

                }
                catch
                {
                    if (Program.DEBUG_AFFICHE_INFO_MOTEUR) System.Console.WriteLine("[ECHEC CHARGEMENT: " + Enoncé);
                    RechercheBuzy[moteur] = false;
                    return;
                }


                #endregion

                #region >>>>>> Transofrmer source pour recherche mot-cle exact <<<<<<

                source = source.ToLower();

                System.Text.StringBuilder build = new System.Text.StringBuilder();

                char[] charsLine = source.ToCharArray();

                foreach (
                    char consony in charsLine )
                {
                    if (consony == 228 || consony == 225 || consony == 224 || consony == 226 || consony == 227 || consony == 229)
                    {
                        build.Append('a');
                    }
                    else if (consony == 233 || consony == 232 || consony == 234 || consony == 235)
                    {
                        build.Append('e');
                    }
                    else if (consony == 236 || consony == 237 || consony == 239 || consony == 238)
                    {
                        build.Append('i');
                    }
                    else if (consony == 242 || consony == 243 || consony == 244 || consony == 246 || consony == 245)
                    {
                        build.Append('o');
                    }
                    else if (consony == 249 || consony == 250 || consony == 252 || consony == 251)
                    {
                        build.Append('u');
                    }
                    else if (consony == 255 || consony == 253)
                    {
                        build.Append('y');
                    }
                    else if (consony == 231)
                    {
                        build.Append('c');
                    }
                    else if (consony == 241)
                    {
                        build.Append('n');
                    }
                    else if (consony == 10)
                    {
                        build.Append(' ');
                    }
                    else
                    {
                        build.Append(consony);
                    }
                }

                source = build.ToString();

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
                if (pertinence > 0 || Program.ConfigurationRecherche.Personne)
                {
                    if (source.Contains("@"))
                    {
                        Enoncé = titre + "|" + info + "|" + cible + "|" + header + "|" + pertinence.ToString() + "|" + Enoncé + "|" + header_Chaine;
                        if (moteur == 1) { CaptureMail1(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 2) { CaptureMail2(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 3) { CaptureMail3(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 4) { CaptureMail4(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 5) { CaptureMail5(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 6) { CaptureMail6(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 7) { CaptureMail7(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 8) { CaptureMail8(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 9) { CaptureMail9(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 10) { CaptureMail10(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 11) { CaptureMail11(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 12) { CaptureMail12(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 13) { CaptureMail13(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 14) { CaptureMail14(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 15) { CaptureMail15(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 16) { CaptureMail16(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 17) { CaptureMail17(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 18) { CaptureMail18(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 19) { CaptureMail19(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 20) { CaptureMail20(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 21) { CaptureMail21(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 22) { CaptureMail22(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 23) { CaptureMail23(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 24) { CaptureMail24(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 25) { CaptureMail25(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 26) { CaptureMail26(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 27) { CaptureMail27(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 28) { CaptureMail28(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 29) { CaptureMail29(source, Enoncé, distributeur, moteur); return; }
                        if (moteur == 30) { CaptureMail30(source, Enoncé, distributeur, moteur); return; }
                    }
                    else
                    {
                        string NomDeDomaine = string.Empty;
                        try
                        {
                            System.Uri myUri = new System.Uri(Enoncé);
                            NomDeDomaine = myUri.DnsSafeHost;
                            Liste_URL_BlackList.Add(NomDeDomaine);
                        }
                        catch
                        {
                        }
                        if (NomDeDomaine != string.Empty && pertinence > 3)
                        {
                            NomDeDomaine = NomDeDomaine.Replace("www.", string.Empty);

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
                System.Console.WriteLine("[ERREUR RechercheEmail" + moteur.ToString() + "] " + Enoncé + " - " + ex.Message + "\r\n");
                RechercheBuzy[moteur] = false;
            }
            RechercheBuzy[moteur] = false;
        }
    }
}
