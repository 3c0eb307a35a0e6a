/*
 * Unit tests for FtpItem.Parse and the FtpItem constructor. They cover Unix and IIS listing lines,
 * symlink targets, the year chosen for yearless Unix dates, the static ItemParse hook and the
 * constructor's argument checks.
 */
using System;
using FtpLibrary;
using Xunit;

namespace Tests
{
    public class FtpItemTests
    {
        [Fact]
        public void ParsesUnixFileWithSpacesAndYear()
        {
            // The name keeps its inner space because the name group takes everything after the
            // year.
            FtpItem item = FtpItem.Parse("-rw-r--r--   1 ftp  ftp     1234 Jan 12  2020 read me.txt");
            Assert.True(item.IsFile);
            Assert.Equal("read me.txt", item.Name);
            Assert.Equal(1234L, item.Size);
            Assert.Equal(new DateTime(2020, 1, 12), item.Modified);
        }

        [Fact]
        public void ParsesWindowsDirectoryAndFile()
        {
            // The two-digit year 26 is read as 2026, and 01:05PM as 13:05.
            FtpItem dir = FtpItem.Parse("12-14-26  09:30AM       <DIR>          my docs");
            FtpItem file = FtpItem.Parse("01-02-26  01:05PM            42 a.txt");
            Assert.True(dir.IsDirectory);
            Assert.Equal("my docs", dir.Name);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 0), dir.Modified);
            Assert.True(file.IsFile);
            Assert.Equal(42L, file.Size);
            Assert.Equal(new DateTime(2026, 1, 2, 13, 5, 0), file.Modified);
        }

        [Fact]
        public void SymlinkKeepsItsTargetAndYearlessDatesLieInThePast()
        {
            // A date one day ahead cannot belong to this year, so Parse moves it back a year. The
            // format mimics ls with a three-letter month and an unpadded day.
            DateTime tomorrow = DateTime.Now.AddDays(1);
            string line = string.Format("lrwxrwxrwx 1 ftp ftp 7 {0:MMM} {0:%d} 23:59 latest -> pub/v2", tomorrow);
            FtpItem item = FtpItem.Parse(line);
            Assert.True(item.IsSymlink);
            Assert.Equal("latest", item.Name);
            Assert.Equal("pub/v2", item.SymlinkPath);
            Assert.Equal(tomorrow.Year - 1, item.Modified.Year);
            // Jan 1 00:00 is never later than now, so it keeps the current year. This line also
            // has no group column, which the pattern's optional group allows.
            Assert.Equal(DateTime.Now.Year, FtpItem.Parse("drwxr-xr-x 2 ftp 4096 Jan 1 00:00 pub").Modified.Year);
        }

        [Fact]
        public void ItemParseHandlerSwapsInOrDropsItems()
        {
            // Without a handler, an unmatched line gives null.
            Assert.Null(FtpItem.Parse("total 12"));
            FtpItemParseEventHandler handler = (sender, e) =>
            {
                // The handler sees every line, matched or not. It supplies an item for "total"
                // lines and removes directory items, and Parse returns whatever Item holds
                // afterwards.
                if (e.RawLine.StartsWith("total"))
                {
                    e.Item = new FtpItem(e.RawLine, 12L, FtpItemType.File);
                }
                else if (e.Item != null && e.Item.IsDirectory)
                {
                    e.Item = null;
                }
            };
            FtpItem.ItemParse += handler;
            try
            {
                Assert.Equal("total 12", FtpItem.Parse("total 12").Name);
                Assert.Null(FtpItem.Parse("drwxr-xr-x 2 ftp ftp 4096 Jan 12 2020 pub"));
                Assert.Equal("a", FtpItem.Parse("-rw-r--r-- 1 ftp ftp 1 Jan 12 2020 a").Name);
            }
            finally
            {
                // ItemParse is static, so the handler is removed in finally to keep it out of
                // other tests.
                FtpItem.ItemParse -= handler;
            }
        }

        [Fact]
        public void ConstructorChecksItsArguments()
        {
            // A null name throws ArgumentNullException; an empty name or an empty symlink path
            // throws ArgumentException. A negative size or an undefined type value is out of
            // range, and a Symlink with no target path counts as a null argument.
            Assert.Throws<ArgumentNullException>(() => new FtpItem(null, 0L, FtpItemType.File));
            Assert.Throws<ArgumentException>(() => new FtpItem("", 0L, FtpItemType.File));
            Assert.Throws<ArgumentException>(() => new FtpItem("a", 0L, FtpItemType.File, DateTime.Now, ""));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FtpItem("a", -1L, FtpItemType.File));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FtpItem("a", 0L, (FtpItemType)7));
            Assert.Throws<ArgumentNullException>(() => new FtpItem("a", 0L, FtpItemType.Symlink));
        }
    }
}
