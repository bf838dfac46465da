/*
 * Reads a stack file the user picks and copies its values into the shared ScanDaten settings and
 * into the form's text boxes, labels and check boxes. The file has a fixed layout: grating pitch,
 * layer count, substrate material, then layer 4, layer 3 with its two parts, and layer 2 when the
 * count is 4, each value on a known line. Each numeric field is taken from the start of its line,
 * stripped to digits and dots, and parsed. Any conversion failure or unexpected layer ID or part
 * count shows a message box and stops the load, and whatever was already written stays in place.
 * Each material line is either a comma-separated n,k pair or a quoted filename, chosen by the mode
 * line before it, and the matching checkBoxMat routine is called after the line is read.
 * show_profile runs only if every step succeeds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Numerics;
using System.Globalization;

namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {

        #region UploadStackFile

        /// <summary>
        /// Handles the load button. Every value sits at a fixed line number, so the reads below
        /// must stay in file order, and adding or removing a ReadLine shifts every later field. The
        /// handler returns early on a cancelled dialog, a short file, a bad number, or a layer ID
        /// or part count that does not match.
        /// </summary>
        private void buttonLoad_Stack_Click(object sender, EventArgs e)
        {

            // This placeholder never reaches the label, because a cancelled dialog returns before
            // labelStack is set.
            string Dateiname = "select Stack File";

            System.Windows.Forms.DialogResult result = openFileDialog1.ShowDialog();
            // Only OK continues. Cancel or closing the dialog returns before any setting or
            // control is changed.
            if (result == DialogResult.OK)
            {
                Dateiname = openFileDialog1.FileName;
            }
            else
                return;
            // The label shows the chosen path even if parsing fails later on.
            labelStack.Text = Dateiname;
            using System.IO.StreamReader reader = new System.IO.StreamReader(Dateiname);
            // The line count is taken first so the fixed sequence of ReadLine calls cannot run
            // past the end. At end of file ReadLine returns null, and the Trim calls would then
            // throw. 26 lines cover the pitch, the layer count, the substrate and layers 4 and 3.
            // The four-layer case checks again for 35.
            int lineCount = File.ReadAllLines(Dateiname).Length;
            if (lineCount < 26)
            {
                MessageBox.Show("Stack file too short: 26 lines needed", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // nmode is reused for every mode line, n for every layer ID check and npart for every
            // part count.
            Int32 nmode, npart, nol, n;
            double cd11 = 0, cd12 = 0, cd21, cd22, ang = 45.0;

            // The first line is consumed without being parsed.
            string line = reader.ReadLine().Trim();

            //Line 2
            line = reader.ReadLine().Trim();

            // Fields are tab-separated and only the first one is used. A line with no tab becomes
            // a single field holding the whole line.
            string[] linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            string datavalue = linedata[0].Trim();

            // Every character except digits and '.' is removed, so "0.5 pitch" becomes "0.5". A
            // sign, an exponent letter or a comma is dropped as well. A line with no digits
            // becomes empty, and the conversion below then fails with a FormatException.
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                ScanDaten.Peri = Convert.ToDouble(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert pitch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("pitch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            ScanDaten.Peri = Double.Parse(datavalue, CultureInfo.InvariantCulture);

            //Line 3
            line = reader.ReadLine().Trim();
            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            // Convert.ToInt32 works on the stripped text, so "3 layers" becomes "3". A decimal
            // point survives the stripping, so "3.0" fails with a FormatException.
            try
            {
                nol = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert nol to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("nol is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // NoL is stored before the range check, so a rejected count such as 5 is still left in
            // ScanDaten when the method returns. The single | evaluates both comparisons and gives
            // the same result as ||. Example: nol = 3 passes, while 1 or 5 stops the load.
            ScanDaten.NoL = nol;
            if (nol > 4 | nol < 2)
            {
                MessageBox.Show("Number of layers must be between 2 and 4", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Line 4
            line = reader.ReadLine().Trim();
            //Comment

            //Line 5
            line = reader.ReadLine().Trim();
            //Comment

            //Line 6
            line = reader.ReadLine().Trim();

            //Line 7
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                nmode = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert nmode to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("nmode is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (nmode == 0)
            {
                //Line 8
                line = reader.ReadLine().Trim();

                // The line is split on commas: field 0 is the index and field 1 the extinction.
                // The line must contain a comma, because linedata[1] is read without a length
                // check.
                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\,");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    // Unlike the pitch, n and k are parsed only once, directly with the invariant
                    // culture.
                    substrateIndex = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert ns to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("ns is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // F5 shows five decimals, so 3.88 is displayed as "3.88000".
                textBox_ns.Text = substrateIndex.ToString("F5");
                datavalue = linedata[1].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    substrateExtinction = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert ks to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("ks is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                textBox_ks.Text = substrateExtinction.ToString("F5");
                // n and k are stored as one complex number with n as the real part and k as the
                // imaginary part, so n = 1.5 and k = 0.01 give (1.5, 0.01).
                ScanDaten.Nks = new Complex(substrateIndex, substrateExtinction);

                // An unchecked box marks that the literal n,k values are in use. The filename
                // branch checks the box instead.
                checkBoxMatSub.Checked = false;

            }
            else
            { //Line 8
                line = reader.ReadLine().Trim();
                //Substrate material filename

                int ia = line.IndexOf("'");
                int enda = line.LastIndexOf("'");
                // The filename is the text between the first and last single quote, so "'mat.nk'
                // sub" yields mat.nk. With no quote (both indexes -1) or only one quote (both
                // indexes equal), enda is not greater than ia and the whole trimmed line is used.
                datavalue = enda > ia ? line.Substring(ia + 1, enda - ia - 1) : line;
                labelFnameSub.Text = datavalue;
                // Only element 0 of FmatSub is written, so the array must already exist with at
                // least one slot.
                ScanDaten.FmatSub[0] = datavalue;
                checkBoxMatSub.Checked = true;
            }

            // This is called after the check box shows the chosen mode, in both branches. The same
            // pairing of check box state and checkBoxMat call repeats for each material below.
            checkBoxMSub();

            //Line 9
            line = reader.ReadLine().Trim();
            //Comment

            // Layer 4

            //Line 10
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                n = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert layer ID4 to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Layer ID4 is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Layer ID checks are exact: ID4 and ID3R must be 1, and ID3 and ID2 must be 4. Any
            // other value stops the load, with earlier values already stored.
            if (n != 1)
            {
                MessageBox.Show("Layer ID4 must be 1", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Line 11
            line = reader.ReadLine().Trim();
            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                nmode = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert nmode to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("nmode is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (nmode == 0)
            {
                //Line 12
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\,");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    // RefractiveIndex4 and Extinction4 are form fields. They keep the parsed
                    // numbers beside the text boxes and the complex value in ScanDaten.
                    RefractiveIndex4 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert n4 to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("n4 is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                textBox_n4.Text = RefractiveIndex4.ToString("F5");
                datavalue = linedata[1].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    Extinction4 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert k4 to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("k4 is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                textBox_k4.Text = Extinction4.ToString("F5");
                ScanDaten.Nk4 = new Complex(RefractiveIndex4, Extinction4);

                checkBoxMatSel4.Checked = false;
            }
            else
            { //Line 12
                line = reader.ReadLine().Trim();
                //Material 4 filename

                int ia = line.IndexOf("'");
                int enda = line.LastIndexOf("'");
                datavalue = enda > ia ? line.Substring(ia + 1, enda - ia - 1) : line;
                labelMatFname4.Text = datavalue;
                checkBoxMatSel4.Checked = true;

                ScanDaten.Fmat4[0] = datavalue;
            }

            // This runs after checkBoxMatSel4 has been set, in either branch.
            checkBoxMat4();

            //Line 13
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                ScanDaten.H4 = Convert.ToDouble(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert h4 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("h4 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ScanDaten.H4 = Double.Parse(datavalue, CultureInfo.InvariantCulture);

            // Heights are shown multiplied by 1000, so H4 = 0.25 gives "250". The float literal is
            // widened to double, so the product is a double.
            textBoxH4.Text = (1000.0F * (ScanDaten.H4)).ToString();

            // Layer 3

            //Line 14
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                n = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert layer ID3R to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Layer ID3R is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (n != 1)
            {
                MessageBox.Show("Layer ID3R must be 1", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Line 15
            line = reader.ReadLine().Trim();
            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                nmode = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert nmode to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("nmode is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Line 16
            line = reader.ReadLine().Trim();

            //Line 17
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");

            try
            {
                ScanDaten.H3R = Convert.ToDouble(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert h3r to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("h3r is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ScanDaten.H3R = Double.Parse(datavalue, CultureInfo.InvariantCulture);
            textBoxH3R.Text = (1000.0F * (ScanDaten.H3R)).ToString();

            //Line 18
            line = reader.ReadLine().Trim();
            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                n = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert layer ID3 to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Layer ID3 is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (n != 4)
            {
                MessageBox.Show("Layer ID3 must be 4", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Line 19
            line = reader.ReadLine().Trim();
            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                // The part count of layer 3 must be exactly 2, matching the two material blocks
                // read next (3 and 3a), each followed by its own CD line.
                npart = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert npart3 to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("npart3 is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (npart != 2)
            {
                MessageBox.Show("npart3 must be 2", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //Line 20
            line = reader.ReadLine().Trim();
            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                nmode = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert nmode to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("nmode is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (nmode == 0)
            {
                //Line 21
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\,");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    refractiveIndex3 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert n3 to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("n3 is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                textBox_n3.Text = refractiveIndex3.ToString("F5");
                datavalue = linedata[1].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    extinction3 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert k3 to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("k3 is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                textBox_k3.Text = extinction3.ToString("F5");
                // Material 3 goes into Nk3 or Fmat3[0], and the unused one of the two is left
                // unchanged by this load.
                ScanDaten.Nk3 = new Complex(refractiveIndex3, extinction3);

                checkBoxMatSel3.Checked = false;
            }
            else
            {//Line 21
                line = reader.ReadLine().Trim();

                //Material filename
                int ia = line.IndexOf("'");
                int enda = line.LastIndexOf("'");
                datavalue = enda > ia ? line.Substring(ia + 1, enda - ia - 1) : line;
                labelMatFname3.Text = datavalue;
                checkBoxMatSel3.Checked = true;
                ScanDaten.Fmat3[0] = datavalue;

            }
            // This is called after checkBoxMatSel3 is set, as for the other materials.
            checkBoxMat3();

            //Line 22
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                // cd21 uses the two-step parse. Only the invariant result is kept, and it is the
                // only CD value that feeds textBoxCD.
                cd21 = Convert.ToDouble(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert CD21 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("CD21 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            cd21 = Double.Parse(datavalue, CultureInfo.InvariantCulture);

            //Line 23
            line = reader.ReadLine().Trim();
            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();
            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                nmode = Convert.ToInt32(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert nmode to a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("nmode is outside the range of a Int", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (nmode == 0)
            {

                //Line 24
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\,");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    refractiveIndex3a = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert n3a to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("n3a is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                textBox_n3a.Text = refractiveIndex3a.ToString("F5");
                datavalue = linedata[1].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    extinction3a = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert k3a to a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("k3a is outside the range of a Double", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                textBox_k3a.Text = extinction3a.ToString("F5");
                ScanDaten.Nk3a = new Complex(refractiveIndex3a, extinction3a);
                checkBoxMatSel3a.Checked = false;
            }
            else
            {//Line 24
                // Material 3a's filename goes into Fmat3a[0] with the same quote rule.
                line = reader.ReadLine().Trim();

                //Material filename
                int ia = line.IndexOf("'");
                int enda = line.LastIndexOf("'");
                datavalue = enda > ia ? line.Substring(ia + 1, enda - ia - 1) : line;
                labelMatFname3a.Text = datavalue;
                checkBoxMatSel3a.Checked = true;
                ScanDaten.Fmat3a[0] = datavalue;
            }

            checkBoxMat3a();

            //Line 25
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                // cd22 must parse for the load to continue. textBoxCD below is computed from cd21
                // alone.
                cd22 = Convert.ToDouble(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert CD22 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("CD22 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            cd22 = Double.Parse(datavalue, CultureInfo.InvariantCulture);

            // textBoxCD shows 2000 × cd21, so cd21 = 0.25 is displayed as "500".
            textBoxCD.Text = (2.0E+3F * cd21).ToString();

            //Line 26
            line = reader.ReadLine().Trim();

            linedata = System.Text.RegularExpressions.Regex.Split(line, "\\s{1,}");
            datavalue = linedata[0].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                ScanDaten.H3 = Convert.ToDouble(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert H3 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("H3 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ScanDaten.H3 = Double.Parse(datavalue, CultureInfo.InvariantCulture) + ScanDaten.H3R;

            textBoxH3.Text = (1000.0F * ScanDaten.H3).ToString();

            //Line 26, slope angle
            datavalue = linedata[1].Trim();

            datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
            try
            {
                // The slope angle is validated like the other doubles and then kept from the
                // invariant parse.
                ScanDaten.Ang = Convert.ToDouble(datavalue);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert Slope Angle to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Slope Angle is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ScanDaten.Ang = Double.Parse(datavalue, CultureInfo.InvariantCulture);

            // The angle is shown unscaled, unlike heights, pitch and CD.
            textBoxAng.Text = ScanDaten.Ang.ToString();

            //Layer 2

            if (nol > 3)
            {
                if (lineCount < 35)
                {
                    MessageBox.Show("Stack file too short: 35 lines needed for 4 layers", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //Line 27
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();

                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    n = Convert.ToInt32(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert layer ID2 to a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Layer ID2 is outside the range of a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (n != 4)
                {
                    MessageBox.Show("Layer ID2 must be 4", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //Line 28
                line = reader.ReadLine().Trim();
                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    npart = Convert.ToInt32(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert npart2 to a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("npart2 is outside the range of a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (npart != 2)
                {
                    MessageBox.Show("npart2 must be 2", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //Line 29
                line = reader.ReadLine().Trim();
                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    nmode = Convert.ToInt32(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert nmode to a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("nmode is outside the range of a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (nmode == 0)
                {

                    //Line 30
                    line = reader.ReadLine().Trim();

                    linedata = System.Text.RegularExpressions.Regex.Split(line, "\\,");
                    datavalue = linedata[0].Trim();
                    datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                    try
                    {
                        refractiveIndex2 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert n2 to a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("n2 is outside the range of a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    textBox_n2.Text = refractiveIndex2.ToString("F5");
                    datavalue = linedata[1].Trim();
                    datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                    try
                    {
                        extinction2 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert k2 to a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("k2 is outside the range of a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    textBox_k2.Text = extinction2.ToString("F5");
                    // The complex n + ik value is stored for material 2 only in literal mode. File
                    // mode writes Fmat2[0] instead.
                    ScanDaten.Nk2 = new Complex(refractiveIndex2, extinction2);

                    checkBoxMatSel2.Checked = false;
                }
                else
                { //Line 30
                    line = reader.ReadLine().Trim();
                    //Material filename
                    int ia = line.IndexOf("'");
                    int enda = line.LastIndexOf("'");
                    datavalue = enda > ia ? line.Substring(ia + 1, enda - ia - 1) : line;
                    labelMatFname2.Text = datavalue;
                    checkBoxMatSel2.Checked = true;
                    ScanDaten.Fmat2[0] = datavalue;
                }

                checkBoxMat2();


                //Line 31
                line = reader.ReadLine().Trim();
                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();

                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    // cd11 is parsed once with the invariant culture, with no second parse.
                    cd11 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert CD11 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("CD11 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //Line 32
                line = reader.ReadLine().Trim();
                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    nmode = Convert.ToInt32(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert nmode to a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("nmode is outside the range of a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (nmode == 0)
                {

                    //Line 33
                    line = reader.ReadLine().Trim();

                    linedata = System.Text.RegularExpressions.Regex.Split(line, "\\,");
                    datavalue = linedata[0].Trim();
                    datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                    try
                    {
                        refractiveIndex2a = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert n2a to a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("n2a is outside the range of a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    textBox_n2a.Text = refractiveIndex2a.ToString("F5");
                    datavalue = linedata[1].Trim();
                    datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                    try
                    {
                        extinction2a = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert k2a to a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("k2a is outside the range of a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    textBox_k2a.Text = extinction2a.ToString("F5");
                    ScanDaten.Nk2a = new Complex(refractiveIndex2a, extinction2a);
                    checkBoxMatSel2a.Checked = false;
                }
                else
                { //Line 33
                    line = reader.ReadLine().Trim();
                    //Material filename
                    int ia = line.IndexOf("'");
                    int enda = line.LastIndexOf("'");
                    // The quote extraction is the same as for the other materials: the text
                    // between the first and last single quote, or the whole line.
                    datavalue = enda > ia ? line.Substring(ia + 1, enda - ia - 1) : line;
                    labelMatFname2a.Text = datavalue;
                    checkBoxMatSel2a.Checked = true;
                    ScanDaten.Fmat2a[0] = datavalue;
                }

                checkBoxMat2a();

                //Line 34
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();

                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    // cd12 is parsed once with the invariant culture, like cd11.
                    cd12 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert CD12 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("CD12 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                textBoxCD2.Text = (1.0E+3 * (cd11 + ScanDaten.Peri - cd12)).ToString();

                //Line 35
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\s{1,}");
                datavalue = linedata[0].Trim();

                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    ScanDaten.H2 = Convert.ToDouble(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // H2 is stored as parsed, without adding any other height, unlike H3.
                ScanDaten.H2 = Double.Parse(datavalue, CultureInfo.InvariantCulture);

                textBoxH2.Text = (1000.0F * (ScanDaten.H2)).ToString();

                //Line 35, slope angle
                datavalue = linedata[1].Trim();

                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    // Failures here only write to the console. They neither show a message nor
                    // stop the load, and ang then keeps 45.0 from its declaration.
                    ang = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    Console.WriteLine("Unable to convert Slope Angle to a Double.", datavalue);
                }
                catch (OverflowException)
                {
                    Console.WriteLine("Slope Angle is outside the range of a Double.", datavalue);
                }
                // The angle is used only to decide whether to warn. It is not stored in ScanDaten
                // or shown, so any non-zero or unparseable angle shows the warning and loading
                // continues.
                if (ang != 0)
                    MessageBox.Show("Ang of Layer 2 will be set to 0.0", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }


            //Layer 1 (Top)
            if (nol > 4)
            {
                //Line 36
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();

                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    n = Convert.ToInt32(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert layer ID1 to a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Layer ID1 is outside the range of a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (n != 1)
                {
                    MessageBox.Show("Layer ID1 must be 1", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //Line 37
                line = reader.ReadLine().Trim();
                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\t");
                datavalue = linedata[0].Trim();
                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    nmode = Convert.ToInt32(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert nmode to a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("nmode is outside the range of a Int", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (nmode == 0)
                {

                    //Line 38
                    line = reader.ReadLine().Trim();

                    linedata = System.Text.RegularExpressions.Regex.Split(line, "\\,");
                    datavalue = linedata[0].Trim();
                    datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                    try
                    {
                        refractiveIndex1 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert n1 to a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("n1 is outside the range of a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    textBox_n1.Text = refractiveIndex1.ToString("F5");
                    datavalue = linedata[1].Trim();
                    datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                    try
                    {
                        extinction1 = Convert.ToDouble(datavalue, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert k1 to a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("k1 is outside the range of a Double", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    textBox_k1.Text = extinction1.ToString("F5");
                    ScanDaten.Nk1 = new Complex(refractiveIndex1, extinction1);

                    checkBoxMatSel1.Checked = false;
                }
                else
                { //Line 38
                    line = reader.ReadLine().Trim();
                    //Material filename
                    int ia = line.IndexOf("'");
                    int enda = line.LastIndexOf("'");
                    datavalue = enda > ia ? line.Substring(ia + 1, enda - ia - 1) : line;
                    labelMatFname1.Text = datavalue;
                    checkBoxMatSel1.Checked = true;
                    ScanDaten.Fmat1[0] = datavalue;
                }

                checkBoxMat1();

                //Line 39
                line = reader.ReadLine().Trim();

                linedata = System.Text.RegularExpressions.Regex.Split(line, "\\s{1,}");
                datavalue = linedata[0].Trim();

                datavalue = System.Text.RegularExpressions.Regex.Replace(datavalue, "[^.0-9]", "");
                try
                {
                    ScanDaten.H1 = Convert.ToDouble(datavalue);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H1 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H1 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                ScanDaten.H1 = Double.Parse(datavalue, CultureInfo.InvariantCulture);

                textBoxH1.Text = (1000.0F * (ScanDaten.H1)).ToString();
            }

            // The reader is closed before the display is updated. The using declaration also
            // disposes it on every earlier return.
            reader.Close();

            // The pitch text is updated only after all lines are read, so a failed load leaves the
            // previous textBoxPeriode text while ScanDaten.Peri already holds the new value.
            textBoxPeriode.Text = (1000.0F * ScanDaten.Peri).ToString();

            // This is reached only when every field has been read and passed its checks. Any
            // earlier return skips show_profile.
            show_profile();


        }


        #endregion



    }
}
