/*
 * Lists collection sites in a tree and starts background collection jobs for the selected site
 * from a context menu. BindSiteList rebuilds the tree from the site table held in m_ds_small_site
 * plus a few fixed nodes. Each node's Tag string tells ctmsTree_Opening which menu items to
 * enable, and its Name holds the numeric site id. Handlers that start work show a settings dialog
 * where they have one, then build a business-layer manager and forward its SendMsg through
 * DisplayMsg to this form's SendMsg. The manager's method runs on a new thread, which is stored in
 * m_dic_thread under the site id so the stop item can find it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using com.dz.ct.business;

namespace com.dz.ct.ui
{
    public partial class FrmSiteTree : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Supplies the site list and deletes sites. m_ds_small_site keeps the last loaded list.
        /// m_dic_thread maps a site id to the last thread started for it and is only touched by the
        /// menu handlers on the window's thread.
        /// </summary>
        DBManager m_db_manager = new DBManager();
        //小说站点列表
        DataSet m_ds_small_site = null;
        //正在运行线程队列
        Dictionary<int, System.Threading.Thread> m_dic_thread = new Dictionary<int, System.Threading.Thread>();

        public FrmSiteTree()
        {
            InitializeComponent();
        }

        private void FrmSiteTree_Load(object sender, EventArgs e)
        {
            this.BindSiteList();
        }
        //绑定小说
        private void BindSiteList()
        {
            // The loaded set is kept because the property and chapter-url handlers later Select
            // rows from its first table by siteid, so it reflects the last bind, not later
            // database changes.
            m_ds_small_site = m_db_manager.GetSmallBookSiteList();
            // Clearing first lets add, delete and refresh rebuild without duplicate nodes.
            // Expansion is lost, which is why add and delete call ExpandAll afterwards.
            treeSite.Nodes.Clear();

            //根节点
            TreeNode root = new TreeNode("小说站点列表");
            // Tag strings are the node kinds that ctmsTree_Opening compares against. Nodes tagged
            // "root" or "bigsite" match no branch there, so they get only the defaults.
            root.Tag = "root";
            root.ImageIndex = 0;
            root.SelectedImageIndex = 1;
            treeSite.Nodes.Add(root);

            //官方节点
            TreeNode big_site_root = new TreeNode("正版站点");
            big_site_root.Tag = "bigsite";
            big_site_root.ImageIndex = 0;
            big_site_root.SelectedImageIndex = 1;
            root.Nodes.Add(big_site_root);

            // Licensed sites are fixed here rather than loaded; their Name ids also serve as m_dic_thread
            // keys.
            TreeNode big_site_item = new TreeNode("起点");
            big_site_item.Tag = "bigsiteitem";
            big_site_item.ToolTipText = "www.qidian.com";
            big_site_item.ImageIndex = 2;
            big_site_item.Name = "0";
            big_site_item.SelectedImageIndex = 2;
            big_site_root.Nodes.Add(big_site_item);

            big_site_item = new TreeNode("晋江文学城");
            big_site_item.Tag = "bigsiteitem";
            big_site_item.ToolTipText = "www.jjwxc.net";
            big_site_item.ImageIndex = 2;
            big_site_item.Name = "6";
            big_site_item.SelectedImageIndex = 2;
            big_site_root.Nodes.Add(big_site_item);

            //盗版站点
            TreeNode small_site_root = new TreeNode("盗版站点");
            small_site_root.Tag = "smallsite";
            small_site_root.ImageIndex = 0;
            small_site_root.SelectedImageIndex = 1;
            root.Nodes.Add(small_site_root);

            // A null set or an empty first table skips the loop and leaves only the fixed node
            // below. When the set is not null, Tables[0] must exist.
            if (m_ds_small_site != null && m_ds_small_site.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rw in m_ds_small_site.Tables[0].Rows)
                {
                    TreeNode site = new TreeNode(rw["siteName"].ToString());
                    site.Tag = "smallsiteitem";
                    // The siteId becomes the node Name. The start handlers pick a specific manager
                    // only for ids 1, 2, 3 and 10; for other ids the chapter handlers start
                    // nothing.
                    site.Name = rw["siteId"].ToString();
                    site.ImageIndex = 2;
                    site.SelectedImageIndex = 2;
                    small_site_root.Nodes.Add(site);
                }
            }

            //百度
            TreeNode site_baidu = new TreeNode("百度");
            site_baidu.Tag = "smallsiteitem";
            // This node is added after the loaded rows with the fixed id 10, which the
            // chapter-collect handler maps to the search-based job. If a loaded row also has
            // siteId 10, there are two nodes with the same Name.
            site_baidu.Name = "10";
            site_baidu.ImageIndex = 2;
            site_baidu.SelectedImageIndex = 2;
            small_site_root.Nodes.Add(site_baidu);
        }

        private void ctmsTree_Opening(object sender, CancelEventArgs e)
        {
            // Every item is reset on each opening and then enabled by node kind. tlsm_icon_down
            // and tlsm_search_chapter are not set here, so they keep whatever state they already
            // have.
            this.tlsm_add_site.Enabled = false;
            this.tlsm_all_book_collect.Enabled = false;
            this.tlsm_collect_stop.Enabled = false;
            this.tlsm_site_delete.Enabled = false;
            this.tlsm_site_property.Enabled = false;
            this.tlsm_chapter_url.Enabled = false;
            this.tlsm_review.Enabled = false;
            this.tlsm_book_collect.Enabled = true;
            this.tlsm_reflash.Enabled = true;
            // With nothing selected, or an untagged node, the menu still opens with only book
            // collect and refresh active.
            if (this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Tag == null) return;

            if (this.treeSite.SelectedNode.Tag.ToString().Equals("bigsiteitem"))
            {
                this.tlsm_review.Enabled = true;
                this.tlsm_book_collect.Enabled = true;
                // Stop is offered only while m_dic_thread holds the node's id. Entries are never removed
                // in this class, so this only shows a job was started, not that it still runs.
                // Convert.ToInt32 throws if Name is not numeric.
                if (this.treeSite.SelectedNode.Name != null && m_dic_thread.ContainsKey(Convert.ToInt32(this.treeSite.SelectedNode.Name)))
                {
                    this.tlsm_collect_stop.Enabled = true;
                }
            }
            else if (this.treeSite.SelectedNode.Tag.ToString().Equals("smallsiteitem"))
            {
                // Site nodes loaded from the database allow address search, delete, chapter
                // collect and properties, but not review.
                this.tlsm_chapter_url.Enabled = true;
                if (this.treeSite.SelectedNode.Name != null && m_dic_thread.ContainsKey(Convert.ToInt32(this.treeSite.SelectedNode.Name)))
                {
                    this.tlsm_collect_stop.Enabled = true;
                }
                this.tlsm_site_delete.Enabled = true;
                this.tlsm_all_book_collect.Enabled = true;
                this.tlsm_site_property.Enabled = true;
            }
            else if (this.treeSite.SelectedNode.Tag.ToString().Equals("smallsite"))
            {
                // Only the group node for loaded sites allows adding a site.
                this.tlsm_add_site.Enabled = true;
            }
        }

        private void tlsm_site_property_Click(object sender, EventArgs e)
        {
            if (this.treeSite.SelectedNode != null && this.treeSite.SelectedNode.Name != null)
            {
                // The filter is built from the node Name. For example, Name "2" gives "siteid=2".
                // If no row matches, nothing opens.
                DataRow[] dw = m_ds_small_site.Tables[0].Select(string.Format("siteid={0}", this.treeSite.SelectedNode.Name));
                if (dw != null && dw.Length > 0)
                {
                    FrmSite frm = new FrmSite();
                    // The dialog gets the row itself. Its result is ignored and the tree is not
                    // rebound here.
                    frm.m_data_row = dw[0];
                    frm.ShowDialog();
                }
            }
        }
        private void tlsm_add_site_Click(object sender, EventArgs e)
        {
            FrmSite frm = new FrmSite();
            // The tree is rebuilt only when the dialog returns OK.
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                this.BindSiteList();
                this.treeSite.ExpandAll();
            }
        }
        private void tlsm_site_delete_Click(object sender, EventArgs e)
        {
            if (this.treeSite.SelectedNode != null && this.treeSite.SelectedNode.Name != null)
            {
                int id = 0;
                // A non-numeric Name becomes 0. The return value counts as success only when above
                // zero: a positive value rebinds the tree, any other shows a failure message.
                if (!int.TryParse(this.treeSite.SelectedNode.Name, out id)) id = 0;
                int i = this.m_db_manager.DeleteSmallSite(id);
                if (i > 0)
                {
                    this.BindSiteList();
                    this.treeSite.ExpandAll();
                }
                else
                {
                    MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void tlsm_all_book_collect_Click(object sender, EventArgs e)
        {
            // The settings dialog comes first. The selection is read only after it closes with OK.
            FrmConfig frm = new FrmConfig();
            DialogResult dr = frm.ShowDialog();
            if(dr == DialogResult.OK)
            {
                if(this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Name == null) return;
                int site_id = 0;
                if(!int.TryParse(this.treeSite.SelectedNode.Name, out site_id)) site_id = 0;
                System.Threading.Thread t = null;

                // Chosen by site id. Ids 1, 2 and 3 each get their own manager running
                // StartCollectChapter with the dialog's thread count and book query. Id 10 runs
                // the search-based chapter job of BookCollectManager. Any other id leaves t null.
                if(site_id == 1)
                {
                    ZCNCollectManager cm = new ZCNCollectManager();
                    cm.ThreadCount = frm.ThreadCount;
                    cm.BookSQL = frm.BookSQL;
                    // DisplayMsg re-raises each manager message as this form's SendMsg, so its
                    // subscribers are called on the job's thread.
                    cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);
                    t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartCollectChapter));
                }
                else if(site_id == 2)
                {
                    HuaiXiuCollectManager cm = new HuaiXiuCollectManager();
                    cm.ThreadCount = frm.ThreadCount;
                    cm.BookSQL = frm.BookSQL;
                    cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);
                    t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartCollectChapter));
                }
                else if (site_id == 3)
                {
                    QingLuCollectManager cm = new QingLuCollectManager();
                    cm.ThreadCount = frm.ThreadCount;
                    cm.BookSQL = frm.BookSQL;
                    cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);
                    t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartCollectChapter));
                }
                else if(site_id == 10)
                {
                    BookCollectManager cm = new BookCollectManager();
                    cm.ThreadCount = frm.ThreadCount;
                    cm.BookSQL = frm.BookSQL;
                    cm.SendMsg += new SendMsgEventHandler(DisplayMsg);
                    t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartBaiDuSearchCahapter));
                }

                // Returning here leaves m_dic_thread untouched, so a thread already stored for
                // this id can still be stopped.
                if (t == null) return;
                // The newest thread per id is stored, so stop aborts the job started last.
                m_dic_thread[site_id] = t;
                t.Start();
            }
        }

        private void tlsm_collect_stop_Click(object sender, EventArgs e)
        {
            // Looks up the thread by the same parsed id the start handlers used. A non-numeric
            // Name becomes 0.
            if (this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Name == null) return;
            int id = 0;
            if (!int.TryParse(this.treeSite.SelectedNode.Name, out id)) id = 0;
            if (m_dic_thread.ContainsKey(id))
            {
                System.Threading.Thread t = m_dic_thread[id];
                if (t != null)
                {
                    // Abort raises ThreadAbortException inside the job, so it stops wherever it
                    // is. The dictionary entry is kept.
                    t.Abort();
                }
            }
        }

        private void tlsm_book_collect_Click(object sender, EventArgs e)
        {
            FrmBook frm = new FrmBook();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Name == null) return;
                int site_id = 0;
                if (!int.TryParse(this.treeSite.SelectedNode.Name, out site_id)) site_id = 0;

                // Runs for any selected node, whatever its id. The page range and book address
                // come from the dialog.
                BookCollectManager cm = new BookCollectManager();
                cm.BookUrl = frm.BookUrl;
                // Only the two fixed licensed nodes set ToolTipText. For nodes loaded from the
                // database, ComName is the empty string.
                cm.ComName = this.treeSite.SelectedNode.ToolTipText;
                cm.StartPageIndex = frm.StartPageIndex;
                cm.EndPageIndex = frm.EndPageIndex;
                cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);

                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartCollectBook));
                // Storing under the id replaces any earlier thread for it, including one from a
                // different kind of job.
                m_dic_thread[site_id] = t;
                t.Start();
            }
        }

        private void tlsm_review_Click(object sender, EventArgs e)
        {
            FrmReview frm = new FrmReview();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                int site_id = 0;
                if (!int.TryParse(this.treeSite.SelectedNode.Name, out site_id)) site_id = 0;
                if (this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Name == null) return;

                // SiteId carries the node's id into the review job together with the dialog's book
                // query.
                BookCollectManager cm = new BookCollectManager();
                cm.SiteId = site_id;
                cm.BookSQL = frm.BookSQL;
                cm.ComName = this.treeSite.SelectedNode.ToolTipText;
                cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);

                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartCollectReview));
                m_dic_thread[site_id] = t;
                t.Start();
            }
        }

        private void tlsm_chapter_url_Click(object sender, EventArgs e)
        {
            int site_id = 0;
            if (!int.TryParse(this.treeSite.SelectedNode.Name, out site_id)) site_id = 0;
            // The config row is looked up before the dialog. Its bookListUrl pre-fills FrmBook,
            // and the row itself becomes the manager's SiteConfig. Without a row the handler
            // returns silently.
            DataRow[] dw =  m_ds_small_site.Tables[0].Select(string.Format("siteid={0}",this.treeSite.SelectedNode.Name));
            if (dw == null || dw.Length == 0) return;

            FrmBook frm =  new FrmBook(dw[0]["bookListUrl"].ToString());
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Name == null) return;
                System.Threading.Thread t = null;
                // Same dispatch as chapter collect but only for ids 1, 2 and 3. Id 10 and all
                // others start no job.
                if (site_id == 1)
                {
                    ZCNCollectManager cm = new ZCNCollectManager();
                    cm.SiteConfig = dw[0];
                    cm.BookUrl = frm.BookUrl;
                    cm.StartPageIndex = frm.StartPageIndex;
                    cm.EndPageIndex = frm.EndPageIndex;
                    cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);
                    t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartFindBookChapter));
                }
                else if (site_id == 2)
                {
                    HuaiXiuCollectManager cm = new HuaiXiuCollectManager();
                    cm.SiteConfig = dw[0];
                    cm.BookUrl = frm.BookUrl;
                    cm.StartPageIndex = frm.StartPageIndex;
                    cm.EndPageIndex = frm.EndPageIndex;
                    cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);
                    t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartFindBookChapter));
                }
                else if (site_id == 3)
                {
                    QingLuCollectManager cm = new QingLuCollectManager();
                    cm.SiteConfig = dw[0];
                    cm.BookUrl = frm.BookUrl;
                    cm.StartPageIndex = frm.StartPageIndex;
                    cm.EndPageIndex = frm.EndPageIndex;
                    cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);
                    t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartFindBookChapter));
                }

                if (t == null) return;
                m_dic_thread[site_id] = t;
                t.Start();
            }
        }
        private void tlsm_reflash_Click(object sender, EventArgs e)
        {
            // Reloads from the database through BindSiteList. All nodes collapse afterwards.
            this.BindSiteList();
        }
        private void tlsm_icon_down_Click(object sender, EventArgs e)
        {
            if (this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Name == null) return;
            int site_id = 0;
            if (!int.TryParse(this.treeSite.SelectedNode.Name, out site_id)) site_id = 0;

            // Starts the cover download at once with no dialog, using the node's tooltip as
            // ComName.
            BookCollectManager cm = new BookCollectManager();
            cm.ComName = this.treeSite.SelectedNode.ToolTipText;
            cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);

            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartDownLoadImage));
            m_dic_thread[site_id] = t;
            t.Start();
        }
        private void tlsm_search_chapter_Click(object sender, EventArgs e)
        {
            FrmConfig frm = new FrmConfig();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (this.treeSite.SelectedNode == null || this.treeSite.SelectedNode.Name == null) return;
                int site_id = 0;
                if (!int.TryParse(this.treeSite.SelectedNode.Name, out site_id)) site_id = 0;

                // The search job gets the dialog's thread count and book query, plus the site id
                // and the node's tooltip. It runs for any selected node.
                GoogleCollectManager cm = new GoogleCollectManager();
                cm.SiteId = site_id;
                cm.BookSQL = frm.BookSQL;
                cm.ThreadCount = frm.ThreadCount;
                cm.ComName = this.treeSite.SelectedNode.ToolTipText;
                cm.SendMsg += new SendMsgEventHandler(this.DisplayMsg);

                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(cm.StartGoogleSearch));
                m_dic_thread[site_id] = t;
                t.Start();
            }
        }

    }
}
