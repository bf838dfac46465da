/*
 * Fits a model's floated parameters to measured complex data held in ScanDaten, using
 * Levenberg-Marquardt, particle swarm, or a swarm followed by Levenberg-Marquardt from the swarm's
 * best point. Every trial writes parameter values into ScanDaten, calls GetFkt.RunSimulation and
 * scores ScanDaten.D_check against Dmeas or Dmeas2 (chosen by OpMode) with getChisq. Better points
 * are stored in ScanDaten's Best_* fields through save_best, and set_best writes them back into
 * the model when a runner returns. All per-parameter helpers walk the same thirteen parameters in
 * one fixed order, skipping any that is not checked or has no positive step, so slot k of every
 * parameter vector names the same parameter everywhere. The search runs on the UI thread; it
 * handles input only through Application.DoEvents, which is where ScanDaten.Escape is polled and
 * where the Stop button can be clicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;

namespace GUI
{
    /// <summary>
    /// The search state lives in the fields below and in ScanDaten; the runners assume that nv and
    /// sm were set by the Search handler before they are called.
    /// </summary>
    public class Windows3 : UserControl
    {
        #region Search state

        /// <summary>
        /// Rows shown in dataGridView1 for the current search: one per LM iteration, and for the
        /// swarm one for the start swarm (iteration 0) plus one per swarm iteration; a new list is
        /// bound on every Search click.
        /// </summary>
        BindingList<para_log> list_para;
        /// <summary>
        /// Bitmap behind pictureBox1, rebuilt from scratch for each plot; the previous one is
        /// disposed first, and Save Image writes whichever one is current.
        /// </summary>
        Bitmap myImage;
        /// <summary>
        /// Swarm iterations after the initial random swarm; each one costs parti simulations.
        /// </summary>
        int itera_ps;
        /// <summary>
        /// LM iterations; each costs one trial simulation plus nv more for the next Jacobian,
        /// except the last, which skips the Jacobian.
        /// </summary>
        int itera_lm;        
        /// <summary>
        /// Number of particles; the initial swarm alone costs this many simulations.
        /// </summary>
        int parti;
        /// <summary>
        /// LM damping, re-read from tB_Lamb before each step and written back there after it is
        /// divided or multiplied by lamfak.
        /// </summary>
        double lamb;
        /// <summary>
        /// pso1 pulls a particle toward its own best and pso2 toward the swarm's best; their sum
        /// must be at least 4 for the constriction factor in NewSpeed to be a real number.
        /// </summary>
        double pso1;
        double pso2;
        /// <summary>
        /// Factor by which lamb shrinks after an accepted LM step and grows after a rejected one.
        /// </summary>
        double lamfak;
        /// <summary>
        /// Cleared by the Stop button; only runLM's loop condition reads it.
        /// </summary>
        bool notstop = true;
        /// <summary>
        /// chisq_lm is the score of the latest LM trial step; chisq_ps is the best score among the
        /// particles of the current swarm iteration only.
        /// </summary>
        double chisq_ps, chisq_lm;        
        /// <summary>
        /// Count of floated parameters: the length of every parameter vector and the number of
        /// Jacobian rows.
        /// </summary>
        int nv;
        /// <summary>
        /// chisq_old is the score of the model as it stands when Search starts; chisq_best is the
        /// best score so far, the bar an LM step must beat and the swarm's global best.
        /// </summary>
        double chisq_old, chisq_best;
        /// <summary>
        /// Number of measured points, taken from Dmeas.Length; each Jacobian row is 2*sm long, real
        /// parts first.
        /// </summary>
        int sm;
        

        #endregion

        /// <summary>
        /// Writer for ZentetorScat.log, opened in append mode for each entry; during an LM run it
        /// stays open until runLM returns.
        /// </summary>
        System.IO.StreamWriter swl;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Method;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btCheck;
        private System.Windows.Forms.Button btStop;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label_Itera;
        private System.Windows.Forms.Label label_Parti;
        private System.Windows.Forms.Label label_LM_lamb;
        private System.Windows.Forms.Label label_Pso1;
        private System.Windows.Forms.Label label_Pso2;
        /// <summary>
        /// This box and tB_Par, tB_Lamb, tB_pos1 and tB_pos2 update their fields as soon as their
        /// text changes, through SearchDaten_changed.
        /// </summary>
        private System.Windows.Forms.TextBox tB_Itera_PS;
        private System.Windows.Forms.TextBox tB_Par;
        private System.Windows.Forms.TextBox tB_Lamb;
        private System.Windows.Forms.TextBox tB_pos1;
        private System.Windows.Forms.TextBox tB_pos2;
        private System.Windows.Forms.Label txt_iter;
        private System.Windows.Forms.Label Label_iter_PS;
        private System.Windows.Forms.Label label_LM_fak;
        /// <summary>
        /// No change handler is wired to this box; its value is read into lamfak only when Search
        /// is clicked.
        /// </summary>
        private System.Windows.Forms.TextBox tB_fak;
        private System.Windows.Forms.Label txt_CD;
        private System.Windows.Forms.Label txt_ang;
        private System.Windows.Forms.Label txt_d;
        private System.Windows.Forms.Label CD;
        private System.Windows.Forms.Label Ang;
        private System.Windows.Forms.Label perd;
        private System.Windows.Forms.Label label_part;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Like tB_fak, read only when Search is clicked, since no change handler is wired to it.
        /// </summary>
        private System.Windows.Forms.TextBox tB_Itera_LM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label Label_iter_LM;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox CheckBoxParallel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label H1;
        private System.Windows.Forms.Label txt_Height1;
        private System.Windows.Forms.Label H4;
        private System.Windows.Forms.Label H3;
        private System.Windows.Forms.Label H2;
        private System.Windows.Forms.Label txt_Height4;
        private System.Windows.Forms.Label txt_Height3;
        private System.Windows.Forms.Label txt_Height2;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Shows nv, the number of Jacobian rows to compute.
        /// </summary>
        private System.Windows.Forms.Label label_jac;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Counts the Jacobian rows finished so far, reset to 0 before each recomputation.
        /// </summary>
        private System.Windows.Forms.Label label_jac_c;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_search_druck;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.Button button_save_bild;
        private System.Windows.Forms.OpenFileDialog openFileDialog3;
        private System.Windows.Forms.CheckBox checkBoxDos;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.Button btTest;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label H3R;
        private System.Windows.Forms.Label txt_Height3R;
        private System.Windows.Forms.Label CR;
        private System.Windows.Forms.Label text_Round;
        private System.Windows.Forms.Label labelTextMeasFile;
        private System.Windows.Forms.Label labelMeasFile;
        private System.Windows.Forms.GroupBox groupBoxChi2;
        /// <summary>
        /// Caption that reads "iteration:" in LM runs and "best of iteration:" in swarm runs.
        /// </summary>
        private System.Windows.Forms.Label txt_chisq;
        /// <summary>
        /// Score of the current round: the LM trial step, or the best particle of the current swarm
        /// iteration.
        /// </summary>
        private System.Windows.Forms.Label Label_chi2c;
        /// <summary>
        /// Best score of the whole search so far.
        /// </summary>
        private System.Windows.Forms.Label Label_chi2;
        private System.Windows.Forms.Label txt_chi2;
        private System.Windows.Forms.Label txt_chi2_particle;
        /// <summary>
        /// Score of the particle just simulated; visible only while a swarm runs.
        /// </summary>
        private System.Windows.Forms.Label Label_chi2p;
        private System.Windows.Forms.Label txt_CD2;
        private System.Windows.Forms.Label CD2;
        private System.Windows.Forms.Label TCR;
        private System.Windows.Forms.Label label_TopRound;
        private System.Windows.Forms.Label labelPhi;
        private System.Windows.Forms.Label labelAz;
        private System.Windows.Forms.Label H4E;
        private System.Windows.Forms.Label txt_Height4E;
        private System.Windows.Forms.Label txt_ang2;
        private System.Windows.Forms.Label Ang2;
        private System.Windows.Forms.Label labelTxtTime;
        private System.Windows.Forms.Label labelTime;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Reads the designer's default texts into the search fields with strict parsing, so a
        /// default text that is not a plain number throws here; decimals are parsed with the
        /// invariant culture and need a point. RunParallel starts false although the Run Parallel
        /// box is designed as checked, because its handler is attached after Checked is set; the
        /// simulation calls in this control pass the box state themselves.
        /// </summary>
        public Windows3()
        {            
            InitializeComponent();
            itera_ps = int.Parse(tB_Itera_PS.Text);
            itera_lm = int.Parse(tB_Itera_LM.Text);
            parti = int.Parse(tB_Par.Text);
            lamb = double.Parse(tB_Lamb.Text, System.Globalization.CultureInfo.InvariantCulture);
            pso1 = double.Parse(tB_pos1.Text, System.Globalization.CultureInfo.InvariantCulture);
            pso2 = double.Parse(tB_pos2.Text, System.Globalization.CultureInfo.InvariantCulture);
            lamfak = double.Parse(tB_fak.Text, System.Globalization.CultureInfo.InvariantCulture);
            ScanDaten.RunParallel = false;
        }

        
        /// <summary>
        /// Runs one simulation with the current parameters and plots it against the measurement,
        /// without searching. The button is disabled while it runs; after a user stop it returns
        /// early and stays disabled.
        /// </summary>
        private void btCheck_Click(object sender, System.EventArgs e)
        {
            btCheck.Enabled = false;
            if (ScanDaten.UserStop)
            {
                MessageBox.Show("Restart only possible after model reload", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The log sits next to the executable; a missing directory is ignored and the entry is
            // simply dropped.
            string path = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName;
            string filename = path + "\\ZentetorScat.log";
            Graphics g;
            try
            {
                swl = new System.IO.StreamWriter(filename, true);
                swl.WriteLine("Check");
                swl.Close();
            }
            catch (System.IO.DirectoryNotFoundException)
            {
            }  
            // The success flag is not acted on here; the plot draws whatever D_check then holds.
            if (!GetFkt.RunSimulation(checkBoxDos.Checked,CheckBoxParallel.Checked))
            { }; 
            // sm follows the current measurement length, so it is refreshed on every Check as well
            // as on every Search.
            sm = ScanDaten.Dmeas.Length;            
            // The old bitmap is released before a new one the size of the picture box replaces it.
            myImage?.Dispose();
            myImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            g = Graphics.FromImage(myImage);
            g.Clear(Color.White);
            pictureBox1.Image = myImage;
            // OpMode picks the first or second measurement set together with its y-axis maximum;
            // the same pairing is used for every plot and score in this control.
            if ( ScanDaten.OpMode )  
             GetFkt.OnPaint(g, ScanDaten.Ymax, 2, ScanDaten.Wvl, ScanDaten.Dmeas, ScanDaten.D_check);
            else
              GetFkt.OnPaint(g, ScanDaten.Ymax2, 2, ScanDaten.Wvl, ScanDaten.Dmeas2, ScanDaten.D_check);
            g.Dispose();
            // Saving becomes possible once a simulation exists to be written out.
            button_search_druck.Enabled = true;
            btCheck.Enabled = true ;
        }

        // the number in a search box, or the one kept while its text is no number (empty, a lone minus sign, a decimal point in a count ...)
        static double Number(TextBox box, double kept)
        {
            double value;
            return GratingProfileForm.TryNumber(box, out value) ? value : kept;
        }

        /// <summary>
        /// Integer counterpart of Number: text that int.TryParse rejects, such as 2.5 or an empty
        /// box, keeps the previous count, so a half-typed value never resets the field.
        /// </summary>
        static int Count(TextBox box, int kept)
        {
            int value;
            return int.TryParse(box.Text, out value) ? value : kept;
        }

        /// <summary>
        /// Handles TextChanged for the swarm boxes and tB_Lamb. It returns while any of the six
        /// listed boxes is empty or a lone minus, so clearing a box to type a new value does not
        /// raise errors. With the defaults PSO1 2.8 and PSO2 1.3 the sum is 4.1 and passes; 1.5 and
        /// 2.0 give 3.5 and raise the warning, though both values are still stored.
        /// </summary>
        private void SearchDaten_changed(object sender, System.EventArgs e)
        {
            if ((tB_Itera_PS.Text == "") || (tB_Itera_PS.Text == "-") || (tB_Itera_LM.Text == "") || (tB_Itera_LM.Text == "-") || (tB_Par.Text == "") || (tB_Par.Text == "-") ||
               (tB_Lamb.Text == "") || (tB_Lamb.Text == "-") || (tB_pos1.Text == "") || (tB_pos1.Text == "-") || (tB_pos2.Text == "") || (tB_pos2.Text == "-"))
                return;

            itera_ps = Count(tB_Itera_PS, itera_ps);
            itera_lm = Count(tB_Itera_LM, itera_lm);
            parti = Count(tB_Par, parti);
            lamb = Number(tB_Lamb, lamb);
            pso1 = Number(tB_pos1, pso1);
            pso2 = Number(tB_pos2, pso2);
            if ((pso1 + pso2 < 4.0))
            {
                MessageBox.Show("Sum of PSO1 + PSO2 must be >=4", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Starts a search with the method named in the combo box: the text Levenberg-Marquardt
        /// runs LM alone, Particle Swarm runs the swarm alone, and any other text, including the
        /// list item PS+LM, runs the swarm and then LM from its best point. It fixes nv, sm and the
        /// starting score before any runner, and applies the stored best values to ScanDaten after
        /// each runner returns.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            btSearch.Enabled = false;
            labelTime.Text = "...";
            // Wall time for the whole search, including any time a stop dialog stays open.
            DateTime startTime=DateTime.Now;            
            if (ScanDaten.UserStop)
            {
                MessageBox.Show("Restart only possible after model reload", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
            // The PSO sum rule only matters when a swarm will run, so pure LM skips it.
            if (comboBox_Method.Text != "Levenberg-Marquardt" && pso1 + pso2 < 4.0)
            {
                MessageBox.Show("Sum of PSO1 + PSO2 must be >=4", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btSearch.Enabled = true;
                return;
            }
            // tB_fak and tB_Itera_LM have no change handler, so their values are picked up here;
            // text that is not a number keeps the previous value.
            lamfak = Number(tB_fak, lamfak);
            itera_lm = Count(tB_Itera_LM, itera_lm);
            notstop = true;

            // A fresh list for every search, so grid row k is the k-th record added during this
            // run.
            list_para = new BindingList<para_log>();
            
            dataGridView1.DataSource = list_para;
            // Column 0 is the iteration number, shown without decimals; the other columns keep the
            // grid's N3 default.
            dataGridView1.Columns[0].DefaultCellStyle.Format = "N0";
            dataGridView1.Columns[0].Width = dataGridView1.Columns[0].MinimumWidth;
            // Marks that a search has run; UpdateSearch then plots with mode 2 instead of 0.
            ScanDaten.ChkSearch = true;            
            // nv counts the floated parameters: each of the thirteen floats only when its check
            // flag is set and its step Delta is positive, and the second angle also needs SlantPar
            // false. The same tests in the same order give each parameter its slot in setPar0,
            // setPar, resetPar, setPar_PSO, getJac, getBereich, save_best, set_best and
            // Text_upDatePar, so adding or reordering a parameter means changing all of them.
            // Example: ChkWidth, ChkH1 and ChkPer with positive steps give nv 3 and slots Cd 0, H1
            // 1, Peri 2.
            nv = 0;
            sm = ScanDaten.Dmeas.Length;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0)) nv++;
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0)) nv++;
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0)) nv++;
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0)) nv++;
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0)) nv++;
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0)) nv++;
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0)) nv++;
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0)) nv++;
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0)) nv++;
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0)) nv++;
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0)) nv++;
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0)) nv++;
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0)) nv++;
            double[] start = new double[nv];   // the floated values before the search: what set_best keeps when Esc stops it
            // setPar0 followed by save_best copies the start values into the Best_* fields, which
            // is what set_best restores when a runner returns before storing a better point.
            setPar0(start);
            save_best(start);

            // Both arrays are reassigned to ScanDaten.D_check below, so the new arrays only give
            // them a size until then.
            Complex[] csignal, best_signal;
            csignal = new Complex[sm];
            best_signal = new Complex[sm];

            // A failed start simulation ends the search before any score is taken, and Search is
            // enabled again.
            if (!GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked))
            {
                MessageBox.Show("The solver gave no result for this model", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btSearch.Enabled = true;
                return;
            }
            // Both names now refer to the D_check array of this start simulation.
            csignal = ScanDaten.D_check;
            best_signal = ScanDaten.D_check;
            // The start score is the first chisq_best; LM accepts a step only when it beats this,
            // while the swarm replaces it with its first particle's score.
            if (ScanDaten.OpMode)
                chisq_old = getChisq(ScanDaten.D_check, ScanDaten.Dmeas);
            else
                chisq_old = getChisq(ScanDaten.D_check, ScanDaten.Dmeas2);
            chisq_best = chisq_old;
            Label_chi2.Text = chisq_old.ToString("F5");
            Label_chi2c.Text = chisq_old.ToString("F5");
            // Refresh repaints the labels now, because the search below keeps the UI thread busy.
            this.Refresh();
            myImage?.Dispose();
            myImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics g;
            g = Graphics.FromImage(myImage);
            pictureBox1.Image = myImage; //draw in the picturebox
            g.Clear(Color.White);
            if (ScanDaten.OpMode)
                GetFkt.OnPaint(g, ScanDaten.Ymax, 2, ScanDaten.Wvl, ScanDaten.Dmeas, ScanDaten.D_check);
            else
                GetFkt.OnPaint(g, ScanDaten.Ymax2, 2, ScanDaten.Wvl, ScanDaten.Dmeas2, ScanDaten.D_check);
            g.Dispose();
            string path = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName;
            string filename = path + "\\ZentetorScat.log";
            // The log writer stays open across runLM and is closed only after it returns.
            if (comboBox_Method.Text == "Levenberg-Marquardt")
            {
                try
                {
                    swl = new System.IO.StreamWriter(filename, true);
                    swl.WriteLine("LM Search");
                }
                catch (System.IO.DirectoryNotFoundException)
                {                    
                }
           
                Label_iter_LM.Text = "1";
                // set_best(false) writes the Best_* values into ScanDaten: after a completed LM
                // run these are the best point runLM saved, after a confirmed Escape they are
                // still the values stored before the run started.
                runLM(csignal, best_signal);
                swl.Close();
                set_best(false);
                button_search_druck.Enabled = true;
            }
            else if (comboBox_Method.Text == "Particle Swarm")      // PSO-Methode
            {
                try
                {
                    swl = new System.IO.StreamWriter(filename, true);
                    swl.WriteLine("PSO Search");
                    swl.Close();
                }
                catch (System.IO.DirectoryNotFoundException)
                {                    
                }
                // All progress labels start at 0 so a previous run's counts do not show.
                Label_iter_LM.Text = "0";
                Label_iter_PS.Text = "0";
                label_part.Text = "0";
                // runPS may replace best_signal, hence ref; afterwards ScanDaten holds the last
                // particle tried, so set_best(true) moves the model to the stored swarm best.
                runPS(csignal, ref best_signal);
                set_best(true);
                button_search_druck.Enabled = true;
            }
            else       // Combination LM-PSO // Default-Einstellung
            {
                
                
                try
                {
                    swl = new System.IO.StreamWriter(filename, true);
                    swl.WriteLine("PSO Search Combined");
                    swl.Close();
                }
                catch (System.IO.DirectoryNotFoundException)
                {                    
                }      
             
                Label_iter_PS.Text = "0";
                label_part.Text = "0";                
                Label_iter_LM.Text = "0";
                // The swarm runs first; its chisq_best then stays in place as the bar that the LM
                // steps must beat.
                runPS(csignal, ref best_signal);
                set_best(true);
                // The model, now at the swarm's best, is saved to slant.ust before LM starts; a
                // failed save ends the whole process with exit code 1.
                if (!GetFkt.Save_Stack_File("slant.ust")) System.Environment.Exit(1);
                try
                {
                    swl = new System.IO.StreamWriter(filename, true);
                    swl.WriteLine("LM Search Combined");
                }
                catch (System.IO.DirectoryNotFoundException)
                {                    
                }   
                // LM starts with the swarm's best signal as both base and best, so its first
                // Jacobian is taken around that point and setPar0 in runLM records those values as
                // its starting best.
                runLM(best_signal, best_signal);
                swl.Close();
                set_best(false);
                button_search_druck.Enabled = true;
            }
            DateTime endTime=DateTime.Now;
            // Elapsed seconds, truncated toward zero: 59.9 s shows as 59.
            int i = (int)(endTime - startTime).TotalSeconds;
            labelTxtTime.Visible = true;
            labelTime.Visible = true;
            labelTime.Text = i.ToString("F0");
            btSearch.Enabled = true;
        }

        /// <summary>
        /// Damped least squares on the floated parameters: each iteration solves for a step from
        /// the Jacobian, applies it with clamping, simulates, and keeps the step only if the score
        /// beats chisq_best. An accepted step divides lamb by lamfak and keeps the new point; a
        /// rejected one multiplies lamb by lamfak, restores the previous values and returns to the
        /// best signal. With lamb 0.1 and lamfak 1.2, one acceptance gives about 0.0833 and one
        /// rejection gives 0.12.
        /// </summary>
        private void runLM(System.Numerics.Complex[] csignal, System.Numerics.Complex[] best_signal)
        {
            // The particle score has no meaning in LM, so its labels are hidden and the caption
            // changes to match.
            txt_chi2_particle.Visible = false;
            Label_chi2p.Visible = false;
            txt_chisq.Text = "iteration:";
            txt_chi2_particle.Refresh();
            Label_chi2p.Refresh();
            txt_chisq.Refresh();
            notstop = true;
            double[] pard = new double[nv];
            double[] params_old = new double[nv];
            double[] params_0 = new double[nv];
            // With nothing floated there is no step to solve, so the run stops before any Jacobian
            // is built.
            if (nv <= 0) { MessageBox.Show("Number of Variables must be > 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            double[] params_best = new double[nv];
            double[,] Jmat = new double[nv, 2 * sm];
            label_jac.Text = nv.ToString();
            // The first Jacobian costs nv simulations around csignal; afterwards ScanDaten.D_check
            // holds the last perturbed run, not csignal.
            getJac(sm, nv, csignal, out Jmat);
            // params_best starts at the current values, so a run with no accepted step still saves
            // the starting point at the end.
            setPar0(params_best);
            for (int ii = 0; ii < itera_lm && notstop; ii++)
            {
                // DoEvents lets key presses and clicks be handled between iterations; it is the
                // only point where Escape or Stop can take effect during LM.
                Application.DoEvents();
                if (ScanDaten.Escape == true)
                {
                    ScanDaten.Escape = false;
                    DialogResult result2  = MessageBox.Show("Escape Key Pressed- Do you really want to stop", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    // Confirming returns before save_best, so the caller's set_best restores the
                    // Best_* values stored before this run; the dialog also pauses the search
                    // while it is open.
                    if (result2 == DialogResult.Yes)
                    {
                        Label_iter_LM.Text = "0";
                        label_jac_c.Text = "0";
                        UpdateSearch();
                        return;
                    }                    
                }
                // The label runs one ahead except on the last pass: with itera_lm 3 it shows 2, 3
                // and then 3 again.
                if (ii < itera_lm - 1)
                    Label_iter_LM.Text = (ii + 2).ToString();
                else
                    Label_iter_LM.Text = (ii + 1).ToString();

                // getParDelta reads lamb from tB_Lamb, so a value typed into the box during the
                // run takes effect on the next step.
                getParDelta(sm, nv, Jmat, csignal, out pard);
                // setPar records the values before the step in params_old and the clamped values
                // after it in params_0.
                setPar(pard, params_old, params_0);
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                // csignal becomes the trial signal; it is only kept as the base for the next
                // Jacobian if the step is accepted below.
                csignal = ScanDaten.D_check;
                if (ScanDaten.OpMode)
                    chisq_lm = getChisq(ScanDaten.D_check, ScanDaten.Dmeas);
                else
                    chisq_lm = getChisq(ScanDaten.D_check, ScanDaten.Dmeas2);
                Label_chi2c.Text = chisq_lm.ToString("F5");
                // cd0 and ang0 are the second CD and the second angle as the log shows them: a
                // coupled second CD is Cd plus Cd2, a symmetric profile mirrors the first angle as
                // 180 minus Ang, and a coupled second angle is Ang plus Ang2. Example: Ang 85 with
                // SymTrap logs 95.
                double cd0;
                if (ScanDaten.CoupleCD)
                    cd0 = ScanDaten.Cd + ScanDaten.Cd2;
                else
                    cd0 = ScanDaten.Cd2;
                double ang0;
                if (ScanDaten.SlantPar)
                    ang0 = ScanDaten.Ang;
                else if (ScanDaten.SymTrap)
                    ang0 = 180- ScanDaten.Ang;
                else
                    ang0 = (ScanDaten.CoupleAng ? ScanDaten.Ang : 0) + ScanDaten.Ang2;
                // Every trial is logged, accepted or not, with its iteration number counted from
                // 1.
                para_log new_log = new para_log((ii + 1), ScanDaten.Cd, cd0, ScanDaten.Ang, ang0, ScanDaten.H1, ScanDaten.H2, ScanDaten.TopRound, ScanDaten.H3, ScanDaten.Round, ScanDaten.H3R, ScanDaten.H4, ScanDaten.H4E, ScanDaten.Peri, chisq_lm);
                list_para.Add(new_log);                
                // Only a strictly lower score is accepted; a tie counts as a rejection.
                if (chisq_lm < chisq_best)
                {
                    lamb = lamb / lamfak;
                    // Writing the box fires SearchDaten_changed, which reads the same value back
                    // into lamb.
                    tB_Lamb.Text = lamb.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    for (int k = 0; k < nv; k++)
                    {
                        // Both the best and the previous vectors move to the accepted point, so a
                        // later rejection restores to here.
                        params_best[k] = params_0[k];
                        params_old[k] = params_0[k];
                    }
                    chisq_best = chisq_lm;
                    best_signal = ScanDaten.D_check;
                    Text_upDatePar(false, params_0);
                    Label_chi2.Text = chisq_best.ToString("F5");
                }
                else
                {
                    // A rejection raises the damping, which shortens the next step and bends it
                    // toward the gradient.
                    lamb = lamb * lamfak;
                    tB_Lamb.Text = lamb.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // resetPar puts ScanDaten back to params_old; taking best_signal as csignal
                    // makes the next Jacobian and step start from the kept point instead of the
                    // rejected one.
                    resetPar(params_old, params_0);
                    csignal = best_signal;
                }
                myImage?.Dispose();
                myImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                Graphics g;
                g = Graphics.FromImage(myImage);                
                g.Clear(Color.White);
                pictureBox1.Image = myImage; //draw in the picturebox
                // Invoke runs the drawing synchronously, so the graphics object is disposed only
                // after the plot is finished.
                this.Invoke((MethodInvoker)delegate
                {
                  if (ScanDaten.OpMode)
                     GetFkt.OnPaint(g, ScanDaten.Ymax, 2, ScanDaten.Wvl, ScanDaten.Dmeas, best_signal);
                  else
                     GetFkt.OnPaint(g, ScanDaten.Ymax2, 2, ScanDaten.Wvl, ScanDaten.Dmeas2, best_signal);
                });
                g.Dispose();
            dataGridView1.CurrentCell = dataGridView1.Rows[ii].Cells[0];
                this.Refresh();
                // No Jacobian after the final iteration, which saves nv simulations that would
                // never be used.
                if (ii < itera_lm - 1)
                {
                    label_jac_c.Text = "0";
                    getJac(sm, nv, csignal, out Jmat);
                }
            }
            // The best vector goes to the result labels and the Best_* fields; D_searched is the
            // signal that UpdateSearch plots later.
            Text_upDatePar(false, params_best);
            save_best(params_best);
            csignal = best_signal;
            ScanDaten.D_searched = best_signal;
        }

        /// <summary>
        /// Particle swarm search inside each parameter's Min..Max range. A start swarm of parti
        /// random points is scored first, giving each particle's own best and the global best; then
        /// for itera_ps iterations every particle gets a new velocity (NewSpeed), moves
        /// (UpdateParaPSO), is simulated and may improve its own and the global best. After the
        /// start swarm and after each iteration, the best particle of that round goes to the grid
        /// and the global best is saved with save_best, so an Escape keeps the last completed
        /// round.
        /// </summary>
        private void runPS(System.Numerics.Complex[] csignal0, ref System.Numerics.Complex[] best_signal)
        {
            txt_chi2_particle.Visible = true;
            Label_chi2p.Visible = true;
            txt_chisq.Text = "best of iteration:";
            txt_chi2_particle.Refresh();
            Label_chi2p.Refresh();
            txt_chisq.Refresh();
            notstop = true;
            // para_pos and para_best are indexed by particle and slot; chisq_part column 0 holds
            // each particle's best score and column 1 its score in the current iteration;
            // search_bereich holds Min and Max per slot.
            double[] para = new double[nv];
            double[,] para_pos = new double[parti, nv];
            double[,] para_best = new double[parti, nv];
            double[] gpara_best = new double[nv];
            double[,] speed0 = new double[parti, nv];
            double[,] search_bereich = new double[nv, 2];
            double[,] chisq_part = new double[parti, 2];
            
            double cd0;
            if (ScanDaten.CoupleCD)
                cd0 = ScanDaten.Cd + ScanDaten.Cd2;
            else
                cd0 = ScanDaten.Cd2;
            double ang0;
            if (ScanDaten.SlantPar)
                ang0 = ScanDaten.Ang;
            else if (ScanDaten.SymTrap)
                ang0 = 180 - ScanDaten.Ang;
            else
                ang0 = (ScanDaten.CoupleAng ? ScanDaten.Ang : 0) + ScanDaten.Ang2;            
            // Until a particle is scored, the log record is the starting model with its start
            // score and iteration 0.
            para_log save_para = new para_log(0.0, ScanDaten.Cd, cd0, ScanDaten.Ang, ang0, ScanDaten.H1, ScanDaten.H2, ScanDaten.TopRound, ScanDaten.H3, ScanDaten.Round, ScanDaten.H3R, ScanDaten.H4, ScanDaten.H4E, ScanDaten.Peri, chisq_best);
            // One generator for the start swarm; NewSpeed and UpdateParaPSO each create their own.
            Random zufall = new Random();
            getBereich(nv, out search_bereich);
            int bestpart = 0;
            for (int ii = 0; ii < parti; ii++)
            {
                Application.DoEvents();
                if (ScanDaten.Escape == true)
                {
                    ScanDaten.Escape = false;
                    DialogResult result2 = MessageBox.Show("Escape Key Pressed- Do you really want to stop", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result2 == DialogResult.Yes)
                    {
                        Label_iter_PS.Text = "0";
                        label_part.Text = "0";
                        UpdateSearch();
                        return;
                    }
                }
                label_part.Text = (ii + 1).ToString();
                label_part.Refresh();
                for (int i = 0; i < nv; i++)
                {
                    // A uniform draw in [Min, Max) in steps of one millionth of the range: range
                    // 0.04 to 0.06 with draw 250000 gives 0.045. The first velocity is a tenth of
                    // the position, so it depends on the value's size and sign, not on the range.
                    para[i] = search_bereich[i, 0] + (search_bereich[i, 1] - search_bereich[i, 0]) * zufall.Next(0, 1000000) / 1000000.0;
                    speed0[ii, i] = para[i] * 0.1;
                }
                // setPar_PSO writes each slot straight into ScanDaten; the CD2 slot is Cd2 alone
                // even with CoupleCD, unlike the LM vectors.
                setPar_PSO(para);
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                if (ScanDaten.OpMode)
                    chisq_part[ii, 0] = getChisq(ScanDaten.D_check, ScanDaten.Dmeas);
                else
                    chisq_part[ii, 0] = getChisq(ScanDaten.D_check, ScanDaten.Dmeas2);
                // The first particle replaces the start score, so the swarm's best is chosen among
                // particles only, even if the start model scored better.
                if (ii == 0) chisq_best = chisq_part[0, 0];
                // Using <= lets a later particle with an equal score take over as best.
                if (chisq_part[ii, 0] <= chisq_best)
                {
                    chisq_best = chisq_part[ii, 0];
                    bestpart = ii;
                    best_signal = ScanDaten.D_check;
                    if (ScanDaten.CoupleCD)
                        cd0 = ScanDaten.Cd + ScanDaten.Cd2;
                    else
                        cd0 = ScanDaten.Cd2;
                    if (ScanDaten.SlantPar)
                        ang0 = ScanDaten.Ang;
                    else if (ScanDaten.SymTrap)
                        ang0 = 180 - ScanDaten.Ang;
                    else
                        ang0 = (ScanDaten.CoupleAng ? ScanDaten.Ang : 0) + ScanDaten.Ang2;
                    save_para = new para_log(0.0, ScanDaten.Cd, cd0, ScanDaten.Ang, ang0, ScanDaten.H1, ScanDaten.H2, ScanDaten.TopRound, ScanDaten.H3, ScanDaten.Round, ScanDaten.H3R, ScanDaten.H4, ScanDaten.H4E, ScanDaten.Peri, chisq_best);
                }
                Label_chi2.Text = chisq_best.ToString("F5");
                Label_chi2c.Text = chisq_best.ToString("F5");
                Label_chi2p.Text = chisq_part[ii, 0].ToString("F5");
                Label_chi2.Refresh();
                Label_chi2c.Refresh();
                Label_chi2p.Refresh();
                // Each particle's first position is also its own best.
                for (int i = 0; i < nv; i++)
                    para_best[ii, i] = para[i];
            }
            for (int i = 0; i < nv; i++)
            {
                gpara_best[i] = para_best[bestpart, i];                               
            }
            chisq_best = chisq_part[bestpart, 0];
            // Positions start as a copy of the personal bests, so moving the particles leaves the
            // stored bests untouched.
            para_pos = (double[,])para_best.Clone();
            Text_upDatePar(true, gpara_best);
            save_best(gpara_best);
            // This first record becomes row 0, the start swarm.
            list_para.Add(save_para);

            myImage?.Dispose();
            myImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics g;
            g = Graphics.FromImage(myImage);            
            g.Clear(Color.White);
            pictureBox1.Image = myImage; //draw in the picturebox
            if (ScanDaten.OpMode)
                GetFkt.OnPaint(g, ScanDaten.Ymax, 2, ScanDaten.Wvl, ScanDaten.Dmeas, best_signal);
            else
                GetFkt.OnPaint(g, ScanDaten.Ymax2, 2, ScanDaten.Wvl, ScanDaten.Dmeas2, best_signal);
            g.Dispose();
            this.Refresh();
            // The first velocities come from speed0 and the start positions; after this move the
            // loop below scores the moved swarm.
            NewSpeed(nv, parti, para_pos, para_best, gpara_best, speed0);
            UpdateParaPSO(nv, parti, para_pos, search_bereich, speed0);
            for (int k = 0; k < itera_ps; k++)
            {                
                // 10000 is the starting bar for this iteration's best; a particle scoring at or
                // above it is never logged, and if all do, the record added is the previous one
                // again.
                chisq_ps = 10000;
                Label_iter_PS.Text = (k + 1).ToString();
                for (int ii = 0; ii < parti; ii++)
                {
                    Application.DoEvents();
                    if (ScanDaten.Escape == true)
                    {
                        ScanDaten.Escape = false;
                        DialogResult result2 = MessageBox.Show("Escape Key Pressed- Do you really want to stop", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result2 == DialogResult.Yes)
                        {
                            Label_iter_PS.Text = "0";
                            label_part.Text = "0";
                            UpdateSearch();
                            return;
                        }
                    }
                    // The particle counter runs from 1 to parti within each iteration.
                    label_part.Text = (ii + 1).ToString();
                    label_part.Refresh();
                    for (int i = 0; i < nv; i++)
                        para[i] = para_pos[ii, i];
                    setPar_PSO(para);
                    GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                    if (ScanDaten.OpMode)
                        chisq_part[ii, 1] = getChisq(ScanDaten.D_check, ScanDaten.Dmeas);
                    else
                        chisq_part[ii, 1] = getChisq(ScanDaten.D_check, ScanDaten.Dmeas2);
                    // A particle's own best moves only on a strict improvement, and only then can
                    // the global best move, since the global best is never worse than any own
                    // best.
                    if (chisq_part[ii, 1] < chisq_part[ii, 0])
                    {
                        chisq_part[ii, 0] = chisq_part[ii, 1];
                        if (chisq_part[ii, 0] < chisq_best)
                        {
                            chisq_best = chisq_part[ii, 0];
                            for (int i = 0; i < nv; i++)
                                gpara_best[i] = para[i];                                                        
                            best_signal = ScanDaten.D_check;
                        }
                        for (int i = 0; i < nv; i++)
                            para_best[ii, i] = para[i];
                    }
                    // chisq_ps is the best score of this iteration alone and may be worse than the
                    // global best; the record logged is that particle, labelled k+1.
                    if (chisq_part[ii, 1] < chisq_ps)
                    {
                        chisq_ps = chisq_part[ii, 1];
                        if (ScanDaten.CoupleCD)
                            cd0 = ScanDaten.Cd + ScanDaten.Cd2;
                        else
                            cd0 = ScanDaten.Cd2;
                        if (ScanDaten.SlantPar)
                            ang0 = ScanDaten.Ang;
                        else if (ScanDaten.SymTrap)
                            ang0 = 180 - ScanDaten.Ang;
                        else
                            ang0 = (ScanDaten.CoupleAng ? ScanDaten.Ang : 0) + ScanDaten.Ang2;
                        save_para = new para_log((k + 1), ScanDaten.Cd, cd0, ScanDaten.Ang, ang0, ScanDaten.H1, ScanDaten.H2, ScanDaten.TopRound, ScanDaten.H3, ScanDaten.Round, ScanDaten.H3R, ScanDaten.H4, ScanDaten.H4E, ScanDaten.Peri, chisq_part[ii, 1]);
                    }
                    Label_chi2p.Text = chisq_part[ii, 1].ToString("F5");
                    Label_chi2p.Refresh();
                    Label_chi2c.Text = chisq_ps.ToString("F5");
                    Label_chi2c.Refresh();
                }
                Label_chi2.Text = chisq_best.ToString("F5");
                Label_chi2.Refresh();                
                Text_upDatePar(true, gpara_best);
                // Saving the global best after each iteration means an Escape in a later iteration
                // still keeps it.
                save_best(gpara_best);
                list_para.Add(save_para);

                myImage?.Dispose();
                myImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);                
                g = Graphics.FromImage(myImage);
                g.Clear(Color.White);
                pictureBox1.Image = myImage; //draw in the picturebox
                if (ScanDaten.OpMode)
                    GetFkt.OnPaint(g, ScanDaten.Ymax, 2, ScanDaten.Wvl, ScanDaten.Dmeas, best_signal);
                else
                    GetFkt.OnPaint(g, ScanDaten.Ymax2, 2, ScanDaten.Wvl, ScanDaten.Dmeas2, best_signal);
                g.Dispose();
                // Row 0 is the start swarm, so iteration k sits in row k+1 when the list is new
                // for this run.
                dataGridView1.CurrentCell = dataGridView1.Rows[((k+1)*1)].Cells[0];                
                this.Refresh();
                
                // D_searched is kept current each iteration so UpdateSearch can plot the best
                // signal after an Escape.
                ScanDaten.D_searched = best_signal;
                NewSpeed(nv, parti, para_pos, para_best, gpara_best, speed0);
                UpdateParaPSO(nv, parti, para_pos, search_bereich, speed0);                
            }
            // save_best stored the CD2 slot as Cd2 alone, but set_best with CoupleCD expects Cd
            // plus Cd2, so the best Cd (or the current Cd when Cd is not floated) is added.
            // Example: Best_b 0.05 and Best_b2 0.01 become 0.06, and set_best then gives Cd 0.05
            // and Cd2 0.06 - 0.05 = 0.01.
            if (ScanDaten.CoupleCD)
            {
                ScanDaten.Best_b2 += ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0)) ? ScanDaten.Best_b : ScanDaten.Cd;
            }
        }        

        /// <summary>
        /// Forward-difference Jacobian around simu0: for each floated parameter in slot order it
        /// adds that parameter's Delta, simulates, and stores (new - base)/Delta, real parts in
        /// columns 0..sm-1 and imaginary parts in sm..2sm-1, then subtracts Delta again. Example:
        /// Delta_H1 0.001 with base real part 0.50 and perturbed 0.52 gives 20. It costs nv
        /// simulations and leaves D_check at the last perturbed run; label_jac_c counts finished
        /// rows.
        /// </summary>
        private void getJac(int sm, int nv, Complex[] simu0, out double[,] Jmat)
        {
            Jmat = new double[nv, 2 * sm];
            Complex[] simu1 = new Complex[sm];
            // ii is the Jacobian row and advances only for floated parameters, matching the slot
            // order of the other helpers.
            int ii = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                ScanDaten.Cd = ScanDaten.Cd + ScanDaten.Delta_CD;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_CD;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_CD;
                }
                // Subtracting the same step restores the value before the next parameter is
                // perturbed, so each row varies one parameter alone.
                ScanDaten.Cd = ScanDaten.Cd - ScanDaten.Delta_CD;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                ScanDaten.Cd2 = ScanDaten.Cd2 + ScanDaten.Delta_CD2;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_CD2;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_CD2;
                }
                ScanDaten.Cd2 = ScanDaten.Cd2 - ScanDaten.Delta_CD2;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                ScanDaten.Ang = ScanDaten.Ang + ScanDaten.Delta_Ang;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_Ang;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_Ang;
                }
                ScanDaten.Ang = ScanDaten.Ang - ScanDaten.Delta_Ang;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            // The second angle has a row only when SlantPar is false, the same rule nv uses.
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                ScanDaten.Ang2 = ScanDaten.Ang2 + ScanDaten.Delta_Ang2;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_Ang2;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_Ang2;
                }
                ScanDaten.Ang2 = ScanDaten.Ang2 - ScanDaten.Delta_Ang2;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                ScanDaten.H1 = ScanDaten.H1 + ScanDaten.Delta_H1;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_H1;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_H1;
                }
                ScanDaten.H1 = ScanDaten.H1 - ScanDaten.Delta_H1;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                ScanDaten.H2 = ScanDaten.H2 + ScanDaten.Delta_H2;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_H2;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_H2;
                }
                ScanDaten.H2 = ScanDaten.H2 - ScanDaten.Delta_H2;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                ScanDaten.TopRound = ScanDaten.TopRound + ScanDaten.Delta_TopRound;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_TopRound;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_TopRound;
                }
                ScanDaten.TopRound = ScanDaten.TopRound - ScanDaten.Delta_TopRound;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                ScanDaten.H3 = ScanDaten.H3 + ScanDaten.Delta_H3;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_H3;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_H3;
                }
                ScanDaten.H3 = ScanDaten.H3 - ScanDaten.Delta_H3;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                ScanDaten.Round = ScanDaten.Round + ScanDaten.Delta_Round;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_Round;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_Round;
                }
                ScanDaten.Round = ScanDaten.Round - ScanDaten.Delta_Round;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                ScanDaten.H3R = ScanDaten.H3R + ScanDaten.Delta_H3R;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_H3R;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_H3R;
                }
                ScanDaten.H3R = ScanDaten.H3R - ScanDaten.Delta_H3R;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                ScanDaten.H4 = ScanDaten.H4 + ScanDaten.Delta_H4;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_H4;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_H4;
                }
                ScanDaten.H4 = ScanDaten.H4 - ScanDaten.Delta_H4;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                ScanDaten.H4E = ScanDaten.H4E + ScanDaten.Delta_H4E;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_H4E;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_H4E;
                }
                ScanDaten.H4E = ScanDaten.H4E - ScanDaten.Delta_H4E;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                ScanDaten.Peri = ScanDaten.Peri + ScanDaten.Delta_P;
                GetFkt.RunSimulation(checkBoxDos.Checked, CheckBoxParallel.Checked);
                simu1 = ScanDaten.D_check;
                for (int j = 0; j < sm; j++)
                {
                    Jmat[ii, j] = (simu1[j].Real - simu0[j].Real) / ScanDaten.Delta_P;
                    Jmat[ii, j + sm] = (simu1[j].Imaginary - simu0[j].Imaginary) / ScanDaten.Delta_P;
                }
                ScanDaten.Peri = ScanDaten.Peri - ScanDaten.Delta_P;
                ii++;
                label_jac_c.Text = ii.ToString();
                label_jac_c.Refresh();
            }
        }

        /// <summary>
        /// Solves the damped normal equations (JᵀJ + lamb·diag(JᵀJ))·pard = Jᵀ·r, where r is
        /// measured minus simulated, real parts then imaginary parts. In this layout Jmat is nv by
        /// 2*sm, so JᵀJ is the nv by nv sum over all 2*sm columns. Example with one parameter: JᵀJ
        /// 4 and lamb 0.1 give 4.4; if Jᵀr is 0.22, pard is 0.05. A larger lamb gives a shorter
        /// step, closer to scaled gradient descent.
        /// </summary>
        private void getParDelta(int sm, int nv, double[,] Jmat, Complex[] csignal, out double[] pard)
        {
            pard = new double[nv];
            double[,] Jplus = new double[nv, 2 * sm];
            // These random builds only set the sizes; every entry that is used is assigned below
            // or replaced by the inverse.
            Matrix<double> J_T_J = Matrix<double>.Build.Random(nv, nv);
            Matrix<double> lam_mat = Matrix<double>.Build.Random(nv, nv);
            Matrix<double> invjtJ = Matrix<double>.Build.Random(nv, nv);
            Matrix<double> JTDIP = Matrix<double>.Build.Random(nv, nv);
            lamb = Number(tB_Lamb, lamb);
            for (int i = 0; i < nv; i++)
            {
                for (int j = 0; j < nv; j++)
                {
                    J_T_J[i, j] = 0;
                    for (int ii = 0; ii < 2 * sm; ii++)
                        J_T_J[i, j] = J_T_J[i, j] + (Jmat[i, ii] * Jmat[j, ii]);
                }
            }
            for (int i = 0; i < nv; i++)
            {
                for (int j = 0; j < nv; j++)
                    lam_mat[i, j] = J_T_J[i, j];
                // The damping scales each diagonal entry by itself, so a parameter whose Jacobian
                // row is all zero gets no damping and leaves the matrix singular.
                lam_mat[i, i] = lam_mat[i, i] + (lamb * J_T_J[i, i]);
            }
            invjtJ = lam_mat.Inverse();
            // Jplus is the inverse times Jmat, nv by 2*sm, so each pard entry below is a row of
            // Jplus times the residual.
            for (int i = 0; i < 2 * sm; i++)
            {
                for (int j = 0; j < nv; j++)
                {
                    Jplus[j, i] = 0;
                    for (int k = 0; k < nv; k++)
                        Jplus[j, i] = Jplus[j, i] + invjtJ[j, k] * Jmat[k, i];
                }
            }
            // OpMode selects the measurement the residual is taken against, the same choice
            // getChisq is given.
            for (int i = 0; i < nv; i++)
            {
                pard[i] = 0;
                if (ScanDaten.OpMode)
                    for (int j = 0; j < sm; j++)
                    {
                        pard[i] = pard[i] + Jplus[i, j] * (ScanDaten.Dmeas[j].Real - csignal[j].Real);
                        pard[i] = pard[i] + Jplus[i, j + sm] * (ScanDaten.Dmeas[j].Imaginary - csignal[j].Imaginary);
                    }
                else
                    for (int j = 0; j < sm; j++)
                    {
                        pard[i] = pard[i] + Jplus[i, j] * (ScanDaten.Dmeas2[j].Real - csignal[j].Real);
                        pard[i] = pard[i] + Jplus[i, j + sm] * (ScanDaten.Dmeas2[j].Imaginary - csignal[j].Imaginary);
                    }
            }
        }

        /// <summary>
        /// Applies the step pard slot by slot, clamping each result to its Min and Max, and records
        /// the value before the step in params_old and after it in params_0. Example: Cd 0.05, pard
        /// 0.02 and Max_CD 0.06 give Cd 0.06, not 0.07. With CoupleCD the CD2 slots hold Cd plus
        /// Cd2, while the clamp applies to Cd2 alone.
        /// </summary>
        private void setPar(double[] pard, double[] params_old, double[] params_0)
        {
            int ii = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                params_old[ii] = ScanDaten.Cd;
                if ((ScanDaten.Cd + pard[ii]) > ScanDaten.Max_CD) ScanDaten.Cd = ScanDaten.Max_CD;
                else if ((ScanDaten.Cd + pard[ii]) < ScanDaten.Min_CD) ScanDaten.Cd = ScanDaten.Min_CD;
                else ScanDaten.Cd = ScanDaten.Cd + pard[ii];

                params_0[ii] = ScanDaten.Cd;
                ii++;
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                // Cd may already have moved in this call; params_old[0] still holds its value
                // before the step, so the recorded sum matches the point being left. Slot 0 is Cd
                // only when ii is above 0 here.
                if (ScanDaten.CoupleCD)
                    params_old[ii] = (ii > 0 ? params_old[0] : ScanDaten.Cd) + ScanDaten.Cd2;   // CD before this step
                else
                    params_old[ii] = ScanDaten.Cd2;
                // The bounds Min_CD2 and Max_CD2 apply to Cd2 itself, not to the coupled sum.
                if ((ScanDaten.Cd2 + pard[ii]) > ScanDaten.Max_CD2) ScanDaten.Cd2 = ScanDaten.Max_CD2;
                else if ((ScanDaten.Cd2 + pard[ii]) < ScanDaten.Min_CD2) ScanDaten.Cd2 = ScanDaten.Min_CD2;
                else ScanDaten.Cd2 = ScanDaten.Cd2 + pard[ii];
                if (ScanDaten.CoupleCD)
                    params_0[ii] = ScanDaten.Cd + ScanDaten.Cd2;
                else
                    params_0[ii] = ScanDaten.Cd2;
                ii++;
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                params_old[ii] = ScanDaten.Ang;
                if ((ScanDaten.Ang + pard[ii]) > ScanDaten.Max_Ang) ScanDaten.Ang = ScanDaten.Max_Ang;
                else if ((ScanDaten.Ang + pard[ii]) < ScanDaten.Min_Ang) ScanDaten.Ang = ScanDaten.Min_Ang;
                else ScanDaten.Ang = ScanDaten.Ang + pard[ii];

                params_0[ii] = ScanDaten.Ang;
                ii++;
            }
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                params_old[ii] = ScanDaten.Ang2;
                if ((ScanDaten.Ang2 + pard[ii]) > ScanDaten.Max_Ang2) ScanDaten.Ang2 = ScanDaten.Max_Ang2;
                else if ((ScanDaten.Ang2 + pard[ii]) < ScanDaten.Min_Ang2) ScanDaten.Ang2 = ScanDaten.Min_Ang2;
                else ScanDaten.Ang2 = ScanDaten.Ang2 + pard[ii];

                params_0[ii] = ScanDaten.Ang2;
                ii++;
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                params_old[ii] = ScanDaten.H1;
                if ((ScanDaten.H1 + pard[ii]) > ScanDaten.Max_H1) ScanDaten.H1 = ScanDaten.Max_H1;
                else if ((ScanDaten.H1 + pard[ii]) < ScanDaten.Min_H1) ScanDaten.H1 = ScanDaten.Min_H1;
                else ScanDaten.H1 = ScanDaten.H1 + pard[ii];

                params_0[ii] = ScanDaten.H1;
                ii++;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                params_old[ii] = ScanDaten.H2;
                if ((ScanDaten.H2 + pard[ii]) > ScanDaten.Max_H2) ScanDaten.H2 = ScanDaten.Max_H2;
                else if ((ScanDaten.H2 + pard[ii]) < ScanDaten.Min_H2) ScanDaten.H2 = ScanDaten.Min_H2;
                else ScanDaten.H2 = ScanDaten.H2 + pard[ii];

                params_0[ii] = ScanDaten.H2;
                ii++;
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                params_old[ii] = ScanDaten.TopRound;
                if ((ScanDaten.TopRound + pard[ii]) > ScanDaten.Max_TopRound) ScanDaten.TopRound = ScanDaten.Max_TopRound;
                else if ((ScanDaten.TopRound + pard[ii]) < ScanDaten.Min_TopRound) ScanDaten.TopRound = ScanDaten.Min_TopRound;
                else ScanDaten.TopRound = ScanDaten.TopRound + pard[ii];
                params_0[ii] = ScanDaten.TopRound;
                ii++;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                params_old[ii] = ScanDaten.H3;
                if ((ScanDaten.H3 + pard[ii]) > ScanDaten.Max_H3) ScanDaten.H3 = ScanDaten.Max_H3;
                else if ((ScanDaten.H3 + pard[ii]) < ScanDaten.Min_H3) ScanDaten.H3 = ScanDaten.Min_H3;
                else ScanDaten.H3 = ScanDaten.H3 + pard[ii];

                params_0[ii] = ScanDaten.H3;
                ii++;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                params_old[ii] = ScanDaten.Round;
                if ((ScanDaten.Round + pard[ii]) > ScanDaten.Max_Round) ScanDaten.Round = ScanDaten.Max_Round;
                else if ((ScanDaten.Round + pard[ii]) < ScanDaten.Min_Round) ScanDaten.Round = ScanDaten.Min_Round;
                else ScanDaten.Round = ScanDaten.Round + pard[ii];
                params_0[ii] = ScanDaten.Round;
                ii++;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                params_old[ii] = ScanDaten.H3R;
                if ((ScanDaten.H3R + pard[ii]) > ScanDaten.Max_H3R) ScanDaten.H3R = ScanDaten.Max_H3R;
                else if ((ScanDaten.H3R + pard[ii]) < ScanDaten.Min_H3R) ScanDaten.H3R = ScanDaten.Min_H3R;
                else ScanDaten.H3R = ScanDaten.H3R + pard[ii];

                params_0[ii] = ScanDaten.H3R;
                ii++;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                params_old[ii] = ScanDaten.H4;
                if ((ScanDaten.H4 + pard[ii]) > ScanDaten.Max_H4) ScanDaten.H4 = ScanDaten.Max_H4;
                else if ((ScanDaten.H4 + pard[ii]) < ScanDaten.Min_H4) ScanDaten.H4 = ScanDaten.Min_H4;
                else ScanDaten.H4 = ScanDaten.H4 + pard[ii];

                params_0[ii] = ScanDaten.H4;
                ii++;
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                params_old[ii] = ScanDaten.H4E;
                if ((ScanDaten.H4E + pard[ii]) > ScanDaten.Max_H4E) ScanDaten.H4E = ScanDaten.Max_H4E;
                else if ((ScanDaten.H4E + pard[ii]) < ScanDaten.Min_H4E) ScanDaten.H4E = ScanDaten.Min_H4E;
                else ScanDaten.H4E = ScanDaten.H4E + pard[ii];

                params_0[ii] = ScanDaten.H4E;
                ii++;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                params_old[ii] = ScanDaten.Peri;
                if ((ScanDaten.Peri + pard[ii]) > ScanDaten.Max_P) ScanDaten.Peri = ScanDaten.Max_P;
                else if ((ScanDaten.Peri + pard[ii]) < ScanDaten.Min_P) ScanDaten.Peri = ScanDaten.Min_P;
                else ScanDaten.Peri = ScanDaten.Peri + pard[ii];

                params_0[ii] = ScanDaten.Peri;
                ii++;
            }
        }

        /// <summary>
        /// Reads the current floated values into slot order; with CoupleCD the CD2 slot holds the
        /// sum Cd + Cd2, the form that runLM and save_best expect.
        /// </summary>
        private void setPar0(double[] params_0)
        {
            int ii = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                params_0[ii] = ScanDaten.Cd;
                ii++;
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                params_0[ii] = (ScanDaten.CoupleCD ? ScanDaten.Cd : 0) + ScanDaten.Cd2;
                ii++;
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                params_0[ii] = ScanDaten.Ang;
                ii++;
            }
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                params_0[ii] = ScanDaten.Ang2;
                ii++;
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                params_0[ii] = ScanDaten.H1;
                ii++;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                params_0[ii] = ScanDaten.H2;
                ii++;
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                params_0[ii] = ScanDaten.TopRound;
                ii++;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                params_0[ii] = ScanDaten.H3;
                ii++;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                params_0[ii] = ScanDaten.Round;
                ii++;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                params_0[ii] = ScanDaten.H3R;
                ii++;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                params_0[ii] = ScanDaten.H4;
                ii++;
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                params_0[ii] = ScanDaten.H4E;
                ii++;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                params_0[ii] = ScanDaten.Peri;
                ii++;
            }
        }

        /// <summary>
        /// Undoes a rejected setPar by writing params_old back into ScanDaten and params_0. Cd is
        /// restored before CD2, and that order matters: with CoupleCD the stored sum minus the
        /// restored Cd gives the old Cd2, e.g. 0.06 - 0.05 = 0.01. The CD2 slot of params_0 is left
        /// as it was.
        /// </summary>
        private void resetPar(double[] params_old, double[] params_0)
        {
            int ii = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                ScanDaten.Cd = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                ScanDaten.Cd2 = params_old[ii];
                if (ScanDaten.CoupleCD)
                    ScanDaten.Cd2 = ScanDaten.Cd2 - ScanDaten.Cd;
                ii++;
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                ScanDaten.Ang = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                ScanDaten.Ang2 = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                ScanDaten.H1 = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                ScanDaten.H2 = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                ScanDaten.TopRound = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                ScanDaten.H3 = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                ScanDaten.Round = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                ScanDaten.H3R = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                ScanDaten.H4 = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                ScanDaten.H4E = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                ScanDaten.Peri = params_old[ii];
                params_0[ii] = params_old[ii];
                ii++;
            }

        }

        /// <summary>
        /// Writes a swarm position into ScanDaten, one value per floated slot, with no clamping and
        /// no coupling arithmetic; positions stay in range because UpdateParaPSO redraws any
        /// coordinate that leaves it.
        /// </summary>
        private void setPar_PSO(double[] para)
        {
            int ii = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                ScanDaten.Cd = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                ScanDaten.Cd2 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                ScanDaten.Ang = para[ii];
                ii++;
            }
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                ScanDaten.Ang2 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                ScanDaten.H1 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                ScanDaten.H2 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                ScanDaten.TopRound = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                ScanDaten.H3 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                ScanDaten.Round = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                ScanDaten.H3R = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                ScanDaten.H4 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                ScanDaten.H4E = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                ScanDaten.Peri = para[ii];
                ii++;
            }
        }

        /// <summary>
        /// Constriction-factor velocity update: v = chi·(v + pso1·r1·(own best - x) +
        /// pso2·r2·(global best - x)), with r1 and r2 fresh draws in [0, 1) for each particle and
        /// slot.
        /// </summary>
        private void NewSpeed(int nv, int parti, double[,] para_pos, double[,] para_best, double[] gpara_best, double[,] speed)
        {
            Random zufall = new Random();
            double w = pso1 + pso2;
            // chi = 2/|2 - w - sqrt(w² - 4w)| is real only when w is 4 or more, hence the PSO sum
            // rule. Defaults 2.8 and 1.3 give w 4.1, sqrt(0.41) about 0.640 and chi about 0.730.
            double chi = 2 / Math.Abs(2 - w - Math.Sqrt(w * w - 4 * w));
            double zu1, zu2;
            for (int i = 0; i < parti; i++)
            {
                for (int h = 0; h < nv; h++)
                {
                    zu1 = (1.0 * zufall.Next(0, 1000000)) / (1000000.0);
                    zu2 = (1.0 * zufall.Next(0, 1000000)) / (1000000.0);
                    speed[i, h] = chi * (speed[i, h] + (pso1 * zu1 * (para_best[i, h] - para_pos[i, h])) +
                    (pso2 * zu2 * (gpara_best[h] - para_pos[i, h])));
                }
            }
        }            

        /// <summary>
        /// Moves each particle by its velocity; a coordinate that lands outside [Min, Max] is
        /// replaced by a uniform random value inside the range, while its velocity is kept.
        /// Example: range 0 to 1, position 0.9 and speed 0.3 give 1.2, which is redrawn.
        /// </summary>
        private void UpdateParaPSO(int nv, int parti, double[,] para_pos, double[,] bereich, double[,] speed)
        {
            Random zufall = new Random();
            double zu;
            for (int i = 0; i < parti; i++)
            {
                for (int j = 0; j < nv; j++)
                {
                    para_pos[i, j] = para_pos[i, j] + speed[i, j];
                    if ((para_pos[i, j] > bereich[j, 1]) || (para_pos[i, j] < bereich[j, 0]))
                    {
                        zu = (1.0 * zufall.Next(0, 1000000)) / 1000000.0;
                        para_pos[i, j] = bereich[j, 0] + zu * (bereich[j, 1] - bereich[j, 0]);
                    }
                }
            }
        }

        /// <summary>
        /// Range table per floated slot: column 0 is the Min and column 1 the Max of that
        /// parameter, the same bounds setPar clamps to.
        /// </summary>
        private void getBereich(int nv, out double[,] bereich)
        {
            bereich = new double[nv, 2];
            int j = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                bereich[j, 0] = ScanDaten.Min_CD;
                bereich[j, 1] = ScanDaten.Max_CD;
                j++;
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                bereich[j, 0] = ScanDaten.Min_CD2;
                bereich[j, 1] = ScanDaten.Max_CD2;
                j++;
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                bereich[j, 0] = ScanDaten.Min_Ang;
                bereich[j, 1] = ScanDaten.Max_Ang;
                j++;
            }
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                bereich[j, 0] = ScanDaten.Min_Ang2;
                bereich[j, 1] = ScanDaten.Max_Ang2;
                j++;
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                bereich[j, 0] = ScanDaten.Min_H1;
                bereich[j, 1] = ScanDaten.Max_H1;
                j++;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                bereich[j, 0] = ScanDaten.Min_H2;
                bereich[j, 1] = ScanDaten.Max_H2;
                j++;
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                bereich[j, 0] = ScanDaten.Min_TopRound;
                bereich[j, 1] = ScanDaten.Max_TopRound;
                j++;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                bereich[j, 0] = ScanDaten.Min_H3;
                bereich[j, 1] = ScanDaten.Max_H3;
                j++;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                bereich[j, 0] = ScanDaten.Min_Round;
                bereich[j, 1] = ScanDaten.Max_Round;
                j++;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                bereich[j, 0] = ScanDaten.Min_H3R;
                bereich[j, 1] = ScanDaten.Max_H3R;
                j++;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                bereich[j, 0] = ScanDaten.Min_H4;
                bereich[j, 1] = ScanDaten.Max_H4;
                j++;
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                bereich[j, 0] = ScanDaten.Min_H4E;
                bereich[j, 1] = ScanDaten.Max_H4E;
                j++;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                bereich[j, 0] = ScanDaten.Min_P;
                bereich[j, 1] = ScanDaten.Max_P;
                j++;
            }
        }

        /// <summary>
        /// Writes the Best_* values back into ScanDaten for each floated parameter; parameters that
        /// are not floated keep their current values.
        /// </summary>
        private void set_best(bool mode)
        {
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                ScanDaten.Cd = ScanDaten.Best_b;
            }
            // Cd is set first because, with CoupleCD, the stored value is the sum and Cd2 is found
            // by subtracting the new Cd.
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                if (ScanDaten.CoupleCD) ScanDaten.Cd2 = ScanDaten.Best_b2 - ScanDaten.Cd;
                else ScanDaten.Cd2 = ScanDaten.Best_b2;
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                ScanDaten.Ang = ScanDaten.Best_ang;
            }            
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                ScanDaten.Ang2 = ScanDaten.Best_ang2;
                
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                ScanDaten.H1 = ScanDaten.Best_h1;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                ScanDaten.H2 = ScanDaten.Best_h2;                
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                ScanDaten.TopRound = ScanDaten.Best_tcr;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                ScanDaten.H3 = ScanDaten.Best_h3;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                ScanDaten.Round = ScanDaten.Best_cr;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                ScanDaten.H3R = ScanDaten.Best_h3r;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                ScanDaten.H4 = ScanDaten.Best_h4;                
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                ScanDaten.H4E = ScanDaten.Best_h4e;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                ScanDaten.Peri = ScanDaten.Best_p;
            }
        }            

        /// <summary>
        /// Copies a slot-ordered vector into the matching Best_* fields; the CD2 slot is stored as
        /// given, a sum in LM vectors and Cd2 alone in swarm vectors.
        /// </summary>
        private void save_best(double[] para)
        {
            int ii = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                ScanDaten.Best_b = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                ScanDaten.Best_b2 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                ScanDaten.Best_ang = para[ii];
                ii++;
            }
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                ScanDaten.Best_ang2 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                ScanDaten.Best_h1 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                ScanDaten.Best_h2 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                ScanDaten.Best_tcr = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                ScanDaten.Best_h3 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                ScanDaten.Best_cr = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                ScanDaten.Best_h3r = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                ScanDaten.Best_h4 = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                ScanDaten.Best_h4e = para[ii];
                ii++;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                ScanDaten.Best_p = para[ii];
                ii++;
            }
        }

        /// <summary>
        /// Picking another method resets the progress labels to their idle values and the LM boxes
        /// to their defaults; the chi2 labels show 1000 until a search writes real scores. Setting
        /// tB_Lamb fires SearchDaten_changed, so lamb follows the reset.
        /// </summary>
        private void comboBox_Method_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Label_iter_PS.Text = "0";
            label_part.Text = "0";
            Label_chi2.Text = "1000";
            Label_chi2c.Text = "1000";
            tB_Itera_LM.Text = "10";
            tB_fak.Text = "1.2";
            tB_Lamb.Text = "0.1";
            Label_iter_LM.Text = "0"; 
            if (comboBox_Method.SelectedItem.ToString() == "Levenberg-Marquardt")
            {
                txt_chi2_particle.Visible = false;
                Label_chi2p.Visible = false;
                txt_chisq.Text = "iteration:";
            }
            else
            {
                txt_chi2_particle.Visible = true;
                Label_chi2p.Visible = true;
                txt_chisq.Text = "best of iteration:";
            }
            txt_chi2_particle.Refresh();
            Label_chi2p.Refresh();
            txt_chisq.Refresh();
        }

        /// <summary>
        /// Shows a slot-ordered vector in the result labels, lengths and heights multiplied by 1000
        /// with two decimals and angles as they are; e.g. 0.0525 shows as 52.50. mode marks a swarm
        /// vector, whose CD2 slot is Cd2 alone, so the shown CD is added to it; an LM vector
        /// already holds the sum. Coupled values are computed from the text already in CD and Ang,
        /// so those labels are written first.
        /// </summary>
        private void Text_upDatePar(bool mode, double[] params_0)
        {
            int ii = 0;
            if ((ScanDaten.ChkWidth) && (ScanDaten.Delta_CD > 0))
            {
                CD.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkCD2) && (ScanDaten.Delta_CD2 > 0))
            {
                if (mode && ScanDaten.CoupleCD)
                {
                    double cd0 = double.Parse(CD.Text, System.Globalization.CultureInfo.CurrentCulture);
                    CD2.Text = (1000.0 * params_0[ii] + cd0).ToString("F2");
                }
                else
                    CD2.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            else if (ScanDaten.CoupleCD)
            {
                double cd0 = double.Parse(CD.Text, System.Globalization.CultureInfo.CurrentCulture);
                CD2.Text = (cd0 + 1000.0 * ScanDaten.Cd2).ToString("F2");
            }
            if ((ScanDaten.ChkAng) && (ScanDaten.Delta_Ang > 0))
            {
                Ang.Text = params_0[ii].ToString("F2");
                ii++;
            }
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2) && (ScanDaten.Delta_Ang2 > 0))
            {
                if (ScanDaten.CoupleAng)
                {
                    double cd0 = double.Parse(Ang.Text, System.Globalization.CultureInfo.CurrentCulture);
                    // With SymTrap the second angle mirrors the first, so the floated Ang2 value
                    // is not shown.
                    if (ScanDaten.SymTrap) 
                        Ang2.Text = (180.0 - cd0).ToString("F2");
                    else
                        Ang2.Text = (params_0[ii] + cd0).ToString("F2");
                }
                else
                    Ang2.Text = (params_0[ii]).ToString("F2");
                ii++;
            }
            else
            {
                // Ang2 is not floated: a parallel slant shows the first angle, a symmetric profile
                // its mirror 180 - Ang, and a coupled one Ang plus the fixed Ang2.
                if (ScanDaten.SlantPar)
                    Ang2.Text = Ang.Text;
                else if (ScanDaten.SymTrap || ScanDaten.CoupleAng)
                {
                    double cd0 = double.Parse(Ang.Text, System.Globalization.CultureInfo.CurrentCulture);
                    Ang2.Text = (ScanDaten.SymTrap ? 180.0 - cd0 : cd0 + ScanDaten.Ang2).ToString("F2");
                }
            }
            if ((ScanDaten.ChkH1) && (ScanDaten.Delta_H1 > 0))
            {
                H1.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkH2) && (ScanDaten.Delta_H2 > 0))
            {
                H2.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkTopRound) && (ScanDaten.Delta_TopRound > 0))
            {
                TCR.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkH3) && (ScanDaten.Delta_H3 > 0))
            {
                H3.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkRound) && (ScanDaten.Delta_Round > 0))
            {
                CR.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkH3R) && (ScanDaten.Delta_H3R > 0))
            {
                H3R.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkH4) && (ScanDaten.Delta_H4 > 0))
            {
                H4.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkH4E) && (ScanDaten.Delta_H4E > 0))
            {
                H4E.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
            if ((ScanDaten.ChkPer) && (ScanDaten.Delta_P > 0))
            {
                perd.Text = (1000.0 * params_0[ii]).ToString("F2");
                ii++;
            }
        }



        /// <summary>
        /// Closes the open writer so the log is complete on disk, then opens it in Notepad by
        /// relative name, which resolves against the current directory; UpdateSearch and Save to
        /// set that to the executable's folder.
        /// </summary>
        private void buttonLog_Click(object sender, EventArgs e)
        {
            if (swl != null) swl.Close();
            System.Diagnostics.Process.Start("Notepad", "ZentetorScat.log");
        }

        /// <summary>
        /// Stop ends runLM's loop at its next test of notstop; runPS does not read that flag.
        /// UserStop then makes the Check and Search handlers refuse to run until the flag is
        /// cleared.
        /// </summary>
        private void btStop_Click(object sender, EventArgs e)
        {
            swl.Close();
            notstop = false;
            btStop.Enabled = false;
            btSearch.Enabled = false;
            btCheck.Enabled = false;
            ScanDaten.UserStop = true;            
        }

        /// <summary>
        /// Makes sure a tmp folder exists beside the executable, saves the current model to
        /// slant.ust (ending the process with exit code 1 if that fails) and runs one of two solver
        /// executables, chosen by whether PHI is exactly 0, with the first wavelength and two zeros
        /// as arguments.
        /// </summary>
        private void btTest_Click(object sender, EventArgs e)
        {
            string sPath0 = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string sPath = sPath0 + "\\tmp";
            if (System.IO.Directory.Exists(sPath) == false)
            {
                System.IO.Directory.CreateDirectory(sPath);
            }
            if (!GetFkt.Save_Stack_File("slant.ust")) System.Environment.Exit(1);
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                if (ScanDaten.PHI == 0.0)
                    p.StartInfo.FileName = "unigit_1damat.exe";
                else
                    p.StartInfo.FileName = "unigit_coamat.exe";
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.CreateNoWindow = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Could not set up Process unigit", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            p.StartInfo.Arguments = ScanDaten.Wvl[0] + " 0 0";

            // WaitForExit blocks the UI until the solver finishes; only then are Check and Search
            // enabled.
            p.Start();
            p.WaitForExit();
            btCheck.Enabled = true;
            btSearch.Enabled = true;
        }

        /// <summary>
        /// Mirrors the box into ScanDaten.RunParallel; the simulation calls in this control also
        /// pass the box state directly.
        /// </summary>
        private void CheckBoxParallel_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxParallel.Checked)
            {
                ScanDaten.RunParallel = true;
            }
            else
            {
                ScanDaten.RunParallel = false;
            }
                
        }

        /// <summary>
        /// Writes measured and latest simulated data as a tab-separated table: wavelength times
        /// 1000 with three decimals, then measured and simulated real parts (headed Cos Delta) and
        /// measured and simulated imaginary parts (headed Tan Psi). A cancelled dialog leaves
        /// FileName empty, and nothing is written.
        /// </summary>
        private void button_search_druck_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Data|*.dat|Text|*.txt";
            saveFileDialog1.Title = "Save Simulation Data";
            saveFileDialog1.ShowDialog();
            string sPath = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName;
            // The current directory is set to the executable's folder whether or not a file is
            // saved.
            try {System.IO.Directory.SetCurrentDirectory(sPath);}
            catch (System.IO.DirectoryNotFoundException)
            {
            MessageBox.Show(string.Format("The specified directory does not exist. {0}", sPath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } 
            if (saveFileDialog1.FileName != "")
            {
                using System.IO.StreamWriter file = new System.IO.StreamWriter(saveFileDialog1.FileName);
                String line;
                // The row count comes from D_check, so the measurement array used must be at least
                // as long.
                int nn = ScanDaten.D_check.Length;                
                line = "Wavelength/nm\tCos Delta Meas\tCos Delta Simu\tTan Psi Meas\tTan Psi Simu";
                file.WriteLine(line);
                if (ScanDaten.OpMode == true)
                { 
                for (int ii = 0; ii < nn; ii++)
                {
                    line = (1000 * ScanDaten.Wvl[ii]).ToString("F3") + "\t\t" + ScanDaten.Dmeas[ii].Real.ToString("F6") + "\t" + ScanDaten.D_check[ii].Real.ToString("F6") +
                    "\t" + ScanDaten.Dmeas[ii].Imaginary.ToString("F6") + "\t" + ScanDaten.D_check[ii].Imaginary.ToString("F6");
                    file.WriteLine(line);
                }
                }
                else
                {
                    for (int ii = 0; ii < nn; ii++)
                    {
                        line = (1000 * ScanDaten.Wvl[ii]).ToString("F3") + "\t\t" + ScanDaten.Dmeas2[ii].Real.ToString("F6") + "\t" + ScanDaten.D_check[ii].Real.ToString("F6") +
                        "\t" + ScanDaten.Dmeas2[ii].Imaginary.ToString("F6") + "\t" + ScanDaten.D_check[ii].Imaginary.ToString("F6");
                        file.WriteLine(line);
                    }
                }
                file.Close();
            }            
        }

        /// <summary>
        /// An open dialog with CheckFileExists off serves as the file picker for the JPEG written
        /// from the current bitmap.
        /// </summary>
        private void button_save_bild_Click(object sender, EventArgs e)
        {
            if (openFileDialog3.ShowDialog() != DialogResult.OK)
                return;
            myImage.Save(openFileDialog3.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        /// <summary>
        /// Refreshes the whole panel from ScanDaten: floated parameters are shown in red, all
        /// values in the same scaled form as Text_upDatePar, and the plot uses D_searched. It
        /// disables Check, Search and Stop; btSearch_Click and btTest_Click enable the buttons they
        /// need again.
        /// </summary>
        public void UpdateSearch()
        {
            btCheck.Enabled = false;
            btSearch.Enabled = false;
            btStop.Enabled = false;
            labelMeasFile.Text = ScanDaten.FNameMeas[0];
            if (ScanDaten.ChkWidth) CD.ForeColor = Color.Red; else CD.ForeColor = Color.Black;
            if (ScanDaten.ChkCD2) CD2.ForeColor = Color.Red; else CD2.ForeColor = Color.Black;
            if (ScanDaten.ChkAng) Ang.ForeColor = Color.Red; else Ang.ForeColor = Color.Black;
            if ((!ScanDaten.SlantPar) && (ScanDaten.ChkAng2)) Ang2.ForeColor = Color.Red; else Ang2.ForeColor = Color.Black;
            if (ScanDaten.ChkH1) H1.ForeColor = Color.Red; else H1.ForeColor = Color.Black;
            if (ScanDaten.ChkH2) H2.ForeColor = Color.Red; else H2.ForeColor = Color.Black;
            if (ScanDaten.ChkTopRound) TCR.ForeColor = Color.Red; else TCR.ForeColor = Color.Black;
            if (ScanDaten.ChkH3) H3.ForeColor = Color.Red; else H3.ForeColor = Color.Black;
            if (ScanDaten.ChkRound) CR.ForeColor = Color.Red; else CR.ForeColor = Color.Black;
            if (ScanDaten.ChkH3R) H3R.ForeColor = Color.Red; else H3R.ForeColor = Color.Black;
            if (ScanDaten.ChkH4) H4.ForeColor = Color.Red; else H4.ForeColor = Color.Black;
            if (ScanDaten.ChkH4E) H4E.ForeColor = Color.Red; else H4E.ForeColor = Color.Black;
            if (ScanDaten.ChkPer) perd.ForeColor = Color.Red; else perd.ForeColor = Color.Black;
            perd.Text = (1000 * ScanDaten.Peri).ToString("F2");
            Ang.Text = (ScanDaten.Ang).ToString("F2");
            if (ScanDaten.SlantPar)
                Ang2.Text = ScanDaten.Ang.ToString("F2");
            else
            {
                if (ScanDaten.SymTrap) Ang2.Text = (180.0 - ScanDaten.Ang).ToString("F2");
                else if (ScanDaten.CoupleAng) Ang2.Text = (ScanDaten.Ang + ScanDaten.Ang2).ToString("F2");
                else Ang2.Text = ScanDaten.Ang2.ToString("F2");
            }
            H1.Text = (1000 * ScanDaten.H1).ToString("F2");
            H2.Text = (1000 * ScanDaten.H2).ToString("F2");
            TCR.Text = (1000 * ScanDaten.TopRound).ToString("F2");
            H3.Text = (1000 * ScanDaten.H3).ToString("F2");
            CR.Text = (1000 * ScanDaten.Round).ToString("F2");
            H3R.Text = (1000 * ScanDaten.H3R).ToString("F2");
            H4.Text = (1000 * ScanDaten.H4).ToString("F2");
            H4E.Text = (1000 * ScanDaten.H4E).ToString("F2");
            CD.Text = (1000 * ScanDaten.Cd).ToString("F2");
            // The second CD shows the sum when coupled, matching how the search records it.
            if (ScanDaten.CoupleCD) CD2.Text = (1000 * (ScanDaten.Cd + ScanDaten.Cd2)).ToString("F2");
            else CD2.Text = (1000 * (ScanDaten.Cd2)).ToString("F2");
            myImage?.Dispose();
            myImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics g;
            g = Graphics.FromImage(myImage);            
            g.Clear(Color.White);
            pictureBox1.Image = myImage; //draw in the picturebox
            // Plot mode 2 once a search has run, 0 before; GetFkt.OnPaint receives it with
            // D_searched.
            int use = 0;
            if (ScanDaten.ChkSearch) use = 2;
            if (ScanDaten.OpMode)
                GetFkt.OnPaint(g, ScanDaten.Ymax, use, ScanDaten.Wvl, ScanDaten.Dmeas, ScanDaten.D_searched);
            else
                GetFkt.OnPaint(g, ScanDaten.Ymax2, use, ScanDaten.Wvl, ScanDaten.Dmeas2, ScanDaten.D_searched);
            g.Dispose();
            string sPath = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName;
            try { System.IO.Directory.SetCurrentDirectory(sPath); }                        
            catch (System.IO.DirectoryNotFoundException) 
            { 
                MessageBox.Show("Unigit File Prep: The specified directory does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }        
        }

        /// <summary>
        /// Square root of the summed squared differences of real and imaginary parts, each weighted
        /// 1, so the result is a distance rather than a chi-square sum. Example: differences 0.3
        /// and 0.4 give sqrt(0.09 + 0.16) = 0.5. Arrays of different length give 0, which would
        /// beat any real score.
        /// </summary>
        private double getChisq(System.Numerics.Complex[] csignal, System.Numerics.Complex[] msignal)
        {
            int sm1 = csignal.Length;
            int sm2 = msignal.Length;
            double prod = 0;
            double gaus = 1.0;
            if (sm1 == sm2)
            {
                double chi;
                for (int i = 0; i < sm1; i++)
                {
                    chi = (msignal[i].Real - csignal[i].Real) / gaus;
                    prod = prod + (chi * chi);
                    chi = (msignal[i].Imaginary - csignal[i].Imaginary) / gaus;
                    prod = prod + (chi * chi);
                }
                prod = Math.Sqrt(prod);
            }
            return prod;
        }
        /// <summary>
        /// Shows ScanDaten.PHI with two decimals in the phi label.
        /// </summary>
        public void UpdateTextBoxes()
        {
            labelAz.Text = ScanDaten.PHI.ToString("F2");            
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, before the base control is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Windows3));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Method = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btCheck = new System.Windows.Forms.Button();
            this.btStop = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label_Itera = new System.Windows.Forms.Label();
            this.label_Parti = new System.Windows.Forms.Label();
            this.label_LM_lamb = new System.Windows.Forms.Label();
            this.label_Pso1 = new System.Windows.Forms.Label();
            this.label_Pso2 = new System.Windows.Forms.Label();
            this.tB_Itera_PS = new System.Windows.Forms.TextBox();
            this.tB_Par = new System.Windows.Forms.TextBox();
            this.tB_Lamb = new System.Windows.Forms.TextBox();
            this.tB_pos1 = new System.Windows.Forms.TextBox();
            this.tB_pos2 = new System.Windows.Forms.TextBox();
            this.txt_iter = new System.Windows.Forms.Label();
            this.Label_iter_PS = new System.Windows.Forms.Label();
            this.label_LM_fak = new System.Windows.Forms.Label();
            this.tB_fak = new System.Windows.Forms.TextBox();
            this.txt_CD = new System.Windows.Forms.Label();
            this.txt_ang = new System.Windows.Forms.Label();
            this.txt_d = new System.Windows.Forms.Label();
            this.CD = new System.Windows.Forms.Label();
            this.Ang = new System.Windows.Forms.Label();
            this.perd = new System.Windows.Forms.Label();
            this.label_part = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_jac = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_jac_c = new System.Windows.Forms.Label();
            this.tB_Itera_LM = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Label_iter_LM = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.H4E = new System.Windows.Forms.Label();
            this.txt_Height4E = new System.Windows.Forms.Label();
            this.txt_ang2 = new System.Windows.Forms.Label();
            this.Ang2 = new System.Windows.Forms.Label();
            this.TCR = new System.Windows.Forms.Label();
            this.label_TopRound = new System.Windows.Forms.Label();
            this.txt_CD2 = new System.Windows.Forms.Label();
            this.CD2 = new System.Windows.Forms.Label();
            this.CR = new System.Windows.Forms.Label();
            this.text_Round = new System.Windows.Forms.Label();
            this.H3R = new System.Windows.Forms.Label();
            this.txt_Height3R = new System.Windows.Forms.Label();
            this.H4 = new System.Windows.Forms.Label();
            this.H3 = new System.Windows.Forms.Label();
            this.H2 = new System.Windows.Forms.Label();
            this.txt_Height4 = new System.Windows.Forms.Label();
            this.txt_Height1 = new System.Windows.Forms.Label();
            this.H1 = new System.Windows.Forms.Label();
            this.txt_Height3 = new System.Windows.Forms.Label();
            this.txt_Height2 = new System.Windows.Forms.Label();
            this.CheckBoxParallel = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_search_druck = new System.Windows.Forms.Button();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.button_save_bild = new System.Windows.Forms.Button();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxDos = new System.Windows.Forms.CheckBox();
            this.buttonLog = new System.Windows.Forms.Button();
            this.btTest = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelTextMeasFile = new System.Windows.Forms.Label();
            this.labelMeasFile = new System.Windows.Forms.Label();
            this.groupBoxChi2 = new System.Windows.Forms.GroupBox();
            this.txt_chi2_particle = new System.Windows.Forms.Label();
            this.Label_chi2p = new System.Windows.Forms.Label();
            this.txt_chisq = new System.Windows.Forms.Label();
            this.Label_chi2c = new System.Windows.Forms.Label();
            this.Label_chi2 = new System.Windows.Forms.Label();
            this.txt_chi2 = new System.Windows.Forms.Label();
            this.labelPhi = new System.Windows.Forms.Label();
            this.labelAz = new System.Windows.Forms.Label();
            this.labelTxtTime = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBoxChi2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("SimSun", 19.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(182, 30);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search";
            // 
            // comboBox_Method
            // 
            this.comboBox_Method.FormattingEnabled = true;
            this.comboBox_Method.Items.AddRange(new object[] {
            "Levenberg-Marquardt",
            "Particle Swarm",
            "PS+LM"});
            this.comboBox_Method.Location = new System.Drawing.Point(152, 101);
            this.comboBox_Method.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Method.Name = "comboBox_Method";
            this.comboBox_Method.Size = new System.Drawing.Size(147, 21);
            this.comboBox_Method.TabIndex = 1;
            this.comboBox_Method.Text = "Levenberg-Marquardt";
            this.comboBox_Method.SelectedIndexChanged += new System.EventHandler(this.comboBox_Method_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 105);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Search Method:";
            // 
            // btCheck
            // 
            this.btCheck.Enabled = false;
            this.btCheck.Location = new System.Drawing.Point(172, 145);
            this.btCheck.Margin = new System.Windows.Forms.Padding(2);
            this.btCheck.Name = "btCheck";
            this.btCheck.Size = new System.Drawing.Size(75, 24);
            this.btCheck.TabIndex = 5;
            this.btCheck.Text = "Check";
            this.btCheck.UseVisualStyleBackColor = true;
            this.btCheck.Click += new System.EventHandler(this.btCheck_Click);
            // 
            // btStop
            // 
            this.btStop.Enabled = false;
            this.btStop.Location = new System.Drawing.Point(447, 145);
            this.btStop.Margin = new System.Windows.Forms.Padding(2);
            this.btStop.Name = "btStop";
            this.btStop.Size = new System.Drawing.Size(75, 24);
            this.btStop.TabIndex = 6;
            this.btStop.Text = "Stop";
            this.btStop.UseVisualStyleBackColor = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // btSearch
            // 
            this.btSearch.Enabled = false;
            this.btSearch.Location = new System.Drawing.Point(305, 145);
            this.btSearch.Margin = new System.Windows.Forms.Padding(2);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 24);
            this.btSearch.TabIndex = 7;
            this.btSearch.Text = "Search";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.FileName = "diffmat.txt";
            // 
            // label_Itera
            // 
            this.label_Itera.AutoSize = true;
            this.label_Itera.Location = new System.Drawing.Point(19, 46);
            this.label_Itera.Name = "label_Itera";
            this.label_Itera.Size = new System.Drawing.Size(50, 13);
            this.label_Itera.TabIndex = 13;
            this.label_Itera.Text = "Iterations";
            // 
            // label_Parti
            // 
            this.label_Parti.AutoSize = true;
            this.label_Parti.Location = new System.Drawing.Point(19, 78);
            this.label_Parti.Name = "label_Parti";
            this.label_Parti.Size = new System.Drawing.Size(47, 13);
            this.label_Parti.TabIndex = 14;
            this.label_Parti.Text = "Particles";
            // 
            // label_LM_lamb
            // 
            this.label_LM_lamb.AutoSize = true;
            this.label_LM_lamb.Location = new System.Drawing.Point(18, 139);
            this.label_LM_lamb.Name = "label_LM_lamb";
            this.label_LM_lamb.Size = new System.Drawing.Size(66, 13);
            this.label_LM_lamb.TabIndex = 15;
            this.label_LM_lamb.Text = "LM_Lambda";
            // 
            // label_Pso1
            // 
            this.label_Pso1.AutoSize = true;
            this.label_Pso1.Location = new System.Drawing.Point(19, 110);
            this.label_Pso1.Name = "label_Pso1";
            this.label_Pso1.Size = new System.Drawing.Size(35, 13);
            this.label_Pso1.TabIndex = 16;
            this.label_Pso1.Text = "PSO1";
            // 
            // label_Pso2
            // 
            this.label_Pso2.AutoSize = true;
            this.label_Pso2.Location = new System.Drawing.Point(20, 142);
            this.label_Pso2.Name = "label_Pso2";
            this.label_Pso2.Size = new System.Drawing.Size(35, 13);
            this.label_Pso2.TabIndex = 17;
            this.label_Pso2.Text = "PSO2";
            // 
            // tB_Itera_PS
            // 
            this.tB_Itera_PS.Location = new System.Drawing.Point(94, 39);
            this.tB_Itera_PS.Name = "tB_Itera_PS";
            this.tB_Itera_PS.Size = new System.Drawing.Size(54, 20);
            this.tB_Itera_PS.TabIndex = 18;
            this.tB_Itera_PS.Text = "10";
            this.tB_Itera_PS.TextChanged += new System.EventHandler(this.SearchDaten_changed);
            // 
            // tB_Par
            // 
            this.tB_Par.Location = new System.Drawing.Point(94, 71);
            this.tB_Par.Name = "tB_Par";
            this.tB_Par.Size = new System.Drawing.Size(54, 20);
            this.tB_Par.TabIndex = 19;
            this.tB_Par.Text = "10";
            this.tB_Par.TextChanged += new System.EventHandler(this.SearchDaten_changed);
            // 
            // tB_Lamb
            // 
            this.tB_Lamb.Location = new System.Drawing.Point(114, 131);
            this.tB_Lamb.Name = "tB_Lamb";
            this.tB_Lamb.Size = new System.Drawing.Size(52, 20);
            this.tB_Lamb.TabIndex = 20;
            this.tB_Lamb.Text = "0.1";
            this.tB_Lamb.TextChanged += new System.EventHandler(this.SearchDaten_changed);
            // 
            // tB_pos1
            // 
            this.tB_pos1.Location = new System.Drawing.Point(94, 103);
            this.tB_pos1.Name = "tB_pos1";
            this.tB_pos1.Size = new System.Drawing.Size(54, 20);
            this.tB_pos1.TabIndex = 21;
            this.tB_pos1.Text = "2.8";
            this.tB_pos1.TextChanged += new System.EventHandler(this.SearchDaten_changed);
            // 
            // tB_pos2
            // 
            this.tB_pos2.Location = new System.Drawing.Point(93, 133);
            this.tB_pos2.Name = "tB_pos2";
            this.tB_pos2.Size = new System.Drawing.Size(55, 20);
            this.tB_pos2.TabIndex = 22;
            this.tB_pos2.Text = "1.3";
            this.tB_pos2.TextChanged += new System.EventHandler(this.SearchDaten_changed);
            // 
            // txt_iter
            // 
            this.txt_iter.AutoSize = true;
            this.txt_iter.Location = new System.Drawing.Point(193, 17);
            this.txt_iter.Name = "txt_iter";
            this.txt_iter.Size = new System.Drawing.Size(40, 13);
            this.txt_iter.TabIndex = 54;
            this.txt_iter.Text = "current";
            // 
            // Label_iter_PS
            // 
            this.Label_iter_PS.AutoSize = true;
            this.Label_iter_PS.Location = new System.Drawing.Point(201, 39);
            this.Label_iter_PS.Name = "Label_iter_PS";
            this.Label_iter_PS.Size = new System.Drawing.Size(13, 13);
            this.Label_iter_PS.TabIndex = 55;
            this.Label_iter_PS.Text = "0";
            // 
            // label_LM_fak
            // 
            this.label_LM_fak.AutoSize = true;
            this.label_LM_fak.Location = new System.Drawing.Point(18, 105);
            this.label_LM_fak.Name = "label_LM_fak";
            this.label_LM_fak.Size = new System.Drawing.Size(40, 13);
            this.label_LM_fak.TabIndex = 56;
            this.label_LM_fak.Text = "LM-fak";
            // 
            // tB_fak
            // 
            this.tB_fak.Location = new System.Drawing.Point(114, 98);
            this.tB_fak.Name = "tB_fak";
            this.tB_fak.Size = new System.Drawing.Size(52, 20);
            this.tB_fak.TabIndex = 57;
            this.tB_fak.Text = "1.2";
            // 
            // txt_CD
            // 
            this.txt_CD.AutoSize = true;
            this.txt_CD.Location = new System.Drawing.Point(7, 28);
            this.txt_CD.Name = "txt_CD";
            this.txt_CD.Size = new System.Drawing.Size(22, 13);
            this.txt_CD.TabIndex = 58;
            this.txt_CD.Text = "CD";
            // 
            // txt_ang
            // 
            this.txt_ang.AutoSize = true;
            this.txt_ang.Location = new System.Drawing.Point(107, 28);
            this.txt_ang.Name = "txt_ang";
            this.txt_ang.Size = new System.Drawing.Size(34, 13);
            this.txt_ang.TabIndex = 59;
            this.txt_ang.Text = "Angle";
            // 
            // txt_d
            // 
            this.txt_d.AutoSize = true;
            this.txt_d.Location = new System.Drawing.Point(615, 29);
            this.txt_d.Name = "txt_d";
            this.txt_d.Size = new System.Drawing.Size(31, 13);
            this.txt_d.TabIndex = 62;
            this.txt_d.Text = "Pitch";
            // 
            // CD
            // 
            this.CD.AutoSize = true;
            this.CD.Location = new System.Drawing.Point(7, 61);
            this.CD.Name = "CD";
            this.CD.Size = new System.Drawing.Size(13, 13);
            this.CD.TabIndex = 63;
            this.CD.Text = "0";
            // 
            // Ang
            // 
            this.Ang.AutoSize = true;
            this.Ang.Location = new System.Drawing.Point(107, 61);
            this.Ang.Name = "Ang";
            this.Ang.Size = new System.Drawing.Size(13, 13);
            this.Ang.TabIndex = 64;
            this.Ang.Text = "0";
            // 
            // perd
            // 
            this.perd.AutoSize = true;
            this.perd.Location = new System.Drawing.Point(615, 62);
            this.perd.Name = "perd";
            this.perd.Size = new System.Drawing.Size(13, 13);
            this.perd.TabIndex = 67;
            this.perd.Text = "0";
            // 
            // label_part
            // 
            this.label_part.AutoSize = true;
            this.label_part.Location = new System.Drawing.Point(201, 71);
            this.label_part.Name = "label_part";
            this.label_part.Size = new System.Drawing.Size(13, 13);
            this.label_part.TabIndex = 70;
            this.label_part.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tB_Itera_PS);
            this.groupBox1.Controls.Add(this.label_Itera);
            this.groupBox1.Controls.Add(this.label_Parti);
            this.groupBox1.Controls.Add(this.label_part);
            this.groupBox1.Controls.Add(this.label_Pso1);
            this.groupBox1.Controls.Add(this.label_Pso2);
            this.groupBox1.Controls.Add(this.tB_Par);
            this.groupBox1.Controls.Add(this.tB_pos1);
            this.groupBox1.Controls.Add(this.tB_pos2);
            this.groupBox1.Controls.Add(this.txt_iter);
            this.groupBox1.Controls.Add(this.Label_iter_PS);
            this.groupBox1.Location = new System.Drawing.Point(20, 247);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Size = new System.Drawing.Size(264, 180);
            this.groupBox1.TabIndex = 73;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search-PSO:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_jac);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label_jac_c);
            this.groupBox2.Controls.Add(this.tB_Itera_LM);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.Label_iter_LM);
            this.groupBox2.Controls.Add(this.label_LM_fak);
            this.groupBox2.Controls.Add(this.tB_fak);
            this.groupBox2.Controls.Add(this.label_LM_lamb);
            this.groupBox2.Controls.Add(this.tB_Lamb);
            this.groupBox2.Location = new System.Drawing.Point(330, 247);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Size = new System.Drawing.Size(269, 180);
            this.groupBox2.TabIndex = 74;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search-LM:";
            // 
            // label_jac
            // 
            this.label_jac.AutoSize = true;
            this.label_jac.Location = new System.Drawing.Point(114, 73);
            this.label_jac.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_jac.Name = "label_jac";
            this.label_jac.Size = new System.Drawing.Size(13, 13);
            this.label_jac.TabIndex = 62;
            this.label_jac.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Jac";
            // 
            // label_jac_c
            // 
            this.label_jac_c.AutoSize = true;
            this.label_jac_c.Location = new System.Drawing.Point(194, 71);
            this.label_jac_c.Name = "label_jac_c";
            this.label_jac_c.Size = new System.Drawing.Size(13, 13);
            this.label_jac_c.TabIndex = 61;
            this.label_jac_c.Text = "0";
            // 
            // tB_Itera_LM
            // 
            this.tB_Itera_LM.Location = new System.Drawing.Point(114, 39);
            this.tB_Itera_LM.Name = "tB_Itera_LM";
            this.tB_Itera_LM.Size = new System.Drawing.Size(52, 20);
            this.tB_Itera_LM.TabIndex = 18;
            this.tB_Itera_LM.Text = "10";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Iterations";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(193, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "current";
            // 
            // Label_iter_LM
            // 
            this.Label_iter_LM.AutoSize = true;
            this.Label_iter_LM.Location = new System.Drawing.Point(194, 39);
            this.Label_iter_LM.Name = "Label_iter_LM";
            this.Label_iter_LM.Size = new System.Drawing.Size(13, 13);
            this.Label_iter_LM.TabIndex = 55;
            this.Label_iter_LM.Text = "0";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.H4E);
            this.groupBox3.Controls.Add(this.txt_Height4E);
            this.groupBox3.Controls.Add(this.txt_ang2);
            this.groupBox3.Controls.Add(this.Ang2);
            this.groupBox3.Controls.Add(this.TCR);
            this.groupBox3.Controls.Add(this.label_TopRound);
            this.groupBox3.Controls.Add(this.txt_CD2);
            this.groupBox3.Controls.Add(this.CD2);
            this.groupBox3.Controls.Add(this.CR);
            this.groupBox3.Controls.Add(this.text_Round);
            this.groupBox3.Controls.Add(this.H3R);
            this.groupBox3.Controls.Add(this.txt_Height3R);
            this.groupBox3.Controls.Add(this.H4);
            this.groupBox3.Controls.Add(this.txt_d);
            this.groupBox3.Controls.Add(this.txt_CD);
            this.groupBox3.Controls.Add(this.H3);
            this.groupBox3.Controls.Add(this.txt_ang);
            this.groupBox3.Controls.Add(this.CD);
            this.groupBox3.Controls.Add(this.H2);
            this.groupBox3.Controls.Add(this.perd);
            this.groupBox3.Controls.Add(this.Ang);
            this.groupBox3.Controls.Add(this.txt_Height4);
            this.groupBox3.Controls.Add(this.txt_Height1);
            this.groupBox3.Controls.Add(this.H1);
            this.groupBox3.Controls.Add(this.txt_Height3);
            this.groupBox3.Controls.Add(this.txt_Height2);
            this.groupBox3.Location = new System.Drawing.Point(20, 512);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Size = new System.Drawing.Size(940, 84);
            this.groupBox3.TabIndex = 75;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Search-Result";
            // 
            // H4E
            // 
            this.H4E.AutoSize = true;
            this.H4E.Location = new System.Drawing.Point(558, 62);
            this.H4E.Name = "H4E";
            this.H4E.Size = new System.Drawing.Size(13, 13);
            this.H4E.TabIndex = 89;
            this.H4E.Text = "0";
            // 
            // txt_Height4E
            // 
            this.txt_Height4E.AutoSize = true;
            this.txt_Height4E.Location = new System.Drawing.Point(558, 29);
            this.txt_Height4E.Name = "txt_Height4E";
            this.txt_Height4E.Size = new System.Drawing.Size(28, 13);
            this.txt_Height4E.TabIndex = 88;
            this.txt_Height4E.Text = "H4E";
            // 
            // txt_ang2
            // 
            this.txt_ang2.AutoSize = true;
            this.txt_ang2.Location = new System.Drawing.Point(164, 28);
            this.txt_ang2.Name = "txt_ang2";
            this.txt_ang2.Size = new System.Drawing.Size(40, 13);
            this.txt_ang2.TabIndex = 86;
            this.txt_ang2.Text = "Angle2";
            // 
            // Ang2
            // 
            this.Ang2.AutoSize = true;
            this.Ang2.Location = new System.Drawing.Point(164, 61);
            this.Ang2.Name = "Ang2";
            this.Ang2.Size = new System.Drawing.Size(13, 13);
            this.Ang2.TabIndex = 87;
            this.Ang2.Text = "0";
            // 
            // TCR
            // 
            this.TCR.AutoSize = true;
            this.TCR.Location = new System.Drawing.Point(305, 62);
            this.TCR.Name = "TCR";
            this.TCR.Size = new System.Drawing.Size(13, 13);
            this.TCR.TabIndex = 85;
            this.TCR.Text = "0";
            // 
            // label_TopRound
            // 
            this.label_TopRound.AutoSize = true;
            this.label_TopRound.Location = new System.Drawing.Point(305, 29);
            this.label_TopRound.Name = "label_TopRound";
            this.label_TopRound.Size = new System.Drawing.Size(29, 13);
            this.label_TopRound.TabIndex = 84;
            this.label_TopRound.Text = "TCR";
            // 
            // txt_CD2
            // 
            this.txt_CD2.AutoSize = true;
            this.txt_CD2.Location = new System.Drawing.Point(54, 28);
            this.txt_CD2.Name = "txt_CD2";
            this.txt_CD2.Size = new System.Drawing.Size(28, 13);
            this.txt_CD2.TabIndex = 82;
            this.txt_CD2.Text = "CD2";
            // 
            // CD2
            // 
            this.CD2.AutoSize = true;
            this.CD2.Location = new System.Drawing.Point(54, 61);
            this.CD2.Name = "CD2";
            this.CD2.Size = new System.Drawing.Size(13, 13);
            this.CD2.TabIndex = 83;
            this.CD2.Text = "0";
            // 
            // CR
            // 
            this.CR.AutoSize = true;
            this.CR.Location = new System.Drawing.Point(405, 61);
            this.CR.Name = "CR";
            this.CR.Size = new System.Drawing.Size(13, 13);
            this.CR.TabIndex = 81;
            this.CR.Text = "0";
            // 
            // text_Round
            // 
            this.text_Round.AutoSize = true;
            this.text_Round.Location = new System.Drawing.Point(405, 28);
            this.text_Round.Name = "text_Round";
            this.text_Round.Size = new System.Drawing.Size(22, 13);
            this.text_Round.TabIndex = 80;
            this.text_Round.Text = "CR";
            // 
            // H3R
            // 
            this.H3R.AutoSize = true;
            this.H3R.Location = new System.Drawing.Point(452, 61);
            this.H3R.Name = "H3R";
            this.H3R.Size = new System.Drawing.Size(13, 13);
            this.H3R.TabIndex = 79;
            this.H3R.Text = "0";
            // 
            // txt_Height3R
            // 
            this.txt_Height3R.AutoSize = true;
            this.txt_Height3R.Location = new System.Drawing.Point(452, 28);
            this.txt_Height3R.Name = "txt_Height3R";
            this.txt_Height3R.Size = new System.Drawing.Size(29, 13);
            this.txt_Height3R.TabIndex = 78;
            this.txt_Height3R.Text = "H3R";
            // 
            // H4
            // 
            this.H4.AutoSize = true;
            this.H4.Location = new System.Drawing.Point(506, 62);
            this.H4.Name = "H4";
            this.H4.Size = new System.Drawing.Size(13, 13);
            this.H4.TabIndex = 75;
            this.H4.Text = "0";
            // 
            // H3
            // 
            this.H3.AutoSize = true;
            this.H3.Location = new System.Drawing.Point(359, 62);
            this.H3.Name = "H3";
            this.H3.Size = new System.Drawing.Size(13, 13);
            this.H3.TabIndex = 74;
            this.H3.Text = "0";
            // 
            // H2
            // 
            this.H2.AutoSize = true;
            this.H2.Location = new System.Drawing.Point(259, 62);
            this.H2.Name = "H2";
            this.H2.Size = new System.Drawing.Size(13, 13);
            this.H2.TabIndex = 73;
            this.H2.Text = "0";
            // 
            // txt_Height4
            // 
            this.txt_Height4.AutoSize = true;
            this.txt_Height4.Location = new System.Drawing.Point(506, 29);
            this.txt_Height4.Name = "txt_Height4";
            this.txt_Height4.Size = new System.Drawing.Size(21, 13);
            this.txt_Height4.TabIndex = 72;
            this.txt_Height4.Text = "H4";
            // 
            // txt_Height1
            // 
            this.txt_Height1.AutoSize = true;
            this.txt_Height1.Location = new System.Drawing.Point(213, 29);
            this.txt_Height1.Name = "txt_Height1";
            this.txt_Height1.Size = new System.Drawing.Size(21, 13);
            this.txt_Height1.TabIndex = 68;
            this.txt_Height1.Text = "H1";
            // 
            // H1
            // 
            this.H1.AutoSize = true;
            this.H1.Location = new System.Drawing.Point(213, 62);
            this.H1.Name = "H1";
            this.H1.Size = new System.Drawing.Size(13, 13);
            this.H1.TabIndex = 69;
            this.H1.Text = "0";
            // 
            // txt_Height3
            // 
            this.txt_Height3.AutoSize = true;
            this.txt_Height3.Location = new System.Drawing.Point(359, 29);
            this.txt_Height3.Name = "txt_Height3";
            this.txt_Height3.Size = new System.Drawing.Size(21, 13);
            this.txt_Height3.TabIndex = 71;
            this.txt_Height3.Text = "H3";
            // 
            // txt_Height2
            // 
            this.txt_Height2.AutoSize = true;
            this.txt_Height2.Location = new System.Drawing.Point(259, 29);
            this.txt_Height2.Name = "txt_Height2";
            this.txt_Height2.Size = new System.Drawing.Size(21, 13);
            this.txt_Height2.TabIndex = 70;
            this.txt_Height2.Text = "H2";
            // 
            // CheckBoxParallel
            // 
            this.CheckBoxParallel.AutoSize = true;
            this.CheckBoxParallel.Checked = true;
            this.CheckBoxParallel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxParallel.Location = new System.Drawing.Point(331, 101);
            this.CheckBoxParallel.Name = "CheckBoxParallel";
            this.CheckBoxParallel.Size = new System.Drawing.Size(83, 17);
            this.CheckBoxParallel.TabIndex = 76;
            this.CheckBoxParallel.Text = "Run Parallel";
            this.CheckBoxParallel.UseVisualStyleBackColor = true;
            this.CheckBoxParallel.CheckedChanged += new System.EventHandler(this.CheckBoxParallel_CheckedChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Format = "N3";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Location = new System.Drawing.Point(20, 628);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.Size = new System.Drawing.Size(790, 128);
            this.dataGridView1.TabIndex = 60;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(613, 8);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(660, 450);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 79;
            this.pictureBox1.TabStop = false;
            // 
            // button_search_druck
            // 
            this.button_search_druck.Enabled = false;
            this.button_search_druck.Location = new System.Drawing.Point(172, 190);
            this.button_search_druck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_search_druck.Name = "button_search_druck";
            this.button_search_druck.Size = new System.Drawing.Size(75, 24);
            this.button_search_druck.TabIndex = 80;
            this.button_search_druck.Text = "Save to";
            this.button_search_druck.UseVisualStyleBackColor = true;
            this.button_search_druck.Click += new System.EventHandler(this.button_search_druck_Click);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.CheckFileExists = false;
            this.openFileDialog2.FileName = "result.txt";
            // 
            // button_save_bild
            // 
            this.button_save_bild.Location = new System.Drawing.Point(305, 190);
            this.button_save_bild.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button_save_bild.Name = "button_save_bild";
            this.button_save_bild.Size = new System.Drawing.Size(75, 24);
            this.button_save_bild.TabIndex = 81;
            this.button_save_bild.Text = "Save Image";
            this.button_save_bild.UseVisualStyleBackColor = true;
            this.button_save_bild.Click += new System.EventHandler(this.button_save_bild_Click);
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.CheckFileExists = false;
            this.openFileDialog3.FileName = "simulated.jpeg";
            // 
            // checkBoxDos
            // 
            this.checkBoxDos.AutoSize = true;
            this.checkBoxDos.Location = new System.Drawing.Point(447, 101);
            this.checkBoxDos.Name = "checkBoxDos";
            this.checkBoxDos.Size = new System.Drawing.Size(79, 17);
            this.checkBoxDos.TabIndex = 82;
            this.checkBoxDos.Text = "Show DOS";
            this.checkBoxDos.UseVisualStyleBackColor = true;
            // 
            // buttonLog
            // 
            this.buttonLog.Location = new System.Drawing.Point(447, 190);
            this.buttonLog.Margin = new System.Windows.Forms.Padding(2);
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.Size = new System.Drawing.Size(75, 24);
            this.buttonLog.TabIndex = 83;
            this.buttonLog.Text = "LogFile";
            this.buttonLog.UseVisualStyleBackColor = true;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(41, 145);
            this.btTest.Margin = new System.Windows.Forms.Padding(2);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(75, 24);
            this.btTest.TabIndex = 84;
            this.btTest.Text = "Init-Test";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1161, 670);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(112, 107);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 85;
            this.pictureBox2.TabStop = false;
            // 
            // labelTextMeasFile
            // 
            this.labelTextMeasFile.AutoSize = true;
            this.labelTextMeasFile.Location = new System.Drawing.Point(613, 488);
            this.labelTextMeasFile.Name = "labelTextMeasFile";
            this.labelTextMeasFile.Size = new System.Drawing.Size(89, 13);
            this.labelTextMeasFile.TabIndex = 86;
            this.labelTextMeasFile.Text = "measurement file:";
            // 
            // labelMeasFile
            // 
            this.labelMeasFile.AutoSize = true;
            this.labelMeasFile.Location = new System.Drawing.Point(745, 488);
            this.labelMeasFile.Name = "labelMeasFile";
            this.labelMeasFile.Size = new System.Drawing.Size(65, 13);
            this.labelMeasFile.TabIndex = 87;
            this.labelMeasFile.Text = "not selected";
            // 
            // groupBoxChi2
            // 
            this.groupBoxChi2.Controls.Add(this.txt_chi2_particle);
            this.groupBoxChi2.Controls.Add(this.Label_chi2p);
            this.groupBoxChi2.Controls.Add(this.txt_chisq);
            this.groupBoxChi2.Controls.Add(this.Label_chi2c);
            this.groupBoxChi2.Controls.Add(this.Label_chi2);
            this.groupBoxChi2.Controls.Add(this.txt_chi2);
            this.groupBoxChi2.Location = new System.Drawing.Point(20, 433);
            this.groupBoxChi2.Name = "groupBoxChi2";
            this.groupBoxChi2.Size = new System.Drawing.Size(579, 73);
            this.groupBoxChi2.TabIndex = 88;
            this.groupBoxChi2.TabStop = false;
            this.groupBoxChi2.Text = "Chi2";
            // 
            // txt_chi2_particle
            // 
            this.txt_chi2_particle.AutoSize = true;
            this.txt_chi2_particle.Location = new System.Drawing.Point(378, 30);
            this.txt_chi2_particle.Name = "txt_chi2_particle";
            this.txt_chi2_particle.Size = new System.Drawing.Size(80, 13);
            this.txt_chi2_particle.TabIndex = 76;
            this.txt_chi2_particle.Text = "current particle:";
            this.txt_chi2_particle.Visible = false;
            // 
            // Label_chi2p
            // 
            this.Label_chi2p.AutoSize = true;
            this.Label_chi2p.Location = new System.Drawing.Point(480, 30);
            this.Label_chi2p.Name = "Label_chi2p";
            this.Label_chi2p.Size = new System.Drawing.Size(31, 13);
            this.Label_chi2p.TabIndex = 75;
            this.Label_chi2p.Tag = "";
            this.Label_chi2p.Text = "1000";
            this.Label_chi2p.Visible = false;
            // 
            // txt_chisq
            // 
            this.txt_chisq.AutoSize = true;
            this.txt_chisq.Location = new System.Drawing.Point(188, 30);
            this.txt_chisq.Name = "txt_chisq";
            this.txt_chisq.Size = new System.Drawing.Size(82, 13);
            this.txt_chisq.TabIndex = 74;
            this.txt_chisq.Text = "best of iteration:";
            // 
            // Label_chi2c
            // 
            this.Label_chi2c.AutoSize = true;
            this.Label_chi2c.Location = new System.Drawing.Point(287, 30);
            this.Label_chi2c.Name = "Label_chi2c";
            this.Label_chi2c.Size = new System.Drawing.Size(31, 13);
            this.Label_chi2c.TabIndex = 73;
            this.Label_chi2c.Tag = "";
            this.Label_chi2c.Text = "1000";
            // 
            // Label_chi2
            // 
            this.Label_chi2.AutoSize = true;
            this.Label_chi2.Location = new System.Drawing.Point(107, 30);
            this.Label_chi2.Name = "Label_chi2";
            this.Label_chi2.Size = new System.Drawing.Size(31, 13);
            this.Label_chi2.TabIndex = 55;
            this.Label_chi2.Tag = "";
            this.Label_chi2.Text = "1000";
            // 
            // txt_chi2
            // 
            this.txt_chi2.AutoSize = true;
            this.txt_chi2.Location = new System.Drawing.Point(42, 30);
            this.txt_chi2.Name = "txt_chi2";
            this.txt_chi2.Size = new System.Drawing.Size(55, 13);
            this.txt_chi2.TabIndex = 54;
            this.txt_chi2.Text = "best of all:";
            // 
            // labelPhi
            // 
            this.labelPhi.AutoSize = true;
            this.labelPhi.Location = new System.Drawing.Point(1182, 488);
            this.labelPhi.Name = "labelPhi";
            this.labelPhi.Size = new System.Drawing.Size(30, 13);
            this.labelPhi.TabIndex = 89;
            this.labelPhi.Text = "phi =";
            // 
            // labelAz
            // 
            this.labelAz.AutoSize = true;
            this.labelAz.Location = new System.Drawing.Point(1222, 488);
            this.labelAz.Name = "labelAz";
            this.labelAz.Size = new System.Drawing.Size(13, 13);
            this.labelAz.TabIndex = 90;
            this.labelAz.Text = "0";
            // 
            // labelTxtTime
            // 
            this.labelTxtTime.AutoSize = true;
            this.labelTxtTime.Location = new System.Drawing.Point(1015, 523);
            this.labelTxtTime.Name = "labelTxtTime";
            this.labelTxtTime.Size = new System.Drawing.Size(85, 13);
            this.labelTxtTime.TabIndex = 91;
            this.labelTxtTime.Text = "Last run took/s: ";
            this.labelTxtTime.Visible = false;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(1124, 523);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(16, 13);
            this.labelTime.TabIndex = 92;
            this.labelTime.Text = "...";
            this.labelTime.Visible = false;
            // 
            // Windows3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelTxtTime);
            this.Controls.Add(this.labelAz);
            this.Controls.Add(this.labelPhi);
            this.Controls.Add(this.groupBoxChi2);
            this.Controls.Add(this.labelMeasFile);
            this.Controls.Add(this.labelTextMeasFile);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.buttonLog);
            this.Controls.Add(this.checkBoxDos);
            this.Controls.Add(this.button_save_bild);
            this.Controls.Add(this.button_search_druck);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.CheckBoxParallel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btStop);
            this.Controls.Add(this.btCheck);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_Method);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Windows3";
            this.Size = new System.Drawing.Size(1275, 780);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBoxChi2.ResumeLayout(false);
            this.groupBoxChi2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
