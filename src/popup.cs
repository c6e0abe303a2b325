/*
 * Modal, read-only help window. A multiline, vertically scrolling text box is filled from the
 * form's resources, and an OK button closes the dialog and returns DialogResult.OK to the caller.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication5
{
    public class popup : Form
    {
        private System.ComponentModel.IContainer components = null;

        public popup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form's
        /// cleanup.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popup));
            this.btOK = new System.Windows.Forms.Button();
            this.tbmoreinfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(368, 510);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(63, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // tbmoreinfo
            // 
            this.tbmoreinfo.Location = new System.Drawing.Point(17, 16);
            this.tbmoreinfo.Multiline = true;
            this.tbmoreinfo.Name = "tbmoreinfo";
            this.tbmoreinfo.ReadOnly = true;
            this.tbmoreinfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbmoreinfo.Size = new System.Drawing.Size(821, 479);
            this.tbmoreinfo.TabIndex = 1;
            this.tbmoreinfo.Text = resources.GetString("tbmoreinfo.Text");
            // 
            // popup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(855, 545);
            this.Controls.Add(this.tbmoreinfo);
            this.Controls.Add(this.btOK);
            this.Name = "popup";
            this.Text = "More Information";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btOK;
        private TextBox tbmoreinfo;
    }
}
