/*
 * The mailing history (one line per message sent: date, subject, recipient) or, opened with true,
 * the blacklist of addresses that are never sent to, where addresses are added and removed. Both
 * are text files beside the configuration file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace mileto
{
    public class FormArchive : Form
    {
        private readonly ListBox listBoxBlacklist = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
        private readonly TextBox textBoxAdresse = new TextBox { Width = 260 };

        /// <summary>
        /// Blacklist mode puts the add and remove controls in a top panel above the address list.
        /// History mode shows the history file in a three-column list with the panel at the bottom.
        /// Both modes end with a close button.
        /// </summary>
        public FormArchive(bool blacklist)
        {
            Name = "FormArchive";
            Text = Program.Traduction(Name, blacklist ? "l2" : "l1");
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Width = 640;
            Height = 420;

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = blacklist ? DockStyle.Top : DockStyle.Bottom, AutoSize = true };
            if (blacklist)
            {
                // Blacklist() compares addresses without regard to case, so file lines that differ
                // only in case load as one entry. The next save then drops the others from the
                // file.
                listBoxBlacklist.Items.AddRange(Blacklist().ToArray());
                panel.Controls.Add(textBoxAdresse);
                // Being the accept button, pressing Enter in the text box adds the typed address.
                AcceptButton = Bouton(panel, "l6");
                ((Button)AcceptButton).Click += delegate
                {
                    string adresse = textBoxAdresse.Text.Trim();
                    // The list's own duplicate check here is case-sensitive, unlike the set that
                    // Blacklist() builds when the file is read back.
                    if (adresse != "" && !listBoxBlacklist.Items.Contains(adresse)) listBoxBlacklist.Items.Add(adresse);
                    textBoxAdresse.Clear();
                    textBoxAdresse.Focus();
                    // Each add or remove rewrites the whole file at once, so the dialog has no
                    // separate save step.
                    Enregistrer();
                };
                Bouton(panel, "l7").Click += delegate
                {
                    // The selection is copied first because removing an item changes SelectedItems
                    // while it is being walked.
                    foreach (object adresse in listBoxBlacklist.SelectedItems.Cast<object>().ToList()) listBoxBlacklist.Items.Remove(adresse);
                    Enregistrer();
                };
                Controls.Add(listBoxBlacklist);
            }
            else
            {
                ListView listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
                listView.Columns.Add(Program.Traduction(Name, "l3"), 130);
                listView.Columns.Add(Program.Traduction(Name, "l4"), 220);
                listView.Columns.Add(Program.Traduction(Name, "l5"), 240);
                // A missing history file leaves the list empty. Each tab-separated field of a line
                // fills the next column.
                if (File.Exists(Fichier(false)))
                    foreach (string ligne in File.ReadAllLines(Fichier(false)))
                        listView.Items.Add(new ListViewItem(ligne.Split('\t')));
                Controls.Add(listView);
            }
            // Escape and this button both close the window.
            CancelButton = Bouton(panel, "l8");
            ((Button)CancelButton).Click += delegate { Close(); };
            Controls.Add(panel);
        }

        /// <summary>
        /// Buttons appear in the panel in the order they are created.
        /// </summary>
        private Button Bouton(FlowLayoutPanel panel, string cle)
        {
            Button bouton = new Button { Text = Program.Traduction(Name, cle), AutoSize = true };
            panel.Controls.Add(bouton);
            return bouton;
        }

        private void Enregistrer()
        {
            // The cast holds because only trimmed strings are ever added to the list.
            File.WriteAllLines(Fichier(true), listBoxBlacklist.Items.Cast<string>());
        }

        /// <summary>
        /// The history file, or with true the blacklist file, beside the configuration file.
        /// </summary>
        internal static string Fichier(bool blacklist)
        {
            return Path.Combine(Path.GetDirectoryName(Program.sConfigFile), blacklist ? "blacklist.txt" : "historique.txt");
        }

        /// <summary>
        /// The blacklisted addresses, compared without regard to case.
        /// </summary>
        internal static HashSet<string> Blacklist()
        {
            return new HashSet<string>(File.Exists(Fichier(true)) ? File.ReadAllLines(Fichier(true)) : new string[0], StringComparer.OrdinalIgnoreCase);
        }
    }
}
