/*
 * Drives the Model tab of a real MainWindow. Text is typed into controls found by name, file
 * dialogs get their next file name through a private field, and buttons are clicked through the
 * protected OnClick, each press wrapped in a UserAnswers scope. The checks read the static
 * ScanDaten fields and the files the presses wrote, so a value from an earlier window or test
 * persists until a control changes it. The boxes take nm while ScanDaten holds µm, hence 330 is
 * typed and 0.330 asserted.
 */
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;

namespace OCD.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Finds the first control of that name anywhere below form. Setting Text raises its
        /// TextChanged, so handlers react as they would to typing; a missing name throws.
        /// </summary>
        internal static void Type(Control form, string name, string text)
        {
            form.Controls.Find(name, true)[0].Text = text;
        }

        // a file in a folder of its own: Mono's file dialog can hang when it closes over a folder still being listed
        internal static string NewFile(string name)
        {
            // A new GUID-named folder per call, so no two tests share a file.
            string folder = Path.Combine(Path.GetTempPath(), "ocd-test-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), "");
            return Path.Combine(folder, name);
        }

        // the file that the named file dialog of the model proposes next
        static void Propose(GratingProfileForm model, string dialog, string path)
        {
            ((FileDialog)typeof(GratingProfileForm).GetField(dialog, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model)).FileName = path;
        }

        // a click on the named button, as Button.OnClick gives it
        internal static void Press(Control form, string name)
        {
            // Invoking OnClick raises Click directly, so no focus, mouse or visible button is
            // needed.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls.Find(name, true)[0], new object[] { System.EventArgs.Empty });
        }

        [Fact]
        public void SavedStackFileLoadsBackIntoTheModel()
        {
            // Both files exist but are empty; the substrate file is only chosen here, never read.
            string stack = NewFile("stack.ust"), substrate = NewFile("substrate.nk");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                GratingProfileForm model = window.Model;
                Type(model, "textBoxPeriode", "330");
                Type(model, "textBoxCD", "150");
                Type(model, "textBoxCD2", "140");
                Type(model, "textBoxH2", "25");
                Type(model, "textBoxH3", "250");
                Type(model, "textBoxH3R", "35");
                Type(model, "textBoxH4", "20");
                Type(model, "textBoxAng", "80");
                ((CheckBox)model.Controls.Find("checkBoxMatSel3", true)[0]).Checked = false;
                Type(model, "textBox_n3", "3.5");
                Type(model, "textBox_k3", "0.1");
                Propose(model, "openFileDialog1", substrate);
                Type(model, "labelStack", stack);
                using (new UserAnswers())
                {
                    Press(model, "buttonMaterialSub");
                    Press(model, "buttonSaveStack");
                }
                // Index 7 is the substrate's second material line; when the material is taken from
                // a file, it holds the quoted path.
                Assert.Equal("'" + substrate + "'", File.ReadAllLines(stack)[7]);

                // Every box is changed before loading, so the asserts below can only pass if the
                // load brings back the file's values.
                Type(model, "textBoxPeriode", "300");
                Type(model, "textBoxCD", "100");
                Type(model, "textBoxCD2", "100");
                Type(model, "textBoxH2", "10");
                Type(model, "textBoxH3", "100");
                Type(model, "textBoxH3R", "10");
                Type(model, "textBoxH4", "10");
                Type(model, "textBoxAng", "70");
                Type(model, "textBox_n3", "1.0");
                // Cleared so that the later assert proves the load set the substrate path.
                ScanDaten.FmatSub[0] = "";
                Propose(model, "openFileDialog1", stack);
                using (new UserAnswers())
                    Press(model, "buttonLoad_Stack");

                // The period 0.330 µm is read back from index 1, and the other lengths likewise in
                // µm; the angle stays in degrees.
                Assert.Equal(0.330, ScanDaten.Peri, 9);
                Assert.Equal(0.150, ScanDaten.Cd, 9);
                Assert.Equal(0.140, ScanDaten.Cd2, 9);
                Assert.Equal(0.025, ScanDaten.H2, 9);
                Assert.Equal(0.250, ScanDaten.H3, 9);
                Assert.Equal(0.035, ScanDaten.H3R, 9);
                Assert.Equal(0.020, ScanDaten.H4, 9);
                Assert.Equal(80, ScanDaten.Ang, 9);
                Assert.Equal(new Complex(3.5, 0.1), ScanDaten.Nk3);
                Assert.Equal(substrate, ScanDaten.FmatSub[0]);

                // again, the boxes showing the file's values already
                using (new UserAnswers())
                    Press(model, "buttonLoad_Stack");
                Assert.Equal(0.250, ScanDaten.H3, 9);
            }
        }

        [Fact]
        public void SavedSetupLoadsBackIntoAFreshWindow()
        {
            // The second save goes to a separate file so the two can be compared text for text.
            string setup = NewFile("setup.dat"), again = NewFile("again.dat"), substrate = NewFile("substrate.nk");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                GratingProfileForm model = window.Model;
                Type(model, "textBoxAOI", "65");
                Type(model, "textBoxPeriode", "330");
                Type(model, "textBoxCD", "140");
                Type(model, "textBoxH3R", "35");
                Type(model, "textBoxH3RMin", "25");
                Type(model, "textBoxAng", "84");
                Type(model, "textBoxRounding", "15");
                ((CheckBox)model.Controls.Find("checkBoxMatSel3", true)[0]).Checked = false;
                Type(model, "textBox_n3", "3.5");
                Type(model, "textBox_k3", "0.00001");
                Propose(model, "openFileDialog1", substrate);
                using (new UserAnswers())
                    Press(model, "buttonMaterialSub");
                using (new UserAnswers(setup))
                    Press(model, "button_Save_Data");
            }
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Propose(window.Model, "openFileDialog1", setup);
                using (new UserAnswers())
                    Press(window.Model, "buttonLoad_Setup");
                Assert.Equal(0.140, ScanDaten.Cd, 9);
                Assert.Equal(new Complex(3.5, 0.00001), ScanDaten.Nk3);
                Assert.Equal(substrate, ScanDaten.FmatSub[0]);
                using (new UserAnswers(again))
                    Press(window.Model, "button_Save_Data");
            }
            // Loading and saving again must reproduce the setup file exactly.
            Assert.Equal(File.ReadAllText(setup), File.ReadAllText(again));
        }

        [Fact]
        public void StackWithFiveLayersIsRefused()
        {
            string stack = NewFile("stack.ust");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                // H1 > 0, together with the fresh window's positive H2, makes Save_Stack_File
                // write 3 + 1 + 1 = 5 layers, as asserted at index 2.
                Type(window.Model, "textBoxH1", "10");
                Type(window.Model, "textBoxCD", "120");
                Type(window.Model, "labelStack", stack);
                using (new UserAnswers())
                    Press(window.Model, "buttonSaveStack");
                Assert.Equal("5", File.ReadAllLines(stack)[2]);
                // Typed after saving, so a Cd of 0.100 after the refused load shows that nothing
                // of the file was taken.
                Type(window.Model, "textBoxCD", "100");
                Propose(window.Model, "openFileDialog1", stack);
                using (UserAnswers user = new UserAnswers())
                {
                    Press(window.Model, "buttonLoad_Stack");
                    // Exactly one message, with exactly this text.
                    Assert.Equal(new[] { "Number of layers must be between 2 and 4" }, user.Messages);
                }
                Assert.Equal(0.100, ScanDaten.Cd, 9);
            }
        }

        [Fact]
        public void StackFileWithANumberItCannotReadIsRefusedWithAMessage()
        {
            string stack = NewFile("stack.ust");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Type(window.Model, "labelStack", stack);
                using (new UserAnswers())
                    Press(window.Model, "buttonSaveStack");
                string[] lines = File.ReadAllLines(stack);
                // Index 1 holds the period; a word there must produce a single message naming the
                // text that could not be converted.
                lines[1] = "pitch";
                File.WriteAllLines(stack, lines);
                Propose(window.Model, "openFileDialog1", stack);
                using (UserAnswers user = new UserAnswers())
                {
                    Press(window.Model, "buttonLoad_Stack");
                    Assert.Equal(new[] { "Unable to convert pitch to a Double." }, user.Messages);
                }
            }
        }

        // what a user has half typed (an emptied box, a lone minus sign or point) changes nothing; the next number counts
        [Fact]
        public void PartialNumbersInTheBoxesLeaveTheModelAsItWas()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                GratingProfileForm model = window.Model;
                Type(model, "textBoxPMin", "300");
                // Snapshot of the model before the partial input.
                double cd = ScanDaten.Cd, minCD2 = ScanDaten.Min_CD2, aoi = ScanDaten.AOI;
                Complex nk4 = ScanDaten.Nk4, nk2 = ScanDaten.Nk2, nks = ScanDaten.Nks;
                int trunc = ScanDaten.Trunc, slices = ScanDaten.Slices_cr;
                foreach (string box in new[] { "textBoxCD2Min", "textBoxCD", "textBoxAOI", "textBox_ks", "textBox_k4", "textBox_n2", "textBox_slc_cr", "textBoxOrder", "textBoxH1Min" })
                    foreach (string partial in new[] { "", "-", ".", "-." })
                        Type(model, box, partial);
                // leaving a range box takes every range box again, the pitch's in micrometres too
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(model.Controls.Find("textBoxH1Min", true)[0], new object[] { System.EventArgs.Empty });
                // Min_P is expected from the 300 nm typed earlier, as 0.3 µm.
                Assert.Equal(new object[] { cd, minCD2, aoi, nk4, nk2, nks, trunc, slices, 0.001 * 300 },
                    new object[] { ScanDaten.Cd, ScanDaten.Min_CD2, ScanDaten.AOI, ScanDaten.Nk4, ScanDaten.Nk2, ScanDaten.Nks, ScanDaten.Trunc, ScanDaten.Slices_cr, ScanDaten.Min_P });
                Type(model, "textBoxCD", ".");
                // ".15" typed after a lone point is read as 0.15 nm and stored as 0.000150 µm.
                Type(model, "textBoxCD", ".15");
                Assert.Equal(0.000150, ScanDaten.Cd, 9);
            }
        }

        // a fresh window's substrate n, k are its own boxes'; uncoupling CD2 under coupled slope angles gives the CD2 the profile has
        [Fact]
        public void StackFileTakesTheSubstrateAndCD2TheModelShows()
        {
            string stack = NewFile("stack.ust");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                GratingProfileForm model = window.Model;
                Type(model, "labelStack", stack);
                ((CheckBox)model.Controls.Find("checkBoxMatSub", true)[0]).Checked = false;
                ((RadioButton)model.Controls.Find("rB_nonpar", true)[0]).Checked = true;
                ((CheckBox)model.Controls.Find("checkBoxCouplingAng", true)[0]).Checked = true;
                CheckBox coupleCD = (CheckBox)model.Controls.Find("checkBoxCoupleCD2", true)[0];
                coupleCD.Checked = true;
                coupleCD.Checked = false;
                using (new UserAnswers())
                    Press(model, "buttonSaveStack");
                string[] lines = File.ReadAllLines(stack);
                // Index 7 carries the substrate's n, k from the boxes, in the stack file's
                // six-decimal format.
                Assert.Equal("0.500000, 5.000000", lines[7]);
                Assert.Equal("162.500", model.Controls.Find("textBoxCD2", true)[0].Text);
                // Index 30 is the layer-2 half width: the 162.5 nm shown in the box is 0.1625 µm,
                // halved to 0.081250.
                Assert.Equal("0.081250", lines[30]);
            }
        }

        static string SavedRightAngle(GratingProfileForm model, string stack)
        {
            using (new UserAnswers())
                Press(model, "buttonSaveStack");
            // Index 25 holds height, left angle, right angle and rounding, separated by spaces;
            // token 2 is the right angle.
            return File.ReadAllLines(stack)[25].Split(' ')[2];
        }

        [Fact]
        public void NonParallelAfterSymTrapTakesTheRightAngleItsBoxShows()
        {
            string stack = NewFile("stack.ust");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                GratingProfileForm model = window.Model;
                Type(model, "textBoxAng", "80");
                Type(model, "labelStack", stack);
                ((RadioButton)model.Controls.Find("rB_symTrap", true)[0]).Checked = true;
                // Ang 80 under SymTrap gives 180 - 80 = 100.
                Assert.Equal("100.000000", SavedRightAngle(model, stack));
                ((RadioButton)model.Controls.Find("rB_nonpar", true)[0]).Checked = true;
                Assert.Equal("30.000000", SavedRightAngle(model, stack));
                Type(model, "textBoxAng2", "95");
                // The typed 95 is written unchanged as the right angle.
                Assert.Equal("95.000000", SavedRightAngle(model, stack));
            }
        }

        [Fact]
        public void SolverInputFollowsTheAngleAndTruncationBoxes()
        {
            using (MainWindow window = new MainWindow())
            {
                // The window is never shown; typing alone must already have rewritten input.txt.
                Type(window.Model, "textBoxAOI", "65.5");
                Type(window.Model, "textBoxPHI", "12");
                Type(window.Model, "textBoxOrder", "7");
                string input = Path.Combine(Path.GetDirectoryName(typeof(ScanDaten).Assembly.Location), "input.txt");
                // The lines come in solver order: AOI, PHI, truncation, then the three slice
                // counts the fresh window holds.
                Assert.Equal(new[] { "65.5", "12", "7", "20", "10", "10" }, File.ReadAllLines(input));
            }
        }
    }
}
