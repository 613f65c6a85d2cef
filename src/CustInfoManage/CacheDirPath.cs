using System;
using System.Data;
using System.IO;
using Fenbevel.Client;

namespace Fenbevel.ImageManage.CustInfoManage
{
	/// <summary>
	/// 影像缓存目录路径
	/// </summary>
	public class CacheDirPath
	{
		private const string filename = "cachedirpath.xml";
		private string CacheDir = ClientInfo.UserAppDataPath;
		/// <summary>
		/// Static, so the settings file is read once per process and every instance shares and
		/// edits the same row.
		/// </summary>
		private static DataSet data = null;
		
		//假如已经登陆共享目录，则不再登陆
		private static bool islogin=false;
		
		public CacheDirPath()
		{
			if(data==null)
			{
				data=new DataSet();
				if(File.Exists(CacheDir+filename))
					data.ReadXml(CacheDir+filename);
				else
				{
					data.Tables.Add("CacheDirPath");
					data.Tables[0].Columns.Add("dirpath");
					data.Tables[0].Columns.Add("username");
					data.Tables[0].Columns.Add("password");
					
					// A single empty row is added because every property reads and writes Rows[0].
					data.Tables[0].Rows.Add(data.Tables[0].NewRow());
				}
			}
		}

		#region 基本信息操作
		/// <summary>
		/// 共享目录的UNC路径 或 本地目录
		/// </summary>
		public string DirPath
		{
			get
			{
				string path=data.Tables[0].Rows[0]["dirpath"].ToString();
				// An empty path stays empty so callers can test for "not set"; any other path gets
				// a trailing separator (the platform's own, so paths read back from the folder
				// start with the folder itself under Mono too).
				if(!(path.Length==0 || path.EndsWith(Path.DirectorySeparatorChar.ToString())))path+=Path.DirectorySeparatorChar;
				return path;
			}
			set
			{
				data.Tables[0].Rows[0]["dirpath"]=value;
				//目录改了，须重新登陆
				islogin=false;
			}
		}

		public bool IsNetPath
		{
			get
			{
				return CheckIsNetPath(DirPath);
			}
		}

		public bool CheckIsNetPath(string path)
		{
			return path.StartsWith(@"\\");
		}

		/// <summary>
		/// 登录网络共享目录
		/// </summary>
		public string GetDirPathAndLogin()
		{
			if(DirPath.Length==0)
			{
			   FrmDirPathSet frm=new FrmDirPathSet();
			   frm.ShowDialog();
			   // Checked again after the dialog closes; still empty means the user set nothing,
			   // and an exception is raised.
			   if(DirPath.Length==0)
				   throw new Exception("缓存目录未设置!");
			}
			
			if(IsNetPath) //由用户给出登录信息
			{
				if(!islogin)
				{
					string netpath=this.DirPath;
					// The trailing separator added by DirPath is removed before the login call.
					netpath=netpath.Substring(0,netpath.Length-1);
					
					if(!ClientInfo.NetLogin(netpath,Username,Password))
						throw new Exception("登录网络共享目录失败!");					
					islogin=true;
				}
			}
			return DirPath;
		}

		/// <summary>
		/// 共享目录的登陆用户名
		/// </summary>
		public string Username
		{
			get
			{
				return data.Tables[0].Rows[0]["username"].ToString();
			}
			set
			{
				data.Tables[0].Rows[0]["username"]=value;
			}
		}

		/// <summary>
		/// 共享目录的登陆口令
		/// </summary>
		public string Password
		{
			get
			{
				return data.Tables[0].Rows[0]["password"].ToString();
			}
			set
			{
				data.Tables[0].Rows[0]["password"]=value;

			}
		}

		#endregion

		/// <summary>
		/// 保存到缓存中
		/// </summary>
		public void Save()
		{
			data.WriteXml(CacheDir+filename);
		}
	}
}
