// Stand-in for Org.Mentalis.Files.IniReader, which went through the Windows profile API: a managed
// reader/writer over the INI file. Section and key names are compared without regard to case;
// writing creates the file and keeps the other sections and keys.
using System;
using System.Collections.Generic;
using System.IO;

namespace Org.Mentalis.Files
{
    public class IniReader
    {
        private readonly string fichier;

        public IniReader(string file) { fichier = file; }

        public string Section { get; set; }

        public string ReadString(string key) { return ReadString(Section, key, ""); }

        public string ReadString(string section, string key, string defVal)
        {
            List<string> lignes = Lignes();
            int i = Cle(lignes, section, key);
            return i < 0 ? defVal : lignes[i].Substring(lignes[i].IndexOf('=') + 1).Trim();
        }

        public long ReadLong(string section, string key, long defVal)
        {
            long valeur;
            return long.TryParse(ReadString(section, key, ""), out valeur) ? valeur : defVal;
        }

        public void Write(string key, string value) { Write(Section, key, value); }

        public void Write(string section, string key, long value) { Write(section, key, value.ToString()); }

        public void Write(string section, string key, string value)
        {
            List<string> lignes = Lignes();
            int i = Cle(lignes, section, key);
            if (i < 0)
            {
                int debut = Debut(lignes, section);
                if (debut < 0) { lignes.Add("[" + section + "]"); debut = lignes.Count - 1; }
                // After the section's last non-blank line.
                i = debut + 1;
                while (i < lignes.Count && !lignes[i].TrimStart().StartsWith("[")) { i++; }
                while (i > debut + 1 && lignes[i - 1].Trim() == "") { i--; }
                lignes.Insert(i, "");
            }
            lignes[i] = key + "=" + value;
            File.WriteAllLines(fichier, lignes);
        }

        private List<string> Lignes()
        {
            return File.Exists(fichier) ? new List<string>(File.ReadAllLines(fichier)) : new List<string>();
        }

        // Line of the section header, -1 when absent.
        private static int Debut(List<string> lignes, string section)
        {
            for (int i = 0; i < lignes.Count; i++)
            {
                if (string.Equals(lignes[i].Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase)) { return i; }
            }
            return -1;
        }

        // Line of the key inside the section, -1 when absent.
        private static int Cle(List<string> lignes, string section, string key)
        {
            int debut = Debut(lignes, section);
            for (int i = debut + 1; debut >= 0 && i < lignes.Count && !lignes[i].TrimStart().StartsWith("["); i++)
            {
                int egal = lignes[i].IndexOf('=');
                if (egal > 0 && string.Equals(lignes[i].Substring(0, egal).Trim(), key, StringComparison.OrdinalIgnoreCase)) { return i; }
            }
            return -1;
        }
    }
}
