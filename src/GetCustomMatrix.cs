/*
 * Dialog that gathers eleven whole numbers for a custom edge matrix: nine kernel entries in a 3x3
 * grid, then a factor and an offset beneath. The kernel starts all zero, the factor at 1 and the
 * offset at 0. The FormClosing handler runs on every close but checks the boxes only when
 * DialogResult is OK, so any other way of closing is never blocked.
 */
using System.Windows.Forms;

namespace EdgeDetectionMethods
{
    /// <summary>
    /// Asks the user for a custom 3x3 edge matrix: maskedTextBox1 to maskedTextBox9 hold the
    /// kernel row by row, maskedTextBox10 the factor and maskedTextBox11 the offset. Form1 reads
    /// and converts them itself, so OK closes the dialog only when each holds a whole number.
    /// </summary>
    public class GetCustomMatrix : Form
    {
        //
        // constructor method
        //
        public GetCustomMatrix()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the dialog open after OK while a box holds text that Convert.ToInt32 refuses
        /// </summary>
        private void GetCustomMatrix_FormClosing(object sender, FormClosingEventArgs e)
        {
            int iValue;

            foreach (Control control in Controls)
            {
                // The DialogResult test comes first, so a Cancel close skips parsing altogether,
                // and the type test skips labels and buttons. int.TryParse accepts a leading sign
                // and surrounding spaces but no decimal point, so "-1" and " 3" pass while "1.5"
                // or an empty box stops the close.
                if ((DialogResult == DialogResult.OK) && (control is MaskedTextBox) && !int.TryParse(control.Text, out iValue))
                {
                    MessageBox.Show("Please enter a whole number in every box");
                    // Cancelling the event keeps the dialog open with what was typed. Returning at
                    // the first bad box shows one message, however many boxes are wrong.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox3 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox4 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox5 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox6 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox7 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox8 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox9 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox10 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox11 = new System.Windows.Forms.MaskedTextBox();
            this.lblKernel = new System.Windows.Forms.Label();
            this.lblFactor = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(70, 12);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox1.TabIndex = 0;
            this.maskedTextBox1.Text = "0";
            // 
            // maskedTextBox2
            // 
            this.maskedTextBox2.Location = new System.Drawing.Point(116, 12);
            this.maskedTextBox2.Name = "maskedTextBox2";
            this.maskedTextBox2.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox2.TabIndex = 1;
            this.maskedTextBox2.Text = "0";
            // 
            // maskedTextBox3
            // 
            this.maskedTextBox3.Location = new System.Drawing.Point(162, 12);
            this.maskedTextBox3.Name = "maskedTextBox3";
            this.maskedTextBox3.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox3.TabIndex = 2;
            this.maskedTextBox3.Text = "0";
            // 
            // maskedTextBox4
            // 
            this.maskedTextBox4.Location = new System.Drawing.Point(70, 38);
            this.maskedTextBox4.Name = "maskedTextBox4";
            this.maskedTextBox4.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox4.TabIndex = 3;
            this.maskedTextBox4.Text = "0";
            // 
            // maskedTextBox5
            // 
            this.maskedTextBox5.Location = new System.Drawing.Point(116, 38);
            this.maskedTextBox5.Name = "maskedTextBox5";
            this.maskedTextBox5.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox5.TabIndex = 4;
            this.maskedTextBox5.Text = "0";
            // 
            // maskedTextBox6
            // 
            this.maskedTextBox6.Location = new System.Drawing.Point(162, 38);
            this.maskedTextBox6.Name = "maskedTextBox6";
            this.maskedTextBox6.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox6.TabIndex = 5;
            this.maskedTextBox6.Text = "0";
            // 
            // maskedTextBox7
            // 
            this.maskedTextBox7.Location = new System.Drawing.Point(70, 64);
            this.maskedTextBox7.Name = "maskedTextBox7";
            this.maskedTextBox7.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox7.TabIndex = 6;
            this.maskedTextBox7.Text = "0";
            // 
            // maskedTextBox8
            // 
            this.maskedTextBox8.Location = new System.Drawing.Point(116, 64);
            this.maskedTextBox8.Name = "maskedTextBox8";
            this.maskedTextBox8.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox8.TabIndex = 7;
            this.maskedTextBox8.Text = "0";
            // 
            // maskedTextBox9
            // 
            this.maskedTextBox9.Location = new System.Drawing.Point(162, 64);
            this.maskedTextBox9.Name = "maskedTextBox9";
            this.maskedTextBox9.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox9.TabIndex = 8;
            this.maskedTextBox9.Text = "0";
            // 
            // maskedTextBox10
            // 
            this.maskedTextBox10.Location = new System.Drawing.Point(70, 90);
            this.maskedTextBox10.Name = "maskedTextBox10";
            this.maskedTextBox10.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox10.TabIndex = 9;
            this.maskedTextBox10.Text = "1";
            // 
            // maskedTextBox11
            // 
            this.maskedTextBox11.Location = new System.Drawing.Point(70, 116);
            this.maskedTextBox11.Name = "maskedTextBox11";
            this.maskedTextBox11.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBox11.TabIndex = 10;
            this.maskedTextBox11.Text = "0";
            // 
            // lblKernel
            // 
            this.lblKernel.AutoSize = true;
            this.lblKernel.Location = new System.Drawing.Point(12, 15);
            this.lblKernel.Name = "lblKernel";
            this.lblKernel.TabIndex = 14;
            this.lblKernel.Text = "Kernel";
            // 
            // lblFactor
            // 
            this.lblFactor.AutoSize = true;
            this.lblFactor.Location = new System.Drawing.Point(12, 93);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.TabIndex = 15;
            this.lblFactor.Text = "Factor";
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.Location = new System.Drawing.Point(12, 119);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.TabIndex = 16;
            this.lblOffset.Text = "Offset";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(64, 150);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Cancel";
            // 
            // GetCustomMatrix
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(232, 185);
            this.Controls.Add(this.maskedTextBox1);
            this.Controls.Add(this.maskedTextBox2);
            this.Controls.Add(this.maskedTextBox3);
            this.Controls.Add(this.maskedTextBox4);
            this.Controls.Add(this.maskedTextBox5);
            this.Controls.Add(this.maskedTextBox6);
            this.Controls.Add(this.maskedTextBox7);
            this.Controls.Add(this.maskedTextBox8);
            this.Controls.Add(this.maskedTextBox9);
            this.Controls.Add(this.maskedTextBox10);
            this.Controls.Add(this.maskedTextBox11);
            this.Controls.Add(this.lblKernel);
            this.Controls.Add(this.lblFactor);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetCustomMatrix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Matrix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetCustomMatrix_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These are public so the values can be read after the dialog closes. Boxes 1 to 9 hold
        /// the kernel row by row, 10 the factor and 11 the offset, matching indexes 0 to 10 of the
        /// eleven-value array that BasicEdgeDetect takes.
        /// </summary>
        public MaskedTextBox maskedTextBox1;
        public MaskedTextBox maskedTextBox2;
        public MaskedTextBox maskedTextBox3;
        public MaskedTextBox maskedTextBox4;
        public MaskedTextBox maskedTextBox5;
        public MaskedTextBox maskedTextBox6;
        public MaskedTextBox maskedTextBox7;
        public MaskedTextBox maskedTextBox8;
        public MaskedTextBox maskedTextBox9;
        /// <summary>
        /// This starts at 1. A factor of 0 passes this dialog, but BasicEdgeDetect then returns
        /// false and leaves the picture as it is.
        /// </summary>
        public MaskedTextBox maskedTextBox10;
        public MaskedTextBox maskedTextBox11;
        private Label lblKernel;
        private Label lblFactor;
        private Label lblOffset;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Stays null unless the designer adds components that need disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
