using System;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.pZALNETORBmpRegionEditorDlg
{
	/// <summary>The colours taken as transparent: the first numtranscol entries of transcol.</summary>
	internal struct TransparentColorList
	{
		public int numtranscol;
		public TColor[] transcol;
	}

	/// <summary>A 24-bit scan line of a bitmap being written pixel by pixel.</summary>
	internal struct ScanLineBuffer
	{
		public IntPtr p;
	}
}
