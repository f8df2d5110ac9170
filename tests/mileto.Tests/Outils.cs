using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

    // The main window as FormMain_Load leaves it (without the splash), groups named, headers counted.
    internal static FormMain Fenetre(bool demo)
    {
        Program.DEMO_MODE = demo;
        FormMain f = Program.FormMain = new FormMain();
        Appel(f, "GestionPays");
        foreach (string nom in new[] { "BetterListViewGroupHight", "BetterListViewGroupMedium", "BetterListViewGroupMaybe", " BetterListViewGroupSpam" })
        {
            BetterListViewGroup g = (BetterListViewGroup)Champ(f, nom.Trim());
            g.Name = nom;
            g.Header += "(0)";
            f.LISTVIEW_EMAIL.Groups.Add(g);
        }
        return f;
    }

    // Runs action while a timer answers each modal dialog it opens: a FormDialog gets OK/Yes and
    // its message is returned; another dialog goes to repondre, by default its OK button.
    internal static List<string> Dialogues(Action action, Action<Form> repondre = null)
    {
        List<string> messages = new List<string>();
        HashSet<Form> vus = new HashSet<Form>();
        using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
        {
            t.Tick += delegate
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.Modal && d.Visible && vus.Add(d)).ToList())
                {
                    if (d is FormDialog) messages.Add(d.Controls.OfType<Label>().First().Text);
                    // Answered later: a nested dialog must not block the tick.
                    d.BeginInvoke(new Action(() => { if (d is FormDialog || repondre == null) d.AcceptButton.PerformClick(); else repondre(d); }));
                }
            };
            t.Start();
            action();
        }
        return messages;
    }
}
