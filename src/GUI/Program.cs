/*
 * Loads a measurement file named on the command line into the shared ScanDaten state, then opens a
 * two-tab window whose Model and Search views read that state. Loading finishes before
 * Application.Run, so both tabs are built after the data exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Windows.Forms;

namespace GUI
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Without a path nothing can be loaded, so the program prints usage and exits with
            // code 1 instead of opening a window.
            if (args.Length < 1)
            {
                Console.WriteLine("usage: OCD.exe <measurement file>");
                return 1;
            }
            // A missing or unreadable file makes File.ReadAllLines throw here, before any window
            // appears.
            LoadMeasurement(args[0]);
            Application.EnableVisualStyles();
            Application.Run(new MainWindow());
            return 0;
        }

        // Measurement file: lines of wavelength (nm), cos Delta, tan Psi; lines that do not start with a number are skipped.
        public static void LoadMeasurement(string path)
        {
            List<double> wvl = new List<double>();
            List<Complex> meas = new List<Complex>();
            double ymax = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                // Removing empty entries accepts any mix of spaces and tabs between columns;
                // columns after the third are ignored.
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                double wl, cosDelta, tanPsi;
                // Invariant culture requires a decimal point, so header lines and comma-decimal
                // values are skipped rather than misread.
                if (parts.Length < 3 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out wl)
                    || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out cosDelta)
                    || !double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out tanPsi))
                    continue;
                // Scales by 1e-3, so 633 nm is stored as 0.633.
                wvl.Add(1e-3 * wl);
                // cos Delta goes in the real part and tan Psi in the imaginary part, index-aligned
                // with wvl.
                meas.Add(new Complex(cosDelta, tanPsi));
                // Starting at 0, ymax ends as the largest magnitude of either quantity; a file
                // with no data lines leaves it 0 and both arrays empty.
                ymax = Math.Max(ymax, Math.Max(Math.Abs(cosDelta), Math.Abs(tanPsi)));
            }
            ScanDaten.Wvl = wvl.ToArray();
            ScanDaten.Dmeas = meas.ToArray();
            ScanDaten.FNameMeas[0] = path;
            ScanDaten.OpMode = true;
            ScanDaten.Ymax = ymax;
        }
    }

    // The main window: the Model tab (GratingProfileForm) and the Search tab (Windows3).
    public class MainWindow : Form
    {
        public readonly TabControl Tabs = new TabControl();
        public readonly GratingProfileForm Model = new GratingProfileForm();
        public readonly Windows3 Search = new Windows3();

        public MainWindow()
        {
            Text = "OCD";
            ClientSize = new System.Drawing.Size(1290, 810);
            // KeyPreview lets the form see Escape even while a child control has focus.
            KeyPreview = true;
            Tabs.Dock = DockStyle.Fill;
            TabPage modelPage = new TabPage("Model"), searchPage = new TabPage("Search");
            modelPage.AutoScroll = searchPage.AutoScroll = true;
            modelPage.Controls.Add(Model);
            searchPage.Controls.Add(Search);
            Tabs.TabPages.Add(modelPage);
            Tabs.TabPages.Add(searchPage);
            Controls.Add(Tabs);
            Model.generate_unigit_ctr();
            Tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
            // The handler only sets the shared flag; nothing here clears it.
            KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) ScanDaten.Escape = true; };
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the Search page because it was added second.
            if (Tabs.SelectedIndex == 1)
            {
                Search.UpdateSearch();
                Search.UpdateTextBoxes();
            }
            else
            {
                if (ScanDaten.ChkSearch) Model.UpdateText();   // fitted values exist only after a search
                Model.UpdateTextBoxes();
            }
        }
    }
}
