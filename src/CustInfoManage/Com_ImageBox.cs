/*
 * Declares three handler delegate types: two take a bool flag, one takes an info type string.
 */
using System.Windows.Forms;


namespace Fenbevel.ImageManage.CustInfoManage
{
	public delegate void ImageCountChangedEventHandler(bool isAdd);
	public delegate void InfoTypeChangedEventHandler(string info_type);
	public delegate void ImageZoomChangedEventHandler(bool isZoom);

}
