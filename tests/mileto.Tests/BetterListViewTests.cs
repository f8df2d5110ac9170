using System;
using System.Linq;
using System.Reflection;
using ComponentOwl.BetterListView;
using mileto;
using Xunit;

// How the main window moves queued search rows into the result list.
public class BetterListViewTests
{
    [Fact]
    public void TimerEmailList_FilesQueuedRowsByGradeAndDropsRepeatedAddress()
    {
        Program.DEMO_MODE = false;
        FormMain f = Program.FormMain = new FormMain();
        typeof(FormMain).GetMethod("GestionPays", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, null);
        foreach (BetterListViewGroup g in new[] { f.BetterListViewGroupHight, f.BetterListViewGroupMedium, f.BetterListViewGroupMaybe, f.BetterListViewGroupSpam })
            f.LISTVIEW_EMAIL.Groups.Add(g);
        foreach (string l in new[] { "a@x.br H", "b@x.br M", "c@x.br P", "b@x.br M" })
        {
            BetterListViewItem item = new BetterListViewItem { Text = l.Split(' ')[0] };
            for (int i = 1; i <= 10; i++) item.SubItems.Add("-");
            item.SubItems[9].Text = l.Split(' ')[1];
            f.BetterListViewItemCollection.Add(item);
        }
        f.StopMoteurRecherche = false;

        typeof(FormMain).GetMethod("timerEmailList_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });

        Assert.Equal(new[] { "c@x.br", "b@x.br", "a@x.br" }, f.LISTVIEW_EMAIL.Items.Select(i => i.Text));
        Assert.Equal(new[] { 1, 1, 1, 0 }, f.LISTVIEW_EMAIL.Groups.Select(g => g.Items.Count));
        Assert.Equal(0, f.BetterListViewItemCollection.Count);
        Assert.Equal(3, f.Info_Email_Total);
        Assert.EndsWith("(1)", f.BetterListViewGroupMedium.Header);
    }
}
