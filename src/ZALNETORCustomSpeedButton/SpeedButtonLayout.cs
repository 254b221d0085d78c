/*
 * Declares an internal record grouping two rectangles with a byte index for speed-button layout.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORCustomButton;
namespace ZALNETOR.Vcl.ZALNETORCustomSpeedButton
{
	#region TLMDCustomSpeedButton

	[StructLayout(LayoutKind.Auto)]
    internal struct SpeedButtonLayout
	{
		public Borland.Vcl.Types.TRect aRect;
		public Borland.Vcl.Types.TRect bRect;
		public byte Index;
	}

	#endregion
}
