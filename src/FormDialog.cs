/*
 * The program's message box: a message with OK, or Yes and No when it is a question; demo
 * messages add a button that opens the buy page. The answer is read from result once ShowDialog
 * returns (true for Yes or OK).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mileto
{
    public class FormDialog : Form
    {
        /// <summary>
        /// Stays false when the window is closed by its title-bar box or by the buy button.
        /// </summary>
        public bool result = false;
        private readonly FlowLayoutPanel panelBoutons = new FlowLayoutPanel();

        public FormDialog(string message, bool isQuestion) : this(message, isQuestion, false)
        {
        }

        public FormDialog(string message, bool isQuestion, bool demo)
        {
            Name = "FormDialog";
            Text = Program.sSoft;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Padding = new Padding(12);

            Label label = new Label { Text = message, Dock = DockStyle.Fill };
            // The message wraps at 460 pixels wide. A text measuring 200 by 30 gives a client area
            // of 324 by 110: at least 300 wide plus 24 of padding, and 80 added for the buttons.
            Size taille = TextRenderer.MeasureText(message, Font, new Size(460, 0), TextFormatFlags.WordBreak);
            ClientSize = new Size(Math.Max(taille.Width, 300) + 24, taille.Height + 80);
            // Right to left puts the first button created at the far right, so Yes sits right of
            // No and the buy button is leftmost.
            panelBoutons.FlowDirection = FlowDirection.RightToLeft;
            panelBoutons.Height = 36;
            panelBoutons.Dock = DockStyle.Bottom;

            if (isQuestion)
            {
                AcceptButton = Bouton(Program.TraductionDirect("t3"), true);
                CancelButton = Bouton(Program.TraductionDirect("t4"), false);
            }
            else
            {
                // One button serves as both, so Enter and Escape both answer true.
                AcceptButton = CancelButton = Bouton("OK", true);
            }
            if (demo)
            {
                // Its result-and-close handler was attached first, so the dialog closes with false
                // and then the buy page opens.
                Button acheter = Bouton(Program.Traduction("FORMMAIN", "l87"), false);
                acheter.Click += delegate { Program.OpenBuyPage(); };
            }
            // The panel is added last, so it docks at the bottom first and the label fills what is
            // left.
            Controls.Add(label);
            Controls.Add(panelBoutons);
        }

        private Button Bouton(string texte, bool valeur)
        {
            Button bouton = new Button { Text = texte, Width = 90 };
            bouton.Click += delegate { result = valeur; Close(); };
            panelBoutons.Controls.Add(bouton);
            return bouton;
        }
    }
}
