/*
 * Registers a licence: the user's name, e-mail and serial are checked online against the licence
 * server. They are kept in the Licence section of the configuration only when the answer is
 * valid (it holds both marks that FormMain_Shown looks for); the program then asks to be
 * restarted, which FormMain reads through Program.bApplicationExit. A refusal leaves demo mode on.
 */
using System.Windows.Forms;
using Org.Mentalis.Files;

namespace mileto
{
    public class FormLicence : FormSaisie
    {
        private static readonly string[] cles = { "User", "Email", "Serial" };
        private readonly TextBox[] textBoxes = new TextBox[3];

        public FormLicence() : base("FormLicence", 5)
        {
            for (int i = 0; i < 3; i++) Ligne("l" + (i + 2), textBoxes[i] = new TextBox { Width = 260 });
        }

        protected override void Ok_Click()
        {
            Cursor = Cursors.WaitCursor;
            bool valide = Verifier(textBoxes[0].Text.Trim(), textBoxes[1].Text.Trim(), textBoxes[2].Text.Trim());
            Cursor = Cursors.Default;
            if (!valide)
            {
                new FormDialog(Program.Traduction(Name, "l7"), false).ShowDialog();
                return;
            }
            FormDialog redemarrer = new FormDialog(Program.Traduction(Name, "l8"), true);
            redemarrer.ShowDialog();
            Program.bApplicationExit = redemarrer.result;
            Close();
        }

        /// <summary>
        /// Writes the typed licence to the configuration (the online check reads it there) and
        /// checks it; a refusal, an empty answer included, puts the previous values back.
        /// </summary>
        internal static bool Verifier(string user, string email, string serial)
        {
            IniReader ini = new IniReader(Program.sConfigFile);
            ini.Section = "Licence";
            string[] avant = new string[3];
            string[] valeurs = { user, email, serial };
            for (int i = 0; i < 3; i++)
            {
                avant[i] = ini.ReadString("Licence", cles[i], "");
                ini.Write(cles[i], valeurs[i]);
            }

            string reponse = Program.CheckLicenseOnLine(Program.RemoteUrl1);
            if (reponse.Contains("arli") && reponse.Contains("ormL")) return true;

            for (int i = 0; i < 3; i++) ini.Write(cles[i], avant[i]);
            // The last answer was for the typed values: a licensed session checks its own again.
            if (!Program.DEMO_MODE) Program.CheckLicenseOnLine(Program.RemoteUrl1);
            Program.User_Licence = avant[0];
            Program.Email_Licence = avant[1];
            Program.Num_Licence = avant[2];
            return false;
        }
    }
}
