/*
 * Builds a static table of captions loaded from the ZALNETORConst resource strings, filled once by
 * the static constructor before the table is first used.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORConst;

namespace ZALNETOR.Vcl.ZALNETORAssist
{
	#region Records

	/// <summary>
	/// The struct holds no instance data; Pack=1 with Size=1 gives it a one-byte layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, Size=1)]
	internal struct AssistStrings
	{
		/// <summary>
		/// Index 0 is empty, and indices 1 to 6 hold the Help, Back, Next, Cancel, Finish and Close
		/// resources in that order, so callers read entries by position.
		/// </summary>
		internal static string[] ResAssistStrings;

		static AssistStrings()
		{
			// Runs Unit's static constructor first, so its setup is complete before any resource
			// string is loaded.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			ResAssistStrings = new string[] { 
				"", Borland.Delphi.System.Unit.@LoadResString(typeof(global::ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_HELP"), Borland.Delphi.System.Unit.@LoadResString(typeof(global::ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_BACK"), Borland.Delphi.System.Unit.@LoadResString(typeof(global::ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_NEXT"), Borland.Delphi.System.Unit.@LoadResString(typeof(global::ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_CANCEL"), 
				Borland.Delphi.System.Unit.@LoadResString(typeof(global::ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_FINISH"), Borland.Delphi.System.Unit.@LoadResString(typeof(global::ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_CLOSE")};
		}
	}

	#endregion
}
