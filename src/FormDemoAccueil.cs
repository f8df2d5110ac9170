/*
 * The demo's welcome, shown before the first search of a demo session: the user starts the
 * demonstration search (Program.DemoAccueilRecherche) or not, or opens the buy page.
 */
namespace mileto
{
    public class FormDemoAccueil : FormDialog
    {
        public FormDemoAccueil() : base(Program.TraductionDirect("t6"), true, true)
        {
            Name = "FormDemoAccueil";
            FormClosed += delegate { Program.DemoAccueilRecherche = result; };
        }
    }
}
