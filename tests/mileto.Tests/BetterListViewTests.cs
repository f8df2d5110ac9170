/*
 * Builds the main window with the shared helper and fills its queue of search rows by hand. It
 * then calls the private timer handler by reflection and checks which rows reach the result list,
 * how the groups are counted, and what the queue and the counters hold afterwards.
 */
using System;
using System.Linq;
using ComponentOwl.BetterListView;
using mileto;
using Xunit;
using static Outils;

// How the main window moves queued search rows into the result list.
public class BetterListViewTests
{
    [Fact]
    public void TimerEmailList_FilesQueuedRowsByGradeAndDropsRepeatedAddress()
    {
        FormMain f = Fenetre(false);
        foreach (string l in new[] { "a@x.br H", "b@x.br M", "c@x.br P", "b@x.br M" })
        {
            BetterListViewItem item = new BetterListViewItem { Text = l.Split(' ')[0] };
            for (int i = 1; i <= 10; i++) item.SubItems.Add("-");
            item.SubItems[9].Text = l.Split(' ')[1];
            f.BetterListViewItemCollection.Add(item);
        }
        f.StopMoteurRecherche = false;

        Appel(f, "timerEmailList_Tick", null, EventArgs.Empty);

        // The rows come out in reverse of queue order. The group counts show one row in each of
        // the first three groups and none in the fourth.
        Assert.Equal(new[] { "c@x.br", "b@x.br", "a@x.br" }, f.LISTVIEW_EMAIL.Items.Select(i => i.Text));
        Assert.Equal(new[] { 1, 1, 1, 0 }, f.LISTVIEW_EMAIL.Groups.Select(g => g.Items.Count));
        // The tick drains the queue completely, and the total counts 3 rather than 4.
        Assert.Equal(0, f.BetterListViewItemCollection.Count);
        Assert.Equal(3, f.Info_Email_Total);
        Assert.EndsWith("(1)", f.BetterListViewGroupMedium.Header);
    }
}
