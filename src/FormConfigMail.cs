/*
 * The SMTP settings used by FormSendMail: server, port, SSL, user, password, sender name and
 * address, kept in the SMTP section of the configuration file.
 */
using System.Windows.Forms;
using Org.Mentalis.Files;

namespace mileto
{
    public class FormConfigMail : Form
    {
        // Keys of the text settings, in the order of their rows after the port and SSL.
        private static readonly string[] cles = { "Utilisateur", "MotDePasse", "Nom", "Email" };
        private readonly TextBox textBoxServeur = new TextBox { Width = 260 };
        private readonly NumericUpDown port = new NumericUpDown { Minimum = 1, Maximum = 65535 };
        private readonly CheckBox checkBoxSsl = new CheckBox { AutoSize = true };
        private readonly TextBox[] textBoxes = new TextBox[4];
        private readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };

        public FormConfigMail()
        {
            Name = "FormConfigMail";
            Text = Program.Traduction(Name, "l1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            IniReader ini = new IniReader(Program.sConfigFile);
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

            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft };
            Button annuler = new Button { Text = Program.Traduction(Name, "l10"), AutoSize = true, DialogResult = DialogResult.Cancel };
            Button enregistrer = new Button { Text = Program.Traduction(Name, "l9"), AutoSize = true, DialogResult = DialogResult.OK };
            enregistrer.Click += delegate
            {
                ini.Section = "SMTP";
                ini.Write("Serveur", textBoxServeur.Text.Trim());
                for (int i = 0; i < cles.Length; i++) ini.Write(cles[i], textBoxes[i].Text);
                ini.Write("SMTP", "Port", (long)port.Value);
                ini.Write("SMTP", "SSL", checkBoxSsl.Checked ? 1L : 0L);
            };
            panel.Controls.Add(annuler);
            panel.Controls.Add(enregistrer);
            AcceptButton = enregistrer;
            CancelButton = annuler;
            Controls.Add(table);
            Controls.Add(panel);
        }

        private void Ligne(string cle, Control controle)
        {
            table.Controls.Add(new Label { Text = Program.Traduction(Name, cle), AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(controle);
        }
    }
}
