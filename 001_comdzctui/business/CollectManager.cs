using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace com.dz.ct.business
{
    // What the collect jobs share: their settings, their messages, fetching pages, running the rows of
    // a book SQL on worker threads and storing search results as chapters.
    public abstract class CollectManager
    {
        //搜索结果的规则, 百度和谷歌相同
        private static readonly Regex SearchRule = new Regex(@"<h3><a href=""(?<url>[^""]+)"">(?<name>[^<]+)</a></h3>");

        protected DBManager m_db_manager = new DBManager();

        public event SendMsgEventHandler SendMsg;

        public int ThreadCount { get; set; }
        public string BookSQL { get; set; }
        public string BookUrl { get; set; }
        public int StartPageIndex { get; set; }
        public int EndPageIndex { get; set; }
        public int SiteId { get; set; }
        public string ComName { get; set; }

        protected void Send(MsgType msgType, string msg)
        {
            SendMsgEventHandler handler = SendMsg;
            if (handler != null) handler(this, new SendMsgEventArgs(msgType, msg));
        }

        // The page as UTF-8 text, or null after a message when it can't be had.
        protected string GetPage(string url)
        {
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
            catch (Exception ex)
            {
                Send(MsgType.DETAILINFO, "读取失败 " + url + ": " + ex.Message);
                return null;
            }
        }

        protected static string Resolve(string pageUrl, string link)
        {
            return new Uri(new Uri(pageUrl), link).ToString();
        }

        // Each list page from StartPageIndex to EndPageIndex ({0} of BookUrl): work gets the page's
        // address and each match of rule.
        protected void ForEachPageMatch(string rule, Action<string, Match> work)
        {
            Regex regex = new Regex(rule);
            for (int i = StartPageIndex; i <= EndPageIndex; i++)
            {
                try
                {
                    string url = string.Format(BookUrl, i);
                    string page = GetPage(url);
                    if (page == null) continue;
                    foreach (Match m in regex.Matches(page)) work(url, m);
                }
                catch (Exception ex)
                {
                    Send(MsgType.DETAILINFO, "第" + i + "页失败: " + ex.Message);
                }
            }
        }

        // Each row of BookSQL handed to work on ThreadCount worker threads (at least one); the
        // calling thread waits for them, and aborts them when it is itself aborted.
        protected void RunBooks(Action<DataRow> work)
        {
            DataRowCollection rows;
            try
            {
                rows = m_db_manager.GetBookList(BookSQL).Tables[0].Rows;
            }
            catch (Exception ex)
            {
                Send(MsgType.DETAILINFO, "书籍SQL错误: " + ex.Message);
                return;
            }
            int next = -1;
            List<Thread> workers = new List<Thread>();
            for (int i = 0; i < Math.Max(1, ThreadCount); i++)
            {
                Thread t = new Thread(delegate()
                {
                    int n;
                    while ((n = Interlocked.Increment(ref next)) < rows.Count)
                    {
                        try
                        {
                            work(rows[n]);
                        }
                        catch (Exception ex)
                        {
                            Send(MsgType.DETAILINFO, rows[n]["bookName"] + " 失败: " + ex.Message);
                        }
                    }
                });
                workers.Add(t);
                t.Start();
            }
            try
            {
                foreach (Thread t in workers) t.Join();
            }
            catch (ThreadAbortException)
            {
                foreach (Thread t in workers) t.Abort();
            }
        }

        // Results of the search whose title is the book's name followed by more: the rest is a
        // chapter name, stored under siteId with the result's address unless stored. Returns how
        // many were stored.
        protected int SearchChapters(DataRow book, string searchUrl, string query, int siteId)
        {
            string page = GetPage(string.Format(searchUrl, Uri.EscapeDataString(query)));
            if (page == null) return 0;
            int bookId = Convert.ToInt32(book["bookId"]);
            string bookName = book["bookName"].ToString();
            int count = 0;
            foreach (Match m in SearchRule.Matches(page))
            {
                string title = m.Groups["name"].Value;
                if (!title.StartsWith(bookName) || title.Length == bookName.Length) continue;
                string chapterName = title.Substring(bookName.Length).Trim();
                if (chapterName.Length == 0 || m_db_manager.ExistChapter(bookId, siteId, chapterName)) continue;
                m_db_manager.AddChapter(bookId, siteId, chapterName, m.Groups["url"].Value, null);
                count++;
                Send(MsgType.DETAILINFO, bookName + " " + chapterName);
            }
            return count;
        }
    }
}
