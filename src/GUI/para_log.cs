/*
 * Holds one fit-log entry as fifteen read-only numbers fixed at construction, so a logged row
 * cannot change after it is created.
 */
namespace GUI
{
    // One row of the fit log grid on the Search tab: each property is a column.
    public class para_log
    {
        /// <summary>
        /// Arguments are positional and all double, so passing them in the wrong order still
        /// compiles but fills the wrong columns.
        /// </summary>
        public para_log(double iteration, double cd, double cd2, double ang, double ang2, double h1, double h2, double topRound,
            double h3, double round, double h3r, double h4, double h4e, double period, double chisq)
        {
            Iteration = iteration; CD = cd; CD2 = cd2; Ang = ang; Ang2 = ang2; H1 = h1; H2 = h2; TopRound = topRound;
            H3 = h3; Round = round; H3R = h3r; H4 = h4; H4E = h4e; Period = period; Chisq = chisq;
        }

        /// <summary>
        /// The iteration count is stored as a double like every other column.
        /// </summary>
        public double Iteration { get; }
        public double CD { get; }
        public double CD2 { get; }
        public double Ang { get; }
        public double Ang2 { get; }
        public double H1 { get; }
        public double H2 { get; }
        public double TopRound { get; }
        public double H3 { get; }
        public double Round { get; }
        public double H3R { get; }
        public double H4 { get; }
        public double H4E { get; }
        public double Period { get; }
        public double Chisq { get; }
    }
}
