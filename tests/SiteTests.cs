using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using VelriMex.DAL;
using VelriMex.DBUtility;
using VelriMex.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelriMex.Tests
{
    /// <summary>
    /// One test for each page or library job of the site, through the site that run.sh serves, then
    /// the rules they rest on.
    /// </summary>
    public class SiteTests
    {
        private static readonly Browser admin = Browser.Admin();

        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        private static string LastMessage()
        {
            using (var reader = SQLHelper.ExecuteReader("select top 1 messageTitle from messageInfo order by messageId desc"))
            {
                return reader.Read() ? reader[0].ToString() : null;
            }
        }

        [Fact]
        public void HomePageListsLatestNewsAndCategoryBlocks()
        {
            string title = Unique("home");
            int type = admin.AddCategory(Unique("type"));
            admin.AddNews(type, title);
            string page = new Browser().Text("Default.aspx");
            Assert.Contains("Article.aspx?id=" + Browser.LatestNewsId(type) + "'>" + title + "</a>", page);
            Assert.Contains("List.aspx?id=28", page);
            Assert.Contains("name=\"messageMessageCoutent\"", page);
        }

        [Fact]
        public void CategoryListPagesBy36()
        {
            string name = Unique("list");
            int type = admin.AddCategory(name);
            for (int i = 0; i < 37; i++) admin.AddNews(type, name + "-" + i);
            var visitor = new Browser();
            string first = visitor.Text("List.aspx?id=" + type).Split(new[] { "最新文章" }, StringSplitOptions.None)[0];
            Assert.Matches(@"<title>\s*" + name + "论文", first);
            Assert.Equal(36, Count(first, "Article.aspx?id="));
            Assert.Contains("<span id=\"lblNowPage\">1</span>页/共<span id=\"lblAllPage\">2</span>", first);
            Assert.Contains("List.aspx?pageNo=2&amp;&amp;id=" + type, first);
            string second = visitor.Text("List.aspx?pageNo=2&&id=" + type).Split(new[] { "最新文章" }, StringSplitOptions.None)[0];
            Assert.Equal(1, Count(second, "Article.aspx?id="));
            Assert.Contains(name + "-0</a>", second);
            Assert.Contains("List.aspx?pageNo=1&amp;&amp;id=" + type, second);
        }

        [Fact]
        public void ArticleShowsTitleKeywordsContentAndCategory()
        {
            string name = Unique("cat"), title = Unique("article");
            int type = admin.AddCategory(name);
            admin.AddNews(type, title);
            string page = new Browser().Text("Article.aspx?id=" + Browser.LatestNewsId(type));
            Assert.Matches(@"<title>\s*" + title + @"\s*</title>", page);
            Assert.Matches("name=\"keywords\" content=\"" + title + " keys\"|content=\"" + title + " keys\" name=\"keywords\"", page);
            Assert.Contains("<h1 id=\"h1Title\">" + title + "</h1>", page);
            Assert.Contains("<p>" + title + " content</p>", page);
            Assert.Contains("href=\"List.aspx?id=" + type + "\">" + name + "</a>", page);
            Assert.Matches(@"<span id=""lblData"">\d{4}-\d\d-\d\d \d\d:\d\d:\d\d</span>", page);
        }

        [Fact]
        public void FlexFeedPagesAllNewsBy21()
        {
            admin.AddNews(admin.AddCategory(Unique("flex")), Unique("flex"));
            int count = NewsInfoService.FindAllNewsCounts();
            string page = new Browser().Text("flexTest.aspx?pageIndex=1");
            Assert.Contains("<pageIndex id=\"pageIndex\">1</pageIndex>", page);
            Assert.Contains("<pageCount id=\"pageCount\">" + (count + 20) / 21 + "</pageCount>", page);
            Assert.Equal(Math.Min(21, count), Count(page, "<item id="));
            Assert.Contains("<pageIndex id=\"pageIndex\">1</pageIndex>", new Browser().Text("flexTest.aspx"));
        }

        [Fact]
        public void GuestbookStoresSafeMessagesOnly()
        {
            var visitor = new Browser();
            string title = Unique("msg");
            string Post(string messageTitle, bool withContent = true)
            {
                var fields = new Dictionary<string, string>
                {
                    ["messageTitle"] = messageTitle, ["messageQQ"] = "12345", ["messageUserName"] = "visitor"
                };
                if (withContent) fields["messageMessageCoutent"] = "留言内容";
                return visitor.Post("message/Default.aspx", fields).Content.ReadAsStringAsync().Result;
            }
            Assert.Contains("留言成功了哦!", Post(title));
            Assert.Equal(title, LastMessage());
            Assert.Contains("不要试图注入本系统!", Post("x'; delete from messageInfo --"));
            Assert.DoesNotContain("留言成功了哦!", Post(Unique("missing"), false));
            Assert.Equal(title, LastMessage());
        }

        [Fact]
        public void CaptchaPutsANewCodeIntoTheSessionEachTime()
        {
            var visitor = new Browser();
            Assert.Equal("", visitor.Text("SessionCode.aspx").Trim());
            var codes = Enumerable.Range(0, 3).Select(i =>
            {
                var image = visitor.Get("system/ValidateCode.aspx");
                Assert.Equal("image/png", image.Content.Headers.ContentType.MediaType);
                Assert.Equal(0x89, image.Content.ReadAsByteArrayAsync().Result[0]);
                return visitor.Text("SessionCode.aspx").Trim();
            }).ToList();
            Assert.All(codes, code => Assert.Matches(@"^\d{4}$", code));
            Assert.True(codes.Distinct().Count() > 1);
        }

        [Fact]
        public void LoginChecksCodeThenUserAndPassword()
        {
            HttpResponseMessage Login(Browser browser, string password, string typed)
            {
                return browser.SubmitResponse("system/login.aspx", "txtUserName", "admin", "txtUserInfoPwd", password, "txtYanZhengMa", typed, "Button2", "登录");
            }
            var visitor = new Browser();
            string code = visitor.CaptchaCode();
            Assert.Contains("alert('您的验证码有误~')", Login(visitor, "velrimex", code + "1").Content.ReadAsStringAsync().Result);
            Assert.Contains("alert('您的验证码有误~')", Login(visitor, "velrimex", code).Content.ReadAsStringAsync().Result);
            code = visitor.CaptchaCode();
            Assert.Contains("alert('此用户不存在", Login(visitor, "wrong", code).Content.ReadAsStringAsync().Result);
            Assert.Contains("alert('您的验证码有误~')", Login(visitor, "velrimex", code).Content.ReadAsStringAsync().Result);
            Assert.Equal("/system/frame/main.aspx", Browser.Location(Login(visitor, "velrimex", visitor.CaptchaCode())));
            Assert.Contains("welcome.aspx", visitor.Text("system/frame/main.aspx"));
        }

        [Fact]
        public void AdminFrameNeedsASession()
        {
            string main = admin.Text("system/frame/main.aspx");
            foreach (string link in new[] { "top.aspx", "welcome.aspx", "../News/Default.aspx", "../News/addNews.aspx", "../News/addNewsType.aspx" })
                Assert.Contains("\"" + link + "\"", main);
            Assert.Contains("<span id=\"lblUserName\">admin</span>", admin.Text("system/frame/top.aspx"));
            var visitor = new Browser();
            Assert.Contains("location='../login.aspx'", visitor.Text("system/frame/main.aspx"));
            foreach (string page in new[] { "frame/top.aspx", "frame/welcome.aspx", "News/Default.aspx", "News/addNews.aspx", "News/updataNews.aspx?id=1", "News/addNewsType.aspx" })
                Assert.Equal("/system/login.aspx", Browser.Location(visitor.Get("system/" + page)));
        }

        [Fact]
        public void NewsListPagesBy30AndDeletesARow()
        {
            int type = admin.AddCategory(Unique("del"));
            admin.AddNews(type, Unique("del"));
            int id = Browser.LatestNewsId(type), count = NewsInfoService.FindAllNewsCounts();
            string list = admin.Text("system/News/Default.aspx");
            Assert.Contains("updataNews.aspx?id=" + id, list);
            Assert.Equal(Math.Min(30, count), Count(list, "updataNews.aspx?id="));
            Assert.Contains("<span id=\"lblAllPage\">" + (count + 29) / 30 + "</span>", list);
            string row = Browser.Hidden(list).First(f => f.Key.EndsWith("$lblId") && f.Value == id.ToString()).Key;
            var fields = Browser.Hidden(list);
            fields[row.Replace("$lblId", "$btnDelete")] = "删除";
            Assert.Equal("/system/News/Default.aspx", Browser.Location(admin.Post("system/News/Default.aspx", fields)));
            Assert.Null(NewsInfoService.FindANewsInfo(id));
        }

        [Fact]
        public void AddNewsSavesWithServerTimeAndAlerts()
        {
            int type = admin.AddCategory(Unique("add"));
            string title = Unique("add");
            string response = admin.AddNews(type, title);
            Assert.Contains("alert('添加成功！');location='addNews.aspx';", response);
            NewsInfo news = NewsInfoService.FindANewsInfo(Browser.LatestNewsId(type));
            Assert.Equal(title, news.NewsInfoTitle);
            Assert.Equal(title + " keys", news.NewsInfoKey);
            Assert.Equal("img.png", news.NewsInfoImg);
            Assert.Equal(type, news.NewsType.NewsTypeId);
            Assert.True(Math.Abs((DateTime.Now - DateTime.Parse(news.NewsInfoData)).TotalMinutes) < 5);
        }

        [Fact]
        public void EditNewsFillsTheFormAndUpdates()
        {
            int type = admin.AddCategory(Unique("old")), other = admin.AddCategory(Unique("new"));
            string before = Unique("edit");
            admin.AddNews(type, before);
            int id = Browser.LatestNewsId(type);
            string form = admin.Text("system/News/updataNews.aspx?id=" + id);
            Assert.Matches("<option selected=\"selected\" value=\"" + type + "\">", form);
            string title = Unique("edited");
            string response = admin.Submit("system/News/updataNews.aspx?id=" + id, "ddlNewsType", other.ToString(), "txtNewsTitle", title, "Button1", "修改");
            Assert.Contains("alert('修改成功成功！');location='Default.aspx';", response);
            NewsInfo news = NewsInfoService.FindANewsInfo(id);
            Assert.Equal(title, news.NewsInfoTitle);
            Assert.Equal(other, news.NewsType.NewsTypeId);
            Assert.Equal(before + " keys", news.NewsInfoKey);
        }

        [Fact]
        public void AddCategoryRejectsUnsafeNames()
        {
            string name = Unique("type");
            Assert.Contains("alert('添加成功！')", admin.Submit("system/News/addNewsType.aspx", "txtNewsTypeName", name, "Button1", "添加"));
            Assert.Contains(NewsTypeService.FindAllNewsType(), t => t.NewsTypeName == name);
            Assert.Contains("alert('请勿提交非法字符！')", admin.Submit("system/News/addNewsType.aspx", "txtNewsTypeName", name + "';--", "Button1", "添加"));
            Assert.DoesNotContain(NewsTypeService.FindAllNewsType(), t => t.NewsTypeName.StartsWith(name + "'"));
        }

        [Fact]
        public void CategoryRenameAndDelete()
        {
            int id = admin.AddCategory(Unique("dal"));
            string name = Unique("renamed");
            Assert.Equal(1, NewsTypeService.UpdateNewsType(new NewsType { NewsTypeId = id, NewsTypeName = name }));
            Assert.Equal(name, NewsTypeService.FindANewsType(id).NewsTypeName);
            Assert.Equal(1, NewsTypeService.DeleteNewsType(id));
            Assert.Null(NewsTypeService.FindANewsType(id));
        }

        [Fact]
        public void UnsafeOrUnknownIdsGoToTheHomePage()
        {
            var visitor = new Browser();
            foreach (string page in new[] { "Article.aspx?id=1'", "Article.aspx?id=abc", "Article.aspx?id=999999", "List.aspx?id=1;--", "List.aspx?id=999999" })
                Assert.Equal("/Default.aspx", Browser.Location(visitor.Get(page)));
        }
    }
}
