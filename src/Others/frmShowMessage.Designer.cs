namespace ObvoRo.Others
{
    partial class frmShowMessage
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tbxMessage = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // tbxMessage
            //
            this.tbxMessage.Location = new System.Drawing.Point(12, 12);
            this.tbxMessage.Multiline = true;
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.ReadOnly = true;
            this.tbxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxMessage.Size = new System.Drawing.Size(400, 240);
            this.tbxMessage.TabIndex = 0;
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(332, 262);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "OK";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // frmShowMessage
            //
            this.ClientSize = new System.Drawing.Size(424, 302);
            this.Controls.Add(this.tbxMessage);
            this.Controls.Add(this.btnClose);
            this.Name = "frmShowMessage";
            this.Text = "Message";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbxMessage;
        private System.Windows.Forms.Button btnClose;
    }
}
