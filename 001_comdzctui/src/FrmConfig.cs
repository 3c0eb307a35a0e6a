/*
 * Dialog for the worker thread count (minimum 1) and the book SQL, which defaults to every book.
 * The caller reads both after the dialog closes.
 */
using System.Windows.Forms;

namespace com.dz.ct.ui
{
    //收录线程数和书籍SQL
    public partial class FrmConfig : Form
    {
        public FrmConfig()
        {
            InitializeComponent();
        }

        public int ThreadCount
        {
            get { return (int)this.numThreadCount.Value; }
        }

        public string BookSQL
        {
            get { return this.txtBookSQL.Text; }
        }
    }
}
