/*
 * A small dialog that asks for a ten-digit mobile number. Key presses other than digits and
 * backspace are dropped, and the box is capped at ten characters on load. When the button is
 * clicked, the text is checked against a ten-digit pattern. A valid number is written to
 * qrclient.strMobile and the form closes; otherwise a message box explains the error.
 */
namespace QRCodeScannerValidate {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class validatemobile :Form
    
    {
        private IContainer components;
        private Label lblMobile;
        private TextBox txtMobile;
        private Button btnValidate;

        public validatemobile()
        {
            InitializeComponent();
        }
        private void btnValidate_Click(object sender, EventArgs e)
        {
            if (txtMobile.Text != "") {
               
                // Pasted text does not go through KeyPress, so this check still rejects entries
                // like "98765".
                if (mobilevalidate(txtMobile.Text))
                {
                    qrclient.strMobile = txtMobile.Text;
                    // The form closes only on success, so after an error the user can correct the
                    // entry in place.
                    this.Close();
                }
                else
                {
                    MessageBox.Show(Program.INVALIDMOBILE, Program.MOBILEFORMTITLE);
                }
            }
            else
            {
                MessageBox.Show(Program.ENTEREMOBILE, Program.MOBILEFORMTITLE);
            }
            
        }

        private void validatemobile_Load(object sender, EventArgs e)
        {
            txtMobile.MaxLength = 10;
        }
        public bool mobilevalidate(string mobileno)
        {
            // The anchors require exactly ten ASCII digits, so "12345678901" and "12345 6789" both
            // fail.
            if (Regex.IsMatch(mobileno, "^[0-9]{10}$"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
            {
                //do nothing
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
                //do nothing
            }
            else
            {
                // Marking the key as handled discards it, while backspace still passes so the text
                // can be edited.
                e.Handled = true;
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

        private void InitializeComponent()
        {
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.btnValidate = new Button();
            this.SuspendLayout();
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new Point(12, 21);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new Size(64, 13);
            this.lblMobile.TabIndex = 0;
            this.lblMobile.Text = "Mobile No : ";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new Point(75, 18);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(111, 20);
            this.txtMobile.TabIndex = 1;
            this.txtMobile.KeyPress += new KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new Point(197, 16);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new Size(75, 23);
            this.btnValidate.TabIndex = 2;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new EventHandler(this.btnValidate_Click);
            // 
            // validatemobile
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 57);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblMobile);
            this.MaximizeBox = false;
            this.Name = "validatemobile";
            this.Text = "Validate Mobile No";
            this.Load += new EventHandler(this.validatemobile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
