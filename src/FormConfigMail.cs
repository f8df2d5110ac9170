/*
 * The SMTP settings used by FormSendMail: server, port, SSL, user, password, sender name and
 * address, kept in the SMTP section of the configuration file.
 */
using System.Windows.Forms;
using Org.Mentalis.Files;

namespace mileto
{
    public class FormConfigMail : FormSaisie
    {
        // Keys of the text settings, in the order of their rows after the port and SSL.
        private static readonly string[] cles = { "Utilisateur", "MotDePasse", "Nom", "Email" };
        private readonly TextBox textBoxServeur = new TextBox { Width = 260 };
        private readonly NumericUpDown port = new NumericUpDown { Minimum = 1, Maximum = 65535 };
        private readonly CheckBox checkBoxSsl = new CheckBox { AutoSize = true };
        private readonly TextBox[] textBoxes = new TextBox[cles.Length];
        private readonly IniReader ini = new IniReader(Program.sConfigFile);

        public FormConfigMail() : base("FormConfigMail", 9)
        {
            ok.DialogResult = DialogResult.OK;
            textBoxServeur.Text = ini.ReadString("SMTP", "Serveur", "");
            port.Value = ini.ReadLong("SMTP", "Port", 25);
            checkBoxSsl.Checked = ini.ReadLong("SMTP", "SSL", 0) == 1;
            Ligne("l2", textBoxServeur);
            Ligne("l3", port);
            Ligne("l4", checkBoxSsl);
            for (int i = 0; i < cles.Length; i++)
            {
                textBoxes[i] = new TextBox { Width = 260, Text = ini.ReadString("SMTP", cles[i], "") };
                Ligne("l" + (i + 5), textBoxes[i]);
            }
            textBoxes[1].PasswordChar = '*';
        }

        /// <summary>
        /// Saves the settings.
        /// </summary>
        internal override bool Valider()
        {
            ini.Section = "SMTP";
            ini.Write("Serveur", textBoxServeur.Text.Trim());
            for (int i = 0; i < cles.Length; i++) ini.Write(cles[i], textBoxes[i].Text);
            ini.Write("SMTP", "Port", (long)port.Value);
            ini.Write("SMTP", "SSL", checkBoxSsl.Checked ? 1L : 0L);
            return true;
        }
    }
}
