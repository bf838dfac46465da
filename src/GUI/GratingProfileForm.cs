using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.Optimization;
using MathNet.Numerics.Optimization.ObjectiveFunctions;
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Globalization;
using System.Numerics;

namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {
        private void textBoxPDelta_TextChanged(object sender, EventArgs e)
        {
            delta_p = Double.Parse(textBoxPDelta.Text, CultureInfo.InvariantCulture);
            ScanDaten.Delta_P = 0.001 * delta_p;
        }

        private void textBoxCD2Delta_TextChanged(object sender, EventArgs e)
        {
            delta_CD2 = Double.Parse(textBoxCD2Delta.Text, CultureInfo.InvariantCulture);
            ScanDaten.Delta_CD2 = 0.001 * delta_CD2;
        }

        private void checkBoxRounding_R_CheckedChanged(object sender, EventArgs e)
        {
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

        private void textBoxRounding_R_TextChanged(object sender, EventArgs e)
        {
            Angle2 = Double.Parse(textBoxAng2.Text, CultureInfo.InvariantCulture);
            ScanDaten.Ang2 = Angle2;
            
            show_profile();
        } 
        private void textBoxCD2Min_TextChanged(object sender, EventArgs e)
        {
            min_CD2 = Double.Parse(textBoxCD2Min.Text, CultureInfo.InvariantCulture);
            ScanDaten.Min_CD2 = 0.001 * min_CD2;
        }

        private void textBoxCD2Max_TextChanged(object sender, EventArgs e)
        {
            max_CD2 = Double.Parse(textBoxCD2Max.Text, CultureInfo.InvariantCulture);
            ScanDaten.Max_CD2 = 0.001 * max_CD2;
        }

        private void textBoxTopRound_TextChanged(object sender, EventArgs e)
        {
            TopRound = Double.Parse(textBoxTopRound.Text, CultureInfo.InvariantCulture);
            ScanDaten.TopRound = 0.001 * TopRound;

            show_profile();
        }

        private void textBoxPeriode_MouseLeave(object sender, EventArgs e)
        {
            if (ScanDaten.Cd > ScanDaten.Peri) MessageBox.Show("CD > grating periode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void textBoxCD_MouseLeave(object sender, EventArgs e)
        {
            if (ScanDaten.Cd > ScanDaten.Peri) MessageBox.Show("CD > grating periode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void checkBoxCD2_CheckedChanged(object sender, EventArgs e)
        {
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
