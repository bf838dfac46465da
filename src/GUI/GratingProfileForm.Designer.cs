using System.Windows.Forms;

namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GratingProfileForm));
            this.labelH1 = new System.Windows.Forms.Label();
            this.textBoxH1 = new System.Windows.Forms.TextBox();
            this.labelMat1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxMatSel1 = new System.Windows.Forms.CheckBox();
            this.textBox_k1 = new System.Windows.Forms.TextBox();
            this.textBox_n1 = new System.Windows.Forms.TextBox();
            this.textBoxH1Delta = new System.Windows.Forms.TextBox();
            this.textBoxH1Max = new System.Windows.Forms.TextBox();
            this.textBoxH1Min = new System.Windows.Forms.TextBox();
            this.checkBoxH1 = new System.Windows.Forms.CheckBox();
            this.buttonMaterial1 = new System.Windows.Forms.Button();
            this.labelMatFname1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rB_nonpar = new System.Windows.Forms.RadioButton();
            this.radioParallel = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_wr = new System.Windows.Forms.OpenFileDialog();
            this.labelOrder = new System.Windows.Forms.Label();
            this.textBoxOrder = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxTopRoundDelta = new System.Windows.Forms.TextBox();
            this.textBoxTopRoundMax = new System.Windows.Forms.TextBox();
            this.textBoxTopRoundMin = new System.Windows.Forms.TextBox();
            this.checkBoxTopRound = new System.Windows.Forms.CheckBox();
            this.labelTopRound = new System.Windows.Forms.Label();
            this.textBoxTopRound = new System.Windows.Forms.TextBox();
            this.textBoxCD2Delta = new System.Windows.Forms.TextBox();
            this.textBoxCD2Max = new System.Windows.Forms.TextBox();
            this.textBoxCD2Min = new System.Windows.Forms.TextBox();
            this.checkBoxCD2 = new System.Windows.Forms.CheckBox();
            this.labelTxtCD2 = new System.Windows.Forms.Label();
            this.textBoxCD2 = new System.Windows.Forms.TextBox();
            this.buttonMaterial2a = new System.Windows.Forms.Button();
            this.checkBoxMatSel2a = new System.Windows.Forms.CheckBox();
            this.textBox_k2a = new System.Windows.Forms.TextBox();
            this.textBox_n2a = new System.Windows.Forms.TextBox();
            this.labelMatFname2a = new System.Windows.Forms.Label();
            this.checkBoxMatSel2 = new System.Windows.Forms.CheckBox();
            this.textBox_k2 = new System.Windows.Forms.TextBox();
            this.textBox_n2 = new System.Windows.Forms.TextBox();
            this.textBoxH2Delta = new System.Windows.Forms.TextBox();
            this.textBoxH2Max = new System.Windows.Forms.TextBox();
            this.textBoxH2Min = new System.Windows.Forms.TextBox();
            this.checkBoxH2 = new System.Windows.Forms.CheckBox();
            this.buttonMaterial2 = new System.Windows.Forms.Button();
            this.labelMatFname2 = new System.Windows.Forms.Label();
            this.labelH2 = new System.Windows.Forms.Label();
            this.textBoxH2 = new System.Windows.Forms.TextBox();
            this.labelMat2 = new System.Windows.Forms.Label();
            this.textBoxCDDelta = new System.Windows.Forms.TextBox();
            this.textBoxCDMax = new System.Windows.Forms.TextBox();
            this.textBoxCDMin = new System.Windows.Forms.TextBox();
            this.checkBoxCD = new System.Windows.Forms.CheckBox();
            this.labelCD = new System.Windows.Forms.Label();
            this.textBoxCD = new System.Windows.Forms.TextBox();
            this.textBoxAngDelta = new System.Windows.Forms.TextBox();
            this.textBoxAngMax = new System.Windows.Forms.TextBox();
            this.textBoxAngMin = new System.Windows.Forms.TextBox();
            this.checkBoxAng = new System.Windows.Forms.CheckBox();
            this.labelAngle = new System.Windows.Forms.Label();
            this.textBoxAng = new System.Windows.Forms.TextBox();
            this.labelPeriode = new System.Windows.Forms.Label();
            this.textBoxPeriode = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxAng2Delta = new System.Windows.Forms.TextBox();
            this.textBoxAng2Max = new System.Windows.Forms.TextBox();
            this.textBoxAng2Min = new System.Windows.Forms.TextBox();
            this.checkBoxAng2 = new System.Windows.Forms.CheckBox();
            this.labelAngle2 = new System.Windows.Forms.Label();
            this.textBoxAng2 = new System.Windows.Forms.TextBox();
            this.textBoxRoundDelta = new System.Windows.Forms.TextBox();
            this.textBoxRoundMax = new System.Windows.Forms.TextBox();
            this.textBoxRoundMin = new System.Windows.Forms.TextBox();
            this.checkBoxRounding = new System.Windows.Forms.CheckBox();
            this.labelRounding = new System.Windows.Forms.Label();
            this.textBoxRounding = new System.Windows.Forms.TextBox();
            this.textBoxH3RDelta = new System.Windows.Forms.TextBox();
            this.checkBoxH3R = new System.Windows.Forms.CheckBox();
            this.textBoxH3RMax = new System.Windows.Forms.TextBox();
            this.textBoxH3R = new System.Windows.Forms.TextBox();
            this.textBoxH3RMin = new System.Windows.Forms.TextBox();
            this.labelH3R = new System.Windows.Forms.Label();
            this.labelMatFname3a = new System.Windows.Forms.Label();
            this.buttonMaterial3a = new System.Windows.Forms.Button();
            this.checkBoxMatSel3a = new System.Windows.Forms.CheckBox();
            this.textBoxH3Delta = new System.Windows.Forms.TextBox();
            this.textBox_k3a = new System.Windows.Forms.TextBox();
            this.textBoxH3Max = new System.Windows.Forms.TextBox();
            this.textBoxH3Min = new System.Windows.Forms.TextBox();
            this.checkBoxH3 = new System.Windows.Forms.CheckBox();
            this.labelH3 = new System.Windows.Forms.Label();
            this.textBox_n3a = new System.Windows.Forms.TextBox();
            this.textBoxH3 = new System.Windows.Forms.TextBox();
            this.textBox_k3 = new System.Windows.Forms.TextBox();
            this.buttonMaterial3 = new System.Windows.Forms.Button();
            this.labelMatFname3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_n3 = new System.Windows.Forms.TextBox();
            this.checkBoxMatSel3 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxH4EDelta = new System.Windows.Forms.TextBox();
            this.textBoxH4EMax = new System.Windows.Forms.TextBox();
            this.textBoxH4EMin = new System.Windows.Forms.TextBox();
            this.checkBoxH4E = new System.Windows.Forms.CheckBox();
            this.labelH4E = new System.Windows.Forms.Label();
            this.textBoxH4E = new System.Windows.Forms.TextBox();
            this.checkBoxMatSel4 = new System.Windows.Forms.CheckBox();
            this.textBox_k4 = new System.Windows.Forms.TextBox();
            this.textBox_n4 = new System.Windows.Forms.TextBox();
            this.textBoxH4Delta = new System.Windows.Forms.TextBox();
            this.textBoxH4Max = new System.Windows.Forms.TextBox();
            this.textBoxH4Min = new System.Windows.Forms.TextBox();
            this.checkBoxH4 = new System.Windows.Forms.CheckBox();
            this.buttonMaterial4 = new System.Windows.Forms.Button();
            this.labelMatFname4 = new System.Windows.Forms.Label();
            this.labelH4 = new System.Windows.Forms.Label();
            this.textBoxH4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPHI = new System.Windows.Forms.TextBox();
            this.labelPHI = new System.Windows.Forms.Label();
            this.textBoxAOI = new System.Windows.Forms.TextBox();
            this.labelAOI = new System.Windows.Forms.Label();
            this.checkBoxMatSub = new System.Windows.Forms.CheckBox();
            this.textBox_ks = new System.Windows.Forms.TextBox();
            this.textBox_ns = new System.Windows.Forms.TextBox();
            this.buttonMaterialSub = new System.Windows.Forms.Button();
            this.labelFnameSub = new System.Windows.Forms.Label();
            this.labelSub = new System.Windows.Forms.Label();
            this.buttonLoad_Stack = new System.Windows.Forms.Button();
            this.labelStack = new System.Windows.Forms.Label();
            this.buttonSaveStack = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxP = new System.Windows.Forms.CheckBox();
            this.textBoxPDelta = new System.Windows.Forms.TextBox();
            this.textBoxPMax = new System.Windows.Forms.TextBox();
            this.textBoxPMin = new System.Windows.Forms.TextBox();
            this.buttonLoad_Setup = new System.Windows.Forms.Button();
            this.button_Save_Data = new System.Windows.Forms.Button();
            this.label_slc = new System.Windows.Forms.Label();
            this.groupBox_slc = new System.Windows.Forms.GroupBox();
            this.textBox_slc_slant = new System.Windows.Forms.TextBox();
            this.textBox_slc_cr = new System.Windows.Forms.TextBox();
            this.textBox_slc_tcr = new System.Windows.Forms.TextBox();
            this.groupBoxCoupling = new System.Windows.Forms.GroupBox();
            this.checkBoxCouplingAng = new System.Windows.Forms.CheckBox();
            this.checkBoxCoupleCD2 = new System.Windows.Forms.CheckBox();
            this.labelTxtCoupling = new System.Windows.Forms.Label();
            this.buttonNotepad = new System.Windows.Forms.Button();
            this.rB_symTrap = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox_slc.SuspendLayout();
            this.groupBoxCoupling.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelH1
            // 
            this.labelH1.AutoSize = true;
            this.labelH1.Location = new System.Drawing.Point(46, 32);
            this.labelH1.Margin = new Padding(2, 0, 2, 0);
            this.labelH1.Name = "labelH1";
            this.labelH1.Size = new System.Drawing.Size(41, 13);
            this.labelH1.TabIndex = 1;
            this.labelH1.Text = "Height:";
            // 
            // textBoxH1
            // 
            this.textBoxH1.Location = new System.Drawing.Point(167, 23);
            this.textBoxH1.Margin = new Padding(2);
            this.textBoxH1.Name = "textBoxH1";
            this.textBoxH1.Size = new System.Drawing.Size(49, 20);
            this.textBoxH1.TabIndex = 2;
            this.textBoxH1.Text = "0.0";
            this.textBoxH1.TextChanged += new System.EventHandler(this.textBoxH1_TextChanged);
            this.textBoxH1.Leave += new System.EventHandler(this.textBox_parameters_Leave);
            // 
            // labelMat1
            // 
            this.labelMat1.AutoSize = true;
            this.labelMat1.Location = new System.Drawing.Point(46, 60);
            this.labelMat1.Margin = new Padding(2, 0, 2, 0);
            this.labelMat1.Name = "labelMat1";
            this.labelMat1.Size = new System.Drawing.Size(68, 13);
            this.labelMat1.TabIndex = 7;
            this.labelMat1.Text = "Material (n&k):";
            this.labelMat1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("SimSun", 19.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(119, 24);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 27);
            this.label5.TabIndex = 10;
            this.label5.Text = "Profile";
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(112, 546);
            this.buttonStart.Margin = new Padding(2);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(68, 25);
            this.buttonStart.TabIndex = 11;
            this.buttonStart.Text = "Show";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Visible = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxMatSel1);
            this.groupBox1.Controls.Add(this.textBox_k1);
            this.groupBox1.Controls.Add(this.textBox_n1);
            this.groupBox1.Controls.Add(this.textBoxH1Delta);
            this.groupBox1.Controls.Add(this.textBoxH1Max);
            this.groupBox1.Controls.Add(this.textBoxH1Min);
            this.groupBox1.Controls.Add(this.checkBoxH1);
            this.groupBox1.Controls.Add(this.buttonMaterial1);
            this.groupBox1.Controls.Add(this.labelMatFname1);
            this.groupBox1.Controls.Add(this.labelH1);
            this.groupBox1.Controls.Add(this.textBoxH1);
            this.groupBox1.Controls.Add(this.labelMat1);
            this.groupBox1.Location = new System.Drawing.Point(576, 24);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(501, 93);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Layer1";
            // 
            // checkBoxMatSel1
            // 
            this.checkBoxMatSel1.AutoSize = true;
            this.checkBoxMatSel1.Location = new System.Drawing.Point(17, 59);
            this.checkBoxMatSel1.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxMatSel1.Name = "checkBoxMatSel1";
            this.checkBoxMatSel1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMatSel1.TabIndex = 36;
            this.checkBoxMatSel1.UseVisualStyleBackColor = true;
            this.checkBoxMatSel1.CheckedChanged += new System.EventHandler(this.checkBoxMatSel1_CheckedChanged);
            // 
            // textBox_k1
            // 
            this.textBox_k1.Location = new System.Drawing.Point(260, 59);
            this.textBox_k1.Margin = new Padding(2);
            this.textBox_k1.Name = "textBox_k1";
            this.textBox_k1.Size = new System.Drawing.Size(49, 20);
            this.textBox_k1.TabIndex = 35;
            this.textBox_k1.Text = "0.0";
            this.textBox_k1.TextChanged += new System.EventHandler(this.textBox_k1_TextChanged);
            this.textBox_k1.Leave += new System.EventHandler(this.textBox_parameters_Leave);
            // 
            // textBox_n1
            // 
            this.textBox_n1.Location = new System.Drawing.Point(167, 59);
            this.textBox_n1.Margin = new Padding(2);
            this.textBox_n1.Name = "textBox_n1";
            this.textBox_n1.Size = new System.Drawing.Size(49, 20);
            this.textBox_n1.TabIndex = 34;
            this.textBox_n1.Text = "1.0";
            this.textBox_n1.TextChanged += new System.EventHandler(this.textBox_n1_TextChanged);
            this.textBox_n1.Leave += new System.EventHandler(this.textBox_parameters_Leave);
            // 
            // textBoxH1Delta
            // 
            this.textBoxH1Delta.Location = new System.Drawing.Point(436, 23);
            this.textBoxH1Delta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH1Delta.Name = "textBoxH1Delta";
            this.textBoxH1Delta.Size = new System.Drawing.Size(41, 20);
            this.textBoxH1Delta.TabIndex = 24;
            this.textBoxH1Delta.Text = "0.5";
            this.textBoxH1Delta.Visible = false;
            this.textBoxH1Delta.TextChanged += new System.EventHandler(this.textBoxH1Delta_TextChanged);
            this.textBoxH1Delta.Leave += new System.EventHandler(this.TextBox_Range_leave);
            // 
            // textBoxH1Max
            // 
            this.textBoxH1Max.Location = new System.Drawing.Point(370, 23);
            this.textBoxH1Max.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH1Max.Name = "textBoxH1Max";
            this.textBoxH1Max.Size = new System.Drawing.Size(41, 20);
            this.textBoxH1Max.TabIndex = 23;
            this.textBoxH1Max.Text = "20";
            this.textBoxH1Max.Visible = false;
            this.textBoxH1Max.TextChanged += new System.EventHandler(this.textBoxH1Max_TextChanged);
            this.textBoxH1Max.Leave += new System.EventHandler(this.TextBox_Range_leave);
            // 
            // textBoxH1Min
            // 
            this.textBoxH1Min.Location = new System.Drawing.Point(301, 23);
            this.textBoxH1Min.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH1Min.Name = "textBoxH1Min";
            this.textBoxH1Min.Size = new System.Drawing.Size(41, 20);
            this.textBoxH1Min.TabIndex = 22;
            this.textBoxH1Min.Text = "0";
            this.textBoxH1Min.Visible = false;
            this.textBoxH1Min.TextChanged += new System.EventHandler(this.textBoxH1Min_TextChanged);
            this.textBoxH1Min.Leave += new System.EventHandler(this.TextBox_Range_leave);
            // 
            // checkBoxH1
            // 
            this.checkBoxH1.AutoSize = true;
            this.checkBoxH1.Location = new System.Drawing.Point(260, 27);
            this.checkBoxH1.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxH1.Name = "checkBoxH1";
            this.checkBoxH1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxH1.TabIndex = 14;
            this.checkBoxH1.UseVisualStyleBackColor = true;
            this.checkBoxH1.CheckedChanged += new System.EventHandler(this.checkBoxH1_CheckedChanged);
            // 
            // buttonMaterial1
            // 
            this.buttonMaterial1.Location = new System.Drawing.Point(436, 58);
            this.buttonMaterial1.Margin = new Padding(2);
            this.buttonMaterial1.Name = "buttonMaterial1";
            this.buttonMaterial1.Size = new System.Drawing.Size(56, 19);
            this.buttonMaterial1.TabIndex = 9;
            this.buttonMaterial1.Text = "Select";
            this.buttonMaterial1.UseVisualStyleBackColor = true;
            this.buttonMaterial1.Visible = false;
            this.buttonMaterial1.Click += new System.EventHandler(this.buttonMaterial1_Click);
            // 
            // labelMatFname1
            // 
            this.labelMatFname1.AutoSize = true;
            this.labelMatFname1.Location = new System.Drawing.Point(46, 61);
            this.labelMatFname1.Margin = new Padding(2, 0, 2, 0);
            this.labelMatFname1.Name = "labelMatFname1";
            this.labelMatFname1.Size = new System.Drawing.Size(68, 13);
            this.labelMatFname1.TabIndex = 8;
            this.labelMatFname1.Text = "Material (nk):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1019, 1);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Delta";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(950, 1);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Max.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(878, 1);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "Min.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(820, 1);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Float";
            // 
            // rB_nonpar
            // 
            this.rB_nonpar.AutoSize = true;
            this.rB_nonpar.Location = new System.Drawing.Point(134, 741);
            this.rB_nonpar.Margin = new Padding(2);
            this.rB_nonpar.Name = "rB_nonpar";
            this.rB_nonpar.Size = new System.Drawing.Size(82, 17);
            this.rB_nonpar.TabIndex = 11;
            this.rB_nonpar.Text = "Non-Parallel";
            this.rB_nonpar.UseVisualStyleBackColor = true;
            this.rB_nonpar.CheckedChanged += new System.EventHandler(this.rB_Slope_CheckedChanged);
            // 
            // radioParallel
            // 
            this.radioParallel.AutoSize = true;
            this.radioParallel.Checked = true;
            this.radioParallel.Location = new System.Drawing.Point(15, 741);
            this.radioParallel.Margin = new Padding(2);
            this.radioParallel.Name = "radioParallel";
            this.radioParallel.Size = new System.Drawing.Size(59, 17);
            this.radioParallel.TabIndex = 10;
            this.radioParallel.TabStop = true;
            this.radioParallel.Text = "Parallel";
            this.radioParallel.UseVisualStyleBackColor = true;
            this.radioParallel.CheckedChanged += new System.EventHandler(this.rB_Slope_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Title = "Load Stack File";
            // 
            // openFileDialog_wr
            // 
            this.openFileDialog_wr.CheckFileExists = false;
            this.openFileDialog_wr.Title = "Save stack file";

            // 
            // labelOrder
            // 
            this.labelOrder.AutoSize = true;
            this.labelOrder.Location = new System.Drawing.Point(272, 599);
            this.labelOrder.Margin = new Padding(2, 0, 2, 0);
            this.labelOrder.Name = "labelOrder";
            this.labelOrder.Size = new System.Drawing.Size(61, 13);
            this.labelOrder.TabIndex = 13;
            this.labelOrder.Text = "Truncation:";
            // 
            // textBoxOrder
            // 
            this.textBoxOrder.Location = new System.Drawing.Point(345, 595);
            this.textBoxOrder.Margin = new Padding(2);
            this.textBoxOrder.Name = "textBoxOrder";
            this.textBoxOrder.Size = new System.Drawing.Size(49, 20);
            this.textBoxOrder.TabIndex = 13;
            this.textBoxOrder.Text = "10";
            this.textBoxOrder.TextChanged += new System.EventHandler(this.textBoxOrder_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(-8, 94);
            this.pictureBox1.Margin = new Padding(2, 3, 2, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(455, 381);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxTopRoundDelta);
            this.groupBox2.Controls.Add(this.textBoxTopRoundMax);
            this.groupBox2.Controls.Add(this.textBoxTopRoundMin);
            this.groupBox2.Controls.Add(this.checkBoxTopRound);
            this.groupBox2.Controls.Add(this.labelTopRound);
            this.groupBox2.Controls.Add(this.textBoxTopRound);
            this.groupBox2.Controls.Add(this.textBoxCD2Delta);
            this.groupBox2.Controls.Add(this.textBoxCD2Max);
            this.groupBox2.Controls.Add(this.textBoxCD2Min);
            this.groupBox2.Controls.Add(this.checkBoxCD2);
            this.groupBox2.Controls.Add(this.labelTxtCD2);
            this.groupBox2.Controls.Add(this.textBoxCD2);
            this.groupBox2.Controls.Add(this.buttonMaterial2a);
            this.groupBox2.Controls.Add(this.checkBoxMatSel2a);
            this.groupBox2.Controls.Add(this.textBox_k2a);
            this.groupBox2.Controls.Add(this.textBox_n2a);
            this.groupBox2.Controls.Add(this.labelMatFname2a);
            this.groupBox2.Controls.Add(this.checkBoxMatSel2);
            this.groupBox2.Controls.Add(this.textBox_k2);
            this.groupBox2.Controls.Add(this.textBox_n2);
            this.groupBox2.Controls.Add(this.textBoxH2Delta);
            this.groupBox2.Controls.Add(this.textBoxH2Max);
            this.groupBox2.Controls.Add(this.textBoxH2Min);
            this.groupBox2.Controls.Add(this.checkBoxH2);
            this.groupBox2.Controls.Add(this.buttonMaterial2);
            this.groupBox2.Controls.Add(this.labelMatFname2);
            this.groupBox2.Controls.Add(this.labelH2);
            this.groupBox2.Controls.Add(this.textBoxH2);
            this.groupBox2.Controls.Add(this.labelMat2);
            this.groupBox2.Location = new System.Drawing.Point(576, 128);
            this.groupBox2.Margin = new Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(501, 198);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Layer2";
            // 
            // textBoxTopRoundDelta
            // 
            this.textBoxTopRoundDelta.Location = new System.Drawing.Point(437, 95);
            this.textBoxTopRoundDelta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxTopRoundDelta.Name = "textBoxTopRoundDelta";
            this.textBoxTopRoundDelta.Size = new System.Drawing.Size(41, 20);
            this.textBoxTopRoundDelta.TabIndex = 102;
            this.textBoxTopRoundDelta.Text = "0.5";
            this.textBoxTopRoundDelta.Visible = false;
            this.textBoxTopRoundDelta.TextChanged += new System.EventHandler(this.textBoxTopRoundDelta_TextChanged);
            // 
            // textBoxTopRoundMax
            // 
            this.textBoxTopRoundMax.Location = new System.Drawing.Point(371, 95);
            this.textBoxTopRoundMax.Margin = new Padding(2, 3, 2, 3);
            this.textBoxTopRoundMax.Name = "textBoxTopRoundMax";
            this.textBoxTopRoundMax.Size = new System.Drawing.Size(41, 20);
            this.textBoxTopRoundMax.TabIndex = 101;
            this.textBoxTopRoundMax.Text = "20.0";
            this.textBoxTopRoundMax.Visible = false;
            this.textBoxTopRoundMax.TextChanged += new System.EventHandler(this.textBoxTopRoundMax_TextChanged);
            // 
            // textBoxTopRoundMin
            // 
            this.textBoxTopRoundMin.Location = new System.Drawing.Point(302, 95);
            this.textBoxTopRoundMin.Margin = new Padding(2, 3, 2, 3);
            this.textBoxTopRoundMin.Name = "textBoxTopRoundMin";
            this.textBoxTopRoundMin.Size = new System.Drawing.Size(41, 20);
            this.textBoxTopRoundMin.TabIndex = 100;
            this.textBoxTopRoundMin.Text = "0.0";
            this.textBoxTopRoundMin.Visible = false;
            this.textBoxTopRoundMin.TextChanged += new System.EventHandler(this.textBoxTopRoundMin_TextChanged);
            // 
            // checkBoxTopRound
            // 
            this.checkBoxTopRound.AutoSize = true;
            this.checkBoxTopRound.Location = new System.Drawing.Point(261, 99);
            this.checkBoxTopRound.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxTopRound.Name = "checkBoxTopRound";
            this.checkBoxTopRound.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTopRound.TabIndex = 99;
            this.checkBoxTopRound.UseVisualStyleBackColor = true;
            this.checkBoxTopRound.CheckedChanged += new System.EventHandler(this.checkBoxTopRound_CheckedChanged);
            // 
            // labelTopRound
            // 
            this.labelTopRound.AutoSize = true;
            this.labelTopRound.Location = new System.Drawing.Point(47, 100);
            this.labelTopRound.Margin = new Padding(2, 0, 2, 0);
            this.labelTopRound.Name = "labelTopRound";
            this.labelTopRound.Size = new System.Drawing.Size(78, 13);
            this.labelTopRound.TabIndex = 97;
            this.labelTopRound.Text = "Top Rounding:";
            // 
            // textBoxTopRound
            // 
            this.textBoxTopRound.Location = new System.Drawing.Point(168, 95);
            this.textBoxTopRound.Margin = new Padding(2);
            this.textBoxTopRound.Name = "textBoxTopRound";
            this.textBoxTopRound.Size = new System.Drawing.Size(49, 20);
            this.textBoxTopRound.TabIndex = 98;
            this.textBoxTopRound.Text = "0.0";
            this.textBoxTopRound.TextChanged += new System.EventHandler(this.textBoxTopRound_TextChanged);
            // 
            // textBoxCD2Delta
            // 
            this.textBoxCD2Delta.Location = new System.Drawing.Point(436, 58);
            this.textBoxCD2Delta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxCD2Delta.Name = "textBoxCD2Delta";
            this.textBoxCD2Delta.Size = new System.Drawing.Size(41, 20);
            this.textBoxCD2Delta.TabIndex = 93;
            this.textBoxCD2Delta.Text = "1.0";
            this.textBoxCD2Delta.TextChanged += new System.EventHandler(this.textBoxCD2Delta_TextChanged);
            // 
            // textBoxCD2Max
            // 
            this.textBoxCD2Max.Location = new System.Drawing.Point(370, 58);
            this.textBoxCD2Max.Margin = new Padding(2, 3, 2, 3);
            this.textBoxCD2Max.Name = "textBoxCD2Max";
            this.textBoxCD2Max.Size = new System.Drawing.Size(41, 20);
            this.textBoxCD2Max.TabIndex = 92;
            this.textBoxCD2Max.Text = "162.5";
            this.textBoxCD2Max.TextChanged += new System.EventHandler(this.textBoxCD2Max_TextChanged);
            // 
            // textBoxCD2Min
            // 
            this.textBoxCD2Min.Location = new System.Drawing.Point(301, 58);
            this.textBoxCD2Min.Margin = new Padding(2, 3, 2, 3);
            this.textBoxCD2Min.Name = "textBoxCD2Min";
            this.textBoxCD2Min.Size = new System.Drawing.Size(41, 20);
            this.textBoxCD2Min.TabIndex = 91;
            this.textBoxCD2Min.Text = "120.0";
            this.textBoxCD2Min.TextChanged += new System.EventHandler(this.textBoxCD2Min_TextChanged);
            // 
            // checkBoxCD2
            // 
            this.checkBoxCD2.AutoSize = true;
            this.checkBoxCD2.Checked = true;
            this.checkBoxCD2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCD2.Location = new System.Drawing.Point(260, 62);
            this.checkBoxCD2.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxCD2.Name = "checkBoxCD2";
            this.checkBoxCD2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCD2.TabIndex = 90;
            this.checkBoxCD2.UseVisualStyleBackColor = true;
            this.checkBoxCD2.CheckedChanged += new System.EventHandler(this.checkBoxCD2_CheckedChanged);
            // 
            // labelTxtCD2
            // 
            this.labelTxtCD2.AutoSize = true;
            this.labelTxtCD2.Location = new System.Drawing.Point(46, 62);
            this.labelTxtCD2.Margin = new Padding(2, 0, 2, 0);
            this.labelTxtCD2.Name = "labelTxtCD2";
            this.labelTxtCD2.Size = new System.Drawing.Size(31, 13);
            this.labelTxtCD2.TabIndex = 88;
            this.labelTxtCD2.Text = "CD2:";
            // 
            // textBoxCD2
            // 
            this.textBoxCD2.Location = new System.Drawing.Point(167, 58);
            this.textBoxCD2.Margin = new Padding(2);
            this.textBoxCD2.Name = "textBoxCD2";
            this.textBoxCD2.Size = new System.Drawing.Size(49, 20);
            this.textBoxCD2.TabIndex = 89;
            this.textBoxCD2.Text = "162.5";
            this.textBoxCD2.TextChanged += new System.EventHandler(this.textBoxCD2_TextChanged);
            // 
            // buttonMaterial2a
            // 
            this.buttonMaterial2a.Location = new System.Drawing.Point(438, 168);
            this.buttonMaterial2a.Margin = new Padding(2);
            this.buttonMaterial2a.Name = "buttonMaterial2a";
            this.buttonMaterial2a.Size = new System.Drawing.Size(56, 19);
            this.buttonMaterial2a.TabIndex = 42;
            this.buttonMaterial2a.Text = "Select";
            this.buttonMaterial2a.UseVisualStyleBackColor = true;
            this.buttonMaterial2a.Visible = false;
            this.buttonMaterial2a.Click += new System.EventHandler(this.buttonMaterial2a_Click);
            // 
            // checkBoxMatSel2a
            // 
            this.checkBoxMatSel2a.AutoSize = true;
            this.checkBoxMatSel2a.Location = new System.Drawing.Point(16, 172);
            this.checkBoxMatSel2a.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxMatSel2a.Name = "checkBoxMatSel2a";
            this.checkBoxMatSel2a.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMatSel2a.TabIndex = 41;
            this.checkBoxMatSel2a.UseVisualStyleBackColor = true;
            this.checkBoxMatSel2a.CheckedChanged += new System.EventHandler(this.checkBoxMatSel2a_CheckedChanged);
            // 
            // textBox_k2a
            // 
            this.textBox_k2a.Location = new System.Drawing.Point(259, 169);
            this.textBox_k2a.Margin = new Padding(2);
            this.textBox_k2a.Name = "textBox_k2a";
            this.textBox_k2a.Size = new System.Drawing.Size(49, 20);
            this.textBox_k2a.TabIndex = 40;
            this.textBox_k2a.Text = "0.0";
            this.textBox_k2a.TextChanged += new System.EventHandler(this.textBox_k2a_TextChanged);
            // 
            // textBox_n2a
            // 
            this.textBox_n2a.Location = new System.Drawing.Point(167, 169);
            this.textBox_n2a.Margin = new Padding(2);
            this.textBox_n2a.Name = "textBox_n2a";
            this.textBox_n2a.Size = new System.Drawing.Size(49, 20);
            this.textBox_n2a.TabIndex = 39;
            this.textBox_n2a.Text = "1.0";
            this.textBox_n2a.TextChanged += new System.EventHandler(this.textBox_n2a_TextChanged);
            // 
            // labelMatFname2a
            // 
            this.labelMatFname2a.AutoSize = true;
            this.labelMatFname2a.Location = new System.Drawing.Point(45, 171);
            this.labelMatFname2a.Margin = new Padding(2, 0, 2, 0);
            this.labelMatFname2a.Name = "labelMatFname2a";
            this.labelMatFname2a.Size = new System.Drawing.Size(68, 13);
            this.labelMatFname2a.TabIndex = 38;
            this.labelMatFname2a.Text = "Material (nk):";
            // 
            // checkBoxMatSel2
            // 
            this.checkBoxMatSel2.AutoSize = true;
            this.checkBoxMatSel2.Checked = true;
            this.checkBoxMatSel2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMatSel2.Location = new System.Drawing.Point(17, 137);
            this.checkBoxMatSel2.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxMatSel2.Name = "checkBoxMatSel2";
            this.checkBoxMatSel2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMatSel2.TabIndex = 37;
            this.checkBoxMatSel2.UseVisualStyleBackColor = true;
            this.checkBoxMatSel2.CheckedChanged += new System.EventHandler(this.checkBoxMatSel2_CheckedChanged);
            // 
            // textBox_k2
            // 
            this.textBox_k2.Location = new System.Drawing.Point(260, 134);
            this.textBox_k2.Margin = new Padding(2);
            this.textBox_k2.Name = "textBox_k2";
            this.textBox_k2.Size = new System.Drawing.Size(49, 20);
            this.textBox_k2.TabIndex = 35;
            this.textBox_k2.Text = "5.0";
            this.textBox_k2.Visible = false;
            this.textBox_k2.TextChanged += new System.EventHandler(this.textBox_k2_TextChanged);
            // 
            // textBox_n2
            // 
            this.textBox_n2.Location = new System.Drawing.Point(167, 134);
            this.textBox_n2.Margin = new Padding(2);
            this.textBox_n2.Name = "textBox_n2";
            this.textBox_n2.Size = new System.Drawing.Size(49, 20);
            this.textBox_n2.TabIndex = 34;
            this.textBox_n2.Text = "0.5";
            this.textBox_n2.Visible = false;
            this.textBox_n2.TextChanged += new System.EventHandler(this.textBox_n2_TextChanged);
            // 
            // textBoxH2Delta
            // 
            this.textBoxH2Delta.Location = new System.Drawing.Point(436, 23);
            this.textBoxH2Delta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH2Delta.Name = "textBoxH2Delta";
            this.textBoxH2Delta.Size = new System.Drawing.Size(41, 20);
            this.textBoxH2Delta.TabIndex = 24;
            this.textBoxH2Delta.Text = "0.5";
            this.textBoxH2Delta.TextChanged += new System.EventHandler(this.textBoxH2Delta_TextChanged);
            // 
            // textBoxH2Max
            // 
            this.textBoxH2Max.Location = new System.Drawing.Point(370, 23);
            this.textBoxH2Max.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH2Max.Name = "textBoxH2Max";
            this.textBoxH2Max.Size = new System.Drawing.Size(41, 20);
            this.textBoxH2Max.TabIndex = 23;
            this.textBoxH2Max.Text = "30.0";
            this.textBoxH2Max.TextChanged += new System.EventHandler(this.textBoxH2Max_TextChanged);
            // 
            // textBoxH2Min
            // 
            this.textBoxH2Min.Location = new System.Drawing.Point(301, 23);
            this.textBoxH2Min.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH2Min.Name = "textBoxH2Min";
            this.textBoxH2Min.Size = new System.Drawing.Size(41, 20);
            this.textBoxH2Min.TabIndex = 22;
            this.textBoxH2Min.Text = "0.0";
            this.textBoxH2Min.TextChanged += new System.EventHandler(this.textBoxH2Min_TextChanged);
            // 
            // checkBoxH2
            // 
            this.checkBoxH2.AutoSize = true;
            this.checkBoxH2.Checked = true;
            this.checkBoxH2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxH2.Location = new System.Drawing.Point(260, 27);
            this.checkBoxH2.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxH2.Name = "checkBoxH2";
            this.checkBoxH2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxH2.TabIndex = 14;
            this.checkBoxH2.UseVisualStyleBackColor = true;
            this.checkBoxH2.CheckedChanged += new System.EventHandler(this.checkBoxH2_CheckedChanged);
            // 
            // buttonMaterial2
            // 
            this.buttonMaterial2.Location = new System.Drawing.Point(436, 133);
            this.buttonMaterial2.Margin = new Padding(2);
            this.buttonMaterial2.Name = "buttonMaterial2";
            this.buttonMaterial2.Size = new System.Drawing.Size(56, 19);
            this.buttonMaterial2.TabIndex = 9;
            this.buttonMaterial2.Text = "Select";
            this.buttonMaterial2.UseVisualStyleBackColor = true;
            this.buttonMaterial2.Click += new System.EventHandler(this.buttonMaterial2_Click);
            // 
            // labelMatFname2
            // 
            this.labelMatFname2.AutoSize = true;
            this.labelMatFname2.Location = new System.Drawing.Point(46, 137);
            this.labelMatFname2.Margin = new Padding(2, 0, 2, 0);
            this.labelMatFname2.Name = "labelMatFname2";
            this.labelMatFname2.Size = new System.Drawing.Size(76, 13);
            this.labelMatFname2.TabIndex = 8;
            this.labelMatFname2.Text = "path+Filename";
            // 
            // labelH2
            // 
            this.labelH2.AutoSize = true;
            this.labelH2.Location = new System.Drawing.Point(46, 32);
            this.labelH2.Margin = new Padding(2, 0, 2, 0);
            this.labelH2.Name = "labelH2";
            this.labelH2.Size = new System.Drawing.Size(41, 13);
            this.labelH2.TabIndex = 1;
            this.labelH2.Text = "Height:";
            // 
            // textBoxH2
            // 
            this.textBoxH2.Location = new System.Drawing.Point(167, 23);
            this.textBoxH2.Margin = new Padding(2);
            this.textBoxH2.Name = "textBoxH2";
            this.textBoxH2.Size = new System.Drawing.Size(49, 20);
            this.textBoxH2.TabIndex = 2;
            this.textBoxH2.Text = "30.0";
            this.textBoxH2.TextChanged += new System.EventHandler(this.textBoxH2_TextChanged);
            // 
            // labelMat2
            // 
            this.labelMat2.AutoSize = true;
            this.labelMat2.Location = new System.Drawing.Point(46, 137);
            this.labelMat2.Margin = new Padding(2, 0, 2, 0);
            this.labelMat2.Name = "labelMat2";
            this.labelMat2.Size = new System.Drawing.Size(68, 13);
            this.labelMat2.TabIndex = 7;
            this.labelMat2.Text = "Material (n&k):";
            this.labelMat2.Visible = false;
            // 
            // textBoxCDDelta
            // 
            this.textBoxCDDelta.Location = new System.Drawing.Point(436, 96);
            this.textBoxCDDelta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxCDDelta.Name = "textBoxCDDelta";
            this.textBoxCDDelta.Size = new System.Drawing.Size(41, 20);
            this.textBoxCDDelta.TabIndex = 48;
            this.textBoxCDDelta.Text = "1.0";
            this.textBoxCDDelta.Visible = false;
            this.textBoxCDDelta.TextChanged += new System.EventHandler(this.textBoxCDDelta_TextChanged);
            // 
            // textBoxCDMax
            // 
            this.textBoxCDMax.Location = new System.Drawing.Point(370, 96);
            this.textBoxCDMax.Margin = new Padding(2, 3, 2, 3);
            this.textBoxCDMax.Name = "textBoxCDMax";
            this.textBoxCDMax.Size = new System.Drawing.Size(41, 20);
            this.textBoxCDMax.TabIndex = 47;
            this.textBoxCDMax.Text = "200.0";
            this.textBoxCDMax.Visible = false;
            this.textBoxCDMax.TextChanged += new System.EventHandler(this.textBoxCDMax_TextChanged);
            // 
            // textBoxCDMin
            // 
            this.textBoxCDMin.Location = new System.Drawing.Point(301, 96);
            this.textBoxCDMin.Margin = new Padding(2, 3, 2, 3);
            this.textBoxCDMin.Name = "textBoxCDMin";
            this.textBoxCDMin.Size = new System.Drawing.Size(41, 20);
            this.textBoxCDMin.TabIndex = 46;
            this.textBoxCDMin.Text = "120.0";
            this.textBoxCDMin.Visible = false;
            this.textBoxCDMin.TextChanged += new System.EventHandler(this.textBoxCDMin_TextChanged);
            // 
            // checkBoxCD
            // 
            this.checkBoxCD.AutoSize = true;
            this.checkBoxCD.Location = new System.Drawing.Point(260, 96);
            this.checkBoxCD.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxCD.Name = "checkBoxCD";
            this.checkBoxCD.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCD.TabIndex = 45;
            this.checkBoxCD.UseVisualStyleBackColor = true;
            this.checkBoxCD.CheckedChanged += new System.EventHandler(this.checkBoxCD_CheckedChanged);
            // 
            // labelCD
            // 
            this.labelCD.AutoSize = true;
            this.labelCD.Location = new System.Drawing.Point(46, 96);
            this.labelCD.Margin = new Padding(2, 0, 2, 0);
            this.labelCD.Name = "labelCD";
            this.labelCD.Size = new System.Drawing.Size(25, 13);
            this.labelCD.TabIndex = 43;
            this.labelCD.Text = "CD:";
            // 
            // textBoxCD
            // 
            this.textBoxCD.Location = new System.Drawing.Point(167, 96);
            this.textBoxCD.Margin = new Padding(2);
            this.textBoxCD.Name = "textBoxCD";
            this.textBoxCD.Size = new System.Drawing.Size(49, 20);
            this.textBoxCD.TabIndex = 44;
            this.textBoxCD.Text = "162.5";
            this.textBoxCD.TextChanged += new System.EventHandler(this.textBoxCD_TextChanged);
            this.textBoxCD.MouseLeave += new System.EventHandler(this.textBoxCD_MouseLeave);
            // 
            // textBoxAngDelta
            // 
            this.textBoxAngDelta.Location = new System.Drawing.Point(436, 134);
            this.textBoxAngDelta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxAngDelta.Name = "textBoxAngDelta";
            this.textBoxAngDelta.Size = new System.Drawing.Size(41, 20);
            this.textBoxAngDelta.TabIndex = 54;
            this.textBoxAngDelta.Text = "0.1";
            this.textBoxAngDelta.TextChanged += new System.EventHandler(this.textBoxAngDelta_TextChanged);
            // 
            // textBoxAngMax
            // 
            this.textBoxAngMax.Location = new System.Drawing.Point(370, 134);
            this.textBoxAngMax.Margin = new Padding(2, 3, 2, 3);
            this.textBoxAngMax.Name = "textBoxAngMax";
            this.textBoxAngMax.Size = new System.Drawing.Size(41, 20);
            this.textBoxAngMax.TabIndex = 53;
            this.textBoxAngMax.Text = "50";
            this.textBoxAngMax.TextChanged += new System.EventHandler(this.textBoxAngMax_TextChanged);
            // 
            // textBoxAngMin
            // 
            this.textBoxAngMin.Location = new System.Drawing.Point(301, 134);
            this.textBoxAngMin.Margin = new Padding(2, 3, 2, 3);
            this.textBoxAngMin.Name = "textBoxAngMin";
            this.textBoxAngMin.Size = new System.Drawing.Size(41, 20);
            this.textBoxAngMin.TabIndex = 52;
            this.textBoxAngMin.Text = "40";
            this.textBoxAngMin.TextChanged += new System.EventHandler(this.textBoxAngMin_TextChanged);
            // 
            // checkBoxAng
            // 
            this.checkBoxAng.AutoSize = true;
            this.checkBoxAng.Checked = true;
            this.checkBoxAng.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAng.Location = new System.Drawing.Point(260, 134);
            this.checkBoxAng.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxAng.Name = "checkBoxAng";
            this.checkBoxAng.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAng.TabIndex = 51;
            this.checkBoxAng.UseVisualStyleBackColor = true;
            this.checkBoxAng.CheckedChanged += new System.EventHandler(this.checkBoxAng_CheckedChanged);
            // 
            // labelAngle
            // 
            this.labelAngle.AutoSize = true;
            this.labelAngle.Location = new System.Drawing.Point(46, 134);
            this.labelAngle.Margin = new Padding(2, 0, 2, 0);
            this.labelAngle.Name = "labelAngle";
            this.labelAngle.Size = new System.Drawing.Size(67, 13);
            this.labelAngle.TabIndex = 49;
            this.labelAngle.Text = "Slope Angle:";
            // 
            // textBoxAng
            // 
            this.textBoxAng.Location = new System.Drawing.Point(167, 134);
            this.textBoxAng.Margin = new Padding(2);
            this.textBoxAng.Name = "textBoxAng";
            this.textBoxAng.Size = new System.Drawing.Size(49, 20);
            this.textBoxAng.TabIndex = 50;
            this.textBoxAng.Text = "45";
            this.textBoxAng.TextChanged += new System.EventHandler(this.textBoxAng_TextChanged);
            // 
            // labelPeriode
            // 
            this.labelPeriode.AutoSize = true;
            this.labelPeriode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPeriode.ForeColor = System.Drawing.Color.Navy;
            this.labelPeriode.Location = new System.Drawing.Point(12, 694);
            this.labelPeriode.Margin = new Padding(2, 0, 2, 0);
            this.labelPeriode.Name = "labelPeriode";
            this.labelPeriode.Size = new System.Drawing.Size(40, 13);
            this.labelPeriode.TabIndex = 30;
            this.labelPeriode.Text = "Pitch:";
            // 
            // textBoxPeriode
            // 
            this.textBoxPeriode.Location = new System.Drawing.Point(131, 690);
            this.textBoxPeriode.Margin = new Padding(2, 3, 2, 3);
            this.textBoxPeriode.Name = "textBoxPeriode";
            this.textBoxPeriode.Size = new System.Drawing.Size(49, 20);
            this.textBoxPeriode.TabIndex = 31;
            this.textBoxPeriode.Text = "325.0";
            this.textBoxPeriode.TextChanged += new System.EventHandler(this.textBoxPeriode_TextChanged);
            this.textBoxPeriode.MouseLeave += new System.EventHandler(this.textBoxPeriode_MouseLeave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxAng2Delta);
            this.groupBox3.Controls.Add(this.textBoxAng2Max);
            this.groupBox3.Controls.Add(this.textBoxAng2Min);
            this.groupBox3.Controls.Add(this.checkBoxAng2);
            this.groupBox3.Controls.Add(this.labelAngle2);
            this.groupBox3.Controls.Add(this.textBoxAng2);
            this.groupBox3.Controls.Add(this.textBoxRoundDelta);
            this.groupBox3.Controls.Add(this.textBoxRoundMax);
            this.groupBox3.Controls.Add(this.textBoxRoundMin);
            this.groupBox3.Controls.Add(this.checkBoxRounding);
            this.groupBox3.Controls.Add(this.labelRounding);
            this.groupBox3.Controls.Add(this.textBoxRounding);
            this.groupBox3.Controls.Add(this.textBoxH3RDelta);
            this.groupBox3.Controls.Add(this.checkBoxH3R);
            this.groupBox3.Controls.Add(this.textBoxH3RMax);
            this.groupBox3.Controls.Add(this.textBoxH3R);
            this.groupBox3.Controls.Add(this.textBoxH3RMin);
            this.groupBox3.Controls.Add(this.labelH3R);
            this.groupBox3.Controls.Add(this.labelMatFname3a);
            this.groupBox3.Controls.Add(this.textBoxCDDelta);
            this.groupBox3.Controls.Add(this.textBoxAngDelta);
            this.groupBox3.Controls.Add(this.textBoxCDMax);
            this.groupBox3.Controls.Add(this.buttonMaterial3a);
            this.groupBox3.Controls.Add(this.textBoxCDMin);
            this.groupBox3.Controls.Add(this.textBoxAngMax);
            this.groupBox3.Controls.Add(this.checkBoxCD);
            this.groupBox3.Controls.Add(this.textBoxAngMin);
            this.groupBox3.Controls.Add(this.labelCD);
            this.groupBox3.Controls.Add(this.checkBoxAng);
            this.groupBox3.Controls.Add(this.checkBoxMatSel3a);
            this.groupBox3.Controls.Add(this.textBoxCD);
            this.groupBox3.Controls.Add(this.labelAngle);
            this.groupBox3.Controls.Add(this.textBoxAng);
            this.groupBox3.Controls.Add(this.textBoxH3Delta);
            this.groupBox3.Controls.Add(this.textBox_k3a);
            this.groupBox3.Controls.Add(this.textBoxH3Max);
            this.groupBox3.Controls.Add(this.textBoxH3Min);
            this.groupBox3.Controls.Add(this.checkBoxH3);
            this.groupBox3.Controls.Add(this.labelH3);
            this.groupBox3.Controls.Add(this.textBox_n3a);
            this.groupBox3.Controls.Add(this.textBoxH3);
            this.groupBox3.Controls.Add(this.textBox_k3);
            this.groupBox3.Controls.Add(this.buttonMaterial3);
            this.groupBox3.Controls.Add(this.labelMatFname3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBox_n3);
            this.groupBox3.Controls.Add(this.checkBoxMatSel3);
            this.groupBox3.Location = new System.Drawing.Point(576, 337);
            this.groupBox3.Margin = new Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(501, 321);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Layer3";
            // 
            // textBoxAng2Delta
            // 
            this.textBoxAng2Delta.Location = new System.Drawing.Point(436, 171);
            this.textBoxAng2Delta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxAng2Delta.Name = "textBoxAng2Delta";
            this.textBoxAng2Delta.Size = new System.Drawing.Size(41, 20);
            this.textBoxAng2Delta.TabIndex = 102;
            this.textBoxAng2Delta.Text = "0.1";
            this.textBoxAng2Delta.Visible = false;
            this.textBoxAng2Delta.TextChanged += new System.EventHandler(this.textBoxAng2Delta_TextChanged);
            // 
            // textBoxAng2Max
            // 
            this.textBoxAng2Max.Location = new System.Drawing.Point(370, 171);
            this.textBoxAng2Max.Margin = new Padding(2, 3, 2, 3);
            this.textBoxAng2Max.Name = "textBoxAng2Max";
            this.textBoxAng2Max.Size = new System.Drawing.Size(41, 20);
            this.textBoxAng2Max.TabIndex = 101;
            this.textBoxAng2Max.Text = "50.0";
            this.textBoxAng2Max.Visible = false;
            this.textBoxAng2Max.TextChanged += new System.EventHandler(this.textBoxAng2Max_TextChanged);
            // 
            // textBoxAng2Min
            // 
            this.textBoxAng2Min.Location = new System.Drawing.Point(301, 171);
            this.textBoxAng2Min.Margin = new Padding(2, 3, 2, 3);
            this.textBoxAng2Min.Name = "textBoxAng2Min";
            this.textBoxAng2Min.Size = new System.Drawing.Size(41, 20);
            this.textBoxAng2Min.TabIndex = 100;
            this.textBoxAng2Min.Text = "0.0";
            this.textBoxAng2Min.Visible = false;
            this.textBoxAng2Min.TextChanged += new System.EventHandler(this.textBoxAng2Min_TextChanged);
            // 
            // checkBoxAng2
            // 
            this.checkBoxAng2.AutoSize = true;
            this.checkBoxAng2.Location = new System.Drawing.Point(260, 171);
            this.checkBoxAng2.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxAng2.Name = "checkBoxAng2";
            this.checkBoxAng2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAng2.TabIndex = 99;
            this.checkBoxAng2.UseVisualStyleBackColor = true;
            this.checkBoxAng2.Visible = false;
            this.checkBoxAng2.CheckedChanged += new System.EventHandler(this.checkBoxAng2_CheckedChanged);
            // 
            // labelAngle2
            // 
            this.labelAngle2.AutoSize = true;
            this.labelAngle2.Location = new System.Drawing.Point(46, 171);
            this.labelAngle2.Margin = new Padding(2, 0, 2, 0);
            this.labelAngle2.Name = "labelAngle2";
            this.labelAngle2.Size = new System.Drawing.Size(95, 13);
            this.labelAngle2.TabIndex = 97;
            this.labelAngle2.Text = "Slope Angle Right:";
            this.labelAngle2.Visible = false;
            // 
            // textBoxAng2
            // 
            this.textBoxAng2.Location = new System.Drawing.Point(167, 171);
            this.textBoxAng2.Margin = new Padding(2);
            this.textBoxAng2.Name = "textBoxAng2";
            this.textBoxAng2.Size = new System.Drawing.Size(49, 20);
            this.textBoxAng2.TabIndex = 98;
            this.textBoxAng2.Text = "30.0";
            this.textBoxAng2.Visible = false;
            this.textBoxAng2.TextChanged += new System.EventHandler(this.textBoxAng2_TextChanged);
            // 
            // textBoxRoundDelta
            // 
            this.textBoxRoundDelta.Location = new System.Drawing.Point(436, 209);
            this.textBoxRoundDelta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxRoundDelta.Name = "textBoxRoundDelta";
            this.textBoxRoundDelta.Size = new System.Drawing.Size(41, 20);
            this.textBoxRoundDelta.TabIndex = 96;
            this.textBoxRoundDelta.Text = "0.5";
            this.textBoxRoundDelta.Visible = false;
            this.textBoxRoundDelta.TextChanged += new System.EventHandler(this.textBoxRoundDelta_TextChanged);
            // 
            // textBoxRoundMax
            // 
            this.textBoxRoundMax.Location = new System.Drawing.Point(370, 209);
            this.textBoxRoundMax.Margin = new Padding(2, 3, 2, 3);
            this.textBoxRoundMax.Name = "textBoxRoundMax";
            this.textBoxRoundMax.Size = new System.Drawing.Size(41, 20);
            this.textBoxRoundMax.TabIndex = 95;
            this.textBoxRoundMax.Text = "50.0";
            this.textBoxRoundMax.Visible = false;
            this.textBoxRoundMax.TextChanged += new System.EventHandler(this.textBoxRoundMax_TextChanged);
            // 
            // textBoxRoundMin
            // 
            this.textBoxRoundMin.Location = new System.Drawing.Point(301, 209);
            this.textBoxRoundMin.Margin = new Padding(2, 3, 2, 3);
            this.textBoxRoundMin.Name = "textBoxRoundMin";
            this.textBoxRoundMin.Size = new System.Drawing.Size(41, 20);
            this.textBoxRoundMin.TabIndex = 94;
            this.textBoxRoundMin.Text = "0.0";
            this.textBoxRoundMin.Visible = false;
            this.textBoxRoundMin.TextChanged += new System.EventHandler(this.textBoxRoundMin_TextChanged);
            // 
            // checkBoxRounding
            // 
            this.checkBoxRounding.AutoSize = true;
            this.checkBoxRounding.Location = new System.Drawing.Point(260, 209);
            this.checkBoxRounding.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxRounding.Name = "checkBoxRounding";
            this.checkBoxRounding.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRounding.TabIndex = 93;
            this.checkBoxRounding.UseVisualStyleBackColor = true;
            this.checkBoxRounding.CheckedChanged += new System.EventHandler(this.checkBoxRounding_CheckedChanged);
            // 
            // labelRounding
            // 
            this.labelRounding.AutoSize = true;
            this.labelRounding.Location = new System.Drawing.Point(46, 209);
            this.labelRounding.Margin = new Padding(2, 0, 2, 0);
            this.labelRounding.Name = "labelRounding";
            this.labelRounding.Size = new System.Drawing.Size(56, 13);
            this.labelRounding.TabIndex = 91;
            this.labelRounding.Text = "Rounding:";
            // 
            // textBoxRounding
            // 
            this.textBoxRounding.Location = new System.Drawing.Point(167, 209);
            this.textBoxRounding.Margin = new Padding(2);
            this.textBoxRounding.Name = "textBoxRounding";
            this.textBoxRounding.Size = new System.Drawing.Size(49, 20);
            this.textBoxRounding.TabIndex = 92;
            this.textBoxRounding.Text = "30.0";
            this.textBoxRounding.TextChanged += new System.EventHandler(this.textBoxRounding_TextChanged);
            // 
            // textBoxH3RDelta
            // 
            this.textBoxH3RDelta.Location = new System.Drawing.Point(436, 58);
            this.textBoxH3RDelta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH3RDelta.Name = "textBoxH3RDelta";
            this.textBoxH3RDelta.Size = new System.Drawing.Size(41, 20);
            this.textBoxH3RDelta.TabIndex = 90;
            this.textBoxH3RDelta.Text = "1.0";
            this.textBoxH3RDelta.TextChanged += new System.EventHandler(this.textBoxH3RDelta_TextChanged);
            // 
            // checkBoxH3R
            // 
            this.checkBoxH3R.AutoSize = true;
            this.checkBoxH3R.Checked = true;
            this.checkBoxH3R.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxH3R.Location = new System.Drawing.Point(260, 58);
            this.checkBoxH3R.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxH3R.Name = "checkBoxH3R";
            this.checkBoxH3R.Size = new System.Drawing.Size(15, 14);
            this.checkBoxH3R.TabIndex = 88;
            this.checkBoxH3R.UseVisualStyleBackColor = true;
            this.checkBoxH3R.CheckedChanged += new System.EventHandler(this.checkBoxH3R_CheckedChanged);
            // 
            // textBoxH3RMax
            // 
            this.textBoxH3RMax.Location = new System.Drawing.Point(370, 58);
            this.textBoxH3RMax.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH3RMax.Name = "textBoxH3RMax";
            this.textBoxH3RMax.Size = new System.Drawing.Size(41, 20);
            this.textBoxH3RMax.TabIndex = 89;
            this.textBoxH3RMax.Text = "100.0";
            this.textBoxH3RMax.TextChanged += new System.EventHandler(this.textBoxH3RMax_TextChanged);
            // 
            // textBoxH3R
            // 
            this.textBoxH3R.Location = new System.Drawing.Point(167, 58);
            this.textBoxH3R.Margin = new Padding(2);
            this.textBoxH3R.Name = "textBoxH3R";
            this.textBoxH3R.Size = new System.Drawing.Size(49, 20);
            this.textBoxH3R.TabIndex = 88;
            this.textBoxH3R.Text = "40.0";
            this.textBoxH3R.TextChanged += new System.EventHandler(this.textBoxH3R_TextChanged);
            // 
            // textBoxH3RMin
            // 
            this.textBoxH3RMin.Location = new System.Drawing.Point(301, 58);
            this.textBoxH3RMin.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH3RMin.Name = "textBoxH3RMin";
            this.textBoxH3RMin.Size = new System.Drawing.Size(41, 20);
            this.textBoxH3RMin.TabIndex = 88;
            this.textBoxH3RMin.Text = "0.0";
            this.textBoxH3RMin.TextChanged += new System.EventHandler(this.textBoxH3RMin_TextChanged);
            // 
            // labelH3R
            // 
            this.labelH3R.AutoSize = true;
            this.labelH3R.Location = new System.Drawing.Point(45, 58);
            this.labelH3R.Margin = new Padding(2, 0, 2, 0);
            this.labelH3R.Name = "labelH3R";
            this.labelH3R.Size = new System.Drawing.Size(85, 13);
            this.labelH3R.TabIndex = 88;
            this.labelH3R.Text = "Residual Height:";
            // 
            // labelMatFname3a
            // 
            this.labelMatFname3a.AutoSize = true;
            this.labelMatFname3a.Location = new System.Drawing.Point(47, 289);
            this.labelMatFname3a.Margin = new Padding(2, 0, 2, 0);
            this.labelMatFname3a.Name = "labelMatFname3a";
            this.labelMatFname3a.Size = new System.Drawing.Size(68, 13);
            this.labelMatFname3a.TabIndex = 87;
            this.labelMatFname3a.Text = "Material (n&k):";
            // 
            // buttonMaterial3a
            // 
            this.buttonMaterial3a.Location = new System.Drawing.Point(436, 286);
            this.buttonMaterial3a.Margin = new Padding(2);
            this.buttonMaterial3a.Name = "buttonMaterial3a";
            this.buttonMaterial3a.Size = new System.Drawing.Size(56, 19);
            this.buttonMaterial3a.TabIndex = 42;
            this.buttonMaterial3a.Text = "Select";
            this.buttonMaterial3a.UseVisualStyleBackColor = true;
            this.buttonMaterial3a.Visible = false;
            this.buttonMaterial3a.Click += new System.EventHandler(this.buttonMaterial3a_Click);
            // 
            // checkBoxMatSel3a
            // 
            this.checkBoxMatSel3a.AutoSize = true;
            this.checkBoxMatSel3a.Location = new System.Drawing.Point(15, 286);
            this.checkBoxMatSel3a.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxMatSel3a.Name = "checkBoxMatSel3a";
            this.checkBoxMatSel3a.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMatSel3a.TabIndex = 41;
            this.checkBoxMatSel3a.UseVisualStyleBackColor = true;
            this.checkBoxMatSel3a.CheckedChanged += new System.EventHandler(this.checkBoxMatSel3a_CheckedChanged);
            // 
            // textBoxH3Delta
            // 
            this.textBoxH3Delta.Location = new System.Drawing.Point(436, 20);
            this.textBoxH3Delta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH3Delta.Name = "textBoxH3Delta";
            this.textBoxH3Delta.Size = new System.Drawing.Size(41, 20);
            this.textBoxH3Delta.TabIndex = 24;
            this.textBoxH3Delta.Text = "0.5";
            this.textBoxH3Delta.Visible = false;
            this.textBoxH3Delta.TextChanged += new System.EventHandler(this.textBoxH3Delta_TextChanged);
            // 
            // textBox_k3a
            // 
            this.textBox_k3a.Location = new System.Drawing.Point(258, 286);
            this.textBox_k3a.Margin = new Padding(2);
            this.textBox_k3a.Name = "textBox_k3a";
            this.textBox_k3a.Size = new System.Drawing.Size(49, 20);
            this.textBox_k3a.TabIndex = 40;
            this.textBox_k3a.Text = "0.0";
            this.textBox_k3a.TextChanged += new System.EventHandler(this.textBox_k3a_TextChanged);
            // 
            // textBoxH3Max
            // 
            this.textBoxH3Max.Location = new System.Drawing.Point(370, 20);
            this.textBoxH3Max.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH3Max.Name = "textBoxH3Max";
            this.textBoxH3Max.Size = new System.Drawing.Size(41, 20);
            this.textBoxH3Max.TabIndex = 23;
            this.textBoxH3Max.Text = "300.0";
            this.textBoxH3Max.Visible = false;
            this.textBoxH3Max.TextChanged += new System.EventHandler(this.textBoxH3Max_TextChanged);
            // 
            // textBoxH3Min
            // 
            this.textBoxH3Min.Location = new System.Drawing.Point(301, 20);
            this.textBoxH3Min.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH3Min.Name = "textBoxH3Min";
            this.textBoxH3Min.Size = new System.Drawing.Size(41, 20);
            this.textBoxH3Min.TabIndex = 22;
            this.textBoxH3Min.Text = "200.0";
            this.textBoxH3Min.Visible = false;
            this.textBoxH3Min.TextChanged += new System.EventHandler(this.textBoxH3Min_TextChanged);
            // 
            // checkBoxH3
            // 
            this.checkBoxH3.AutoSize = true;
            this.checkBoxH3.Location = new System.Drawing.Point(260, 20);
            this.checkBoxH3.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxH3.Name = "checkBoxH3";
            this.checkBoxH3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxH3.TabIndex = 14;
            this.checkBoxH3.UseVisualStyleBackColor = true;
            this.checkBoxH3.CheckedChanged += new System.EventHandler(this.checkBoxH3_CheckedChanged);
            // 
            // labelH3
            // 
            this.labelH3.AutoSize = true;
            this.labelH3.Location = new System.Drawing.Point(46, 20);
            this.labelH3.Margin = new Padding(2, 0, 2, 0);
            this.labelH3.Name = "labelH3";
            this.labelH3.Size = new System.Drawing.Size(68, 13);
            this.labelH3.TabIndex = 1;
            this.labelH3.Text = "Total Height:";
            // 
            // textBox_n3a
            // 
            this.textBox_n3a.Location = new System.Drawing.Point(166, 286);
            this.textBox_n3a.Margin = new Padding(2);
            this.textBox_n3a.Name = "textBox_n3a";
            this.textBox_n3a.Size = new System.Drawing.Size(49, 20);
            this.textBox_n3a.TabIndex = 39;
            this.textBox_n3a.Text = "1.0";
            this.textBox_n3a.TextChanged += new System.EventHandler(this.textBox_n3a_TextChanged);
            // 
            // textBoxH3
            // 
            this.textBoxH3.Location = new System.Drawing.Point(167, 20);
            this.textBoxH3.Margin = new Padding(2);
            this.textBoxH3.Name = "textBoxH3";
            this.textBoxH3.Size = new System.Drawing.Size(49, 20);
            this.textBoxH3.TabIndex = 1;
            this.textBoxH3.Text = "240.0";
            this.textBoxH3.TextChanged += new System.EventHandler(this.textBoxH3_TextChanged);
            // 
            // textBox_k3
            // 
            this.textBox_k3.Location = new System.Drawing.Point(259, 248);
            this.textBox_k3.Margin = new Padding(2);
            this.textBox_k3.Name = "textBox_k3";
            this.textBox_k3.Size = new System.Drawing.Size(49, 20);
            this.textBox_k3.TabIndex = 35;
            this.textBox_k3.Text = "5.0";
            this.textBox_k3.Visible = false;
            this.textBox_k3.TextChanged += new System.EventHandler(this.textBox_k3_TextChanged);
            // 
            // buttonMaterial3
            // 
            this.buttonMaterial3.Location = new System.Drawing.Point(436, 248);
            this.buttonMaterial3.Margin = new Padding(2);
            this.buttonMaterial3.Name = "buttonMaterial3";
            this.buttonMaterial3.Size = new System.Drawing.Size(56, 19);
            this.buttonMaterial3.TabIndex = 9;
            this.buttonMaterial3.Text = "Select";
            this.buttonMaterial3.UseVisualStyleBackColor = true;
            this.buttonMaterial3.Click += new System.EventHandler(this.buttonMaterial3_Click);
            // 
            // labelMatFname3
            // 
            this.labelMatFname3.AutoSize = true;
            this.labelMatFname3.Location = new System.Drawing.Point(45, 248);
            this.labelMatFname3.Margin = new Padding(2, 0, 2, 0);
            this.labelMatFname3.Name = "labelMatFname3";
            this.labelMatFname3.Size = new System.Drawing.Size(76, 13);
            this.labelMatFname3.TabIndex = 8;
            this.labelMatFname3.Text = "path+Filename";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 248);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Material (n&k):";
            this.label4.Visible = false;
            // 
            // textBox_n3
            // 
            this.textBox_n3.Location = new System.Drawing.Point(166, 248);
            this.textBox_n3.Margin = new Padding(2);
            this.textBox_n3.Name = "textBox_n3";
            this.textBox_n3.Size = new System.Drawing.Size(49, 20);
            this.textBox_n3.TabIndex = 34;
            this.textBox_n3.Text = "0.5";
            this.textBox_n3.Visible = false;
            this.textBox_n3.TextChanged += new System.EventHandler(this.textBox_n3_TextChanged);
            // 
            // checkBoxMatSel3
            // 
            this.checkBoxMatSel3.AutoSize = true;
            this.checkBoxMatSel3.Checked = true;
            this.checkBoxMatSel3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMatSel3.Location = new System.Drawing.Point(16, 248);
            this.checkBoxMatSel3.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxMatSel3.Name = "checkBoxMatSel3";
            this.checkBoxMatSel3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMatSel3.TabIndex = 37;
            this.checkBoxMatSel3.UseVisualStyleBackColor = true;
            this.checkBoxMatSel3.CheckedChanged += new System.EventHandler(this.checkBoxMatSel3_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxH4EDelta);
            this.groupBox4.Controls.Add(this.textBoxH4EMax);
            this.groupBox4.Controls.Add(this.textBoxH4EMin);
            this.groupBox4.Controls.Add(this.checkBoxH4E);
            this.groupBox4.Controls.Add(this.labelH4E);
            this.groupBox4.Controls.Add(this.textBoxH4E);
            this.groupBox4.Controls.Add(this.checkBoxMatSel4);
            this.groupBox4.Controls.Add(this.textBox_k4);
            this.groupBox4.Controls.Add(this.textBox_n4);
            this.groupBox4.Controls.Add(this.textBoxH4Delta);
            this.groupBox4.Controls.Add(this.textBoxH4Max);
            this.groupBox4.Controls.Add(this.textBoxH4Min);
            this.groupBox4.Controls.Add(this.checkBoxH4);
            this.groupBox4.Controls.Add(this.buttonMaterial4);
            this.groupBox4.Controls.Add(this.labelMatFname4);
            this.groupBox4.Controls.Add(this.labelH4);
            this.groupBox4.Controls.Add(this.textBoxH4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(576, 669);
            this.groupBox4.Margin = new Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(501, 122);
            this.groupBox4.TabIndex = 33;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Layer4";
            // 
            // textBoxH4EDelta
            // 
            this.textBoxH4EDelta.Location = new System.Drawing.Point(437, 52);
            this.textBoxH4EDelta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH4EDelta.Name = "textBoxH4EDelta";
            this.textBoxH4EDelta.Size = new System.Drawing.Size(41, 20);
            this.textBoxH4EDelta.TabIndex = 42;
            this.textBoxH4EDelta.Text = "0.1";
            this.textBoxH4EDelta.Visible = false;
            this.textBoxH4EDelta.TextChanged += new System.EventHandler(this.textBoxH4EDelta_TextChanged);
            // 
            // textBoxH4EMax
            // 
            this.textBoxH4EMax.Location = new System.Drawing.Point(371, 52);
            this.textBoxH4EMax.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH4EMax.Name = "textBoxH4EMax";
            this.textBoxH4EMax.Size = new System.Drawing.Size(41, 20);
            this.textBoxH4EMax.TabIndex = 41;
            this.textBoxH4EMax.Text = "10.0";
            this.textBoxH4EMax.Visible = false;
            this.textBoxH4EMax.TextChanged += new System.EventHandler(this.textBoxH4EMax_TextChanged);
            // 
            // textBoxH4EMin
            // 
            this.textBoxH4EMin.Location = new System.Drawing.Point(302, 52);
            this.textBoxH4EMin.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH4EMin.Name = "textBoxH4EMin";
            this.textBoxH4EMin.Size = new System.Drawing.Size(41, 20);
            this.textBoxH4EMin.TabIndex = 40;
            this.textBoxH4EMin.Text = "0.0";
            this.textBoxH4EMin.Visible = false;
            this.textBoxH4EMin.TextChanged += new System.EventHandler(this.textBoxH4EMin_TextChanged);
            // 
            // checkBoxH4E
            // 
            this.checkBoxH4E.AutoSize = true;
            this.checkBoxH4E.Location = new System.Drawing.Point(261, 56);
            this.checkBoxH4E.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxH4E.Name = "checkBoxH4E";
            this.checkBoxH4E.Size = new System.Drawing.Size(15, 14);
            this.checkBoxH4E.TabIndex = 39;
            this.checkBoxH4E.UseVisualStyleBackColor = true;
            this.checkBoxH4E.CheckedChanged += new System.EventHandler(this.checkBoxH4E_CheckedChanged);
            // 
            // labelH4E
            // 
            this.labelH4E.AutoSize = true;
            this.labelH4E.Location = new System.Drawing.Point(47, 61);
            this.labelH4E.Margin = new Padding(2, 0, 2, 0);
            this.labelH4E.Name = "labelH4E";
            this.labelH4E.Size = new System.Drawing.Size(54, 13);
            this.labelH4E.TabIndex = 37;
            this.labelH4E.Text = "Overetch:";
            // 
            // textBoxH4E
            // 
            this.textBoxH4E.Enabled = false;
            this.textBoxH4E.Location = new System.Drawing.Point(168, 52);
            this.textBoxH4E.Margin = new Padding(2);
            this.textBoxH4E.Name = "textBoxH4E";
            this.textBoxH4E.Size = new System.Drawing.Size(49, 20);
            this.textBoxH4E.TabIndex = 38;
            this.textBoxH4E.Text = "0.0";
            this.textBoxH4E.TextChanged += new System.EventHandler(this.textBoxH4E_TextChanged);
            // 
            // checkBoxMatSel4
            // 
            this.checkBoxMatSel4.AutoSize = true;
            this.checkBoxMatSel4.Checked = true;
            this.checkBoxMatSel4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMatSel4.Location = new System.Drawing.Point(17, 89);
            this.checkBoxMatSel4.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxMatSel4.Name = "checkBoxMatSel4";
            this.checkBoxMatSel4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMatSel4.TabIndex = 36;
            this.checkBoxMatSel4.UseVisualStyleBackColor = true;
            this.checkBoxMatSel4.CheckedChanged += new System.EventHandler(this.checkBoxMatSel4_CheckedChanged);
            // 
            // textBox_k4
            // 
            this.textBox_k4.Location = new System.Drawing.Point(260, 89);
            this.textBox_k4.Margin = new Padding(2);
            this.textBox_k4.Name = "textBox_k4";
            this.textBox_k4.Size = new System.Drawing.Size(49, 20);
            this.textBox_k4.TabIndex = 35;
            this.textBox_k4.Text = "5.0";
            this.textBox_k4.Visible = false;
            this.textBox_k4.TextChanged += new System.EventHandler(this.textBox_k4_TextChanged);
            // 
            // textBox_n4
            // 
            this.textBox_n4.Location = new System.Drawing.Point(167, 89);
            this.textBox_n4.Margin = new Padding(2);
            this.textBox_n4.Name = "textBox_n4";
            this.textBox_n4.Size = new System.Drawing.Size(49, 20);
            this.textBox_n4.TabIndex = 34;
            this.textBox_n4.Text = "0.5";
            this.textBox_n4.Visible = false;
            this.textBox_n4.TextChanged += new System.EventHandler(this.textBox_n4_TextChanged);
            // 
            // textBoxH4Delta
            // 
            this.textBoxH4Delta.Location = new System.Drawing.Point(436, 20);
            this.textBoxH4Delta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH4Delta.Name = "textBoxH4Delta";
            this.textBoxH4Delta.Size = new System.Drawing.Size(41, 20);
            this.textBoxH4Delta.TabIndex = 24;
            this.textBoxH4Delta.Text = "0.5";
            this.textBoxH4Delta.Visible = false;
            this.textBoxH4Delta.TextChanged += new System.EventHandler(this.textBoxH4Delta_TextChanged);
            // 
            // textBoxH4Max
            // 
            this.textBoxH4Max.Location = new System.Drawing.Point(370, 20);
            this.textBoxH4Max.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH4Max.Name = "textBoxH4Max";
            this.textBoxH4Max.Size = new System.Drawing.Size(41, 20);
            this.textBoxH4Max.TabIndex = 23;
            this.textBoxH4Max.Text = "40.0";
            this.textBoxH4Max.Visible = false;
            this.textBoxH4Max.TextChanged += new System.EventHandler(this.textBoxH4Max_TextChanged);
            // 
            // textBoxH4Min
            // 
            this.textBoxH4Min.Location = new System.Drawing.Point(301, 20);
            this.textBoxH4Min.Margin = new Padding(2, 3, 2, 3);
            this.textBoxH4Min.Name = "textBoxH4Min";
            this.textBoxH4Min.Size = new System.Drawing.Size(41, 20);
            this.textBoxH4Min.TabIndex = 22;
            this.textBoxH4Min.Text = "10.0";
            this.textBoxH4Min.Visible = false;
            this.textBoxH4Min.TextChanged += new System.EventHandler(this.textBoxH4Min_TextChanged);
            // 
            // checkBoxH4
            // 
            this.checkBoxH4.AutoSize = true;
            this.checkBoxH4.Location = new System.Drawing.Point(260, 24);
            this.checkBoxH4.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxH4.Name = "checkBoxH4";
            this.checkBoxH4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxH4.TabIndex = 14;
            this.checkBoxH4.UseVisualStyleBackColor = true;
            this.checkBoxH4.CheckedChanged += new System.EventHandler(this.checkBoxH4_CheckedChanged);
            // 
            // buttonMaterial4
            // 
            this.buttonMaterial4.Location = new System.Drawing.Point(436, 85);
            this.buttonMaterial4.Margin = new Padding(2);
            this.buttonMaterial4.Name = "buttonMaterial4";
            this.buttonMaterial4.Size = new System.Drawing.Size(56, 19);
            this.buttonMaterial4.TabIndex = 9;
            this.buttonMaterial4.Text = "Select";
            this.buttonMaterial4.UseVisualStyleBackColor = true;
            this.buttonMaterial4.Click += new System.EventHandler(this.buttonMaterial4_Click);
            // 
            // labelMatFname4
            // 
            this.labelMatFname4.AutoSize = true;
            this.labelMatFname4.Location = new System.Drawing.Point(46, 92);
            this.labelMatFname4.Margin = new Padding(2, 0, 2, 0);
            this.labelMatFname4.Name = "labelMatFname4";
            this.labelMatFname4.Size = new System.Drawing.Size(76, 13);
            this.labelMatFname4.TabIndex = 8;
            this.labelMatFname4.Text = "path+Filename";
            // 
            // labelH4
            // 
            this.labelH4.AutoSize = true;
            this.labelH4.Location = new System.Drawing.Point(46, 29);
            this.labelH4.Margin = new Padding(2, 0, 2, 0);
            this.labelH4.Name = "labelH4";
            this.labelH4.Size = new System.Drawing.Size(41, 13);
            this.labelH4.TabIndex = 1;
            this.labelH4.Text = "Height:";
            // 
            // textBoxH4
            // 
            this.textBoxH4.Location = new System.Drawing.Point(167, 20);
            this.textBoxH4.Margin = new Padding(2);
            this.textBoxH4.Name = "textBoxH4";
            this.textBoxH4.Size = new System.Drawing.Size(49, 20);
            this.textBoxH4.TabIndex = 2;
            this.textBoxH4.Text = "30.0";
            this.textBoxH4.TextChanged += new System.EventHandler(this.textBoxH4_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 92);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Material (n&k):";
            this.label3.Visible = false;
            // 
            // textBoxPHI
            // 
            this.textBoxPHI.Location = new System.Drawing.Point(205, 595);
            this.textBoxPHI.Margin = new Padding(2, 3, 2, 3);
            this.textBoxPHI.Name = "textBoxPHI";
            this.textBoxPHI.Size = new System.Drawing.Size(34, 20);
            this.textBoxPHI.TabIndex = 37;
            this.textBoxPHI.Text = "0";
            this.textBoxPHI.TextChanged += new System.EventHandler(this.textBoxPHI_TextChanged);
            // 
            // labelPHI
            // 
            this.labelPHI.AutoSize = true;
            this.labelPHI.Location = new System.Drawing.Point(154, 599);
            this.labelPHI.Margin = new Padding(2, 0, 2, 0);
            this.labelPHI.Name = "labelPHI";
            this.labelPHI.Size = new System.Drawing.Size(25, 13);
            this.labelPHI.TabIndex = 36;
            this.labelPHI.Text = "PHI";
            // 
            // textBoxAOI
            // 
            this.textBoxAOI.Location = new System.Drawing.Point(61, 595);
            this.textBoxAOI.Margin = new Padding(2);
            this.textBoxAOI.Name = "textBoxAOI";
            this.textBoxAOI.Size = new System.Drawing.Size(49, 20);
            this.textBoxAOI.TabIndex = 34;
            this.textBoxAOI.Text = "70";
            this.textBoxAOI.TextChanged += new System.EventHandler(this.textBoxAOI_TextChanged);
            // 
            // labelAOI
            // 
            this.labelAOI.AutoSize = true;
            this.labelAOI.Location = new System.Drawing.Point(10, 599);
            this.labelAOI.Margin = new Padding(2, 0, 2, 0);
            this.labelAOI.Name = "labelAOI";
            this.labelAOI.Size = new System.Drawing.Size(28, 13);
            this.labelAOI.TabIndex = 35;
            this.labelAOI.Text = "AOI:";
            // 
            // checkBoxMatSub
            // 
            this.checkBoxMatSub.AutoSize = true;
            this.checkBoxMatSub.Checked = true;
            this.checkBoxMatSub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMatSub.Location = new System.Drawing.Point(141, 645);
            this.checkBoxMatSub.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxMatSub.Name = "checkBoxMatSub";
            this.checkBoxMatSub.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMatSub.TabIndex = 42;
            this.checkBoxMatSub.UseVisualStyleBackColor = true;
            this.checkBoxMatSub.CheckedChanged += new System.EventHandler(this.checkBoxMatSub_CheckedChanged);
            // 
            // textBox_ks
            // 
            this.textBox_ks.Location = new System.Drawing.Point(387, 642);
            this.textBox_ks.Margin = new Padding(2);
            this.textBox_ks.Name = "textBox_ks";
            this.textBox_ks.Size = new System.Drawing.Size(49, 20);
            this.textBox_ks.TabIndex = 41;
            this.textBox_ks.Text = "5.0";
            this.textBox_ks.Visible = false;
            this.textBox_ks.TextChanged += new System.EventHandler(this.textBox_ks_TextChanged);
            // 
            // textBox_ns
            // 
            this.textBox_ns.Location = new System.Drawing.Point(291, 642);
            this.textBox_ns.Margin = new Padding(2);
            this.textBox_ns.Name = "textBox_ns";
            this.textBox_ns.Size = new System.Drawing.Size(49, 20);
            this.textBox_ns.TabIndex = 40;
            this.textBox_ns.Text = "0.5";
            this.textBox_ns.Visible = false;
            this.textBox_ns.TextChanged += new System.EventHandler(this.textBox_ns_TextChanged);
            // 
            // buttonMaterialSub
            // 
            this.buttonMaterialSub.Location = new System.Drawing.Point(473, 640);
            this.buttonMaterialSub.Margin = new Padding(2);
            this.buttonMaterialSub.Name = "buttonMaterialSub";
            this.buttonMaterialSub.Size = new System.Drawing.Size(56, 19);
            this.buttonMaterialSub.TabIndex = 39;
            this.buttonMaterialSub.Text = "Select";
            this.buttonMaterialSub.UseVisualStyleBackColor = true;
            this.buttonMaterialSub.Click += new System.EventHandler(this.buttonMaterialSub_Click);
            // 
            // labelFnameSub
            // 
            this.labelFnameSub.AutoSize = true;
            this.labelFnameSub.Location = new System.Drawing.Point(185, 645);
            this.labelFnameSub.Margin = new Padding(2, 0, 2, 0);
            this.labelFnameSub.Name = "labelFnameSub";
            this.labelFnameSub.Size = new System.Drawing.Size(76, 13);
            this.labelFnameSub.TabIndex = 38;
            this.labelFnameSub.Text = "path+Filename";
            // 
            // labelSub
            // 
            this.labelSub.AutoSize = true;
            this.labelSub.Location = new System.Drawing.Point(10, 646);
            this.labelSub.Margin = new Padding(2, 0, 2, 0);
            this.labelSub.Name = "labelSub";
            this.labelSub.Size = new System.Drawing.Size(52, 13);
            this.labelSub.TabIndex = 43;
            this.labelSub.Text = "Substrate";
            // 
            // buttonLoad_Stack
            // 
            this.buttonLoad_Stack.Location = new System.Drawing.Point(15, 502);
            this.buttonLoad_Stack.Margin = new Padding(2);
            this.buttonLoad_Stack.Name = "buttonLoad_Stack";
            this.buttonLoad_Stack.Size = new System.Drawing.Size(68, 25);
            this.buttonLoad_Stack.TabIndex = 44;
            this.buttonLoad_Stack.Text = "Load File";
            this.buttonLoad_Stack.UseVisualStyleBackColor = true;
            this.buttonLoad_Stack.Visible = false;
            this.buttonLoad_Stack.Click += new System.EventHandler(this.buttonLoad_Stack_Click);
            // 
            // labelStack
            // 
            this.labelStack.AutoSize = true;
            this.labelStack.Location = new System.Drawing.Point(109, 509);
            this.labelStack.Name = "labelStack";
            this.labelStack.Size = new System.Drawing.Size(54, 13);
            this.labelStack.TabIndex = 45;
            this.labelStack.Text = "Stack File";
            // 
            // buttonSaveStack
            // 
            this.buttonSaveStack.Location = new System.Drawing.Point(473, 546);
            this.buttonSaveStack.Margin = new Padding(2);
            this.buttonSaveStack.Name = "buttonSaveStack";
            this.buttonSaveStack.Size = new System.Drawing.Size(68, 25);
            this.buttonSaveStack.TabIndex = 46;
            this.buttonSaveStack.Text = "Save File";
            this.buttonSaveStack.UseVisualStyleBackColor = true;
            this.buttonSaveStack.Visible = false;
            this.buttonSaveStack.Click += new System.EventHandler(this.buttonSaveStack_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1160, 662);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(112, 107);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 86;
            this.pictureBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(187, 645);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 87;
            this.label10.Text = "Material (n&k):";
            this.label10.Visible = false;
            // 
            // checkBoxP
            // 
            this.checkBoxP.AutoSize = true;
            this.checkBoxP.Location = new System.Drawing.Point(222, 692);
            this.checkBoxP.Margin = new Padding(2, 3, 2, 3);
            this.checkBoxP.Name = "checkBoxP";
            this.checkBoxP.Size = new System.Drawing.Size(15, 14);
            this.checkBoxP.TabIndex = 88;
            this.checkBoxP.UseVisualStyleBackColor = true;
            this.checkBoxP.CheckedChanged += new System.EventHandler(this.checkBoxP_CheckedChanged);
            // 
            // textBoxPDelta
            // 
            this.textBoxPDelta.Location = new System.Drawing.Point(400, 689);
            this.textBoxPDelta.Margin = new Padding(2, 3, 2, 3);
            this.textBoxPDelta.Name = "textBoxPDelta";
            this.textBoxPDelta.Size = new System.Drawing.Size(41, 20);
            this.textBoxPDelta.TabIndex = 92;
            this.textBoxPDelta.Text = "0.1";
            this.textBoxPDelta.Visible = false;
            this.textBoxPDelta.TextChanged += new System.EventHandler(this.textBoxPDelta_TextChanged);
            // 
            // textBoxPMax
            // 
            this.textBoxPMax.Location = new System.Drawing.Point(334, 689);
            this.textBoxPMax.Margin = new Padding(2, 3, 2, 3);
            this.textBoxPMax.Name = "textBoxPMax";
            this.textBoxPMax.Size = new System.Drawing.Size(41, 20);
            this.textBoxPMax.TabIndex = 91;
            this.textBoxPMax.Text = "330.0";
            this.textBoxPMax.Visible = false;
            this.textBoxPMax.TextChanged += new System.EventHandler(this.textBoxPMax_TextChanged);
            // 
            // textBoxPMin
            // 
            this.textBoxPMin.Location = new System.Drawing.Point(265, 689);
            this.textBoxPMin.Margin = new Padding(2, 3, 2, 3);
            this.textBoxPMin.Name = "textBoxPMin";
            this.textBoxPMin.Size = new System.Drawing.Size(41, 20);
            this.textBoxPMin.TabIndex = 90;
            this.textBoxPMin.Text = "320.0";
            this.textBoxPMin.Visible = false;
            this.textBoxPMin.TextChanged += new System.EventHandler(this.textBoxPMin_TextChanged);
            // 
            // buttonLoad_Setup
            // 
            this.buttonLoad_Setup.Location = new System.Drawing.Point(15, 502);
            this.buttonLoad_Setup.Margin = new Padding(2);
            this.buttonLoad_Setup.Name = "buttonLoad_Setup";
            this.buttonLoad_Setup.Size = new System.Drawing.Size(68, 25);
            this.buttonLoad_Setup.TabIndex = 93;
            this.buttonLoad_Setup.Text = "Load Data";
            this.buttonLoad_Setup.UseVisualStyleBackColor = true;
            this.buttonLoad_Setup.Click += new System.EventHandler(this.buttonLoad_Setup_Click);
            // 
            // button_Save_Data
            // 
            this.button_Save_Data.Location = new System.Drawing.Point(15, 546);
            this.button_Save_Data.Margin = new Padding(2);
            this.button_Save_Data.Name = "button_Save_Data";
            this.button_Save_Data.Size = new System.Drawing.Size(68, 25);
            this.button_Save_Data.TabIndex = 94;
            this.button_Save_Data.Text = "Save Data";
            this.button_Save_Data.UseVisualStyleBackColor = true;
            this.button_Save_Data.Click += new System.EventHandler(this.button_Save_Data_Click);
            // 
            // label_slc
            // 
            this.label_slc.AutoSize = true;
            this.label_slc.Location = new System.Drawing.Point(1199, 1);
            this.label_slc.Name = "label_slc";
            this.label_slc.Size = new System.Drawing.Size(57, 13);
            this.label_slc.TabIndex = 95;
            this.label_slc.Text = "# of Slices";
            // 
            // groupBox_slc
            // 
            this.groupBox_slc.Controls.Add(this.textBox_slc_slant);
            this.groupBox_slc.Controls.Add(this.textBox_slc_cr);
            this.groupBox_slc.Controls.Add(this.textBox_slc_tcr);
            this.groupBox_slc.Location = new System.Drawing.Point(1198, 24);
            this.groupBox_slc.Name = "groupBox_slc";
            this.groupBox_slc.Size = new System.Drawing.Size(71, 632);
            this.groupBox_slc.TabIndex = 103;
            this.groupBox_slc.TabStop = false;
            // 
            // textBox_slc_slant
            // 
            this.textBox_slc_slant.Location = new System.Drawing.Point(17, 333);
            this.textBox_slc_slant.Margin = new Padding(2, 3, 2, 3);
            this.textBox_slc_slant.Name = "textBox_slc_slant";
            this.textBox_slc_slant.Size = new System.Drawing.Size(41, 20);
            this.textBox_slc_slant.TabIndex = 27;
            this.textBox_slc_slant.Text = "20";
            this.textBox_slc_slant.TextChanged += new System.EventHandler(this.textBox_slc_slant_TextChanged);
            // 
            // textBox_slc_cr
            // 
            this.textBox_slc_cr.Location = new System.Drawing.Point(17, 521);
            this.textBox_slc_cr.Margin = new Padding(2, 3, 2, 3);
            this.textBox_slc_cr.Name = "textBox_slc_cr";
            this.textBox_slc_cr.Size = new System.Drawing.Size(41, 20);
            this.textBox_slc_cr.TabIndex = 26;
            this.textBox_slc_cr.Text = "10";
            this.textBox_slc_cr.TextChanged += new System.EventHandler(this.textBox_slc_cr_TextChanged);
            // 
            // textBox_slc_tcr
            // 
            this.textBox_slc_tcr.Location = new System.Drawing.Point(17, 198);
            this.textBox_slc_tcr.Margin = new Padding(2, 3, 2, 3);
            this.textBox_slc_tcr.Name = "textBox_slc_tcr";
            this.textBox_slc_tcr.Size = new System.Drawing.Size(41, 20);
            this.textBox_slc_tcr.TabIndex = 25;
            this.textBox_slc_tcr.Text = "10";
            this.textBox_slc_tcr.TextChanged += new System.EventHandler(this.textBox_slc_tcr_TextChanged);
            // 
            // groupBoxCoupling
            // 
            this.groupBoxCoupling.Controls.Add(this.checkBoxCouplingAng);
            this.groupBoxCoupling.Controls.Add(this.checkBoxCoupleCD2);
            this.groupBoxCoupling.Location = new System.Drawing.Point(1104, 24);
            this.groupBoxCoupling.Name = "groupBoxCoupling";
            this.groupBoxCoupling.Size = new System.Drawing.Size(69, 632);
            this.groupBoxCoupling.TabIndex = 104;
            this.groupBoxCoupling.TabStop = false;
            // 
            // checkBoxCouplingAng
            // 
            this.checkBoxCouplingAng.AutoSize = true;
            this.checkBoxCouplingAng.Location = new System.Drawing.Point(10, 485);
            this.checkBoxCouplingAng.Name = "checkBoxCouplingAng";
            this.checkBoxCouplingAng.Size = new System.Drawing.Size(52, 17);
            this.checkBoxCouplingAng.TabIndex = 1;
            this.checkBoxCouplingAng.Text = "to SA";
            this.checkBoxCouplingAng.UseVisualStyleBackColor = true;
            this.checkBoxCouplingAng.Visible = false;
            this.checkBoxCouplingAng.CheckedChanged += new System.EventHandler(this.checkBoxCouplingAng_CheckedChanged);
            // 
            // checkBoxCoupleCD2
            // 
            this.checkBoxCoupleCD2.AutoSize = true;
            this.checkBoxCoupleCD2.Location = new System.Drawing.Point(10, 162);
            this.checkBoxCoupleCD2.Name = "checkBoxCoupleCD2";
            this.checkBoxCoupleCD2.Size = new System.Drawing.Size(53, 17);
            this.checkBoxCoupleCD2.TabIndex = 0;
            this.checkBoxCoupleCD2.Text = "to CD";
            this.checkBoxCoupleCD2.UseVisualStyleBackColor = true;
            this.checkBoxCoupleCD2.CheckedChanged += new System.EventHandler(this.checkBoxCoupleCD2_CheckedChanged);
            // 
            // labelTxtCoupling
            // 
            this.labelTxtCoupling.AutoSize = true;
            this.labelTxtCoupling.Location = new System.Drawing.Point(1113, 1);
            this.labelTxtCoupling.Name = "labelTxtCoupling";
            this.labelTxtCoupling.Size = new System.Drawing.Size(48, 13);
            this.labelTxtCoupling.TabIndex = 105;
            this.labelTxtCoupling.Text = "Coupling";
            // 
            // buttonNotepad
            // 
            this.buttonNotepad.Location = new System.Drawing.Point(473, 502);
            this.buttonNotepad.Margin = new Padding(2);
            this.buttonNotepad.Name = "buttonNotepad";
            this.buttonNotepad.Size = new System.Drawing.Size(68, 25);
            this.buttonNotepad.TabIndex = 106;
            this.buttonNotepad.Text = "Notepad";
            this.buttonNotepad.UseVisualStyleBackColor = true;
            this.buttonNotepad.Click += new System.EventHandler(this.buttonNotepad_Click);
            // 
            // rB_symTrap
            // 
            this.rB_symTrap.AutoSize = true;
            this.rB_symTrap.Location = new System.Drawing.Point(275, 741);
            this.rB_symTrap.Margin = new Padding(2);
            this.rB_symTrap.Name = "rB_symTrap";
            this.rB_symTrap.Size = new System.Drawing.Size(70, 17);
            this.rB_symTrap.TabIndex = 107;
            this.rB_symTrap.Text = "Sym-Trap";
            this.rB_symTrap.UseVisualStyleBackColor = true;
            // 
            // GratingProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.rB_symTrap);
            this.Controls.Add(this.buttonNotepad);
            this.Controls.Add(this.labelTxtCoupling);
            this.Controls.Add(this.groupBoxCoupling);
            this.Controls.Add(this.groupBox_slc);
            this.Controls.Add(this.label_slc);
            this.Controls.Add(this.button_Save_Data);
            this.Controls.Add(this.buttonLoad_Setup);
            this.Controls.Add(this.textBoxPDelta);
            this.Controls.Add(this.textBoxPMax);
            this.Controls.Add(this.textBoxPMin);
            this.Controls.Add(this.checkBoxP);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.buttonSaveStack);
            this.Controls.Add(this.labelStack);
            this.Controls.Add(this.buttonLoad_Stack);
            this.Controls.Add(this.labelSub);
            this.Controls.Add(this.checkBoxMatSub);
            this.Controls.Add(this.textBox_ks);
            this.Controls.Add(this.textBox_ns);
            this.Controls.Add(this.buttonMaterialSub);
            this.Controls.Add(this.labelFnameSub);
            this.Controls.Add(this.textBoxPHI);
            this.Controls.Add(this.labelPHI);
            this.Controls.Add(this.textBoxAOI);
            this.Controls.Add(this.labelAOI);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.textBoxPeriode);
            this.Controls.Add(this.labelPeriode);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxOrder);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelOrder);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rB_nonpar);
            this.Controls.Add(this.radioParallel);
            this.Margin = new Padding(2);
            this.Name = "GratingProfileForm";
            this.Size = new System.Drawing.Size(1275, 780);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox_slc.ResumeLayout(false);
            this.groupBox_slc.PerformLayout();
            this.groupBoxCoupling.ResumeLayout(false);
            this.groupBoxCoupling.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
