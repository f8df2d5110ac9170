/*
 * The start-up splash: the program's name over a blank placeholder picture. FormMain closes it
 * on its own timer after about three seconds; timerExit closes it anyway after ten. Closing it
 * sets Program.ScreenSpashOpen, which lets Nouvelle_Recherche start.
 */
using System.Drawing;
using System.Windows.Forms;

namespace mileto
{
    public class FormSplashScreen : Form
    {
        public Timer timerExit = new Timer();

        public FormSplashScreen()
        {
            Name = "FormSplashScreen";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 220);
            BackColor = Color.White;
            Controls.Add(new Label
            {
                Text = Program.sSoft + "\r\n" + Program.TraductionDirect("t5"),
                Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold),
                ForeColor = Color.FromArgb(230, 57, 34),
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill
            });

            timerExit.Interval = 10000;
            timerExit.Tick += delegate { timerExit.Enabled = false; Close(); };
            timerExit.Enabled = true;
            FormClosed += delegate { timerExit.Enabled = false; Program.ScreenSpashOpen = true; };
        }
    }
}
