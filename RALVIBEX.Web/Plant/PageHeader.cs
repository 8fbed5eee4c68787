namespace RALVIBEX.Plant.PageBase
{
    /// <summary>
    /// 公开页面的基类
    /// </summary>
    public class PageHeader : System.Web.UI.Page
    {
    }
}
