namespace com.dz.ct.ui
{
    partial class FrmSite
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
            this.lblSiteName = new System.Windows.Forms.Label();
            this.txtSiteName = new System.Windows.Forms.TextBox();
            this.lblBookListUrl = new System.Windows.Forms.Label();
            this.txtBookListUrl = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSiteName
            // 
            this.lblSiteName.Location = new System.Drawing.Point(12, 15);
            this.lblSiteName.Size = new System.Drawing.Size(80, 20);
            this.lblSiteName.Text = "站点名称";
            // 
            // txtSiteName
            // 
            this.txtSiteName.Location = new System.Drawing.Point(100, 12);
            this.txtSiteName.Size = new System.Drawing.Size(300, 21);
            this.txtSiteName.TabIndex = 0;
            // 
            // lblBookListUrl
            // 
            this.lblBookListUrl.Location = new System.Drawing.Point(12, 45);
            this.lblBookListUrl.Size = new System.Drawing.Size(80, 20);
            this.lblBookListUrl.Text = "列表地址";
            // 
            // txtBookListUrl
            // 
            this.txtBookListUrl.Location = new System.Drawing.Point(100, 42);
            this.txtBookListUrl.Size = new System.Drawing.Size(300, 21);
            this.txtBookListUrl.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(244, 75);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 75);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // FrmSite
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 110);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblSiteName, this.txtSiteName, this.lblBookListUrl, this.txtBookListUrl, this.btnOK, this.btnCancel });
            this.Name = "FrmSite";
            this.Text = "站点";
            this.Load += new System.EventHandler(this.FrmSite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.TextBox txtSiteName;
        private System.Windows.Forms.Label lblBookListUrl;
        private System.Windows.Forms.TextBox txtBookListUrl;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
