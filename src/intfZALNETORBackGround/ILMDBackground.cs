using System.Runtime.InteropServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.intfZALNETORBackGround
{
/// <summary>
/// Implemented by controls and components that can hand a background picture to the
/// transparent controls in front of them. A control asks its parent for the bitmap behind it,
/// maps its own points into that bitmap and copies the area it covers.
/// </summary>
public interface ILMDBackground
{
	/// <summary>
	/// The background picture, or null when there is none.
	/// </summary>
	TBitmap BackBitmap();

	/// <summary>
	/// True when a background picture can be drawn from.
	/// </summary>
	bool BackBitmapCheck();

	/// <summary>
	/// Copies the background area that starts at src (in the implementer's coordinates) onto dest
	/// of Canvas; false when nothing was drawn.
	/// </summary>
	bool BackDrawArea(TCanvas Canvas, [In] TRect dest, [In] TPoint src, ushort flags);

	/// <summary>
	/// True when the implementer itself is transparent and draws the background behind it.
	/// </summary>
	bool isTransparentSet();

	/// <summary>
	/// Maps a point of the implementer's client area into background bitmap coordinates.
	/// </summary>
	TPoint BackMapPoint([In] TPoint aValue);

	/// <summary>
	/// The palette of the background bitmap, 0 when there is none.
	/// </summary>
	uint BackBitmapPalette();

	/// <summary>
	/// Called when the background changed, so the implementer redraws and tells the controls in
	/// front of it.
	/// </summary>
	void BackUpdate();

	/// <summary>
	/// The controls drawn over this background, by index.
	/// </summary>
	TControl BackControl(int index);

	int BackControlCount();
}

}
