/*
 * Holds one entry of an FTP directory listing (name, size, kind, modification time, symlink
 * target) and a system tag that only this assembly can set. Parse sends a raw listing line to
 * FtpListParse.ParseListLine, defaulting to the List listing type. Subscribers to the static
 * ItemParse event can then inspect the parsed item, replace it or drop it. Because the event is
 * static, its handlers apply to every Parse call in the process. The constructors validate every
 * argument before any field is set.
 */
using System;

namespace FtpLibrary
{
    [Serializable]
    public class FtpItem
    {
        private string filename;
        private DateTime lastModified;
        private long size;
        private string symlinkPath;
        private FtpItemSystem system;
        private FtpItemType type;
        /// <summary>
        /// One delegate field shared by all instances; it backs the ItemParse event.
        /// </summary>
        private static FtpItemParseEventHandler itemParseHandler;

        public static event FtpItemParseEventHandler ItemParse
        {
            // Synchronized on a static accessor locks on the type, so concurrent adds and removes
            // cannot overwrite each other's combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                itemParseHandler = (FtpItemParseEventHandler) Delegate.Combine(itemParseHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                itemParseHandler = (FtpItemParseEventHandler) Delegate.Remove(itemParseHandler, value);
            }
        }

        /// <summary>
        /// Stamps the current local time and passes no symlink path, so calling this with type
        /// Symlink throws ArgumentNullException for symlinkPath.
        /// </summary>
        public FtpItem(string filename, long size, FtpItemType type) : this(filename, size, type, DateTime.Now, null)
        {
        }

        public FtpItem(string filename, long size, FtpItemType type, DateTime lastModified, string symlinkPath)
        {
            // Every item starts as Unknown; only the internal constructor or a handler-substituted
            // item in Parse changes it.
            system = FtpItemSystem.Unknown;
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }
            if (filename.Length == 0)
            {
                throw new ArgumentException("String cannot have zero length.", "filename");
            }
            // Null is allowed here but an empty string is not; whether null is acceptable depends
            // on the type check further down.
            if ((symlinkPath != null) && (symlinkPath.Length == 0))
            {
                throw new ArgumentException("String cannot have zero length.", "symlinkPath");
            }
            if (size < 0L)
            {
                throw FtpMessages.CreateArgumentOutOfRangeException("size", size, "Argument is out of range of valid values.");
            }
            // Rejects casted values outside the enum, such as (FtpItemType)99, which would
            // otherwise fail all of IsDirectory, IsFile and IsSymlink.
            if (!Enum.IsDefined(typeof(FtpItemType), type))
            {
                throw FtpMessages.CreateArgumentOutOfRangeException("type", type, "Argument is out of range of valid values.");
            }
            // For example, ("a", 0, Symlink, t, null) throws here, while ("a", 0, File, t, null)
            // passes.
            if ((type == FtpItemType.Symlink) && (symlinkPath == null))
            {
                throw new ArgumentNullException("symlinkPath");
            }
            this.filename = filename;
            this.size = size;
            this.type = type;
            this.lastModified = lastModified;
            this.symlinkPath = symlinkPath;
        }

        /// <summary>
        /// The public constructor runs first, so all its checks apply before the system tag is
        /// stored.
        /// </summary>
        internal FtpItem(FtpItemSystem system, string filename, long size, FtpItemType type, DateTime lastModified, string symlinkPath) : this(filename, size, type, lastModified, symlinkPath)
        {
            this.system = system;
        }

        public static FtpItem Parse(string rawLine)
        {
            return Parse(rawLine, FtpListingType.List);
        }

        public static FtpItem Parse(string rawLine, FtpListingType listingType)
        {
            FtpItem item = FtpListParse.ParseListLine(rawLine, listingType);
            // With no subscribers, the parsed item is returned as is and keeps the system the
            // parser gave it. The handlers are read once, so one removed meanwhile is not called
            // as null.
            FtpItemParseEventHandler handler = itemParseHandler;
            if (handler == null)
            {
                return item;
            }
            FtpItemParseEventArgs e = new FtpItemParseEventArgs(rawLine, item);
            handler(null, e);
            // A handler that sets Item to null makes Parse return null even for a line the parser
            // understood.
            if (e.Item == null)
            {
                return null;
            }
            if (e.Item != item)
            {
                // A handler that swaps in its own item gets it marked Custom.
                e.Item.ItemSystem = FtpItemSystem.Custom;
            }
            return e.Item;
        }

        /// <summary>
        /// Returns only the name, without size, type or time.
        /// </summary>
        public override string ToString()
        {
            return this.filename;
        }

        public bool IsDirectory
        {
            get
            {
                return (this.type == FtpItemType.Directory);
            }
        }

        public bool IsFile
        {
            get
            {
                return (this.type == FtpItemType.File);
            }
        }

        public bool IsSymlink
        {
            get
            {
                return (this.type == FtpItemType.Symlink);
            }
        }

        /// <summary>
        /// Writable only inside the assembly; Parse uses the setter to mark replaced items.
        /// </summary>
        internal FtpItemSystem ItemSystem
        {
            get
            {
                return this.system;
            }
            set
            {
                this.system = value;
            }
        }

        public DateTime Modified
        {
            get
            {
                return this.lastModified;
            }
        }

        public string Name
        {
            get
            {
                return this.filename;
            }
        }

        public long Size
        {
            get
            {
                return this.size;
            }
        }

        /// <summary>
        /// Null for entries built without a link target.
        /// </summary>
        public string SymlinkPath
        {
            get
            {
                return this.symlinkPath;
            }
        }

        public FtpItemType Type
        {
            get
            {
                return this.type;
            }
        }
    }
}
