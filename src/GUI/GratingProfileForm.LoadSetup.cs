/*
 * Loads a 23-line grating setup text file chosen by the user into the shared ScanDaten fields, and
 * mirrors each value into the form's text boxes, check boxes and labels. A single click handler
 * reads the file in strict order. First come three single values split on tabs. Then come thirteen
 * geometry lines, each with nominal, minimum, maximum and step values split on double spaces. Last
 * come seven material lines that carry either an n/k pair or a file name. Each number is first
 * tried with Convert inside a try block that warns and returns on failure, then stored from an
 * invariant-culture parse, and show_profile runs only after all 23 lines succeed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {
        /// <summary>
        /// Each block consumes exactly one line through reader.ReadLine, with no loop and no lookup
        /// by label. A block's position in this method is therefore the file line it reads, and
        /// inserting, removing or reordering a block shifts every later value onto the wrong line.
        /// Each failure shows a message box and returns. ScanDaten fields and controls already set
        /// by earlier blocks keep their new values; nothing is restored.
        /// </summary>
        private void buttonLoad_Setup_Click(object sender, EventArgs e)
        {
            // Holds the trimmed text of the line being parsed. Every block overwrites it, so
            // nothing from an earlier line carries into a later block.
            string s;
            string path = "Select Data File";
            // Cancelling the dialog returns before anything is read, so ScanDaten and every
            // control keep their current values.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                path = openFileDialog1.FileName;
            }
            else return;
            // The label is set before the length check and before any parsing. It shows the chosen
            // path even when the file is then rejected or stops part way.
            labelStack.Text = path;
            using StreamReader reader = new StreamReader(path);
            // The count of 23 is three header lines, thirteen geometry lines and seven material
            // lines. Because the file must have at least that many, every ReadLine below returns a
            // string and never null. The whole file is read a second time here, apart from the
            // reader, which still sits at the first line. Lines beyond the 23rd are ignored.
            if (File.ReadAllLines(path).Length < 23)
            {
                MessageBox.Show("Setup file too short: 23 lines needed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // First header line: only the text before the first tab is used, and anything after
            // it, such as a label, is discarded.
            s = reader.ReadLine().Trim();
            string[] parts = Regex.Split(s, "\t");
            string value = parts[0].Trim();
            // Keeps only digits and dots: "65.5" stays "65.5", and "AOI=65.5" also becomes "65.5".
            // A minus sign or exponent letter is removed too, so "-10" reads as 10. A line with no
            // tab is taken whole, so digits in trailing text join the number: "45 deg 2" becomes
            // "452". Text that strips to nothing, or to something like "1.2.3", fails the
            // conversion below.
            value = Regex.Replace(value, "[^.0-9]", "");
            try
            {
                ScanDaten.AOI = Convert.ToDouble(value);
            }
            catch (FormatException)
            {
                // Reached for an empty stripped string or one with two dots. The method returns
                // before AOI or any later value is stored.
                MessageBox.Show("Unable to convert AOI to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (OverflowException)
            {
                // The overflow case also ends the load before anything from this line reaches the
                // text box.
                MessageBox.Show("AOI is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The stored value comes from the invariant culture, so a dot is the decimal separator
            // whatever the machine's locale. For example, "65.5" gives 65.5, and the text box
            // shows "65.50" through the two-decimal F2 format.
            ScanDaten.AOI = Double.Parse(value, CultureInfo.InvariantCulture);
            textBoxAOI.Text = (ScanDaten.AOI).ToString("F2");

            // Second header line, read exactly like the first: text before the first tab, stripped
            // to digits and dots, checked with the current culture, stored from the invariant
            // parse. AOI is already stored at this point, so a failure here leaves the new AOI in
            // place.
            s = reader.ReadLine().Trim();
            parts = Regex.Split(s, "\t");
            value = parts[0].Trim();
            value = Regex.Replace(value, "[^.0-9]", "");
            try
            {
                // On a machine whose decimal separator is a comma, this current-culture result can
                // differ from the invariant one, but the invariant parse below always overwrites
                // it.
                ScanDaten.PHI = Convert.ToDouble(value);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert PHI to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("PHI is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // For example, "30" stores 30.0, and the box then shows "30.00".
            ScanDaten.PHI = Double.Parse(value, CultureInfo.InvariantCulture);
            textBoxPHI.Text = (ScanDaten.PHI).ToString("F2");

            // Third header line: same tab split and stripping, but it must be an integer. The dot
            // survives stripping, so "3.0" or "3." throws FormatException in Convert.ToInt32 and
            // the load stops with the trunc message.
            s = reader.ReadLine().Trim();
            parts = Regex.Split(s, "\t");
            value = parts[0].Trim();
            value = Regex.Replace(value, "[^.0-9]", "");
            try
            {
                // An integer outside the Int32 range, such as "99999999999", takes the
                // OverflowException path instead.
                ScanDaten.Trunc = Convert.ToInt32(value);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert trunc to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("trunc is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ScanDaten.Trunc = int.Parse(value, CultureInfo.InvariantCulture);  // Get the integer.
            // The F0 format prints the integer with no decimals; for example, 7 becomes "7".
            textBoxOrder.Text = (ScanDaten.Trunc).ToString("F0");

            // From the fourth line on, every geometry line is label, nominal, minimum, maximum and
            // step separated by exactly two spaces. For example, "Pitch  500  400  600  10" splits
            // into {"Pitch","500","400","600","10"}. Three spaces leave a leading space that Trim
            // removes, but four spaces produce an empty field that fails conversion. The line
            // needs at least five fields. Nothing is stripped here, so signs and exponents such as
            // "-2" or "1e3" are kept.
            s = reader.ReadLine().Trim();
            parts = Regex.Split(s, "  ");
            // parts[0] is the label and is never read; values start at index 1.
            value = parts[1].Trim();
            try
            {
                ScanDaten.Peri = Convert.ToDouble(value);
            }
            catch (FormatException)
            {
                MessageBox.Show("Unable to convert Pitch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Pitch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Lengths are stored at one thousandth of the file value and shown multiplied back by
            // 1000. For example, "500" is stored as 0.5 and displayed as "500.00".
            ScanDaten.Peri = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);
            // Only an exact zero after scaling is rejected, such as "0" or "0.000"; any nonzero
            // value passes, however small. On zero the else branch is skipped entirely. No later
            // line is read, the pitch text boxes are not refreshed and show_profile is not called,
            // while AOI, PHI, Trunc and Peri (now 0) stay stored.
            if (ScanDaten.Peri == 0)
            {
                MessageBox.Show("Pitch set to 0 is not permitted, pls correct your input file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Index 2 is the minimum. Every field of this line is converted and stored before
                // any pitch text box changes.
                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_P = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min Pitch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min Pitch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Scaled like the nominal value; for example, "400" stores 0.4.
                ScanDaten.Min_P = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    // Index 3 is the maximum. Nothing here compares it with the minimum or the
                    // nominal, so the values are stored as written.
                    ScanDaten.Max_P = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max Pitch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max Pitch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_P = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                // Index 4 is the step. For example, "10" stores 0.01 and later shows "10.00". A
                // step of zero or below is stored as given, because this method does not test it.
                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_P = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta Pitch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta Pitch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_P = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                // The four boxes are filled only after all four values parse. If the maximum or
                // step fails, the boxes still show the previous load while Peri and the bounds
                // already parsed hold new values.
                textBoxPeriode.Text = (1.0e+3 * ScanDaten.Peri).ToString("F2");
                textBoxPMin.Text = (1.0e+3 * ScanDaten.Min_P).ToString("F2");
                textBoxPMax.Text = (1.0e+3 * ScanDaten.Max_P).ToString("F2");
                textBoxPDelta.Text = (1.0e+3 * ScanDaten.Delta_P).ToString("F2");

                // Fifth line, CD, uses the pitch layout and the same thousandth scaling for all
                // four fields. Unlike pitch, it has no zero check, so a CD of 0 is accepted and
                // parsing goes on.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.Cd = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert CD to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("CD is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // For example, "120.5" is stored as 0.1205 and displayed again as "120.50".
                ScanDaten.Cd = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_CD = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min CD to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min CD is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // If the minimum CD fails, Cd is already stored at its new value while the CD
                // boxes still show the old one.
                ScanDaten.Min_CD = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_CD = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max CD to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max CD is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_CD = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_CD = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta CD to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta CD is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_CD = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                // Refreshed from the stored values multiplied back by 1000 and rounded to two
                // decimals; for example, a stored 0.12345 shows "123.45".
                textBoxCD.Text = (1.0e+3 * ScanDaten.Cd).ToString("F2");
                textBoxCDMin.Text = (1.0e+3 * ScanDaten.Min_CD).ToString("F2");
                textBoxCDMax.Text = (1.0e+3 * ScanDaten.Max_CD).ToString("F2");
                textBoxCDDelta.Text = (1.0e+3 * ScanDaten.Delta_CD).ToString("F2");

                // Sixth line, CD2. Its nominal value is parsed and shown here, but it is set back
                // to 0 further down when H2 turns out to be zero.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.Cd2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert CD2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("CD2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Cd2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_CD2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min CD2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min CD2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_CD2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_CD2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max CD2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max CD2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_CD2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_CD2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta CD2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta CD2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_CD2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                // These boxes show the file values even when the H2 test later zeroes the nominal
                // CD2 and rewrites its box to "0.0".
                textBoxCD2.Text = (1.0e+3 * ScanDaten.Cd2).ToString("F2");
                textBoxCD2Min.Text = (1.0e+3 * ScanDaten.Min_CD2).ToString("F2");
                textBoxCD2Max.Text = (1.0e+3 * ScanDaten.Max_CD2).ToString("F2");
                textBoxCD2Delta.Text = (1.0e+3 * ScanDaten.Delta_CD2).ToString("F2");

                // Seventh line, H1, with the same four-field layout and thousandth scaling as CD.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.H1 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H1 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H1 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.H1 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_H1 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min H1 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min H1 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_H1 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_H1 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max H1 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max H1 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_H1 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_H1 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta H1 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta H1 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_H1 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                // H1 boxes are updated together once all four H1 values are in.
                textBoxH1.Text = (1.0e+3 * ScanDaten.H1).ToString("F2");
                textBoxH1Min.Text = (1.0e+3 * ScanDaten.Min_H1).ToString("F2");
                textBoxH1Max.Text = (1.0e+3 * ScanDaten.Max_H1).ToString("F2");
                textBoxH1Delta.Text = (1.0e+3 * ScanDaten.Delta_H1).ToString("F2");

                // Eighth line, H2. Its scaled nominal value is tested after the top corner radius
                // line to decide whether CD2 and the top radius are kept or cleared.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.H2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.H2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_H2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min H2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min H2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_H2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_H2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max H2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max H2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_H2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_H2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta H2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta H2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_H2 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                // The boxes show H2 exactly as read. The zero test that depends on it waits until
                // the top corner radius has also been parsed.
                textBoxH2.Text = (1.0e+3 * ScanDaten.H2).ToString("F2");
                textBoxH2Min.Text = (1.0e+3 * ScanDaten.Min_H2).ToString("F2");
                textBoxH2Max.Text = (1.0e+3 * ScanDaten.Max_H2).ToString("F2");
                textBoxH2Delta.Text = (1.0e+3 * ScanDaten.Delta_H2).ToString("F2");

                // Ninth line, H3, with the usual four fields scaled by one thousandth.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.H3 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H3 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H3 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.H3 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_H3 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min H3 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min H3 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_H3 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_H3 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max H3 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max H3 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_H3 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_H3 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta H3 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta H3 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_H3 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                textBoxH3.Text = (1.0e+3 * ScanDaten.H3).ToString("F2");
                textBoxH3Min.Text = (1.0e+3 * ScanDaten.Min_H3).ToString("F2");
                textBoxH3Max.Text = (1.0e+3 * ScanDaten.Max_H3).ToString("F2");
                textBoxH3Delta.Text = (1.0e+3 * ScanDaten.Delta_H3).ToString("F2");

                // Tenth line, H3R. Its scaled nominal value controls whether the nominal H4E comes
                // from the file or is forced to zero, so this line must stay ahead of the H4E
                // line.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.H3R = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H3R to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H3R is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.H3R = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_H3R = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min H3R to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min H3R is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_H3R = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_H3R = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max H3R to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max H3R is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_H3R = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_H3R = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta H3R to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta H3R is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_H3R = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                textBoxH3R.Text = (1.0e+3 * ScanDaten.H3R).ToString("F2");
                textBoxH3RMin.Text = (1.0e+3 * ScanDaten.Min_H3R).ToString("F2");
                textBoxH3RMax.Text = (1.0e+3 * ScanDaten.Max_H3R).ToString("F2");
                textBoxH3RDelta.Text = (1.0e+3 * ScanDaten.Delta_H3R).ToString("F2");

                // Eleventh line, H4, read like the other lengths.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.H4 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H4 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H4 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.H4 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_H4 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min H4 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min H4 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_H4 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_H4 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max H4 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max H4 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_H4 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_H4 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta H4 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta H4 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_H4 = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                textBoxH4.Text = (1.0e+3 * ScanDaten.H4).ToString("F2");
                textBoxH4Min.Text = (1.0e+3 * ScanDaten.Min_H4).ToString("F2");
                textBoxH4Max.Text = (1.0e+3 * ScanDaten.Max_H4).ToString("F2");
                textBoxH4Delta.Text = (1.0e+3 * ScanDaten.Delta_H4).ToString("F2");

                // Twelfth line, H4E. Its nominal value depends on the H3R already stored; its
                // minimum, maximum and step do not.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    // The current-culture check runs whatever H3R holds, so a malformed nominal
                    // H4E stops the load even when that value is about to be replaced by zero.
                    ScanDaten.H4E = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert H4Etch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("H4Etch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The test uses the scaled H3R and needs an exact zero. With H3R "0", the H4E box
                // is enabled and H4E becomes the file value over 1000; for example, "30" gives
                // 0.03. With H3R "20", H4E is forced to 0.0 and its box disabled.
                if (ScanDaten.H3R == 0)
                {
                    // Enabled explicitly because an earlier load with a nonzero H3R leaves the box
                    // disabled through the else branch.
                    textBoxH4E.Enabled = true;
                    ScanDaten.H4E = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);
                }
                else
                {
                    textBoxH4E.Text = "0.0";
                    textBoxH4E.Enabled = false;
                    ScanDaten.H4E = 0.0;
                }

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_H4E = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min H4Etch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min H4Etch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The H4E minimum is stored from the file even when the nominal H4E has just been
                // forced to zero.
                ScanDaten.Min_H4E = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_H4E = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max H4Etch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max H4Etch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_H4E = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_H4E = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta H4Etch to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta H4Etch is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_H4E = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                // Shows H4E from ScanDaten, so with a nonzero H3R the disabled box ends up
                // displaying "0.00".
                textBoxH4E.Text = (1.0e+3 * ScanDaten.H4E).ToString("F2");
                textBoxH4EMin.Text = (1.0e+3 * ScanDaten.Min_H4E).ToString("F2");
                textBoxH4EMax.Text = (1.0e+3 * ScanDaten.Max_H4E).ToString("F2");
                textBoxH4EDelta.Text = (1.0e+3 * ScanDaten.Delta_H4E).ToString("F2");

                // Thirteenth line, first slope angle. Unlike lengths, these four values are not
                // scaled on storage or display; for example, "85" is stored as 85 and shown as
                // "85.00".
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.Ang = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Slope Ang to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Slope Ang is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // No stripping and no scaling, so a value such as "-5" is stored as -5.
                ScanDaten.Ang = Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_Ang = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min Slope Ang to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min Slope Ang is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_Ang = Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_Ang = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max Slope Ang to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max Slope Ang is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_Ang = Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_Ang = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta Slope Ang to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta Slope Ang is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_Ang = Double.Parse(value, CultureInfo.InvariantCulture);

                // Shown directly, without the factor of 1000 used for lengths.
                textBoxAng.Text = ScanDaten.Ang.ToString("F2");
                textBoxAngMin.Text = ScanDaten.Min_Ang.ToString("F2");
                textBoxAngMax.Text = ScanDaten.Max_Ang.ToString("F2");
                textBoxAngDelta.Text = ScanDaten.Delta_Ang.ToString("F2");

                // Fourteenth line, second slope angle, parsed and shown unscaled exactly like the
                // first.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.Ang2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Slope Ang2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Slope Ang2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Ang2 = Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_Ang2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min Slope Ang2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min Slope Ang2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_Ang2 = Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_Ang2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max Slope Ang2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max Slope Ang2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_Ang2 = Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_Ang2 = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta Slope Ang2 to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta Slope Ang2 is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_Ang2 = Double.Parse(value, CultureInfo.InvariantCulture);

                textBoxAng2.Text = ScanDaten.Ang2.ToString("F2");
                textBoxAng2Min.Text = ScanDaten.Min_Ang2.ToString("F2");
                textBoxAng2Max.Text = ScanDaten.Max_Ang2.ToString("F2");
                textBoxAng2Delta.Text = ScanDaten.Delta_Ang2.ToString("F2");

                // Fifteenth line, corner radius, returns to the length convention. It is stored at
                // one thousandth; for example, "15" stores 0.015 and shows "15.00".
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.Round = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Corner Radius to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Corner Radius is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Round = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_Round = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min Corner Radius to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min Corner Radius is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_Round = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_Round = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max Corner Radius to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max Corner Radius is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_Round = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_Round = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta Corner Radius to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta Corner Radius is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_Round = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                textBoxRounding.Text = (1.0e+3 * ScanDaten.Round).ToString("F2");
                textBoxRoundMin.Text = (1.0e+3 * ScanDaten.Min_Round).ToString("F2");
                textBoxRoundMax.Text = (1.0e+3 * ScanDaten.Max_Round).ToString("F2");
                textBoxRoundDelta.Text = (1.0e+3 * ScanDaten.Delta_Round).ToString("F2");

                // Sixteenth line, top corner radius, the last geometry line, with the same scaling
                // as the corner radius. It must be read before the H2 test below, which may zero
                // it.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    ScanDaten.TopRound = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Corner Radius Top to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Corner Radius Top is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // This nominal value is replaced by 0 below when H2 is zero.
                ScanDaten.TopRound = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[2].Trim();
                try
                {
                    ScanDaten.Min_TopRound = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Min Corner Radius Top to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Min Corner Radius Top is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Min_TopRound = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[3].Trim();
                try
                {
                    ScanDaten.Max_TopRound = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Max Corner Radius Top to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Max Corner Radius Top is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Max_TopRound = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                value = parts[4].Trim();
                try
                {
                    ScanDaten.Delta_TopRound = Convert.ToDouble(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Delta Corner Radius Top to a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Delta Corner Radius Top is outside the range of a Double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ScanDaten.Delta_TopRound = 1.0e-3 * Double.Parse(value, CultureInfo.InvariantCulture);

                textBoxTopRound.Text = (1.0e+3 * ScanDaten.TopRound).ToString("F2");
                textBoxTopRoundMin.Text = (1.0e+3 * ScanDaten.Min_TopRound).ToString("F2");
                textBoxTopRoundMax.Text = (1.0e+3 * ScanDaten.Max_TopRound).ToString("F2");
                textBoxTopRoundDelta.Text = (1.0e+3 * ScanDaten.Delta_TopRound).ToString("F2");

                // Runs after both the CD2 and top-radius lines are parsed, so the zeros written
                // here are not overwritten by those lines. An exact zero H2 clears the H2, CD2 and
                // top-radius flags and check boxes, and zeroes the two nominal values and their
                // boxes. Their minimum, maximum and step keep the file values. A nonzero H2 leaves
                // the flags and boxes as they were rather than setting them.
                if (ScanDaten.H2 == 0)
                {
                    ScanDaten.ChkH2 = false;
                    ScanDaten.ChkCD2 = false;
                    ScanDaten.ChkTopRound = false;
                    // Setting Checked on a WinForms check box raises its CheckedChanged event when
                    // the state changes, so any handler attached to these boxes runs during the
                    // load.
                    checkBoxH2.Checked = false;
                    checkBoxCD2.Checked = false;
                    checkBoxTopRound.Checked = false;
                    // Only the nominal values are zeroed; H2 itself is already 0 from its own
                    // line.
                    ScanDaten.TopRound = 0;
                    ScanDaten.Cd2 = 0;
                    textBoxCD2.Text = "0.0";
                    textBoxTopRound.Text = "0.0";
                }

                // Seven material lines follow, substrate first. Each is a label, an ID, then
                // either n and k (ID 0) or a file name (any other ID, including a negative one),
                // separated by double spaces. For example, "Sub  0  1.5  0.01" or "Sub  1
                // glass.txt".
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                // One variable serves all seven material lines; each line overwrites it before
                // testing it.
                int id;
                try
                {
                    // The ID is not stripped, so "0.0" or "1a" fails as a non-integer and stops
                    // the load at this material.
                    id = Convert.ToInt32(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Mat Sub ID to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Mat Sub ID is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // As with the geometry values, the ID kept is the one from the invariant parse
                // after the current-culture check.
                id = Int32.Parse(value, CultureInfo.InvariantCulture);
                if (id == 0)
                {
                    // n is stripped to digits and dots like the header values: "n=1.46" reads as
                    // 1.46, and a sign is dropped.
                    value = parts[2].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        // Unlike the geometry values, this conversion already uses the invariant
                        // culture, so its result is kept without a second parse.
                        substrateIndex = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat Sub n to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat Sub n is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // F5 shows five decimals; for example, 1.46 becomes "1.46000".
                    textBox_ns.Text = substrateIndex.ToString("F5");

                    value = parts[3].Trim();
                    // k is stripped the same way. An exponent loses its letter and sign, so "1e-4"
                    // turns into "14", and "0.0" reads as 0.
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateExtinction = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat Sub k to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat Sub k is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_ks.Text = substrateExtinction.ToString("F5");
                    // The pair becomes one complex value with n as the real part and k as the
                    // imaginary part; for example, n 1.5 and k 0.01 give (1.5, 0.01).
                    ScanDaten.Nks = new Complex(substrateIndex, substrateExtinction);
                    // The check box records which form the line used: cleared for an n/k pair
                    // here, set for a file name in the else branch.
                    checkBoxMatSub.Checked = false;
                }
                else
                {
                    // In the file form only index 2 is read. A name may contain single spaces but
                    // not a double space, which would split it. The n/k boxes and ScanDaten.Nks
                    // keep their previous values.
                    value = parts[2].Trim();
                    // The label shows the name as written in the setup file; this method does not
                    // open or check that file.
                    labelFnameSub.Text = value;
                    // Only element 0 of the array is written; any other elements are left as they
                    // are.
                    ScanDaten.FmatSub[0] = value;
                    checkBoxMatSub.Checked = true;
                }

                // Material 1, parsed like the substrate line but filling its own text boxes,
                // complex value, file name slot and check box.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    id = Convert.ToInt32(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Mat1 ID to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Mat1 ID is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                id = Int32.Parse(value, CultureInfo.InvariantCulture);
                if (id == 0)
                {
                    value = parts[2].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        // substrateIndex and substrateExtinction are reused as scratch for every
                        // material, not only the substrate. After the load they hold the n and k
                        // of the last material line read in numeric form.
                        substrateIndex = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat1 n to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat1 n is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Shown with five decimals, like the substrate n.
                    textBox_n1.Text = substrateIndex.ToString("F5");

                    value = parts[3].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateExtinction = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat1 k to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat1 k is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_k1.Text = substrateExtinction.ToString("F5");
                    // Built from the scratch fields right after this line set them, so the n
                    // parse, the k parse and this assignment must stay together and in this order.
                    ScanDaten.Nk1 = new Complex(substrateIndex, substrateExtinction);
                    checkBoxMatSel1.Checked = false;
                }
                else
                {
                    value = parts[2].Trim();
                    labelMatFname1.Text = value;
                    // Material 1 file names go to element 0 of its own array, separate from the
                    // substrate's.
                    ScanDaten.Fmat1[0] = value;
                    checkBoxMatSel1.Checked = true;
                }

                // Material 2, with the same layout and branches. A failure here leaves the
                // substrate and material 1 already updated.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    id = Convert.ToInt32(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Mat2 ID to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Mat2 ID is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                id = Int32.Parse(value, CultureInfo.InvariantCulture);
                if (id == 0)
                {
                    value = parts[2].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateIndex = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat2 n to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat2 n is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_n2.Text = substrateIndex.ToString("F5");

                    value = parts[3].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateExtinction = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat2 k to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat2 k is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_k2.Text = substrateExtinction.ToString("F5");
                    // Assigned only in the numeric branch; in the file branch Nk2 keeps its
                    // previous value.
                    ScanDaten.Nk2 = new Complex(substrateIndex, substrateExtinction);
                    checkBoxMatSel2.Checked = false;
                }
                else
                {
                    value = parts[2].Trim();
                    labelMatFname2.Text = value;
                    ScanDaten.Fmat2[0] = value;
                    checkBoxMatSel2.Checked = true;
                }

                // Material 2a, same layout. Its ID and n/k messages name it without the word ID in
                // some cases, but parsing is identical.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    id = Convert.ToInt32(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Mat2a to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Mat2a is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                id = Int32.Parse(value, CultureInfo.InvariantCulture);
                if (id == 0)
                {
                    value = parts[2].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateIndex = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat2a n to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat2a n is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_n2a.Text = substrateIndex.ToString("F5");

                    value = parts[3].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateExtinction = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat2a k to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat2a k is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_k2a.Text = substrateExtinction.ToString("F5");
                    ScanDaten.Nk2a = new Complex(substrateIndex, substrateExtinction);
                    checkBoxMatSel2a.Checked = false;
                }
                else
                {
                    value = parts[2].Trim();
                    labelMatFname2a.Text = value;
                    ScanDaten.Fmat2a[0] = value;
                    checkBoxMatSel2a.Checked = true;
                }

                // Material 3, read like the others; all earlier materials are stored by now.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    id = Convert.ToInt32(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Mat3 ID to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Mat3 ID is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                id = Int32.Parse(value, CultureInfo.InvariantCulture);
                if (id == 0)
                {
                    value = parts[2].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateIndex = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat3 n to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat3 n is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_n3.Text = substrateIndex.ToString("F5");

                    value = parts[3].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateExtinction = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat3 k to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat3 k is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Five decimals again; for example, a k of 0.25 shows "0.25000".
                    textBox_k3.Text = substrateExtinction.ToString("F5");
                    ScanDaten.Nk3 = new Complex(substrateIndex, substrateExtinction);
                    checkBoxMatSel3.Checked = false;
                }
                else
                {
                    value = parts[2].Trim();
                    labelMatFname3.Text = value;
                    ScanDaten.Fmat3[0] = value;
                    checkBoxMatSel3.Checked = true;
                }

                // Material 3a, the sixth material line, same two forms.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    id = Convert.ToInt32(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Mat3a ID  to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Mat3a ID is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                id = Int32.Parse(value, CultureInfo.InvariantCulture);
                if (id == 0)
                {
                    value = parts[2].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateIndex = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat3a n to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat3a n is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_n3a.Text = substrateIndex.ToString("F5");

                    value = parts[3].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateExtinction = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat3a k to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat3a k is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_k3a.Text = substrateExtinction.ToString("F5");
                    // Set from the scratch fields that now hold material 3a's n and k.
                    ScanDaten.Nk3a = new Complex(substrateIndex, substrateExtinction);
                    checkBoxMatSel3a.Checked = false;
                }
                else
                {
                    value = parts[2].Trim();
                    labelMatFname3a.Text = value;
                    ScanDaten.Fmat3a[0] = value;
                    checkBoxMatSel3a.Checked = true;
                }

                // Material 4, the 23rd and last line the length check guaranteed.
                s = reader.ReadLine().Trim();
                parts = Regex.Split(s, "  ");
                value = parts[1].Trim();
                try
                {
                    id = Convert.ToInt32(value);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Unable to convert Mat4 ID to an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Mat4 ID is outside the range of an Int.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                id = Int32.Parse(value, CultureInfo.InvariantCulture);
                if (id == 0)
                {
                    value = parts[2].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateIndex = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat4 n to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat4 n is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    textBox_n4.Text = substrateIndex.ToString("F5");

                    value = parts[3].Trim();
                    value = Regex.Replace(value, "[^.0-9]", "");
                    try
                    {
                        substrateExtinction = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Unable to convert Mat4 k to a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("Mat4 k is outside the range of a Double", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // After this line, the scratch fields hold material 4's n and k whenever it
                    // used the numeric form.
                    textBox_k4.Text = substrateExtinction.ToString("F5");
                    ScanDaten.Nk4 = new Complex(substrateIndex, substrateExtinction);
                    checkBoxMatSel4.Checked = false;
                }
                else
                {
                    value = parts[2].Trim();
                    labelMatFname4.Text = value;
                    // File names for material 4 go to element 0 of its array, and its check box is
                    // set below.
                    ScanDaten.Fmat4[0] = value;
                    checkBoxMatSel4.Checked = true;
                }

                // Closes the file before show_profile runs; the dispose at method exit then has
                // nothing left to release.
                reader.Close();
                // show_profile is called only on this path. A load that stops early, or that meets
                // a zero pitch, never calls it.
                show_profile();
            }
        }
    }
}
