using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using VelriMex.DAL;

namespace VelriMex.Tests
{
    /// <summary>
    /// A visitor of the site with its own cookies; redirects are not followed, so a test sees them.
    /// </summary>
    public class Browser
    {
        private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("VELRIMEX_URL") ?? "http://127.0.0.1:8080/")
        };

        public HttpResponseMessage Get(string path)
        {
            return http.GetAsync(path).Result;
        }

        public string Text(string path)
        {
            return Get(path).Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage Post(string path, IEnumerable<KeyValuePair<string, string>> fields)
        {
            return http.PostAsync(path, new FormUrlEncodedContent(fields)).Result;
        }

        /// <summary>
        /// Loads a Web Forms page and posts it back with its hidden fields and the given fields.
        /// </summary>
        public HttpResponseMessage SubmitResponse(string path, params string[] nameValues)
        {
            var fields = Hidden(Text(path));
            for (int i = 0; i < nameValues.Length; i += 2) fields[nameValues[i]] = nameValues[i + 1];
            return Post(path, fields);
        }

        public string Submit(string path, params string[] nameValues)
        {
            return SubmitResponse(path, nameValues).Content.ReadAsStringAsync().Result;
        }

        public static Dictionary<string, string> Hidden(string page)
        {
            return Regex.Matches(page, @"<input type=""hidden""[^>]* name=""([^""]*)""[^>]* value=""([^""]*)""").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        }

        public static string Location(HttpResponseMessage response)
        {
            return response.Headers.Location == null ? null : response.Headers.Location.OriginalString;
        }

        /// <summary>
        /// Logs in as a user does: the captcha image, then the form. The code comes from the
        /// helper page that the test run alone adds to the site.
        /// </summary>
        public static Browser Admin()
        {
            var browser = new Browser();
            browser.Submit("system/login.aspx", "txtUserName", "admin", "txtUserInfoPwd", "velrimex",
                "txtYanZhengMa", browser.CaptchaCode(), "Button2", "登录");
            return browser;
        }

        /// <summary>
        /// Loads the captcha image, which puts a new code into the session, and reads that code.
        /// </summary>
        public string CaptchaCode()
        {
            Get("system/ValidateCode.aspx");
            return Text("SessionCode.aspx").Trim();
        }

        public int AddCategory(string name)
        {
            Submit("system/News/addNewsType.aspx", "txtNewsTypeName", name, "Button1", "添加");
            return NewsTypeService.FindAllNewsType().Last(t => t.NewsTypeName == name).NewsTypeId;
        }

        public string AddNews(int typeId, string title)
        {
            return Submit("system/News/addNews.aspx", "ddlNewsType", typeId.ToString(), "txtNewsTitle", title,
                "txtNewsKeys", title + " keys", "txtNewsContent", "<p>" + title + " content</p>", "txtNewsImg", "img.png", "Button1", "添加");
        }

        public static int LatestNewsId(int typeId)
        {
            return NewsInfoService.FindAllNewsInfo(1, 1, typeId)[0].NewsInfoId;
        }
    }
}
