/*
 * Screens each contact row found by the search, files it in the on-screen list by relevance, and
 * lets the user start a mailing to the checked rows. AjoutItem cleans the row's phone numbers,
 * looks up its postal and phone codes in the database to find a city and a state, compares them
 * with the configured target area, and writes a rating letter into sub-item 9. Rated rows are
 * added to BetterListViewItemCollection and appended to backup.ems. timerEmailList_Tick later
 * drains that queue into LISTVIEW_EMAIL by group. StopMoteurRecherche is shared by both methods
 * and the check handler: while it is set, new rows are dropped and the timer does nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;

namespace mileto
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Rows are read by position: 1 state, 2 city (its Tag is a second city source), 3 postal
        /// code, 4 and 5 two phone numbers, 6 to 8 carried through, 9 rating letter, 10 numeric
        /// score. Any exception, such as a null Tag on sub-item 2 or a non-numeric sub-item 10,
        /// falls into the final catch and drops the row unsaved. A row reaches the list and the
        /// backup only if it leaves with a non-empty rating, and a "P" rating also needs BigData.
        /// </summary>
        public void AjoutItem(BetterListViewItem Item)
        {
            // Rows that arrive after the search was stopped are dropped before any database work.
            if (StopMoteurRecherche) { return; }

            try
            {
                // Region is the incoming state and is only used as a fallback zone when no postal
                // code lookup gives one.
                string Region = Item.SubItems[1].Text;
                string Region_Source = string.Empty;
                string RegionSource_Contact_T = string.Empty;

                string IP_LOCAL_REG = Item.SubItems[2].Text;

                // ToString on a null Tag throws, and the outer catch then drops the row.
                string IP_ORGA_REG = Item.SubItems[2].Tag.ToString();

                string VilleCodePostal = string.Empty;

                #region Code Tel
                string CodePostal = Item.SubItems[3].Text;
                string TelepheneContact = Item.SubItems[4].Text;

                string TelepheneContactSource = Item.SubItems[5].Text;
                #endregion 

                bool REGIONE_HAUTE = false;
                bool REGIONE_MOYENNE = false;

                // Izone ends up as the state code, Iregion as the display city, and IRegionSource
                // keeps the city exactly as received, because the database checks need the raw
                // text.
                string Iregion = string.Empty;
                string Izone = string.Empty;
                string IRegionSource = string.Empty;

                if (TelepheneContact != string.Empty || TelepheneContactSource != string.Empty)
                {
                    // Numbers that contain runs such as 9999 or 0000 are cleared, and so are never
                    // used for the state lookups below.
                    if (TelepheneContact.Contains("9999")) { TelepheneContact = string.Empty; }
                    if (TelepheneContactSource.Contains("9999")) { TelepheneContactSource = string.Empty; }
                    if (TelepheneContact.Contains("0000")) { TelepheneContact = string.Empty; }
                    if (TelepheneContactSource.Contains("0000")) { TelepheneContactSource = string.Empty; }

                    if (TelepheneContact.Contains(")") && !TelepheneContact.Contains("("))
                    {
                        TelepheneContact = TelepheneContact.Replace(")", string.Empty);
                    }
                    if (TelepheneContactSource.Contains(")") && !TelepheneContactSource.Contains("("))
                    {
                        TelepheneContactSource = TelepheneContactSource.Replace(")", string.Empty);
                    }
                    // A 9-character value with 19 or 20 at positions 0 and 5 reads as a span of
                    // years, not a phone number. For example "2019-2020" gives "20" twice, so it
                    // is cleared.
                    if (TelepheneContact.Length == 9)
                    {
                        if (TelepheneContact.Substring(0, 2) == "19" || TelepheneContact.Substring(0, 2) == "20")
                        {
                            if (TelepheneContact.Substring(5, 2) == "19" || TelepheneContact.Substring(5, 2) == "20")
                            {
                                TelepheneContact = string.Empty;
                            }
                        }
                    }

                    if (TelepheneContactSource.Length == 9)
                    {
                        if (TelepheneContactSource.Substring(0, 2) == "19" || TelepheneContactSource.Substring(0, 2) == "20")
                        {
                            if (TelepheneContactSource.Substring(5, 2) == "19" || TelepheneContactSource.Substring(5, 2) == "20")
                            {
                                TelepheneContactSource = string.Empty;
                            }
                        }
                    }

                    if (TelepheneContactSource.Contains("++"))
                    {
                        TelepheneContactSource = TelepheneContactSource.Replace("++", "+");

                    }
                    if (TelepheneContact.Contains("++"))
                    {
                        TelepheneContact = TelepheneContact.Replace("++", "+");
                    }

                    // A '+' is kept only when the number contains "55" anywhere; otherwise every
                    // '+' is removed. For example "+33 1..." becomes "33 1...".
                    if (TelepheneContactSource.Contains("+") && !TelepheneContactSource.Contains("55"))
                    {
                        TelepheneContactSource = TelepheneContactSource.Replace("+", string.Empty);
                    }

                    if (TelepheneContact.Contains("+") && !TelepheneContact.Contains("55"))
                    {
                        TelepheneContact = TelepheneContact.Replace("+", string.Empty);
                    }
                }

                #region Calcul_CEP
                // Spaces, dots and dashes are stripped from the code, so "01310-100" is queried as
                // "01310100". Quotes are doubled before being put into the SQL text.
                if (CodePostal != string.Empty)
                {
                    string cep = CodePostal.Replace("-", string.Empty).Replace(".", string.Empty).Replace(" ", string.Empty);
                    string sql = "SELECT cepbr_cidade.cidade, cepbr_estado.uf FROM cepbr_estado INNER JOIN (cepbr_cidade INNER JOIN cepbr_endereco ON cepbr_cidade.id_cidade = cepbr_endereco.id_cidade) ON cepbr_estado.uf = cepbr_cidade.uf WHERE (((cepbr_endereco.cep)='" + cep.Replace("'", "''") + "'))";
                    if (Database.DBrequeteReader(sql, 2, 3) > 0)
                    {
                        // The query selects the city and then the state code; the city is kept in
                        // VilleCodePostal and the state in Region_Source.
                        VilleCodePostal = Database.GetData(1, 1);
                        Region_Source = Database.GetData(2, 1);
                    }
                }

                #region Calcul Complet C.E.P Source
                // An unknown postal code is blanked so that the next steps fall back to the city
                // columns.
                if (CodePostal != string.Empty && VilleCodePostal == string.Empty)
                {
                    CodePostal = string.Empty;
                }
                // When the lookup succeeds, the zone and city come from it, and IRegionSource
                // stays empty, which later sends the row down the postal-code branch of
                // ControleDesRegions.
                if (CodePostal != string.Empty && Region_Source != string.Empty)
                {
                    Izone = Region_Source;
                }
                if (CodePostal != string.Empty && VilleCodePostal != string.Empty)
                {
                    Iregion = VilleCodePostal;
                }
                #endregion
                #endregion

                #region ControleCooherence
                // Only reached when there is no usable postal code, so Iregion is still empty
                // here. The local city (sub-item 2) is preferred, and the Tag value is used only
                // when the local city is empty.
                if (CodePostal == string.Empty && Program.ConfigurationRecherche.RechercheGeographique)
                {
                    if (IP_LOCAL_REG == string.Empty && IP_ORGA_REG != string.Empty)
                    {
                        Iregion = IP_ORGA_REG;
                    }
                    if (IP_LOCAL_REG != string.Empty && IP_ORGA_REG == string.Empty)
                    {
                        Iregion = IP_LOCAL_REG;
                    }
                    if (Iregion == string.Empty)
                    {
                        Iregion = IP_LOCAL_REG;
                    }
                    if (Iregion != string.Empty)
                    {
                        IRegionSource = Iregion;
                        // Words of three letters or more are title-cased, and shorter words are
                        // kept as they are. For example "RIO DE JANEIRO" becomes "Rio DE Janeiro".
                        string[] Mots = Iregion.Split(' ');
                        Iregion = string.Empty;
                        foreach (string Mot in Mots)
                        {
                            if (Mot.Length >= 3)
                            {
                                Iregion = Iregion + Mot.Substring(0, 1).ToUpper() + Mot.Substring(1).ToLower() + " ";
                            }
                            else
                            {
                                Iregion = Iregion + Mot + " ";
                            }
                        }
                        Iregion = Iregion.Trim();
                    }
                }
                // The incoming state is used only if the postal code lookup gave no zone.
                if (Izone == string.Empty && Program.ConfigurationRecherche.RechercheGeographique && Region != string.Empty)
                {
                    Izone = Region;
                }
                #endregion

                #region Calcul premier Code Telephone
                // Brackets, spaces, dashes, a leading +55 and leading zeros are removed. Only
                // numbers longer than 8 digits have an area code, and its first two digits are
                // looked up. For example "(11) 3456-7890" gives "1134567890", so the lookup uses
                // "11". "+55 11 3456-7890" gives the same result.
                if (TelepheneContact != string.Empty)
                {
                    string CodeTel = "+" + TelepheneContact.Replace("(", string.Empty).Replace(")", string.Empty);
                    string CodeTelephoneSTR = CodeTel.Replace("+55", string.Empty).Replace(" ", string.Empty).Replace("-", string.Empty);
                    CodeTelephoneSTR = CodeTelephoneSTR.Replace("+", string.Empty).TrimStart('0');

                    if (CodeTelephoneSTR.Length > 8)
                    {
                        CodeTelephoneSTR = CodeTelephoneSTR.Substring(0, 2);
                        string sql = "SELECT cepbr_estado.estado, cepbr_estado.uf FROM cepbr_estado INNER JOIN cpbr_telefone ON cepbr_estado.uf = cpbr_telefone.estado WHERE (cpbr_telefone.cod_telefone='" + CodeTelephoneSTR.Replace("'", "''") + "')";
                        if (Database.DBrequeteReader(sql, 2, 1) > 0)
                        {
                            // Only the state code (second column) is kept, for comparison with
                            // Izone.
                            RegionSource_Contact_T = Database.GetData(2, 1);

                        }
                    }

                }
                #endregion

                #region Calcul deuxieme Code Telephone
                // The second number is tried only if the first one gave no state.
                if (RegionSource_Contact_T == string.Empty && TelepheneContactSource != string.Empty)
                {
                    string CodeTel = "+" + TelepheneContactSource.Replace("(", string.Empty).Replace(")", string.Empty);
                    string CodeTelephoneSTR = CodeTel.Replace("+55", string.Empty).Replace(" ", string.Empty).Replace("-", string.Empty);
                    CodeTelephoneSTR = CodeTelephoneSTR.Replace("+", string.Empty).TrimStart('0');
                    if (CodeTelephoneSTR.Length > 8)
                    {
                        CodeTelephoneSTR = CodeTelephoneSTR.Substring(0, 2);
                        string sql = "SELECT cepbr_estado.estado, cepbr_estado.uf FROM cepbr_estado INNER JOIN cpbr_telefone ON cepbr_estado.uf = cpbr_telefone.estado WHERE (cpbr_telefone.cod_telefone='" + CodeTelephoneSTR.Replace("'", "''") + "')";
                        if (Database.DBrequeteReader(sql, 2, 1) > 0)
                        {

                            RegionSource_Contact_T = Database.GetData(2, 1);

                        }
                    }

                }
                #endregion

                #region AdaptationDesTelephonesEtPays
                // A phone state that disagrees with the zone from the postal code or the row makes
                // both numbers unreliable, so both are blanked.
                if (RegionSource_Contact_T != string.Empty && Izone != string.Empty && RegionSource_Contact_T != Izone)
                {
                    TelepheneContact = string.Empty;
                    TelepheneContactSource = string.Empty;
                }
                #endregion

                #region CalculDesPaysProbables

                // This holds only when Izone is empty and the phone gave a state, and then the
                // phone state becomes the zone. If the city is not listed in Cidate_Search for
                // that state, the city and the postal code are discarded.
                if (Izone == string.Empty && Izone != RegionSource_Contact_T)
                {
                    Izone = RegionSource_Contact_T;

                    if (Iregion != string.Empty && IRegionSource != string.Empty)
                    {

                        string sql = "SELECT Cidate_Search.Cidate, Cidate_Search.Estado FROM Cidate_Search WHERE (((Cidate_Search.Cidate)=\"" + IRegionSource.Replace("\"", "\"\"") + "\") AND ((Cidate_Search.Estado)='" + Izone.Replace("'", "''") + "'));";
                        if (Database.DBrequeteReader(sql, 2, 1) == 0)
                        {
                            Iregion = string.Empty;
                            CodePostal = string.Empty;
                        }
                    }
                }
                #endregion

                // A city that is not listed under the chosen zone makes the zone be replaced by
                // the target state. Phones are blanked first if that zone came from them, since it
                // has just proved wrong.
                if (Program.ConfigurationRecherche.RechercheGeographique)
                {
                    if (Izone != string.Empty)
                    {
                        if (IRegionSource != string.Empty)
                        {
                            string sql = "SELECT Cidate_Search.Cidate, Cidate_Search.Estado FROM Cidate_Search WHERE (((Cidate_Search.Cidate)=\"" + IRegionSource.Replace("\"", "\"\"") + "\") AND ((Cidate_Search.Estado)='" + Izone.Replace("'", "''") + "'));";
                            if (Database.DBrequeteReader(sql, 2, 1) == 0)
                            {
                                if (Izone == RegionSource_Contact_T)
                                {
                                    TelepheneContact = string.Empty;
                                    TelepheneContactSource = string.Empty;
                                }
                                Izone = Program.ConfigurationRecherche.Etat_Cible_UF;
                            }
                        }
                    }
                }



                #region ControleDesRegions
                if (Program.ConfigurationRecherche.RechercheGeographique)
                {
                    // A city from a postal code lookup is compared with the raw zone list as it
                    // stands.
                    if (VilleCodePostal != string.Empty && Iregion == VilleCodePostal) // si la recherche geographique se fait souvent uniquement sur le code Postal
                    {
                        foreach (string UneZone in Program.ConfigurationRecherche.sZoneRechercheGeographique_brut)
                        {
                            if (UneZone == Iregion)
                            {
                                REGIONE_HAUTE = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the raw city text is searched in sZoneRechercheGeographique.
                        // The entry at the same index in sZoneRechercheGeographique_brut becomes
                        // the display city, so the two lists must stay parallel and equally long.
                        for (int c = 0; c != Program.ConfigurationRecherche.sZoneRechercheGeographique.Count; c++)
                        {
                            if (Program.ConfigurationRecherche.sZoneRechercheGeographique[c] == IRegionSource)
                            {
                                Iregion = Program.ConfigurationRecherche.sZoneRechercheGeographique_brut[c];
                                REGIONE_HAUTE = true;
                                break;
                            }
                        }
                    }



                    // In a whole-state search, a city match is enough to place the row in the
                    // target state.
                    if (Program.ConfigurationRecherche.Recherche_Etat_Entier & REGIONE_HAUTE)
                    {
                        Izone = Program.ConfigurationRecherche.Etat_Cible_UF;
                    }

                    // REGIONE_MOYENNE means the state matches the target. REGIONE_HAUTE means the
                    // city matches one of the chosen zones.
                    if (Izone == Program.ConfigurationRecherche.Etat_Cible_UF)
                    {
                        REGIONE_MOYENNE = true;
                    }

                    if (Iregion != string.Empty && Izone == string.Empty)
                    {
                        if (REGIONE_HAUTE) { Izone = Program.ConfigurationRecherche.Etat_Cible_UF; }
                    }
                }
                #endregion

                // Convert.ToInt16 throws on empty or non-numeric text or on values outside the
                // short range, which sends the row to the catch.
                short totalcalcul = Convert.ToInt16(Item.SubItems[10].Text);
                #region COEFFICIENT_D_ERREUR
                // In a geographic search the rating is always reset first. Only a state match plus
                // a city match (or a whole-state search) can set it, so any other row ends with an
                // empty rating and is dropped at the check below.
                if (Program.ConfigurationRecherche.RechercheGeographique)
                {
                    if (Program.ConfigurationRecherche.Recherche_Sans_Theme)
                    {
                        Item.SubItems[9].Text = String.Empty;
                        if (REGIONE_MOYENNE)
                        {
                            if (REGIONE_HAUTE || Program.ConfigurationRecherche.Recherche_Etat_Entier)
                            {
                                Item.SubItems[9].Text = "H";
                                Item.BackColor = Color.LightGreen;
                                Item.ForeColor = Color.Black;

                            }
                        }

                    }

                    if (Program.ConfigurationRecherche.Recherche_Sans_Theme == false)
                    {
                        Item.SubItems[9].Text = String.Empty;
                        if (REGIONE_MOYENNE)
                        {
                            // The score decides the letter when a theme is used. For example 25
                            // gives H (green), 14 gives M (khaki), and 7 leaves the rating empty.
                            if (REGIONE_HAUTE || Program.ConfigurationRecherche.Recherche_Etat_Entier)
                            {
                                if (totalcalcul >= 20)
                                {
                                    Item.SubItems[9].Text = "H";
                                    Item.BackColor = Color.LightGreen;
                                    Item.ForeColor = Color.Black;
                                }
                                else if (totalcalcul >= 10)
                                {
                                    Item.SubItems[9].Text = "M";
                                    Item.BackColor = Color.Khaki;
                                    Item.ForeColor = Color.Black;
                                }

                            }
                        }
                    }




                }
                #endregion 

                #region CoeficientErreurRecherceParMot
                // A keyword-only search with no geographic part rates every row H.
                if (Program.ConfigurationRecherche.Recherche_Sans_Theme && !Program.ConfigurationRecherche.RechercheGeographique)
                {
                    // When a theme is used without a geographic search, sub-item 9 keeps the
                    // letter the row arrived with; that is the only way a "P" or "R" reaches the
                    // checks below.
                    Item.SubItems[9].Text = "H";
                    Item.BackColor = Color.LightGreen;
                    Item.ForeColor = Color.Black;
                }

                #endregion 

                #region Region Complete Pseudo
                if (Izone != string.Empty)
                {
                    // Entries have the form "code|description". A matching code is expanded, so
                    // Izone "SP" becomes "SP - " followed by its description.
                    foreach (string UneZone in Program.ConfigurationRecherche.sListe_Etat_Texte)
                    {
                        string IZoneTXT = UneZone.Split('|')[0];
                        string IZoneDESCRIPTION = UneZone.Split('|')[1];
                        if (Izone == IZoneTXT)
                        {

                            Izone = IZoneTXT + " - " + IZoneDESCRIPTION;
                            break;
                        }
                    }
                }
                #endregion 

                if ((Program.ConfigurationRecherche.BigData == false) && Item.SubItems[9].Text == "P")
                {
                    return;
                }
                if (Item.SubItems[9].Text == string.Empty) { return; }

                #region Suppression des caractere null pour les emails
                // && binds tighter than ||, so the postal code shows "-" when it is empty, or when
                // the zone, the city and both phones are all empty.
                if (CodePostal == string.Empty || Izone == string.Empty && Iregion == string.Empty && TelepheneContact == string.Empty && TelepheneContactSource == string.Empty)
                {
                    CodePostal = "-";
                }

                // Empty fields get "-" so that every column shows a value and every backup field
                // is non-empty.
                if (Izone == string.Empty)
                {
                    Izone = "-";
                }

                if (Iregion == string.Empty)
                {
                    Iregion = "-";
                }

                if (TelepheneContact == string.Empty)
                {
                    TelepheneContact = "-";
                }

                if (TelepheneContactSource == string.Empty)
                {
                    TelepheneContactSource = "-";
                }
                #endregion

                Item.SubItems[1].Text = Izone;
                Item.SubItems[2].Text = Iregion;
                Item.SubItems[3].Text = CodePostal;
                Item.SubItems[4].Text = TelepheneContact;
                Item.SubItems[5].Text = TelepheneContactSource;


                // The row is only queued here; timerEmailList_Tick moves it into LISTVIEW_EMAIL on
                // the UI side.
                if (!StopMoteurRecherche) { BetterListViewItemCollection.Add(Item); }


                if (!Program.DEMO_MODE)
                {
                    // One line per row, with 12 fields separated by "¤": the address, sub-items 1
                    // to 5, the sub-item 6 Tag (empty if null), sub-items 6 to 9, then "False".
                    // Rows are appended on every accepted item, so the file grows for as long as
                    // the search runs.
                    string item = Item.Text + "¤" + Item.SubItems[1].Text + "¤" + Item.SubItems[2].Text + "¤" + Item.SubItems[3].Text + "¤" + Item.SubItems[4].Text + "¤" +
                               Item.SubItems[5].Text + "¤" + Item.SubItems[6].Tag?.ToString() + "¤" + Item.SubItems[6].Text + "¤" + Item.SubItems[7].Text + "¤" +
                               Item.SubItems[8].Text + "¤" + Item.SubItems[9].Text + "¤" + "False" + "\r\n";
                    File.AppendAllText(Application.StartupPath + "\\backup.ems", item);
                }
            }
            catch { Console.WriteLine("[ERREUR] Ajout Item au Moteur"); }
        }


        private void timerEmailList_Tick(object sender, EventArgs e) // Mise à jour de l'affichage des emails
        {
            try
            {
                // Nothing is moved while stopped, and timerEmailListEnabled is set to true for the
                // whole drain so that overlapping ticks return at once.
                if (StopMoteurRecherche) { return; }
                if (this.timerEmailListEnabled) { return; } // Il y a une erreur avec les threads ==> Multi lancement.
                if (BetterListViewItemCollection.Count == 0) { return; }

                timerEmailListEnabled = true;

                this.LISTVIEW_EMAIL.BeginUpdate();

                // The queue is always read and removed at index 0, so rows enter in the order
                // AjoutItem queued them. Each is inserted at position 0 of its group, so the
                // newest rows show first.
                while (BetterListViewItemCollection.Count != 0)
                {

                    // A row whose address text is already a key in the list is discarded without
                    // being counted.
                    if (!LISTVIEW_EMAIL.Items.ContainsKey(BetterListViewItemCollection[0].Text))
                    {
                        // H rows are inserted into the list itself and then assigned to the high
                        // group. M and P rows are inserted directly into their groups. All three
                        // raise the total.
                        if (BetterListViewItemCollection[0].SubItems[9].Text == "H")
                        {
                            Info_Email_Total++;
                            Info_Pertinence_Haute++;
                            LISTVIEW_EMAIL.Items.Insert(0, BetterListViewItemCollection[0]);
                            LISTVIEW_EMAIL.Items[0].Group = this.BetterListViewGroupHight;

                        }

                        if (BetterListViewItemCollection[0].SubItems[9].Text == "M")
                        {
                            Info_Email_Total++;
                            Info_Pertinence_Moyenne++;
                            this.BetterListViewGroupMedium.Items.Insert(0, BetterListViewItemCollection[0]);
                        }

                        if (BetterListViewItemCollection[0].SubItems[9].Text == "P")
                        {
                            Info_Email_Total++;
                            Info_Pertinence_Probable++;
                            this.BetterListViewGroupMaybe.Items.Insert(0, BetterListViewItemCollection[0]);
                        }



                        // R rows are shown in the spam group but are not counted in the total or
                        // in any header.
                        if (BetterListViewItemCollection[0].SubItems[9].Text == "R")
                        {
                            this.BetterListViewGroupSpam.Items.Insert(0, BetterListViewItemCollection[0]);
                        }
                    }


                    this.BetterListViewItemCollection.RemoveAt(0);

                    // In demo mode, once the list holds more than DEMO_FROG_LIMITE rows, the row
                    // at that index has its part before '@' replaced by DEMO_EMAIL_CHAINE. This is
                    // done again after every queued row, so whichever row sits at that index is
                    // rewritten.
                    if (Program.DEMO_MODE == true)
                    {
                        int demo = Convert.ToInt16(Program.DEMO_FROG_LIMITE);
                        if (LISTVIEW_EMAIL.Items.Count >= (demo + 1))
                        {
                            this.LISTVIEW_EMAIL.Items[demo].Text =
                                Program.DEMO_EMAIL_CHAINE + "@" + this.LISTVIEW_EMAIL.Items[demo].Text.Split('@')[1];
                        }
                    }

                }


                this.LISTVIEW_EMAIL.EndUpdate();

                // Each group header shows its name followed by its running count, for example
                // "Name(12)". Counts are kept in fields across ticks, not recounted.
                this.BetterListViewGroupHight.Header = (string.Concat(BetterListViewGroupHightName, "(",
                    Info_Pertinence_Haute.ToString(), ")"));
                this.BetterListViewGroupMedium.Header = (string.Concat(BetterListViewGroupMediumName, "(",
                   Info_Pertinence_Moyenne.ToString(), ")"));
                this.BetterListViewGroupMaybe.Header = (string.Concat(BetterListViewGroupMaybeName, "(",
                   Info_Pertinence_Probable.ToString(), ")"));

                Affiche_Compteur_Email(Info_Email_Total.ToString());

                // Demo mode stops the search either when the elapsed time reaches
                // Temps_Limite_Demo or when the H and M counts together reach
                // Limitation_Emails_Demo. The flag must be cleared before returning, or later
                // ticks would never drain the queue again.
                if (Program.DEMO_MODE == true)
                {
                    int timedemo = Convert.ToInt16(Program.Temps_Limite_Demo);
                    if (Program.RechercheTimer.TotalSeconds >= timedemo)
                    {
                        FormDialog f = new FormDialog(
                            Program.Traduction("2016", "t41").Replace("[X]", this.LISTVIEW_EMAIL.Items.Count.ToString()).Replace(
                                "[Y]", Convert.ToString(timedemo)).Replace("[S]", "\r\n\r\n"), false, true);
                        f.ShowDialog();
                        this.buttonStop_Click(this, new EventArgs());
                        this.timerEmailListEnabled = false;
                        Affiche_Compteur_Email(this.LISTVIEW_EMAIL.Items.Count.ToString());
                        return;
                    }

                    if ((Info_Pertinence_Haute + Info_Pertinence_Moyenne) >=
                        Convert.ToInt16(Program.ConfigurationRecherche.Limitation_Emails_Demo))
                    {
                        FormDialog f2 = new FormDialog(
                            Program.Traduction("2016", "t41").Replace("[X]",
                                this.LISTVIEW_EMAIL.Items.Count.ToString()).Replace("[Y]",
                                Convert.ToString(Convert.ToInt16(Program.RechercheTimer.TotalSeconds))).Replace("[S]",
                                "\r\n\r\n"), false, true);
                        f2.ShowDialog();
                        this.buttonStop_Click(this, new EventArgs());
                        this.timerEmailListEnabled = false;
                        Affiche_Compteur_Email(this.LISTVIEW_EMAIL.Items.Count.ToString());
                        return;
                    }
                }


                // The flag is cleared only on a normal finish or in the catch.
                this.timerEmailListEnabled = false;
            }
            catch
            {
                // The catch clears the flag and closes the BeginUpdate, so a failed tick leaves
                // neither the timer nor the list locked. Rows not yet removed stay queued for the
                // next tick.
                timerEmailListEnabled = false;
                this.LISTVIEW_EMAIL.EndUpdate();
            }
        }

        /// <summary>
        /// The catch runs the same steps once more. If the second attempt throws, the exception
        /// leaves this method.
        /// </summary>
        private void EnvoiMail(ListBox ListBox)
        {
            try
            {
                FormSendMail fe = new FormSendMail(false);
                fe._InitListeMail(ListBox);
                fe.ShowDialog();
            }
            catch
            {
                FormSendMail fe = new FormSendMail(false);
                fe._InitListeMail(ListBox);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the sending form with true and no address list, unlike the mailing started from
        /// the checked rows.
        /// </summary>
        private void toolStripMenuItemCreationeMail_Click(object sender, EventArgs e)
        {
            FormSendMail fe = new FormSendMail(true);
            fe.ShowDialog();
        }

        private void button_Lancer_Emailing(object sender, EventArgs e)
        {
            ListBox lb = new ListBox();

            foreach (BetterListViewItem LesItems in LISTVIEW_EMAIL.Items)
                if (LesItems.Checked)
                    lb.Items.Add(LesItems.Text + "|" + LesItems.BackColor.Name);

            // Pending window messages are processed before the modal sending form opens.
            Application.DoEvents();
            EnvoiMail(lb);
        }

        /// <summary>
        /// Checks are only recorded once the search is stopped. A manual check tags the row
        /// "MANUEL", and unchecking clears the tag; the button labels and visibility are then
        /// refreshed.
        /// </summary>
        private void betterListView_ItemChecked(object sender, BetterListViewItemCheckedEventArgs e)
        {
            if (StopMoteurRecherche == false) { return; }
            if (e.Item.Checked == true)
            {
                e.Item.Tag = "MANUEL";
            }
            else
            {
                e.Item.Tag = null;
            }
            Affiche_Selection();
        }

        /// <summary>
        /// The saved "DoNotAskLanguageChecked" choice decides how the language form opens.
        /// GestionPays runs after the form closes so that the new choice is applied.
        /// </summary>
        private void ChoixLangue_Click(object sender, EventArgs e)
        {
            Org.Mentalis.Files.IniReader ini = new Org.Mentalis.Files.IniReader(Program.sConfigFile);
            ini.Section = "Recherche";
            if (ini.ReadString("DoNotAskLanguageChecked") == "Yes")
            {
                FormLanguage v = new FormLanguage(true);
                v.ShowDialog();
            }
            else
            {
                FormLanguage v = new FormLanguage(false);
                v.ShowDialog();
            }

            GestionPays();
        }


        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormConfigMail FormConfigMail = new FormConfigMail();
            FormConfigMail.ShowDialog();
        }

        private void historiqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormArchive f = new FormArchive(false);
            f.ShowDialog();
        }

        private void RechercheNavigateur_Click(object sender, EventArgs e)
        {
            FormNavigateur f = new FormNavigateur();
            f.ShowDialog();
        }



        private void toolStripMenuItemBlackList_Click(object sender, EventArgs e)
        {
            FormArchive a = new FormArchive(true);
            a.ShowDialog();
        }

        private void AboutBox_Open(object sender, EventArgs e)
        {
            FormAbout frmAbout = new FormAbout();
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// The licence form can ask for the application to close through Program.bApplicationExit,
        /// which is read once the form has closed.
        /// </summary>
        private void licenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLicence f = new FormLicence();
            f.ShowDialog();
            if (Program.bApplicationExit) { this.Close(); }
        }

        /// <summary>
        /// The licence is accepted only when CheckLicense2 returns exactly two entries; otherwise a
        /// translated error is shown and false is returned.
        /// </summary>
        public bool LicenceValide()
        {
            if (Program.CheckLicense2().Count != 2)
            {
                FormDialog Erreurs = new FormDialog(Program.Traduction(this.Name, "l52"), false);
                Erreurs.ShowDialog();
                return false;
            }
            return true;
        }

        private void acheterContactExpressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.OpenBuyPage();
        }

        /// <summary>
        /// Both mailing controls show the number of checked rows, for example "label (3)". The
        /// mailing button is shown or hidden only while the new-search button is visible.
        /// </summary>
        private void Affiche_Selection()
        {
            int SelecCount = LISTVIEW_EMAIL.CheckedItems.Count;
            button_Emailing.Text = Program.Traduction(this.Name, "l91") + " (" + SelecCount.ToString() + ")";
            lancerUnEmailingToolStripMenuItem.Text = Program.Traduction(this.Name, "l91") + " (" + SelecCount.ToString() + ")";
            if (SelecCount == 0)
            {
                if (button_Nouvelle_Recherche.Visible == true)
                {
                    button_Emailing.Visible = false;
                }

                lancerUnEmailingToolStripMenuItem.Enabled = false;
            }
            else
            {
                if (button_Nouvelle_Recherche.Visible == true)
                {
                    button_Emailing.Visible = true;
                }

                lancerUnEmailingToolStripMenuItem.Enabled = true;
            }

            // An empty list hides both the mailing and the save buttons whatever the check count,
            // while any row makes the save button visible.
            if (LISTVIEW_EMAIL.Items.Count == 0)
            {
                button_Emailing.Visible = false;
                button_Sauver_Recherche.Visible = false;
            }
            else
            {
                button_Sauver_Recherche.Visible = true;
            }


        }
    }
}
