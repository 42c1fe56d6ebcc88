/*
 * Carries one news article as plain properties over private fields, plus a reference to a NewsType
 * object that supplies the category id and name; nothing is checked or converted on get or set.
 */
namespace VelriMex.Model
{
    public class NewsInfo
    {
        private int newsInfoId;
        public int NewsInfoId
        {
            get { return newsInfoId; }
            set { newsInfoId = value; }
        }
        private string newsInfoTitle;

        public string NewsInfoTitle
        {
            get { return newsInfoTitle; }
            set { newsInfoTitle = value; }
        }
        private string newsInfoContent;

        public string NewsInfoContent
        {
            get { return newsInfoContent; }
            set { newsInfoContent = value; }
        }
        /// <summary>
        /// Like the other text fields, this is a plain string, so whatever is assigned comes back
        /// unchanged with no format check.
        /// </summary>
        private string newsInfoData;

        public string NewsInfoData
        {
            get { return newsInfoData; }
            set { newsInfoData = value; }
        }
        private string newsInfoKey;

        public string NewsInfoKey
        {
            get { return newsInfoKey; }
            set { newsInfoKey = value; }
        }
        private string newsInfoImg;

        public string NewsInfoImg
        {
            get { return newsInfoImg; }
            set { newsInfoImg = value; }
        }

        /// <summary>
        /// Assigning one NewsType instance to several articles makes them share that object, so a
        /// later change to its name shows through all of them.
        /// </summary>
        private NewsType newsType;

        /// <summary>
        /// The article's category (column NewTypeId); it starts null until assigned.
        /// </summary>
        public NewsType NewsType
        {
            get { return newsType; }
            set { newsType = value; }
        }
    }
}
