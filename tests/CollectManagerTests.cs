/*
 * xUnit tests that run the collect managers against the stub web server and check what they write
 * to a fresh database. The constructor rebuilds the database and adds two qidian books, so each
 * test starts with bookIds 1 and 2. Each manager's SendMsg events are gathered into msgs. Last
 * checks that a run begins and ends with a TOTALINFO message and returns that closing summary.
 * Detail searches the DETAILINFO messages for a fragment.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using com.dz.ct.business;
using Xunit;
using static Tests.WebFixture;

namespace Tests
{
    /// <summary>
    /// Shares WebFixture with the UI tests, so the stub server and proxy are in place. Tests in one
    /// collection run one at a time, which matters because they all use test.db.
    /// </summary>
    [Collection("web")]
    public class CollectManagerTests
    {
        private const string QiDian = "www.qidian.com";
        private DBManager db = new DBManager();
        /// <summary>
        /// Filled from SendMsg handlers, which may run on worker threads, so Collect locks it.
        /// </summary>
        private List<SendMsgEventArgs> msgs = new List<SendMsgEventArgs>();

        public CollectManagerTests()
        {
            NewDatabase();
            db.AddBook("斗破苍穹", QiDian, "http://www.qidian.com/book/1.html", "http://www.qidian.com/images/1.png");
            db.AddBook("凡人修仙传", QiDian, "http://www.qidian.com/book/2.html", "http://www.qidian.com/images/2.png");
        }

        private void Collect(object sender, SendMsgEventArgs e)
        {
            // Managers with ThreadCount above one may raise SendMsg from several threads at once;
            // the lock keeps List.Add from racing.
            lock (msgs) msgs.Add(e);
        }

        private string Last()
        {
            // Both the first and the last message must be TOTALINFO; the last one is the run
            // summary that the tests search.
            Assert.Equal(MsgType.TOTALINFO, msgs[0].MsgType);
            Assert.Equal(MsgType.TOTALINFO, msgs[msgs.Count - 1].MsgType);
            return msgs[msgs.Count - 1].Msg;
        }

        private bool Detail(string text)
        {
            return msgs.Exists(m => m.MsgType == MsgType.DETAILINFO && m.Msg.Contains(text));
        }

        /// <summary>
        /// Gives book 1 an address on site 1 while book 2 gets none, then returns a two-thread
        /// chapter manager over the given book query.
        /// </summary>
        private ZCNCollectManager ChapterManager(string bookSQL)
        {
            db.SetBookSiteUrl(1, 1, "http://www.zcn.com/book/1.html");
            ZCNCollectManager cm = new ZCNCollectManager();
            cm.ThreadCount = 2;
            cm.BookSQL = bookSQL;
            cm.SendMsg += new SendMsgEventHandler(Collect);
            return cm;
        }

        [Fact]
        public void FindBookChapterStoresAddressesOfKnownBooks()
        {
            // Reads pages 1 to 2 of site 1's list. Only book 1 is found there and stored once in
            // booksite, and a detail message must mention list_2.html.
            DataRow site = db.GetSmallBookSiteList().Tables[0].Select("siteid=1")[0];
            ZCNCollectManager cm = new ZCNCollectManager();
            cm.SiteConfig = site;
            cm.BookUrl = site["bookListUrl"].ToString();
            cm.StartPageIndex = 1;
            cm.EndPageIndex = 2;
            cm.SendMsg += new SendMsgEventHandler(Collect);
            cm.StartFindBookChapter();
            DataRowCollection rows = Rows("SELECT * FROM booksite");
            Assert.Single(rows);
            Assert.Equal("http://www.zcn.com/book/1.html", rows[0]["bookUrl"]);
            Assert.Contains("找到 1 本", Last());
            Assert.True(Detail("list_2.html"));
        }

        [Fact]
        public void CollectChapterStoresChaptersAndReportsMissingPages()
        {
            // Book 1 yields two stored chapters. A detail message names 1_3.html, and book 2 is
            // reported as having no address on this site.
            ChapterManager("SELECT * FROM book").StartCollectChapter();
            DataRowCollection rows = Rows("SELECT chapterName, content FROM chapter WHERE bookId=1 AND siteId=1 ORDER BY chapterId");
            Assert.Equal(2, rows.Count);
            Assert.Equal("第一章 陨落的天才", rows[0]["chapterName"]);
            Assert.Equal("三十年河东", rows[0]["content"]);
            Assert.Equal("斗之气", rows[1]["content"]);
            Assert.Contains("收录 2 章", Last());
            Assert.True(Detail("1_3.html"));
            Assert.True(Detail("凡人修仙传 没有本站地址"));
        }

        [Fact]
        public void CollectChapterSkipsStoredChapters()
        {
            // A chapter already stored under the same name keeps its old content "旧", and the
            // summary counts only the one chapter newly collected.
            db.AddChapter(1, 1, "第一章 陨落的天才", "old", "旧");
            ChapterManager("SELECT * FROM book WHERE bookId=1").StartCollectChapter();
            Assert.Equal("旧", Rows("SELECT content FROM chapter WHERE chapterName='第一章 陨落的天才'")[0][0]);
            Assert.Contains("收录 1 章", Last());
        }

        [Fact]
        public void BadBookSQLIsReported()
        {
            // A query against a table that does not exist is reported as a detail message rather
            // than thrown, and nothing is collected.
            ChapterManager("SELECT * FROM nosuch").StartCollectChapter();
            Assert.True(Detail("书籍SQL错误"));
            Assert.Contains("收录 0 章", Last());
        }

        [Fact]
        public void CollectBookAddsNewBooksOnce()
        {
            // Rebuilt so the book table starts empty. The first run adds the two books from the
            // list page; the second adds none, which gives "新书 0 本" in the final summary.
            NewDatabase();
            for (int i = 0; i < 2; i++)
            {
                BookCollectManager cm = new BookCollectManager();
                cm.BookUrl = "http://www.qidian.com/list_{0}.html";
                cm.ComName = QiDian;
                cm.StartPageIndex = 1;
                cm.EndPageIndex = 1;
                cm.SendMsg += new SendMsgEventHandler(Collect);
                cm.StartCollectBook();
            }
            DataRowCollection rows = Rows("SELECT * FROM book ORDER BY bookId");
            Assert.Equal(2, rows.Count);
            Assert.Equal("凡人修仙传", rows[1]["bookName"]);
            Assert.Equal("http://www.qidian.com/book/2.html", rows[1]["bookUrl"]);
            Assert.Equal("http://www.qidian.com/images/2.png", rows[1]["imageUrl"]);
            Assert.Contains("新书 0 本", Last());
        }

        [Fact]
        public void CollectReviewStoresNewReviews()
        {
            // Runs twice with SiteId 0. The first run stores three reviews, two of them for book
            // 1, and the second finds no new ones.
            for (int i = 0; i < 2; i++)
            {
                BookCollectManager cm = new BookCollectManager();
                cm.SiteId = 0;
                cm.BookSQL = "SELECT * FROM book";
                cm.ComName = QiDian;
                cm.SendMsg += new SendMsgEventHandler(Collect);
                cm.StartCollectReview();
            }
            Assert.Equal(3, Rows("SELECT * FROM review WHERE siteId=0").Count);
            Assert.Equal(2, Rows("SELECT * FROM review WHERE bookId=1").Count);
            Assert.Contains("新评论 0 条", Last());
        }

        [Fact]
        public void DownLoadImageSavesCovers()
        {
            BookCollectManager cm = new BookCollectManager();
            cm.ComName = QiDian;
            cm.SendMsg += new SendMsgEventHandler(Collect);
            // Covers are saved under images with the URL's file name, for example images/1.png,
            // and imagePath holds that relative path.
            cm.StartDownLoadImage();
            DataRowCollection rows = Rows("SELECT imagePath FROM book ORDER BY bookId");
            Assert.Equal(Path.Combine("images", "1.png"), rows[0][0]);
            Assert.True(File.Exists(rows[1][0].ToString()));
            Assert.Contains("下载 2 张", Last());
        }

        [Fact]
        public void BaiDuSearchStoresChaptersUnderSite10()
        {
            BookCollectManager cm = new BookCollectManager();
            cm.ThreadCount = 1;
            cm.BookSQL = "SELECT * FROM book WHERE bookId=1";
            cm.SendMsg += new SendMsgEventHandler(Collect);
            // Baidu results are stored under siteId 10, the same key the site tree gives its Baidu
            // node.
            cm.StartBaiDuSearchCahapter();
            DataRowCollection rows = Rows("SELECT chapterName FROM chapter WHERE bookId=1 AND siteId=10 ORDER BY chapterId");
            Assert.Equal(2, rows.Count);
            Assert.Equal("第一章 陨落的天才", rows[0][0]);
            Assert.Equal("第二章 斗气大陆", rows[1][0]);
        }

        [Fact]
        public void GoogleSearchKeepsToTheSite()
        {
            GoogleCollectManager cm = new GoogleCollectManager();
            cm.SiteId = 0;
            cm.BookSQL = "SELECT * FROM book";
            cm.ThreadCount = 2;
            cm.ComName = QiDian;
            cm.SendMsg += new SendMsgEventHandler(Collect);
            cm.StartGoogleSearch();
            DataRowCollection rows = Rows("SELECT chapterName, chapterUrl FROM chapter WHERE siteId=0");
            Assert.Single(rows);
            Assert.Equal("http://www.qidian.com/chapter/1_1.html", rows[0]["chapterUrl"]);
            Assert.Contains("收录 1 章", Last());
        }
    }
}
