/*
 * Form for adding a news item: for a signed-in user, the first request fills the type dropdown
 * from NewsTypeService, and the button builds a NewsInfo from the form fields and stores it with
 * NewsInfoService.AddNewsInfo, alerting on success.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VelriMex.DAL ;
using VelriMex.Model;
using System.Collections.Generic;
using VelriMex.Common;

public partial class Manager_News_addNews : System.Web.UI.Page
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
            //加载类型
            List<NewsType> typeList = NewsTypeService.FindAllNewsType();
            // Binding only when not posting back keeps the user's dropdown selection across the
            // postback.
            this.ddlNewsType.DataSource = typeList;
            this.ddlNewsType.DataBind();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string newsTitle = txtNewsTitle.Text;
        int newsType =Convert.ToInt32( ddlNewsType.SelectedValue);
        string newsKey = txtNewsKeys.Text;
        string newsContent = txtNewsContent.Text;
        string newsImg = txtNewsImg.Text;
        // The date is stored as the string from Utils.GetDateTime, taken at the moment of saving.
        string newsData = Utils.GetDateTime();
        
        NewsInfo news = new NewsInfo();
        news.NewsInfoTitle=newsTitle;
        // Only the type id is set on this NewsType, taken from the dropdown's selected value.
        NewsType type=new NewsType();
        type.NewsTypeId=newsType;
        news.NewsType=type;
        news.NewsInfoKey = newsKey;
        news.NewsInfoContent = newsContent;
        news.NewsInfoImg = newsImg;
        news.NewsInfoData = newsData;
        
       int n=NewsInfoService.AddNewsInfo(news);
       if (n > 0)
       {
           // The script shows the alert, then loads a new empty form.
           Response.Write("<script Language=JavaScript>alert('添加成功！');location='addNews.aspx';</script>");
       }
    }
}
