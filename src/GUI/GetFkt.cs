/*
 * Turns the shared ScanDaten model into the files the grating solver reads, runs the solver once
 * per wavelength and plots the spectra. RunSimulation first writes input.txt through Save_Input
 * and slant.ust through Save_Stack_File in the program directory. It then starts one solver
 * process per entry of ScanDaten.Wvl, either one after another or all at once. ReadResult parses
 * each process's output line into a Complex with cos Delta as real part and tan Psi as imaginary
 * part. OnPaint and DrawCurve draw such arrays against the wavelength.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Reflection;

namespace GUI
{
    // Functions shared by the Model and Search tabs: solver input, stack file, simulation run and spectra plot.
    public static class GetFkt
    {
        /// <summary>
        /// The invariant culture keeps a decimal point in every written number, whatever the user's
        /// locale.
        /// </summary>
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        static string ProgramDir
        {
            get { return new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; }
        }

        static string Num(double value)
        {
            // Six fixed decimals: 0.33 µm becomes "0.330000", so lengths finer than 1 pm are
            // rounded away.
            return value.ToString("F6", inv);
        }

        // input.txt in the program's directory: AOI, PHI, Trunc, Slices_slant, Slices_cr, Slices_tcr
        public static void Save_Input()
        {
            // One value per line, in the order the solver indexes them; the "R" format hands over
            // AOI and PHI exactly, e.g. "65.5".
            File.WriteAllLines(Path.Combine(ProgramDir, "input.txt"), new[] {
                ScanDaten.AOI.ToString("R", inv), ScanDaten.PHI.ToString("R", inv), ScanDaten.Trunc.ToString(inv),
                ScanDaten.Slices_slant.ToString(inv), ScanDaten.Slices_cr.ToString(inv), ScanDaten.Slices_tcr.ToString(inv) });
        }

        /// <summary>
        /// Two lines: either "1" and then the quoted table path, or "0" and then "n, k". These are
        /// the two layouts Stack.Material reads.
        /// </summary>
        static void WriteMaterial(StreamWriter sw, bool fromFile, string file, Complex nk)
        {
            sw.WriteLine(fromFile ? "1" : "0");
            sw.WriteLine(fromFile ? "'" + file + "'" : Num(nk.Real) + ", " + Num(nk.Imaginary));
        }

        // the right-hand slope angle of the profile: Ang2 is a delta to Ang when the angles are coupled
        public static double AngRight()
        {
            // The first true flag wins. SlantPar copies Ang, SymTrap mirrors it (Ang 80 gives
            // 100), CoupleAng adds Ang2 to Ang, and otherwise Ang2 is taken as the absolute angle.
            return ScanDaten.SlantPar ? ScanDaten.Ang
                : ScanDaten.SymTrap ? 180 - ScanDaten.Ang
                : ScanDaten.CoupleAng ? ScanDaten.Ang + ScanDaten.Ang2 : ScanDaten.Ang2;
        }

        // The stack file that buttonLoad_Stack_Click reads, with the solver's values on the lines the reader passes over.
        public static bool Save_Stack_File(string path)
        {
            // When coupled, Cd2 is a delta to Cd; uncoupled, it is the width itself. For example,
            // 0.1625 µm is written below as the half width 0.081250.
            double cd2 = ScanDaten.CoupleCD ? ScanDaten.Cd + ScanDaten.Cd2 : ScanDaten.Cd2;
            double angRight = AngRight();
            // The layer-4 film, the residual film and the trapezoid are always written; the
            // layer-2 line and the layer-1 film only when their heights are positive, so the count
            // is 3 to 5.
            int layers = 3 + (ScanDaten.H2 > 0 ? 1 : 0) + (ScanDaten.H1 > 0 ? 1 : 0);
            try
            {
                using (StreamWriter sw = new StreamWriter(path))
                {
                    // Line positions are fixed: the period is at index 1 and the layer count at
                    // index 2. The reader skips indices 3 to 5 before reading the substrate.
                    sw.WriteLine("OCD grating stack");
                    sw.WriteLine(Num(ScanDaten.Peri));
                    sw.WriteLine(layers);
                    sw.WriteLine("lengths in um, angles in degrees");
                    sw.WriteLine("ambient, substrate, layers from the substrate up");
                    sw.WriteLine("1.0, 0.0");
                    WriteMaterial(sw, ScanDaten.MatSub, ScanDaten.FmatSub[0], ScanDaten.Nks);
                    sw.WriteLine("layer 4, layer 3 residual, layer 3, layer 2, layer 1");
                    // "1" marks a film. As the first film, layer 4 carries H4E, the depth etched
                    // under the trapezoid's foot, which the reader caps at H4.
                    sw.WriteLine("1");
                    WriteMaterial(sw, ScanDaten.Mat4, ScanDaten.Fmat4[0], ScanDaten.Nk4);
                    sw.WriteLine(Num(ScanDaten.H4) + "\t" + Num(ScanDaten.H4E));
                    sw.WriteLine("1");
                    WriteMaterial(sw, ScanDaten.Mat3, ScanDaten.Fmat3[0], ScanDaten.Nk3);
                    sw.WriteLine(Num(ScanDaten.H3R));
                    // Any id other than 1 is a grating, followed by its part count, the line
                    // material and edge, and the space material and edge.
                    sw.WriteLine("4");
                    sw.WriteLine("2");
                    WriteMaterial(sw, ScanDaten.Mat3, ScanDaten.Fmat3[0], ScanDaten.Nk3);
                    // The reader forms width = Cd/2 - (Peri - Cd/2) + Peri = Cd, centred on 0;
                    // Peri 0.33 and Cd 0.15 give 0.075 and 0.255.
                    sw.WriteLine(Num(ScanDaten.Cd / 2));
                    WriteMaterial(sw, ScanDaten.Mat3a, ScanDaten.Fmat3a[0], ScanDaten.Nk3a);
                    sw.WriteLine(Num(ScanDaten.Peri - ScanDaten.Cd / 2));
                    // Height H3 - H3R, left angle, right angle and bottom rounding; this line
                    // lands at index 25 of the file.
                    sw.WriteLine(Num(ScanDaten.H3 - ScanDaten.H3R) + " " + Num(ScanDaten.Ang) + " " + Num(angRight) + " " + Num(ScanDaten.Round));
                    if (ScanDaten.H2 > 0)
                    {
                        sw.WriteLine("4");
                        sw.WriteLine("2");
                        WriteMaterial(sw, ScanDaten.Mat2, ScanDaten.Fmat2[0], ScanDaten.Nk2);
                        sw.WriteLine(Num(cd2 / 2));
                        WriteMaterial(sw, ScanDaten.Mat2a, ScanDaten.Fmat2a[0], ScanDaten.Nk2a);
                        sw.WriteLine(Num(ScanDaten.Peri - cd2 / 2));
                        // Height, 0 and top rounding; the reader takes the third value as the
                        // rounding, capped at the height.
                        sw.WriteLine(Num(ScanDaten.H2) + " 0 " + Num(ScanDaten.TopRound));
                    }
                    if (ScanDaten.H1 > 0)
                    {
                        sw.WriteLine("1");
                        WriteMaterial(sw, ScanDaten.Mat1, ScanDaten.Fmat1[0], ScanDaten.Nk1);
                        sw.WriteLine(Num(ScanDaten.H1));
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                return false;
            }
            return true;
        }

        // Runs the solver once per wavelength of ScanDaten.Wvl and sets ScanDaten.D_check (cos Delta, tan Psi).
        public static bool RunSimulation(bool dos, bool parallel)
        {
            string dir = ProgramDir;
            int n = ScanDaten.Wvl.Length;
            Complex[] result = new Complex[n];
            Process[] runs = new Process[n];
            try
            {
                // Both files are written once before the loop and shared by all runs; a failed
                // stack write stops before any process starts.
                Save_Input();
                if (!Save_Stack_File(Path.Combine(dir, "slant.ust"))) return false;
                // A PHI of exactly 0 selects unigit_1damat; any other azimuth selects
                // unigit_coamat.
                string exe = Path.Combine(dir, ScanDaten.PHI == 0.0 ? "unigit_1damat.exe" : "unigit_coamat.exe");
                for (int i = 0; i < n; i++)
                {
                    ProcessStartInfo info = new ProcessStartInfo(exe, ScanDaten.Wvl[i].ToString("R", inv) + " " + i + " 0");
                    info.WorkingDirectory = dir;
                    info.UseShellExecute = false;
                    // Standard output is redirected in every case, since the result line is read
                    // from it; dos only decides whether a console window appears.
                    info.CreateNoWindow = !dos;
                    info.RedirectStandardOutput = true;
                    runs[i] = Process.Start(info);
                    // In sequential mode, each run is read and waited for before the next starts,
                    // and the first failure leaves the remaining runs unstarted.
                    if (!parallel && !ReadResult(runs[i], out result[i])) return false;
                }
                bool ok = true;   // every run is waited for, also after one that failed
                if (parallel)
                    for (int i = 0; i < n; i++)
                        ok = ReadResult(runs[i], out result[i]) && ok;
                if (!ok) return false;
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
            finally
            {
                foreach (Process p in runs) if (p != null) p.Dispose();
            }
            // D_check changes only when every run succeeded; with no wavelengths it becomes an
            // empty array after the files are written.
            ScanDaten.D_check = result;
            return true;
        }

        // one line from the solver: wavelength, cos Delta, tan Psi
        static bool ReadResult(Process p, out Complex value)
        {
            // Reading to the end before WaitForExit keeps a child blocked on a full pipe from
            // stalling both sides.
            string line = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            value = Complex.Zero;
            string[] parts = line.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            double cosDelta, tanPsi;
            // A non-zero exit code, fewer than three tokens or an unparsable number fails the run;
            // token 0, the wavelength, is not checked.
            if (p.ExitCode != 0 || parts.Length < 3
                || !double.TryParse(parts[1], NumberStyles.Float, inv, out cosDelta)
                || !double.TryParse(parts[2], NumberStyles.Float, inv, out tanPsi))
                return false;
            // cos Delta goes into Real and tan Psi into Imaginary, the layout DrawCurve reads.
            value = new Complex(cosDelta, tanPsi);
            return true;
        }

        // Spectra plot: cos Delta and tan Psi of meas (and of sim when use == 2) against the wavelength in nm, y from -ymax to ymax.
        public static void OnPaint(Graphics g, double ymax, int use, double[] wvl, Complex[] meas, Complex[] sim)
        {
            RectangleF area = g.VisibleClipBounds;
            float left = 60, top = 30, right = area.Width - 20, bottom = area.Height - 45;
            Font font = SystemFonts.DefaultFont;
            g.DrawRectangle(Pens.Black, left, top, right - left, bottom - top);
            if (wvl == null || meas == null || wvl.Length == 0) return;
            // A non-positive ymax would divide by zero in py.
            if (ymax <= 0) ymax = 1;
            // Wavelengths come in µm and are shown in nm. The first and last entries bound the x
            // axis, so the array is taken as ascending.
            double wmin = 1000 * wvl[0], wmax = 1000 * wvl[wvl.Length - 1];
            // A single wavelength would give a zero-width range; widening by ±1 nm puts its point
            // mid-axis.
            if (wmax == wmin) { wmin -= 1; wmax += 1; }
            Func<double, float> px = w => (float)(left + (1000 * w - wmin) / (wmax - wmin) * (right - left));
            // y is clamped to ±ymax and drawn downwards: with ymax 1, y 0.5 lands a quarter of the
            // way from the top.
            Func<double, float> py = y => (float)(top + (ymax - Math.Max(-ymax, Math.Min(ymax, y))) / (2 * ymax) * (bottom - top));

            g.DrawLine(Pens.Gray, left, py(0), right, py(0));
            for (int i = 0; i <= 4; i++)
            {
                // i = 0..4 gives y = ymax, ymax/2, 0, -ymax/2 and -ymax, and wavelengths at
                // quarters of the range; px takes µm, hence w / 1000.
                double y = ymax * (1 - i / 2.0), w = wmin + (wmax - wmin) * i / 4;
                g.DrawString(y.ToString("F2"), font, Brushes.Black, 5, py(y) - 6);
                g.DrawString(w.ToString("F0"), font, Brushes.Black, px(w / 1000) - 12, bottom + 5);
            }
            g.DrawString("wavelength / nm", font, Brushes.Black, (left + right) / 2 - 40, bottom + 22);

            DrawCurve(g, px, py, wvl, meas, false, Pens.Blue, Brushes.Blue, "cos Delta meas", left + 10, 5);
            DrawCurve(g, px, py, wvl, meas, true, Pens.Red, Brushes.Red, "tan Psi meas", left + 130, 5);
            if (use == 2 && sim != null)
            {
                DrawCurve(g, px, py, wvl, sim, false, Pens.Green, Brushes.Green, "cos Delta sim", left + 250, 5);
                DrawCurve(g, px, py, wvl, sim, true, Pens.DarkOrange, Brushes.DarkOrange, "tan Psi sim", left + 370, 5);
            }
        }

        static void DrawCurve(Graphics g, Func<double, float> px, Func<double, float> py, double[] wvl, Complex[] values,
            bool tanPsi, Pen pen, Brush brush, string name, float xLabel, float yLabel)
        {
            // Only as many points as both arrays hold are drawn.
            int n = Math.Min(wvl.Length, values.Length);
            for (int i = 0; i < n; i++)
            {
                double v = tanPsi ? values[i].Imaginary : values[i].Real;
                g.FillEllipse(brush, px(wvl[i]) - 2, py(v) - 2, 4, 4);
                if (i > 0)
                {
                    double v0 = tanPsi ? values[i - 1].Imaginary : values[i - 1].Real;
                    g.DrawLine(pen, px(wvl[i - 1]), py(v0), px(wvl[i]), py(v));
                }
            }
            g.DrawString(name, SystemFonts.DefaultFont, brush, xLabel, yLabel);
        }
    }
}
