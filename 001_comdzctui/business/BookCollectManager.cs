/*
 * Four jobs built on the shared CollectManager helpers. StartCollectBook walks the list pages
 * through ForEachPageMatch and stores each matched book. StartCollectReview and
 * StartBaiDuSearchCahapter hand each BookSQL row to worker threads through RunBooks, so their
 * counters go through Interlocked. StartDownLoadImage goes through the books of ComName that have
 * no saved cover, one at a time on the calling thread. Each job sends a TOTALINFO message when it
 * starts and ends, and a DETAILINFO message for each item.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace com.dz.ct.business
{
    // Jobs on the licensed sites: new books, reviews and covers; and chapters found through Baidu.
    public class BookCollectManager : CollectManager
    {
        //正版站点列表页上的书
        private const string BookRule = @"<li><a href=""(?<url>[^""]+)""><img src=""(?<img>[^""]+)""/>(?<name>[^<]+)</a></li>";
        private const string ReviewRule = @"<p class=""review"">(?<content>[^<]+)</p>";
        private const string BaiDuUrl = "http://www.baidu.com/s?wd={0}";
        //百度搜到的章节记在这个站点下
        private const int BaiDuSiteId = 10;

        //收录新书
        public void StartCollectBook()
        {
            Send(MsgType.TOTALINFO, ComName + " 开始收录新书");
            int count = 0;
            ForEachPageMatch(BookRule, delegate(string pageUrl, Match m)
            {
                string bookName = m.Groups["name"].Value;
                // Resolve makes relative href and src values absolute against the list page
                // address. AddBook returns false when a book with this name and ComName is already
                // stored, so such a book is skipped and not counted.
                if (!m_db_manager.AddBook(bookName, ComName, Resolve(pageUrl, m.Groups["url"].Value), Resolve(pageUrl, m.Groups["img"].Value))) return;
                // A plain increment is enough here because ForEachPageMatch runs the callback on
                // the calling thread, one page after another.
                count++;
                Send(MsgType.DETAILINFO, "新书 " + bookName);
            });
            Send(MsgType.TOTALINFO, ComName + " 收录新书结束, 新书 " + count + " 本");
        }

        //评论收录: 书籍SQL的每本书, 书页上的评论
        public void StartCollectReview()
        {
            Send(MsgType.TOTALINFO, ComName + " 开始评论收录");
            Regex rule = new Regex(ReviewRule);
            int count = 0;
            RunBooks(delegate(DataRow book)
            {
                string page = GetPage(book["bookUrl"].ToString());
                // GetPage has already reported the failure, so the book is simply skipped.
                if (page == null) return;
                foreach (Match m in rule.Matches(page))
                {
                    // AddReview refuses a review whose book, site and text are already stored, so
                    // running the job again adds only new reviews.
                    if (!m_db_manager.AddReview(Convert.ToInt32(book["bookId"]), SiteId, m.Groups["content"].Value)) continue;
                    // count is shared by all RunBooks worker threads, so it is incremented
                    // atomically.
                    Interlocked.Increment(ref count);
                    Send(MsgType.DETAILINFO, book["bookName"] + " 评论: " + m.Groups["content"].Value);
                }
            });
            Send(MsgType.TOTALINFO, ComName + " 评论收录结束, 新评论 " + count + " 条");
        }

        //下载封面到 images/
        public void StartDownLoadImage()
        {
            Send(MsgType.TOTALINFO, ComName + " 开始下载封面");
            Directory.CreateDirectory("images");
            int count = 0;
            foreach (DataRow book in m_db_manager.GetNoImageBookList(ComName).Tables[0].Rows)
            {
                try
                {
                    string imageUrl = book["imageUrl"].ToString();
                    // The file is named by bookId plus the extension of the URL path. For bookId
                    // 42 and a path ending in cover.jpg?x=1 this gives images/42.jpg, because
                    // AbsolutePath leaves out the query.
                    string path = Path.Combine("images", book["bookId"] + Path.GetExtension(new Uri(imageUrl).AbsolutePath));
                    new WebClient().DownloadFile(imageUrl, path);
                    // The path is recorded only after the download succeeds, so a failed book
                    // still has no imagePath and is tried again on the next run.
                    m_db_manager.SetBookImagePath(Convert.ToInt32(book["bookId"]), path);
                    count++;
                    Send(MsgType.DETAILINFO, book["bookName"] + " 封面 " + path);
                }
                catch (Exception ex)
                {
                    // A bad URL, a failed download or a database error is reported for that book
                    // alone, and the loop moves on.
                    Send(MsgType.DETAILINFO, book["bookName"] + " 封面下载失败: " + ex.Message);
                }
            }
            Send(MsgType.TOTALINFO, ComName + " 下载封面结束, 下载 " + count + " 张");
        }

        //百度搜索书名, 收录搜到的章节
        public void StartBaiDuSearchCahapter()
        {
            Send(MsgType.TOTALINFO, "开始百度搜索章节");
            int count = 0;
            RunBooks(delegate(DataRow book)
            {
                // The query is the bare book name. Results are stored under BaiDuSiteId, whatever
                // this manager's SiteId is.
                Interlocked.Add(ref count, SearchChapters(book, BaiDuUrl, book["bookName"].ToString(), BaiDuSiteId));
            });
            Send(MsgType.TOTALINFO, "百度搜索章节结束, 收录 " + count + " 章");
        }
    }
}
