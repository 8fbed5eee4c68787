/*
 * Checks the filter classes in three ways, using a fresh Db where queries run. First, the where
 * and order-by text they build has @ placeholders that match, in order, the parameter array they
 * return. Second, calling them twice gives the same text and no extra parameters. Third, a query
 * view given a filter returns only the matching rows.
 */
using System.Data;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using Xunit;

namespace RALVIBEX.Tests
{
    /// <summary>
    /// 过滤器写出的条件与参数，以及替身对 Access SQL 的改写
    /// </summary>
    public class FilterTests
    {
        [Fact]
        public void InfoFilterWritesEveryConditionWithMatchingParameters()
        {
            t_InfoObj.FileterSql f = new t_InfoObj.FileterSql();
            f.Sn = "5";
            f.Types = "2";
            f.Title = "news";
            f.OrderByField = "a.sort,[Title]";
            f.OrderBySort = " desc ";
            // Sn, Types and Title each add an "and" clause after "1=1", and Title is wrapped in
            // '%' on both sides. The order-by field and sort are appended as given, so " desc "
            // leaves two spaces before desc.
            Assert.Equal("1=1 and Sn=@Sn and Types=@Types and Title like '%'+@Title+'%' order by a.sort,[Title]  desc ", f.GetFilter());
            IDataParameter[] p = f.GetParamenters();
            Assert.Equal(new[] { "@Sn", "@Types", "@Title" }, System.Array.ConvertAll(p, x => x.ParameterName));
            // p[2] is Title because parameters follow clause order, and its value is the raw text
            // without the wildcards.
            Assert.Equal("news", p[2].Value);
        }

        [Fact]
        public void FilterUsedAgainGivesTheSameTextAndParameters()
        {
            t_LinksObj.FileterSql links = new t_LinksObj.FileterSql();
            links.Sn = "3";
            links.WebUrl = "http://a.example";
            links.OrderByField = "sort";
            links.OrderBySort = "asc";
            Assert.Equal(links.GetFilter(), links.GetFilter());
            links.GetParamenters();
            // A second call still gives 2, not 4, so parameters do not pile up across calls.
            Assert.Equal(2, links.GetParamenters().Length);

            t_DemandObj.FileterSql demand = new t_DemandObj.FileterSql();
            demand.username = "wang";
            Assert.Equal(demand.GetFilter(), demand.GetFilter());
            demand.GetParamenters();
            Assert.Single(demand.GetParamenters());

            t_InfoObj.FileterSql info = new t_InfoObj.FileterSql();
            info.Types = "3";
            // An empty Title adds neither a clause nor a parameter, which leaves only the Types
            // parameter.
            info.Title = "";
            Assert.Equal(info.GetFilter(), info.GetFilter());
            info.GetParamenters();
            Assert.Single(info.GetParamenters());

            t_BookObj.FileterSql book = new t_BookObj.FileterSql();
            t_MyNewObj.FileterSql news = new t_MyNewObj.FileterSql();
            t_SuccCaseObj.FileterSql cases = new t_SuccCaseObj.FileterSql();
            book.Sn = news.Sn = cases.Sn = "2";
            foreach (RALVIBEX.Dal.Base.IFilter f in new RALVIBEX.Dal.Base.IFilter[] { book, news, cases })
                Assert.Equal(f.GetFilter(), f.GetFilter());
        }

        [Fact]
        public void UnsafeOrderByIsLeftOut()
        {
            t_InfoObj.FileterSql info = new t_InfoObj.FileterSql();
            info.Types = "";
            info.Title = "";
            info.OrderByField = "Sn;drop table Info";
            info.OrderBySort = "DESC";
            // The semicolon makes the whole order-by clause drop out. With Types and Title empty,
            // only "1=1" remains and there are no parameters.
            Assert.Equal("1=1", info.GetFilter());
            Assert.Empty(info.GetParamenters());

            t_DemandObj.FileterSql demand = new t_DemandObj.FileterSql();
            demand.OrderByField = "a, b";
            demand.OrderBySort = "asc";
            // A comma followed by a space is rejected, even though "a.sort,[Title]" without a
            // space was accepted above.
            Assert.Equal("1=1", demand.GetFilter());

            t_MyNewObj.FileterSql news = new t_MyNewObj.FileterSql();
            news.OrderByField = "Sn";
            news.OrderBySort = "up";
            // The plain field "Sn" is still dropped because "up" is not accepted as a sort
            // direction.
            Assert.Equal("1=1", news.GetFilter());
        }

        [Fact]
        public void LikeSearchMatchesPartOfTheTitleOnly()
        {
            Db db = new Db();
            // Both rows have Types 3. The empty Types filter adds no condition, so only the like
            // match on Title separates them.
            db.Sql("INSERT INTO Info(Title, Types) VALUES('我的网站建设', 3); INSERT INTO Info(Title, Types) VALUES('别的', 3)");
            t_InfoObj.FileterSql f = new t_InfoObj.FileterSql();
            f.Types = "";
            f.Title = "网站";
            t_InfoQueryView q = new t_InfoQueryView();
            q.Filter = f;
            DataTable t = db.Run(q).Items.Tables[0];
            Assert.Single(t.Rows);
            Assert.Equal("我的网站建设", t.Rows[0]["Title"]);
        }

        [Fact]
        public void TopOneWithFilterReadsTheFilteredRow()
        {
            Db db = new Db();
            // The test expects the inserted row to be the one whose Sn is 2.
            db.Sql("INSERT INTO Config(SiteName) VALUES('二')");
            t_ConfigObj.FileterSn f = new t_ConfigObj.FileterSn();
            f.Sn = "2";
            t_ConfigQuery q = new t_ConfigQuery();
            q.Filter = f;
            DataTable t = db.Run(q).Items.Tables[0];
            Assert.Single(t.Rows);
            Assert.Equal("二", t.Rows[0]["SiteName"]);
        }

        [Fact]
        public void SnFilterSelectsOneRowAndSourcesByType()
        {
            // No rows are inserted here. The expected counts and names come from rows that the
            // schema script itself creates.
            Db db = new Db();
            t_SourcesObj.FileterTypes types = new t_SourcesObj.FileterTypes();
            types.Types = "1";
            t_SourcesQuery q = new t_SourcesQuery();
            q.Filter = types;
            DataTable t = db.Run(q).Items.Tables[0];
            Assert.Equal(2, t.Rows.Count);
            // Column index 1 is the second column of the Sources table.
            Assert.Equal("建站知识", t.Rows[0][1]);

            t_SourcesObj.FileterSourceID id = new t_SourcesObj.FileterSourceID();
            id.SourceID = "2";
            t_SourcesQuery one = new t_SourcesQuery();
            one.Filter = id;
            Assert.Equal("转载", db.Run(one).Items.Tables[0].Rows[0][1]);
        }
    }
}
