/*
 * Dialog for a list page address, prefilled when one is given, and a page range. The designer
 * limits both numbers to 0–100000, so the int casts are exact. The caller reads the properties
 * after the dialog closes.
 */
using System.Windows.Forms;

namespace com.dz.ct.ui
{
    //列表页地址({0}是页号)和页号范围
    public partial class FrmBook : Form
    {
        public FrmBook()
        {
            InitializeComponent();
        }

        public FrmBook(string bookListUrl) : this()
        {
            this.txtBookUrl.Text = bookListUrl;
        }

        public string BookUrl
        {
            get { return this.txtBookUrl.Text; }
        }

        public int StartPageIndex
        {
            get { return (int)this.numStartPageIndex.Value; }
        }

        public int EndPageIndex
        {
            get { return (int)this.numEndPageIndex.Value; }
        }
    }
}
