/*
 * Creates each settings dialog without showing it, sets its controls directly and calls Valider.
 * It then reads what was written into the static Program.ConfigurationRecherche. Each test
 * installs a fresh instance first and keeps a reference to it, because the dialogs write into
 * whatever the static field holds.
 */
using System.Linq;
using mileto;
using Xunit;

// What the search-settings dialogs write into Program.ConfigurationRecherche.
public class DialogsTests
{
    [Fact]
    public void Configuration_GeographicOnlyForBrazil()
    {
        ConfigurationRecherche c = Program.ConfigurationRecherche = new ConfigurationRecherche();
        FormConfiguration f = new FormConfiguration();
        // Both boxes are ticked but France is chosen. BigData is kept, the geographic flag stays
        // false, and the extension follows the country.
        f.checkGeo.Checked = f.checkBigData.Checked = true;
        f.comboPays.SelectedItem = "France";
        f.Valider();
        Assert.True(c.bConfigurationValider && c.BigData && !c.FreeMail && !c.RechercheGeographique);
        Assert.Equal("fr", c.PaysExtension);
        f.comboPays.SelectedItem = "Brazil";
        f.Valider();
        Assert.True(c.RechercheGeographique);
        Assert.Equal("br", c.PaysExtension);
    }

    [Fact]
    public void GeoSearch_CitiesFromDatabaseInParallelLists()
    {
        ConfigurationRecherche c = Program.ConfigurationRecherche = new ConfigurationRecherche { bConfigurationValider = true };
        FormGeoSearch f = new FormGeoSearch();
        // With no city chosen, Valider returns false and also clears bConfigurationValider, which
        // started out true.
        Assert.False(f.Valider() || c.bConfigurationValider);
        // The state is located by the "SP|" prefix in the display list, whose indexes line up with
        // the combo's.
        f.comboEtat.SelectedIndex = c.sListe_Etat_Texte.Cast<string>().ToList().FindIndex(e => e.StartsWith("SP|"));
        f.listeVilles.SetItemChecked(f.listeVilles.Items.IndexOf("São Paulo"), true);
        Assert.True(f.Valider());
        Assert.Equal(new[] { "sao paulo" }, c.sZoneRechercheGeographique.Cast<string>());
        Assert.Equal(new[] { "São Paulo" }, c.sZoneRechercheGeographique_brut.Cast<string>());
        Assert.Equal("SP", c.Etat_Cible_UF);
        // With the whole-state box ticked, the raw list equals every city in the listbox. The
        // formatted list stays parallel to it, as the Ribeirão Preto index shows.
        f.checkEtatEntier.Checked = true;
        Assert.True(f.Valider() && c.Recherche_Etat_Entier);
        Assert.True(f.listeVilles.Items.Count > 1);
        Assert.Equal(f.listeVilles.Items.Cast<string>(), c.sZoneRechercheGeographique_brut.Cast<string>());
        Assert.Equal(c.sZoneRechercheGeographique_brut.IndexOf("Ribeirão Preto"), c.sZoneRechercheGeographique.IndexOf("ribeirao preto"));
    }

    [Fact]
    public void Suggest_KeywordsFormattedWithoutDuplicates()
    {
        ConfigurationRecherche c = Program.ConfigurationRecherche = new ConfigurationRecherche();
        // Suggestions arrive as CRLF-separated text. With nothing checked and nothing typed,
        // Valider returns false.
        FormSuggest f = new FormSuggest("Dentista\r\nAdvogado\r\n");
        Assert.False(f.Valider());
        f.listeSuggestions.SetItemChecked(0, true);
        // The typed "dentista" duplicates the checked suggestion and is dropped, and "ab" is
        // dropped too. In "Café & Bar" the '&' becomes a space, which leaves three spaces.
        f.texteMotsCles.Text = "Café & Bar, ab\r\ndentista";
        Assert.True(f.Valider() && c.bConfigurationValider);
        Assert.Equal(new[] { "dentista", "cafe   bar" }, c.sThemeRecherche.Cast<string>());
    }
}
