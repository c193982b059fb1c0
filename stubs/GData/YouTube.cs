// Stand-in for the GData .NET client library's video service (Google.GData.YouTube): runs a
// search against a video feed server over HTTP and parses its Atom answer into entries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Extensions.MediaRss;

namespace Google.GData.YouTube
{
    public class Duration : SimpleElement
    {
        public string Seconds { get; set; }
    }

    public class MediaGroup
    {
        private readonly List<MediaThumbnail> thumbnails = new List<MediaThumbnail>();
        private readonly List<MediaContent> contents = new List<MediaContent>();

        public MediaDescription Description { get; set; }

        public List<MediaThumbnail> Thumbnails
        {
            get { return this.thumbnails; }
        }

        public MediaPlayer Player { get; set; }

        public List<MediaContent> Contents
        {
            get { return this.contents; }
        }

        public Duration Duration { get; set; }
    }

    public class YouTubeEntry : AtomEntry
    {
        public string VideoId { get; set; }

        public MediaGroup Media { get; set; }
    }

    public class YouTubeFeed : AtomFeed
    {
    }

    public class YouTubeQuery : FeedQuery
    {
        public YouTubeQuery(string baseUri)
            : base(baseUri)
        {
        }
    }

    public class YouTubeService : Service
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace Media = "http://search.yahoo.com/mrss/";
        private static readonly XNamespace Yt = "http://gdata.youtube.com/schemas/2007";

        public YouTubeService(string applicationName)
            : base(applicationName)
        {
        }

        /// <summary>
        /// Fetches the query's feed page; any failure comes out as a GDataRequestException.
        /// </summary>
        public YouTubeFeed Query(YouTubeQuery query)
        {
            XElement root;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    client.Headers[HttpRequestHeader.UserAgent] = this.ApplicationName;
                    root = XDocument.Parse(client.DownloadString(query.Uri)).Root;
                }
                if (root.Name != Atom + "feed")
                {
                    throw new FormatException("The answer is not an Atom feed: " + root.Name);
                }
            }
            catch (Exception ex)
            {
                throw new GDataRequestException("Execution of request failed: " + query.Uri, ex);
            }

            YouTubeFeed feed = new YouTubeFeed();
            // Only the title, the video id and a few media fields (description, thumbnail, player
            // and content URLs, duration) are read; other entry data, such as author or rating,
            // stays empty in this stub, unlike the GData library, which parses the whole entry.
            foreach (XElement e in root.Elements(Atom + "entry"))
            {
                YouTubeEntry entry = new YouTubeEntry();
                entry.Title.Text = (string)e.Element(Atom + "title");
                XElement group = e.Element(Media + "group");
                if (group != null)
                {
                    entry.VideoId = (string)group.Element(Yt + "videoid");
                    entry.Media = ReadGroup(group);
                }
                feed.Entries.Add(entry);
            }
            return feed;
        }

        private static MediaGroup ReadGroup(XElement group)
        {
            MediaGroup media = new MediaGroup();
            media.Description = new MediaDescription { Value = (string)group.Element(Media + "description") };
            media.Thumbnails.AddRange(group.Elements(Media + "thumbnail")
                .Select(t => new MediaThumbnail { Url = (string)t.Attribute("url") }));
            XElement player = group.Element(Media + "player");
            if (player != null)
            {
                media.Player = new MediaPlayer { Url = (string)player.Attribute("url") };
            }
            media.Contents.AddRange(group.Elements(Media + "content")
                .Select(c => new MediaContent { Url = (string)c.Attribute("url") }));
            XElement duration = group.Element(Yt + "duration");
            if (duration != null)
            {
                media.Duration = new Duration { Seconds = (string)duration.Attribute("seconds") };
            }
            return media;
        }
    }
}
