using System.Windows.Forms;

namespace mileto
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Tells once a demo search that the addresses found will be partly masked; the search
        /// goes on behind the message.
        /// </summary>
        public void Affiche_Formulaire_Demo_Info()
        {
            new FormDialog(Program.TraductionDirect("t9"), false, true).Show(this);
        }
    }
}
