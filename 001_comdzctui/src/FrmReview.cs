/*
 * Dialog whose BookSQL property returns whatever text is currently in its txtBookSQL box.
 */
using System.Windows.Forms;

namespace com.dz.ct.ui
{
    //评论收录的书籍SQL
    public partial class FrmReview : Form
    {
        public FrmReview()
        {
            InitializeComponent();
        }

        public string BookSQL
        {
            get { return this.txtBookSQL.Text; }
        }
    }
}
