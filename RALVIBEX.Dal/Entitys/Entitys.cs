/*
 * Plain serializable data classes, one per database table, whose settable properties are named
 * after the table's columns. Several classes also carry string constants that hold column names.
 * They contain no logic, so their shape matters only where other code copies columns into them or
 * names columns through the constants.
 */
using System;

namespace RALVIBEX.Entitys
{
    /// <summary>
    /// 多个表共用的列名
    /// </summary>
    public class TableConstant
    {
        /// <summary>
        /// Column names that several tables share; each string value is the exact column name, case
        /// included.
        /// </summary>
        public const string enum_Sn = "Sn";
        public const string enum_Title = "Title";
        public const string enum_Types = "Types";
    }

    /// <summary>
    /// 表：Admin
    /// </summary>
    [Serializable]
    public class t_Admin
    {
        public string UserName { get; set; }
        public string PassWords { get; set; }
        public int Purview { get; set; }
        public string UserMaxUp { get; set; }
        public bool Locked { get; set; }
    }

    /// <summary>
    /// 表：AboutUs
    /// </summary>
    [Serializable]
    public class t_AboutUs
    {
        public string Content { get; set; }
        public string Contact { get; set; }
        public string Pay { get; set; }
    }

    /// <summary>
    /// 表：Book
    /// </summary>
    [Serializable]
    public class t_Book
    {
        /// <summary>
        /// Each constant's value equals a column name. enum_Sn is listed although the class has no
        /// Sn property, so the key column is only named here, never held.
        /// </summary>
        public const string enum_Sn = "Sn";
        public const string enum_userName = "userName";
        public const string enum_email = "email";
        public const string enum_qq = "qq";
        public const string enum_url = "url";
        public const string enum_content = "content";
        public const string enum_ip = "ip";
        public const string enum_reply = "reply";
        public const string enum_replyTimes = "replyTimes";
        public const string enum_audit = "audit";

        public string userName { get; set; }
        public string email { get; set; }
        public string qq { get; set; }
        public string url { get; set; }
        public string content { get; set; }
        public string ip { get; set; }
        public string reply { get; set; }
        /// <summary>
        /// replyTimes is a non-nullable DateTime, so an unset value is DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime replyTimes { get; set; }
        /// <summary>
        /// audit is false for a newly created object.
        /// </summary>
        public bool audit { get; set; }
    }

    /// <summary>
    /// 表：Config
    /// </summary>
    [Serializable]
    public class t_Config
    {
        /// <summary>
        /// Admin pages read SiteName and Web_Site from Config rows by these column names:
        /// MethodClass.MTitle shows SiteName, and FunClass.urlToMyWebSite redirects to Web_Site.
        /// </summary>
        public string SiteName { get; set; }
        public string Web_Site { get; set; }
        public string SiteKey { get; set; }
        public string SiteAbout { get; set; }
        public string Site_Profession { get; set; }
        public string Close_Reason { get; set; }
        public bool EnableUploadFile { get; set; }
        public string UpFileType { get; set; }
        public string MailServer { get; set; }
        public string MailServerUserName { get; set; }
        public string MailServerPassWord { get; set; }
        public string MailObject { get; set; }
        /// <summary>
        /// LinkType is a string here, whereas t_Links.LinkType is an int.
        /// </summary>
        public string LinkType { get; set; }
    }

    /// <summary>
    /// 表：Demand
    /// </summary>
    [Serializable]
    public class t_Demand
    {
        public string username { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string mobile { get; set; }
        /// <summary>
        /// qq is an int here but a string in t_Book, so a value with non-digit characters fits only
        /// the latter.
        /// </summary>
        public int qq { get; set; }
        public string content { get; set; }
        public string ip { get; set; }
        public int states { get; set; }
    }

    /// <summary>
    /// 表：GuestLog
    /// </summary>
    [Serializable]
    public class t_GuestLog
    {
        public string LogID { get; set; }
        public string UserIP { get; set; }
        public string UserMac { get; set; }
        public string BrowserType { get; set; }
        public string SystemType { get; set; }
        public string ScriptPage { get; set; }
        public DateTime LogTime { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// 表：Info
    /// </summary>
    [Serializable]
    public class t_Info
    {
        /// <summary>
        /// These constants name the Info columns, including Sn, which has no matching property.
        /// </summary>
        public const string enum_Sn = "Sn";
        public const string enum_Title = "Title";
        public const string enum_Content = "Content";
        public const string enum_Source = "Source";
        public const string enum_Types = "Types";
        public const string enum_Click = "Click";
        public const string enum_Times = "Times";

        /// <summary>
        /// Admin_Info.aspx sets properties with these six names on add and update. It parses Source
        /// and Types from drop-down values, and on add it sets Click to 0 and Times to the current
        /// time.
        /// </summary>
        public string Title { get; set; }
        public string Content { get; set; }
        public int Source { get; set; }
        public int Types { get; set; }
        public int Click { get; set; }
        public DateTime Times { get; set; }
    }

    /// <summary>
    /// 表：Links
    /// </summary>
    [Serializable]
    public class t_Links
    {
        public string WebName { get; set; }
        public string WebUrl { get; set; }
        public int LinkType { get; set; }
        public string LogoUrl { get; set; }
        /// <summary>
        /// sort is an integer ordering key; t_SuccCase carries the same field.
        /// </summary>
        public int sort { get; set; }
    }

    /// <summary>
    /// 表：MyNew
    /// </summary>
    [Serializable]
    public class t_MyNew
    {
        public string Content { get; set; }
        public DateTime times { get; set; }
    }

    /// <summary>
    /// 表：Sources
    /// </summary>
    [Serializable]
    public class t_Sources
    {
        /// <summary>
        /// Only column names are defined here. Admin_Info.aspx filters Sources rows by Types and
        /// uses SourceID as the drop-down value.
        /// </summary>
        public const string enum_SourceID = "SourceID";
        public const string enum_Types = "Types";
    }

    /// <summary>
    /// 表：SuccCase
    /// </summary>
    [Serializable]
    public class t_SuccCase
    {
        /// <summary>
        /// The constants repeat each property name as its column name, plus Sn; FileUrl and
        /// X_FileUrl are both plain path strings.
        /// </summary>
        public const string enum_Sn = "Sn";
        public const string enum_customer = "customer";
        public const string enum_tools = "tools";
        public const string enum_url = "url";
        public const string enum_author = "author";
        public const string enum_FileUrl = "FileUrl";
        public const string enum_X_FileUrl = "X_FileUrl";
        public const string enum_sort = "sort";

        public string customer { get; set; }
        public string tools { get; set; }
        public string url { get; set; }
        public string author { get; set; }
        public string FileUrl { get; set; }
        public string X_FileUrl { get; set; }
        public int sort { get; set; }
    }
}
