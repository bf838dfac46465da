/*
 * Tests the Search tab against a measurement the model produced itself, so the true values are
 * known and a search can be judged by how close it lands. Prepared sets materials and solver
 * options, simulates a spectrum, loads that spectrum as the measurement and then types start
 * values away from the truth. Each test then presses Search-tab buttons and reads the results from
 * the static fields of ScanDaten. ScanDaten outlives every window, so each test rebuilds it
 * through Prepared, and CoupledSearch unticks its floated boxes before closing. UserAnswers
 * answers any dialog a button opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;
using static OCD.Tests.ModelTests;

namespace OCD.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Folder of the assembly holding ScanDaten; the tests look there for unigit.ctr and the
        /// solver executable.
        /// </summary>
        static readonly string dir = Path.GetDirectoryName(typeof(ScanDaten).Assembly.Location);

        // The model with n, k materials and a coarse solver setting; a measurement simulated at slope angle 45 and H3R 40 nm;
        // slope angle and H3R float from start values off the true ones; profile: see FloatTheRightAngleThen.
        static MainWindow Prepared(string angle, string h3r, string profile = null)
        {
            // The window must be shown before its tab controls are driven.
            MainWindow window = new MainWindow();
            window.Show();
            GratingProfileForm model = window.Model;
            // Each box is found by name among all nested controls, and the first match is used.
            foreach (string box in new[] { "checkBoxMatSel2", "checkBoxMatSel3", "checkBoxMatSel4", "checkBoxMatSub", "checkBoxH2", "checkBoxCD2" })
                ((CheckBox)model.Controls.Find(box, true)[0]).Checked = false;
            Type(model, "textBox_n2", "2.0");
            Type(model, "textBox_n3", "3.9");
            Type(model, "textBox_k3", "0.05");
            Type(model, "textBox_n4", "1.46");
            Type(model, "textBox_k4", "0");
            Type(model, "textBox_ns", "3.88");
            Type(model, "textBox_ks", "0.02");
            Type(model, "textBoxOrder", "2");
            Type(model, "textBox_slc_slant", "3");
            Type(model, "textBox_slc_cr", "2");
            Type(model, "textBox_slc_tcr", "2");
            Type(model, "textBoxH3RMin", "30");
            Type(model, "textBoxH3RMax", "60");

            // A five-line file with zero values only supplies the wavelength grid for the first
            // simulation.
            string meas = Path.GetTempFileName();
            File.WriteAllText(meas, "350 0 0\n420 0 0\n500 0 0\n580 0 0\n650 0 0\n");
            Program.LoadMeasurement(meas);
            // Simulates with the values the form holds now, before the start values below are
            // typed, and fills ScanDaten.D_check.
            Assert.True(GetFkt.RunSimulation(false, true));
            // Writes the simulated spectrum as the measurement: wavelengths go back to nm by the
            // factor 1000, and the "R" format keeps every digit, so Dmeas equals D_check after the
            // reload.
            File.WriteAllLines(meas, ScanDaten.Wvl.Select((w, i) => 1000 * w + " " + ScanDaten.D_check[i].Real.ToString("R") + " " + ScanDaten.D_check[i].Imaginary.ToString("R")));
            Program.LoadMeasurement(meas);

            // Start values typed only after the measurement exists, so the search starts off the
            // true values.
            Type(model, "textBoxAng", angle);
            Type(model, "textBoxH3R", h3r);
            if (profile != null) FloatTheRightAngleThen(model, profile);
            // Ends on the Search tab, which every caller uses next.
            window.Tabs.SelectedIndex = 1;
            return window;
        }

        /// <summary>
        /// Euclidean distance between a spectrum and Dmeas over real and imaginary parts; for one
        /// wavelength off by (0.03, 0.04) it gives sqrt(0.0009 + 0.0016) = 0.05.
        /// </summary>
        static double Chisq(Complex[] sim)
        {
            return Math.Sqrt(sim.Select((s, i) => Math.Pow(s.Real - ScanDaten.Dmeas[i].Real, 2) + Math.Pow(s.Imaginary - ScanDaten.Dmeas[i].Imaginary, 2)).Sum());
        }

        static double StartChisq()
        {
            // Distance at the start values, which the search tests compare their results against.
            Assert.True(GetFkt.RunSimulation(false, true));
            return Chisq(ScanDaten.D_check);
        }

        [Fact]
        public void CheckSimulatesEveryWavelength()
        {
            using (MainWindow window = Prepared("47.5", "48"))
            {
                // Cleared so the length check below can only pass on an array btCheck made.
                ScanDaten.D_check = null;
                Press(window.Search, "btCheck");
                Assert.Equal(5, ScanDaten.D_check.Length);
                // The start values are off the true ones, so the checked spectrum cannot match the
                // measurement.
                Assert.True(Chisq(ScanDaten.D_check) > 0.01);
            }
        }

        [Fact]
        public void ParallelRunGivesTheSequentialResult()
        {
            using (MainWindow window = Prepared("47.5", "48"))
            {
                CheckBox parallel = (CheckBox)window.Search.Controls.Find("CheckBoxParallel", true)[0];
                parallel.Checked = false;
                Press(window.Search, "btCheck");
                Complex[] sequential = ScanDaten.D_check;
                parallel.Checked = true;
                Press(window.Search, "btCheck");
                // Element-wise exact equality: the parallel run must reproduce every complex value
                // bit for bit.
                Assert.Equal(sequential, ScanDaten.D_check);
            }
        }

        [Fact]
        public void InitTestRunsTheSolverForTheFirstWavelengthAndEnablesTheSearch()
        {
            using (MainWindow window = Prepared("47.5", "48"))
            {
                // The third line of unigit.ctr names the solver's output file; quotes are trimmed
                // and backslashes turned into slashes.
                string output = File.ReadAllLines(Path.Combine(dir, "unigit.ctr"))[2].Trim('\'').Replace('\\', '/');
                // Deleted so the file read below can only come from btTest.
                File.Delete(output);
                Press(window.Search, "btTest");
                string[] result = File.ReadAllText(output).Split(new[] { ' ', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                // A fresh simulation gives D_check to compare the solver's first line with:
                // wavelength to 9 decimals, values to 6.
                Assert.True(GetFkt.RunSimulation(false, false));
                Assert.Equal(ScanDaten.Wvl[0], double.Parse(result[0]), 9);
                Assert.Equal(ScanDaten.D_check[0].Real, double.Parse(result[1]), 6);
                Assert.Equal(ScanDaten.D_check[0].Imaginary, double.Parse(result[2]), 6);
                Assert.True(window.Search.Controls.Find("btCheck", true)[0].Enabled);
                Assert.True(window.Search.Controls.Find("btSearch", true)[0].Enabled);
            }
        }

        [Fact]
        public void CheckedSpectraSaveAsTableAndPicture()
        {
            string table = NewFile("table.dat"), picture = NewFile("picture.jpg");
            using (MainWindow window = Prepared("47.5", "48"))
            {
                Press(window.Search, "btCheck");
                // UserAnswers types the table's path into the save dialog and confirms it.
                using (new UserAnswers(table))
                    Press(window.Search, "button_search_druck");
                using (new UserAnswers(picture))
                    Press(window.Search, "button_save_bild");
                string[] lines = File.ReadAllLines(table);
                // A header line plus one line per wavelength: 1 + 5.
                Assert.Equal(6, lines.Length);
                Assert.StartsWith("Wavelength/nm", lines[0]);
                // The last line's layout: wavelength in nm with 3 decimals (650.000 for 0.65), two
                // tabs, then measured and checked real parts, then measured and checked imaginary
                // parts, each with 6 decimals.
                Assert.Equal((1000 * ScanDaten.Wvl[4]).ToString("F3") + "\t\t" + ScanDaten.Dmeas[4].Real.ToString("F6") + "\t" + ScanDaten.D_check[4].Real.ToString("F6")
                    + "\t" + ScanDaten.Dmeas[4].Imaginary.ToString("F6") + "\t" + ScanDaten.D_check[4].Imaginary.ToString("F6"), lines[5]);
                // A JPEG file starts with the bytes FF D8.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(picture).Take(2));
            }
        }

        [Fact]
        public void EscapeDuringASearchAsksAndYesStopsIt()
        {
            using (MainWindow window = Prepared("47.5", "48"))
            {
                // Ten iterations give the search time to be running when Escape arrives.
                window.Search.Controls.Find("comboBox_Method", true)[0].Text = "Levenberg-Marquardt";
                Type(window.Search, "tB_Itera_LM", "10");
                Control focused = window.Search.Controls.Find("btSearch", true)[0];
                // The timer ticks on the UI thread, so it fires 100 ms in, while the search is
                // still running, and stops itself after one tick.
                Timer escape = new Timer { Interval = 100 };
                escape.Tick += (sender, e) =>
                {
                    escape.Stop();
                    // WndProc is protected, so reflection delivers a key-down message with Escape
                    // to the Search button as if typed.
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(focused, new object[] { Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero) });
                };
                escape.Start();
                using (UserAnswers user = new UserAnswers())
                {
                    Press(window.Search, "btSearch");
                    // Exactly one question is shown, and UserAnswers answers it Yes.
                    Assert.Equal(new[] { "Escape Key Pressed- Do you really want to stop" }, user.Messages);
                }
                // Fewer log rows than iterations show the search stopped early.
                Assert.True(((DataGridView)window.Search.Controls.Find("dataGridView1", true)[0]).Rows.Count < 10);
                Assert.False(ScanDaten.Escape);
                // H3R typed as 48 is held as 0.048, the nm value divided by 1000.
                Assert.Equal(new[] { 47.5, 0.048 }, new[] { ScanDaten.Ang, ScanDaten.H3R });   // the model as it was before the search
            }
        }

        [Fact]
        public void LevenbergMarquardtSearchFitsTheFloatedValues()
        {
            // The right angle is floated under Non-Parallel, then the Parallel profile is chosen,
            // which must leave it unfloated.
            using (MainWindow window = Prepared("47.5", "48", "radioParallel"))
            {
                double start = StartChisq();
                window.Search.Controls.Find("comboBox_Method", true)[0].Text = "Levenberg-Marquardt";
                Type(window.Search, "tB_Itera_LM", "4");
                Press(window.Search, "btSearch");
                // One log row per iteration.
                Assert.Equal(4, ((DataGridView)window.Search.Controls.Find("dataGridView1", true)[0]).Rows.Count);
                // Halving the start distance shows the search converged towards the true values.
                Assert.True(Chisq(ScanDaten.D_searched) < start / 2);
                Assert.True(Math.Abs(ScanDaten.Ang - 45) < 1.0);
                Assert.True(Math.Abs(ScanDaten.H3R - 0.040) < 0.004);
                // Under the Parallel profile the two angle labels show the same value.
                Assert.Equal(window.Search.Controls.Find("Ang", true)[0].Text, window.Search.Controls.Find("Ang2", true)[0].Text);
                // The model tab shows the fitted angle with two decimals.
                string fitted = ScanDaten.Ang.ToString("F2");
                window.Tabs.SelectedIndex = 0;
                Assert.Equal(fitted, window.Model.Controls.Find("textBoxAng", true)[0].Text);

                // Sym-Trap the same way: the right angle is 180 - the left one
                FloatTheRightAngleThen(window.Model, "rB_symTrap");
                window.Tabs.SelectedIndex = 1;
                Type(window.Search, "tB_Itera_LM", "1");
                Press(window.Search, "btSearch");
                // Under Sym-Trap the right angle label is 180 minus the left one, to 6 decimals.
                Assert.Equal(180 - double.Parse(window.Search.Controls.Find("Ang", true)[0].Text), double.Parse(window.Search.Controls.Find("Ang2", true)[0].Text), 6);
            }
        }

        // Non-Parallel, the right slope angle floated, then another profile, which hides its range and does not float it (the Model tab shown)
        static void FloatTheRightAngleThen(GratingProfileForm model, string profile)
        {
            ((RadioButton)model.Controls.Find("rB_nonpar", true)[0]).Checked = true;
            ((CheckBox)model.Controls.Find("checkBoxAng2", true)[0]).Checked = true;
            ((RadioButton)model.Controls.Find(profile, true)[0]).Checked = true;
            // A hidden range box means the chosen profile does not float the right angle.
            Assert.False(model.Controls.Find("textBoxAng2Min", true)[0].Visible);
        }

        [Fact]
        public void ParticleSwarmSearchFitsTheFloatedValues()
        {
            // Start values further off than in the other tests: 49.5 degrees and 58 nm against 45
            // and 40.
            using (MainWindow window = Prepared("49.5", "58"))
            {
                double start = StartChisq();
                // CD ticked with delta 0: not floated, the swarm's ranges stay those of the floated values
                window.Tabs.SelectedIndex = 0;
                ((CheckBox)window.Model.Controls.Find("checkBoxCD", true)[0]).Checked = true;
                // A delta of 0 keeps CD fixed although its box is ticked.
                Type(window.Model, "textBoxCDDelta", "0");
                window.Tabs.SelectedIndex = 1;
                window.Search.Controls.Find("comboBox_Method", true)[0].Text = "Particle Swarm";
                // Eight particles and two iterations keep the run short.
                Type(window.Search, "tB_Par", "8");
                Type(window.Search, "tB_Itera_PS", "2");
                // None of these partial texts is a usable count, so the field keeps 2.
                foreach (string partial in new[] { "", "-", "2.", "x" })   // what a user half types keeps the last number
                    Type(window.Search, "tB_Itera_PS", partial);
                Press(window.Search, "btSearch");
                // Three rows here go with the iteration count 2 kept above.
                Assert.Equal(3, ((DataGridView)window.Search.Controls.Find("dataGridView1", true)[0]).Rows.Count);
                // The swarm's small size only allows a loose check: better than the start, with
                // wide bounds on both values.
                Assert.True(Chisq(ScanDaten.D_searched) < start);
                Assert.True(Math.Abs(ScanDaten.Ang - 45) < 4.5);
                Assert.True(Math.Abs(ScanDaten.H3R - 0.040) < 0.018);
            }
        }

        // Non-Parallel, CD2 coupled to CD ("to CD") and/or the right slope angle to the left one ("to SA"), the measurement's CD2 and right
        // angle equal to CD and the left angle: after each search a simulation from ScanDaten gives the searched spectra, the labels
        // show CD2 and the right angle, the Model tab the fitted delta of a coupled value and the fitted value of another.
        [Fact]
        public void CoupledSearchesLeaveTheirBestValuesInTheModel()
        {
            // the left angle floated under "to SA": each step hands the solver the right angle left + delta; CD2 not floated under "to CD"
            CoupledSearch("Levenberg-Marquardt", true, true, new[] { "checkBoxAng" }, "textBoxCD2", "-10", "textBoxAng", "47.5");
            // the right angle's delta floated under "to SA"
            CoupledSearch("Levenberg-Marquardt", true, false, new[] { "checkBoxAng2" }, "textBoxAng2", "3");
            // "to CD" with CD and the CD2 delta floated, the right angle floated on its own
            CoupledSearch("Particle Swarm", false, true, new[] { "checkBoxCD", "checkBoxCD2", "checkBoxAng2" }, "textBoxCD", "158", "textBoxCD2", "-10", "textBoxAng2", "47");
            // both coupled, the swarm's ranges hold only the measurement's values: the Levenberg-Marquardt part finds no better step
            CoupledSearch("PS+LM", true, true, new[] { "checkBoxCD2", "checkBoxAng", "checkBoxAng2" }, "textBoxCD2", "-10", "textBoxCD2Min", "0", "textBoxCD2Max", "0",
                "textBoxAngMin", "45", "textBoxAngMax", "45", "textBoxAng2", "3", "textBoxAng2Min", "0", "textBoxAng2Max", "0");
        }

        // typed: box names and texts, after the measurement's values and ranges around them
        static void CoupledSearch(string method, bool coupleAngle, bool coupleCD, string[] floated, params string[] typed)
        {
            // The measurement is made at the form's values before the boxes below are typed.
            using (MainWindow window = Prepared("47.5", "40"))
            {
                window.Tabs.SelectedIndex = 0;
                GratingProfileForm model = window.Model;
                ((RadioButton)model.Controls.Find("rB_nonpar", true)[0]).Checked = true;
                ((CheckBox)model.Controls.Find("checkBoxCouplingAng", true)[0]).Checked = coupleAngle;
                ((CheckBox)model.Controls.Find("checkBoxCoupleCD2", true)[0]).Checked = coupleCD;
                // Angle and H3R boxes are ticked only when listed in floated; the listed boxes are
                // ticked too.
                foreach (string box in new[] { "checkBoxAng", "checkBoxH3R" }.Concat(floated))
                    ((CheckBox)model.Controls.Find(box, true)[0]).Checked = floated.Contains(box);
                // Name and text pairs, the caller's typed pairs last so they override the earlier
                // ones: "textBoxCD2", "-10" after "0" starts CD2 10 nm below CD under "to CD".
                string[] boxes = new[] { "textBoxCD", "162.5", "textBoxCD2", coupleCD ? "0" : "162.5", "textBoxCD2Min", "-20", "textBoxCD2Max", "20",
                    "textBoxAng", "45", "textBoxAngMin", "40", "textBoxAngMax", "50", "textBoxH3R", "40",
                    "textBoxAng2", coupleAngle ? "0" : "45", "textBoxAng2Min", coupleAngle ? "-5" : "40", "textBoxAng2Max", coupleAngle ? "5" : "50" }.Concat(typed).ToArray();
                // Steps by two through the name and text pairs.
                for (int i = 0; i < boxes.Length; i += 2)
                    Type(model, boxes[i], boxes[i + 1]);
                // Measured after typing, so it reflects the start values the search begins from.
                double start = StartChisq();
                window.Tabs.SelectedIndex = 1;
                window.Search.Controls.Find("comboBox_Method", true)[0].Text = method;
                Type(window.Search, "tB_Itera_LM", "4");
                Type(window.Search, "tB_Par", "4");
                Type(window.Search, "tB_Itera_PS", "2");
                Press(window.Search, "btSearch");

                // Only Levenberg-Marquardt must improve; the swarm with four particles may not.
                if (method == "Levenberg-Marquardt") Assert.True(Chisq(ScanDaten.D_searched) < start);
                Complex[] searched = ScanDaten.D_searched;
                // Re-simulating from ScanDaten must reproduce the searched spectra, so ScanDaten
                // holds exactly the values behind them.
                Assert.True(GetFkt.RunSimulation(false, true));
                for (int i = 0; i < searched.Length; i++)
                {
                    Assert.Equal(searched[i].Real, ScanDaten.D_check[i].Real, 6);
                    Assert.Equal(searched[i].Imaginary, ScanDaten.D_check[i].Imaginary, 6);
                }
                // CD values are scaled by 1000 to nm like the labels.
                double cd = 1000 * ScanDaten.Cd, delta = 1000 * ScanDaten.Cd2, left = ScanDaten.Ang, right = ScanDaten.Ang2;
                // Under "to CD" the label shows CD plus delta, 162.5 + (-10) = 152.5; 0.011 allows
                // for two-decimal rounding.
                Assert.Equal(coupleCD ? cd + delta : delta, double.Parse(window.Search.Controls.Find("CD2", true)[0].Text), 0.011);
                Assert.Equal(coupleAngle ? left + right : right, double.Parse(window.Search.Controls.Find("Ang2", true)[0].Text), 0.011);
                // With the right angle's delta fixed under "to SA", each logged right angle equals
                // its left angle plus that delta.
                if (coupleAngle && !floated.Contains("checkBoxAng2"))   // the log grid's right angles
                    foreach (para_log row in (IEnumerable<para_log>)((DataGridView)window.Search.Controls.Find("dataGridView1", true)[0]).DataSource)
                        Assert.Equal(row.Ang + right, row.Ang2, 6);
                window.Tabs.SelectedIndex = 0;
                // The model tab keeps the delta, not the sum the label shows.
                Assert.Equal(delta, double.Parse(model.Controls.Find("textBoxCD2", true)[0].Text), 0.011);
                Assert.Equal(right, double.Parse(model.Controls.Find("textBoxAng2", true)[0].Text), 0.011);
                foreach (string box in floated)   // ScanDaten outlives the window
                    ((CheckBox)model.Controls.Find(box, true)[0]).Checked = false;
            }
        }

        [Fact]
        public void MissingSolverLeavesTheSimulationAlone()
        {
            string solver = Path.Combine(dir, "unigit_1damat.exe");
            using (MainWindow window = Prepared("47.5", "48"))
            {
                Complex[] before = ScanDaten.D_check;
                File.Move(solver, solver + ".away");
                try
                {
                    Assert.False(GetFkt.RunSimulation(false, true));
                    Assert.Same(before, ScanDaten.D_check);
                    using (UserAnswers user = new UserAnswers())
                    {
                        Press(window.Search, "btSearch");
                        Assert.Equal(new[] { "The solver gave no result for this model" }, user.Messages);
                    }
                }
                finally
                {
                    File.Move(solver + ".away", solver);
                }
            }
        }
    }
}
