// Stand-in for the external grating solver unigit (run as unigit_1damat.exe and unigit_coamat.exe).
// It computes the zeroth-order reflection of the OCD stack by rigorous coupled-wave analysis of a 1D
// grating in planar mounting (TE and TM, Li's inverse rule for TM, enhanced transmittance matrix).
// unigit_coamat.exe is the same program: it leaves the azimuth PHI out and computes planar mounting.
// Call: <exe> <wavelength in um> <index> 0, in a directory holding unigit.ctr (input, stack, output paths).
// Gives back one line "wavelength cosDelta tanPsi" (rp/rs = tanPsi e^(i Delta)) on standard output and in the output file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;

namespace Unigit
{
    // One slice of the stack: a line [Left, Right] of one material in the other, or a homogeneous film when both are equal.
    class Slice
    {
        public double Thickness, Left, Right;
        public Complex EpsLine, EpsSpace;
    }

    static class Program
    {
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        static int Main(string[] args)
        {
            try
            {
                double wl = double.Parse(args[0], inv);
                string[] ctr = File.ReadAllLines("unigit.ctr").Select(l => l.Trim().Trim('\'').Replace('\\', '/')).Where(l => l != "").ToArray();
                double[] input = File.ReadAllLines(ctr[0]).Where(l => l.Trim() != "").Select(l => double.Parse(l.Trim(), inv)).ToArray();
                Stack stack = new Stack(File.ReadAllLines(ctr[1]), wl, (int)input[3], (int)input[4], (int)input[5]);
                Complex rp = Reflection(stack, wl, input[0], (int)input[2], false);
                Complex rs = Reflection(stack, wl, input[0], (int)input[2], true);
                Complex rho = rp / rs;
                string line = args[0] + " " + Math.Cos(rho.Phase).ToString("R", inv) + " " + rho.Magnitude.ToString("R", inv);
                for (int tries = 0; ; tries++)
                {
                    try { File.WriteAllText(ctr[2], line + Environment.NewLine); break; }
                    catch (IOException) when (tries < 20) { System.Threading.Thread.Sleep(10); }
                }
                Console.WriteLine(line);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("unigit: " + ex.Message);
                return 1;
            }
        }

        // Zeroth-order reflection coefficient (E field for TE, H field for TM) from the ambient (n = 1).
        static Complex Reflection(Stack stack, double wl, double aoi, int trunc, bool te)
        {
            int n = 2 * trunc + 1;
            var M = Matrix<Complex>.Build;
            double k0 = 2 * Math.PI / wl;
            Complex[] kx = new Complex[n];
            for (int i = 0; i < n; i++) kx[i] = Math.Sin(aoi * Math.PI / 180) + (i - trunc) * wl / stack.Period;
            Matrix<Complex> Kx = M.DiagonalOfDiagonalArray(kx);

            // tangential field matrices of the substrate, then layer by layer up to the ambient
            Matrix<Complex> f = M.DenseIdentity(n), g = Homogeneous(kx, stack.EpsSubstrate, te, out _);
            for (int l = stack.Slices.Count - 1; l >= 0; l--)
            {
                Slice s = stack.Slices[l];
                Vector<Complex> q;
                Matrix<Complex> W, V;
                if (s.EpsLine == s.EpsSpace || s.Right - s.Left <= 0 || s.Right - s.Left >= stack.Period)
                {
                    Complex eps = s.Right - s.Left <= 0 ? s.EpsSpace : s.EpsLine;
                    W = M.DenseIdentity(n);
                    V = Homogeneous(kx, eps, te, out q);
                }
                else
                {
                    Matrix<Complex> E = Toeplitz(s, stack.Period, n, false), A = Toeplitz(s, stack.Period, n, true);
                    Matrix<Complex> op = te ? Kx * Kx - E : A.Inverse() * (Kx * E.Inverse() * Kx - M.DenseIdentity(n));
                    var evd = op.Evd();
                    W = evd.EigenVectors;
                    q = evd.EigenValues.Map(Branch);
                    V = (te ? W : A * W) * M.DiagonalOfDiagonalVector(q);
                }
                Matrix<Complex> X = M.DiagonalOfDiagonalVector(q.Map(x => Complex.Exp(-x * k0 * s.Thickness)));
                Matrix<Complex> wf = W.Solve(f), vg = V.Solve(g);
                Matrix<Complex> a = 0.5 * (wf + vg), b = 0.5 * (wf - vg);
                Matrix<Complex> t = X * b * a.Inverse() * X;
                f = W * (M.DenseIdentity(n) + t);
                g = V * (M.DenseIdentity(n) - t);
            }
            Matrix<Complex> vI = Homogeneous(kx, Complex.One, te, out _);
            Vector<Complex> delta = Vector<Complex>.Build.Dense(n);
            delta[trunc] = 1;
            Vector<Complex> T = (g + vI * f).Solve(2 * (vI * delta));
            return (f * T)[trunc] - 1;
        }

        // W = I, and V = Q (TE) or Q / eps (TM), of a homogeneous medium
        static Matrix<Complex> Homogeneous(Complex[] kx, Complex eps, bool te, out Vector<Complex> q)
        {
            q = Vector<Complex>.Build.Dense(kx.Length, i => Branch(kx[i] * kx[i] - eps));
            return Matrix<Complex>.Build.DiagonalOfDiagonalVector(te ? q : q / eps);
        }

        // the root whose wave exp(-q z) runs or decays into +z
        static Complex Branch(Complex q2)
        {
            Complex q = Complex.Sqrt(q2);
            if (q.Real < 0 || (Math.Abs(q.Real) < 1e-12 * Math.Max(1, q.Magnitude) && q.Imaginary > 0)) q = -q;
            return q;
        }

        // Toeplitz matrix of the Fourier coefficients of eps(x), or of 1/eps(x)
        static Matrix<Complex> Toeplitz(Slice s, double period, int n, bool inverse)
        {
            Complex line = inverse ? 1 / s.EpsLine : s.EpsLine, space = inverse ? 1 / s.EpsSpace : s.EpsSpace;
            Complex[] c = new Complex[2 * n - 1];
            for (int m = -(n - 1); m < n; m++)
            {
                Complex part = m == 0 ? (Complex)((s.Right - s.Left) / period)
                    : (Complex.Exp(new Complex(0, -2 * Math.PI * m * s.Left / period)) - Complex.Exp(new Complex(0, -2 * Math.PI * m * s.Right / period)))
                      / new Complex(0, 2 * Math.PI * m);
                c[m + n - 1] = (line - space) * part + (m == 0 ? space : Complex.Zero);
            }
            return Matrix<Complex>.Build.Dense(n, n, (i, j) => c[i - j + n - 1]);
        }
    }

    // The stack file written by OCD (layers from the substrate up), cut into slices from the top down.
    class Stack
    {
        public double Period;
        public Complex EpsSubstrate;
        public List<Slice> Slices = new List<Slice>();

        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        readonly string[] lines;
        int next;
        readonly double wl;

        public Stack(string[] fileLines, double wavelength, int slicesSlant, int slicesCr, int slicesTcr)
        {
            lines = fileLines;
            wl = wavelength;
            next = 1;
            Period = Values()[0];
            int layers = (int)Values()[0];
            next = 6;                        // after the comments and the ambient (n = 1)
            EpsSubstrate = Material();
            next++;
            var up = new List<Slice>();       // slices from the substrate up
            int gratings = 0, films = 0;
            double footLeft = 0, footRight = 0;
            Complex eps4 = 0, eps3a = 0;
            double h4 = 0, h4e = 0;
            for (int layer = 0; layer < layers; layer++)
            {
                int id = (int)Values()[0];
                if (id == 1)
                {
                    Complex eps = Material();
                    double[] v = Values();
                    if (films++ == 0 && v.Length > 1) { eps4 = eps; h4 = v[0]; h4e = Math.Min(v[1], v[0]); continue; }
                    up.Add(Film(v[0], eps));
                    continue;
                }
                Values();                    // number of parts: 2
                Complex epsLine = Material();
                double xLine = Values()[0];
                Complex epsSpace = Material();
                double xSpace = Values()[0];
                double[] h = Values();
                double width = xLine - xSpace + Period, center = (xLine + xSpace - Period) / 2;
                var down = new List<Slice>();
                if (gratings++ == 0)
                {
                    // trapezoid: width at mid-height, left and right wall angles, bottom corner rounding
                    double ht = h[0], round = Math.Min(h[3], ht);
                    double cot1 = Cot(h[1]), cot2 = Cot(h[2]);
                    Func<double, double> left = d => center - width / 2 + (d - ht / 2) * cot1;
                    Func<double, double> right = d => center + width / 2 + (d - ht / 2) * cot2;
                    int ns = Math.Max(1, slicesSlant), nc = Math.Max(1, slicesCr);
                    for (int k = 0; k < ns; k++)
                    {
                        double dm = (ht - round) * (k + 0.5) / ns;
                        down.Add(Cut((ht - round) / ns, epsLine, epsSpace, left(dm), right(dm)));
                    }
                    double fillet = 0;
                    for (int i = 0; i < nc && round > 0; i++)
                    {
                        fillet = round * (1 - Math.Sqrt(nc * nc - i * i) / nc);
                        double dm = ht - round + round * (i + 0.5) / nc;
                        down.Add(Cut(round / nc, epsLine, epsSpace, left(dm) - fillet, right(dm) + fillet));
                    }
                    footLeft = left(ht) - fillet;
                    footRight = right(ht) + fillet;
                    eps3a = epsSpace;
                }
                else
                {
                    // line with its top corners rounded
                    double tr = Math.Min(h.Length > 2 ? h[2] : 0, h[0]);
                    int nt = Math.Max(1, slicesTcr);
                    double above = 0;
                    for (int i = nt - 1; i >= 0 && tr > 0; i--)
                    {
                        double depth = i == 0 ? tr : tr * (1 - Math.Sqrt(nt * nt - (nt - i) * (nt - i)) / nt);
                        double inset = i * tr / nt;
                        down.Add(Cut(depth - above, epsLine, epsSpace, center - width / 2 + inset, center + width / 2 - inset));
                        above = depth;
                    }
                    down.Add(Cut(h[0] - tr, epsLine, epsSpace, center - width / 2, center + width / 2));
                }
                down.Reverse();
                up.AddRange(down);
            }
            // layer 4: its top H4E etched under the foot of the trapezoid, the space filled like the trapezoid's
            up.Insert(0, Cut(h4e, eps4, eps3a, footLeft, footRight));
            up.Insert(0, Film(h4 - h4e, eps4));
            up.Reverse();
            Slices = up.Where(s => s.Thickness > 0).ToList();
        }

        static double Cot(double degrees)
        {
            return Math.Cos(degrees * Math.PI / 180) / Math.Sin(degrees * Math.PI / 180);
        }

        static Slice Film(double thickness, Complex eps)
        {
            return new Slice { Thickness = thickness, EpsLine = eps, EpsSpace = eps, Left = 0, Right = 0 };
        }

        Slice Cut(double thickness, Complex epsLine, Complex epsSpace, double left, double right)
        {
            if (right < left) right = left;
            if (right - left > Period) right = left + Period;
            return new Slice { Thickness = thickness, EpsLine = epsLine, EpsSpace = epsSpace, Left = left, Right = right };
        }

        double[] Values()
        {
            return lines[next++].Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(v => double.Parse(v, inv)).ToArray();
        }

        // a material: mode line, then "n, k" or 'file'; eps = (n + ik)^2
        Complex Material()
        {
            int mode = (int)Values()[0];
            if (mode == 0)
            {
                double[] nk = Values();
                return Complex.Pow(new Complex(nk[0], nk[1]), 2);
            }
            string file = lines[next++].Trim().Trim('\'').Replace('\\', '/');
            double nm = 1000 * wl;
            var table = new List<double[]>();
            foreach (string l in File.ReadAllLines(file))
            {
                string[] parts = l.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                double[] row = new double[3];
                if (parts.Length >= 3 && double.TryParse(parts[0], NumberStyles.Float, inv, out row[0])
                    && double.TryParse(parts[1], NumberStyles.Float, inv, out row[1]) && double.TryParse(parts[2], NumberStyles.Float, inv, out row[2]))
                    table.Add(row);
            }
            if (table.Count == 0) throw new InvalidDataException("no n, k values in " + file);
            table.Sort((x, y) => x[0].CompareTo(y[0]));
            int j = 1;
            while (j < table.Count - 1 && table[j][0] < nm) j++;
            double[] lo = table[Math.Max(0, j - 1)], hi = table[Math.Min(j, table.Count - 1)];
            double t = hi[0] == lo[0] ? 0 : Math.Max(0, Math.Min(1, (nm - lo[0]) / (hi[0] - lo[0])));
            return Complex.Pow(new Complex(lo[1] + t * (hi[1] - lo[1]), lo[2] + t * (hi[2] - lo[2])), 2);
        }
    }
}
