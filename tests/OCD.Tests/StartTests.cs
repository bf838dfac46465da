/*
 * Checks that the main window places the Model and Search forms on its two tabs, and that a loaded
 * measurement file is read into ScanDaten and named on the Search tab.
 */
using System.IO;
using System.Windows.Forms;
using GUI;
using Xunit;

namespace OCD.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHoldsBothTabsAndSearchShowsTheMeasurement()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "400 0.5 0.8\n");
            Program.LoadMeasurement(path);
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                // Each form is the only control on its tab page.
                Assert.Same(window.Model, window.Tabs.TabPages[0].Controls[0]);
                Assert.Same(window.Search, window.Tabs.TabPages[1].Controls[0]);
                // unigit.ctr lies next to the assembly once the window is shown.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(ScanDaten).Assembly.Location), "unigit.ctr")));
                window.Tabs.SelectedIndex = 1;
                Assert.Equal(path, window.Search.Controls.Find("labelMeasFile", true)[0].Text);
            }
        }

        [Fact]
        public void MeasurementLoadSkipsHeaderAndConvertsUnits()
        {
            string path = Path.GetTempFileName();
            // The header line is skipped, and tabs or runs of spaces both separate columns.
            File.WriteAllText(path, "Wavelength/nm\tcos Delta\ttan Psi\n400\t0.5\t0.8\n500  -1.25  0.9\n");
            Program.LoadMeasurement(path);
            // Wavelengths are divided by 1000, so 400 nm is held as 0.4.
            Assert.Equal(new[] { 0.4, 0.5 }, ScanDaten.Wvl);
            Assert.Equal(new System.Numerics.Complex(-1.25, 0.9), ScanDaten.Dmeas[1]);
            // 1.25 is the largest magnitude among the loaded values.
            Assert.Equal(1.25, ScanDaten.Ymax);
            Assert.Equal(path, ScanDaten.FNameMeas[0]);
        }
    }
}
