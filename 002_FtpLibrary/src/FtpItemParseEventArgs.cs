/*
 * Event data handed to FtpItemParseEventHandler subscribers. It carries the raw listing line,
 * fixed at construction, and the item parsed from it, which may be null.
 */
using System;

namespace FtpLibrary
{
    public delegate void FtpItemParseEventHandler(object sender, FtpItemParseEventArgs e);

    public class FtpItemParseEventArgs : EventArgs
    {
        private string rawLine;
        private FtpItem item;

        public FtpItemParseEventArgs(string rawLine, FtpItem item)
        {
            this.rawLine = rawLine;
            this.item = item;
        }

        public string RawLine
        {
            get
            {
                return this.rawLine;
            }
        }

        public FtpItem Item
        {
            get
            {
                return this.item;
            }
            // Writable so that a handler can substitute another item or clear the result to null.
            set
            {
                this.item = value;
            }
        }
    }
}
