/*
 * Serves a five-character verification code as a GIF image and stores the code in session state
 * under "verifycode" for later comparison. A first, non-postback request generates the code, draws
 * it with noise lines, noise pixels and a border, writes the image bytes and ends the response.
 * Generation must happen before drawing because the image is built from the returned string. A
 * button handler separately reports whether the text box content matches a username pattern.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace PELBEZA.MemberWeb
{
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;

		/// <summary>
		/// Response.End stops processing after the image is written, so no page markup follows the
		/// GIF bytes.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				CreateCheckCodeImage(GenerateCheckCode());
				Response.End();
			}
		}
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}

		//随机类
        private string GenerateCheckCode()
        {
            int number;
            char code;
            string checkCode = string.Empty;

            // Uses a cryptographic generator, so the code cannot be predicted from earlier codes.
            RandomNumberGenerator random = RandomNumberGenerator.Create();
            byte[] buffer = new byte[4];

            for (int i = 0; i <5; i++)
            {
                random.GetBytes(buffer);
                // Masking with int.MaxValue clears the sign bit, so the modulo results below are
                // never negative.
                number = BitConverter.ToInt32(buffer, 0) & int.MaxValue;

                // An even number gives digit number % 10, which is itself even, e.g. 14 gives '4'.
                // An odd number gives 'A' + number % 26 with an odd offset, e.g. 27 gives 'B'.
                if (number % 2 == 0)
                    code = (char)('0' + (char)(number % 10));
                else
                    code = (char)('A' + (char)(number % 26));

                checkCode += code.ToString();
            }
            // Must be stored before the image is sent so a later request can compare the user's
            // input against it.
            Session["verifycode"] = checkCode;
            return checkCode;
        }

        //生成图片
        private void CreateCheckCodeImage(string checkCode)
        {
            if (checkCode == null || checkCode.Trim() == String.Empty)
                return;

            // Width is 12.5 pixels per character rounded up, so five characters give Ceiling(62.5)
            // = 63 by 22 pixels.
            System.Drawing.Bitmap image = new System.Drawing.Bitmap((int)Math.Ceiling((checkCode.Length * 12.5)), 22);
            Graphics g = Graphics.FromImage(image);

            // The finally block disposes the Graphics and Bitmap even if drawing or writing
            // throws.
            try
            {
                //生成随机生成器
                Random random = new Random();

                //清空图片背景色
                g.Clear(Color.White);

                //画图片的背景噪音线
                for (int i = 0; i < 25; i++)
                {
                    int x1 = random.Next(image.Width);
                    int x2 = random.Next(image.Width);
                    int y1 = random.Next(image.Height);
                    int y2 = random.Next(image.Height);

                    g.DrawLine(new Pen(Color.Silver), x1, y1, x2, y2);
                }

                Font font = new System.Drawing.Font("Arial", 12, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height),
                 Color.Blue, Color.DarkRed, 1.2f, true);
                g.DrawString(checkCode, font, brush, 2, 2);

                //画图片的前景噪音点
                for (int i = 0; i < 100; i++)
                {
                    int x = random.Next(image.Width);
                    int y = random.Next(image.Height);

                    // Color.FromArgb on a random int gives each noise pixel a random colour and
                    // alpha.
                    image.SetPixel(x, y, Color.FromArgb(random.Next()));
                }

                //画图片的边框线
                g.DrawRectangle(new Pen(Color.Silver), 0, 0, image.Width - 1, image.Height - 1);

                //保存图片数据
                MemoryStream stream = new MemoryStream();
                // Encoded into memory first so the bytes can be written in one BinaryWrite after
                // the response is cleared.
                image.Save(stream, ImageFormat.Gif);

                //输出图片流
                Response.ClearContent();
                Response.ContentType = "image/Gif";
                Response.BinaryWrite(stream.ToArray());
            }
            finally
            {
                g.Dispose();
                image.Dispose();
            }
        }

        /// <summary>
        /// Shows "True" or "False". At least two characters are needed: "a_1" matches, while "a"
        /// and "a_" do not because the last character must be a letter or digit.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            //将1. ^以字母开头：^([a-zA-Z]+) 
            //2. 第二和随后的字符是字母数字或下划线之一：([a-zA-Z0-9_]*) 
            //3. 结尾处是字母或者数字):([a-zA-Z0-9]+)$

            Label1.Text = Regex.IsMatch(TextBox1.Text, @"^([a-zA-Z]+)([a-zA-Z0-9_]*)([a-zA-Z0-9]+)$").ToString();

        }

	}
}
