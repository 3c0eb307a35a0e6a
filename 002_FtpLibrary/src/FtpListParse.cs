/*
 * Turns one line of an FTP LIST reply into an FtpItem by trying a Unix ls -l pattern first and an
 * IIS-style pattern second, and returns null when neither matches. Unix lines yield file,
 * directory or symlink items, and a symlink's text is split at " -> " into a name and a target.
 * IIS lines yield files or, for <DIR>, directories of size zero.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FtpLibrary
{
    internal static class FtpListParse
    {
        // ls -l: type and permissions, links, owner, optional group, size, date, name.
        private static readonly Regex unixLine = new Regex(@"^(?<type>[-dl])\S{9}\S*\s+\d+\s+\S+(\s+\S+)?\s+(?<size>\d+)\s+(?<month>[A-Za-z]{3})\s+(?<day>\d{1,2})\s+(?<time>\d{1,2}:\d{2}|\d{4})\s(?<name>.+)$");
        // IIS: date, time, <DIR> or size, name.
        private static readonly Regex windowsLine = new Regex(@"^(?<date>\d{2}-\d{2}-\d{2})\s+(?<time>\d{2}:\d{2}[AP]M)\s+(<DIR>|(?<size>\d+))\s+(?<name>.+)$");

        internal static FtpItem ParseListLine(string rawLine, FtpListingType listingType)
        {
            // Unix is tried first; a line that matches neither pattern, such as "total 12",
            // returns null.
            Match m = unixLine.Match(rawLine);
            if (m.Success)
            {
                return ParseUnix(m);
            }
            m = windowsLine.Match(rawLine);
            if (m.Success)
            {
                // IIS dates use two-digit years and 12-hour AM/PM times; for example "12-14-26
                // 09:30AM" parses with "MM-dd-yy hh:mmtt" to 2026-12-14 09:30.
                DateTime modified = DateTime.ParseExact(m.Groups["date"].Value + " " + m.Groups["time"].Value, "MM-dd-yy hh:mmtt", CultureInfo.InvariantCulture);
                if (!m.Groups["size"].Success)
                {
                    // For <DIR> the size group stays unmatched, so directories get size 0.
                    return new FtpItem(FtpItemSystem.Windows, m.Groups["name"].Value, 0L, FtpItemType.Directory, modified, null);
                }
                return new FtpItem(FtpItemSystem.Windows, m.Groups["name"].Value, long.Parse(m.Groups["size"].Value), FtpItemType.File, modified, null);
            }
            return null;
        }

        private static FtpItem ParseUnix(Match m)
        {
            // Holds either H:mm, which marks a recent entry without a year, or a four-digit year.
            string time = m.Groups["time"].Value;
            string date = m.Groups["month"].Value + " " + m.Groups["day"].Value + " ";
            DateTime modified;
            if (time.Contains(":"))
            {
                // No year: this year, or last year when that date is still to come.
                modified = DateTime.ParseExact(date + DateTime.Now.Year + " " + time, "MMM d yyyy H:mm", CultureInfo.InvariantCulture);
                // For example, if today is March 5 and the line says Dec 20 10:00, this year's Dec
                // 20 lies ahead, so the entry is dated to last December.
                if (modified > DateTime.Now)
                {
                    modified = modified.AddYears(-1);
                }
            }
            else
            {
                // For example, "Jan 12 2020" parses as midnight on 2020-01-12.
                modified = DateTime.ParseExact(date + time, "MMM d yyyy", CultureInfo.InvariantCulture);
            }
            string name = m.Groups["name"].Value;
            string target = null;
            FtpItemType type = FtpItemType.File;
            if (m.Groups["type"].Value == "d")
            {
                type = FtpItemType.Directory;
            }
            else if (m.Groups["type"].Value == "l")
            {
                type = FtpItemType.Symlink;
                // An arrow counts only after at least one character; "latest -> pub/v2" gives name
                // "latest" and target "pub/v2". Without an arrow the whole text stays the name and
                // the target stays null.
                int arrow = name.IndexOf(" -> ");
                if (arrow > 0)
                {
                    target = name.Substring(arrow + 4);
                    name = name.Substring(0, arrow);
                }
            }
            // The size column from ls is used for every type, directories and symlinks included.
            return new FtpItem(FtpItemSystem.Unix, name, long.Parse(m.Groups["size"].Value), type, modified, target);
        }
    }
}
