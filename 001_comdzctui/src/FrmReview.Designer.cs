namespace com.dz.ct.ui
{
    partial class FrmReview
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
            this.lblBookSQL = new System.Windows.Forms.Label();
            this.txtBookSQL = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBookSQL
            // 
            this.lblBookSQL.Location = new System.Drawing.Point(12, 15);
            this.lblBookSQL.Size = new System.Drawing.Size(80, 20);
            this.lblBookSQL.Text = "书籍SQL";
            // 
            // txtBookSQL
            // 
            this.txtBookSQL.Location = new System.Drawing.Point(100, 12);
            this.txtBookSQL.Multiline = true;
            this.txtBookSQL.Size = new System.Drawing.Size(300, 60);
            this.txtBookSQL.TabIndex = 0;
            this.txtBookSQL.Text = "SELECT * FROM book";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(244, 80);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 80);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // FrmReview
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 115);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblBookSQL, this.txtBookSQL, this.btnOK, this.btnCancel });
            this.Name = "FrmReview";
            this.Text = "评论收录";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblBookSQL;
        private System.Windows.Forms.TextBox txtBookSQL;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
