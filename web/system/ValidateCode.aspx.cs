using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI;

/// <summary>
/// 验证码图片：每次请求生成新的验证码，存入Session["code"]，并画成图片。
/// </summary>
public class system_ValidateCode : Page
{
    private static readonly Random random = new Random();

    protected void Page_Load(object sender, EventArgs e)
    {
        string code;
        lock (random)
        {
            code = random.Next(1000, 10000).ToString();
        }
        Session["code"] = code;

        using (Bitmap image = new Bitmap(60, 24))
        using (Graphics g = Graphics.FromImage(image))
        using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
        using (MemoryStream stream = new MemoryStream())
        {
            g.Clear(Color.White);
            g.DrawString(code, font, Brushes.Black, 6, 3);
            image.Save(stream, ImageFormat.Png);
            Response.Clear();
            Response.ContentType = "image/png";
            Response.BinaryWrite(stream.ToArray());
            Response.End();
        }
    }
}
