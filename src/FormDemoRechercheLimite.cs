/*
 * Tells that the demo's daily number of addresses is reached, with the buy page on offer.
 */
namespace mileto
{
    public class FormDemoRechercheLimite : FormDialog
    {
        public FormDemoRechercheLimite() : base(Program.TraductionDirect("t7").Replace("[X]", Program.DEMO_LIMITE_EMAIL_NOMBRE), false, true)
        {
            Name = "FormDemoRechercheLimite";
        }
    }
}
