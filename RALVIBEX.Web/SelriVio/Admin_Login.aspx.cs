/*
 * Handles admin sign-in and, once per session, a trial-period check. The first GET sets an empty
 * "CheckCode" cookie. On postback, the presence of that cookie shows that cookies work, and the
 * typed code is compared with Session["CheckCode"]. A per-username failure counter in the Cache
 * blocks further attempts. On success, the "info" cookie that the admin pages read is written.
 * chkTrial runs until it sets Session["trial"]; it keeps the trial start in SysInfo.TrialString
 * and an encrypted copy in the config table's LinkType column, and getTrial compares the two.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Plant.FunClass;

public partial class SelriVio_Admin_Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Targets "_top" so the login post replaces the whole window, not a frame.
        this.form1.Target = "_top";
        if (!this.IsPostBack)
        {
            if (!this.Request.Browser.Cookies)
            {
                FunClass.Alart.ShowAlart(HttpContext.Current, "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能正常登录！", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
            }
            else
            {
                // Sent only on the first GET. Its return on the postback is how bt_OK_Click tells
                // that the browser accepts cookies.
                this.Response.Cookies.Add(new HttpCookie("CheckCode", ""));
                if ((string)Session["trial"] != "ok")
                {
                    this.chkTrial();
                }
            }
        }
    }

    protected void bt_OK_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (Request.Cookies["CheckCode"] == null)
            {
                FunClass.Alart.ShowAlart(HttpContext.Current, "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能正常登录！", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
            }
            else
            {
                // String.Compare is called with ignoreCase true, so the code check is
                // case-insensitive.
                if (String.Compare((string)Session["CheckCode"], code.Text.Trim(), true) != 0)
                {
                    FunClass.Alart.ShowAlart(HttpContext.Current, "对不起，验证码错误！", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
                }
                else
                {
                    // 登录失败次数按账号记在服务器上（最后一次失败后保留 30 分钟），满 5 次后不再受理
                    string errKey = "err:" + username.Text.Trim();
                    // Inserting on each failure restarts the 30-minute absolute expiry. The fourth
                    // failure stores 4 and the fifth stores 5, and from then on 5 > 4 refuses the
                    // attempt before any query.
                    if (Cache[errKey] != null && (int)Cache[errKey] > 4)
                    {
                        FunClass.Alart.ShowAlart(HttpContext.Current, "兄弟,不要搞破坏行不？", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
                    }
                    else
                    {
                        t_AdminObj.FileterLogin tFilter = new t_AdminObj.FileterLogin();
                        t_AdminQuery tQuery = new t_AdminQuery();
                        tFilter.UserName = username.Text.Trim();
                        tFilter.Password = FunClass.Encrypt(password.Text.Trim(), "sha1");
                        tQuery.Filter = tFilter;
                        tQuery.connectionType = false;
                        tQuery.RunBusiness();
                        if (tQuery.Items.Tables[0].Rows.Count > 0)
                        {
                            HttpCookie cookies;
                            cookies = new HttpCookie("info");
                            // The cookie's "sn" value comes from the ID column. The account page
                            // compares it with its own sn query value for the own-password rule.
                            cookies["sn"] = tQuery.Items.Tables[0].Rows[0]["ID"].ToString();
                            cookies["username"] = tQuery.Items.Tables[0].Rows[0]["UserName"].ToString();
                            cookies["purview"] = tQuery.Items.Tables[0].Rows[0]["Purview"].ToString();
                            cookies["maxup"] = tQuery.Items.Tables[0].Rows[0]["UserMaxUp"].ToString();
                            // The cookie lasts 20 minutes from sign-in and is not renewed by the
                            // code shown, so the admin pages redirect back here once it expires.
                            cookies.Expires = System.DateTime.Now.AddMinutes(20);
                            Response.Cookies.Add(cookies);
                            // Stores the multi-value cookie's whole encoded value string, not a
                            // single key.
                            Session["info"] = cookies.Value;
                            Response.Redirect("index.htm");
                        }
                        else
                        {
                            object err = Cache[errKey];
                            Cache.Insert(errKey, err == null ? 1 : (int)err + 1, null, System.DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration);
                            FunClass.Alart.ShowAlart(HttpContext.Current, "账号或密码错误，登录失败！", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
                        }
                    }
                }
            }
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，登录失败！", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
        }
    }
    private void chkTrial()
    {
        try
        {
            bool state = true;
            string dts = "";
            try
            {
                // A missing or unparseable TrialString sets state to false, which is treated as a
                // first run and goes to the else branch that records today.
                dts = SysInfo.TrialString.Trim();
                DateTime dt = DateTime.Parse(dts);
                state = true;
            }
            catch
            {
                state = false;
            }
            if (state)
            {
                int tipsType = 0; // 0表示无提示信息，1提示期限还有五天，2表示已试用到期
                // When the LinkType copy does not match, a mismatch alert is shown and tipsType
                // stays 0, so no further tip follows.
                if (this.getTrial())
                {
                    DateTime dt = DateTime.Parse(dts);
                    DateTime toDt = DateTime.Now;
                    if (dt <= toDt)
                    {
                        // Counts calendar months between the stored start and now, ignoring days.
                        // For example, a start on day 10 checked a month later gives 1, and a
                        // check in the same month gives 0.
                        int iYears = (toDt.Year - dt.Year) * 12 + (toDt.Month - dt.Month);
                        if (iYears == 0)
                        {
                            // 0
                        }
                        else if (iYears == 1)
                        {
                            // In the second month only the day-of-month decides. With a start on
                            // day 10, day 12 gives 2 (expired), while day 5 gives -5 and triggers
                            // the five-day tip once.
                            int iDays = toDt.Day - dt.Day;
                            if (iDays > 0)
                            {
                                // 2
                                tipsType = 2;
                            }
                            else if (iDays==-5 && !SysInfo.FiveTipsString)
                            {
                                // The flag is saved before the tip is shown, so the five-day
                                // notice appears at most once, even across sessions.
                                SysInfo.FiveTipsString = true;
                                SysInfo.SaveInfo();
                                // 1
                                tipsType = 1;
                            }
                            else
                            {
                                // 0
                            }
                        }
                        else
                        {
                            // 2
                            tipsType = 2;
                        }
                    }
                    else
                    {
                        // 2
                        tipsType = 2;
                    }
                }
                else
                {
                    FunClass.Alart.ShowAlart(HttpContext.Current, "版本不一致，请与星河软件联系", FunClass.Alart.AlartState.Warning, "http://www.vendor.example");
                }

                // 是否有提示信息
                if (tipsType == 1)
                {
                    FunClass.Alart.ShowAlart(HttpContext.Current, "还有5天试用期，请尽快与星河软件联系", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
                }
                else if (tipsType == 2)
                {
                    FunClass.Alart.ShowAlart(HttpContext.Current, "试用已到期，请与星河软件联系", FunClass.Alart.AlartState.Warning, "http://www.vendor.example");
                }
            }
            else
            {
                // On first run, records today's date as the trial start in SysInfo and in the
                // config table. updateTrial writes the table only when LinkType is still empty.
                dts = DateTime.Now.ToString("yyyy-MM-dd");
                SysInfo.TrialString = dts;
                SysInfo.SaveInfo();
                this.updateTrial(dts);
                FunClass.Alart.ShowAlart(HttpContext.Current, "该版本为试用版，正式版请与星河软件联系！", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
            }
            // Marks the check as done for this session, so later loads of the page skip chkTrial.
            Session["trial"] = "ok";
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "数据库连接失败，请检查数据库文件路径！", FunClass.Alart.AlartState.Warning, "Admin_Login.aspx");
        }
    }
    /// <summary>
    /// Returns true only when a config row exists and its LinkType equals the "sha1" Encrypt output
    /// of the current TrialString. An empty table or any exception gives false.
    /// </summary>
    private bool getTrial()
    {
        bool result = false;
        try
        {
            t_ConfigQueryType tQuery = new t_ConfigQueryType();
            tQuery.connectionType = false;
            tQuery.RunBusiness();
            if (tQuery.Items.Tables[0].Rows.Count > 0)
            {
                if (tQuery.Items.Tables[0].Rows[0]["LinkType"].ToString().Trim() == FunClass.Encrypt(SysInfo.TrialString, "sha1"))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }
    private void updateTrial(string trial)
    {
        try
        {
            RALVIBEX.Bll.t_ConfigQueryType tQuery = new RALVIBEX.Bll.t_ConfigQueryType();
            tQuery.connectionType = false;
            tQuery.RunBusiness();
            // Writes the encrypted start only if the column is empty, so an existing value is
            // never overwritten. Errors are swallowed.
            if (tQuery.Items.Tables[0].Rows.Count > 0 && tQuery.Items.Tables[0].Rows[0]["LinkType"].ToString().Trim() == string.Empty)
            {
                RALVIBEX.Bll.t_ConfigUpdateType tUpdate = new RALVIBEX.Bll.t_ConfigUpdateType();
                tUpdate.Items.LinkType = FunClass.Encrypt(trial, "sha1");
                tUpdate.connectionType = false;
                tUpdate.RunBusiness(true);
            }
        }
        catch
        { }
    }
}
