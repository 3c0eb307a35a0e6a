namespace com.dz.ct.ui
{
    partial class FrmOutPut
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtTotalInfo = new System.Windows.Forms.TextBox();
            this.txtDetailInfo = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtTotalInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtDetailInfo);
            this.splitContainer1.Size = new System.Drawing.Size(362, 291);
            this.splitContainer1.SplitterDistance = 207;
            this.splitContainer1.TabIndex = 1;
            // 
            // txtTotalInfo
            // 
            this.txtTotalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalInfo.Location = new System.Drawing.Point(0, 0);
            this.txtTotalInfo.Multiline = true;
            this.txtTotalInfo.Name = "txtTotalInfo";
            this.txtTotalInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTotalInfo.Size = new System.Drawing.Size(362, 207);
            this.txtTotalInfo.TabIndex = 0;
            // 
            // txtDetailInfo
            // 
            this.txtDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetailInfo.Location = new System.Drawing.Point(0, 0);
            this.txtDetailInfo.Multiline = true;
            this.txtDetailInfo.Name = "txtDetailInfo";
            this.txtDetailInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetailInfo.Size = new System.Drawing.Size(362, 80);
            this.txtDetailInfo.TabIndex = 1;
            // 
            // FrmOutPut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 291);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmOutPut";
            this.Text = "收录信息";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txtTotalInfo;
        private System.Windows.Forms.TextBox txtDetailInfo;
        #endregion
    }
}
