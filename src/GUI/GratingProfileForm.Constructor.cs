/*
 * Holds the state and start-up logic of a user control for editing a layered grating profile:
 * layer heights, critical dimensions, period, angles, rounding, optical constants and the scan
 * range of each. The constructor builds the controls, parses their designer-set text into the
 * private fields, then copies those values into the shared ScanDaten members that other code
 * reads. Lengths are multiplied by 1e-3 on the way into ScanDaten, while angles, diffraction order
 * and slice counts are copied unchanged. The TextChanged handlers keep each complex index in
 * ScanDaten in step with its n and k boxes, rebuilding it from both boxes on any edit.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Numerics;
using System.Threading;
using System.Windows.Forms;


namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {
        /// <summary>
        /// Layer heights as typed in the text boxes; the constructor stores each one in ScanDaten
        /// divided by 1000, so a box reading 250 becomes 0.25 there.
        /// </summary>
        private double layerHeight1, layerHeight2, layerHeight3,layerHeight3r, layerHeight4,layerHeight4e;
        /// <summary>
        /// Real parts of the layer indices; each one is paired with the matching extinction field
        /// below to form a Complex value in ScanDaten.
        /// </summary>
        private double refractiveIndex1, refractiveIndex2, refractiveIndex2a, refractiveIndex3, refractiveIndex3a, RefractiveIndex4;
        /// <summary>
        /// Imaginary parts matching the index fields above, so Nk1 is built as
        /// Complex(refractiveIndex1, extinction1).
        /// </summary>
        private double extinction1, extinction2, extinction2a, extinction3, extinction3a, Extinction4;
        private Bitmap myImage;
        /// <summary>
        /// Slice counts parsed as integers and copied unscaled to ScanDaten.Slices_cr, Slices_tcr
        /// and Slices_slant.
        /// </summary>
        private int sliceCr, sliceTcr, slc_slant;
        private int decide = 0;
        /// <summary>
        /// Width and period values in text-box units; ScanDaten receives them multiplied by 1e-3.
        /// </summary>
        private double CriticalDimension, CriticalDimension2, period;
        /// <summary>
        /// Angle values are copied to ScanDaten as typed, with no 1e-3 factor, unlike the lengths.
        /// </summary>
        private double SlantAngle, MaxAng, MinAng, DeltaAng;
        private double Angle2, MaxAng2, MinAng2, DeltaAng2;
        /// <summary>
        /// Scan step sizes for the length parameters; together with the min_ and max_ fields below
        /// they form a min, max, step triple for each scannable length, all scaled by 1e-3 before
        /// reaching ScanDaten.
        /// </summary>
        private double delta_CD, delta_CD2, delta_h1, delta_h2, delta_h3, delta_h3r, delta_h4, delta_h4e, delta_p;
        /// <summary>
        /// Rounding value with its scan range; unlike the angles, these are scaled by 1e-3 when
        /// copied to ScanDaten.
        /// </summary>
        private double Round, MaxRound, MinRound, DeltaRound;
        private double TopRound, MaxTopRound, MinTopRound, DeltaTopRound;
        
        /// <summary>
        /// Lower bounds of the length scan ranges, read from the matching Min text boxes.
        /// </summary>
        private double min_h1, min_h2, min_h3, min_h3r, min_h4, min_h4e, min_CD, min_CD2, min_p;
        /// <summary>
        /// Upper bounds of the length scan ranges, read from the matching Max text boxes.
        /// </summary>
        private double max_h1, max_h2, max_h3, max_h3r, max_h4, max_h4e, max_CD, max_CD2, max_p;
        /// <summary>
        /// Illumination angles, passed to ScanDaten.AOI and ScanDaten.PHI without scaling.
        /// </summary>
        private double angleOfIncidence, azimuth;
        /// <summary>
        /// The constructor does not go through these fields; it builds substrateComplexIndex
        /// directly from textBox_ns and textBox_k s instead.
        /// </summary>
        private double substrateIndex, substrateExtinction;
        /// <summary>
        /// Material file names, taken from the text of the labelMatFname labels and stored in
        /// element 0 of the matching ScanDaten arrays.
        /// </summary>
        private string fmat1, fmat2, fmat3, fmat4, fmat2a, fmat3a, fmatsub;
        /// <summary>
        /// Diffraction order, parsed as an integer and passed on as ScanDaten.Trunc.
        /// </summary>
        private int order;
        /// <summary>
        /// Container that the designer-generated InitializeComponent uses for components needing
        /// disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Substrate n + ik, with the real part from textBox_ns and the imaginary part from
        /// textBox_ks.
        /// </summary>
        private Complex substrateComplexIndex;
        /// <summary>
        /// Designer-created controls follow; most scannable parameters have a value box, a check
        /// box and Min, Max and Delta boxes that feed the fields above.
        /// </summary>
        private System.Windows.Forms.Label labelH1;
        private System.Windows.Forms.TextBox textBoxH1;
        private System.Windows.Forms.Label labelMat1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelMatFname1;
        private System.Windows.Forms.Button buttonMaterial1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_wr;
        private System.Windows.Forms.RadioButton rB_nonpar;
        private System.Windows.Forms.RadioButton radioParallel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxH1;
        private System.Windows.Forms.TextBox textBoxH1Min;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxH1Delta;
        private System.Windows.Forms.TextBox textBoxH1Max;
        private System.Windows.Forms.TextBox textBoxOrder;
        private System.Windows.Forms.Label labelOrder;
        private System.Windows.Forms.TextBox textBox_k1;
        private System.Windows.Forms.TextBox textBox_n1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_k2;
        private System.Windows.Forms.TextBox textBox_n2;
        private System.Windows.Forms.TextBox textBoxH2Delta;
        private System.Windows.Forms.TextBox textBoxH2Max;
        private System.Windows.Forms.TextBox textBoxH2Min;
        private System.Windows.Forms.CheckBox checkBoxH2;
        private System.Windows.Forms.Button buttonMaterial2;
        private System.Windows.Forms.Label labelMatFname2;
        private System.Windows.Forms.Label labelH2;
        private System.Windows.Forms.TextBox textBoxH2;
        private System.Windows.Forms.Label labelMat2;
        private System.Windows.Forms.CheckBox checkBoxMatSel1;
        private System.Windows.Forms.Button buttonMaterial2a;
        private System.Windows.Forms.CheckBox checkBoxMatSel2a;
        private System.Windows.Forms.TextBox textBox_k2a;
        private System.Windows.Forms.TextBox textBox_n2a;
        private System.Windows.Forms.Label labelMatFname2a;
        private System.Windows.Forms.CheckBox checkBoxMatSel2;
        private System.Windows.Forms.Label labelPeriode;
        /// <summary>
        /// Public, so code outside this control can read or set the period text directly.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxPeriode;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonMaterial3a;
        private System.Windows.Forms.CheckBox checkBoxMatSel3a;
        private System.Windows.Forms.TextBox textBox_k3a;
        private System.Windows.Forms.TextBox textBox_n3a;
        private System.Windows.Forms.CheckBox checkBoxMatSel3;
        private System.Windows.Forms.TextBox textBox_k3;
        private System.Windows.Forms.TextBox textBox_n3;
        private System.Windows.Forms.TextBox textBoxH3Delta;
        private System.Windows.Forms.TextBox textBoxH3Max;
        private System.Windows.Forms.TextBox textBoxH3Min;
        private System.Windows.Forms.CheckBox checkBoxH3;
        private System.Windows.Forms.Button buttonMaterial3;
        private System.Windows.Forms.Label labelMatFname3;
        private System.Windows.Forms.Label labelH3;
        private System.Windows.Forms.TextBox textBoxH3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxMatSel4;
        private System.Windows.Forms.TextBox textBox_k4;
        private System.Windows.Forms.TextBox textBox_n4;
        private System.Windows.Forms.TextBox textBoxH4Delta;
        private System.Windows.Forms.TextBox textBoxH4Max;
        private System.Windows.Forms.TextBox textBoxH4Min;
        private System.Windows.Forms.CheckBox checkBoxH4;
        private System.Windows.Forms.Button buttonMaterial4;
        private System.Windows.Forms.Label labelMatFname4;
        private System.Windows.Forms.Label labelH4;
        private System.Windows.Forms.TextBox textBoxH4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxAngDelta;
        private System.Windows.Forms.TextBox textBoxAngMax;
        private System.Windows.Forms.TextBox textBoxAngMin;
        private System.Windows.Forms.CheckBox checkBoxAng;
        private System.Windows.Forms.Label labelAngle;
        private System.Windows.Forms.TextBox textBoxAng;
        private System.Windows.Forms.TextBox textBoxCDDelta;
        private System.Windows.Forms.TextBox textBoxCDMax;
        private System.Windows.Forms.TextBox textBoxCDMin;
        private System.Windows.Forms.CheckBox checkBoxCD;
        private System.Windows.Forms.Label labelCD;
        private System.Windows.Forms.TextBox textBoxCD;
        /// <summary>
        /// Public like textBoxPeriode, so the azimuth text can be reached from outside the control.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxPHI;
        private System.Windows.Forms.Label labelPHI;
        private System.Windows.Forms.TextBox textBoxAOI;
        private System.Windows.Forms.Label labelAOI;
        private System.Windows.Forms.CheckBox checkBoxMatSub;
        private System.Windows.Forms.TextBox textBox_ks;
        private System.Windows.Forms.TextBox textBox_ns;
        private System.Windows.Forms.Button buttonMaterialSub;
        private System.Windows.Forms.Label labelFnameSub;
        private System.Windows.Forms.Label labelSub;
        private System.Windows.Forms.Button buttonLoad_Stack;
        private System.Windows.Forms.Label labelStack;
        private System.Windows.Forms.Button buttonSaveStack;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labelMatFname3a;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxH3RDelta;
        private System.Windows.Forms.CheckBox checkBoxH3R;
        private System.Windows.Forms.TextBox textBoxH3RMax;
        private System.Windows.Forms.TextBox textBoxH3R;
        private System.Windows.Forms.TextBox textBoxH3RMin;
        private System.Windows.Forms.Label labelH3R;
        private System.Windows.Forms.TextBox textBoxRoundDelta;
        private System.Windows.Forms.TextBox textBoxRoundMax;
        private System.Windows.Forms.TextBox textBoxRoundMin;
        private System.Windows.Forms.CheckBox checkBoxRounding;
        private System.Windows.Forms.Label labelRounding;
        private System.Windows.Forms.TextBox textBoxRounding;
        private System.Windows.Forms.CheckBox checkBoxP;
        private System.Windows.Forms.TextBox textBoxPDelta;
        private System.Windows.Forms.TextBox textBoxPMax;
        private System.Windows.Forms.TextBox textBoxPMin;
        private System.Windows.Forms.TextBox textBoxCD2Delta;
        private System.Windows.Forms.TextBox textBoxCD2Max;
        private System.Windows.Forms.TextBox textBoxCD2Min;
        private System.Windows.Forms.CheckBox checkBoxCD2;
        private System.Windows.Forms.Label labelTxtCD2;
        private System.Windows.Forms.TextBox textBoxCD2;
        private System.Windows.Forms.TextBox textBoxTopRoundDelta;
        private System.Windows.Forms.TextBox textBoxTopRoundMax;
        private System.Windows.Forms.TextBox textBoxTopRoundMin;
        private System.Windows.Forms.CheckBox checkBoxTopRound;
        private System.Windows.Forms.Label labelTopRound;
        private System.Windows.Forms.TextBox textBoxTopRound;
        private System.Windows.Forms.TextBox textBoxAng2Delta;
        private System.Windows.Forms.TextBox textBoxAng2Max;
        private System.Windows.Forms.TextBox textBoxAng2Min;
        private System.Windows.Forms.CheckBox checkBoxAng2;
        private System.Windows.Forms.Label labelAngle2;
        private System.Windows.Forms.TextBox textBoxAng2;
        private System.Windows.Forms.Button buttonLoad_Setup;
        private System.Windows.Forms.Button button_Save_Data;
        private System.Windows.Forms.Label label_slc;
        private System.Windows.Forms.GroupBox groupBox_slc;
        private System.Windows.Forms.TextBox textBox_slc_slant;
        private System.Windows.Forms.TextBox textBox_slc_cr;
        private System.Windows.Forms.TextBox textBox_slc_tcr;
        private System.Windows.Forms.TextBox textBoxH4EDelta;
        private System.Windows.Forms.TextBox textBoxH4EMax;
        private System.Windows.Forms.TextBox textBoxH4EMin;
        private System.Windows.Forms.CheckBox checkBoxH4E;
        private System.Windows.Forms.Label labelH4E;
        private System.Windows.Forms.TextBox textBoxH4E;
        private System.Windows.Forms.GroupBox groupBoxCoupling;
        private System.Windows.Forms.CheckBox checkBoxCouplingAng;
        private System.Windows.Forms.CheckBox checkBoxCoupleCD2;
        private System.Windows.Forms.Label labelTxtCoupling;
        private System.Windows.Forms.Button buttonNotepad;
        private System.Windows.Forms.RadioButton rB_symTrap;

        /// <summary>
        /// Builds the controls, parses their default text into fields and pushes the whole starting
        /// parameter set into ScanDaten; any box whose designer text is not a number makes
        /// double.Parse throw, so construction fails.
        /// </summary>
        public GratingProfileForm()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Sets en-US as the current thread's culture, so later culture-sensitive formatting
            // and parsing on this thread use '.' as the decimal separator; the parses below name
            // InvariantCulture explicitly and do not depend on it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // These reads need InitializeComponent to have run first, because every text box and
            // label is created there.
            layerHeight1 = double.Parse(textBoxH1.Text, CultureInfo.InvariantCulture);
            layerHeight2 = double.Parse(textBoxH2.Text, CultureInfo.InvariantCulture);
            layerHeight3 = double.Parse(textBoxH3.Text, CultureInfo.InvariantCulture);
            layerHeight3r = double.Parse(textBoxH3R.Text, CultureInfo.InvariantCulture);
            layerHeight4 = double.Parse(textBoxH4.Text, CultureInfo.InvariantCulture);
            layerHeight4e = double.Parse(textBoxH4E.Text, CultureInfo.InvariantCulture);
            refractiveIndex1 = double.Parse(textBox_n1.Text, CultureInfo.InvariantCulture);
            refractiveIndex2 = double.Parse(textBox_n2.Text, CultureInfo.InvariantCulture);
            refractiveIndex3 = double.Parse(textBox_n3.Text, CultureInfo.InvariantCulture);
            RefractiveIndex4 = double.Parse(textBox_n4.Text, CultureInfo.InvariantCulture);
            refractiveIndex2a = double.Parse(textBox_n2a.Text, CultureInfo.InvariantCulture);
            refractiveIndex3a = double.Parse(textBox_n3a.Text, CultureInfo.InvariantCulture);
            extinction1 = double.Parse(textBox_k1.Text, CultureInfo.InvariantCulture);
            extinction2 = double.Parse(textBox_k2.Text, CultureInfo.InvariantCulture);
            extinction3 = double.Parse(textBox_k3.Text, CultureInfo.InvariantCulture);
            Extinction4 = double.Parse(textBox_k4.Text, CultureInfo.InvariantCulture);
            extinction2a = double.Parse(textBox_k2a.Text, CultureInfo.InvariantCulture);
            extinction3a = double.Parse(textBox_k3a.Text, CultureInfo.InvariantCulture);
            CriticalDimension = double.Parse(textBoxCD.Text, CultureInfo.InvariantCulture);
            CriticalDimension2 = double.Parse(textBoxCD2.Text, CultureInfo.InvariantCulture);
            period = double.Parse(textBoxPeriode.Text, CultureInfo.InvariantCulture);
            // Order and slice counts go through Int32.Parse, so text such as "10.0" in those boxes
            // throws here.
            order = Int32.Parse(textBoxOrder.Text, CultureInfo.InvariantCulture);
            // The real part is parsed from textBox_ns and the imaginary part from textBox_ks,
            // giving n + ik for the substrate.
            substrateComplexIndex = new Complex(double.Parse(textBox_ns.Text, CultureInfo.InvariantCulture), double.Parse(textBox_ks.Text, CultureInfo.InvariantCulture));
            delta_CD = double.Parse(textBoxCDDelta.Text, CultureInfo.InvariantCulture);
            delta_CD2 = double.Parse(textBoxCD2Delta.Text, CultureInfo.InvariantCulture);
            delta_h1 = double.Parse(textBoxH1Delta.Text, CultureInfo.InvariantCulture);
            delta_h2 = double.Parse(textBoxH2Delta.Text, CultureInfo.InvariantCulture);
            delta_h3 = double.Parse(textBoxH3Delta.Text, CultureInfo.InvariantCulture);
            delta_h3r = double.Parse(textBoxH3RDelta.Text, CultureInfo.InvariantCulture);
            delta_h4 = double.Parse(textBoxH4Delta.Text, CultureInfo.InvariantCulture);
            delta_h4e = double.Parse(textBoxH4EDelta.Text, CultureInfo.InvariantCulture);
            delta_p = double.Parse(textBoxPDelta.Text, CultureInfo.InvariantCulture);
            min_CD = double.Parse(textBoxCDMin.Text, CultureInfo.InvariantCulture);
            min_CD2 = double.Parse(textBoxCD2Min.Text, CultureInfo.InvariantCulture);
            min_h1 = double.Parse(textBoxH1Min.Text, CultureInfo.InvariantCulture);
            min_h2 = double.Parse(textBoxH2Min.Text, CultureInfo.InvariantCulture);
            min_h3 = double.Parse(textBoxH3Min.Text, CultureInfo.InvariantCulture);
            min_h3r = double.Parse(textBoxH3RMin.Text, CultureInfo.InvariantCulture);
            min_h4 = double.Parse(textBoxH4Min.Text, CultureInfo.InvariantCulture);
            min_h4e = double.Parse(textBoxH4EMin.Text, CultureInfo.InvariantCulture);
            min_p = double.Parse(textBoxPMin.Text, CultureInfo.InvariantCulture);
            max_CD = double.Parse(textBoxCDMax.Text, CultureInfo.InvariantCulture);
            max_CD2 = double.Parse(textBoxCD2Max.Text, CultureInfo.InvariantCulture);
            max_h1 = double.Parse(textBoxH1Max.Text, CultureInfo.InvariantCulture);
            max_h2 = double.Parse(textBoxH2Max.Text, CultureInfo.InvariantCulture);
            max_h3 = double.Parse(textBoxH3Max.Text, CultureInfo.InvariantCulture);
            max_h3r = double.Parse(textBoxH3RMax.Text, CultureInfo.InvariantCulture);
            max_h4 = double.Parse(textBoxH4Max.Text, CultureInfo.InvariantCulture);
            max_h4e = double.Parse(textBoxH4EMax.Text, CultureInfo.InvariantCulture);
            max_p = double.Parse(textBoxPMax.Text, CultureInfo.InvariantCulture);
            SlantAngle = double.Parse(textBoxAng.Text, CultureInfo.InvariantCulture);
            MaxAng = double.Parse(textBoxAngMax.Text, CultureInfo.InvariantCulture);
            MinAng = double.Parse(textBoxAngMin.Text, CultureInfo.InvariantCulture);
            DeltaAng = double.Parse(textBoxAngDelta.Text, CultureInfo.InvariantCulture);
            Angle2 = double.Parse(textBoxAng2.Text, CultureInfo.InvariantCulture);
            MaxAng2 = double.Parse(textBoxAng2Max.Text, CultureInfo.InvariantCulture);
            MinAng2 = double.Parse(textBoxAng2Min.Text, CultureInfo.InvariantCulture);
            DeltaAng2 = double.Parse(textBoxAng2Delta.Text, CultureInfo.InvariantCulture);
            Round = double.Parse(textBoxRounding.Text, CultureInfo.InvariantCulture);
            TopRound = double.Parse(textBoxTopRound.Text, CultureInfo.InvariantCulture);
            MaxRound = double.Parse(textBoxRoundMax.Text, CultureInfo.InvariantCulture);
            MinRound = double.Parse(textBoxRoundMin.Text, CultureInfo.InvariantCulture);
            DeltaRound = double.Parse(textBoxRoundDelta.Text, CultureInfo.InvariantCulture);
            MaxTopRound = double.Parse(textBoxTopRoundMax.Text, CultureInfo.InvariantCulture);
            MinTopRound = double.Parse(textBoxTopRoundMin.Text, CultureInfo.InvariantCulture);
            DeltaTopRound = double.Parse(textBoxTopRoundDelta.Text, CultureInfo.InvariantCulture);
            angleOfIncidence = double.Parse(textBoxAOI.Text, CultureInfo.InvariantCulture);
            azimuth = double.Parse(textBoxPHI.Text, CultureInfo.InvariantCulture);
            // Labels carry the material file names; their text is copied as-is, with no parsing.
            fmat1 = labelMatFname1.Text;
            fmat2 = labelMatFname2.Text;
            fmat3 = labelMatFname3.Text;
            fmat4 = labelMatFname4.Text;
            fmat2a = labelMatFname2a.Text;
            fmat3a = labelMatFname3a.Text;
            fmatsub = labelFnameSub.Text;
            slc_slant = Int32.Parse(textBox_slc_slant.Text, CultureInfo.InvariantCulture);
            sliceCr = Int32.Parse(textBox_slc_cr.Text, CultureInfo.InvariantCulture);
            sliceTcr = Int32.Parse(textBox_slc_tcr.Text, CultureInfo.InvariantCulture);
           
            // Slice counts reach ScanDaten as integers without scaling.
            ScanDaten.Slices_cr = sliceCr;
            ScanDaten.Slices_tcr = sliceTcr;
            ScanDaten.Slices_slant = slc_slant;
 
            // Each length goes in as value times 1e-3; for example, layerHeight1 = 120 becomes
            // ScanDaten.H1 = 0.12, and the same factor applies to its Delta, Min and Max values
            // below.
            ScanDaten.H1 = 1e-3 * layerHeight1;
            ScanDaten.H2 = 1e-3 * layerHeight2;
            ScanDaten.H3 = 1e-3 * layerHeight3;
            ScanDaten.H3R = 1e-3 * layerHeight3r;
            ScanDaten.H4 = 1e-3 * layerHeight4;
            ScanDaten.H4E = 1e-3 * layerHeight4e;
            ScanDaten.Cd = 1e-3 * CriticalDimension;
            ScanDaten.Cd2 = 1e-3 * CriticalDimension2;
            ScanDaten.Peri = 1e-3 * period;
            // The diffraction order is stored under the name Trunc.
            ScanDaten.Trunc = order;
            ScanDaten.Nks = substrateComplexIndex;
            // These flags get fixed start values and are not read from the matching check boxes,
            // so the stored state may differ from what the boxes show until other code updates it.
            ScanDaten.ChkH2 = true;
            ScanDaten.ChkPer = false;
            ScanDaten.ChkWidth = false;
            ScanDaten.ChkCD2 = true;
            ScanDaten.ChkAng = true;
            ScanDaten.ChkH3R = true;
            // Scan steps use the same 1e-3 factor as their base values, so each min, max, step
            // triple stays in one unit; for example, Min_H1 0.1, Max_H1 0.2 and Delta_H1 0.01
            // correspond to boxes reading 100, 200 and 10.
            ScanDaten.Delta_CD = 1e-3 * delta_CD;
            ScanDaten.Delta_CD2 = 1e-3 * delta_CD2;
            ScanDaten.Delta_H1 = 1e-3 * delta_h1;
            ScanDaten.Delta_H2 = 1e-3 * delta_h2;
            ScanDaten.Delta_H3 = 1e-3 * delta_h3;
            ScanDaten.Delta_H3R = 1e-3 * delta_h3r;
            ScanDaten.Delta_H4 = 1e-3 * delta_h4;
            ScanDaten.Delta_H4E = 1e-3 * delta_h4e;
            ScanDaten.Delta_P = 1e-3 * delta_p;
            ScanDaten.Min_CD = 1e-3 * min_CD;
            ScanDaten.Min_CD2 = 1e-3 * min_CD2;
            ScanDaten.Min_H1 = 1e-3 * min_h1;
            ScanDaten.Min_H2 = 1e-3 * min_h2;
            ScanDaten.Min_H3 = 1e-3 * min_h3;
            ScanDaten.Min_H3R = 1e-3 * min_h3r;
            ScanDaten.Min_H4 = 1e-3 * min_h4;
            ScanDaten.Min_H4E = 1e-3 * min_h4e;
            ScanDaten.Min_P = 1e-3 * min_p;
            ScanDaten.Max_CD = 1e-3 * max_CD;
            ScanDaten.Max_CD2 = 1e-3 * max_CD2;
            ScanDaten.Max_H1 = 1e-3 * max_h1;
            ScanDaten.Max_H2 = 1e-3 * max_h2;
            ScanDaten.Max_H3 = 1e-3 * max_h3;
            ScanDaten.Max_H3R = 1e-3 * max_h3r;
            ScanDaten.Max_H4 = 1e-3 * max_h4;
            ScanDaten.Max_H4E = 1e-3 * max_h4e;
            ScanDaten.Max_P = 1e-3 * max_p;
            // Fixed start value, set here rather than from a control.
            ScanDaten.ChkInvert = false;
            // Both angle sets are copied without the 1e-3 factor, so their scan ranges stay in the
            // units typed in the boxes.
            ScanDaten.Ang = SlantAngle;
            ScanDaten.Max_Ang = MaxAng;
            ScanDaten.Min_Ang = MinAng;
            ScanDaten.Delta_Ang = DeltaAng;
            ScanDaten.Ang2 = Angle2;
            ScanDaten.Max_Ang2 = MaxAng2;
            ScanDaten.Min_Ang2 = MinAng2;
            ScanDaten.Delta_Ang2 = DeltaAng2;
            // Rounding values are treated as lengths here and are multiplied by 1e-3, unlike the
            // angles just above.
            ScanDaten.Round = 1e-3 * Round;
            ScanDaten.Max_Round = 1e-3 * MaxRound;
            ScanDaten.Min_Round = 1e-3 * MinRound;
            ScanDaten.Delta_Round = 1e-3 * DeltaRound;
            ScanDaten.TopRound = 1e-3 * TopRound;
            ScanDaten.Max_TopRound = 1e-3 * MaxTopRound;
            ScanDaten.Min_TopRound = 1e-3 * MinTopRound;
            ScanDaten.Delta_TopRound = 1e-3 * DeltaTopRound;
            // Incidence and azimuth angles are stored as typed.
            ScanDaten.AOI = angleOfIncidence;
            ScanDaten.PHI = azimuth;
            // Each layer's complex index is built from its n and k fields, which the TextChanged
            // handlers below rebuild later when a box changes.
            ScanDaten.Nk1 = new Complex(refractiveIndex1, extinction1);
            ScanDaten.Nk2 = new Complex(refractiveIndex2, extinction2);
            ScanDaten.Nk3 = new Complex(refractiveIndex3, extinction3);
            ScanDaten.Nk4 = new Complex(RefractiveIndex4, Extinction4);
            ScanDaten.Nk2a = new Complex(refractiveIndex2a, extinction2a);
            ScanDaten.Nk3a = new Complex(refractiveIndex3a, extinction3a);
            // Writes index 0 of existing ScanDaten arrays, so each Fmat array must already exist
            // and hold at least one element when this constructor runs.
            ScanDaten.Fmat1[0] = fmat1;
            ScanDaten.Fmat2[0] = fmat2;
            ScanDaten.Fmat3[0] = fmat3;
            ScanDaten.Fmat2a[0] = fmat2a;
            ScanDaten.Fmat3a[0] = fmat3a;
            ScanDaten.Fmat4[0] = fmat4;
            ScanDaten.FmatSub[0] = fmatsub;
            // Fixed start pattern for the material flags: Mat2, Mat3, Mat4 and MatSub are true,
            // while Mat1, Mat2a and Mat3a are false, whatever the check boxes show.
            ScanDaten.Mat1 = false;
            ScanDaten.Mat2 = true;
            ScanDaten.Mat3 = true;
            ScanDaten.Mat4 = true;
            ScanDaten.Mat2a = false;
            ScanDaten.Mat3a = false;
            ScanDaten.MatSub = true;
            // Remaining geometry and coupling flags get fixed defaults here.
            ScanDaten.SlantPar = true;
            ScanDaten.CoupleCD = false;
            ScanDaten.CoupleAng = false;
            ScanDaten.SymTrap = false;
        }


        /// <summary>
        /// Reads both the n1 and k1 boxes, not only the one that raised the event, so Nk1 is always
        /// rebuilt from the current pair of texts.
        /// </summary>
        private void textBox_k1_TextChanged(object sender, System.EventArgs e)
        {

            // Because TryNumber writes the field through an out parameter, the field is assigned
            // even when parsing fails; only the ScanDaten update is skipped by the early return.
            if (!TryNumber(textBox_n1, out refractiveIndex1)) return;
            // If either box holds text that does not parse, ScanDaten.Nk1 keeps its last good
            // value, and the next valid edit in either box rebuilds it.
            if (!TryNumber(textBox_k1, out extinction1)) return;
            // Built with n as the real part and k as the imaginary part, the same pairing the
            // constructor uses.
            ScanDaten.Nk1 = new Complex(refractiveIndex1, extinction1);
        }

        /// <summary>
        /// Both the n2 and k2 handlers run the same code, so an edit in either box rebuilds
        /// ScanDaten.Nk2 from both current texts.
        /// </summary>
        private void textBox_n2_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n2, out refractiveIndex2)) return;
            if (!TryNumber(textBox_k2, out extinction2)) return;
            ScanDaten.Nk2 = new Complex(refractiveIndex2, extinction2);
        }

        /// <summary>
        /// Same code as the n2 handler; an unparsable n2 box blocks the update even when the k2
        /// edit itself is valid.
        /// </summary>
        private void textBox_k2_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n2, out refractiveIndex2)) return;
            if (!TryNumber(textBox_k2, out extinction2)) return;
            ScanDaten.Nk2 = new Complex(refractiveIndex2, extinction2);
        }

        /// <summary>
        /// Keeps ScanDaten.Nk2a in step with the n2a and k2a boxes; it returns early without
        /// changing Nk2a while either box fails to parse.
        /// </summary>
        private void textBox_n2a_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n2a, out refractiveIndex2a)) return;
            if (!TryNumber(textBox_k2a, out extinction2a)) return;
            ScanDaten.Nk2a = new Complex(refractiveIndex2a, extinction2a);
        }

        /// <summary>
        /// Same code as the n2a handler, so an edit in either box rebuilds Nk2a.
        /// </summary>
        private void textBox_k2a_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n2a, out refractiveIndex2a)) return;
            if (!TryNumber(textBox_k2a, out extinction2a)) return;
            ScanDaten.Nk2a = new Complex(refractiveIndex2a, extinction2a);
        }

        /// <summary>
        /// Rebuilds ScanDaten.Nk3a from the n3a and k3a boxes only when both texts parse.
        /// </summary>
        private void textBox_n3a_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n3a, out refractiveIndex3a)) return;
            if (!TryNumber(textBox_k3a, out extinction3a)) return;
            ScanDaten.Nk3a = new Complex(refractiveIndex3a, extinction3a);
        }

        /// <summary>
        /// Same code as the n3a handler, so an edit in either box rebuilds Nk3a.
        /// </summary>
        private void textBox_k3a_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n3a, out refractiveIndex3a)) return;
            if (!TryNumber(textBox_k3a, out extinction3a)) return;
            ScanDaten.Nk3a = new Complex(refractiveIndex3a, extinction3a);
        }

        /// <summary>
        /// Rebuilds ScanDaten.Nk3 from both the n3 and k3 boxes; for example, n3 "1.46" and k3 "0"
        /// give Complex(1.46, 0).
        /// </summary>
        private void textBox_n3_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n3, out refractiveIndex3)) return;
            if (!TryNumber(textBox_k3, out extinction3)) return;
            ScanDaten.Nk3 = new Complex(refractiveIndex3, extinction3);
        }

        /// <summary>
        /// Same code as the n3 handler, so an edit in either box rebuilds Nk3.
        /// </summary>
        private void textBox_k3_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n3, out refractiveIndex3)) return;
            if (!TryNumber(textBox_k3, out extinction3)) return;
            ScanDaten.Nk3 = new Complex(refractiveIndex3, extinction3);
        }

        /// <summary>
        /// Rebuilds ScanDaten.Nk4 from the n4 and k4 boxes whenever both parse, writing the
        /// capitalised RefractiveIndex4 and Extinction4 fields on the way.
        /// </summary>
        private void textBox_n4_TextChanged(object sender, System.EventArgs e)
        {
            if (!TryNumber(textBox_n4, out RefractiveIndex4)) return;
            if (!TryNumber(textBox_k4, out Extinction4)) return;
            ScanDaten.Nk4 = new Complex(RefractiveIndex4, Extinction4);
        }
    }
}
