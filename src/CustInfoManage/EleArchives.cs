/*
 * Holds one archived file for the image manager: its raw bytes, metadata, a preview picture and
 * the search-key values its business type calls for. One constructor reads a local file for
 * upload; the other rebuilds the object from a stored row and its bytes. Both try to decode the
 * bytes as an image and, when that fails, fall back to a shell icon and mark the file as not a
 * picture. ConvertToDataSet turns the metadata back into a one-row table for saving, and the
 * finalizer removes any temp copy the object wrote.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using Fenbevel.Client;

using Fenbevel.ImageManage.InfoType;

namespace Fenbevel.ImageManage.CustInfoManage
{
	/// <summary>
	/// 影像司法档案
	/// </summary>
	public class EleArchives
	{
		public byte[] data=null; //图象数据
		public string FullName="";	//实际文件全名

		public string InfoType="";
		public string BusinessType="";
		public System.Drawing.Image Picture=null;
		private bool isPic=true;
		private bool isTempFile=false;	//FullName是本类写入的临时文件

		public string ImageIndex="";	//影像序号
		public string ImageRemark="";	//影像说明
		public string ImageUploadMan="";	//上传人
		public string ImageUploadTime="";	//上传时间
		public long ImageSize=0;	//影像大小
		public string FileExt="";	//文件类型
		
		public string[] PicinfoKey=null; //搜寻字

		/// <summary>
		/// Search-key definitions for BusinessType; PicinfoKey holds one value per item, in the
		/// same order.
		/// </summary>
		private InfoType.ImageFindKeyInputItem[] items=null;

		private string TempPath = System.IO.Path.GetTempPath();

		/// <summary>
		/// new
		/// </summary>
		public EleArchives(string filepath,string info_type,string business_type)
		{

			InfoType=info_type;
			BusinessType=business_type;

			FileInfo f=new FileInfo(filepath);

			// Size in kilobytes, rounded up: 1025 bytes gives (1025+1023)/1024 = 2.
			ImageSize=(f.Length+1023)/1024;
			FileExt=f.Extension;
			ImageUploadMan=ClientInfo.user_code;

			data=new byte[f.Length];
			FileStream fs=f.OpenRead();
			fs.Read(data,0,data.Length);
			fs.Close();

			try
			{
				System.IO.MemoryStream ms=new MemoryStream(data);							   
				// A copy, as Mono's Label draws no picture decoded from a JPEG.
				using (Image img=Image.FromStream(ms)) Picture=new Bitmap(img);
			}
			catch
			{	
				// For a non-image file FullName points at the user's own file, which the finalizer
				// leaves alone.
				isPic=false;
				FullName=f.FullName;
				SHFileInfo shellInfo= new SHFileInfo();
				Picture=shellInfo.GetIcon(f.FullName,SHGFI.SHGFI_LARGEICON).ToBitmap();
			}
		
			InfoType.ImageFindKeyInputConfig c=new InfoType.ImageFindKeyInputConfig();
			items=c.GetItems(BusinessType);

			PicinfoKey=new string[items.Length];
			for(int i=0;i<items.Length;++i)
				PicinfoKey[i]="";		
		}

		/// <summary>
		/// new
		/// </summary>
		/// <param name="filedata">图象数据</param>
		public EleArchives(DataRow picinfo,byte[] filedata)
		{
			InfoType=picinfo["INFO_TYPE"].ToString();
			BusinessType=picinfo["BUSINESS_TYPE"].ToString();
			FileExt=picinfo["FILEEXT"].ToString();
			// An unparsable size leaves ImageSize at 0.
			long.TryParse(picinfo["PIC_SIZE"].ToString(),out ImageSize);
			ImageUploadMan=picinfo["UPLOAD_MAN"].ToString();
			ImageUploadTime=picinfo["UPLOAD_TIME"].ToString();
			ImageRemark=picinfo["REMARK"].ToString();
			ImageIndex=picinfo["IMAGE_INDEX_NO"].ToString();

			this.data=filedata;

			if(data.Length>0)
			{
				try
				{
					System.IO.MemoryStream ms=new MemoryStream(data);							   
					// A copy, as Mono's Label draws no picture decoded from a JPEG.
					using (Image img=Image.FromStream(ms)) Picture=new Bitmap(img);
				}
				catch
				{
					isPic=false;
					//写入缓存目录
					FileInfo f=new FileInfo(TempPath+ClientInfo.SerialNumber+FileExt);
					FullName=f.FullName;
					isTempFile=true;
					FileStream fs=f.OpenWrite();
					fs.Write(data,0,data.Length);
					fs.Close();

					SHFileInfo shellInfo= new SHFileInfo();
					Picture=shellInfo.GetIcon(f.FullName,SHGFI.SHGFI_LARGEICON).ToBitmap();
				}
			}
			else
			{
				// No bytes gives a 1×1 blank picture, and IsPicture stays true.
				Picture=new Bitmap(1,1);
			}			

			InfoType.ImageFindKeyInputConfig c=new InfoType.ImageFindKeyInputConfig();
			items=c.GetItems(BusinessType);
			PicinfoKey=new string[items.Length];
			for(int i=0;i<PicinfoKey.Length;++i)
				PicinfoKey[i]=picinfo[items[i].STORAGE_FIELD_NAME].ToString();		
		}


		public DataSet ConvertToDataSet(string sn)
		{
			DataTable t=new DataTable();
			t.Columns.Add("INFO_TYPE");
			t.Columns.Add("BUSINESS_TYPE");
			t.Columns.Add("FILEEXT");
			t.Columns.Add("PIC_SIZE");
			t.Columns.Add("UPLOAD_MAN");
			t.Columns.Add("UPLOAD_TIME");
			t.Columns.Add("REMARK");
			t.Columns.Add("IMAGE_INDEX_NO");
			t.Columns.Add("STORE_TYPE");
			t.Columns.Add("FILE_PATH");
			for(int i=0;i<items.Length;++i)
				t.Columns.Add(items[i].STORAGE_FIELD_NAME);

			DataRow n=t.NewRow();
			t.Rows.Add(n);

			n["INFO_TYPE"]=InfoType;
			n["BUSINESS_TYPE"]=BusinessType;
			n["FILEEXT"]=FileExt;
			n["PIC_SIZE"]=ImageSize;
			// UPLOAD_MAN is always the current user and IMAGE_INDEX_NO is the given sn, not the
			// values held in this object. STORE_TYPE and FILE_PATH are left unset.
			n["UPLOAD_MAN"]=ClientInfo.user_code;
			n["UPLOAD_TIME"]=ImageUploadTime;
			n["REMARK"]=ImageRemark;
			n["IMAGE_INDEX_NO"]=sn;

			for(int i=0;i<PicinfoKey.Length;++i)
				n[items[i].STORAGE_FIELD_NAME]=PicinfoKey[i];

			DataSet ds=new DataSet();
			ds.Tables.Add(t);
			return ds;						
		}

		public bool IsPicture
		{
			get
			{
				return isPic;
			}
		}

		~EleArchives()
		{
			// Only the temp copy written by the second constructor is deleted, so a user's own
			// file picked in the first constructor is never removed, wherever it lies.
			if(isTempFile&&FullName.Length>0&&FullName.StartsWith(TempPath)) 
			{
				try
				{
					if(File.Exists(FullName))File.Delete(FullName);
				}
				catch
				{ }
			}
		}
	}
}
