/*
 * Edits one news item chosen by the id query value, for a signed-in user. The first request checks
 * the id with two Utils string checks, keeps it in lblNewsId, fills the type dropdown and loads
 * the record's fields into the form. The button then reads the id back from that label, rebuilds a
 * NewsInfo from the form and saves it with NewsInfoService.UpdateNewsInfo.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VelriMex.Common ;
using System.Collections.Generic;
using VelriMex.Model;
using VelriMex.DAL;

public partial class Manager_News_updataNews : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UserInfo info = (UserInfo)Session["userInfo"];
        if (info == null)
        {
            Response.Redirect("../login.aspx");
        }

        if (!IsPostBack)
        {
            string id = Request.QueryString["id"];

            if (!Utils.IsSafeSqlString(id))
            {
                 if (!Utils.IsSafeUserInfoString(id))
                 {
                     // The id is kept in the label so the postback handler can read it; the query
                     // string is not read again there.
                     lblNewsId.Text = id;
                     int iid = Convert.ToInt32(id);
                     //加载类型
                     List<NewsType> typeList = NewsTypeService.FindAllNewsType();
                     ddlNewsType.DataSource = typeList;
                     ddlNewsType.DataBind();

                     //根据Id查询 文章
                     NewsInfo newsInfo = NewsInfoService.FindANewsInfo(iid);
                     txtNewsTitle.Text = newsInfo.NewsInfoTitle;
                 
                     //找到更新前的类型
                     ddlNewsType.SelectedValue = newsInfo.NewsType.NewsTypeId.ToString();

                     txtNewsKeys.Text = newsInfo.NewsInfoKey;
                     txtNewsContent.Text = newsInfo.NewsInfoContent;
                     txtNewsImg.Text = newsInfo.NewsInfoImg;
                 }
            }
            else
            {
                // When IsSafeSqlString returns true for the id, the user is sent back to the list.
                Response.Redirect("Default.aspx");
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        int newsInfoId = Convert.ToInt32(lblNewsId.Text);
        string newsTitle = txtNewsTitle.Text;
        int newsTypeId = Convert.ToInt32(ddlNewsType.SelectedValue);
        string newsKey = txtNewsKeys.Text;
        string newsContent = txtNewsContent.Text;
        string newsImg = txtNewsImg.Text;
        // The stored date is replaced with the time of this update.
        string newsData = Utils.GetDateTime();

        NewsInfo news = new NewsInfo();
        news.NewsInfoId = newsInfoId;
        news.NewsInfoTitle = newsTitle;
        NewsType type=new NewsType();
        type.NewsTypeId=newsTypeId;
        news.NewsType = type;
        news.NewsInfoKey = newsKey;
        news.NewsInfoContent = newsContent;
        news.NewsInfoImg = newsImg;
        news.NewsInfoData = newsData;

        int n = NewsInfoService.UpdateNewsInfo(news);
        if (n > 0)
        {
            // The script shows the alert, then returns to the list.
            Response.Write("<script Language=JavaScript>alert('修改成功成功！');location='Default.aspx';</script>");
        }
    }
}
