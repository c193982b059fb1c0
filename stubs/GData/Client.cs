// Stand-in for the GData .NET client library's core (Google.GData.Client): Atom feed and
// entry objects, feed queries and the service base class.
using System;
using System.Collections.Generic;

namespace Google.GData.Client
{
    public class AtomTextConstruct
    {
        public string Text { get; set; }
    }

    public class AtomEntry
    {
        private AtomTextConstruct title = new AtomTextConstruct();

        public AtomTextConstruct Title
        {
            get { return this.title; }
            set { this.title = value ?? new AtomTextConstruct(); }
        }
    }

    public class AtomEntryCollection : List<AtomEntry>
    {
    }

    public class AtomFeed
    {
        private readonly AtomEntryCollection entries = new AtomEntryCollection();

        public AtomEntryCollection Entries
        {
            get { return this.entries; }
        }
    }

    /// <summary>
    /// A search against a feed address: words and page size, from the first result.
    /// </summary>
    public class FeedQuery
    {
        private readonly string baseUri;

        public FeedQuery(string baseUri)
        {
            this.baseUri = baseUri;
            this.NumberToRetrieve = 10;
        }

        public string Query { get; set; }

        public int NumberToRetrieve { get; set; }

        public Uri Uri
        {
            get
            {
                return new Uri(this.baseUri + "?q=" + Uri.EscapeDataString(this.Query ?? "")
                    + "&start-index=1&max-results=" + this.NumberToRetrieve);
            }
        }
    }

    public class GDataRequestException : Exception
    {
        public GDataRequestException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    public class Service
    {
        public Service(string applicationName)
        {
            this.ApplicationName = applicationName;
        }

        internal string ApplicationName { get; private set; }
    }
}
