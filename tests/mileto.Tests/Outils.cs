using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using mileto;

// Helpers shared by the tests.
static class Outils
{
    internal const BindingFlags Prive = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    internal static object Appel(object o, string nom, params object[] args) => o.GetType().GetMethod(nom, Prive).Invoke(o, args);
    internal static object Champ(object o, string nom) => o.GetType().GetField(nom, Prive).GetValue(o);

    // A file of the repository, found by walking up from the test folder.
    internal static string Depot(params string[] chemin)
    {
        string dossier = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dossier, Path.Combine(chemin)))) dossier = Path.GetDirectoryName(dossier.TrimEnd(Path.DirectorySeparatorChar));
        return Path.Combine(dossier, Path.Combine(chemin));
    }

    // A loopback port that nothing listens on.
    internal static int PortLibre()
    {
        TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        int port = ((IPEndPoint)libre.LocalEndpoint).Port;
        libre.Stop();
        return port;
    }

    internal static void Attendre(Func<bool> fait, int secondes)
    {
        DateTime fin = DateTime.Now.AddSeconds(secondes);
        while (!fait() && DateTime.Now < fin) { Application.DoEvents(); Thread.Sleep(20); }
    }

    // The main window as FormMain_Load leaves it (without the splash), its group headers counted.
    internal static FormMain Fenetre(bool demo)
    {
        Program.DEMO_MODE = demo;
        FormMain f = Program.FormMain = new FormMain();
        Appel(f, "GestionPays");
        foreach (BetterListViewGroup g in new[] { f.BetterListViewGroupHight, f.BetterListViewGroupMedium, f.BetterListViewGroupMaybe, f.BetterListViewGroupSpam })
        {
            g.Header += "(0)";
            f.LISTVIEW_EMAIL.Groups.Add(g);
        }
        return f;
    }
}
