/*
 * Export choices for Salvar: the format (CSV, plain text, semicolon text, the program's .ems list)
 * and the rows (all of them, or the selected ones when there are any). The caller reads
 * Export_Format ("TAB", "TXT", "SEPARATOR", "SOFT", empty when cancelled) and Export_Selection
 * ("SELECT" for the selected rows, "ALL" otherwise).
 */
using System.Windows.Forms;

namespace mileto
{
    public class FormExporter : Form
    {
        private static readonly string[] codes = { "TAB", "TXT", "SEPARATOR", "SOFT" };
        public string Export_Format = string.Empty;
        public string Export_Selection = string.Empty;
        internal readonly RadioButton[] formats = new RadioButton[4];
        internal readonly RadioButton radioTout = new RadioButton { AutoSize = true, Checked = true };
        internal readonly RadioButton radioSelection = new RadioButton { AutoSize = true };

        public FormExporter(int total, int selected)
        {
            Name = "FormExporter";
            Text = Program.Traduction(Name, "l1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Each group of radio buttons needs its own container.
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(10) };
            FlowLayoutPanel panelFormat = Groupe(panel, "l2");
            for (int i = 0; i < formats.Length; i++)
            {
                formats[i] = new RadioButton { AutoSize = true, Text = Program.Traduction(Name, "l" + (i + 3)), Checked = i == 0 };
                panelFormat.Controls.Add(formats[i]);
            }
            FlowLayoutPanel panelLignes = Groupe(panel, "l7");
            radioTout.Text = Program.Traduction(Name, "l8") + " (" + total + ")";
            radioSelection.Text = Program.Traduction(Name, "l9") + " (" + selected + ")";
            radioSelection.Enabled = selected > 0;
            panelLignes.Controls.Add(radioTout);
            panelLignes.Controls.Add(radioSelection);

            FlowLayoutPanel boutons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft };
            Button annuler = new Button { Text = Program.Traduction(Name, "l11"), AutoSize = true, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = Program.Traduction(Name, "l10"), AutoSize = true, DialogResult = DialogResult.OK };
            ok.Click += delegate { Valider(); };
            boutons.Controls.Add(annuler);
            boutons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = annuler;
            Controls.Add(panel);
            Controls.Add(boutons);
        }

        private FlowLayoutPanel Groupe(FlowLayoutPanel parent, string cle)
        {
            FlowLayoutPanel groupe = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            groupe.Controls.Add(new Label { Text = Program.Traduction(Name, cle), AutoSize = true });
            parent.Controls.Add(groupe);
            return groupe;
        }

        internal void Valider()
        {
            for (int i = 0; i < formats.Length; i++)
            {
                if (formats[i].Checked) { Export_Format = codes[i]; }
            }
            Export_Selection = radioSelection.Checked ? "SELECT" : "ALL";
        }
    }
}
