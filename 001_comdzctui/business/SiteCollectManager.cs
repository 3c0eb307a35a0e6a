/*
 * Two jobs for the smallsite row with this SiteId. StartFindBookChapter walks the list pages with
 * SiteConfig's bookRule and records this site's address for books that are already stored.
 * StartCollectChapter reads that recorded address for each BookSQL book, matches its chapter
 * links, and stores each new chapter with the text its contentRule extracts. A book gets chapters
 * only after the first job has recorded its address. SiteConfig must be set for the first job,
 * while the second reads its row from the database.
 */
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;

namespace com.dz.ct.business
{
    // An unlicensed site of the smallsite table; its rules come from its row.
    public abstract class SiteCollectManager : CollectManager
    {
        public DataRow SiteConfig { get; set; }

        //寻找小说地址: 列表页上已收录的书, 记下它在本站的地址
        public void StartFindBookChapter()
        {
            string siteName = SiteConfig["siteName"].ToString();
            Send(MsgType.TOTALINFO, siteName + " 开始寻找小说地址");
            int found = 0;
            ForEachPageMatch(SiteConfig["bookRule"].ToString(), delegate(string pageUrl, Match m)
            {
                string bookName = m.Groups["name"].Value;
                int bookId = m_db_manager.GetBookId(bookName);
                // GetBookId returns 0 for a name not in book, so only books that have already been
                // collected get an address.
                if (bookId == 0) return;
                m_db_manager.SetBookSiteUrl(bookId, SiteId, Resolve(pageUrl, m.Groups["url"].Value));
                found++;
                Send(MsgType.DETAILINFO, siteName + " 找到 " + bookName);
            });
            Send(MsgType.TOTALINFO, siteName + " 寻找小说地址结束, 找到 " + found + " 本");
        }

        //书籍章节收录: 每本书在本站的目录页上尚未收录的章节
        public void StartCollectChapter()
        {
            // A smallsite row with this SiteId must exist, or indexing the empty Select result
            // throws.
            DataRow site = m_db_manager.GetSmallBookSiteList().Tables[0].Select("siteId=" + SiteId)[0];
            string siteName = site["siteName"].ToString();
            Regex chapterRule = new Regex(site["chapterRule"].ToString());
            Regex contentRule = new Regex(site["contentRule"].ToString());
            Send(MsgType.TOTALINFO, siteName + " 开始章节收录");
            int count = 0;
            RunBooks(delegate(DataRow book)
            {
                int bookId = System.Convert.ToInt32(book["bookId"]);
                string url = m_db_manager.GetBookSiteUrl(bookId, SiteId);
                if (url == null)
                {
                    Send(MsgType.DETAILINFO, book["bookName"] + " 没有本站地址");
                    return;
                }
                string page = GetPage(url);
                if (page == null) return;
                foreach (Match m in chapterRule.Matches(page))
                {
                    string chapterName = m.Groups["name"].Value;
                    // Chapters that are already stored are skipped before their page is fetched,
                    // so a rerun downloads only new chapters.
                    if (m_db_manager.ExistChapter(bookId, SiteId, chapterName)) continue;
                    string chapterUrl = Resolve(url, m.Groups["url"].Value);
                    string content = GetPage(chapterUrl);
                    if (content == null) continue;
                    // When contentRule does not match, the group value is an empty string, and the
                    // chapter is stored with empty content.
                    m_db_manager.AddChapter(bookId, SiteId, chapterName, chapterUrl, contentRule.Match(content).Groups["content"].Value);
                    Interlocked.Increment(ref count);
                    Send(MsgType.DETAILINFO, book["bookName"] + " " + chapterName);
                }
            });
            Send(MsgType.TOTALINFO, siteName + " 章节收录结束, 收录 " + count + " 章");
        }
    }
}
