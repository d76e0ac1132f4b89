// Stand-in for the maker's localisation library cs_net_lib: a translation table read from a
// plain key=text file beside the program.
namespace cs_net_lib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public class CSLocalization
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public CSLocalization(string table)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, table)))
            {
                int equals = line.IndexOf('=');
                if (equals > 0)
                {
                    texts[line.Substring(0, equals)] = line.Substring(equals + 1);
                }
            }
        }

        /// <summary>The key's text, or the key itself where the table lacks it.</summary>
        public string GetText(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>Sets the Text of the control, and of each control inside it, whose text is a key.</summary>
        public void Localize(Control control)
        {
            string text;
            if (texts.TryGetValue(control.Text, out text))
            {
                control.Text = text;
            }

            foreach (Control child in control.Controls)
            {
                Localize(child);
            }
        }
    }
}
