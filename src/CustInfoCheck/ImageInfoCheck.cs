/*
 * Exposes two settings read from SysParamsDict and three calls that pass customer check updates
 * straight to BaseService.service. Nothing is cached: each property get builds a new
 * SysParamsDict, and the instance methods keep no state of their own.
 */
using System;
using Fenbevel.Services;

namespace Fenbevel.ImageManage.CustInfoCheck
{
	public class ImageInfoCheck
	{
		public ImageInfoCheck()
		{
		}

		/// <summary>
		/// 检查时限
		/// </summary>
		public static int CheckTimeLimit
		{
			get
			{
				SysParamsDict spd=new SysParamsDict();
				// int.Parse throws FormatException if the stored value is not an integer.
				return int.Parse(spd.GetDictValue(1008,"0"));
			}
		}

		public static bool IsCheckIndiv
		{
			get
			{
				SysParamsDict spd=new SysParamsDict();
				// True only when the stored text is exactly "1"; any other value gives false.
				return spd.GetDictValue(1009).Equals("1");
			}
		}

		public void CustInfoCheck(string branch_code,string capital_account,
			string checkstate,string remark,string check_flag)
		{
			BaseService.service.ImgManCheckUpdate(branch_code,capital_account,checkstate,remark,check_flag);
		}

		public void BatCheckUpdate(string[] branch_code,string[] capital_account,string check_flag)
		{
			BaseService.service.ImgManBatCheckUpdate(branch_code,capital_account,check_flag);
		}

		public void RemoveCustCheckState(string branch_code,string cap_acc)
		{
			BaseService.service.ImgManremoveCustCheckState(branch_code,cap_acc);
		}
	}
}
