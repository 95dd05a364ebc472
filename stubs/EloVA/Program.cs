// Stand-in for the Elo touch screen calibration utility, part of the touch screen's driver (a
// device that isn't here): it shows a window until a key or a click closes it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torrimex.EloVA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "EloVA";
            form.WindowState = FormWindowState.Maximized;
            // Above the topmost OSD, as the OSD asks with SetWindowPos on Windows.
            form.TopMost = true;
            form.KeyPreview = true;
            form.KeyDown += (sender, e) => form.Close();

            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = "Touch screen calibration (stand-in)\r\nPress a key or click to close.";
            label.Click += (sender, e) => form.Close();
            form.Controls.Add(label);

            Application.Run(form);
        }
    }
}
