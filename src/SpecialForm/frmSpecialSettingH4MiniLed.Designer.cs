namespace ObvoRo.SpecialForm
{
    partial class frmSpecialSettingH4MiniLed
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
            this.clbOutputItem = new System.Windows.Forms.CheckedListBox();
            this.btnLoadSortLedOrder = new System.Windows.Forms.Button();
            this.labSortLedOrder = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // clbOutputItem
            //
            this.clbOutputItem.CheckOnClick = true;
            this.clbOutputItem.Location = new System.Drawing.Point(12, 12);
            this.clbOutputItem.Name = "clbOutputItem";
            this.clbOutputItem.Size = new System.Drawing.Size(220, 260);
            this.clbOutputItem.TabIndex = 0;
            //
            // btnLoadSortLedOrder
            //
            this.btnLoadSortLedOrder.Location = new System.Drawing.Point(12, 282);
            this.btnLoadSortLedOrder.Name = "btnLoadSortLedOrder";
            this.btnLoadSortLedOrder.Size = new System.Drawing.Size(130, 28);
            this.btnLoadSortLedOrder.TabIndex = 1;
            this.btnLoadSortLedOrder.Text = "讀取燈珠排序";
            this.btnLoadSortLedOrder.UseVisualStyleBackColor = true;
            this.btnLoadSortLedOrder.Click += new System.EventHandler(this.btnLoadSortLedOrder_Click);
            //
            // labSortLedOrder
            //
            this.labSortLedOrder.AutoSize = true;
            this.labSortLedOrder.Location = new System.Drawing.Point(150, 290);
            this.labSortLedOrder.Name = "labSortLedOrder";
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(152, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // frmSpecialSettingH4MiniLed
            //
            this.ClientSize = new System.Drawing.Size(244, 360);
            this.Controls.Add(this.clbOutputItem);
            this.Controls.Add(this.btnLoadSortLedOrder);
            this.Controls.Add(this.labSortLedOrder);
            this.Controls.Add(this.btnOK);
            this.Name = "frmSpecialSettingH4MiniLed";
            this.Text = "H4MiniLed";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox clbOutputItem;
        private System.Windows.Forms.Button btnLoadSortLedOrder;
        private System.Windows.Forms.Label labSortLedOrder;
        private System.Windows.Forms.Button btnOK;
    }
}
