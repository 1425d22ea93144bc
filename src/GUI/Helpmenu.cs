using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace GUI
{
    public partial class Helpmenu : Form
    {
        public Helpmenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the entry titles of the "help" resource: its first line and each line after a
        /// "---" line.
        /// </summary>
        private void Helpmenu_Load(object sender, EventArgs e)
        {
            try
            {
                ResourceManager resourceManager = new ResourceManager("GUI.GlobalResources", Assembly.GetExecutingAssembly());
                Stream stream = (Stream)resourceManager.GetObject("help");
                if (stream != null)
                {
                    StreamReader streamReader = new StreamReader(stream);
                    bool title = true;
                    string line = streamReader.ReadLine();
                    while (line != null)
                    {
                        if (title)
                        {
                            listBox1.Items.Add(line);
                            title = false;
                        }
                        else if (line.Equals("---"))
                        {
                            title = true;
                        }
                        line = streamReader.ReadLine();
                    }
                    streamReader.Close();
                }
                resourceManager.ReleaseAllResources();
            }
            catch (MissingManifestResourceException)
            {
            }
            if (listBox1.Items.Count == 0)
            {
                richTextBox1.Text = "No Data Found";
            }
        }

        /// <summary>
        /// Shows the text Module1.sw returns for the chosen title.
        /// </summary>
        private unsafe void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                richTextBox1.Text = Module1.sw(null, listBox1.SelectedItem.ToString());
            }
        }
    }
}
