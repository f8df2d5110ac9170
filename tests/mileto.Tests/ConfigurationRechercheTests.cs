/*
 * Checks ConfigurationRecherche with no window involved: the two state lists, the demo cap that
 * Demonstration_Limite picks for each kind of search, and how keywords are normalised.
 */
using mileto;
using Xunit;

public class ConfigurationRechercheTests
{
    [Fact]
    public void StateListsLineUpWithTheirCodes()
    {
        ConfigurationRecherche config = new ConfigurationRecherche();
        // The two lists run in parallel: one index gives both the search text and the display text
        // of a state, as the São Paulo lookup shows.
        Assert.Equal(27, config.sListe_Etat_Recherche.Count);
        Assert.Equal(27, config.sListe_Etat_Texte.Count);
        Assert.Equal(" são paulo ", config.sListe_Etat_Recherche[config.sListe_Etat_Texte.IndexOf("SP|São Paulo")]);
    }

    /// <summary>
    /// Geographic searches get 500, 200, 100 or 50 depending on the theme and whole-state flags.
    /// Non-geographic searches get 1000 with no theme and 500 with one.
    /// </summary>
    [Theory]
    [InlineData(true, true, true, "500")]
    [InlineData(true, true, false, "200")]
    [InlineData(true, false, true, "100")]
    [InlineData(true, false, false, "50")]
    [InlineData(false, true, false, "1000")]
    [InlineData(false, false, false, "500")]
    public void DemoCapFollowsTheKindOfSearch(bool geographique, bool sansTheme, bool etatEntier, string cap)
    {
        ConfigurationRecherche config = new ConfigurationRecherche { RechercheGeographique = geographique, Recherche_Sans_Theme = sansTheme, Recherche_Etat_Entier = etatEntier };
        config.Demonstration_Limite();
        Assert.Equal(cap, config.Limitation_Emails_Demo);
    }

    [Fact]
    public void KeywordsLoseCaseAccentsAndPunctuation()
    {
        ConfigurationRecherche config = new ConfigurationRecherche();
        // Formate_Mot_Cle lowercases, strips accents, turns '&' and '/' into spaces and trims.
        // "a&" comes out empty. RemoveDiacritics only strips accents and keeps case and
        // punctuation.
        Assert.Equal("cafe bar sp", config.Formate_Mot_Cle("  Café&Bar/SP "));
        Assert.Equal(string.Empty, config.Formate_Mot_Cle("a&"));
        Assert.Equal("Sao Joao, Acao!", config.RemoveDiacritics("São João, Ação!"));
    }
}
