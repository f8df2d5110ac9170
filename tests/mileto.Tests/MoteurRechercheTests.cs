/*
 * Builds MoteurRecherche instances directly. The first test passes false as the last constructor
 * argument and waits for rows from a running search. The others pass true and call members
 * directly, private ones through Appel. Results are read from the engine's lists and queue or from
 * the window's row collection, and Stop is checked against the per-worker busy flags.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using ComponentOwl.BetterListView;
using mileto;
using Xunit;
using static Outils;

// The search engine core: requests, the engines against the internet stand-in, captured records, file mode, Stop.
public class MoteurRechercheTests
{
    /// <summary>
    /// Wraps the given strings in a StringCollection.
    /// </summary>
    static StringCollection Liste(params string[] s) { StringCollection c = new StringCollection(); c.AddRange(s); return c; }

    [Fact]
    public void Search_Padaria_GivesRatedRowWithStateCityAndCep()
    {
        FormMain f = Program.FormMain = new FormMain();
        // Reading Handle forces the window handle to exist before the engine starts.
        Assert.NotEqual(IntPtr.Zero, f.Handle);
        Program.ConfigurationRecherche = new ConfigurationRecherche { PaysExtension = "br" };
        Program.ConfigurationRecherche.sThemeRecherche.Add("padaria");
        ((DataManager.DBmanager)Champ(f, "Database")).DBconnect(Depot("src", "Data", "bresil.sql"));

        MoteurRecherche m = new MoteurRecherche(Program.ConfigurationRecherche.sThemeRecherche, "br", new StringCollection(), false);
        const string adresse = "contato@padariapaodeouro.com.br";
        // Waits up to 60 seconds for the address to be queued, then stops and waits up to 35
        // seconds for the engine to report it has stopped.
        Attendre(() => f.BetterListViewItemCollection.Any(i => i.Text == adresse), 60);
        m.Stop(true);
        Attendre(() => m.StopRecherche, 35);

        // AjoutItem fills state, city and CEP from the address on the page and the postal database.
        BetterListViewItem row = f.BetterListViewItemCollection.First(i => i.Text == adresse);
        Assert.Equal("H", row.SubItems[9].Text);
        // Sub-items 1 to 3 hold the state, the city and the CEP.
        Assert.Equal("SP - São Paulo|São Paulo|01304-001", string.Join("|", row.SubItems.Skip(1).Take(3).Select(c => c.Text)));
        Assert.True(m.StopRecherche);
    }

    [Fact]
    public void Requests_EachKeywordWithEachZoneForBothEngines()
    {
        // Each keyword is lowercased and paired with each zone, keyword first. Both engines get
        // the same four requests, and the total counts both lists: 4 + 4 = 8. Without zones, the
        // keyword alone is the request.
        MoteurRecherche m = new MoteurRecherche(Liste("padaria", "Confeitaria"), "br", Liste("sao paulo", "campinas"), true);
        string[] attendu = { "padaria sao paulo", "padaria campinas", "confeitaria sao paulo", "confeitaria campinas" };
        Assert.Equal(attendu, m.Liste_Bing_Requette_Moteur.Cast<string>());
        Assert.Equal(attendu, m.Liste_Yahoo_Requette_Moteur.Cast<string>());
        Assert.Equal(8, m.TotalRequetteMoteur);
        Assert.Equal("MDZU", m.Code_URL("https://www.padariabela.com.br/lojas/sao-paulo.html"));
        Assert.Equal(new[] { "padaria" }, new MoteurRecherche(Liste("padaria"), "br", new StringCollection(), true).Liste_Bing_Requette_Moteur.Cast<string>());
    }

    [Fact]
    public void CaptureMail_QueuesTheNineFieldRecordAndFreesTheWorker()
    {
        // With no window, CaptureMail only fills the engine's display queue.
        Program.FormMain = null;
        MoteurRecherche m = new MoteurRecherche(Liste("padaria"), "br", Liste("sao paulo"), true);
        string page = "<html><head><title>padaria x</title></head><body><p>padaria artesanal</p>"
            + "<p>rua augusta, 1520 - consolacao - sao paulo - sp - cep 01304-001</p>"
            + "<p>tel.: (11) 3256-4410 / (11) 98765-4321 - <a href=\"mailto:contato@padariax.com.br\">contato@padariax.com.br</a></p></body></html>";
        // The worker's busy flag is set by hand, and CaptureMail must clear it when it is done.
        m.RechercheBuzy[22] = true;
        m.CaptureMail(22, page, "TITRE_M|M|MD|HEADER_MZ|4|https://www.padariax.com.br/|sao paulo", "BING");
        Assert.False(m.RechercheBuzy[22]);
        // One queued string per address, with fields separated by '¤'. They are the address, the
        // page info with the CEP, both phones (in the order shown), city and state appended after
        // '#', the engine name, and a trailing field.
        Assert.Equal(new[] { "contato@padariax.com.br¤MZ|TITRE_M|M|MD|HEADER_MZ|4|https://www.padariax.com.br/|sao paulo|01304-001#(11) 98765-4321#(11) 3256-4410#sao paulo#SP¤BING¤1" },
            m.EMAIL_ATTENTE_AFFICHAGE.Cast<string>());
    }

    // The domain filters of the display step keep an address of the page's own site when the host
    // starts with www, and the strict filter reads the domains itself when the first one does not run.
    [Fact]
    public void AfficheEmail_FINAL_DomainFiltersKeepTheSiteOwnAddress()
    {
        FormMain f = Fenetre(true);
        MoteurRecherche m = new MoteurRecherche(Liste("padaria"), "br", new StringCollection(), true);
        // Geographic search; the keyword near the address, in the head and the URL path; four addresses on the page.
        Program.ConfigurationRecherche = new ConfigurationRecherche { RechercheGeographique = true, Recherche_Etat_Entier = true };
        // AfficheEmail_FINAL takes the address, the info string, the engine name and a final text
        // argument. This call runs under a geographic, whole-state configuration.
        Appel(m, "AfficheEmail_FINAL", "contato@lojabela.com.br", "M|TITRE_|M|MU|HEADER_M|5|https://www.lojabela.com.br/padaria||", "BING", "4");
        // Strict filter; the keyword in the title as well, which the first filter skips.
        Program.ConfigurationRecherche = new ConfigurationRecherche();
        // With the strict filter on, the same-site address is kept and the address on another
        // domain is dropped.
        m.FILTRE_EMAIL_DOMAINE = true;
        foreach (string email in new[] { "vendas@lojabela.com.br", "vendas@outrosite.com.br" })
            Appel(m, "AfficheEmail_FINAL", email, "M|TITRE_M|M|MU|HEADER_M|5|https://www.lojabela.com.br/padaria||", "BING", "1");
        // Two rows reach the window's collection.
        Assert.Equal(new[] { "contato@lojabela.com.br", "vendas@lojabela.com.br" }, f.BetterListViewItemCollection.Select(i => i.Text));
    }

    [Fact]
    public void WebFilterUrl_WritesTheSiteNameOfAnHttpAddress()
    {
        MoteurRecherche m = new MoteurRecherche(Liste("padaria"), "br", new StringCollection(), true);
        m.WebFilterFile = Path.GetTempFileName();
        Appel(m, "WebFilterUrl", "http://www.padariax.com.br/contato");
        // The http URL is reduced to "padariax.com" followed by ';', written as one line.
        Assert.Equal(new[] { "padariax.com;" }, File.ReadAllLines(m.WebFilterFile));
        File.Delete(m.WebFilterFile);
    }

    [Fact]
    public void CaptureMail_Fichier_AddsOneRatedRowPerNewAddress()
    {
        Program.FormMain = null;
        // A standalone list with only the Hight group, so new rows can only land there.
        BetterListView lv = new BetterListView();
        BetterListViewGroup haute = new BetterListViewGroup { Name = "BetterListViewGroupHight" };
        lv.Groups.Add(haute);
        MoteurRecherche m = new MoteurRecherche(new StringCollection(), string.Empty, new StringCollection(), true);
        // The third line repeats the first in lowercase, so two rows result, both lowercased.
        m.CaptureMail_Fichier("Vendas@LojaBela.com.br - Rio de Janeiro - RJ - CEP 22040-002 - Tel. (21) 2548-3390\r\nmaria.souza@gmail.com\r\nvendas@lojabela.com.br", ref lv, "lista.txt");

        Assert.Equal(new[] { "vendas@lojabela.com.br", "maria.souza@gmail.com" }, lv.Items.Select(i => i.Text));
        // From its line, the first row gets the state, CEP and phone, the file name in sub-item 6,
        // and H and 100 at the end. The gmail row carries FREE in sub-item 8.
        Assert.Equal("RJ|-|22040-002|(21) 2548-3390|-|lista.txt|||H|100", string.Join("|", lv.Items[0].SubItems.Skip(1).Select(s => s.Text)));
        Assert.Equal("-|-|-|-|-|lista.txt||FREE||H|100", string.Join("|", lv.Items[1].SubItems.Skip(1).Select(s => s.Text)));
        // The file name is also kept as the Tag of sub-item 6.
        Assert.Equal("lista.txt", lv.Items[1].SubItems[6].Tag);
        Assert.Same(haute, lv.Items[1].Group);
    }

    [Fact]
    public void Stop_SetsStopRechercheOnceWorkersHaveEnded()
    {
        MoteurRecherche m = new MoteurRecherche(Liste("padaria"), "br", new StringCollection(), true);
        // While a worker is busy, StopRecherche stays false after Stop. It turns true only once
        // that flag is cleared.
        m.RechercheBuzy[3] = true;
        m.Stop(true);
        Thread.Sleep(300);
        Assert.False(m.StopRecherche);
        m.RechercheBuzy[3] = false;
        Attendre(() => m.StopRecherche, 5);
        Assert.True(m.StopRecherche);
    }
}
