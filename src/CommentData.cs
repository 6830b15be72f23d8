/*
 * Holds one comment with its author and time; ToString prints "yyyy.MM.dd HH:mm:ss fullname:
 * comment" using a 24-hour clock.
 */
using System;

namespace DashboardModels.Models
{
    public class CommentData
    {
        public String comment;
        public DateTime hst_datetime;
        public String fullname;

        public override string ToString()
        {
            return string.Format("{0} {1}: {2}", hst_datetime.ToString("yyyy.MM.dd HH:mm:ss"), fullname, comment);
        }
    }
}
