/*
 * Shows progress messages from collection jobs in a docked window. The constructor that takes the
 * main form subscribes DisplayMsg to that form's SendMsg event. Each message goes to the upper box
 * if its type is TOTALINFO and to the lower box otherwise, followed by a blank line.
 */
using System.Windows.Forms;
namespace com.dz.ct.ui
{
    public partial class FrmOutPut : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// This constructor subscribes to nothing, so a form made with it never receives messages.
        /// </summary>
        public FrmOutPut()
        {
            InitializeComponent();
        }
        public FrmOutPut(FrmMain i_parent)
        {
            // This static setting turns off the cross-thread check for every control in the
            // process.
            Control.CheckForIllegalCrossThreadCalls = false;
            i_parent.SendMsg += new com.dz.ct.business.SendMsgEventHandler(DisplayMsg);
            InitializeComponent();
        }
        private void DisplayMsg(object sender, com.dz.ct.business.SendMsgEventArgs e)
        {
            // Jobs send from their own threads; the text boxes are written on the window's thread,
            // in the order the messages came.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new com.dz.ct.business.SendMsgEventHandler(DisplayMsg), sender, e);
                return;
            }
            if (e.MsgType == com.dz.ct.business.MsgType.TOTALINFO)
            {
                this.txtTotalInfo.AppendText(e.Msg);
                this.txtTotalInfo.AppendText("\r\n");
                this.txtTotalInfo.AppendText("\r\n");
            }
            else 
            {
                this.txtDetailInfo.AppendText(e.Msg);
                this.txtDetailInfo.AppendText("\r\n");
                this.txtDetailInfo.AppendText("\r\n");
            }
        }
    }
}
