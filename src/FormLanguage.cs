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
    public class FormLanguage : FormSaisie
    {
        private readonly ComboBox comboBoxLangue = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        private readonly CheckBox checkBoxNePlusDemander = new CheckBox { AutoSize = true };

        public FormLanguage(bool nePlusDemander) : base("FormLanguage", 0)
        {
            foreach (string fichier in Directory.GetFiles(Path.GetDirectoryName(Program.FichierLangue), "*.ini"))
                comboBoxLangue.Items.Add(Path.GetFileNameWithoutExtension(fichier));
            comboBoxLangue.SelectedItem = Path.GetFileNameWithoutExtension(Program.FichierLangue);
            checkBoxNePlusDemander.Text = Program.Traduction(Name, "l2");
            checkBoxNePlusDemander.Checked = nePlusDemander;
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            panel.Dock = DockStyle.None;
            panel.Controls.AddRange(new Control[] { comboBoxLangue, checkBoxNePlusDemander, ok });
            AcceptButton = ok;
        }

        internal override bool Valider()
        {
            IniReader ini = new IniReader(Program.sConfigFile);
            ini.Section = "Recherche";
            if (comboBoxLangue.SelectedItem != null) ini.Write("Langue", (string)comboBoxLangue.SelectedItem);
            ini.Write("DoNotAskLanguageChecked", checkBoxNePlusDemander.Checked ? "Yes" : "No");
            return true;
        }
    }
}
