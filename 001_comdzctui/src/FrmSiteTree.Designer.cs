namespace com.dz.ct.ui
{
    partial class FrmSiteTree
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSiteTree));
            this.treeSite = new System.Windows.Forms.TreeView();
            this.ctmsTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlsm_add_site = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_site_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_site_property = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_chapter_url = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_all_book_collect = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_book_collect = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_review = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_collect_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_reflash = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_icon_down = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsm_search_chapter = new System.Windows.Forms.ToolStripMenuItem();
            this.treeImgs = new System.Windows.Forms.ImageList(this.components);
            this.ctmsTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeSite
            // 
            this.treeSite.ContextMenuStrip = this.ctmsTree;
            this.treeSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSite.ImageIndex = 0;
            this.treeSite.ImageList = this.treeImgs;
            this.treeSite.Location = new System.Drawing.Point(0, 0);
            this.treeSite.Name = "treeSite";
            this.treeSite.SelectedImageIndex = 0;
            this.treeSite.Size = new System.Drawing.Size(223, 368);
            this.treeSite.TabIndex = 0;
            // 
            // ctmsTree
            // 
            this.ctmsTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsm_add_site,
            this.tlsm_site_delete,
            this.tlsm_site_property,
            this.tlsm_chapter_url,
            this.tlsm_all_book_collect,
            this.tlsm_book_collect,
            this.tlsm_review,
            this.tlsm_collect_stop,
            this.tlsm_reflash,
            this.tlsm_icon_down,
            this.tlsm_search_chapter});
            this.ctmsTree.Name = "ctmsTree";
            this.ctmsTree.Size = new System.Drawing.Size(167, 268);
            this.ctmsTree.Opening += new System.ComponentModel.CancelEventHandler(this.ctmsTree_Opening);
            // 
            // tlsm_add_site
            // 
            this.tlsm_add_site.Name = "tlsm_add_site";
            this.tlsm_add_site.Size = new System.Drawing.Size(166, 22);
            this.tlsm_add_site.Text = "添加站点";
            this.tlsm_add_site.Click += new System.EventHandler(this.tlsm_add_site_Click);
            // 
            // tlsm_site_delete
            // 
            this.tlsm_site_delete.Name = "tlsm_site_delete";
            this.tlsm_site_delete.Size = new System.Drawing.Size(166, 22);
            this.tlsm_site_delete.Text = "删除站点";
            this.tlsm_site_delete.Click += new System.EventHandler(this.tlsm_site_delete_Click);
            // 
            // tlsm_site_property
            // 
            this.tlsm_site_property.Name = "tlsm_site_property";
            this.tlsm_site_property.Size = new System.Drawing.Size(166, 22);
            this.tlsm_site_property.Text = "属性";
            this.tlsm_site_property.Click += new System.EventHandler(this.tlsm_site_property_Click);
            // 
            // tlsm_chapter_url
            // 
            this.tlsm_chapter_url.Name = "tlsm_chapter_url";
            this.tlsm_chapter_url.Size = new System.Drawing.Size(166, 22);
            this.tlsm_chapter_url.Text = "寻找小说地址";
            this.tlsm_chapter_url.Click += new System.EventHandler(this.tlsm_chapter_url_Click);
            // 
            // tlsm_all_book_collect
            // 
            this.tlsm_all_book_collect.Name = "tlsm_all_book_collect";
            this.tlsm_all_book_collect.Size = new System.Drawing.Size(166, 22);
            this.tlsm_all_book_collect.Text = "开始书籍章节收录";
            this.tlsm_all_book_collect.Click += new System.EventHandler(this.tlsm_all_book_collect_Click);
            // 
            // tlsm_book_collect
            // 
            this.tlsm_book_collect.Name = "tlsm_book_collect";
            this.tlsm_book_collect.Size = new System.Drawing.Size(166, 22);
            this.tlsm_book_collect.Text = "收录新书";
            this.tlsm_book_collect.Click += new System.EventHandler(this.tlsm_book_collect_Click);
            // 
            // tlsm_review
            // 
            this.tlsm_review.Name = "tlsm_review";
            this.tlsm_review.Size = new System.Drawing.Size(166, 22);
            this.tlsm_review.Text = "开始评论收录";
            this.tlsm_review.Click += new System.EventHandler(this.tlsm_review_Click);
            // 
            // tlsm_collect_stop
            // 
            this.tlsm_collect_stop.Name = "tlsm_collect_stop";
            this.tlsm_collect_stop.Size = new System.Drawing.Size(166, 22);
            this.tlsm_collect_stop.Text = "停止收录";
            this.tlsm_collect_stop.Click += new System.EventHandler(this.tlsm_collect_stop_Click);
            // 
            // tlsm_reflash
            // 
            this.tlsm_reflash.Name = "tlsm_reflash";
            this.tlsm_reflash.Size = new System.Drawing.Size(166, 22);
            this.tlsm_reflash.Text = "刷新";
            this.tlsm_reflash.Click += new System.EventHandler(this.tlsm_reflash_Click);
            // 
            // tlsm_icon_down
            // 
            this.tlsm_icon_down.Name = "tlsm_icon_down";
            this.tlsm_icon_down.Size = new System.Drawing.Size(166, 22);
            this.tlsm_icon_down.Text = "下载封面";
            this.tlsm_icon_down.Click += new System.EventHandler(this.tlsm_icon_down_Click);
            // 
            // tlsm_search_chapter
            // 
            this.tlsm_search_chapter.Name = "tlsm_search_chapter";
            this.tlsm_search_chapter.Size = new System.Drawing.Size(166, 22);
            this.tlsm_search_chapter.Text = "引擎收录章节";
            this.tlsm_search_chapter.Click += new System.EventHandler(this.tlsm_search_chapter_Click);
            // 
            // treeImgs
            // 
            this.treeImgs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImgs.ImageStream")));
            this.treeImgs.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImgs.Images.SetKeyName(0, "Folderclose.gif");
            this.treeImgs.Images.SetKeyName(1, "Folderopen.gif");
            this.treeImgs.Images.SetKeyName(2, "Open.ico");
            // 
            // FrmSiteTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 368);
            this.Controls.Add(this.treeSite);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSiteTree";
            this.Text = "站点列表";
            this.Load += new System.EventHandler(this.FrmSiteTree_Load);
            this.ctmsTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.TreeView treeSite;
        private System.Windows.Forms.ImageList treeImgs;
        private System.Windows.Forms.ContextMenuStrip ctmsTree;
        private System.Windows.Forms.ToolStripMenuItem tlsm_add_site;
        private System.Windows.Forms.ToolStripMenuItem tlsm_site_delete;
        private System.Windows.Forms.ToolStripMenuItem tlsm_site_property;
        private System.Windows.Forms.ToolStripMenuItem tlsm_all_book_collect;
        private System.Windows.Forms.ToolStripMenuItem tlsm_collect_stop;
        private System.Windows.Forms.ToolStripMenuItem tlsm_reflash;
        private System.Windows.Forms.ToolStripMenuItem tlsm_review;
        private System.Windows.Forms.ToolStripMenuItem tlsm_book_collect;
        private System.Windows.Forms.ToolStripMenuItem tlsm_chapter_url;
        private System.Windows.Forms.ToolStripMenuItem tlsm_icon_down;
        private System.Windows.Forms.ToolStripMenuItem tlsm_search_chapter;
        #endregion



        #region 事件
        public event com.dz.ct.business.SendMsgEventHandler SendMsg;
        private void DisplayMsg(object sender, com.dz.ct.business.SendMsgEventArgs e) { if (SendMsg != null) SendMsg(this, e); }
        #endregion
    }
}
