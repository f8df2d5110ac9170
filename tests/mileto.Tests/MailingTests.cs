/*
 * Starts the python SMTP server script on a free loopback port, with a temporary mailbox folder.
 * It points Program.sConfigFile at a temporary ini that names that server and writes the blacklist
 * file. It then calls FormSendMail.Envoyer and checks the mailbox files and the history file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using mileto;
using Xunit;
using static Outils;

public class MailingTests
{
    // The sending behind the licence check, against the SMTP stand-in: the messages arrive, the
    // blacklisted address gets none, the history records each message sent.
    [Fact]
    public void Envoyer_SendsToEachRecipientExceptBlacklistAndRecordsHistory()
    {
        string dossier = Path.Combine(Path.GetTempPath(), "mailing" + Guid.NewGuid().ToString("N"));
        string boite = Path.Combine(dossier, "mail");
        Directory.CreateDirectory(boite);
        int port = PortLibre();
        // The script takes the port and the mailbox folder as arguments. The paths are quoted so
        // that spaces survive.
        Process serveur = Process.Start(new ProcessStartInfo("python3", "\"" + Depot("stubs", "smtp", "smtp_server.py") + "\" " + port + " \"" + boite + "\"") { UseShellExecute = false });
        string ancien = Program.sConfigFile;
        try
        {
            Program.sConfigFile = Path.Combine(dossier, "mileto.ini");
            File.WriteAllText(Program.sConfigFile, "[SMTP]\r\nServeur=127.0.0.1\r\nPort=" + port + "\r\nNom=Loja\r\nEmail=loja@exemplo.com.br\r\n");
            // The blacklist entry is written in mixed case yet still blocks the lowercase
            // recipient.
            File.WriteAllText(FormArchive.Fichier(true), "Bloqueado@Exemplo.com.br\r\n");
            // Waits up to 10 seconds for the server to accept connections, so the send does not
            // race its startup.
            Attendre(() => Ouvert(port), 10);

            int envoyes = FormSendMail.Envoyer(new[] { "ana@exemplo.com.br", "bloqueado@exemplo.com.br", "rui@exemplo.com.br" }, "Oferta", "Olá");

            // There are 3 recipients and 1 is blacklisted, so 2 messages are sent.
            Assert.Equal(2, envoyes);
            string recus = string.Join("\n", Directory.GetFiles(boite).Select(File.ReadAllText));
            Assert.Equal(2, Directory.GetFiles(boite).Length);
            Assert.Contains("ana@exemplo.com.br", recus);
            Assert.Contains("rui@exemplo.com.br", recus);
            Assert.DoesNotContain("bloqueado", recus, StringComparison.OrdinalIgnoreCase);
            string[] historique = File.ReadAllLines(FormArchive.Fichier(false));
            Assert.Equal(2, historique.Length);
            // Each history line carries the subject between tabs.
            Assert.All(historique, ligne => Assert.Contains("\tOferta\t", ligne));
        }
        finally
        {
            // Restores the static config path and stops the server even when an assertion fails.
            Program.sConfigFile = ancien;
            serveur.Kill();
            serveur.WaitForExit();
        }
    }

    private static bool Ouvert(int port)
    {
        // A connection succeeds only once the server listens. A refusal raises SocketException,
        // which reads as not ready.
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }
}
