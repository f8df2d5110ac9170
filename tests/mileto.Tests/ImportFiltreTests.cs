/*
 * Drives the main window's import handlers and filter controls by reflection on a window from
 * Fenetre, answering modal dialogs through Dialogues. Shown messages are compared with the
 * translated texts for keys such as l53, l54 and l55. Imports are judged by the row texts, the
 * checked rows and the filter panel. Filters are judged by which rows end up checked, selected or
 * regrouped, and by the reset that puts each row back in its grade group.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using mileto;
using Xunit;
using static Outils;

// Imports (file, folder, typed addresses, site of the user's choice) and the filters of the main window.
public class ImportFiltreTests
{
    /// <summary>
    /// Texts of every row in list order.
    /// </summary>
    static string[] Adresses(FormMain f) => f.LISTVIEW_EMAIL.Items.Select(i => i.Text).ToArray();
    /// <summary>
    /// Texts of the checked rows only.
    /// </summary>
    static string[] Cochees(FormMain f) => f.LISTVIEW_EMAIL.CheckedItems.Select(i => i.Text).ToArray();
    /// <summary>
    /// Texts of the selected rows only.
    /// </summary>
    static string[] Choisies(FormMain f) => f.LISTVIEW_EMAIL.SelectedItems.Select(i => i.Text).ToArray();
    static CheckBox Case(FormMain f, string nom) => (CheckBox)Champ(f, nom);
    static string Message(string cle) => Program.Traduction("FormMain", cle);

    // Visible as the program set it (the window itself is not shown; Mono keeps the flag in is_visible).
    static bool Montre(FormMain f, string nom) => (bool)typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Champ(f, nom));

    [Fact]
    public void ImportFichier_OneRowPerAddressOrL53Alert()
    {
        FormMain f = Fenetre(true);
        string fichier = Path.Combine(Path.GetTempPath(), "mileto_import_test.txt");
        // This content has a labelled line, a semicolon-separated pair, and a repeat that differs
        // only in case. It should give one lowercased row per address, in first-seen order.
        File.WriteAllText(fichier, "Loja: vendas@loja.com.br\r\nmaria@gmail.com; VENDAS@Loja.com.br\r\njoao@x.br");
        ((OpenFileDialog)Champ(f, "openFileDialogImporter")).FileName = fichier;
        Appel(f, "timerOuvertureFichierEmail_Tick", null, EventArgs.Empty);
        Assert.Equal(new[] { "vendas@loja.com.br", "maria@gmail.com", "joao@x.br" }, Adresses(f));
        Assert.True(Montre(f, "panel_Filtrage"));
        Assert.Equal(3, Cochees(f).Length);   // the H box is ticked after an import

        File.WriteAllText(fichier, "sem endereço");
        // A file with no address shows only the l53 message and leaves the three earlier rows
        // untouched.
        Assert.Equal(new[] { Message("l53") }, Dialogues(() => Appel(f, "timerOuvertureFichierEmail_Tick", null, EventArgs.Empty)));
        Assert.Equal(3, Adresses(f).Length);
        File.Delete(fichier);
    }

    [Fact]
    public void ImportRepertoire_SubfolderOnYesAndL55WhenEmpty()
    {
        FormMain f = Fenetre(true);
        string dossier = Path.Combine(Path.GetTempPath(), "mileto_import_test");
        if (Directory.Exists(dossier)) Directory.Delete(dossier, true);
        Directory.CreateDirectory(Path.Combine(dossier, "sub"));
        File.WriteAllText(Path.Combine(dossier, "a.txt"), "ana@x.br");
        File.WriteAllText(Path.Combine(dossier, "sub", "b.txt"), "contato: bruno@y.br");
        ((FolderBrowserDialog)Champ(f, "folderBrowserDialogImporter")).SelectedPath = dossier;
        // The l54 dialog is accepted, and the file in the subfolder is read as well, so both
        // addresses arrive.
        Assert.Equal(new[] { Message("l54") }, Dialogues(() => Appel(f, "AspireEmailRepertoire", null, EventArgs.Empty)));
        Assert.Equal(new[] { "ana@x.br", "bruno@y.br" }, Adresses(f));
        Assert.True(Montre(f, "panel_Filtrage"));

        Directory.Delete(dossier, true);
        Directory.CreateDirectory(dossier);
        // An emptied folder shows only the l55 message.
        Assert.Equal(new[] { Message("l55") }, Dialogues(() => Appel(f, "AspireEmailRepertoire", null, EventArgs.Empty)));
        Directory.Delete(dossier, true);
    }

    [Fact]
    public void Filtres_BoxesCheckAndSelect_TextGroupsAndResetRestores()
    {
        // Rows "address grade tags place phone".
        FormMain f = Fenetre(true);
        // Fields map as follows: address to the text, grade to sub-item 9 and its group, tags to
        // 8, place to 1, phone to 4. A "-" means the field is empty.
        foreach (string[] p in new[] { "a@x.br H URL| SP -", "b@gmail.com M FREE| - 1234", "c@y.br P EMAIL| - -", "d@z.br M - - -" }.Select(l => l.Split(' ')))
        {
            BetterListViewItem item = new BetterListViewItem { Text = p[0] };
            for (int i = 1; i <= 9; i++) item.SubItems.Add("-");
            item.SubItems[1].Text = p[3];
            item.SubItems[4].Text = p[4];
            item.SubItems[8].Text = p[2];
            item.SubItems[9].Text = p[1];
            (p[1] == "H" ? f.BetterListViewGroupHight : p[1] == "M" ? f.BetterListViewGroupMedium : f.BetterListViewGroupMaybe).Items.Add(item);
        }
        f.StopMoteurRecherche = true;

        // The grade boxes check rows. Moyenne checks both M rows. Unticking it after ticking
        // Potentiel leaves only the P row checked.
        Case(f, "checkBox_Filtrage_Moyenne").Checked = true;
        Assert.Equal(new[] { "b@gmail.com", "d@z.br" }, Cochees(f));
        Case(f, "checkBox_Email_Potentiel").Checked = true;
        Case(f, "checkBox_Filtrage_Moyenne").Checked = false;
        Assert.Equal(new[] { "c@y.br" }, Cochees(f));
        // The tag boxes select rows instead. FreeMail selects the FREE row, and adding Lieu also
        // selects the row whose place is filled, so the selections add up.
        Case(f, "checkBoxRecherche_FreeMail").Checked = true;
        Assert.Equal(new[] { "b@gmail.com" }, Choisies(f));
        Case(f, "checkBox_Email_Lieu").Checked = true;
        Assert.Equal(new[] { "a@x.br", "b@gmail.com" }, Choisies(f));
        Case(f, "checkBoxRecherche_FreeMail").Checked = Case(f, "checkBox_Email_Lieu").Checked = false;
        // Phone alone selects only the row with a phone number.
        Case(f, "checkBox_Email_Phone").Checked = true;
        Assert.Equal(new[] { "b@gmail.com" }, Choisies(f));

        // Text filter: focus clears the hint, Enter moves the matches into a collapsed group.
        TextBox texte = (TextBox)Champ(f, "textBoxFiltre");
        Appel(f, "textBoxFiltre_Enter", null, EventArgs.Empty);
        Assert.Equal("", texte.Text);
        texte.Text = ".BR ";
        Appel(f, "textBoxFiltre_KeyUp", null, new KeyEventArgs(Keys.Return));
        BetterListViewGroup filtre = f.LISTVIEW_EMAIL.Groups[0];
        Assert.True(filtre.Name == "GROUP_FILTRE" && !filtre.IsExpanded);
        Assert.Equal(new[] { "a@x.br", "c@y.br", "d@z.br" }, filtre.Items.Select(i => i.Text));
        Assert.Equal(".br(3)", filtre.Header);
        Assert.EndsWith("(1)", f.BetterListViewGroupMedium.Header);

        // The reset removes the filter group, returns every row to its grade group and recounts
        // the headers.
        Appel(f, "supprimerLesFiltresToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Equal(4, f.LISTVIEW_EMAIL.Groups.Count);
        Assert.Equal(new[] { "b@gmail.com", "d@z.br" }, f.BetterListViewGroupMedium.Items.Select(i => i.Text).OrderBy(s => s));
        Assert.Same(f.BetterListViewGroupMaybe, f.LISTVIEW_EMAIL.Items.First(i => i.Text == "c@y.br").Group);
        Assert.EndsWith("(2)", f.BetterListViewGroupMedium.Header);
    }

    [Fact]
    public void AjoutManuel_TypedAddressesBecomeRowsWithoutDuplicate()
    {
        FormMain f = Fenetre(true);
        // The second entry repeats bruno in another case and is dropped, while carla is added.
        foreach (string saisie in new[] { "ana@x.br\r\nbruno@y.br", "Bruno@y.br\r\ncarla@z.br" })
        {
            Dialogues(() => Appel(f, "ajouterDesEmailsManuellementToolStripMenuItem_Click", null, EventArgs.Empty), d =>
            {
                ((FormAjoutEmail)d).texteEmails.Text = saisie;
                ((Button)Champ(d, "ok")).PerformClick();
            });
        }
        Assert.Equal(new[] { "ana@x.br", "bruno@y.br", "carla@z.br" }, Adresses(f));
        Assert.Equal(Adresses(f), Cochees(f));   // added rows are filtered as a new list is
        // Sub-item 6 of a typed row holds the translated l5 text of FormAjoutEmail.
        Assert.Equal(Program.Traduction("FormAjoutEmail", "l5"), f.LISTVIEW_EMAIL.Items[2].SubItems[6].Text);
    }

    [Fact]
    public void Navigateur_CapturesThePageAddresses()
    {
        FormMain f = Fenetre(true);
        const string url = "https://www.padariapaodeouro.com.br/contato.html";
        // Only the browser dialog opens, and it receives the URL and OK; no message dialog is
        // shown.
        Assert.Empty(Dialogues(() => Appel(f, "RechercheNavigateur_Click", null, EventArgs.Empty), d =>
        {
            ((FormNavigateur)d).texteAdresse.Text = url;
            ((Button)Champ(d, "ok")).PerformClick();
        }));
        BetterListViewItem ligne = Assert.Single(f.LISTVIEW_EMAIL.Items);
        // One row results, with the page's address as its text and the page URL in sub-item 6.
        Assert.Equal("encomendas.paodeouro@gmail.com", ligne.Text);
        Assert.Equal(url, ligne.SubItems[6].Text);
    }
}
