using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using mileto;
using Xunit;

// The start: splash, main window, online licence check refused, demo mode.
public class StartTests
{
    [Fact]
    public void Start_LicenceRefused_RunsInDemoModeAndKeepsWindowState()
    {
        File.Delete(Program.sConfigFile);
        Program.RemoteUrl1 = "http://127.0.0.1:9/";   // nothing answers: an empty answer is a refusal
        Program.DEMO_MODE = false;
        FormMain f = Program.FormMain = new FormMain();
        // Load shows the splash for about three seconds, then Shown checks the licence.
        Stopwatch montre = Stopwatch.StartNew();
        f.Show();
        Outils.Attendre(() => f.Text.StartsWith(Program.sSoft), 30);
        Assert.True(montre.Elapsed.TotalSeconds > 2);
        Assert.True(Program.DEMO_MODE);
        Assert.Equal(Program.sSoft, f.Text);
        Assert.Equal(4, f.LISTVIEW_EMAIL.Groups.Count);
        Assert.Equal(Program.Traduction("2016", "t5"), f.LISTVIEW_EMAIL.Groups[0].Header);
        Assert.False(f.buttonStop.Enabled);           // the demo search starts by itself
        Assert.Empty(Program.CheckLicense2());

        Program.ScreenSpashOpen = false;              // the demo search must not start in later tests
        Program.bApplicationExit = true;              // as the demo countdown closes it
        f.Close();
        f.Dispose();
        Program.bApplicationExit = false;
        Assert.Contains("Windows_MainForm", File.ReadAllText(Program.sConfigFile));
    }

    // The end of the demo: the countdown runs out while the quit question is open; the question is
    // closed, the end-of-demo dialog shown and the program ends.
    [Fact]
    public void DemoCountdown_EndsTheProgramWhileADialogIsOpen()
    {
        string duree = Program.TIMER_DEMONSTRATION;
        Program.RemoteUrl1 = "http://127.0.0.1:9/";
        FormMain f = Program.FormMain = new FormMain();
        bool finVue = false;
        Stopwatch montre = Stopwatch.StartNew();
        using (Timer t = new Timer { Interval = 100 })
        {
            // Answers the end-of-demo dialog; after 15 s says "No" to what is left, so a fault ends the test.
            t.Tick += delegate
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.Modal && (d is FormDemoFin || montre.Elapsed.TotalSeconds > 15)).ToList())
                {
                    finVue |= d is FormDemoFin;
                    d.BeginInvoke(new Action(d.Close));
                }
            };
            t.Start();
            try
            {
                f.Show();
                Outils.Attendre(() => f.Text.StartsWith(Program.sSoft), 30);
                Program.ScreenSpashOpen = false;      // no demo search
                Program.TIMER_DEMONSTRATION = (Program.TIMER_DEMONSTRATION_TICK + 2).ToString();
                f.BeginInvoke(new Action(f.Close));   // the quit question, left unanswered
                Outils.Attendre(() => f.IsDisposed, 20);
                Assert.True(finVue);
                Assert.True(f.IsDisposed);
            }
            finally
            {
                Program.TIMER_DEMONSTRATION = duree;
                Program.TIMER_DEMONSTRATION_TICK = 0;
                Program.bApplicationExit = true;
                f.Dispose();
                Program.bApplicationExit = false;
            }
        }
    }

    // Backup recovery, licensed mode only: the test sets the licence answer itself (a file of its
    // own that holds the two marks); the backup.ems left beside the program is offered and loaded.
    [Fact]
    public void Start_Licensed_OffersAndLoadsTheBackup()
    {
        string ancienne = Program.RemoteUrl1, licence = Path.GetTempFileName();
        string backup = Path.Combine(Application.StartupPath, "backup.ems");
        File.WriteAllText(licence, "arli ormL");
        File.WriteAllText(backup, "ana@loja.com.br¤SP¤São Paulo¤01310-100¤-¤-¤http://loja.com.br¤loja.com.br¤¤¤H¤True\r\n");
        FormMain f = Program.FormMain = new FormMain();
        try
        {
            Program.RemoteUrl1 = new Uri(licence).AbsoluteUri;
            Program.DEMO_MODE = false;
            List<string> messages = Outils.Dialogues(() =>
            {
                f.Show();
                Outils.Attendre(() => f.LISTVIEW_EMAIL.Items.Count > 0, 30);
            }, d => { });   // the splash closes itself
            Assert.False(Program.DEMO_MODE);
            Assert.Equal(new[] { Program.Traduction("2016", "t78") }, messages);
            Assert.Equal("ana@loja.com.br", Assert.Single(f.LISTVIEW_EMAIL.Items).Text);
            Assert.False(File.Exists(backup));
        }
        finally
        {
            Program.ScreenSpashOpen = false;
            Program.RemoteUrl1 = ancienne;
            Program.CheckLicenseOnLine(ancienne);   // the licence answer of the later tests is a refusal again
            Program.DEMO_MODE = true;
            Program.bApplicationExit = true;
            f.Close();
            f.Dispose();
            Program.bApplicationExit = false;
            File.Delete(licence);
            File.Delete(backup);
        }
    }
}
