/*
 * Reads a relative risk and the two bounds of its 95% confidence interval from text boxes, plus a
 * yes/no choice for the anticipated direction. It passes these by reference to a native CREDSUB
 * routine and shows the returned expected value, credible-interval bounds and three probabilities,
 * each to two decimals. A returned flag of 0 writes a red warning. The shown direction answer is
 * the user's choice, flipped when the input and the expected value lie on opposite sides of 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindowsFormsApplication5
{
    public class Form1 : Form
    {
         /// <summary>
         /// Every argument is passed by reference, so the native side receives pointers. The
         /// argument order and the float/int types must match its parameter list exactly.
         /// </summary>
         [DllImport("credsub.dll", EntryPoint = "CREDSUB", CallingConvention = CallingConvention.Cdecl)]
        static extern void credsub_(ref float rr, ref float cil, ref float cih, ref int ipn, out int indnonlnrm,
                        out float exprr, out float xxcil, out float xxcih, out int ipnew, out float plt0val, out float p0tot, out float pgt0val);

        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        private void btcalc_Click(object sender, EventArgs e)
        {

            float rr, cil, cih;
            // The checks short-circuit, so the first unparsable box stops the handler before the
            // native call and leaves the earlier results on screen.
            if (!float.TryParse(tbrr.Text, out rr) || !float.TryParse(tbcil.Text, out cil) || !float.TryParse(tbcih.Text, out cih))
            {
                MessageBox.Show("Please enter r r and both bounds of the 95% confidence interval as numbers.");
                return;
            }
            int ipn = 1;

            int indnonlnrm;
            float exprr; float xxcil; float xxcih; int ipnew;
            float plt0val;float p0tot; float pgt0val;
            int ipnnew;

            // The yes radio button is checked by default. The value set at declaration is always
            // replaced here by 1 for yes or -1 for no.
            if (rbyes.Checked) ipn = 1; else ipn = -1;

            credsub_(ref rr, ref cil, ref cih, ref ipn, out indnonlnrm, out exprr, out xxcil, out xxcih, out ipnew, out plt0val, out p0tot, out pgt0val);

            // A flag other than 0 or 1 leaves the label's previous text in place.
            if (indnonlnrm == 0) lbnotlgnrm.Text = "Calculations not calibrated for non lognormal statistics. For explanation press Moreinfo and note bracketed information under point 1) of restrictions on applicability";
            if (indnonlnrm == 1) lbnotlgnrm.Text = "  ";

            // The "0.00" format rounds, so 1.234 shows as 1.23, using the current culture's
            // decimal separator.
            tbexprr.Text = String.Format("{0:0.00}", exprr);
            tbcilxx.Text = String.Format("{0:0.00}", xxcil);
            tbcihxx.Text = String.Format("{0:0.00}", xxcih);
            tbneg.Text = String.Format("{0:0.00}", plt0val);
            tbzero.Text = String.Format("{0:0.00}", p0tot);
            tbpos.Text = String.Format("{0:0.00}", pgt0val);

            // A negative product means rr and exprr lie on opposite sides of 1. For example, rr =
            // 0.8 and exprr = 1.1 give (-0.2)(0.1) < 0, so a "yes" choice is shown as "No".
            ipnnew = ipn; if ((rr - 1) * (exprr - 1) < 0) ipnnew = -ipn;
            // When rr is exactly 1 the product is 0, and the answer is forced to "Yes" whatever
            // was chosen.
            if (rr == 1) ipnnew = 1;
            string is_it = "";
            if (ipnnew == 1) is_it = "Yes";
            if (ipnnew == -1) is_it = "No";
            tbedirn.Text = is_it;

        }

        private void btmoreinfo_Click(object sender, EventArgs e)
        {
            popup morepop = new popup();
            // ShowDialog blocks until the dialog closes; its OK button returns DialogResult.OK.
            DialogResult result = morepop.ShowDialog();
            if (result == DialogResult.OK)
            {
                Console.WriteLine("You clicked OK");
            }
            // A form shown with ShowDialog is hidden, not disposed, on close, so it is released
            // here.
            morepop.Dispose();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            foreach (Control ctl in this.Controls)
            {
                // The form is an MDI container, and its MdiClient child paints the client area
                // with its own colour. Setting it white matches the form background.
                if (ctl.GetType() == typeof(MdiClient))
                {
                    ctl.BackColor = Color.White;
                }
            }
        }
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbrr = new System.Windows.Forms.Label();
            this.tbrr = new System.Windows.Forms.TextBox();
            this.lbcil = new System.Windows.Forms.Label();
            this.tbcil = new System.Windows.Forms.TextBox();
            this.lbcih = new System.Windows.Forms.Label();
            this.tbcih = new System.Windows.Forms.TextBox();
            this.lbnotlgnrm = new System.Windows.Forms.Label();
            this.lbexprr = new System.Windows.Forms.Label();
            this.tbexprr = new System.Windows.Forms.TextBox();
            this.lbcilxx = new System.Windows.Forms.Label();
            this.tbcilxx = new System.Windows.Forms.TextBox();
            this.lbcihxx = new System.Windows.Forms.Label();
            this.tbcihxx = new System.Windows.Forms.TextBox();
            this.lbprobs = new System.Windows.Forms.Label();
            this.lbneg = new System.Windows.Forms.Label();
            this.lbzero = new System.Windows.Forms.Label();
            this.lbpos = new System.Windows.Forms.Label();
            this.tbneg = new System.Windows.Forms.TextBox();
            this.tbzero = new System.Windows.Forms.TextBox();
            this.tbpos = new System.Windows.Forms.TextBox();
            this.btcalc = new System.Windows.Forms.Button();
            this.rbyes = new System.Windows.Forms.RadioButton();
            this.rbno = new System.Windows.Forms.RadioButton();
            this.lbdirn = new System.Windows.Forms.Label();
            this.lbexpdirn = new System.Windows.Forms.Label();
            this.tbedirn = new System.Windows.Forms.TextBox();
            this.lbheader = new System.Windows.Forms.Label();
            this.btmoreinfo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbrr
            // 
            this.lbrr.AutoSize = true;
            this.lbrr.Location = new System.Drawing.Point(109, 65);
            this.lbrr.Name = "lbrr";
            this.lbrr.Size = new System.Drawing.Size(16, 13);
            this.lbrr.TabIndex = 0;
            this.lbrr.Text = "r r";
            // 
            // tbrr
            // 
            this.tbrr.Location = new System.Drawing.Point(144, 65);
            this.tbrr.Name = "tbrr";
            this.tbrr.Size = new System.Drawing.Size(41, 20);
            this.tbrr.TabIndex = 1;
            // 
            // lbcil
            // 
            this.lbcil.Location = new System.Drawing.Point(16, 91);
            this.lbcil.Name = "lbcil";
            this.lbcil.Size = new System.Drawing.Size(126, 32);
            this.lbcil.TabIndex = 2;
            this.lbcil.Text = "Lower bound of the 95% confidence interval";
            this.lbcil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbcil
            // 
            this.tbcil.Location = new System.Drawing.Point(144, 98);
            this.tbcil.Name = "tbcil";
            this.tbcil.Size = new System.Drawing.Size(41, 20);
            this.tbcil.TabIndex = 3;
            // 
            // lbcih
            // 
            this.lbcih.Location = new System.Drawing.Point(16, 136);
            this.lbcih.Name = "lbcih";
            this.lbcih.Size = new System.Drawing.Size(123, 39);
            this.lbcih.TabIndex = 4;
            this.lbcih.Text = "Upper bound of the 95% confidence interval";
            this.lbcih.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbcih
            // 
            this.tbcih.Location = new System.Drawing.Point(144, 146);
            this.tbcih.Name = "tbcih";
            this.tbcih.Size = new System.Drawing.Size(41, 20);
            this.tbcih.TabIndex = 5;
            // 
            // lbnotlgnrm
            // 
            this.lbnotlgnrm.ForeColor = System.Drawing.Color.Red;
            this.lbnotlgnrm.Location = new System.Drawing.Point(20, 251);
            this.lbnotlgnrm.Name = "lbnotlgnrm";
            this.lbnotlgnrm.Size = new System.Drawing.Size(167, 103);
            this.lbnotlgnrm.TabIndex = 6;
            this.lbnotlgnrm.Text = "   ";
            // 
            // lbexprr
            // 
            this.lbexprr.Location = new System.Drawing.Point(366, 68);
            this.lbexprr.Name = "lbexprr";
            this.lbexprr.Size = new System.Drawing.Size(66, 28);
            this.lbexprr.TabIndex = 7;
            this.lbexprr.Text = "Expected value of r r";
            this.lbexprr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbexprr
            // 
            this.tbexprr.Location = new System.Drawing.Point(444, 68);
            this.tbexprr.Name = "tbexprr";
            this.tbexprr.Size = new System.Drawing.Size(32, 20);
            this.tbexprr.TabIndex = 8;
            // 
            // lbcilxx
            // 
            this.lbcilxx.Location = new System.Drawing.Point(325, 117);
            this.lbcilxx.Name = "lbcilxx";
            this.lbcilxx.Size = new System.Drawing.Size(107, 31);
            this.lbcilxx.TabIndex = 9;
            this.lbcilxx.Text = "Lower bound of the 95% credible interval";
            this.lbcilxx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbcilxx
            // 
            this.tbcilxx.Location = new System.Drawing.Point(445, 118);
            this.tbcilxx.Name = "tbcilxx";
            this.tbcilxx.Size = new System.Drawing.Size(32, 20);
            this.tbcilxx.TabIndex = 10;
            // 
            // lbcihxx
            // 
            this.lbcihxx.Location = new System.Drawing.Point(328, 159);
            this.lbcihxx.Name = "lbcihxx";
            this.lbcihxx.Size = new System.Drawing.Size(104, 34);
            this.lbcihxx.TabIndex = 11;
            this.lbcihxx.Text = "Upper bound of the 95% credible interval";
            this.lbcihxx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbcihxx
            // 
            this.tbcihxx.Location = new System.Drawing.Point(445, 160);
            this.tbcihxx.Name = "tbcihxx";
            this.tbcihxx.Size = new System.Drawing.Size(32, 20);
            this.tbcihxx.TabIndex = 12;
            // 
            // lbprobs
            // 
            this.lbprobs.AutoSize = true;
            this.lbprobs.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbprobs.Location = new System.Drawing.Point(401, 247);
            this.lbprobs.Name = "lbprobs";
            this.lbprobs.Size = new System.Drawing.Size(111, 24);
            this.lbprobs.TabIndex = 13;
            this.lbprobs.Text = "Probabilities";
            // 
            // lbneg
            // 
            this.lbneg.Location = new System.Drawing.Point(317, 271);
            this.lbneg.Name = "lbneg";
            this.lbneg.Size = new System.Drawing.Size(91, 47);
            this.lbneg.TabIndex = 14;
            this.lbneg.Text = "Probability effect is counter to that anticipated";
            this.lbneg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbzero
            // 
            this.lbzero.Location = new System.Drawing.Point(414, 284);
            this.lbzero.Name = "lbzero";
            this.lbzero.Size = new System.Drawing.Size(79, 34);
            this.lbzero.TabIndex = 15;
            this.lbzero.Text = "Probability the effect is zero";
            this.lbzero.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbpos
            // 
            this.lbpos.Location = new System.Drawing.Point(499, 271);
            this.lbpos.Name = "lbpos";
            this.lbpos.Size = new System.Drawing.Size(92, 47);
            this.lbpos.TabIndex = 16;
            this.lbpos.Text = "Probability effect is in the direction anticipated";
            this.lbpos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbneg
            // 
            this.tbneg.Location = new System.Drawing.Point(346, 321);
            this.tbneg.Name = "tbneg";
            this.tbneg.Size = new System.Drawing.Size(42, 20);
            this.tbneg.TabIndex = 17;
            // 
            // tbzero
            // 
            this.tbzero.Location = new System.Drawing.Point(431, 321);
            this.tbzero.Name = "tbzero";
            this.tbzero.Size = new System.Drawing.Size(46, 20);
            this.tbzero.TabIndex = 18;
            // 
            // tbpos
            // 
            this.tbpos.Location = new System.Drawing.Point(517, 321);
            this.tbpos.Name = "tbpos";
            this.tbpos.Size = new System.Drawing.Size(42, 20);
            this.tbpos.TabIndex = 19;
            // 
            // btcalc
            // 
            this.btcalc.Location = new System.Drawing.Point(204, 284);
            this.btcalc.Name = "btcalc";
            this.btcalc.Size = new System.Drawing.Size(107, 46);
            this.btcalc.TabIndex = 20;
            this.btcalc.Text = "Calculate";
            this.btcalc.UseVisualStyleBackColor = true;
            this.btcalc.Click += new System.EventHandler(this.btcalc_Click);
            // 
            // rbyes
            // 
            this.rbyes.AutoSize = true;
            this.rbyes.Checked = true;
            this.rbyes.Location = new System.Drawing.Point(148, 198);
            this.rbyes.Name = "rbyes";
            this.rbyes.Size = new System.Drawing.Size(41, 17);
            this.rbyes.TabIndex = 21;
            this.rbyes.TabStop = true;
            this.rbyes.Text = "yes";
            this.rbyes.UseVisualStyleBackColor = true;
            // 
            // rbno
            // 
            this.rbno.AutoSize = true;
            this.rbno.Location = new System.Drawing.Point(148, 232);
            this.rbno.Name = "rbno";
            this.rbno.Size = new System.Drawing.Size(39, 17);
            this.rbno.TabIndex = 22;
            this.rbno.Text = "No";
            this.rbno.UseVisualStyleBackColor = true;
            // 
            // lbdirn
            // 
            this.lbdirn.Location = new System.Drawing.Point(27, 198);
            this.lbdirn.Name = "lbdirn";
            this.lbdirn.Size = new System.Drawing.Size(115, 48);
            this.lbdirn.TabIndex = 23;
            this.lbdirn.Text = "Whatever effect there is, is it in the direction anticipated?";
            this.lbdirn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbexpdirn
            // 
            this.lbexpdirn.Location = new System.Drawing.Point(331, 200);
            this.lbexpdirn.Name = "lbexpdirn";
            this.lbexpdirn.Size = new System.Drawing.Size(110, 36);
            this.lbexpdirn.TabIndex = 24;
            this.lbexpdirn.Text = "Is the effect in the direction anticipated:";
            this.lbexpdirn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbedirn
            // 
            this.tbedirn.Location = new System.Drawing.Point(447, 209);
            this.tbedirn.Name = "tbedirn";
            this.tbedirn.Size = new System.Drawing.Size(29, 20);
            this.tbedirn.TabIndex = 25;
            // 
            // lbheader
            // 
            this.lbheader.ForeColor = System.Drawing.Color.Blue;
            this.lbheader.Location = new System.Drawing.Point(17, 8);
            this.lbheader.Name = "lbheader";
            this.lbheader.Size = new System.Drawing.Size(564, 53);
            this.lbheader.TabIndex = 26;
            this.lbheader.Text = "The calculations here apply in some situations to  improve estimations of relativ" +
    "e risk \"r r\" and related statistics. For explanation, please press MoreInfo.";
            this.lbheader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btmoreinfo
            // 
            this.btmoreinfo.Location = new System.Drawing.Point(228, 64);
            this.btmoreinfo.Name = "btmoreinfo";
            this.btmoreinfo.Size = new System.Drawing.Size(83, 24);
            this.btmoreinfo.TabIndex = 27;
            this.btmoreinfo.Text = "MoreInfo";
            this.btmoreinfo.UseVisualStyleBackColor = true;
            this.btmoreinfo.Click += new System.EventHandler(this.btmoreinfo_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(207, 346);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 31);
            this.label1.TabIndex = 29;
            this.label1.Text = "Credible: Copyright (C) 2017 David Renvelin Distributed under the terms of the GNU P" +
    "ublic License https://www.gnu.org/licenses/gpl-3.0.en.html";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(603, 376);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btmoreinfo);
            this.Controls.Add(this.lbheader);
            this.Controls.Add(this.tbedirn);
            this.Controls.Add(this.lbexpdirn);
            this.Controls.Add(this.lbdirn);
            this.Controls.Add(this.rbno);
            this.Controls.Add(this.rbyes);
            this.Controls.Add(this.btcalc);
            this.Controls.Add(this.tbpos);
            this.Controls.Add(this.tbzero);
            this.Controls.Add(this.tbneg);
            this.Controls.Add(this.lbpos);
            this.Controls.Add(this.lbzero);
            this.Controls.Add(this.lbneg);
            this.Controls.Add(this.lbprobs);
            this.Controls.Add(this.tbcihxx);
            this.Controls.Add(this.lbcihxx);
            this.Controls.Add(this.tbcilxx);
            this.Controls.Add(this.lbcilxx);
            this.Controls.Add(this.tbexprr);
            this.Controls.Add(this.lbexprr);
            this.Controls.Add(this.lbnotlgnrm);
            this.Controls.Add(this.tbcih);
            this.Controls.Add(this.lbcih);
            this.Controls.Add(this.tbcil);
            this.Controls.Add(this.lbcil);
            this.Controls.Add(this.tbrr);
            this.Controls.Add(this.lbrr);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Text = "Credible:-  It is more important to be Credible than to have Confidence";
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Label lbrr;
        private TextBox tbrr;
        private Label lbcil;
        private TextBox tbcil;
        private Label lbcih;
        private TextBox tbcih;
        private Label lbnotlgnrm;
        private Label lbexprr;
        private TextBox tbexprr;
        private Label lbcilxx;
        private TextBox tbcilxx;
        private Label lbcihxx;
        private TextBox tbcihxx;
        private Label lbprobs;
        private Label lbneg;
        private Label lbzero;
        private Label lbpos;
        private TextBox tbneg;
        private TextBox tbzero;
        private TextBox tbpos;
        private Button btcalc;
        private RadioButton rbyes;
        private RadioButton rbno;
        private Label lbdirn;
        private Label lbexpdirn;
        private TextBox tbedirn;
        private Label lbheader;
        private Button btmoreinfo;
        private Label label1;
    }
}
