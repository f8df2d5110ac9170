/*
 * Geographic part of a new search: the target state (from sListe_Etat_Texte, "UF|name" lines) and
 * either the whole state or chosen cities of it, read from the postal database. Valider fills the
 * two parallel zone lists that the engine and FormMain.AjoutItem read: sZoneRechercheGeographique
 * holds each city as the engine's page text writes it (lower case, accents removed) and
 * sZoneRechercheGeographique_brut the same city as the database writes it. A whole-state search
 * takes every city of the state. bConfigurationValider is cleared on opening, so cancelling sends
 * FormMain back to FormConfiguration.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace mileto
{
    public class FormGeoSearch : FormSaisie
    {
        internal readonly ComboBox comboEtat = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 320 };
        internal readonly CheckBox checkEtatEntier = new CheckBox { AutoSize = true };
        internal readonly CheckedListBox listeVilles = new CheckedListBox { Width = 320, Height = 280, CheckOnClick = true };

        public FormGeoSearch() : base("FormGeoSearch", 5)
        {
            Program.ConfigurationRecherche.bConfigurationValider = false;
            checkEtatEntier.Text = Program.Traduction(Name, "l3");
            Champ("l2", comboEtat, checkEtatEntier);
            Champ("l4", listeVilles);
            checkEtatEntier.CheckedChanged += delegate { listeVilles.Enabled = !checkEtatEntier.Checked; };
            comboEtat.SelectedIndexChanged += delegate { ChargeVilles(); };
            foreach (string etat in Program.ConfigurationRecherche.sListe_Etat_Texte)
            {
                comboEtat.Items.Add(etat.Replace("|", " - "));
            }
        }

        /// <summary>
        /// Lists the cities of the chosen state from the postal database, in alphabetical order.
        /// </summary>
        private void ChargeVilles()
        {
            listeVilles.Items.Clear();
            DataManager.DBmanager db = new DataManager.DBmanager();
            try
            {
                db.DBconnect(Program.Bresil_Data);
                OleDbCommand commande = new OleDbCommand("SELECT cidade FROM cepbr_cidade WHERE uf = ? ORDER BY cidade", db.DBconnexion);
                commande.Parameters.AddWithValue("uf", Program.ConfigurationRecherche.sListe_Etat_Texte[comboEtat.SelectedIndex].Split('|')[0]);
                OleDbDataReader reader = commande.ExecuteReader();
                while (reader.Read())
                {
                    listeVilles.Items.Add(Convert.ToString(reader.GetValue(0)));
                }
                reader.Close();
                db.DBclose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERREUR] Villes " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the state and its zones into Program.ConfigurationRecherche; false when no state
        /// or no city is chosen.
        /// </summary>
        internal override bool Valider()
        {
            ConfigurationRecherche c = Program.ConfigurationRecherche;
            c.sZoneRechercheGeographique.Clear();
            c.sZoneRechercheGeographique_brut.Clear();
            if (comboEtat.SelectedIndex < 0)
            {
                return false;
            }
            IEnumerable villes = checkEtatEntier.Checked ? (IEnumerable)listeVilles.Items : listeVilles.CheckedItems;
            foreach (string ville in villes)
            {
                c.sZoneRechercheGeographique.Add(c.RemoveDiacritics(ville.Trim().ToLower()));
                c.sZoneRechercheGeographique_brut.Add(ville);
            }
            string[] etat = c.sListe_Etat_Texte[comboEtat.SelectedIndex].Split('|');
            c.Etat_Cible_UF = etat[0];
            c.Etat_Cible_TXT = etat[1];
            c.Recherche_Etat_Entier = checkEtatEntier.Checked;
            c.bConfigurationValider = c.sZoneRechercheGeographique.Count > 0;
            return c.bConfigurationValider;
        }
    }
}
