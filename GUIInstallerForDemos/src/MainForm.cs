using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App;


namespace GUIInstallerForDemos
{
    // shows the product, its picture and linked text; Install starts the installers
    internal class MainForm : Form
    {
        /// <summary>
        /// The whole command line as one string, joined with single spaces by Program.Main.
        /// </summary>
        private readonly string args;

        public MainForm(string args)
        {
            this.args = args;
            Text = AppMetadata.Product() + " " + AppMetadata.Version();
            ClientSize = new Size(420, 330);

            var picture = new PictureBox { Bounds = new Rectangle(10, 10, 400, 200), SizeMode = PictureBoxSizeMode.CenterImage };
            // The loaded file is disposed when this block ends, so the PictureBox must hold only
            // the scaled copy. A missing "image" setting or a missing file makes the constructor
            // throw.
            using (var image = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["image"])))
            {
                picture.Image = ImageProcessingUtility.ScaleImage(image, picture.Width, picture.Height);
            }

            var links = new LinkLabel { Bounds = new Rectangle(10, 220, 400, 40) };
            ConfiguredLinks.createlinks(links, "main", "main_text");
            links.LinkClicked += ConfiguredLinks.Link_LinkClicked;

            var about = new Label { Bounds = new Rectangle(10, 300, 300, 20), Text = AppMetadata.Copyright() + " " + AppMetadata.Company() };

            var install = new Button { Name = "install", Text = "Install", Bounds = new Rectangle(330, 295, 80, 28) };
            install.Click += Install_Click;

            Controls.AddRange(new Control[] { picture, links, about, install });
        }

        private void Install_Click(object sender, EventArgs e)
        {
            // Keeps this order: the monitored registry value is created before either installer
            // starts, and RunFirst runs before Run gets the arguments.
            RegFuncs.CreateRegistryKeyToMonitor();
            var runner = new InstallerRunner();
            runner.RunFirst();
            runner.Run(args);
        }
    }
}
