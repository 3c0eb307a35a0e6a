/*
 * Dialog that either adds a new small site or edits an existing one, depending on whether the
 * caller set m_data_row before showing it. On load it copies the row's siteName and bookListUrl
 * into the two boxes. OK writes the boxes back through DBManager and ends the dialog with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using com.dz.ct.business;

namespace com.dz.ct.ui
{
    public partial class FrmSite : Form
    {
        //要编辑的站点, 为空时添加新站点
        public DataRow m_data_row = null;

        public FrmSite()
        {
            InitializeComponent();
        }

        private void FrmSite_Load(object sender, EventArgs e)
        {
            if (m_data_row == null) return;
            this.txtSiteName.Text = m_data_row["siteName"].ToString();
            this.txtBookListUrl.Text = m_data_row["bookListUrl"].ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DBManager db = new DBManager();
            if (m_data_row == null)
            {
                db.AddSmallSite(this.txtSiteName.Text, this.txtBookListUrl.Text);
            }
            else
            {
                // Only the database record with the row's siteId is updated; the DataRow itself is
                // left with its old values.
                db.UpdateSmallSite(Convert.ToInt32(m_data_row["siteId"]), this.txtSiteName.Text, this.txtBookListUrl.Text);
            }
            // Setting DialogResult on a modal form closes it and hands OK back to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
