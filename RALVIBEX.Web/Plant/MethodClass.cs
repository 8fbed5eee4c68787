/*
 * Reads the site name for page titles from the first Config row, querying the data layer again on
 * every read of MTitle.
 */
using RALVIBEX.Bll;

namespace RALVIBEX.Plant.MethodClass
{
    public class MethodClass
    {
        /// <summary>
        /// 站点名称（Config.SiteName）
        /// </summary>
        public static string MTitle
        {
            get
            {
                t_ConfigQuery query = new t_ConfigQuery();
                query.connectionType = true;
                query.RunBusiness();
                // With no Config row the title is an empty string.
                return query.Items.Tables[0].Rows.Count > 0 ? query.Items.Tables[0].Rows[0]["SiteName"].ToString() : "";
            }
        }
    }
}
