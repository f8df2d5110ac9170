using System.Diagnostics;
using System.IO;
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

    [Fact]
    public void Traduction_IgnoresCaseAndKeepsTheFilterCounts()
    {
        Assert.Equal(Program.Traduction("FormMain", "l87"), Program.Traduction("FORMMAIN", "L87"));
        Assert.NotEqual("l87", Program.Traduction("FORMMAIN", "l87"));
        Assert.Equal("absent", Program.Traduction("FormMain", "absent"));
        Assert.EndsWith("(0)", Program.TraductionDirect("t72"));
        Assert.EndsWith("(0)", Program.Traduction("2016", "t35"));
    }
}
