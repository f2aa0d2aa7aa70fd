/*
 * Adapter that exposes the static Antolin lookups as an online service, active while the
 * UseAntolin setting is on. KnownCover uses only an id already stored in the record, while Cover
 * of a record may search by ISBN and store the id it finds.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LiLA
{
    internal class AntolinService : OnlineData.OnlineService
    {
        #region OnlineService
        public bool Active => AlterVerwalterDatabase.UseAntolin;

        public IEnumerable<OnlineData.Entry> GetEntries(string query)
        {
            return Antolin.GetEntries(query);
        }


        public Image KnownCover(XmlDatabase.SingleData sd)
        {
            string antolin = sd["Antolin"];
            if (antolin.Length>0)
            {
                return Antolin.CoverFromId(antolin);
            }
            return null;
        }
        public Image Cover(XmlDatabase.SingleData sd)
        {
            return Antolin.Cover(sd);
        }

        public Image Cover(string isbn)
        {
            return Antolin.Cover(isbn);
        }
        #endregion OnlineService
    }
}
