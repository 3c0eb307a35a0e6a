-- The SQLite database of the collection tool, with its seed rows.
CREATE TABLE smallsite(siteId INTEGER PRIMARY KEY, siteName TEXT, bookListUrl TEXT, bookRule TEXT, chapterRule TEXT, contentRule TEXT);
CREATE TABLE book(bookId INTEGER PRIMARY KEY, bookName TEXT, comName TEXT, bookUrl TEXT, imageUrl TEXT, imagePath TEXT);
CREATE TABLE booksite(bookId INTEGER, siteId INTEGER, bookUrl TEXT, PRIMARY KEY(bookId, siteId));
CREATE TABLE chapter(chapterId INTEGER PRIMARY KEY, bookId INTEGER, siteId INTEGER, chapterName TEXT, chapterUrl TEXT, content TEXT);
CREATE TABLE review(reviewId INTEGER PRIMARY KEY, bookId INTEGER, siteId INTEGER, content TEXT);

INSERT INTO smallsite VALUES(1, 'ZCN', 'http://www.zcn.com/list_{0}.html', '<a class="book" href="(?<url>[^"]+)">(?<name>[^<]+)</a>', '<a class="chapter" href="(?<url>[^"]+)">(?<name>[^<]+)</a>', '<div id="content">(?<content>[\s\S]*?)</div>');
INSERT INTO smallsite VALUES(2, 'HuaiXiu', 'http://www.huaixiu.com/list_{0}.html', '<a class="book" href="(?<url>[^"]+)">(?<name>[^<]+)</a>', '<a class="chapter" href="(?<url>[^"]+)">(?<name>[^<]+)</a>', '<div id="content">(?<content>[\s\S]*?)</div>');
INSERT INTO smallsite VALUES(3, 'QingLu', 'http://www.qinglu.com/list_{0}.html', '<a class="book" href="(?<url>[^"]+)">(?<name>[^<]+)</a>', '<a class="chapter" href="(?<url>[^"]+)">(?<name>[^<]+)</a>', '<div id="content">(?<content>[\s\S]*?)</div>');
