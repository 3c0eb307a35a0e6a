/*
 * Execute, Scalar and Query are the only paths to the database. Each opens its own connection with
 * Open, binds the arguments with Command, and disposes the connection when done, even when the
 * call throws. The public methods are the site, book, chapter and review operations built on those
 * three. AddBook and AddReview insert with INSERT ... SELECT ... WHERE NOT EXISTS, so their bool
 * result tells whether a row was actually added.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace com.dz.ct.business
{
    // The SQLite database named by the connection string "ct"; one connection per call, values as
    // parameters @p0, @p1, ...
    public class DBManager
    {
        private SqliteConnection Open()
        {
            // The configuration must contain a connection string named ct, or this line throws.
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["ct"].ConnectionString);
            conn.Open();
            return conn;
        }

        private SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                // Names follow position: args[0] binds @p0, args[1] binds @p1, and so on. A
                // statement may use the same name more than once, as AddBook does.
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }

        private int Execute(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        private object Scalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                return Command(conn, sql, args).ExecuteScalar();
            }
        }

        private DataSet Query(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                DataSet ds = new DataSet();
                // Fill reads all rows while the connection is open. The DataSet keeps them after
                // the connection is disposed.
                new SqliteDataAdapter(Command(conn, sql, args)).Fill(ds);
                return ds;
            }
        }

        //小说站点列表
        public DataSet GetSmallBookSiteList()
        {
            return Query("SELECT * FROM smallsite ORDER BY siteId");
        }

        public int DeleteSmallSite(int siteId)
        {
            return Execute("DELETE FROM smallsite WHERE siteId=@p0", siteId);
        }

        public int AddSmallSite(string siteName, string bookListUrl)
        {
            return Execute("INSERT INTO smallsite(siteName, bookListUrl) VALUES(@p0, @p1)", siteName, bookListUrl);
        }

        public int UpdateSmallSite(int siteId, string siteName, string bookListUrl)
        {
            // siteId is passed first so it binds @p0, even though it appears last in the
            // statement.
            return Execute("UPDATE smallsite SET siteName=@p1, bookListUrl=@p2 WHERE siteId=@p0", siteId, siteName, bookListUrl);
        }

        //用户输入的书籍SQL, 原样执行
        public DataSet GetBookList(string bookSQL)
        {
            // No arguments are passed, so no parameters are bound. The first table of the result
            // is what RunBooks goes through.
            return Query(bookSQL);
        }

        public bool AddBook(string bookName, string comName, string bookUrl, string imageUrl)
        {
            // The insert happens only when no row has the same bookName and comName.
            // ExecuteNonQuery then returns 1 or 0, so true means a new book.
            return Execute("INSERT INTO book(bookName, comName, bookUrl, imageUrl) SELECT @p0, @p1, @p2, @p3 WHERE NOT EXISTS (SELECT 1 FROM book WHERE bookName=@p0 AND comName=@p1)", bookName, comName, bookUrl, imageUrl) > 0;
        }

        //没有这本书时返回0
        public int GetBookId(string bookName)
        {
            // With no matching row Scalar returns null, and Convert.ToInt32 turns null into 0. If
            // several books share the name, the first row SQLite returns is used.
            return Convert.ToInt32(Scalar("SELECT bookId FROM book WHERE bookName=@p0", bookName));
        }

        public void SetBookSiteUrl(int bookId, int siteId, string bookUrl)
        {
            // A row that conflicts on a unique key of booksite is replaced rather than kept, so
            // the latest address wins.
            Execute("INSERT OR REPLACE INTO booksite(bookId, siteId, bookUrl) VALUES(@p0, @p1, @p2)", bookId, siteId, bookUrl);
        }

        public string GetBookSiteUrl(int bookId, int siteId)
        {
            // The as cast gives null both when there is no row and when bookUrl is NULL.
            // StartCollectChapter treats either case as no address.
            return Scalar("SELECT bookUrl FROM booksite WHERE bookId=@p0 AND siteId=@p1", bookId, siteId) as string;
        }

        public bool ExistChapter(int bookId, int siteId, string chapterName)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM chapter WHERE bookId=@p0 AND siteId=@p1 AND chapterName=@p2", bookId, siteId, chapterName)) > 0;
        }

        public void AddChapter(int bookId, int siteId, string chapterName, string chapterUrl, string content)
        {
            Execute("INSERT INTO chapter(bookId, siteId, chapterName, chapterUrl, content) VALUES(@p0, @p1, @p2, @p3, @p4)", bookId, siteId, chapterName, chapterUrl, content);
        }

        public bool AddReview(int bookId, int siteId, string content)
        {
            // Same insert-if-absent pattern as AddBook, checking bookId, siteId and content
            // together.
            return Execute("INSERT INTO review(bookId, siteId, content) SELECT @p0, @p1, @p2 WHERE NOT EXISTS (SELECT 1 FROM review WHERE bookId=@p0 AND siteId=@p1 AND content=@p2)", bookId, siteId, content) > 0;
        }

        //有封面地址却还没下载封面的书
        public DataSet GetNoImageBookList(string comName)
        {
            // A NULL imageUrl makes the comparison NULL rather than true, so books with a NULL or
            // empty cover address are both excluded.
            return Query("SELECT * FROM book WHERE comName=@p0 AND imageUrl <> '' AND imagePath IS NULL", comName);
        }

        public void SetBookImagePath(int bookId, string imagePath)
        {
            Execute("UPDATE book SET imagePath=@p1 WHERE bookId=@p0", bookId, imagePath);
        }
    }
}
