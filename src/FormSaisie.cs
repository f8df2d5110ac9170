/*
 * Base of the input dialogs: a fixed dialog titled by key l1 of the form's section of the language
 * file, its fields in a top-down panel, and OK (key lN) and Cancel (key lN+1) buttons. OK runs
 * Ok_Click, by default Valider: a refusal shows the message of key lN+2 and keeps the dialog open;
 * otherwise the dialog closes with OK. Under Mono an ok given a DialogResult closes the form before
 * Ok_Click runs.
 */
using System.Windows.Forms;

namespace mileto
{
    public class FormSaisie : Form
    {
        protected readonly FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
        protected readonly Button ok = new Button { AutoSize = true };
        private readonly int cleOk;
        private TableLayoutPanel table;

        /// <summary>
        /// cleOk is N of the OK key; 0 leaves out the button row.
        /// </summary>
        protected FormSaisie(string nom, int cleOk)
        {
            Name = nom;
            Text = Program.Traduction(Name, "l1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(panel);
            ok.Click += delegate { Ok_Click(); };
            if (cleOk == 0) return;

            this.cleOk = cleOk;
            FlowLayoutPanel boutons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft };
            Button annuler = new Button { Text = Program.Traduction(Name, "l" + (cleOk + 1)), AutoSize = true, DialogResult = DialogResult.Cancel };
            ok.Text = Program.Traduction(Name, "l" + cleOk);
            boutons.Controls.Add(annuler);
            boutons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = annuler;
            Controls.Add(boutons);
        }

        /// <summary>
        /// Adds the label of key cle to the fields, then the given controls.
        /// </summary>
        protected void Champ(string cle, params Control[] controles)
        {
            panel.Controls.Add(new Label { Text = Program.Traduction(Name, cle), AutoSize = true });
            panel.Controls.AddRange(controles);
        }

        /// <summary>
        /// Adds a row to a two-column table of fields: the label of key cle, then the control.
        /// </summary>
        protected void Ligne(string cle, Control controle)
        {
            if (table == null) panel.Controls.Add(table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Margin = Padding.Empty });
            table.Controls.Add(new Label { Text = Program.Traduction(Name, cle), AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(controle);
        }

        protected virtual void Ok_Click()
        {
            if (!Valider()) new FormDialog(Program.Traduction(Name, "l" + (cleOk + 2)), false).ShowDialog();
            else if (ok.DialogResult == DialogResult.None) DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks the input and writes it where the caller reads it; false keeps the dialog open.
        /// </summary>
        internal virtual bool Valider()
        {
            return true;
        }
    }
}
