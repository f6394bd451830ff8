using System;
using System.Net;
using System.Xml.Linq;

namespace Sumo.Framework.Dialogs
{
    /// <summary>
    /// Reads the update feed: an XML document whose root holds the newest version and its download
    /// address, e.g. &lt;update&gt;&lt;version&gt;1.2.0.0&lt;/version&gt;&lt;download&gt;...&lt;/download&gt;&lt;/update&gt;.
    /// </summary>
    public sealed class Update
    {
        private readonly string feedAddress;

        /// <summary>
        /// The address is an http or file address, or a path relative to the program's folder.
        /// </summary>
        public Update(string feedAddress)
        {
            this.feedAddress = feedAddress;
        }

        public Version Version { get; private set; }

        public string DownloadAddress { get; private set; }

        /// <summary>
        /// Reads the feed; throws when it cannot be read or holds no version.
        /// </summary>
        public void Check()
        {
            if (string.IsNullOrEmpty(this.feedAddress))
                throw new InvalidOperationException("No update feed is set.");
            // The folder ends in a separator, so that a relative address stays inside it.
            var folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            var address = new Uri(new Uri(folder), this.feedAddress);
            using (var client = new WebClient())
            {
                var feed = XDocument.Parse(client.DownloadString(address)).Root;
                this.Version = new Version((string)feed.Element("version"));
                this.DownloadAddress = (string)feed.Element("download");
            }
        }

        public bool IsNewerThan(Version current)
        {
            return this.Version > current;
        }
    }
}
