using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.intfZALNETORBackGround
{
/// <summary>
/// Background sharing: a control finds the background behind it through its parent's
/// ILMDBackground, and a background tells the transparent controls over it to redraw.
/// </summary>
public class Unit
{
	/// <summary>
	/// The parent's background interface, when the parent has one; null otherwise.
	/// </summary>
	internal static ILMDBackground ParentBackground(TControl aControl)
	{
		if (aControl == null)
			return null;
		return aControl.Parent as ILMDBackground;
	}

	/// <summary>
	/// True when the parent of aControl offers a background picture.
	/// </summary>
	public static bool ZALNETORBackBitmapCheck(TControl aControl)
	{
		ILMDBackground bk = ParentBackground(aControl);
		return bk != null && bk.BackBitmapCheck();
	}

	/// <summary>
	/// The picture behind aControl: its parent's background bitmap, or null.
	/// </summary>
	public static TBitmap ZALNETORBackBitmap(TControl aControl)
	{
		ILMDBackground bk = ParentBackground(aControl);
		if (bk != null && bk.BackBitmapCheck())
			return bk.BackBitmap();
		return null;
	}

	/// <summary>
	/// Maps a point of aControl's client area into the parent's background bitmap: the point is
	/// moved by the control's position and handed to the parent, which adds its own offset.
	/// Without a background the point is returned unchanged.
	/// </summary>
	public static TPoint ZALNETORBackMapPoint(TControl aControl, [In] TPoint aValue)
	{
		ILMDBackground bk = ParentBackground(aControl);
		if (bk == null)
			return aValue;
		return bk.BackMapPoint(new TPoint(aValue.X + aControl.Left, aValue.Y + aControl.Top));
	}

	/// <summary>
	/// The palette of the background behind aControl, 0 when there is none.
	/// </summary>
	public static uint ZALNETORBackBitmapPalette(TControl aControl)
	{
		ILMDBackground bk = ParentBackground(aControl);
		if (bk != null && bk.BackBitmapCheck())
			return bk.BackBitmapPalette();
		return 0;
	}

	/// <summary>
	/// Tells every transparent control drawn over aBack that the background changed. The controls
	/// are those of aOwner when given, else those of aBack itself when it is a windowed control,
	/// else the ones aBack lists through BackControl.
	/// </summary>
	public static void ZALNETORBackUpdate(ILMDBackground aBack, TWinControl aOwner)
	{
		if (aBack == null)
			return;
		if (aOwner == null)
			aOwner = aBack as TWinControl;
		int count = aOwner != null ? aOwner.ControlCount : aBack.BackControlCount();
		for (int i = 0; i < count; i++)
		{
			TControl c = aOwner != null ? aOwner.get_Controls(i) : aBack.BackControl(i);
			ILMDBackground child = c as ILMDBackground;
			if (child != null && child.isTransparentSet())
				child.BackUpdate();
		}
	}

	public static void ZALNETORBackUpdate(ILMDBackground aBack)
	{
		ZALNETORBackUpdate(aBack, null);
	}

	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBase.Unit).TypeHandle);
	InitializeBackGroundUnit();
	}

	public static void InitializeBackGroundUnit()
	{
	}
}

}
