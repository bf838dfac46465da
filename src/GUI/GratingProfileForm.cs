/*
 * Turns edits in the grating form's text boxes into numbers and copies them into ScanDaten, most
 * of them scaled by 0.001, with some also redrawing the profile through show_profile. The checkbox
 * handlers show or hide a scan range's three boxes and set the matching ScanDaten flag. Leaving
 * the period or CD box warns when CD exceeds the period. Input that does not parse yet leaves
 * ScanDaten untouched.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {
        // the number in a box; false while what the user types is not one yet (empty, a lone minus sign ...)
        internal static bool TryNumber(TextBox box, out double value)
        {
            // Invariant culture makes the dot the decimal separator and accepts commas as
            // thousands separators and exponents, so "1,000.5" reads as 1000.5 on any machine
            // locale.
            return double.TryParse(box.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);
        }

        private void textBoxPDelta_TextChanged(object sender, EventArgs e)
        {
            // On a failed parse the out parameter still sets delta_p to 0, but ScanDaten keeps its
            // last value; typing 5 stores 0.005.
            if (!TryNumber(textBoxPDelta, out delta_p)) return;
            ScanDaten.Delta_P = 0.001 * delta_p;
        }

        private void textBoxCD2Delta_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxCD2Delta, out delta_CD2)) return;
            ScanDaten.Delta_CD2 = 0.001 * delta_CD2;
        }

        private void checkBoxAng2_CheckedChanged(object sender, EventArgs e)
        {
            // The toggle follows the boxes' current visibility rather than the checkbox's Checked
            // state, so both stay in step only if they start in step.
            if (textBoxAng2Min.Visible)
            {
                textBoxAng2Min.Visible = false;
                textBoxAng2Max.Visible = false;
                textBoxAng2Delta.Visible = false;
                ScanDaten.ChkAng2 = false;
            }
            else
            {
                textBoxAng2Min.Visible = true;
                textBoxAng2Max.Visible = true;
                textBoxAng2Delta.Visible = true;
                ScanDaten.ChkAng2 = true;
            }
        }

        private void textBoxAng2_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAng2, out Angle2)) return;
            // The angle is passed on as typed, without the 0.001 factor used elsewhere here.
            ScanDaten.Ang2 = Angle2;
            
            show_profile();
        } 
        private void textBoxCD2Min_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxCD2Min, out min_CD2)) return;
            ScanDaten.Min_CD2 = 0.001 * min_CD2;
        }

        private void textBoxCD2Max_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxCD2Max, out max_CD2)) return;
            ScanDaten.Max_CD2 = 0.001 * max_CD2;
        }

        private void textBoxTopRound_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxTopRound, out TopRound)) return;
            ScanDaten.TopRound = 0.001 * TopRound;

            // The redraw comes after ScanDaten is updated, so the profile uses the new rounding.
            show_profile();
        }

        private void textBoxPeriode_MouseLeave(object sender, EventArgs e)
        {
            // This compares the last values that parsed into ScanDaten, not necessarily what the
            // boxes show now.
            if (ScanDaten.Cd > ScanDaten.Peri) MessageBox.Show("CD > grating periode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void textBoxCD_MouseLeave(object sender, EventArgs e)
        {
            if (ScanDaten.Cd > ScanDaten.Peri) MessageBox.Show("CD > grating periode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void checkBoxCD2_CheckedChanged(object sender, EventArgs e)
        {
            // Same visibility-driven toggle as for the second angle.
            if (textBoxCD2Min.Visible)
            {
                textBoxCD2Min.Visible = false;
                textBoxCD2Max.Visible = false;
                textBoxCD2Delta.Visible = false;
                ScanDaten.ChkCD2 = false;
            }
            else
            {
                textBoxCD2Min.Visible = true;
                textBoxCD2Max.Visible = true;
                textBoxCD2Delta.Visible = true;
                ScanDaten.ChkCD2 = true;
            }
        }
    }
}
