/*
 * Exposes the word lists and status images embedded in the assembly as static properties, each of
 * which reads its manifest resource again on every access, so no string or Bitmap is cached
 * between calls.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace mileto.Properties
{
    /// <summary>
    /// The program's embedded resources: word lists (src/Resources/*.txt, one entry a line) and
    /// the status images (src/Resources/*.png, blank placeholders).
    /// </summary>
    internal static class Resources
    {
        internal static string Brazil_Etat { get { return Texte("Brazil_Etat"); } }
        internal static string Brazil_Etat_Txt { get { return Texte("Brazil_Etat_Txt"); } }
        internal static string Brazil_MotsCles { get { return Texte("Brazil_MotsCles"); } }
        internal static string Brazil_Prenom { get { return Texte("Brazil_Prenom"); } }
        internal static string Brazil_Metier { get { return Texte("Brazil_Metier"); } }
        internal static string bigdata { get { return Texte("bigdata"); } }
        internal static Bitmap bullet_ball_green { get { return Image("bullet_ball_green"); } }
        internal static Bitmap bullet_ball_red { get { return Image("bullet_ball_red"); } }
        internal static Bitmap bullet_ball_yellow { get { return Image("bullet_ball_yellow"); } }

        private static Stream Flux(string nom)
        {
            // The manifest name is the fixed prefix plus the file name, so Texte("bigdata") asks
            // for mileto.Resources.bigdata.txt; an unknown name gives a null stream.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("mileto.Resources." + nom);
        }

        private static string Texte(string nom)
        {
            // A null stream from an unknown name makes the StreamReader constructor throw
            // ArgumentNullException.
            using (StreamReader reader = new StreamReader(Flux(nom + ".txt")))
            {
                return reader.ReadToEnd();
            }
        }

        private static Bitmap Image(string nom)
        {
            return new Bitmap(Flux(nom + ".png"));
        }
    }
}
