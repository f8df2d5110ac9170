/*
 * Drives the main window's result list through its handlers, using rows built in memory instead of
 * rows found by a search. Fenetre fills the high or medium group from short space-separated
 * descriptions, and Adresses reads the list back in display order for the assertions. Private
 * fields and handlers are reached through Champ, Appel and the Prive flags, so each test calls
 * what the window would call and checks the counters, headers and files left behind.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using mileto;
using Xunit;
using static Outils;

// The result list of the main window: export, reload, duplicates and the context menu.
public class ResultsTests
{
    // The main window in demo mode with rows "address grade site".
    static FormMain Fenetre(params string[] lignes)
    {
        FormMain f = Outils.Fenetre(true);
        foreach (string[] p in lignes.Select(l => l.Split(' ')))
        {
            BetterListViewItem item = new BetterListViewItem { Text = p[0] };
            // Adds subitems 1 to 9, so that indexes 6 (site) and 9 (grade) exist before they are
            // written.
            for (int i = 1; i <= 9; i++) item.SubItems.Add("-");
            item.SubItems[6].Text = p[2];
            // The tag holds the site's address, and the reload test checks it comes back
            // unchanged.
            item.SubItems[6].Tag = "http://" + p[2];
            item.SubItems[9].Text = p[1];
            (p[1] == "H" ? f.BetterListViewGroupHight : f.BetterListViewGroupMedium).Items.Add(item);
        }
        // Set only after the rows are added.
        f.StopMoteurRecherche = true;
        return f;
    }

    static string[] Adresses(FormMain f) => f.LISTVIEW_EMAIL.Items.Select(i => i.Text).ToArray();

    [Fact]
    public void Export_FourFormatsAndEmsRoundTrip()
    {
        FormMain f = Fenetre("a@x.br H s1", "b@x.br M s2", "c@y.br H s3");
        f.LISTVIEW_EMAIL.Items[1].Selected = true;
        f.LISTVIEW_EMAIL.Items[2].Checked = true;
        SaveFileDialog d = (SaveFileDialog)Champ(f, "saveFileDialog");
        string fichier = Path.Combine(Path.GetTempPath(), "mileto_test.ems");
        // With every row exported, formats 1 and 3 give 4 lines (3 rows plus a header) and formats
        // 2 and 4 give 3 lines.
        int[] lignes = { 4, 3, 4, 3 }; // CSV and semicolon text add a header line
        // Each export overwrites the file the previous one wrote.
        foreach (bool selection in new[] { true, false })
        {
            for (int format = 1; format <= 4; format++)
            {
                d.FileName = fichier;
                d.FilterIndex = format;
                // The flag is set directly, so the handler exports either the whole list or only
                // the selection without going through a menu.
                f.GetType().GetField("ExportListSelection", Prive).SetValue(f, selection);
                Appel(f, "saveFileDialog_FileOk", null, new CancelEventArgs());
                // A selection export holds only item 1, so each count drops by 2: for example,
                // format 1 gives 4 - 2 = 2 lines.
                Assert.Equal(lignes[format - 1] - (selection ? 2 : 0), File.ReadAllLines(fichier).Length);
            }
        }
        f.openFileDialog.FilterIndex = 1;
        // Reads the file from the last export, which covered every row in format 4, through filter
        // index 1.
        Appel(f, "OuvertureListeEmail", fichier);
        Assert.Equal(new[] { "a@x.br", "b@x.br", "c@y.br" }, Adresses(f));
        BetterListViewItem b = f.LISTVIEW_EMAIL.Items[1];
        // Row b was graded M and row c was checked, so both the group and the check must survive
        // the round trip.
        Assert.True(b.Group == f.BetterListViewGroupMedium && f.LISTVIEW_EMAIL.Items[2].Checked);
        Assert.Equal("s2 http://s2", b.SubItems[6].Text + " " + b.SubItems[6].Tag);

        // An empty saved list loads as an empty list.
        File.WriteAllText(fichier, string.Empty);
        ((Control)Champ(f, "panel_Filtrage")).Visible = false;
        Appel(f, "OuvertureListeEmail", fichier);
        Assert.Empty(Adresses(f));
    }

    [Fact]
    public void SupprimeDoublon_OnlyAdjacentKeys()
    {
        FormMain f = Fenetre("a@x.br H s", "a@x.br H s", "b@x.br H s", "a@x.br H s");
        f.Info_Email_Total = 4;
        Appel(f, "SupprimeDoublon");
        // Only the second "a" follows an equal key and is removed; the last "a" stays because a
        // "b" comes before it.
        Assert.Equal(new[] { "a@x.br", "b@x.br", "a@x.br" }, Adresses(f));
        // The total falls by one for each row removed: 4 to 3.
        Assert.Equal(3, f.Info_Email_Total);
    }

    [Fact]
    public void ContextMenu_ChecksAndDeletionsKeepCounters()
    {
        FormMain f = Fenetre("a@x.br H s1", "b@x.br H s1", "c@y.br M s2", "d@z.br M s3");
        f.Info_Pertinence_Haute = 2;
        f.Info_Email_Total = 4;
        BetterListViewItem[] items = f.LISTVIEW_EMAIL.Items.ToArray();
        items[0].Checked = true;
        f.inverserToolStripMenuItem_Click(null, null);
        // Inverting turns the one checked row into three checked rows.
        Assert.Equal(new[] { "b@x.br", "c@y.br", "d@z.br" }, f.LISTVIEW_EMAIL.CheckedItems.Select(i => i.Text));
        // Row a, which the inversion unchecks, has no tag, while row b, which it checks, is tagged
        // MANUEL.
        Assert.True(items[0].Tag == null && (string)items[1].Tag == "MANUEL");
        items[3].Selected = true;
        f.exclureToolStripMenuItem_Click(null, null);
        // Excluding the selected row d leaves 2 checked rows in the button's count.
        Assert.EndsWith("(2)", ((Button)Champ(f, "button_Emailing")).Text);
        f.supprimerLaSéléctionToolStripMenuItem_Click(null, null);
        Assert.Equal(new[] { "b@x.br", "c@y.br" }, Adresses(f));
        // The list count is shown as five zero-padded digits; the medium group, which lost d, now
        // counts only c.
        Assert.Equal("00002", f.labelListViewEmail.Text);
        Assert.EndsWith("(1)", f.BetterListViewGroupMedium.Header);
        items[1].Selected = true;
        f.supprimerEmailsNomDeDomaine(null, null);
        Assert.Equal(new[] { "c@y.br" }, Adresses(f));
        Assert.EndsWith("(0)", f.BetterListViewGroupHight.Header);
        Assert.Equal(new[] { 0, 1 }, new[] { f.Info_Pertinence_Haute, f.Info_Email_Total });
    }

    // The demo limits of a search: stopping masks the rows and adds them to the day's counter; at
    // the daily cap the next search is refused before the configuration dialog.
    [Fact]
    public void DemoStop_MasksRowsRaisesTheDayCounterAndTheCapRefusesTheNextSearch()
    {
        string ancien = Program.DEMO_LIMITE_EMAIL_FILE;
        // A temporary counter file replaces the program's own file and is restored in finally.
        Program.DEMO_LIMITE_EMAIL_FILE = Path.GetTempFileName();
        File.WriteAllText(Program.DEMO_LIMITE_EMAIL_FILE, "[param]");
        // The counter is keyed by today's short date string.
        string jour = DateTime.Today.ToShortDateString();
        try
        {
            FormMain f = Fenetre("ana@x.br H s1", "rui@y.br M s2");
            f.MenuStrip.Enabled = false;   // a search is running
            // A search engine object must be present for stop to act.
            f.GetType().GetField("MoteurRecherche", Prive).SetValue(f, new MoteurRecherche(new StringCollection(), "br", new StringCollection(), true));
            f.buttonStop_Click(null, EventArgs.Empty);
            // Stopping keeps each row's domain but replaces its local part with DEMO.
            Assert.Equal(new[] { "DEMO@x.br", "DEMO@y.br" }, Adresses(f));
            Org.Mentalis.Files.IniReader ini = new Org.Mentalis.Files.IniReader(Program.DEMO_LIMITE_EMAIL_FILE);
            // Today's counter rises by the 2 rows found.
            Assert.Equal(2, ini.ReadLong("param", jour, 0));

            // Puts today's counter at the daily cap, so the next call must be refused.
            ini.Write("param", jour, Convert.ToInt64(Program.DEMO_LIMITE_EMAIL_NOMBRE));
            Program.ScreenSpashOpen = true;
            Program.DemoAccueilShow = false;
            bool autre = false;
            // Collects the messages shown, and flags any other dialog that opens.
            var messages = Dialogues(() => f.buttonStop_Click(null, EventArgs.Empty), d => { autre = true; d.Close(); });
            Assert.Equal(new FormDemoRechercheLimite().Controls.OfType<Label>().First().Text, messages.Last());
            Assert.False(autre);   // no configuration dialog
        }
        finally
        {
            // Resets the shared program state so that later tests run without the splash flag or
            // the temporary file.
            Program.ScreenSpashOpen = false;
            File.Delete(Program.DEMO_LIMITE_EMAIL_FILE);
            Program.DEMO_LIMITE_EMAIL_FILE = ancien;
        }
    }
}
