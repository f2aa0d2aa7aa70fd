using XmlDatabase;

namespace LiLA
{
    /// <summary>
    /// A book record with the fields of the Books table.
    /// </summary>
    internal class SingleDataBook : SingleData
    {
        internal SingleDataBook(string id, string title, string author, string keywords, string info)
            : base(id)
        {
            this["Titel"] = title;
            this["Autor"] = author;
            this["Schlagworte"] = keywords;
            this["Info"] = info;
        }

        internal string Title { get { return this["Titel"]; } }
    }
}
