/*
 * Event handlers that connect the grating-profile controls to the shared ScanDaten settings. Each
 * numeric handler parses its box through TryNumber and returns on failure, so a half-typed entry
 * leaves the stored value as it was. Heights, period, CD and rounding are multiplied by 0.001 on
 * the way in and by 1000 when UpdateText writes fitted results back; angles, indices and the order
 * pass unscaled. Handlers that change the shape end with show_profile, while the incidence,
 * azimuth and order handlers persist input through GetFkt.Save_Input. Checkbox handlers switch
 * layers between typed n&k values and material files, or show the Min/Max/Delta boxes whose
 * contents TextBox_Range_leave collects.
 */
#region usings

using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

#endregion

namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {
      
        //==============================================================
        //             EVENTS
        //==============================================================
        
       
        #region EVENTS

        
        private void textBoxAOI_TextChanged(object sender, EventArgs e)
        {

            // The incidence angle is stored as typed, without the 0.001 scale used for lengths;
            // the input is saved, but the profile is not redrawn.
            if (!TryNumber(textBoxAOI, out angleOfIncidence)) return;
            ScanDaten.AOI = angleOfIncidence;
            GetFkt.Save_Input();
        }
        
        private void textBoxPHI_TextChanged(object sender, EventArgs e)
        {

            // The azimuth takes the same path as the incidence angle: it is stored unscaled and
            // then saved through GetFkt.Save_Input.
            if (!TryNumber(textBoxPHI, out azimuth)) return;
            ScanDaten.PHI = azimuth;
            GetFkt.Save_Input();
        }


        private void textBoxRounding_TextChanged(object sender, EventArgs e)
        {

            // Rounding uses the same 0.001 scale as the heights, so an entry of 20 stores 0.02.
            // UpdateText reverses this by multiplying Best_cr by 1000.
            if (!TryNumber(textBoxRounding, out Round)) return;
            ScanDaten.Round = 0.001 * Round;
            show_profile();
        }




        private void buttonSaveStack_Click(object sender, EventArgs e)
        {

            // The dialog is preset with the last saved name kept in labelStack, so saving again
            // offers the same file. Cancelling returns before anything is written.
            string FileName = labelStack.Text;
            openFileDialog_wr.FileName = FileName;
            if (openFileDialog_wr.ShowDialog() == DialogResult.OK)
            { FileName = openFileDialog_wr.FileName; }
            else { return; }


            // The process working directory is set to the folder of the running assembly, so
            // relative paths used by the following calls resolve there. If that folder is missing,
            // a message is shown and the save still goes ahead.
            string directoryName = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
            try { Directory.SetCurrentDirectory(directoryName); }
            catch (DirectoryNotFoundException)
            { System.Windows.Forms.MessageBox.Show(string.Format("The specified directory does not exist. {0}", directoryName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }


            // generate_unigit_ctr runs before the stack file is written. The label is updated only
            // after Save_Stack_File returns, so an exception there leaves the old name displayed.
            this.generate_unigit_ctr();
            GetFkt.Save_Stack_File(FileName);
            labelStack.Text = FileName;
        }

        private void textBox_ns_TextChanged(object sender, EventArgs e)
        {
            // Both halves of the substrate index are parsed on every edit, here and in the handler
            // for the k box, so Nks is always rebuilt from the current pair. If either box fails
            // to parse, Nks keeps its previous value. Example: n 3.88 and k 0.02 give
            // Complex(3.88, 0.02).
            if (!TryNumber(textBox_ns, out substrateIndex)) return;
            if (!TryNumber(textBox_ks, out substrateExtinction)) return;
            ScanDaten.Nks = new System.Numerics.Complex(substrateIndex, substrateExtinction);
        }

        private void textBoxH3R_TextChanged(object sender, EventArgs e)
        {
            // H3R is stored with the 0.001 scale, and the profile is redrawn before the H4E box is
            // adjusted.
            if (!TryNumber(textBoxH3R, out layerHeight3r)) return;
            ScanDaten.H3R = 0.001 * layerHeight3r;
            show_profile();
            // Any nonzero H3R forces H4E to zero: its box is reset to "0.0", disabled, and
            // ScanDaten.H4E is cleared. H4E can be edited only when H3R is exactly zero.
            if (layerHeight3r == 0)
            { textBoxH4E.Enabled = true; }
            else 
            {
                textBoxH4E.Text = "0.0";
                textBoxH4E.Enabled = false;
                ScanDaten.H4E = 0;
            }


        }

        private void checkBoxH3R_CheckedChanged(object sender, EventArgs e)
        {
            // The branch is chosen by whether the Min box is currently visible, not by the Checked
            // state. Each change therefore flips the three range boxes and ChkH3R together. The
            // H1, H2, H3, H4, CD and angle checkboxes follow the same pattern.
            if (textBoxH3RMin.Visible)
            {
                textBoxH3RMin.Visible = false;
                textBoxH3RMax.Visible = false;
                textBoxH3RDelta.Visible = false;
                ScanDaten.ChkH3R = false;
            }
            else
            {
                textBoxH3RMin.Visible = true;
                textBoxH3RMax.Visible = true;
                textBoxH3RDelta.Visible = true;
                ScanDaten.ChkH3R = true;

            }
            
        }

        private void textBox_ks_TextChanged(object sender, EventArgs e)
        {
            // Mirrors textBox_ns_TextChanged, so editing either half of the substrate index
            // updates Nks.
            if (!TryNumber(textBox_ns, out substrateIndex)) return;
            if (!TryNumber(textBox_ks, out substrateExtinction)) return;
            ScanDaten.Nks = new System.Numerics.Complex(substrateIndex, substrateExtinction);
        }




        private void buttonMaterialSub_Click(object sender, EventArgs e)
        {
            string FileName = "selectDatei for Substrate";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // On OK, the chosen path is copied to the label, to fmatsub and to the first slot
                // of ScanDaten.FmatSub. On cancel, all three keep their earlier values.
                FileName = openFileDialog1.FileName;
                labelFnameSub.Text = FileName;
                this.fmatsub = FileName;
                ScanDaten.FmatSub[0] = fmatsub;
            }
            else
            {
            }


        }



        private void textBox_n1_TextChanged(object sender, EventArgs e)
        {
            // n1 and k1 are parsed together, and a failure in either leaves Nk1 unchanged.
            if (!TryNumber(textBox_n1, out refractiveIndex1)) return;
            if (!TryNumber(textBox_k1, out extinction1)) return;
            ScanDaten.Nk1 = new System.Numerics.Complex(refractiveIndex1, extinction1);
        }


        private void checkBoxMatSel3_CheckedChanged(object sender, EventArgs e) { checkBoxMat3(); }

        //===

        public void checkBoxMat3()
        {
            // Checked means layer 3 takes its material from a file: the n and k boxes are hidden,
            // the file button is shown and Mat3 is set. Unchecked restores typed n&k input. Being
            // public, the method can also be called outside the checkbox event to bring the
            // controls in line with the checkbox.
            if (checkBoxMatSel3.Checked == true)
            {
                textBox_n3.Visible = false;
                textBox_k3.Visible = false;
                buttonMaterial3.Visible = true;
                ScanDaten.Mat3 = true;
                labelMatFname3.Text = "path+Filename  ";
            }
            else
            {
                textBox_n3.Visible = true;
                textBox_k3.Visible = true;
                buttonMaterial3.Visible = false;
                ScanDaten.Mat3 = false;
                labelMatFname3.Text = "Material (n&k):";
            }
        }


        private void textBoxH1Delta_TextChanged(object sender, EventArgs e)
        {
            // This handler stores Delta_H1 as soon as the text changes, and TextBox_Range_leave
            // stores it again on leaving a range box. Both apply the 0.001 scale, so either path
            // gives the same value.
            if (!TryNumber(textBoxH1Delta, out delta_h1)) return;
            ScanDaten.Delta_H1 = 0.001 * delta_h1;

        }



        //============================================
        
        private void checkBoxMatSel3a_CheckedChanged(object sender, EventArgs e) { checkBoxMat3a(); }
        public void checkBoxMat3a()
        {
            // This is the same switch as checkBoxMat3, for layer 3a. Only this variant also makes
            // labelMatFname3a visible in the file branch; the n&k branch does not hide it again.
            if (checkBoxMatSel3a.Checked == true)
            {
                textBox_n3a.Visible = false;
                textBox_k3a.Visible = false;
                labelMatFname3a.Visible = true;
                buttonMaterial3a.Visible = true;
                ScanDaten.Mat3a = true;
                labelMatFname3a.Text = "path+Filename  ";
            }
            else
            {
                textBox_n3a.Visible = true;
                textBox_k3a.Visible = true;
                buttonMaterial3a.Visible = false;
                ScanDaten.Mat3a = false;
                labelMatFname3a.Text = "Material (n&k):";
            }
        }


        //=================================================

        private void checkBoxMatSel4_CheckedChanged(object sender, EventArgs e) { checkBoxMat4(); }
        public void checkBoxMat4()
        {
            // Layer 4 version of the material switch, which drives ScanDaten.Mat4.
            if (checkBoxMatSel4.Checked == true)
            {
                textBox_n4.Visible = false;
                textBox_k4.Visible = false;
                buttonMaterial4.Visible = true;
                ScanDaten.Mat4 = true;
                labelMatFname4.Text = "path+Filename  ";
                
            }
            else
            {
                textBox_n4.Visible = true;
                textBox_k4.Visible = true;
                buttonMaterial4.Visible = false;
                ScanDaten.Mat4 = false;
                labelMatFname4.Text = "Material (n&k):";
            }
        }


        //====================

        private void buttonMaterial2a_Click(object sender, EventArgs e)
        {
            string FileName = "selectDatei";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // On OK, the path goes to the label, fmat2a and Fmat2a[0]. Cancelling keeps the
                // earlier file.
                FileName = openFileDialog1.FileName;
                labelMatFname2a.Text = FileName;
                this.fmat2a = FileName;
                ScanDaten.Fmat2a[0] = fmat2a;
            }
            else
            {
            }

        }

        private void buttonMaterial3a_Click(object sender, EventArgs e)
        {
            string FileName = "selectDatei";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Layer 3a counterpart: the path ends up in Fmat3a[0]. Cancelling keeps the
                // earlier file.
                FileName = openFileDialog1.FileName;
                labelMatFname3a.Text = FileName;
                this.fmat3a = FileName;
                ScanDaten.Fmat3a[0] = fmat3a;
            }
            else
            {
            }
        }
        //===================================================

        private void checkBoxH1_CheckedChanged(object sender, EventArgs e)
        {
            // ChkH1, set here, decides whether UpdateText later writes Best_h1 into textBoxH1.
            if (textBoxH1Min.Visible)
            {
                textBoxH1Min.Visible = false;
                textBoxH1Max.Visible = false;
                textBoxH1Delta.Visible = false;
                ScanDaten.ChkH1 = false;
            }
            else
            {
                textBoxH1Min.Visible = true;
                textBoxH1Max.Visible = true;
                textBoxH1Delta.Visible = true;
                ScanDaten.ChkH1 = true;
            }

           

        }

        private void checkBoxH2_CheckedChanged(object sender, EventArgs e)
        {
            // ChkH2 can also be cleared by textBoxH2_TextChanged when the H2 height becomes zero.
            if (textBoxH2Min.Visible)
            {
                textBoxH2Min.Visible = false;
                textBoxH2Max.Visible = false;
                textBoxH2Delta.Visible = false;
                ScanDaten.ChkH2 = false;
            }
            else
            {
                textBoxH2Min.Visible = true;
                textBoxH2Max.Visible = true;
                textBoxH2Delta.Visible = true;
                ScanDaten.ChkH2 = true;
            }
        }


        private void checkBoxH3_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxH3Min.Visible)
            {
                textBoxH3Min.Visible = false;
                textBoxH3Max.Visible = false;
                textBoxH3Delta.Visible = false;
                ScanDaten.ChkH3 = false;
            }
            else
            {
                textBoxH3Min.Visible = true;
                textBoxH3Max.Visible = true;
                textBoxH3Delta.Visible = true;
                ScanDaten.ChkH3 = true;
            }
        }
        private void checkBoxH4_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxH4Min.Visible)
            {
                textBoxH4Min.Visible = false;
                textBoxH4Max.Visible = false;
                textBoxH4Delta.Visible = false;
                ScanDaten.ChkH4 = false;
            }
            else
            {
                textBoxH4Min.Visible = true;
                textBoxH4Max.Visible = true;
                textBoxH4Delta.Visible = true;
                ScanDaten.ChkH4 = true;
            }
        }


        /// <summary>
        /// The CD checkbox drives ChkWidth, which UpdateText uses to decide whether textBoxCD
        /// receives Best_b.
        /// </summary>
        private void checkBoxCD_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxCDMin.Visible)
            {
                textBoxCDMin.Visible = false;
                textBoxCDMax.Visible = false;
                textBoxCDDelta.Visible = false;
                ScanDaten.ChkWidth = false;
            }
            else
            {
                textBoxCDMin.Visible = true;
                textBoxCDMax.Visible = true;
                textBoxCDDelta.Visible = true;
                ScanDaten.ChkWidth = true;
            }
        }

        private void checkBoxAng_CheckedChanged(object sender, EventArgs e)
        {
            // ChkAng decides whether UpdateText writes Best_ang back into textBoxAng.
            if (textBoxAngMin.Visible)
            {
                textBoxAngMin.Visible = false;
                textBoxAngMax.Visible = false;
                textBoxAngDelta.Visible = false;
                ScanDaten.ChkAng = false;
            }
            else
            {
                textBoxAngMin.Visible = true;
                textBoxAngMax.Visible = true;
                textBoxAngDelta.Visible = true;
                ScanDaten.ChkAng = true;
            }
        }

        private void textBoxH1_TextChanged(object sender, EventArgs e)
        {
            // Height 1 is scaled by 0.001 and the profile redrawn. For example, 120 becomes 0.12,
            // and UpdateText later shows 0.12 as "120.00".
            if (!TryNumber(textBoxH1, out layerHeight1)) return;
            ScanDaten.H1 = 0.001 * layerHeight1;
            show_profile();

        }


        private void textBoxH2_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxH2, out layerHeight2)) return;
            ScanDaten.H2 = 0.001 * layerHeight2;

            // A zero H2 height removes the dependent settings. The H2, CD2 and top-rounding scans
            // are switched off, both in ScanDaten and on their checkboxes, and CD2 and top
            // rounding are reset to zero.
            if (layerHeight2 == 0)
            {
                ScanDaten.ChkH2 = false;
                ScanDaten.ChkCD2 = false;
                ScanDaten.ChkTopRound = false;
                // Setting Checked raises CheckedChanged only if the value actually changes.
                // Unchecking a checked checkBoxH2 runs checkBoxH2_CheckedChanged, which toggles
                // the H2 range boxes by their visibility and writes ChkH2 itself.
                this.checkBoxH2.Checked = false;
                this.checkBoxCD2.Checked = false;
                this.checkBoxTopRound.Checked = false;
                ScanDaten.TopRound = 0;
                ScanDaten.Cd2 = 0;
                this.textBoxCD2.Text = "0.0";
                this.textBoxTopRound.Text = "0.0";
            }
            // The redraw comes after the reset, so the drawing uses the zeroed CD2 and top
            // rounding.
            show_profile();
        }


        private void textBoxH3_TextChanged(object sender, EventArgs e)
        {
            // Height 3 is stored with the 0.001 scale and then redrawn.
            if (!TryNumber(textBoxH3, out layerHeight3)) return;
            ScanDaten.H3 = 0.001 * layerHeight3;
            show_profile();
        }


        private void textBoxH4_TextChanged(object sender, EventArgs e)
        {
            // Height 4 is stored with the 0.001 scale and then redrawn.
            if (!TryNumber(textBoxH4, out layerHeight4)) return;
            ScanDaten.H4 = 0.001 * layerHeight4;
            show_profile();
        }


        private void textBoxPeriode_TextChanged(object sender, EventArgs e)
        {
            // The period is scaled by 0.001. The CD warning below fires only on a CD edit, so
            // lowering the period below an existing CD raises no warning.
            if (!TryNumber(textBoxPeriode, out period)) return;
            ScanDaten.Peri = 0.001 * period;
            show_profile();
        }


        private void textBoxCD_TextChanged(object sender, EventArgs e)
        {
            // CD is stored and drawn first and only then compared, so an oversized CD is kept and
            // merely warned about.
            if (!TryNumber(textBoxCD, out CriticalDimension)) return;
            ScanDaten.Cd = 0.001 * CriticalDimension;
            show_profile();
            // Both values carry the same scale. Example: period 500 stores 0.5 and CD 600 stores
            // 0.6; since 0.6 > 0.5, the warning appears. Equal values pass without a warning.
            if (ScanDaten.Cd > ScanDaten.Peri) System.Windows.Forms.MessageBox.Show("CD > grating periode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void textBoxAng_TextChanged(object sender, EventArgs e)
        {
            if (!TryNumber(textBoxAng, out SlantAngle)) return;
            ScanDaten.Ang = SlantAngle;
            // In symmetric-trapezoid mode the right angle mirrors the left as Ang2 = 180 - Ang, so
            // 85 gives 95. In the other modes Ang2 is not touched here.
            if (rB_symTrap.Checked) ScanDaten.Ang2 = 180-SlantAngle;
            show_profile();
        }

        //==================================

        private void checkBoxMatSel2a_CheckedChanged(object sender, EventArgs e) { checkBoxMat2a(); }
        //===
        private void checkBoxMatSel2_CheckedChanged(object sender, EventArgs e) { checkBoxMat2(); }

        //===
        public void checkBoxMat2a()
        {
            // Layer 2a version of the material switch, which drives ScanDaten.Mat2a.
            if (checkBoxMatSel2a.Checked == true)
            {
                textBox_n2a.Visible = false;
                textBox_k2a.Visible = false;
                buttonMaterial2a.Visible = true;
                ScanDaten.Mat2a = true;
                labelMatFname2a.Text = "path+Filename  ";
            }
            else
            {
                textBox_n2a.Visible = true;
                textBox_k2a.Visible = true;
                buttonMaterial2a.Visible = false;
                ScanDaten.Mat2a = false;
                labelMatFname2a.Text = "Material (n&k):";
            }
        }
        public void checkBoxMat2()
        {
            // Layer 2 version of the material switch, which drives ScanDaten.Mat2.
            if (checkBoxMatSel2.Checked == true)
            {
                textBox_n2.Visible = false;
                textBox_k2.Visible = false;
                buttonMaterial2.Visible = true;
                ScanDaten.Mat2 = true;
                labelMatFname2.Text = "path+Filename  ";
            }
            else
            {
                textBox_n2.Visible = true;
                textBox_k2.Visible = true;
                buttonMaterial2.Visible = false;
                ScanDaten.Mat2 = false;
                labelMatFname2.Text = "Material (n&k):";
            }
        }
        //============================================
        private void checkBoxMatSel1_CheckedChanged(object sender, EventArgs e) { checkBoxMat1(); }
        public void checkBoxMat1()
        {
            // Layer 1 version of the material switch, which drives ScanDaten.Mat1.
            if (checkBoxMatSel1.Checked == true)
            {
                textBox_n1.Visible = false;
                textBox_k1.Visible = false;
                buttonMaterial1.Visible = true;
                ScanDaten.Mat1 = true;
                labelMatFname1.Text = "path+Filename  ";
            }
            else
            {
                textBox_n1.Visible = true;
                textBox_k1.Visible = true;
                buttonMaterial1.Visible = false;
                ScanDaten.Mat1 = false;
                labelMatFname1.Text = "Material (n&k):";
            }
        }
        //===================================================




        private void buttonMaterial4_Click(object sender, EventArgs e)
        {
            string FileName = "selectDatei";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The layer 4 file is stored in Fmat4[0] on OK. Cancelling keeps the previous
                // file.
                FileName = openFileDialog1.FileName;
                labelMatFname4.Text = FileName;
                this.fmat4 = FileName;
                ScanDaten.Fmat4[0] = fmat4;
            }
            else
            {
            }

        }

        private void buttonMaterial3_Click(object sender, EventArgs e)
        {
            string FileName = "selectDatei";            
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The layer 3 file is stored in Fmat3[0] on OK. Cancelling keeps the previous
                // file.
                FileName = openFileDialog1.FileName;
                labelMatFname3.Text = FileName;
                this.fmat3 = FileName;
                ScanDaten.Fmat3[0] = fmat3;
            }
            else
            {
            }

             
        }

        private void buttonMaterial2_Click(object sender, EventArgs e)
        {
            string FileName = "selectDatei";   
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The layer 2 file is stored in Fmat2[0] on OK. Cancelling keeps the previous
                // file.
                FileName = openFileDialog1.FileName;
                labelMatFname2.Text = FileName;
                this.fmat2 = FileName;
                ScanDaten.Fmat2[0] = fmat2;
            }
            else
            {
            }

        }
        public void UpdateText()
        {
            // Fitted results are written back only for parameters whose scan flag is set. The
            // 0.001 input scale is undone and the value is formatted with two decimals in the
            // invariant culture, so Best_h1 = 0.1234 shows as "123.40". A changed text raises that
            // box's TextChanged handler, which re-parses it and can store it in ScanDaten again
            // and redraw.
            if (ScanDaten.ChkH1) this.textBoxH1.Text = (1000 * ScanDaten.Best_h1).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkH2) this.textBoxH2.Text = (1000 * ScanDaten.Best_h2).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkTopRound) this.textBoxTopRound.Text = (1000 * ScanDaten.Best_tcr).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkH3) this.textBoxH3.Text = (1000 * ScanDaten.Best_h3).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkRound) this.textBoxRounding.Text = (1000 * ScanDaten.Best_cr).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkH3R) this.textBoxH3R.Text = (1000 * ScanDaten.Best_h3r).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkH4) this.textBoxH4.Text = (1000 * ScanDaten.Best_h4).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkH4E) this.textBoxH4E.Text = (1000 * ScanDaten.Best_h4e).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkWidth) this.textBoxCD.Text = (1000 * ScanDaten.Best_b).ToString("F2", CultureInfo.InvariantCulture);
            // The else pairs with the inner if, so nothing is written when ChkCD2 is false. When
            // ChkCD2 is set, CoupleCD chooses between an offset from the CD and the absolute
            // Best_b2.
            if (ScanDaten.ChkCD2) 
                if (ScanDaten.CoupleCD)
            {
                // With coupling, the box shows Best_b2 minus the current Cd, both multiplied by
                // 1000: Best_b2 0.15 and Cd 0.10 give "50.00". textBoxCD is written earlier in
                // this method, so its handler may already have replaced ScanDaten.Cd.
                double CD_1 = 1000 * ScanDaten.Cd;
                this.textBoxCD2.Text = (1000 * ScanDaten.Best_b2-CD_1).ToString("F2", CultureInfo.InvariantCulture);
            }
                else this.textBoxCD2.Text = (1000 * ScanDaten.Best_b2).ToString("F2", CultureInfo.InvariantCulture);
            // Angles are written back without scaling, matching how textBoxAng stores them.
            if (ScanDaten.ChkAng) this.textBoxAng.Text = (ScanDaten.Best_ang).ToString("F2", CultureInfo.InvariantCulture);
            if (ScanDaten.ChkAng2) this.textBoxAng2.Text = (ScanDaten.Best_ang2).ToString("F2", CultureInfo.InvariantCulture);
            
            if (ScanDaten.ChkPer) this.textBoxPeriode.Text = (1000 * ScanDaten.Best_p).ToString("F2", CultureInfo.InvariantCulture);
            
        }



        public void UpdateTextBoxes()
        {
             // Only the azimuth is refreshed here, unscaled, as textBoxPHI_TextChanged stores it.
             this.textBoxPHI.Text = ScanDaten.PHI.ToString("F2", CultureInfo.InvariantCulture);
        }


        //==================================================================
        //==================================================================

        private void textBox_parameters_Leave(object sender, EventArgs e)
        {
        }

        private void TextBox_Range_leave(object sender, EventArgs e)
        {
            double v;
            // All scan ranges are gathered whenever a range box loses focus. Each field changes
            // only if its own box parses, so one bad entry leaves just that field at its old
            // value. Lengths are scaled, so an H1 Min of 50 becomes 0.05.
            if (TryNumber(textBoxH1Min, out v)) ScanDaten.Min_H1 = 0.001 * v;
            if (TryNumber(textBoxH1Max, out v)) ScanDaten.Max_H1 = 0.001 * v;
            if (TryNumber(textBoxH1Delta, out v)) ScanDaten.Delta_H1 = 0.001 * v;

            if (TryNumber(textBoxH2Min, out v)) ScanDaten.Min_H2 = 0.001 * v;
            if (TryNumber(textBoxH2Max, out v)) ScanDaten.Max_H2 = 0.001 * v;
            if (TryNumber(textBoxH2Delta, out v)) ScanDaten.Delta_H2 = 0.001 * v;

            if (TryNumber(textBoxH3Min, out v)) ScanDaten.Min_H3 = 0.001 * v;
            if (TryNumber(textBoxH3Max, out v)) ScanDaten.Max_H3 = 0.001 * v;
            if (TryNumber(textBoxH3Delta, out v)) ScanDaten.Delta_H3 = 0.001 * v;

            if (TryNumber(textBoxH4Min, out v)) ScanDaten.Min_H4 = 0.001 * v;
            if (TryNumber(textBoxH4Max, out v)) ScanDaten.Max_H4 = 0.001 * v;
            if (TryNumber(textBoxH4Delta, out v)) ScanDaten.Delta_H4 = 0.001 * v;



            if (TryNumber(textBoxCDMin, out v)) ScanDaten.Min_CD = 0.001 * v;
            if (TryNumber(textBoxCDMax, out v)) ScanDaten.Max_CD = 0.001 * v;
            if (TryNumber(textBoxCDDelta, out v)) ScanDaten.Delta_CD = 0.001 * v;

            if (TryNumber(textBoxCD2Min, out v)) ScanDaten.Min_CD2 = 0.001 * v;
            if (TryNumber(textBoxCD2Max, out v)) ScanDaten.Max_CD2 = 0.001 * v;
            if (TryNumber(textBoxCD2Delta, out v)) ScanDaten.Delta_CD2 = 0.001 * v;

            // Angle limits and step are stored as typed, consistent with the single slope angle.
            if (TryNumber(textBoxAngMin, out v)) ScanDaten.Min_Ang = v;
            if (TryNumber(textBoxAngMax, out v)) ScanDaten.Max_Ang = v;
            if (TryNumber(textBoxAngDelta, out v)) ScanDaten.Delta_Ang = v;

            if (TryNumber(textBoxPMin, out v)) ScanDaten.Min_P = 0.001 * v;
            if (TryNumber(textBoxPMax, out v)) ScanDaten.Max_P = 0.001 * v;
            if (TryNumber(textBoxPDelta, out v)) ScanDaten.Delta_P = 0.001 * v;
        }



        private void rB_Slope_CheckedChanged(object sender, EventArgs e)
        {
            // Parallel mode hides and unchecks the second angle, hides its range boxes and the
            // coupling checkbox, and sets SlantPar. SymTrap is not changed in this branch.
            if (radioParallel.Checked)
            {
                this.labelAngle2.Visible = false;
                this.textBoxAng2.Visible = false;
                this.checkBoxAng2.Visible = false;
                this.checkBoxAng2.Checked = false;
                this.textBoxAng2Min.Visible = false;
                this.textBoxAng2Max.Visible = false;
                this.textBoxAng2Delta.Visible = false;
                ScanDaten.SlantPar = true;
                this.checkBoxCouplingAng.Visible = false;
                this.labelAngle.Text = "Slope Angle:";

            }
            else if (rB_nonpar.Checked)
            {
                // Non-parallel mode shows the second angle and the coupling checkbox and clears
                // both SlantPar and SymTrap. Ang2 is taken from its box when that box parses;
                // otherwise it keeps its old value.
                this.labelAngle2.Visible = true;
                this.textBoxAng2.Visible = true;
                this.checkBoxAng2.Visible = true;
                ScanDaten.SlantPar = false;
                ScanDaten.SymTrap = false;
                if (TryNumber(textBoxAng2, out Angle2)) ScanDaten.Ang2 = Angle2;
                this.checkBoxCouplingAng.Visible = true;
                this.labelAngle.Text = "Slope Angle Left:";

            }
            else
            {
                // The remaining case is the symmetric trapezoid. As in parallel mode, the second
                // angle is hidden, but SymTrap is set and Ang2 is derived as 180 - Ang, matching
                // textBoxAng_TextChanged; Ang 80 gives Ang2 100.
                this.labelAngle2.Visible = false;
                this.textBoxAng2.Visible = false;
                this.checkBoxAng2.Visible = false;
                this.checkBoxAng2.Checked = false;
                this.textBoxAng2Min.Visible = false;
                this.textBoxAng2Max.Visible = false;
                this.textBoxAng2Delta.Visible = false;
                ScanDaten.SlantPar = false;
                ScanDaten.SymTrap = true;
                this.checkBoxCouplingAng.Visible = false;
                this.labelAngle.Text = "Slope Angle";
                ScanDaten.Ang2 = 180-ScanDaten.Ang;
            }
            // Redrawing after every mode change lets the drawing pick up the new flags and Ang2.
            show_profile();
        }

 
        
      
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The profile is redrawn with the current values before IsStart is raised. This
            // handler starts no computation itself and only leaves the flag in ScanDaten.
            show_profile();
            ScanDaten.IsStart = true;
        }


        private void buttonMaterial1_Click(object sender, EventArgs e)
        {
            string FileName = "selectDatei";   
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileName = openFileDialog1.FileName;
                labelMatFname1.Text = FileName;
                this.fmat1 = FileName;   
                ScanDaten.Fmat1[0] = fmat1;
            }
            else
            {
            }

        }









        


        private void textBoxOrder_TextChanged(object sender, EventArgs e)
        {
            // Empty text and a lone minus sign return early, so typing a negative order does not
            // reach the parser. Text that int.TryParse rejects in the invariant culture also
            // leaves Trunc unchanged; "-3" stores -3 and is then saved.
            if (textBoxOrder.Text == "" || textBoxOrder.Text == "-") return;
            if (!int.TryParse(textBoxOrder.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out order)) return;
            ScanDaten.Trunc = order;
            GetFkt.Save_Input();
        }


        #endregion
    }
}
