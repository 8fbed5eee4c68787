/*
 * Runs the business-layer operation objects (ADD, Update, Query, Del and their variants) end to
 * end and checks the rows they leave behind. xUnit creates a new BusinessTests instance for every
 * test, so each test gets its own db field. Several assertions rely on starting state that the
 * tests do not create: a Config row with ID 1 and a single existing Admin account named admin
 * whose Purview is not 0. The other tables start empty, so the first row a test adds gets Sn or ID
 * 1.
 */
using System;
using System.Data;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using Xunit;

namespace RALVIBEX.Tests
{
    /// <summary>
    /// 业务层各项工作，经由 Jet 替身在新建的数据库上运行
    /// </summary>
    public class BusinessTests
    {
        private readonly Db db = new Db();

        private DataTable Rows(DataSet ds)
        {
            return ds.Tables[0];
        }

        [Fact]
        public void ConfigAddUpdateQuery()
        {
            t_ConfigADD add = new t_ConfigADD();
            add.Items.SiteName = "第二";
            add.Items.Web_Site = "www.example.org";
            db.Run(add, true);
            Assert.Equal("www.example.org", db.Sql("SELECT Web_Site FROM Config WHERE SiteName='第二'"));

            t_ConfigObj.FileterSn sn = new t_ConfigObj.FileterSn();
            sn.Sn = "1";
            t_ConfigUpdate update = new t_ConfigUpdate();
            update.Filter = sn;
            update.Items.SiteName = "新站名";
            update.Items.MailServerUserName = "a@b.c";
            db.Run(update, true);

            // t_ConfigQuery returns one row, the Sn 1 row just updated, even though the table now
            // also holds the added row; the last assertion pins that count.
            DataRow row = Rows(db.Run(new t_ConfigQuery()).Items).Rows[0];
            Assert.Equal("新站名", row["SiteName"]);
            Assert.Equal("a@b.c", row["MailServerUserName"]);
            Assert.Equal(1, Rows(db.Run(new t_ConfigQuery()).Items).Rows.Count);
        }

        [Fact]
        public void GuestLogAddQueryDel()
        {
            t_GuestLogADD add = new t_GuestLogADD();
            add.Items.LogID = "log1";
            add.Items.UserIP = "127.0.0.1";
            add.Items.ScriptPage = "/Default.aspx";
            // The later assertion expects exactly this value back, so the stored time must survive
            // the round trip to the second.
            add.Items.LogTime = new DateTime(2026, 1, 2, 3, 4, 5);
            db.Run(add, true);

            t_GuestLogObj.FileterSn sn = new t_GuestLogObj.FileterSn();
            // The GuestLog filter matches the LogID text, not an auto number.
            sn.Sn = "log1";
            t_GuestLogQuery query = new t_GuestLogQuery();
            query.Filter = sn;
            DataRow row = Rows(db.Run(query).Items).Rows[0];
            Assert.Equal("/Default.aspx", row["ScriptPage"]);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), row["LogTime"]);

            t_GuestLogDel del = new t_GuestLogDel();
            del.Filter = sn;
            db.Run(del, true);
            Assert.Empty(Rows(db.Run(new t_GuestLogQuery()).Items).Rows);
        }

        private void AddNews(string content, DateTime times)
        {
            t_MyNewADD add = new t_MyNewADD();
            add.Items.Content = content;
            add.Items.times = times;
            db.Run(add, true);
        }

        [Fact]
        public void NewsAddUpdateDelNewestFirst()
        {
            AddNews("一", DateTime.Today.AddDays(-1));
            AddNews("二", DateTime.Today);

            t_MyNewObj.FileterSn one = new t_MyNewObj.FileterSn();
            // The first AddNews call got Sn 1, so this edits the item that was added first.
            one.Sn = "1";
            t_MyNewUpdate update = new t_MyNewUpdate();
            update.Filter = one;
            update.Items.Content = "一改";
            update.Items.times = DateTime.Today.AddDays(-2);
            db.Run(update, true);

            t_MyNewObj.FileterSql order = new t_MyNewObj.FileterSql();
            order.OrderByField = "Sn";
            order.OrderBySort = "Desc";
            t_MyNewQuery query = new t_MyNewQuery();
            query.Filter = order;
            DataTable t = Rows(db.Run(query).Items);
            // Sorted by Sn descending, the second item comes first; column 1 is Content and column
            // 2 is times, which must hold the edited date.
            Assert.Equal("二", t.Rows[0][1]);
            Assert.Equal("一改", t.Rows[1][1]);
            Assert.Equal(DateTime.Today.AddDays(-2), t.Rows[1][2]);

            t_MyNewDel del = new t_MyNewDel();
            del.Filter = one;
            db.Run(del, true);
            Assert.Single(Rows(db.Run(new t_MyNewQuery()).Items).Rows);
        }

        private void AddInfo(string title, int source, int types)
        {
            t_InfoADD add = new t_InfoADD();
            add.Items.Title = title;
            add.Items.Content = "<p>" + title + "</p>";
            add.Items.Source = source;
            add.Items.Types = types;
            add.Items.Times = DateTime.Now;
            db.Run(add, true);
        }

        [Fact]
        public void InfoQueryByTypeAndTitle()
        {
            AddInfo("网站建设入门", 1, 3);
            AddInfo("工作室搬家", 2, 4);
            t_InfoObj.FileterSql filter = new t_InfoObj.FileterSql();
            // Types must equal 3 and Title must contain the text, so only the first article
            // matches; the second fails on both conditions.
            filter.Types = "3";
            filter.Title = "建设";
            t_InfoQuery query = new t_InfoQuery();
            query.Filter = filter;
            DataTable t = Rows(db.Run(query).Items);
            Assert.Single(t.Rows);
            Assert.Equal("网站建设入门", t.Rows[0]["Title"]);
        }

        [Fact]
        public void ArticlesByCategoryNewestFirstWithSourceTitle()
        {
            AddInfo("甲", 1, 3);
            AddInfo("乙", 2, 3);
            AddInfo("丙", 1, 4);

            t_InfoObj.FileterSql filter = new t_InfoObj.FileterSql();
            filter.OrderByField = "Sn";
            filter.OrderBySort = "DESC";
            filter.Types = "3";
            filter.Title = "";
            t_InfoQueryView view = new t_InfoQueryView();
            view.Filter = filter;
            DataTable t = Rows(db.Run(view).Items);
            // Of the three articles only Sn 1 and Sn 2 have type 3, and descending order puts Sn 2
            // first; its Source value 2 comes back through the view as the source title 转载.
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("乙", t.Rows[0]["Title"]);
            Assert.Equal("转载", t.Rows[0]["SourceTitle"]);

            // 修改与删除
            t_InfoObj.FileterSn sn = new t_InfoObj.FileterSn();
            sn.Sn = "1";
            t_InfoUpdate update = new t_InfoUpdate();
            update.Filter = sn;
            update.Items.Title = "甲改";
            update.Items.Content = "新内容";
            update.Items.Source = 2;
            update.Items.Types = 4;
            db.Run(update, true);
            t_InfoDel del = new t_InfoDel();
            t_InfoObj.FileterSn two = new t_InfoObj.FileterSn();
            two.Sn = "2";
            del.Filter = two;
            db.Run(del, true);

            t_InfoQueryView one = new t_InfoQueryView();
            one.Filter = sn;
            DataRow row = Rows(db.Run(one).Items).Rows[0];
            Assert.Equal("甲改", row["Title"]);
            Assert.Equal(4, row["Types"]);
            Assert.Equal("转载", row["SourceTitle"]);
            // Three articles were added and Sn 2 was deleted, leaving two; COUNT(*) comes back
            // from SQLite as a 64-bit value, hence 2L.
            Assert.Equal(2L, db.Sql("SELECT COUNT(*) FROM Info"));
        }

        [Fact]
        public void ClickCountIsStored()
        {
            AddInfo("甲", 1, 3);
            t_InfoObj.FileterSn sn = new t_InfoObj.FileterSn();
            sn.Sn = "1";
            t_InfoUpdateClick click = new t_InfoUpdateClick();
            click.Filter = sn;
            click.Items.Click = 7;
            db.Run(click, true);
            // The expected value is a boxed int, so the Click column must read back as a 32-bit
            // integer, not just equal 7.
            Assert.Equal(7, db.Sql("SELECT Click FROM Info WHERE Sn=1"));
        }

        [Fact]
        public void GuestbookAddReplyAuditDelete()
        {
            foreach (string name in new[] { "张三", "李四" })
            {
                t_BookADD add = new t_BookADD();
                add.Items.userName = name;
                add.Items.content = "你好";
                add.Items.email = "a@b.c";
                add.Items.qq = "12345";
                add.Items.ip = "10.1.2.3";
                db.Run(add, true);
            }
            t_BookObj.FileterSql order = new t_BookObj.FileterSql();
            order.OrderByField = "Sn";
            order.OrderBySort = "DESC";
            t_BookQuery list = new t_BookQuery();
            list.Filter = order;
            DataTable t = Rows(db.Run(list).Items);
            // The second entry added sorts first under descending Sn; sayTimes and audit were
            // never set, so these checks cover the defaults the add stores.
            Assert.Equal("李四", t.Rows[0]["userName"]);
            Assert.IsType<DateTime>(t.Rows[0]["sayTimes"]);
            Assert.Equal(false, t.Rows[0]["audit"]);

            t_BookObj.FileterSn sn = new t_BookObj.FileterSn();
            sn.Sn = "1";
            t_BookUpdate reply = new t_BookUpdate();
            reply.Filter = sn;
            reply.Items.reply = "谢谢";
            reply.Items.replyTimes = DateTime.Now;
            db.Run(reply);
            t_BookUpdateAudit audit = new t_BookUpdateAudit();
            audit.Filter = sn;
            audit.Items.audit = true;
            db.Run(audit);

            t_BookQuery one = new t_BookQuery();
            one.Filter = sn;
            DataRow row = Rows(db.Run(one).Items).Rows[0];
            Assert.Equal("谢谢", row["reply"]);
            // audit is parsed from its string form, so any stored value that prints as True
            // passes.
            Assert.True(bool.Parse(row["audit"].ToString()));

            t_BookDel del = new t_BookDel();
            del.Filter = sn;
            db.Run(del, true);
            Assert.Equal(1L, db.Sql("SELECT COUNT(*) FROM Book"));
        }

        [Fact]
        public void AboutTextsAddThenUpdate()
        {
            t_AboutUsADD add = new t_AboutUsADD();
            // _type picks which column the operation writes; here it is only Content.
            add._type = "content";
            add.Items.Content = "简介";
            db.Run(add, true);

            // Each pass fills both Contact and Pay in Items but names only one in _type; after the
            // two passes both values must be stored.
            foreach (string type in new[] { "contact", "pay" })
            {
                t_AboutUsObj.FileterSn sn = new t_AboutUsObj.FileterSn();
                sn.Sn = "1";
                t_AboutUsUpdate update = new t_AboutUsUpdate();
                update.Filter = sn;
                update._type = type;
                update.Items.Contact = "电话 123";
                update.Items.Pay = "银行转账";
                db.Run(update, true);
            }
            DataRow row = Rows(db.Run(new t_AboutUsQuery()).Items).Rows[0];
            Assert.Equal("简介", row[1]);
            Assert.Equal("电话 123", row[2]);
            Assert.Equal("银行转账", row[3]);

            // 只改过滤器选中的那一行
            db.Sql("INSERT INTO AboutUs(Pay) VALUES('另一行')");
            t_AboutUsObj.FileterSn first = new t_AboutUsObj.FileterSn();
            first.Sn = "1";
            t_AboutUsUpdate pay = new t_AboutUsUpdate();
            pay.Filter = first;
            pay._type = "pay";
            pay.Items.Pay = "微信";
            db.Run(pay, true);
            Assert.Equal("另一行", db.Sql("SELECT Pay FROM AboutUs WHERE ID=2"));
        }

        private void AddDemand(string name, string qq)
        {
            t_DemandADD add = new t_DemandADD();
            add.Items.username = name;
            add.Items.email = name + "@example.com";
            add.Items.content = "做个网站";
            // An empty qq string stores 0 instead of reaching int.Parse.
            add.Items.qq = qq != "" ? int.Parse(qq) : 0;
            add.Items.states = 0;
            db.Run(add, true);
        }

        [Fact]
        public void RequestsStoreSearchHandleDelete()
        {
            AddDemand("wang", "888");
            AddDemand("li", "");
            // qq 作为参数绑定，states 得以保存
            Assert.Equal(888, db.Sql("SELECT qq FROM Demand WHERE username='wang'"));
            Assert.Equal(0, db.Sql("SELECT states FROM Demand WHERE username='wang'"));

            t_DemandObj.FileterSql search = new t_DemandObj.FileterSql();
            // "an" is a substring of wang but not of li, so the username search matches only one
            // request.
            search.username = "an";
            t_DemandQuery query = new t_DemandQuery();
            query.Filter = search;
            DataTable t = Rows(db.Run(query).Items);
            Assert.Single(t.Rows);
            Assert.Equal("wang", t.Rows[0]["username"]);
            Assert.IsType<DateTime>(t.Rows[0]["times"]);

            t_DemandObj.FileterSql one = new t_DemandObj.FileterSql();
            // Here the update is given a FileterSql carrying Sn rather than a FileterSn.
            one.Sn = "1";
            t_DemandUpdate update = new t_DemandUpdate();
            update.Filter = one;
            update.Items.states = 1;
            db.Run(update, true);
            Assert.Equal(1, db.Sql("SELECT states FROM Demand WHERE Sn=1"));

            t_DemandObj.FileterSn two = new t_DemandObj.FileterSn();
            two.Sn = "2";
            t_DemandDel del = new t_DemandDel();
            del.Filter = two;
            db.Run(del, true);
            Assert.Equal(1L, db.Sql("SELECT COUNT(*) FROM Demand"));
        }

        [Fact]
        public void LinksAddEditSortDelete()
        {
            foreach (string name in new[] { "甲站", "乙站" })
            {
                t_LinksADD add = new t_LinksADD();
                add.Items.WebName = name;
                add.Items.WebUrl = "http://" + name;
                add.Items.LinkType = 1;
                add.Items.LogoUrl = "logo.gif";
                db.Run(add, true);
            }
            t_LinksObj.FileterSn one = new t_LinksObj.FileterSn();
            one.Sn = "1";
            t_LinksUpdate update = new t_LinksUpdate();
            update.Filter = one;
            update.Items.WebName = "甲站改";
            update.Items.WebUrl = "http://a";
            update.Items.LogoUrl = "a.gif";
            db.Run(update, true);
            // The sort order is written by its own operation, separate from the name, URL and logo
            // update.
            t_LinksUpdateSort sort = new t_LinksUpdateSort();
            sort.Filter = one;
            sort.Items.sort = 9;
            db.Run(sort, true);

            DataRow row = Rows(db.Run(new t_LinksQuery()).Items).Rows[0];
            // Positional columns: 1 is WebName, 2 is WebUrl, 4 is LogoUrl.
            Assert.Equal("甲站改", row[1]);
            Assert.Equal("http://a", row[2]);
            Assert.Equal("a.gif", row[4]);
            Assert.Equal(9, row["sort"]);

            t_LinksDel del = new t_LinksDel();
            del.Filter = one;
            db.Run(del, true);
            Assert.Single(Rows(db.Run(new t_LinksQuery()).Items).Rows);
        }

        [Fact]
        public void CasesBySortAddEditDelete()
        {
            foreach (string name in new[] { "客户甲", "客户乙", "客户丙" })
            {
                t_SuccCaseADD add = new t_SuccCaseADD();
                add.Items.customer = name;
                add.Items.tools = "C#";
                add.Items.url = "www.example.com";
                add.Items.author = "admin";
                add.Items.FileUrl = "UploadFiles/a.gif";
                add.Items.X_FileUrl = "UploadFiles/a_X.gif";
                db.Run(add, true);
            }
            // Sn 1, 2 and 3 get sort values 3, 1 and 2, so the ascending sort query lists Sn 2,
            // then Sn 3, then Sn 1.
            int[] sorts = { 3, 1, 2 };
            for (int i = 0; i < 3; i++)
            {
                t_SuccCaseObj.FileterSn sn = new t_SuccCaseObj.FileterSn();
                sn.Sn = (i + 1).ToString();
                t_SuccCaseUpdateSort sort = new t_SuccCaseUpdateSort();
                sort.Filter = sn;
                sort.Items.sort = sorts[i];
                db.Run(sort, true);
            }
            t_SuccCaseObj.FileterSn two = new t_SuccCaseObj.FileterSn();
            two.Sn = "2";
            t_SuccCaseUpdate update = new t_SuccCaseUpdate();
            update.Filter = two;
            update.Items.customer = "客户乙改";
            update.Items.FileUrl = "UploadFiles/b.gif";
            db.Run(update, true);

            DataTable t = Rows(db.Run(new t_SuccCaseQuerySort()).Items);
            Assert.Equal("客户乙改", t.Rows[0][1]);
            Assert.Equal("UploadFiles/b.gif", t.Rows[0][5]);
            Assert.Equal("客户丙", t.Rows[1][1]);
            Assert.Equal("客户甲", t.Rows[2][1]);

            t_SuccCaseDel del = new t_SuccCaseDel();
            del.Filter = two;
            db.Run(del, true);
            Assert.Equal(2, Rows(db.Run(new t_SuccCaseQuery()).Items).Rows.Count);
        }

        /// <summary>
        /// Builds the add without running it, so a test can choose how to run it or expect it to
        /// throw.
        /// </summary>
        private t_AdminADD NewAdmin(string name, int purview)
        {
            t_AdminADD add = new t_AdminADD();
            add.Items.UserName = name;
            add.Items.PassWords = "HASH";
            add.Items.Purview = purview;
            add.Items.UserMaxUp = "10";
            return add;
        }

        [Fact]
        public void AccountsAddEditPasswordLoginDelete()
        {
            db.Run(NewAdmin("editor", 0), true);
            t_AdminObj.FileterPurview ordinary = new t_AdminObj.FileterPurview();
            // Purview 0 finds only the new editor, so the existing account must have some other
            // Purview.
            ordinary.Purview = "0";
            t_AdminQuery list = new t_AdminQuery();
            list.Filter = ordinary;
            DataTable t = Rows(db.Run(list).Items);
            Assert.Single(t.Rows);
            // The new account's ID is read back rather than assumed, because an account already
            // exists.
            string id = t.Rows[0]["ID"].ToString();

            t_AdminObj.FileterSn sn = new t_AdminObj.FileterSn();
            sn.Sn = id;
            t_AdminUpdate info = new t_AdminUpdate();
            info.Filter = sn;
            // _type "info" writes Locked, Purview and UserMaxUp, and "pass" writes only PassWords;
            // the login lookup below succeeds only with the new password.
            info._type = "info";
            info.Items.Locked = true;
            info.Items.Purview = 1;
            info.Items.UserMaxUp = "99";
            db.Run(info, true);
            t_AdminUpdate pass = new t_AdminUpdate();
            pass.Filter = sn;
            pass._type = "pass";
            pass.Items.PassWords = "NEW";
            db.Run(pass, true);

            t_AdminObj.FileterLogin login = new t_AdminObj.FileterLogin();
            login.UserName = "editor";
            login.Password = "NEW";
            t_AdminQuery byLogin = new t_AdminQuery();
            byLogin.Filter = login;
            DataRow row = Rows(db.Run(byLogin).Items).Rows[0];
            Assert.True(bool.Parse(row["Locked"].ToString()));
            Assert.Equal("1", row["Purview"].ToString());
            Assert.Equal("99", row["UserMaxUp"]);

            t_AdminDel del = new t_AdminDel();
            del.Filter = sn;
            db.Run(del, true);
            // One account remains after the delete: the one that existed before the test.
            Assert.Equal(1L, db.Sql("SELECT COUNT(*) FROM Admin"));
        }

        [Fact]
        public void TakenNameThrowsAndStoresNothing()
        {
            // Adding an existing name throws a plain Exception with this exact message, and the
            // row count shows that nothing was inserted.
            Exception e = Assert.Throws<Exception>(() => db.Run(NewAdmin("admin", 0), true));
            Assert.Equal("该管理员账号已存在！", e.Message);
            Assert.Equal(1L, db.Sql("SELECT COUNT(*) FROM Admin"));
        }

        [Fact]
        public void FailureInsideTransactionRollsBackEarlierCommands()
        {
            // 第一条命令已执行，第二条失败：事务回滚后第一条也不留下
            db.Sql("CREATE TRIGGER stop BEFORE INSERT ON Admin WHEN NEW.UserName='bad' BEGIN SELECT RAISE(ABORT,'no'); END");
            // SQLite's RAISE(ABORT) in the trigger fails only the insert named bad; the count
            // staying at the one existing account shows that good did not survive either.
            Assert.ThrowsAny<Exception>(() => db.Run(new TwoAdmins(), true));
            Assert.Equal(1L, db.Sql("SELECT COUNT(*) FROM Admin"));
        }

        private class TwoAdmins : RALVIBEX.Bll.Base.BusinessAdapter
        {
            /// <summary>
            /// Both inserts run inside one OnExecute through the same DataUnit, so they share
            /// whatever unit of work the adapter opens around it.
            /// </summary>
            protected override void OnExecute()
            {
                foreach (string name in new[] { "good", "bad" })
                {
                    RALVIBEX.Entitys.t_Admin a = new RALVIBEX.Entitys.t_Admin();
                    a.UserName = name;
                    DataUnit.ExecuteNonQuery(t_AdminObj.SingleObj.Add(a));
                }
            }
        }

        [Fact]
        public void TrialTypeIsReadAndWrittenOnTheLastConfigRow()
        {
            // The added Config row becomes the last one; the update has no filter yet must change
            // only that row, while ID 1 keeps its empty LinkType.
            db.Sql("INSERT INTO Config(SiteName, LinkType) VALUES('二', '')");
            t_ConfigUpdateType update = new t_ConfigUpdateType();
            update.Items.LinkType = "ABC";
            db.Run(update, true);
            DataRow row = Rows(db.Run(new t_ConfigQueryType()).Items).Rows[0];
            Assert.Equal("ABC", row["LinkType"]);
            Assert.Equal("", db.Sql("SELECT LinkType FROM Config WHERE ID=1"));
        }

        [Fact]
        public void MissingDatabaseFileFailsToOpen()
        {
            System.IO.File.Delete(db.Path);
            // Opening must fail and the file must still be absent afterwards; otherwise SQLite
            // would have created an empty database on open.
            Assert.ThrowsAny<Exception>(() => db.Run(new t_ConfigQuery()));
            Assert.False(System.IO.File.Exists(db.Path));
        }
    }
}

namespace RALVIBEX.Tests
{
    public class SysInfoTests
    {
        [Fact]
        public void SaveInfoWritesTheValuesSetThroughSysInfo()
        {
            // SaveInfo is expected to copy the values set on SysInfo into Settings.Default, which
            // the assertions read back.
            RALVIBEX.Bll.SysInfo.TrialString = "2026-01-02";
            RALVIBEX.Bll.SysInfo.FiveTipsString = true;
            RALVIBEX.Bll.SysInfo.SaveInfo();
            Assert.Equal("2026-01-02", RALVIBEX.Bll.Settings.Default.TrialString);
            Assert.True(RALVIBEX.Bll.Settings.Default.FiveTipsString);
        }
    }
}
