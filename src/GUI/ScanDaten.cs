/*
 * Static fields that the forms and GetFkt share, with no logic of their own. Lengths are kept in
 * µm even where the boxes show nm, so a 150 nm CD is stored as 0.150.
 */
using System.Numerics;

namespace GUI
{
    // Shared state of the Model and Search tabs: lengths in µm, angles in degrees, wavelengths in µm.
    public static class ScanDaten
    {
        public static bool ChkAng, ChkAng2, ChkCD2, ChkH1, ChkH2, ChkH3, ChkH3R, ChkH4, ChkH4E, ChkInvert, ChkPer, ChkRound, ChkSearch, ChkTopRound, ChkWidth;
        public static bool CoupleAng, CoupleCD, Escape, IsStart, UserStop, RunParallel, SlantPar, SymTrap;
        public static bool Mat1, Mat2, Mat2a, Mat3, Mat3a, Mat4, MatSub;
        public static bool OpMode = true;

        public static int NoL, Slices_cr, Slices_slant, Slices_tcr, Trunc;

        /// <summary>
        /// AOI and PHI are in degrees; a PHI of exactly 0 makes RunSimulation pick the 1damat
        /// solver.
        /// </summary>
        public static double AOI, PHI, Peri, Cd, Cd2, Ang, Ang2, H1, H2, H3, H3R, H4, H4E, Round, TopRound, Ymax, Ymax2;
        public static double Best_ang, Best_ang2, Best_b, Best_b2, Best_cr, Best_h1, Best_h2, Best_h3, Best_h3r, Best_h4, Best_h4e, Best_p, Best_tcr;
        public static double Delta_Ang, Delta_Ang2, Delta_CD, Delta_CD2, Delta_H1, Delta_H2, Delta_H3, Delta_H3R, Delta_H4, Delta_H4E, Delta_P, Delta_Round, Delta_TopRound;
        public static double Max_Ang, Max_Ang2, Max_CD, Max_CD2, Max_H1, Max_H2, Max_H3, Max_H3R, Max_H4, Max_H4E, Max_P, Max_Round, Max_TopRound;
        public static double Min_Ang, Min_Ang2, Min_CD, Min_CD2, Min_H1, Min_H2, Min_H3, Min_H3R, Min_H4, Min_H4E, Min_P, Min_Round, Min_TopRound;

        /// <summary>
        /// Complex n + ik: Real holds n and Imaginary holds k, as written into the stack file.
        /// </summary>
        public static Complex Nk1, Nk2, Nk2a, Nk3, Nk3a, Nk4, Nks;

        /// <summary>
        /// RunSimulation starts one solver run per entry, and OnPaint takes the first and last
        /// entries as the x range.
        /// </summary>
        public static double[] Wvl;
        // measured (Dmeas; Dmeas2 for OpMode false), simulated (D_check), best fit (D_searched)
        public static Complex[] Dmeas, Dmeas2, D_check, D_searched;

        public static string[] FNameMeas = { "" };
        /// <summary>
        /// GetFkt reads only element 0 of each array, the material's table path.
        /// </summary>
        public static string[] Fmat1 = { "" }, Fmat2 = { "" }, Fmat2a = { "" }, Fmat3 = { "" }, Fmat3a = { "" }, Fmat4 = { "" }, FmatSub = { "" };
    }
}
