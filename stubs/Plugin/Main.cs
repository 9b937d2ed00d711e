// Stand-in for a third-party plug-in: a sample Plugin.Main implementing mndokimp.IPluginBase, which
// the program loads from its plugin folder (PluginHost). Its settings text is rows of data that the
// user types in its settings dialog, one row a line, fields separated by ';'. DoWork writes those rows
// to a new text file in the program's folder (MndOkimp_Directory of the program's settings) and hands
// back the file's full path.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Plugin
{
    public class Main : mndokimp.IPluginBase
    {
        private const string DirectoryKey = "MndOkimp_Directory=";

        private string programSettings = string.Empty;
        private string errorMessage = string.Empty;

        /// <summary>The program's settings text (section MndOkimpPluginBase), kept as received.</summary>
        public string ProgramSettings
        {
            set { programSettings = value ?? string.Empty; }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
        }

        /// <summary>Lets the user edit the settings text; on OK it replaces output.</summary>
        public bool ShowSettings(ref string output)
        {
            bool result = false;

            using (Form form = new Form())
            using (Label label = new Label())
            using (TextBox text = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = "Plug-in settings";
                form.ClientSize = new Size(480, 320);
                form.MinimumSize = new Size(320, 240);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;

                label.Text = "Data rows, one a line, fields separated by ';':";
                label.SetBounds(12, 9, 456, 20);
                label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                text.Multiline = true;
                text.AcceptsReturn = true;
                text.AcceptsTab = false;
                text.WordWrap = false;
                text.ScrollBars = ScrollBars.Both;
                text.SetBounds(12, 32, 456, 238);
                text.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                text.Text = output ?? string.Empty;

                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(312, 282, 75, 26);
                ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(393, 282, 75, 26);
                cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                form.Controls.Add(label);
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.CancelButton = cancel;
                // The caret goes to the end, so typing adds to the text instead of replacing it.
                form.Shown += delegate { text.Select(text.TextLength, 0); };

                if (form.ShowDialog() == DialogResult.OK)
                {
                    output = text.Text;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>Writes the lines of input to a new ';'-separated text file; output gets its full path.</summary>
        public bool DoWork(ref string output, string input)
        {
            bool result = false;
            errorMessage = string.Empty;

            if (string.IsNullOrEmpty(input))
            {
                errorMessage = "The plug-in settings hold no data rows.";
                return result;
            }

            try
            {
                string folder = OutputFolder();
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, Guid.NewGuid().ToString() + ".txt");

                using (StreamWriter writer = new StreamWriter(file, false, Encoding.Default))
                using (StringReader reader = new StringReader(input))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        writer.WriteLine(line);
                }

                output = file;
                result = true;
            }
            catch (IOException ex)
            {
                errorMessage = ex.Message;
            }
            catch (UnauthorizedAccessException ex)
            {
                errorMessage = ex.Message;
            }

            return result;
        }

        /// <summary>The MndOkimp_Directory value of the program's settings, or the temp folder.</summary>
        private string OutputFolder()
        {
            using (StringReader reader = new StringReader(programSettings))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.StartsWith(DirectoryKey, StringComparison.OrdinalIgnoreCase))
                    {
                        string value = line.Substring(DirectoryKey.Length).Trim();
                        if (value.Length > 0)
                            return value;
                    }
                }
            }

            return Path.GetTempPath();
        }
    }
}
