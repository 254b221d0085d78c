/*
 * Adds a browsable About string, held in FAbout, to the stock page control; the constructor only
 * passes the owner on to the base class.
 */
using System.ComponentModel;
using Borland.Vcl.ComCtrls;
using ZALNETOR.Vcl.ZALNETORBase;

namespace ZALNETOR.Vcl.ZALNETORPageControl;

public class TLMDPageControl : TPageControl
{
	internal string FAbout;

	[BrowsableAttribute(true)]
	[TLMDAboutVar]
	public string About
	{
		[return: TLMDAboutVar]
		get
		{
			return FAbout;
		}
		[param: TLMDAboutVar]
		set
		{
			FAbout = value;
		}
	}

	public TLMDPageControl(System.ComponentModel.Component AOwner)
		: base(AOwner)
	{
	}
}
