/*
 * Scans an HTML string for image tags, downloads each remote image into a site folder and rewrites
 * the HTML to point at the saved copies. Get pulls every src value, drops repeats that differ only
 * in case, and passes each URL to the private GetImage. GetImage filters the URL, fetches it and
 * writes the file under a name built from GetRndName plus an index. Each successful download is
 * cached by its lower-cased URL and added to the list exposed by Files. Set Text, and optionally
 * Folder and LocalDomains, before calling Get, then read Text back.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace PELBEZA.MemberWeb
{
	/// <summary>
	/// ImageToLocal 的摘要说明。
	/// </summary>
	public class ImageToLocal
	{
		public ImageToLocal()
		{
			this.text ="";
			this.localDomains= new string[0] ;
			this.folder = "upload";
			this.ht = new Hashtable();
			this.alFiles = new ArrayList();
		}

		#region private
		/// <summary>
		/// Returns the saved relative path, or null when the URL is skipped or any step throws,
		/// since the catch swallows every exception.
		/// </summary>
		private string GetImage(string url,string fileName)
		{
			// A URL already fetched by this instance is answered from the cache without a new
			// request.
			if(ht[url.ToLower()]!=null)
				return ht[url.ToLower()].ToString();
			if(!IsGet(url))
			{
				return null;
			}
			try{
				HttpWebResponse wr=null; 
				if(url.IndexOf("http://")!=0 && url.IndexOf("https://")!=0)
				{
					return null;
				}
				// Compares the last three characters in any case, so a URL ending in swf is
				// skipped.
				if(url.Substring(url.Length-3,3).ToLower()=="swf")
					return null;
				// The host is resolved before any connection is made. A host with no addresses, or
				// with any non-public address, is skipped.
				if(!IsPublicHost(new Uri(url)))
					return null;
				HttpWebRequest req=(HttpWebRequest)WebRequest.Create(url);
				// Redirects are not followed, so a 3xx answer fails the status check below and
				// nothing is saved.
				req.AllowAutoRedirect=false;
				// The Referer is the URL up to and including its last slash, which is the image's
				// directory.
				req.Referer=url.Substring(0,url.LastIndexOf("/")+1);
				wr=(HttpWebResponse)req.GetResponse(); 
				if(wr.StatusCode!=HttpStatusCode.OK)
				{
					wr.Close();
					return null;
				}
				Stream s=wr.GetResponseStream(); 
				BinaryReader r=new BinaryReader(s); 
				byte[] aryBy=new byte[256]; 
				// The first block is read before the file is opened. The loop below writes it and
				// then keeps reading 256 bytes at a time until Read returns 0.
				int readbyte=r.Read(aryBy,0,256);
				string ctype=wr.ContentType;
				// The extension comes from the response content type, not from the URL. Any other
				// type falls back to .jpg.
				switch(ctype)
				{
					case "image/jpeg":
						fileName+=".jpg";
						break;
					case "image/gif":
						fileName+=".gif";
						break;
					case "image/png":
						fileName+=".png";
						break;
					case "image/bmp":
						fileName+=".bmp";
						break;
					case "image/tiff":
						fileName+=".tif";
						break;
					default:
						fileName+=".jpg";
						break;
				}
				// MapPath resolves the relative name under the site root. If the folder does not
				// exist, FileStream throws and the catch returns null.
				FileStream fs=new FileStream(HttpContext.Current.Server.MapPath(fileName),FileMode.Create); 
				BinaryWriter  w=new BinaryWriter(fs); 
				while(readbyte>0) 
				{ 
					w.Write(aryBy,0,readbyte); 
					readbyte=r.Read(aryBy,0,256); 
				} 
				wr.Close(); 
				fs.Close(); 
				// Only files that were actually written are recorded for Files.
				alFiles.Add(fileName);
			return fileName;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Builds 10 digits of the current time, down to the minute, followed by a number from 1000
		/// to 9998, giving 14 digits in all.
		/// </summary>
		private string GetRndName()
		{
			string date=DateTime.Now.ToString("yyMMddHHmm");
			Random rnd = new Random();
			int num = rnd.Next(1000, 9999);
			return date+num.ToString(); 
		}

		/// <summary>
		/// Returns false when the URL contains any non-empty LocalDomains entry as a plain
		/// substring anywhere in it. Images already on those hosts are therefore left as they are.
		/// </summary>
		private bool IsGet(string url)
		{
				for(int i=0;i< localDomains.Length ;i++)
					if(localDomains[i]!="" && url.IndexOf(localDomains[i])>-1)
						return false;
				return true;
		}

		/// <summary>
		/// Every resolved address must pass, so a single failing address rejects the whole host.
		/// </summary>
		private bool IsPublicHost(Uri uri)
		{
			IPAddress[] addrs = Dns.GetHostAddresses(uri.DnsSafeHost);
			if(addrs.Length==0)
				return false;
			foreach(IPAddress ip in addrs)
			{
				if(IPAddress.IsLoopback(ip) || ip.Equals(IPAddress.Any) || ip.Equals(IPAddress.IPv6Any))
					return false;
				byte[] b = ip.GetAddressBytes();
				// Unique-local IPv6 addresses match (b[0] & 0xfe) == 0xfc, which covers fc00 to
				// fdff. An IPv4-mapped address (ten zero bytes, then ff ff) is unwrapped to its
				// last four bytes and checked by the IPv4 rules. Any other IPv6 address that
				// reaches this point is accepted.
				if(ip.AddressFamily==AddressFamily.InterNetworkV6)
				{
					if(ip.IsIPv6LinkLocal || ip.IsIPv6SiteLocal || (b[0] & 0xfe)==0xfc)
						return false;
					bool mapped = b[10]==0xff && b[11]==0xff;
					for(int k=0;k<10;k++)
						if(b[k]!=0) mapped=false;
					if(!mapped)
						continue;
					b = new byte[]{b[12],b[13],b[14],b[15]};
				}
				// Rejects addresses starting 0, 10 or 127, and the ranges 172.16–172.31, 192.168,
				// 169.254 and 100.64–100.127.
				if(b[0]==0 || b[0]==10 || b[0]==127 || (b[0]==172 && b[1]>=16 && b[1]<=31)
					|| (b[0]==192 && b[1]==168) || (b[0]==169 && b[1]==254) || (b[0]==100 && b[1]>=64 && b[1]<=127))
					return false;
			}
			return true;
		}
		#endregion
		#region public
		public void Get()
		{
			Regex reg = new Regex(@"<img",RegexOptions.IgnoreCase|RegexOptions.Compiled|RegexOptions.Singleline); 
			// Text with no img tag is left unchanged and nothing is fetched.
			if (!reg.IsMatch(text))return;
			string rndName = GetRndName();
			ArrayList distinctlist=new ArrayList();
			ArrayList backuplist=new ArrayList();
			// Captures the src value that follows src= between matching quotes.
			reg=new Regex("<img[^>]+?src=(?<quot>['\"]?)(?<url>.+?)\\k<quot>",RegexOptions.IgnoreCase|RegexOptions.Compiled|RegexOptions.Singleline); 
			MatchCollection match=reg.Matches(text);
			for(int i=0;i<match.Count;i++)
			{
				backuplist.Add(match[i].Result("${url}"));
			}
			// Sorting puts repeated URLs next to each other, so the loop below only compares each
			// URL, ignoring case, with the last entry it kept.
			backuplist.Sort();

			//去掉重复项
			for(int i=0;i< backuplist.Count; i++)
				if(distinctlist.Count==0)
					distinctlist.Add(backuplist[i]);
				else
					if(distinctlist[distinctlist.Count-1].ToString().ToLower()!=backuplist[i].ToString().ToLower())
						distinctlist.Add(backuplist[i]);
			backuplist.Clear();
			for(int i=0;i<distinctlist.Count;i++)
			{
				// The index keeps names distinct within one call; for example, index 3 gives
				// rndName followed by 3, before the extension is added.
				string url = GetImage(distinctlist[i].ToString(),folder + "/" + rndName + i);
				if(url!=null && url!="")
				{
					ht[distinctlist[i].ToString().ToLower()]=url;
					// Replace swaps every exact occurrence in the HTML, so all tags that use this
					// URL point at the saved copy.
					text = text.Replace(distinctlist[i].ToString(),url);
				}
			}	
			distinctlist.Clear();
		}

		/// <summary>
		/// Downloads one URL under a fresh random name without touching Text.
		/// </summary>
		public string GetImage(string url)
		{
			return GetImage(url,folder + "/" + GetRndName());
		}
		#endregion
		#region  property
		public string[] Files
		{
			// Copies the list into a new array. Each entry is the relative name that was passed to
			// MapPath, including its extension.
			get{return (string[])this.alFiles.ToArray(Type.GetType("System.String"));}
		}

		public string Folder
		{
			set{this.folder= value;}
			get{return this.folder;}

		}

		public string[] LocalDomains
		{
			set{this.localDomains = value;}
			get{return this.localDomains;}
		}

		public string Text
		{
			set{this.text= value;}
			get{return this.text;}
		}

		#endregion
		#region  method


		/// <summary> 
		/// 首图 
		/// </summary> 
		/// <returns>string</returns> 
		public string FirstImage() 
		{ 
            // Returns the first src value without downloading it. Returns null when there is no
            // img tag or no match.
            Regex reg = new Regex(@"<img", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            if (!reg.IsMatch(text))return null;
			string rndName = GetRndName();
			ArrayList distinctlist=new ArrayList();
			ArrayList backuplist=new ArrayList();
			reg=new Regex("<img[^>]+?src=(?<quot>['\"]?)(?<url>.+?)\\k<quot>",RegexOptions.IgnoreCase|RegexOptions.Compiled|RegexOptions.Singleline); 
			MatchCollection match=reg.Matches(text);
			if(match.Count>0)
				return match[0].Result("${url}");
			else
				return null;
		}
		/// <summary> 
		/// 全部图片 
		/// </summary> 
		/// <returns>string[]</returns> 
		public string[] AllImage() 
		{ 
            // Returns every src value in document order, duplicates included. Returns null when
            // the text has no img tag, and an empty array when tags exist but none match.
            Regex reg = new Regex(@"<img", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            if (!reg.IsMatch(text))return null;
			string rndName = GetRndName();
			ArrayList distinctlist=new ArrayList();
			ArrayList backuplist=new ArrayList();
			reg=new Regex("<img[^>]+?src=(?<quot>['\"]?)(?<url>.+?)\\k<quot>",RegexOptions.IgnoreCase|RegexOptions.Compiled|RegexOptions.Singleline); 
			MatchCollection match=reg.Matches(text);
			string[] imgArray = new string[match.Count];
			for(int i=0;i<match.Count;i++)
			{
				imgArray[i] = match[i].Result("${url}");
			}
			return imgArray;
		}
		#endregion
		#region private variables

		private ArrayList alFiles;
		private string folder;
		/// <summary>
		/// Maps a lower-cased source URL to its saved path. It lives as long as the instance, so a
		/// reused instance skips repeat downloads.
		/// </summary>
		private Hashtable ht;
		private string[] localDomains;
		private string text;






		#endregion
	}
}
