using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace mileto 
{
    internal partial class MoteurRecherche
    {
        private void RechercheEmail10()
        {
            int index = 10;
            string value = string.Empty;
            try
            {
                if (this.Liste_URL_BING.Count == 0 && this.Liste_URL_YAHOO.Count == 0 && this.Liste_URL_GOOGLE.Count == 0)
                {
                    this.RechercheBuzy[index] = false;
                }
                else
                {
                    string value2 = string.Empty;
                    string value3 = string.Empty;
                    string text = string.Empty;
                    int num = this.ALEATOIRE.Next(3);
                    if (num == 0)
                    {
                        if (this.Liste_URL_BING.Count == 0)
                        {
                            this.RechercheBuzy[index] = false;
                            return;
                        }
                        text = "BING";
                        string text2 = this.Liste_URL_BING[0];
                        this.Liste_URL_BING.Remove(text2);
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Program.FormMain.listBoxUrlRechercheBing.Items.Remove(text2);
                        }
                        value2 = text2.Split('|')[0];
                        value3 = text2.Split('|')[1];
                        value = text2.Split('|')[2];
                    }
                    if (num == 1)
                    {
                        if (this.Liste_URL_YAHOO.Count == 0)
                        {
                            this.RechercheBuzy[index] = false;
                            return;
                        }
                        text = "YAHOO";
                        string text2 = this.Liste_URL_YAHOO[0];
                        this.Liste_URL_YAHOO.Remove(text2);
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(text2);
                        }
                        value2 = text2.Split('|')[0];
                        value3 = text2.Split('|')[1];
                        value = text2.Split('|')[2];
                    }
                    if (num == 2)
                    {
                        if (this.Liste_URL_GOOGLE.Count == 0)
                        {
                            this.RechercheBuzy[index] = false;
                            return;
                        }
                        text = "GOOGLE";
                        string text2 = this.Liste_URL_GOOGLE[0];
                        this.Liste_URL_GOOGLE.Remove(text2);
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(text2);
                        }
                        value2 = text2.Split('|')[0];
                        value3 = text2.Split('|')[1];
                        value = text2.Split('|')[2];
                    }
                    string text3 = string.Empty;
                    try
                    {
                        using System.Net.WebClient webClient = new System.Net.WebClient();
                        webClient.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");
                        byte[] bytes = webClient.DownloadData(new System.Uri(value));
                        if ((double)bytes.Length > this.REFUS_TAILLE_URL)
                        {
                            if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                            {
                                Console.WriteLine("[URL TROP LONGUE: " + value);
                            }
                            this.RechercheBuzy[index] = false;
                            return;
                        }
                        text3 = System.Text.Encoding.Default.GetString(bytes);
                        if (text3.Contains("UTF-8") || text3.Contains("utf-8"))
                        {
                            text3 = System.Text.Encoding.UTF8.GetString(bytes);
                        }
                    }
                    catch
                    {
                        if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                        {
                            Console.WriteLine("[ECHEC CHARGEMENT: " + value);
                        }
                        this.RechercheBuzy[index] = false;
                        return;
                    }
                    text3 = text3.ToLower();
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    char[] array = text3.ToCharArray();
                    for (int i = 0; i < array.Length; i++)
                    {
                        char c = array[i];
                        if (c == 'ä' || c == 'á' || c == 'à' || c == 'â' || c == 'ã' || c == 'å')
                        {
                            stringBuilder.Append('a');
                        }
                        else if (c == 'é' || c == 'è' || c == 'ê' || c == 'ë')
                        {
                            stringBuilder.Append('e');
                        }
                        else if (c == 'ì' || c == 'í' || c == 'ï' || c == 'î')
                        {
                            stringBuilder.Append('i');
                        }
                        else if (c == 'ò' || c == 'ó' || c == 'ô' || c == 'ö' || c == 'õ')
                        {
                            stringBuilder.Append('o');
                        }
                        else if (c == 'ù' || c == 'ú' || c == 'ü' || c == 'û')
                        {
                            stringBuilder.Append('u');
                        }
                        else if (c == 'ÿ' || c == 'ý')
                        {
                            stringBuilder.Append('y');
                        }
                        else if (c == 'ç')
                        {
                            stringBuilder.Append('c');
                        }
                        else if (c == 'ñ')
                        {
                            stringBuilder.Append('n');
                        }
                        else if (c == '\n')
                        {
                            stringBuilder.Append(' ');
                        }
                        else
                        {
                            stringBuilder.Append(c);
                        }
                    }
                    text3 = stringBuilder.ToString();
                    text3 = text3.Replace("&#224;", "a");
                    text3 = text3.Replace("&#225;", "a");
                    text3 = text3.Replace("&#226;", "a");
                    text3 = text3.Replace("&#227;", "a");
                    text3 = text3.Replace("&#231;", "c");
                    text3 = text3.Replace("&#232;", "e");
                    text3 = text3.Replace("&#233;", "e");
                    text3 = text3.Replace("&#234;", "e");
                    text3 = text3.Replace("&#235;", "e");
                    text3 = text3.Replace("&#236;", "i");
                    text3 = text3.Replace("&#237;", "i");
                    text3 = text3.Replace("&#238;", "i");
                    text3 = text3.Replace("&#239;", "i");
                    text3 = text3.Replace("&#241;", "n");
                    text3 = text3.Replace("&#242;", "o");
                    text3 = text3.Replace("&#243;", "o");
                    text3 = text3.Replace("&#244;", "o");
                    text3 = text3.Replace("&#245;", "o");
                    text3 = text3.Replace("&#246;", "o");
                    text3 = text3.Replace("&#361;", "u");
                    text3 = text3.Replace("&#8242;", "′");
                    text3 = text3.Replace("&#8243;", "″");
                    text3 = text3.Replace("&#8217;", "’");
                    text3 = text3.Replace("&#972;", "o");
                    text3 = text3.Replace("&#973;", "u");
                    text3 = text3.Replace("&eacute;", "e");
                    text3 = text3.Replace("&acirc;", "a");
                    text3 = text3.Replace("&ecirc;", "e");
                    text3 = text3.Replace("&egrave;", "e");
                    text3 = text3.Replace("&euml;", "e");
                    text3 = text3.Replace("&iuml;", "i");
                    text3 = text3.Replace("&ocirc;", "o");
                    text3 = text3.Replace("&ucirc;", "u");
                    text3 = text3.Replace("&ugrave;", "u");
                    text3 = text3.Replace("&ccedil;", "c");
                    string text4 = string.Empty;
                    bool flag = false;
                    bool flag2 = false;
                    string text5 = string.Empty;
                    string value4 = System.Text.RegularExpressions.Regex.Match(text3, "<head.*?>(.*?)</head>", System.Text.RegularExpressions.RegexOptions.Compiled).Groups[1].Value;
                    if (value4.Length > 3)
                    {
                        if (Program.ConfigurationRecherche.BigData)
                        {
                            System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Raccourci.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                string current = enumerator.Current;
                                if (value4.Contains(current))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Etendu.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                string current = enumerator.Current;
                                if (value4.Contains(current))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        System.Collections.Specialized.StringEnumerator enumerator2 = this.Liste_ZoneGeographique.GetEnumerator();
                        while (enumerator2.MoveNext())
                        {
                            string current = enumerator2.Current;
                            if (value4.Contains(current))
                            {
                                text5 = current;
                                flag2 = true;
                                break;
                            }
                        }
                    }
                    text4 = "HEADER_";
                    if (flag)
                    {
                        text4 += "M";
                    }
                    if (flag2)
                    {
                        text4 += "Z";
                    }
                    string text6 = string.Empty;
                    bool flag3 = false;
                    bool flag4 = false;
                    string value5 = System.Text.RegularExpressions.Regex.Match(text3, "<title.*?>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.Compiled).Groups[1].Value;
                    if (value5.Length > 3)
                    {
                        if (Program.ConfigurationRecherche.BigData)
                        {
                            System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Raccourci.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                string current = enumerator.Current;
                                if (value5.Contains(current))
                                {
                                    flag3 = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Etendu.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                string current = enumerator.Current;
                                if (value5.Contains(current))
                                {
                                    flag3 = true;
                                    break;
                                }
                            }
                        }
                        System.Collections.Specialized.StringEnumerator enumerator2 = this.Liste_ZoneGeographique.GetEnumerator();
                        while (enumerator2.MoveNext())
                        {
                            string current = enumerator2.Current;
                            if (value5.Contains(current))
                            {
                                flag4 = true;
                                break;
                            }
                        }
                    }
                    text6 = "TITRE_";
                    if (flag3)
                    {
                        text6 += "M";
                    }
                    if (flag4)
                    {
                        text6 += "Z";
                    }
                    int num3 = 0;
                    if (Program.ConfigurationRecherche.BigData)
                    {
                        System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Raccourci.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            string current = enumerator.Current;
                            System.Text.RegularExpressions.MatchCollection matchCollection = System.Text.RegularExpressions.Regex.Matches(text3, System.Text.RegularExpressions.Regex.Escape(current));
                            num3 += matchCollection.Count;
                        }
                    }
                    else
                    {
                        System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Etendu.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            string current = enumerator.Current;
                            System.Text.RegularExpressions.MatchCollection matchCollection = System.Text.RegularExpressions.Regex.Matches(text3, System.Text.RegularExpressions.Regex.Escape(current));
                            num3 += matchCollection.Count;
                        }
                    }
                    if (num3 <= 0 && !Program.ConfigurationRecherche.Personne)
                    {
                        this.RechercheBuzy[index] = false;
                        return;
                    }
                    if (text3.Contains("@"))
                    {
                        value = string.Concat(new string[]
                        {
                            text6,
                            "|",
                            value2,
                            "|",
                            value3,
                            "|",
                            text4,
                            "|",
                            num3.ToString(),
                            "|",
                            value,
                            "|",
                            text5
                        });
                        if (index == 1)
                        {
                            this.CaptureMail1(text3, value, text, index);
                            return;
                        }
                        if (index == 2)
                        {
                            this.CaptureMail2(text3, value, text, index);
                            return;
                        }
                        if (index == 3)
                        {
                            this.CaptureMail3(text3, value, text, index);
                            return;
                        }
                        if (index == 4)
                        {
                            this.CaptureMail4(text3, value, text, index);
                            return;
                        }
                        if (index == 5)
                        {
                            this.CaptureMail5(text3, value, text, index);
                            return;
                        }
                        if (index == 6)
                        {
                            this.CaptureMail6(text3, value, text, index);
                            return;
                        }
                        if (index == 7)
                        {
                            this.CaptureMail7(text3, value, text, index);
                            return;
                        }
                        if (index == 8)
                        {
                            this.CaptureMail8(text3, value, text, index);
                            return;
                        }
                        if (index == 9)
                        {
                            this.CaptureMail9(text3, value, text, index);
                            return;
                        }
                        if (index == 10)
                        {
                            this.CaptureMail10(text3, value, text, index);
                            return;
                        }
                        if (index == 11)
                        {
                            this.CaptureMail11(text3, value, text, index);
                            return;
                        }
                        if (index == 12)
                        {
                            this.CaptureMail12(text3, value, text, index);
                            return;
                        }
                        if (index == 13)
                        {
                            this.CaptureMail13(text3, value, text, index);
                            return;
                        }
                        if (index == 14)
                        {
                            this.CaptureMail14(text3, value, text, index);
                            return;
                        }
                        if (index == 15)
                        {
                            this.CaptureMail15(text3, value, text, index);
                            return;
                        }
                        if (index == 16)
                        {
                            this.CaptureMail16(text3, value, text, index);
                            return;
                        }
                        if (index == 17)
                        {
                            this.CaptureMail17(text3, value, text, index);
                            return;
                        }
                        if (index == 18)
                        {
                            this.CaptureMail18(text3, value, text, index);
                            return;
                        }
                        if (index == 19)
                        {
                            this.CaptureMail19(text3, value, text, index);
                            return;
                        }
                        if (index == 20)
                        {
                            this.CaptureMail20(text3, value, text, index);
                            return;
                        }
                        if (index == 21)
                        {
                            this.CaptureMail21(text3, value, text, index);
                            return;
                        }
                        if (index == 22)
                        {
                            this.CaptureMail22(text3, value, text, index);
                            return;
                        }
                        if (index == 23)
                        {
                            this.CaptureMail23(text3, value, text, index);
                            return;
                        }
                        if (index == 24)
                        {
                            this.CaptureMail24(text3, value, text, index);
                            return;
                        }
                        if (index == 25)
                        {
                            this.CaptureMail25(text3, value, text, index);
                            return;
                        }
                        if (index == 26)
                        {
                            this.CaptureMail26(text3, value, text, index);
                            return;
                        }
                        if (index == 27)
                        {
                            this.CaptureMail27(text3, value, text, index);
                            return;
                        }
                        if (index == 28)
                        {
                            this.CaptureMail28(text3, value, text, index);
                            return;
                        }
                        if (index == 29)
                        {
                            this.CaptureMail29(text3, value, text, index);
                            return;
                        }
                        if (index != 30)
                        {
                            return;
                        }
                        this.CaptureMail30(text3, value, text, index);
                        return;
                    }
                    else
                    {
                        string text7 = string.Empty;
                        try
                        {
                            System.Uri uri = new System.Uri(value);
                            text7 = uri.DnsSafeHost;
                            this.Liste_URL_BlackList.Add(text7);
                        }
                        catch
                        {
                        }
                        if (text7 != string.Empty && num3 > 3)
                        {
                            text7 = text7.Replace("www.", string.Empty);
                            if (Program.ConfigurationRecherche.RechercheGeographique)
                            {
                                if (flag3 && flag4 && (value3.Contains("ZD") || value3.Contains("MD")))
                                {
                                    this.Ajout_Url_Email_Potentiel(text7);
                                }
                            }
                            else if (flag3 && value3.Contains("MD"))
                            {
                                this.Ajout_Url_Email_Potentiel(text7);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Concat(new string[]
                {
                    "[ERREUR RechercheEmail",
                    index.ToString(),
                    "] ",
                    value,
                    " - ",
                    ex.Message,
                    "\r\n"
                }));
                this.RechercheBuzy[index] = false;
            }
            this.RechercheBuzy[index] = false;
        }

        private void RechercheEmail11()
         {
            int index = 11;
             string text = string.Empty;
            try
             {
                if (this.Liste_URL_BING.Count == 0 && this.Liste_URL_YAHOO.Count == 0 && this.Liste_URL_GOOGLE.Count == 0)
                 {
                    this.RechercheBuzy[index] = false;
                 }
                 else
                 {
                     string value = string.Empty;
                     string value2 = string.Empty;
                     string text2 = string.Empty;
                     int num = this.ALEATOIRE.Next(3);
                     if (num == 0)
                     {
                         if (this.Liste_URL_BING.Count == 0)
                         {
                            this.RechercheBuzy[index] = false;
                             return;
                         }
                        text2 = "BING";
                        string text3 = this.Liste_URL_BING[0];
                        this.Liste_URL_BING.Remove(text3);
                         if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                         {
                             Program.FormMain.listBoxUrlRechercheBing.Items.Remove(text3);
                         }
                        value = text3.Split('|')[0];
                        value2 = text3.Split('|')[1];
                        text = text3.Split('|')[2];
                     }
                     if (num == 1)
                     {
                         if (this.Liste_URL_YAHOO.Count == 0)
                         {
                            this.RechercheBuzy[index] = false;
                             return;
                         }
                        text2 = "YAHOO";
                        string text3 = this.Liste_URL_YAHOO[0];
                        this.Liste_URL_YAHOO.Remove(text3);
                         if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                         {
                             Program.FormMain.listBoxUrlRechercheYahoo.Items.Remove(text3);
                         }
                        value = text3.Split('|')[0];
                        value2 = text3.Split('|')[1];
                        text = text3.Split('|')[2];
                     }
                     if (num == 2)
                     {
                         if (this.Liste_URL_GOOGLE.Count == 0)
                         {
                            this.RechercheBuzy[index] = false;
                             return;
                         }
                        text2 = "GOOGLE";
                        string text3 = this.Liste_URL_GOOGLE[0];
                        this.Liste_URL_GOOGLE.Remove(text3);
                         if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                         {
                             Program.FormMain.listBoxUrlRechercheGoogle.Items.Remove(text3);
                         }
                        value = text3.Split('|')[0];
                        value2 = text3.Split('|')[1];
                        text = text3.Split('|')[2];
                     }
                     string text4 = string.Empty;
                    try
                    {
                        using System.Net.WebClient webClient = new System.Net.WebClient();
                        webClient.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0");
                        byte[] bytes = webClient.DownloadData(new System.Uri(text));
                        if ((double)bytes.Length > this.REFUS_TAILLE_URL)
                         {
                             if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                             {
                                 Console.WriteLine("[URL TROP LONGUE: " + text);
                             }
                            this.RechercheBuzy[index] = false;
                             return;
                         }
                         text4 = System.Text.Encoding.Default.GetString(bytes);
                         if (text4.Contains("UTF-8") || text4.Contains("utf-8"))
                        {
                             text4 = System.Text.Encoding.UTF8.GetString(bytes);
                         }
                     }
                     catch
                     {
                         if (Program.DEBUG_AFFICHE_INFO_MOTEUR)
                         {
                             Console.WriteLine("[ECHEC CHARGEMENT: " + text);
                         }
                        this.RechercheBuzy[index] = false;
                         return;
                     }
                     text4 = text4.ToLower();
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                     char[] array = text4.ToCharArray();
                     for (int i = 0; i < array.Length; i++)
                     {
                         char c = array[i];
                         if (c == 'ä' || c == 'á' || c == 'à' || c == 'â' || c == 'ã' || c == 'å')
                         {
                             stringBuilder.Append('a');
                         }
                         else if (c == 'é' || c == 'è' || c == 'ê' || c == 'ë')
                        {
                             stringBuilder.Append('e');
                         }
                         else if (c == 'ì' || c == 'í' || c == 'ï' || c == 'î')
                        {
                             stringBuilder.Append('i');
                         }
                         else if (c == 'ò' || c == 'ó' || c == 'ô' || c == 'ö' || c == 'õ')
                        {
                             stringBuilder.Append('o');
                         }
                         else if (c == 'ù' || c == 'ú' || c == 'ü' || c == 'û')
                        {
                             stringBuilder.Append('u');
                         }
                         else if (c == 'ÿ' || c == 'ý')
                        {
                             stringBuilder.Append('y');
                         }
                         else if (c == 'ç')
                        {
                             stringBuilder.Append('c');
                         }
                         else if (c == 'ñ')
                        {
                             stringBuilder.Append('n');
                         }
                         else if (c == '\n')
                        {
                             stringBuilder.Append(' ');
                         }
                         else
                        {
                             stringBuilder.Append(c);
                         }
                     }
                     text4 = stringBuilder.ToString();
                     text4 = text4.Replace("&#224;", "a");
                     text4 = text4.Replace("&#225;", "a");
                     text4 = text4.Replace("&#226;", "a");
                     text4 = text4.Replace("&#227;", "a");
                     text4 = text4.Replace("&#231;", "c");
                     text4 = text4.Replace("&#232;", "e");
                     text4 = text4.Replace("&#233;", "e");
                     text4 = text4.Replace("&#234;", "e");
                     text4 = text4.Replace("&#235;", "e");
                     text4 = text4.Replace("&#236;", "i");
                     text4 = text4.Replace("&#237;", "i");
                     text4 = text4.Replace("&#238;", "i");
                     text4 = text4.Replace("&#239;", "i");
                     text4 = text4.Replace("&#241;", "n");
                     text4 = text4.Replace("&#242;", "o");
                     text4 = text4.Replace("&#243;", "o");
                     text4 = text4.Replace("&#244;", "o");
                     text4 = text4.Replace("&#245;", "o");
                     text4 = text4.Replace("&#246;", "o");
                     text4 = text4.Replace("&#361;", "u");
                     text4 = text4.Replace("&#8242;", "′");
                     text4 = text4.Replace("&#8243;", "″");
                     text4 = text4.Replace("&#8217;", "’");
                     text4 = text4.Replace("&#972;", "o");
                     text4 = text4.Replace("&#973;", "u");
                     text4 = text4.Replace("&eacute;", "e");
                     text4 = text4.Replace("&acirc;", "a");
                     text4 = text4.Replace("&ecirc;", "e");
                     text4 = text4.Replace("&egrave;", "e");
                     text4 = text4.Replace("&euml;", "e");
                     text4 = text4.Replace("&iuml;", "i");
                     text4 = text4.Replace("&ocirc;", "o");
                     text4 = text4.Replace("&ucirc;", "u");
                     text4 = text4.Replace("&ugrave;", "u");
                     text4 = text4.Replace("&ccedil;", "c");
                     string text5 = string.Empty;
                     bool flag = false;
                     bool flag2 = false;
                     string text6 = string.Empty;
                     string value3 = System.Text.RegularExpressions.Regex.Match(text4, "<head.*?>(.*?)</head>", System.Text.RegularExpressions.RegexOptions.Compiled).Groups[1].Value;
                     if (value3.Length > 3)
                     {
                         if (Program.ConfigurationRecherche.BigData)
                         {
                             System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Raccourci.GetEnumerator();
                             while (enumerator.MoveNext())
                             {
                                 string current = enumerator.Current;
                                 if (value3.Contains(current))
                                 {
                                     flag = true;
                                     break;
                                 }
                             }
                         }
                         else
                         {
                             System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Etendu.GetEnumerator();
                             while (enumerator.MoveNext())
                             {
                                 string current = enumerator.Current;
                                 if (value3.Contains(current))
                                 {
                                     flag = true;
                                     break;
                                 }
                             }
                         }
                         System.Collections.Specialized.StringEnumerator enumerator2 = this.Liste_ZoneGeographique.GetEnumerator();
                         while (enumerator2.MoveNext())
                         {
                             string current = enumerator2.Current;
                             if (value3.Contains(current))
                             {
                                 text6 = current;
                                 flag2 = true;
                                 break;
                             }
                         }
                     }
                     text5 = "HEADER_";
                     if (flag)
                     {
                         text5 += "M";
                     }
                     if (flag2)
                     {
                         text5 += "Z";
                     }
                     string text7 = string.Empty;
                     bool flag3 = false;
                     bool flag4 = false;
                     string value4 = System.Text.RegularExpressions.Regex.Match(text4, "<title.*?>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.Compiled).Groups[1].Value;
                     if (value4.Length > 3)
                     {
                         if (Program.ConfigurationRecherche.BigData)
                         {
                             System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Raccourci.GetEnumerator();
                             while (enumerator.MoveNext())
                             {
                                 string current = enumerator.Current;
                                 if (value4.Contains(current))
                                 {
                                     flag3 = true;
                                     break;
                                 }
                             }
                         }
                         else
                         {
                             System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Etendu.GetEnumerator();
                             while (enumerator.MoveNext())
                             {
                                 string current = enumerator.Current;
                                 if (value4.Contains(current))
                                 {
                                     flag3 = true;
                                     break;
                                 }
                             }
                         }
                         System.Collections.Specialized.StringEnumerator enumerator2 = this.Liste_ZoneGeographique.GetEnumerator();
                         while (enumerator2.MoveNext())
                         {
                             string current = enumerator2.Current;
                             if (value4.Contains(current))
                             {
                                 flag4 = true;
                                 break;
                             }
                         }
                     }
                     text7 = "TITRE_";
                     if (flag3)
                     {
                         text7 += "M";
                     }
                     if (flag4)
                     {
                         text7 += "Z";
                     }
                     int num3 = 0;
                     if (Program.ConfigurationRecherche.BigData)
                     {
                         System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Raccourci.GetEnumerator();
                         while (enumerator.MoveNext())
                         {
                             string current = enumerator.Current;
                             System.Text.RegularExpressions.MatchCollection matchCollection = System.Text.RegularExpressions.Regex.Matches(text4, System.Text.RegularExpressions.Regex.Escape(current));
                             num3 += matchCollection.Count;
                         }
                     }
                     else
                     {
                         System.Collections.Specialized.StringEnumerator enumerator = this.Liste_MotCle_Etendu.GetEnumerator();
                         while (enumerator.MoveNext())
                         {
                             string current = enumerator.Current;
                             System.Text.RegularExpressions.MatchCollection matchCollection = System.Text.RegularExpressions.Regex.Matches(text4, System.Text.RegularExpressions.Regex.Escape(current));
                             num3 += matchCollection.Count;
                         }
                     }
                     if (num3 <= 0 && !Program.ConfigurationRecherche.Personne)
                     {
                        this.RechercheBuzy[index] = false;
                         return;
                     }
                     if (text4.Contains("@"))
                     {
                        text = string.Concat(new string[]
                         {
                             text7,
                             "|",
                             value,
                             "|",
                             value2,
                             "|",
                             text5,
                             "|",
                             num3.ToString(),
                             "|",
                             text,
                             "|",
                             text6
                         });
                         if (index == 1)
                         {
                            this.CaptureMail1(text4, text, text2, index);
                             return;
                         }
                         if (index == 2)
                        {
                            this.CaptureMail2(text4, text, text2, index);
                             return;
                         }
                         if (index == 3)
                        {
                            this.CaptureMail3(text4, text, text2, index);
                             return;
                         }
                         if (index == 4)
                        {
                            this.CaptureMail4(text4, text, text2, index);
                             return;
                         }
                         if (index == 5)
                        {
                            this.CaptureMail5(text4, text, text2, index);
                             return;
                         }
                         if (index == 6)
                        {
                            this.CaptureMail6(text4, text, text2, index);
                             return;
                         }
                         if (index == 7)
                        {
                            this.CaptureMail7(text4, text, text2, index);
                             return;
                         }
                         if (index == 8)
                        {
                            this.CaptureMail8(text4, text, text2, index);
                             return;
                         }
                         if (index == 9)
                        {
                            this.CaptureMail9(text4, text, text2, index);
                             return;
                         }
                         if (index == 10)
                        {
                            this.CaptureMail10(text4, text, text2, index);
                             return;
                         }
                         if (index == 11)
                        {
                            this.CaptureMail11(text4, text, text2, index);
                             return;
                         }
                         if (index == 12)
                        {
                            this.CaptureMail12(text4, text, text2, index);
                             return;
                         }
                         if (index == 13)
                        {
                            this.CaptureMail13(text4, text, text2, index);
                             return;
                         }
                         if (index == 14)
                        {
                            this.CaptureMail14(text4, text, text2, index);
                             return;
                         }
                         if (index == 15)
                        {
                            this.CaptureMail15(text4, text, text2, index);
                             return;
                         }
                         if (index == 16)
                        {
                            this.CaptureMail16(text4, text, text2, index);
                             return;
                         }
                         if (index == 17)
                        {
                            this.CaptureMail17(text4, text, text2, index);
                             return;
                         }
                         if (index == 18)
                        {
                            this.CaptureMail18(text4, text, text2, index);
                             return;
                         }
                         if (index == 19)
                        {
                            this.CaptureMail19(text4, text, text2, index);
                             return;
                         }
                         if (index == 20)
                        {
                            this.CaptureMail20(text4, text, text2, index);
                             return;
                         }
                         if (index == 21)
                        {
                            this.CaptureMail21(text4, text, text2, index);
                             return;
                         }
                         if (index == 22)
                        {
                            this.CaptureMail22(text4, text, text2, index);
                             return;
                         }
                         if (index == 23)
                        {
                            this.CaptureMail23(text4, text, text2, index);
                             return;
                         }
                         if (index == 24)
                        {
                            this.CaptureMail24(text4, text, text2, index);
                             return;
                         }
                         if (index == 25)
                        {
                            this.CaptureMail25(text4, text, text2, index);
                             return;
                         }
                         if (index == 26)
                        {
                            this.CaptureMail26(text4, text, text2, index);
                             return;
                         }
                         if (index == 27)
                        {
                            this.CaptureMail27(text4, text, text2, index);
                             return;
                         }
                         if (index == 28)
                        {
                            this.CaptureMail28(text4, text, text2, index);
                             return;
                         }
                         if (index == 29)
                        {
                            this.CaptureMail29(text4, text, text2, index);
                             return;
                         }
                         if (index != 30)
                        {
                             return;
                         }
                        this.CaptureMail30(text4, text, text2, index);
                         return;
                     }
                     else
                     {
                         string text8 = string.Empty;
                         try
                         {
                             System.Uri uri = new System.Uri(text);
                             text8 = uri.DnsSafeHost;
                            this.Liste_URL_BlackList.Add(text8);
                         }
                         catch
                         {
                         }
                         if (text8 != string.Empty && num3 > 3)
                         {
                            text8 = text8.Replace("www.", string.Empty);
                             if (Program.ConfigurationRecherche.RechercheGeographique)
                             {
                                 if (flag3 && flag4 && (value2.Contains("ZD") || value2.Contains("MD")))
                                 {
                                    this.Ajout_Url_Email_Potentiel(text8);
                                 }
                             }
                             else if (flag3 && value2.Contains("MD"))
                             {
                                this.Ajout_Url_Email_Potentiel(text8);
                             }
                         }
                     }
                 }
             }
            catch (Exception ex)
             {
                 Console.WriteLine(string.Concat(new string[]
                 {
                     "[ERREUR RechercheEmail",
                     index.ToString(),
                     "] ",
                     text,
                     " - ",
                     ex.Message,
                     "\r\n"
                 }));
                this.RechercheBuzy[index] = false;
             }
            this.RechercheBuzy[index] = false;
         }
    }
}
