/*
 * Hands each BookSQL row to RunBooks worker threads and searches Google for the book name limited
 * to site ComName. Titles that extend the book name are stored as chapters under SiteId, and the
 * count is summed atomically.
 */
using System.Data;
using System.Threading;

namespace com.dz.ct.business
{
    // Chapters found through Google on the site ComName, stored under SiteId.
    public class GoogleCollectManager : CollectManager
    {
        private const string GoogleUrl = "http://www.google.com/search?q={0}";

        public void StartGoogleSearch()
        {
            Send(MsgType.TOTALINFO, ComName + " 开始谷歌搜索章节");
            int count = 0;
            RunBooks(delegate(DataRow book)
            {
                Interlocked.Add(ref count, SearchChapters(book, GoogleUrl, book["bookName"] + " site:" + ComName, SiteId));
            });
            Send(MsgType.TOTALINFO, ComName + " 谷歌搜索章节结束, 收录 " + count + " 章");
        }
    }
}
