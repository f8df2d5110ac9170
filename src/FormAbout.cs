/*
 * The about box: the program's name and version, and whether it runs as the demonstration or
 * licensed to the registered user.
 */
namespace mileto
{
    public class FormAbout : FormDialog
    {
        public FormAbout() : base(Program.sSoft + "\r\n" + Program.Traduction("FormAbout", "l1") + " " + typeof(FormAbout).Assembly.GetName().Version + "\r\n\r\n"
            + (Program.DEMO_MODE ? Program.TraductionDirect("t0") : Program.Traduction("FormAbout", "l2") + " " + Program.GetUserLicence()), false)
        {
            Name = "FormAbout";
            Text = Program.Traduction(Name, "l3") + " " + Program.sSoft;
        }
    }
}
