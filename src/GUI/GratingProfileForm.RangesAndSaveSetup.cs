/*
 * Event handlers that copy the form's scan-setup inputs into the shared ScanDaten object, plus a
 * routine that writes that object to a text file. Most numeric boxes are shown at 1000 times the
 * stored scale, so each handler multiplies by 0.001 on the way in and the save routine multiplies
 * by 1000 on the way out; angles and slice counts are stored as entered. Checkbox handlers show or
 * hide the min/max/delta boxes for a parameter and set the matching Chk flag. The coupling
 * checkboxes for CD2 and the right slope angle switch those inputs between an absolute value and a
 * delta, rewriting the text boxes and ScanDaten. Saving sets labelStack to the chosen path, which
 * the Notepad button then opens.
 */
using System;
using System.IO;
using System.Numerics;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.Reflection;

namespace GUI
{

    public partial class GratingProfileForm : UserControl
    {
        private void textBox_k4_TextChanged(object sender, EventArgs e)
        {
            // Both boxes must parse before Nk4 changes, so typing a valid k while n holds bad text
            // leaves Nk4 as it was. Because TryNumber fills its out argument, the form field may
            // still change when parsing fails; only the ScanDaten write is skipped.
            if (!TryNumber(textBox_n4, out RefractiveIndex4)) return;
            if (!TryNumber(textBox_k4, out Extinction4)) return;
            ScanDaten.Nk4 = new Complex(RefractiveIndex4, Extinction4);
        }

        private void checkBoxMatSub_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxMSub();
        }

        /// <summary>
        /// Public so the substrate controls can be synced to the checkbox outside the event.
        /// Checked means the substrate optics come from a material file: the n/k boxes are hidden
        /// and the file label and button are shown. Unchecked means a constant n,k pair is used.
        /// The MatSub flag set here decides which form the save routine writes on the "Mat Sub"
        /// line.
        /// </summary>
        public void checkBoxMSub()
        {
            if (checkBoxMatSub.Checked)
            {
                textBox_ns.Visible = false;
                textBox_ks.Visible = false;
                labelFnameSub.Visible = true;
                buttonMaterialSub.Visible = true;
                ScanDaten.MatSub = true;
            }
            else
            {
                textBox_ns.Visible = true;
                textBox_ks.Visible = true;
                labelFnameSub.Visible = false;
                buttonMaterialSub.Visible = false;
                ScanDaten.MatSub = false;
            }
        }

        /// <summary>
        /// The toggle reads the current visibility of the min box, not checkBoxRounding.Checked, so
        /// each event flips the three boxes and ChkRound together. Anything else that changes that
        /// box's visibility also changes which way the next event goes. The same pattern is used
        /// for period, top rounding and H4E below.
        /// </summary>
        private void checkBoxRounding_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxRoundMin.Visible)
            {
                textBoxRoundMin.Visible = false;
                textBoxRoundMax.Visible = false;
                textBoxRoundDelta.Visible = false;
                ScanDaten.ChkRound = false;
            }
            else
            {
                textBoxRoundMin.Visible = true;
                textBoxRoundMax.Visible = true;
                textBoxRoundDelta.Visible = true;
                ScanDaten.ChkRound = true;
            }
        }

        private void textBoxRoundMin_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxRoundMin, out MinRound)) return;
            // Example: typing 25 stores Min_Round = 0.025, and a later save writes it back as
            // 25.000. Text that does not parse leaves the previous stored value in place.
            ScanDaten.Min_Round = 0.001 * MinRound;
        }

        private void textBoxRoundMax_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxRoundMax, out MaxRound)) return;
            ScanDaten.Max_Round = 0.001 * MaxRound;
        }

        private void textBoxRoundDelta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxRoundDelta, out DeltaRound)) return;
            ScanDaten.Delta_Round = 0.001 * DeltaRound;
        }

        private void textBoxH2Min_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH2Min, out min_h2)) return;
            // Each H range bound follows the same pattern: parse, then store at 0.001 scale. No
            // check is made that min is at most max.
            ScanDaten.Min_H2 = 0.001 * min_h2;
        }

        private void textBoxH2Max_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH2Max, out max_h2)) return;
            ScanDaten.Max_H2 = 0.001 * max_h2;
        }

        private void textBoxH1Min_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH1Min, out min_h1)) return;
            ScanDaten.Min_H1 = 0.001 * min_h1;
        }

        private void textBoxH1Max_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH1Max, out max_h1)) return;
            ScanDaten.Max_H1 = 0.001 * max_h1;
        }

        private void textBoxH3Min_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH3Min, out min_h3)) return;
            ScanDaten.Min_H3 = 0.001 * min_h3;
        }

        private void textBoxH3Max_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH3Max, out max_h3)) return;
            ScanDaten.Max_H3 = 0.001 * max_h3;
        }

        private void textBoxH3RMin_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH3RMin, out min_h3r)) return;
            ScanDaten.Min_H3R = 0.001 * min_h3r;
        }

        private void textBoxH3RMax_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH3RMax, out max_h3r)) return;
            ScanDaten.Max_H3R = 0.001 * max_h3r;
        }

        private void textBoxH4Min_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH4Min, out min_h4)) return;
            ScanDaten.Min_H4 = 0.001 * min_h4;
        }

        private void textBoxH4Max_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH4Max, out max_h4)) return;
            ScanDaten.Max_H4 = 0.001 * max_h4;
        }

        private void textBoxCDMin_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxCDMin, out min_CD)) return;
            // CD bounds use the same 0.001 scaling as the nominal CD, so a range and its value
            // stay comparable.
            ScanDaten.Min_CD = 0.001 * min_CD;
        }

        private void textBoxCDMax_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxCDMax, out max_CD)) return;
            ScanDaten.Max_CD = 0.001 * max_CD;
        }

        private void textBoxAngMin_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAngMin, out MinAng)) return;
            // Angles are stored without scaling and are saved back unchanged, unlike the length
            // parameters.
            ScanDaten.Min_Ang = MinAng;
        }

        private void textBoxAngMax_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAngMax, out MaxAng)) return;
            ScanDaten.Max_Ang = MaxAng;
        }

        private void textBoxAngDelta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAngDelta, out DeltaAng)) return;
            ScanDaten.Delta_Ang = DeltaAng;
        }

        private void textBoxH3RDelta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH3RDelta, out delta_h3r)) return;
            // Deltas are the step sizes of a range and use the same 0.001 scale as their bounds,
            // for example 5 becomes 0.005.
            ScanDaten.Delta_H3R = 0.001 * delta_h3r;
        }

        private void textBoxH2Delta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH2Delta, out delta_h2)) return;
            ScanDaten.Delta_H2 = 0.001 * delta_h2;
        }

        private void textBoxH3Delta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH3Delta, out delta_h3)) return;
            ScanDaten.Delta_H3 = 0.001 * delta_h3;
        }

        private void textBoxH4Delta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH4Delta, out delta_h4)) return;
            ScanDaten.Delta_H4 = 0.001 * delta_h4;
        }

        private void textBoxCDDelta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxCDDelta, out delta_CD)) return;
            ScanDaten.Delta_CD = 0.001 * delta_CD;
        }

        private void checkBoxP_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxPMin.Visible)
            {
                textBoxPMin.Visible = false;
                textBoxPMax.Visible = false;
                textBoxPDelta.Visible = false;
                // Hiding the period boxes clears ChkPer, which tells the rest of the program to
                // leave the period fixed.
                ScanDaten.ChkPer = false;
            }
            else
            {
                textBoxPMin.Visible = true;
                textBoxPMax.Visible = true;
                textBoxPDelta.Visible = true;
                ScanDaten.ChkPer = true;
            }
        }

        private void textBoxCD2_TextChanged(object sender, EventArgs e)
        {
            // The profile is redrawn before the check, so the drawing updates even when the
            // message box then reports an error.
            if (!TryNumber(textBoxCD2, out CriticalDimension2)) return;
            ScanDaten.Cd2 = 0.001 * CriticalDimension2;
            show_profile();
            // Both values are compared at the stored scale. The warning appears on every text
            // change that leaves CD2 above the period, for example each keystroke while typing.
            if (ScanDaten.Cd2 > ScanDaten.Peri) MessageBox.Show("CD2 > grating periode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void textBoxTopRoundMin_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxTopRoundMin, out MinTopRound)) return;
            ScanDaten.Min_TopRound = 0.001 * MinTopRound;
        }

        private void textBoxTopRoundMax_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxTopRoundMax, out MaxTopRound)) return;
            ScanDaten.Max_TopRound = 0.001 * MaxTopRound;
        }

        private void textBoxTopRoundDelta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxTopRoundDelta, out DeltaTopRound)) return;
            ScanDaten.Delta_TopRound = 0.001 * DeltaTopRound;
        }

        private void checkBoxTopRound_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxTopRoundMin.Visible)
            {
                textBoxTopRoundMin.Visible = false;
                textBoxTopRoundMax.Visible = false;
                textBoxTopRoundDelta.Visible = false;
                ScanDaten.ChkTopRound = false;
            }
            else
            {
                textBoxTopRoundMin.Visible = true;
                textBoxTopRoundMax.Visible = true;
                textBoxTopRoundDelta.Visible = true;
                ScanDaten.ChkTopRound = true;
            }
        }

        private void textBoxH4EMax_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH4EMax, out max_h4e)) return;
            // H4E bounds and step follow the 0.001 scaling used for the other heights.
            ScanDaten.Max_H4E = 0.001 * max_h4e;
        }

        private void textBoxH4EDelta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH4EDelta, out delta_h4e)) return;
            ScanDaten.Delta_H4E = 0.001 * delta_h4e;
        }

        private void checkBoxH4E_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxH4EMin.Visible)
            {
                textBoxH4EMin.Visible = false;
                textBoxH4EMax.Visible = false;
                textBoxH4EDelta.Visible = false;
                ScanDaten.ChkH4E = false;
            }
            else
            {
                textBoxH4EMin.Visible = true;
                textBoxH4EMax.Visible = true;
                textBoxH4EDelta.Visible = true;
                ScanDaten.ChkH4E = true;
            }
        }

        private void textBoxPMin_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxPMin, out min_p)) return;
            // There is no Delta_P handler here, but the save routine still writes Delta_P with the
            // period values.
            ScanDaten.Min_P = 0.001 * min_p;
        }

        private void textBoxPMax_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxPMax, out max_p)) return;
            ScanDaten.Max_P = 0.001 * max_p;
        }

        private void textBoxAng2Max_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAng2Max, out MaxAng2)) return;
            // The second angle range is stored unscaled, like the first.
            ScanDaten.Max_Ang2 = MaxAng2;
        }

        private void textBoxAng2Min_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAng2Min, out MinAng2)) return;
            ScanDaten.Min_Ang2 = MinAng2;
        }

        private void textBoxAng2Delta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAng2Delta, out DeltaAng2)) return;
            ScanDaten.Delta_Ang2 = DeltaAng2;
        }

        private void textBox_slc_slant_TextChanged(object sender, EventArgs e)
        {
            // Parsed as an integer with the invariant culture, so text such as "3.5" or an empty
            // box is rejected and Slices_slant keeps its previous value.
            if (!int.TryParse(textBox_slc_slant.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out slc_slant)) return;
            ScanDaten.Slices_slant = slc_slant;
        }

        /// <summary>
        /// Checked means CD2 is treated as a delta on CD. The CD2 value, range and ScanDaten.Cd2
        /// are zeroed and the separate CD2 fit checkbox is cleared. Unchecked means CD2 becomes an
        /// absolute value again. It is recomputed from the current geometry and given the same
        /// min/max text as CD.
        /// </summary>
        private void checkBoxCoupleCD2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCoupleCD2.Checked)
            {
                labelTxtCD2.Text = "CD2 Delta:";
                // Changing Checked raises checkBoxCD2's own CheckedChanged event when the value
                // actually changes.
                checkBoxCD2.Checked = false;
                textBoxCD2.Text = "0.0";
                textBoxCD2Min.Text = "0.0";
                textBoxCD2Max.Text = "0.0";
                ScanDaten.Cd2 = 0;
                ScanDaten.CoupleCD = true;
            }
            else
            {              
                labelTxtCD2.Text = "CD2:";
                checkBoxCD2.Checked = true;
                double delH = ScanDaten.H3 - ScanDaten.H3R - ScanDaten.Round;
                // delH is the part of H3 left after H3R and the rounding. CD2 is CD reduced by
                // half of delH times the difference of the cotangents of the right and left slope
                // angles, which are converted from degrees. Example: Cd 0.1, delH 0.2, Ang 90
                // (cotangent about 0) and AngRight 45 (cotangent 1) give 0.1 − 0.5·0.2·1 = 0.0.
                // Equal angles give cd2 = Cd.
                double cd2 = ScanDaten.Cd - 0.5 * delH * (1 / Math.Tan(GetFkt.AngRight() * Math.PI / 180) - 1 / Math.Tan(ScanDaten.Ang * Math.PI / 180));
                // Shown at 1000 times scale with three decimals. Setting Text raises TextChanged,
                // which can store the rounded value in Cd2.
                textBoxCD2.Text = (1000 * cd2).ToString("F3");
                textBoxCD2Min.Text = textBoxCDMin.Text;
                textBoxCD2Max.Text = textBoxCDMax.Text;
                // Assigned after the text so Cd2 ends up holding the unrounded result, whatever
                // the text handler stored.
                ScanDaten.Cd2 = cd2;
                ScanDaten.CoupleCD = false;
            }
        }

        /// <summary>
        /// Same scheme as the CD2 coupling. Checked turns the right slope angle into a delta set to
        /// zero. Unchecked makes it an absolute angle again, starting from the left angle's value
        /// and range.
        /// </summary>
        private void checkBoxCouplingAng_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCouplingAng.Checked)
            {               
                labelAngle2.Text = "Slope Angle Delta:";
                checkBoxAng2.Checked = false;
                textBoxAng2.Text = "0.0";
                textBoxAng2Min.Text = "0.0";
                textBoxAng2Max.Text = "0.0";
                ScanDaten.Ang2 = 0;
                ScanDaten.CoupleAng = true;
            }
            else
            {
                labelAngle2.Text = "Slope Angle Right:";
                checkBoxAng2.Checked = true;
                // Copying the text raises the Ang2 text handlers, and Ang2 is then set directly
                // from Ang so it matches even if the text does not parse.
                textBoxAng2.Text = textBoxAng.Text;
                textBoxAng2Min.Text = textBoxAngMin.Text;
                textBoxAng2Max.Text = textBoxAngMax.Text;
                ScanDaten.Ang2 = ScanDaten.Ang;
                ScanDaten.CoupleAng = false;
            }
        }

        private void buttonNotepad_Click(object sender, EventArgs e)
        {
            // labelStack holds the path of the last save, set at the end of the save handler, so
            // this opens that file in Notepad.
            Process.Start("Notepad", labelStack.Text);
        }

        private void textBox_slc_tcr_TextChanged(object sender, EventArgs e)
        {
            // Integer-only parse as for the slant slices. A successful parse redraws the profile
            // because the slice count changes its shape.
            if (!int.TryParse(textBox_slc_tcr.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out sliceTcr)) return;
            ScanDaten.Slices_tcr = sliceTcr;
            show_profile();
        }

        private void textBox_slc_cr_TextChanged(object sender, EventArgs e)
        {
            // Same as the slice count above: integer parse, store, then redraw.
            if (!int.TryParse(textBox_slc_cr.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out sliceCr)) return;
            ScanDaten.Slices_cr = sliceCr;
            show_profile();
        }

        private void textBoxH4EMin_TextChanged(object sender, EventArgs e)
        {
            // H4E minimum uses the 0.001 scale. Unlike the nominal H4E box, it does not redraw the
            // profile.
            if (!TryNumber(textBoxH4EMin, out min_h4e)) return;
            ScanDaten.Min_H4E = 0.001 * min_h4e;
        }

        private void textBoxH4E_TextChanged(object sender, EventArgs e)
        {
            // The nominal H4E value changes the drawn geometry, so the profile is redrawn after
            // storing it.
            if (!TryNumber(textBoxH4E, out layerHeight4e)) return;
            ScanDaten.H4E = 0.001 * layerHeight4e;
            show_profile();
        }

        private void button_Save_Data_Click(object sender, EventArgs e)
        {
            // Displays a SaveFileDialog so the user can save data file
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            // The first filter is the default, so the dialog suggests the .dat extension.
            SaveFileDialog1.Filter = "Data|*.dat|Text|*.txt";
            SaveFileDialog1.Title = "Save Setup Data";
            // The dialog result is not read. Cancelling leaves FileName empty, and the check below
            // then skips writing.
            SaveFileDialog1.ShowDialog();

            // Save file in the same working directory as OCD.exe
            string dir_work = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
            try
            {
                // Sets the process working directory to the executable's folder. The dialog's
                // FileName is a full path, so where the file is written does not depend on this.
                System.IO.Directory.SetCurrentDirectory(dir_work);
            }
            catch (DirectoryNotFoundException)
            {
                // The message is only informational. Execution continues and the file is still
                // written if a name was chosen.
                MessageBox.Show(string.Format("The specified directory does not exist. {0}", dir_work), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Full path of saving file
            if (SaveFileDialog1.FileName != "")
            {
                using StreamWriter sw = new StreamWriter(SaveFileDialog1.FileName);
                // Forces '.' as the decimal separator for the ToString calls below so the file
                // reads the same on any locale. The culture stays set on this thread after the
                // save returns.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                //aoi & phi
                sw.WriteLine("AOI:  " + ScanDaten.AOI.ToString("F3"));
                // AOI and PHI are written unscaled with three decimals. Trunc follows with no
                // decimals.
                sw.WriteLine("PHI:  " + ScanDaten.PHI.ToString("F3"));

                //Truncation
                sw.WriteLine("Trunc:  " + ScanDaten.Trunc.ToString("F0"));

                //lesser dimensions
                sw.WriteLine("Pitch:  " + (1000 * ScanDaten.Peri).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_P).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_P).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_P).ToString("F3"));
                // Each geometry line has the form label, nominal, min, max, delta, separated by
                // two spaces and scaled back by 1000. Example: Cd 0.1 is written as 100.000.
                sw.WriteLine("CD:  " + (1000 * ScanDaten.Cd).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_CD).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_CD).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_CD).ToString("F3"));
                // CD2 is written as stored, so when coupled it is the delta (0.000 after
                // coupling), not an absolute width.
                sw.WriteLine("CD2:  " + (1000 * ScanDaten.Cd2).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_CD2).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_CD2).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_CD2).ToString("F3"));
                // H1 to H4E follow the same five-field layout as CD.
                sw.WriteLine("H1:  " + (1000 * ScanDaten.H1).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_H1).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_H1).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_H1).ToString("F3"));
                sw.WriteLine("H2:  " + (1000 * ScanDaten.H2).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_H2).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_H2).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_H2).ToString("F3"));
                sw.WriteLine("H3:  " + (1000 * ScanDaten.H3).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_H3).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_H3).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_H3).ToString("F3"));
                sw.WriteLine("H3R:  " + (1000 * ScanDaten.H3R).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_H3R).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_H3R).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_H3R).ToString("F3"));
                sw.WriteLine("H4:  " + (1000 * ScanDaten.H4).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_H4).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_H4).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_H4).ToString("F3"));
                sw.WriteLine("H4E:  " + (1000 * ScanDaten.H4E).ToString("F3") + "  "
                        + (1000 * ScanDaten.Min_H4E).ToString("F3") + "  "
                        + (1000 * ScanDaten.Max_H4E).ToString("F3") + "  "
                        + (1000 * ScanDaten.Delta_H4E).ToString("F3"));
                // The angle lines are not scaled, matching how their handlers store them.
                sw.WriteLine("Ang:  " + ScanDaten.Ang.ToString("F3") + "  "
                    + ScanDaten.Min_Ang.ToString("F3") + "  "
                    + ScanDaten.Max_Ang.ToString("F3") + "  "
                    + ScanDaten.Delta_Ang.ToString("F3"));
                // After the angles come Round and TopRound in the scaled layout, then one line per
                // material. A material line holds 1 and the first file name when a file is used,
                // or 0 and the real and imaginary n,k with up to ten decimals and no trailing
                // zeros.
                sw.WriteLine("Ang2:  " + ScanDaten.Ang2.ToString("F3") + "  "
                    + ScanDaten.Min_Ang2.ToString("F3") + "  "
                    + ScanDaten.Max_Ang2.ToString("F3") + "  "
                    + ScanDaten.Delta_Ang2.ToString("F3"));

                //rounding
                sw.WriteLine("Round:  " + (1000 * ScanDaten.Round).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_Round).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_Round).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_Round).ToString("F3"));

                //top rounding
                sw.WriteLine("TopRound:  " + (1000 * ScanDaten.TopRound).ToString("F3") + "  "
                    + (1000 * ScanDaten.Min_TopRound).ToString("F3") + "  "
                    + (1000 * ScanDaten.Max_TopRound).ToString("F3") + "  "
                    + (1000 * ScanDaten.Delta_TopRound).ToString("F3"));

                //wafer material
                if (ScanDaten.MatSub)
                    sw.WriteLine("Mat Sub:  1  " + ScanDaten.FmatSub[0]);
                else
                    sw.WriteLine("Mat sub:  0  " + ScanDaten.Nks.Real.ToString("0.##########") + "  " + ScanDaten.Nks.Imaginary.ToString("0.##########"));
                //1.layer
                if (ScanDaten.Mat1)
                    sw.WriteLine("Mat 1:  1  " + ScanDaten.Fmat1[0]);
                else
                    sw.WriteLine("Mat 1:  0  " + ScanDaten.Nk1.Real.ToString("0.##########") + "  " + ScanDaten.Nk1.Imaginary.ToString("0.##########"));
                //2.layer
                if (ScanDaten.Mat2)
                    sw.WriteLine("Mat 2:  1  " + ScanDaten.Fmat2[0]);
                else
                    sw.WriteLine("Mat 2:  0  " + ScanDaten.Nk2.Real.ToString("0.##########") + "  " + ScanDaten.Nk2.Imaginary.ToString("0.##########"));
                //2.layer angle 2
                if (ScanDaten.Mat2a)
                    sw.WriteLine("Mat 2a:  1  " + ScanDaten.Fmat2a[0]);
                else
                    sw.WriteLine("Mat 2a:  0  " + ScanDaten.Nk2a.Real.ToString("0.##########") + "  " + ScanDaten.Nk2a.Imaginary.ToString("0.##########"));
                //bulk
                if (ScanDaten.Mat3)
                    sw.WriteLine("Mat 3:  1  " + ScanDaten.Fmat3[0]);
                else
                    sw.WriteLine("Mat 3:  0  " + ScanDaten.Nk3.Real.ToString("0.##########") + "  " + ScanDaten.Nk3.Imaginary.ToString("0.##########"));
                //bulk angle 2
                if (ScanDaten.Mat3a)
                    sw.WriteLine("Mat 3a:  1  " + ScanDaten.Fmat3a[0]);
                else
                    sw.WriteLine("Mat 3a:  0  " + ScanDaten.Nk3a.Real.ToString("0.##########") + "  " + ScanDaten.Nk3a.Imaginary.ToString("0.##########"));
                //4.layer
                if (ScanDaten.Mat4)
                    sw.WriteLine("Mat 4:  1  " + ScanDaten.Fmat4[0]);
                else
                    sw.WriteLine("Mat 4:  0  " + ScanDaten.Nk4.Real.ToString("0.##########") + "  " + ScanDaten.Nk4.Imaginary.ToString("0.##########"));
                // Closing here flushes the data to disk before the label is updated. The using
                // declaration disposes the writer again when the block ends.
                sw.Close();
            }
            // This also runs after a cancel, in which case the label becomes empty and the Notepad
            // button gets no file path.
            labelStack.Text = SaveFileDialog1.FileName;
        }
    }
}
