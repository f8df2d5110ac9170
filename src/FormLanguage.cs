/*
 * The choice of the interface language among the files of the Langue folder, saved as
 * Recherche/Langue in the configuration, with the "do not ask again" box saved as
 * Recherche/DoNotAskLanguageChecked. FormMain applies the choice once the form closes.
 */
using System.IO;
using System.Windows.Forms;
using Org.Mentalis.Files;

namespace mileto
{
    public class FormLanguage : Form
    {
        public FormLanguage(bool nePlusDemander)
        {
            Name = "FormLanguage";
            Text = Program.Traduction(Name, "l1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            ComboBox comboBoxLangue = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
            foreach (string fichier in Directory.GetFiles(Path.GetDirectoryName(Program.FichierLangue), "*.ini"))
                comboBoxLangue.Items.Add(Path.GetFileNameWithoutExtension(fichier));
            comboBoxLangue.SelectedItem = Path.GetFileNameWithoutExtension(Program.FichierLangue);
            CheckBox checkBoxNePlusDemander = new CheckBox { Text = Program.Traduction(Name, "l2"), AutoSize = true, Checked = nePlusDemander };
            Button ok = new Button { Text = "OK", AutoSize = true, DialogResult = DialogResult.OK };
            ok.Click += delegate
            {
                IniReader ini = new IniReader(Program.sConfigFile);
                ini.Section = "Recherche";
                if (comboBoxLangue.SelectedItem != null) ini.Write("Langue", (string)comboBoxLangue.SelectedItem);
                ini.Write("DoNotAskLanguageChecked", checkBoxNePlusDemander.Checked ? "Yes" : "No");
            };
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.AddRange(new Control[] { comboBoxLangue, checkBoxNePlusDemander, ok });
            AcceptButton = ok;
            Controls.Add(panel);
        }
    }
}
