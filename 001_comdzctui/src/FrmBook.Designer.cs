namespace com.dz.ct.ui
{
    partial class FrmBook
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.lblBookUrl = new System.Windows.Forms.Label();
            this.txtBookUrl = new System.Windows.Forms.TextBox();
            this.lblPageIndex = new System.Windows.Forms.Label();
            this.numStartPageIndex = new System.Windows.Forms.NumericUpDown();
            this.numEndPageIndex = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBookUrl
            // 
            this.lblBookUrl.Location = new System.Drawing.Point(12, 15);
            this.lblBookUrl.Size = new System.Drawing.Size(80, 20);
            this.lblBookUrl.Text = "列表地址";
            // 
            // txtBookUrl
            // 
            this.txtBookUrl.Location = new System.Drawing.Point(100, 12);
            this.txtBookUrl.Size = new System.Drawing.Size(300, 21);
            this.txtBookUrl.TabIndex = 0;
            // 
            // lblPageIndex
            // 
            this.lblPageIndex.Location = new System.Drawing.Point(12, 45);
            this.lblPageIndex.Size = new System.Drawing.Size(80, 20);
            this.lblPageIndex.Text = "页号范围";
            // 
            // numStartPageIndex
            // 
            this.numStartPageIndex.Location = new System.Drawing.Point(100, 42);
            this.numStartPageIndex.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numStartPageIndex.Size = new System.Drawing.Size(80, 21);
            this.numStartPageIndex.TabIndex = 1;
            this.numStartPageIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numEndPageIndex
            // 
            this.numEndPageIndex.Location = new System.Drawing.Point(190, 42);
            this.numEndPageIndex.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numEndPageIndex.Size = new System.Drawing.Size(80, 21);
            this.numEndPageIndex.TabIndex = 2;
            this.numEndPageIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(244, 75);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 75);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // FrmBook
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 110);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblBookUrl, this.txtBookUrl, this.lblPageIndex, this.numStartPageIndex, this.numEndPageIndex, this.btnOK, this.btnCancel });
            this.Name = "FrmBook";
            this.Text = "列表页";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblBookUrl;
        private System.Windows.Forms.TextBox txtBookUrl;
        private System.Windows.Forms.Label lblPageIndex;
        private System.Windows.Forms.NumericUpDown numStartPageIndex;
        private System.Windows.Forms.NumericUpDown numEndPageIndex;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
