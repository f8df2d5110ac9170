/*
 * Export choices for Salvar: the format (CSV, plain text, semicolon text, the program's .ems list)
 * and the rows (all of them, or the selected ones when there are any). The caller reads
 * Export_Format ("TAB", "TXT", "SEPARATOR", "SOFT", empty when cancelled) and Export_Selection
 * ("SELECT" for the selected rows, "ALL" otherwise).
 */
using System.Windows.Forms;

namespace mileto
{
    public class FormExporter : FormSaisie
    {
        private static readonly string[] codes = { "TAB", "TXT", "SEPARATOR", "SOFT" };
        public string Export_Format = string.Empty;
        public string Export_Selection = string.Empty;
        internal readonly RadioButton[] formats = new RadioButton[codes.Length];
        internal readonly RadioButton radioTout = new RadioButton { AutoSize = true, Checked = true };
        internal readonly RadioButton radioSelection = new RadioButton { AutoSize = true };

        public FormExporter(int total, int selected) : base("FormExporter", 10)
        {
            ok.DialogResult = DialogResult.OK;
            // Each group of radio buttons needs its own container.
            panel.WrapContents = false;
            FlowLayoutPanel panelFormat = Groupe("l2");
            for (int i = 0; i < formats.Length; i++)
            {
                formats[i] = new RadioButton { AutoSize = true, Text = Program.Traduction(Name, "l" + (i + 3)), Checked = i == 0 };
                panelFormat.Controls.Add(formats[i]);
            }
            FlowLayoutPanel panelLignes = Groupe("l7");
            radioTout.Text = Program.Traduction(Name, "l8") + " (" + total + ")";
            radioSelection.Text = Program.Traduction(Name, "l9") + " (" + selected + ")";
            radioSelection.Enabled = selected > 0;
            panelLignes.Controls.Add(radioTout);
            panelLignes.Controls.Add(radioSelection);
        }

        private FlowLayoutPanel Groupe(string cle)
        {
            FlowLayoutPanel groupe = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            groupe.Controls.Add(new Label { Text = Program.Traduction(Name, cle), AutoSize = true });
            panel.Controls.Add(groupe);
            return groupe;
        }

        internal override bool Valider()
        {
            for (int i = 0; i < formats.Length; i++)
            {
                if (formats[i].Checked) { Export_Format = codes[i]; }
            }
            Export_Selection = radioSelection.Checked ? "SELECT" : "ALL";
            return true;
        }
    }
}
