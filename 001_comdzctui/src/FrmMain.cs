using System;
using System.Windows.Forms;
using com.dz.ct.business;

namespace com.dz.ct.ui
{
    // The main window: the site tree and the output window as MDI children side by side; every
    // message the tree's jobs send is raised again as SendMsg, which the output window shows.
    public partial class FrmMain : Form
    {
        public event SendMsgEventHandler SendMsg;

        public FrmMain()
        {
            InitializeComponent();
            FrmSiteTree tree = new FrmSiteTree();
            tree.SendMsg += new SendMsgEventHandler(this.DisplayMsg);
            tree.MdiParent = this;
            new FrmOutPut(this).MdiParent = this;
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            for (int i = this.MdiChildren.Length - 1; i >= 0; i--) this.MdiChildren[i].Show();
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void DisplayMsg(object sender, SendMsgEventArgs e)
        {
            if (SendMsg != null)
            {
                SendMsg(sender, e);
            }
        }
    }
}
