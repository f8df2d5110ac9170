/*
 * The end of the demonstration, shown when the demo time runs out or the user quits the demo.
 * While it is open Program.FORMULAIRE_FIN_DEMONSTRATION_OUVERT is set, so the countdown and the
 * quit path do not open it a second time.
 */
namespace mileto
{
    public class FormDemoFin : FormDialog
    {
        public FormDemoFin() : base(Program.TraductionDirect("t8"), false, true)
        {
            Name = "FormDemoFin";
            Load += delegate { Program.FORMULAIRE_FIN_DEMONSTRATION_OUVERT = true; };
            FormClosed += delegate { Program.FORMULAIRE_FIN_DEMONSTRATION_OUVERT = false; };
        }
    }
}
