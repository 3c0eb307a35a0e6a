namespace com.dz.ct.ui
{
    partial class FrmConfig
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
            this.lblThreadCount = new System.Windows.Forms.Label();
            this.numThreadCount = new System.Windows.Forms.NumericUpDown();
            this.lblBookSQL = new System.Windows.Forms.Label();
            this.txtBookSQL = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblThreadCount
            // 
            this.lblThreadCount.Location = new System.Drawing.Point(12, 15);
            this.lblThreadCount.Size = new System.Drawing.Size(80, 20);
            this.lblThreadCount.Text = "线程数";
            // 
            // numThreadCount
            // 
            this.numThreadCount.Location = new System.Drawing.Point(100, 12);
            this.numThreadCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numThreadCount.Size = new System.Drawing.Size(80, 21);
            this.numThreadCount.TabIndex = 0;
            this.numThreadCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblBookSQL
            // 
            this.lblBookSQL.Location = new System.Drawing.Point(12, 45);
            this.lblBookSQL.Size = new System.Drawing.Size(80, 20);
            this.lblBookSQL.Text = "书籍SQL";
            // 
            // txtBookSQL
            // 
            this.txtBookSQL.Location = new System.Drawing.Point(100, 42);
            this.txtBookSQL.Multiline = true;
            this.txtBookSQL.Size = new System.Drawing.Size(300, 60);
            this.txtBookSQL.TabIndex = 1;
            this.txtBookSQL.Text = "SELECT * FROM book";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(244, 110);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 110);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // FrmConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 145);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblThreadCount, this.numThreadCount, this.lblBookSQL, this.txtBookSQL, this.btnOK, this.btnCancel });
            this.Name = "FrmConfig";
            this.Text = "收录设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblThreadCount;
        private System.Windows.Forms.NumericUpDown numThreadCount;
        private System.Windows.Forms.Label lblBookSQL;
        private System.Windows.Forms.TextBox txtBookSQL;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
