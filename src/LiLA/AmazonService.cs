/*
 * Online lookup for Amazon, offered only while the UseAmazon setting is on. GetEntries builds an
 * AmazonProductAdvertising wrapper for the German endpoint and runs a Books search with the Large
 * response group, swallowing any exception. Cover lookups read the record's Amazon field and, if
 * it is empty, try an ISBN taken from the Info text.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LiLA
{
    internal class AmazonService : OnlineData.OnlineService
    {
        #region Dummy

        /// <summary>
        /// Adds a thumbnail address to the shared entry type; it stays private to this service.
        /// </summary>
        private class Entry : OnlineData.Entry
        {
            /// <summary>
            /// Url to thumbnail of cover.
            /// May return null.
            /// </summary>
            internal string ThumbnailUrl { get; set; }
        }
        #endregion Dummy
        #region OnlineService
        public bool Active => AlterVerwalterDatabase.UseAmazon;

        public IEnumerable<OnlineData.Entry> GetEntries(string query)
        {
            List<OnlineData.Entry> result = new List<OnlineData.Entry>();
            try
            {
                // A null query skips building the wrapper altogether.
                if (query != null)
                {
                    const string AWSAccessKeyId = "YOUR_AWS_ACCESS_KEY_ID";
                    const string AWSSecretKey = "YOUR_AWS_SECRET_KEY";
                    const string AWSAssociateTag = "YOUR_ASSOCIATE_TAG";
                    var wrapper = new AmazonProductAdvertising.AmazonWrapper(new AmazonProductAdvertising.AmazonAuthentication
                    {
                        AccessKey = AWSAccessKeyId,
                        SecretKey = AWSSecretKey
                    }, AmazonProductAdvertising.AmazonEndpoint.DE, AWSAssociateTag);
                    wrapper.Search(query, AmazonProductAdvertising.Model.AmazonSearchIndex.Books, AmazonProductAdvertising.Model.AmazonResponseGroup.Large);
                }
            }
            catch
            {
            }
            return result;
        }

        const string STR_Amazoncache = "amazoncache";

        public Image KnownCover(XmlDatabase.SingleData sd)
        {
            // A non-empty Amazon field is used as the lookup key; unlike Cover, no fallback
            // through Info is tried.
            string ama = sd["Amazon"];
            if (ama.Length>0)
            {
                return Cover(ama);
            }
            return null;
        }

        public Image Cover(XmlDatabase.SingleData sd)
        {
            string ama = sd["Amazon"];
            if (ama.Length == 0)
            { // dann evtl Zusatzinfo auswerten.
                // IsbnExtraction may yield null, which skips the Info-based attempt.
                ama = OnlineData.IsbnExtraction(sd["Info"]);
                if (ama != null)
                {
                    Image img = Cover(ama);
                    if (img != null)
                    {
                        sd["Google"] = ama;
                        return img;
                    }
                }
            }
            return Cover(ama);

        }

        public Image Cover(string isbn)
        {
            return null;
        }

        #endregion OnlineService

    }
}
