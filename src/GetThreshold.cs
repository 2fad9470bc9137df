using System.Windows.Forms;

namespace EdgeDetectionMethods
{
    /// <summary>
    /// Asks the user for one value: the edge threshold, or the number that the word given to
    /// the constructor names ("Blur", "Zoom"). Form1 reads and converts txtBoxThreshold itself,
    /// so OK closes the dialog only on text that Form1's conversion takes.
    /// </summary>
    public class GetThreshold : Form
    {
        //
        // constructor method, asks for a threshold
        //
        public GetThreshold()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for the value that strName names, which is the title and the label before the box
        /// </summary>
        public GetThreshold(string strName)
        {
            InitializeComponent();

            this.Text = strName;
            lblThreshold.Text = strName;
        }

        /// <summary>
        /// Keeps the dialog open after OK while the text is not what Form1 converts it to: a
        /// byte for a threshold, a whole number for Blur, a number for Zoom
        /// </summary>
        private void GetThreshold_FormClosing(object sender, FormClosingEventArgs e)
        {
            byte bThreshold;
            int iBlur;
            double dZoom;
            string strValue = txtBoxThreshold.Text;
            bool bValid = (Text == "Zoom") ? double.TryParse(strValue, out dZoom)
                        : (Text == "Blur") ? int.TryParse(strValue, out iBlur)
                        : byte.TryParse(strValue, out bThreshold);

            if ((DialogResult == DialogResult.OK) && !bValid)
            {
                MessageBox.Show("Please enter a valid value for " + lblThreshold.Text);
                e.Cancel = true;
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
            this.lblThreshold = new System.Windows.Forms.Label();
            this.txtBoxThreshold = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Location = new System.Drawing.Point(12, 15);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.TabIndex = 0;
            this.lblThreshold.Text = "Threshold (0-255)";
            // 
            // txtBoxThreshold
            // 
            this.txtBoxThreshold.Location = new System.Drawing.Point(120, 12);
            this.txtBoxThreshold.Name = "txtBoxThreshold";
            this.txtBoxThreshold.Size = new System.Drawing.Size(100, 20);
            this.txtBoxThreshold.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(64, 45);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // GetThreshold
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(232, 80);
            this.Controls.Add(this.lblThreshold);
            this.Controls.Add(this.txtBoxThreshold);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetThreshold";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Threshold";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetThreshold_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblThreshold;
        public TextBox txtBoxThreshold;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Stays null unless the designer adds components that need disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
