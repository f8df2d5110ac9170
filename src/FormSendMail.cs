/*
 * Composes a message and sends one copy per recipient through the SMTP server of the
 * configuration (FormConfigMail). The recipients come from the checked rows, or are typed by the
 * user when the form is opened to create a message. Sending is licence-gated; blacklisted
 * addresses are skipped and each message sent is added to the history (FormArchive).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Org.Mentalis.Files;

namespace mileto
{
    public class FormSendMail : Form
    {
        private readonly TextBox textBoxDestinataires = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly TextBox textBoxSujet = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox textBoxMessage = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public FormSendMail(bool creation)
        {
            Name = "FormSendMail";
            Text = Program.Traduction(Name, "l1");
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Width = 600;
            Height = 520;
            // Addresses taken from the checked rows are shown, not edited.
            textBoxDestinataires.ReadOnly = !creation;

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, Padding = new Padding(8) };
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 30));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 70));
            table.Controls.Add(new Label { Text = Program.Traduction(Name, "l2"), AutoSize = true });
            table.Controls.Add(textBoxDestinataires);
            table.Controls.Add(new Label { Text = Program.Traduction(Name, "l3"), AutoSize = true });
            table.Controls.Add(textBoxSujet);
            table.Controls.Add(new Label { Text = Program.Traduction(Name, "l4"), AutoSize = true });
            table.Controls.Add(textBoxMessage);

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            Button annuler = new Button { Text = Program.Traduction(Name, "l6"), AutoSize = true, DialogResult = DialogResult.Cancel };
            Button envoyer = new Button { Text = Program.Traduction(Name, "l5"), AutoSize = true };
            envoyer.Click += Envoyer_Click;
            panel.Controls.Add(annuler);
            panel.Controls.Add(envoyer);
            CancelButton = annuler;
            Controls.Add(table);
            Controls.Add(panel);
        }

        /// <summary>
        /// Fills the recipients with the addresses of "address|colour name" lines.
        /// </summary>
        public void _InitListeMail(ListBox listBox)
        {
            StringBuilder adresses = new StringBuilder();
            foreach (object ligne in listBox.Items)
                adresses.AppendLine(ligne.ToString().Split('|')[0].Trim());
            textBoxDestinataires.Text = adresses.ToString();
        }

        /// <summary>
        /// Ends at the licence check in demo mode; asks for the SMTP settings when the server or
        /// sender is missing; then sends and tells how many messages left.
        /// </summary>
        private void Envoyer_Click(object sender, EventArgs e)
        {
            if (!Program.FormMain.LicenceValide()) return;

            IniReader ini = new IniReader(Program.sConfigFile);
            if (ini.ReadString("SMTP", "Serveur", "") == "" || ini.ReadString("SMTP", "Email", "") == "")
            {
                new FormDialog(Program.Traduction(Name, "l7"), false).ShowDialog();
                new FormConfigMail().ShowDialog();
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                int envoyes = Envoyer(textBoxDestinataires.Text.Split(new[] { '\r', '\n', ';', ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries), textBoxSujet.Text, textBoxMessage.Text);
                Cursor = Cursors.Default;
                new FormDialog(Program.Traduction(Name, "l8").Replace("[X]", envoyes.ToString()), false).ShowDialog();
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                new FormDialog(Program.Traduction(Name, "l9") + "\r\n" + ex.Message, false).ShowDialog();
            }
        }

        /// <summary>
        /// Sends the message to each recipient that is not blacklisted, through the SMTP server of
        /// the configuration, and adds each message sent to the history. A rejected or malformed
        /// address is skipped; a server failure stops the sending. Returns the number sent.
        /// </summary>
        internal static int Envoyer(IEnumerable<string> destinataires, string sujet, string corps)
        {
            IniReader ini = new IniReader(Program.sConfigFile);
            HashSet<string> blacklist = FormArchive.Blacklist();
            int envoyes = 0;
            using (SmtpClient client = new SmtpClient(ini.ReadString("SMTP", "Serveur", ""), (int)ini.ReadLong("SMTP", "Port", 25)))
            {
                client.EnableSsl = ini.ReadLong("SMTP", "SSL", 0) == 1;
                string utilisateur = ini.ReadString("SMTP", "Utilisateur", "");
                if (utilisateur != "") client.Credentials = new NetworkCredential(utilisateur, ini.ReadString("SMTP", "MotDePasse", ""));
                MailAddress expediteur = new MailAddress(ini.ReadString("SMTP", "Email", ""), ini.ReadString("SMTP", "Nom", ""));

                foreach (string destinataire in destinataires)
                {
                    if (blacklist.Contains(destinataire)) continue;
                    try
                    {
                        using (MailMessage message = new MailMessage(expediteur, new MailAddress(destinataire)))
                        {
                            message.Subject = sujet;
                            message.Body = corps;
                            message.SubjectEncoding = message.BodyEncoding = Encoding.UTF8;
                            client.Send(message);
                        }
                    }
                    catch (Exception ex) when (ex is FormatException || ex is SmtpFailedRecipientException)
                    {
                        Console.WriteLine("[MAIL] " + destinataire + " : " + ex.Message);
                        continue;
                    }
                    File.AppendAllText(FormArchive.Fichier(false), DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "\t" + sujet + "\t" + destinataire + Environment.NewLine);
                    envoyes++;
                }
            }
            return envoyes;
        }
    }
}
