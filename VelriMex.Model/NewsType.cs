/*
 * Pairs a category id with its name as two plain get/set properties; NewsInfo points to one of
 * these objects.
 */
namespace VelriMex.Model
{
    public class NewsType
    {
        private int newsTypeId;
        public int NewsTypeId
        {
            get { return newsTypeId; }
            set { newsTypeId = value; }
        }
        private string newsTypeName;
        public string NewsTypeName
        {
            get { return newsTypeName; }
            set { newsTypeName = value; }
        }
    }
}
