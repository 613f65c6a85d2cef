/*
 * A TreeView that shows the image information types from ImageInfoType as a hierarchy and can mark
 * each type with one customer's uploaded and minimum counts. Init filters the type table by
 * business property and root type, adds each matching top-level row, and then recurses through
 * CreateNodesInput. That recursion appends the filter suffix kept in strFilter, so every level
 * obeys the same restriction. Each node's Tag holds its INFO_TYPE, and every later lookup reads it
 * back from there. UpCountTable drives the counts, colours and maximum check, and
 * SetImageUploadAmount edits it in place so labels follow uploads without a reload.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Fenbevel.ImageManage.InfoType
{
	public class ImageInfoTypeTree : TreeView
	{
		ImageInfoType imageInfoType=null;
		string BusinessProperty="";
		/// <summary>
		/// Per-type upload counts for the current customer. It is null when Init got an empty
		/// capital account, and that turns off the counts, the colours and the maximum check.
		/// </summary>
		DataTable UpCountTable=null;

		/// <summary>
		/// Clause appended to every child-level RowFilter, so children keep the business-category
		/// restriction used at the top level.
		/// </summary>
		string strFilter="";

		public ImageInfoTypeTree()
		{
			HideSelection=false;
		}
			

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string SelectedInfoType
		{
			get
			{
				if (SelectedNode!=null)
					return SelectedNode.Tag.ToString();
				else
					return "";
			}
		}

		public void Init()
		{
			Init("","","",false,ImageInfoType.RootInfoType);
		}

		public void Init(string strBusinessProperty,string branch_code,string capital_account,bool IsOffLine,string rootInfoType)
		{			
			// Mono keeps a removed child node selected through Nodes.Clear(): clear the selection first.
			SelectedNode=null;
			Nodes.Clear();
			
			BusinessProperty=strBusinessProperty;
			strFilter="";
			UpCountTable=null;

			imageInfoType=new ImageInfoType();

			CustInfoManage.CustBaseInfo cbi=new Fenbevel.ImageManage.CustInfoManage.CustBaseInfo();
			cbi.IsOffLine=IsOffLine;
			if (capital_account.Length>0)
			{
				DataSet ds=cbi.GetUploadImageAmount(branch_code,capital_account);
				UpCountTable=ds.Tables["upcount"];
			}

			DataView dv=imageInfoType.ImageInfoTypeTreeTable.DefaultView;
			// Example: property "1" gives PRI_INFO_TYPE=<root> and (BUSINESS_CATEGORY='' or
			// BUSINESS_CATEGORY='1'), so uncategorised types are included; "2" matches category 2
			// only.
			if (BusinessProperty.Equals("0")||BusinessProperty.Equals("1"))
			{
				strFilter=" and ( BUSINESS_CATEGORY='' or BUSINESS_CATEGORY='"+BusinessProperty+"')";
				dv.RowFilter="PRI_INFO_TYPE="+rootInfoType+strFilter;
			}
			else if (BusinessProperty.Equals("2"))
			{
				strFilter=" and  BUSINESS_CATEGORY='"+BusinessProperty+"'";
				dv.RowFilter="PRI_INFO_TYPE="+rootInfoType+strFilter;
			}
			else if (BusinessProperty.Equals("9"))
			{	
				// For "9" the top level is the customer-picture type itself rather than the root's
				// children, and children must also carry that INFO_TYPE.
				strFilter=" and  INFO_TYPE="+ImageInfoType.CustPicImageType;
				dv.RowFilter="INFO_TYPE="+ImageInfoType.CustPicImageType;
			}
			else
			{
				dv.RowFilter="PRI_INFO_TYPE="+rootInfoType;
			}

			// ToTable copies the filtered rows. This matters because CreateNodesInput reassigns
			// the same DefaultView's RowFilter while this loop is still running.
			DataTable dt=dv.ToTable();

			foreach (DataRow dr in dt.Rows)
			{
				TreeNode tn=new TreeNode(dr["TYPE_NAME"].ToString());
				tn.Tag=dr["INFO_TYPE"].ToString();
				tn.ToolTipText=dr["BUSINESS_DESC"].ToString();
				// The cell is compared as an object, so this holds only when it contains the
				// string "1".
				if (dr["IMAGE_UPLOAD"].Equals("1")&&UpCountTable!=null)
				{
					// Example: TYPE_NAME "ID", 1 uploaded and MINI_AMOUNT 2 give the label
					// "ID(1/2)", which GetColorInput colours DarkGoldenrod. A MINI_AMOUNT that is
					// not an integer makes int.Parse throw.
					tn.Text=tn.Text+"("+ImageUploadAmount(dr["INFO_TYPE"].ToString())+"/"+dr["MINI_AMOUNT"].ToString()+")";
					tn.ForeColor=GetColorInput(dr["INFO_TYPE"].ToString(),int.Parse(dr["MINI_AMOUNT"].ToString()));
				}
				Nodes.Add(tn);
				// Only the first top-level node becomes selected, and only if nothing was selected
				// before; selected once it has its Tag and is in the tree, as AfterSelect reads both.
				if (SelectedNode==null)
					SelectedNode=tn;
				CreateNodesInput(tn);
			}
			ExpandAll();
			if (Nodes.Count>0)
				Nodes[0].EnsureVisible();
			
		}

		/// <summary>
		/// Adds FatherNode's children depth first, filtering on its Tag plus strFilter; recursion
		/// stops at types that have no child rows.
		/// </summary>
		private void CreateNodesInput(TreeNode FatherNode)
		{
			DataView dv=imageInfoType.ImageInfoTypeTreeTable.DefaultView;
			dv.RowFilter="PRI_INFO_TYPE="+FatherNode.Tag.ToString()+strFilter;
			DataTable dt=dv.ToTable();

			foreach (DataRow dr in dt.Rows)
			{
				TreeNode tn=new TreeNode(dr["TYPE_NAME"].ToString());
				tn.Tag=dr["INFO_TYPE"].ToString();
				tn.ToolTipText=dr["BUSINESS_DESC"].ToString();
				if (dr["IMAGE_UPLOAD"].Equals("1")&&UpCountTable!=null)
				{
					tn.Text=tn.Text+"("+ImageUploadAmount(dr["INFO_TYPE"].ToString())+"/"+dr["MINI_AMOUNT"].ToString()+")";
					tn.ForeColor=GetColorInput(dr["INFO_TYPE"].ToString(),int.Parse(dr["MINI_AMOUNT"].ToString()));
				}
				FatherNode.Nodes.Add(tn);
				CreateNodesInput(tn);
			}
		}

		public int ImageUploadAmount(string InfoType)
		{
			int uploadedcount=0;
			if (UpCountTable!=null)
			{
				// With no matching row the count is 0; the UPCOUNT value must parse as an integer.
				DataRow[] drs=UpCountTable.Select("INFO_TYPE="+InfoType);
				if (drs.Length==0)
					uploadedcount=0;
				else
					uploadedcount=int.Parse(drs[0]["UPCOUNT"].ToString());

			}
			return uploadedcount;
		}
		

		private Color GetColorInput(string info_type,int minAmount)
		{
			int uploadcount=ImageUploadAmount(info_type);
			// Black means nothing is required and nothing is uploaded. Otherwise a count below the
			// minimum gives DarkGoldenrod and one at or above it gives DarkGreen; for example, 3
			// uploaded against a minimum of 2 is green.
			if ((uploadcount==0)&&(minAmount==0))
				return Color.Black;
			else
			{
				if (uploadcount<minAmount)
					return Color.DarkGoldenrod;
				else
					return Color.DarkGreen;
			}

		}

		/// <summary>
		/// Needs a selected node whenever counts are loaded, because the overload reads node.Tag.
		/// </summary>
		public void SetImageUploadAmount(int change)
		{
			SetImageUploadAmount(SelectedNode,change);
		}
		
		public void SetImageUploadAmount(TreeNode node,int change)
		{
			if (UpCountTable!=null)
			{
				string info_type=node.Tag.ToString();
				
				DataRow[] drs=UpCountTable.Select("INFO_TYPE="+info_type);
				// Only an existing count row is changed. For a type with no row the change is
				// dropped, but the colour and label are still rebuilt; for example, +1 on 1/2
				// gives 2/2 in DarkGreen.
				if (drs.Length>0)
					drs[0]["UPCOUNT"]=int.Parse(drs[0]["UPCOUNT"].ToString())+change;
				ImageInfoTypeItem iiti=imageInfoType.GetImageInfoTypeItem(info_type);
				node.ForeColor=GetColorInput(info_type,iiti.MINI_AMOUNT);
				node.Text=iiti.TYPE_NAME+"("+ImageUploadAmount(info_type)+"/"+iiti.MINI_AMOUNT+")";
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsMaxCount
		{
			get
			{
				// Throws when no node is selected, since SelectedNode.Tag is read directly.
				return GetIsMaxCount(SelectedNode.Tag.ToString());
			}
		}

		public bool GetIsMaxCount(string info_type)
		{
			if (UpCountTable!=null)
			{
				ImageInfoTypeItem iiti=imageInfoType.GetImageInfoTypeItem(info_type);
				// A MAX_AMOUNT of 0 means no upper limit. Otherwise, for example, a maximum of 3
				// with 3 uploaded returns true; without loaded counts the limit is never reported.
				if (iiti.MAX_AMOUNT==0)
					return false;
				else
					return (ImageUploadAmount(info_type)>=iiti.MAX_AMOUNT);
			}
			else
				return false;
		}

		public string[] GetUnFullInfoTypes()
		{
			// Reads MINI_AMOUNT from the count table itself, not from the type tree, and throws if
			// Init loaded no counts.
			DataRow[] drs=UpCountTable.Select("MINI_AMOUNT>UPCOUNT");
			string[] sttypes=new string[drs.Length];
			for (int i=0;i<drs.Length;i++)
				sttypes[i]=drs[i]["INFO_TYPE"].ToString();
			return sttypes;
		}
		
	}
}
