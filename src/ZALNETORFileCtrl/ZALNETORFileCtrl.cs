/*
 * Declares the file-control vocabulary: file attributes and their flag set, file-operation options
 * and their flag set, the four operations copy, rename, move and delete, and an internal record
 * whose only field is an attribute set. Each flag set gives its element of ordinal n the value 1
 * << n.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.ZALNETORFileCtrl
{
	#region functions / procedures

	[StructLayout(LayoutKind.Auto)]
    internal struct FileCtrlQuery
	{
		public TLMDFileCtrlAttributes Result;
	}

	#endregion

	#region fields / properties

	public enum TLMDFileCtrlAttribute : byte { fcaArchive, fcaDirectory, fcaHidden, fcaNormal, fcaOffline, fcaReadonly, fcaSystem, fcaTemporary, fcaCompressed };
	/// <summary>
	/// The set is a ushort because nine attributes need nine bits: fcaCompressed, ordinal 8, is 1
	/// &lt;&lt; 8 = 256, beyond a byte's 255.
	/// </summary>
	[TSetElementType(typeof(TLMDFileCtrlAttribute)), Flags]
	public enum TLMDFileCtrlAttributes : ushort { fcaArchive = 1 << (int)TLMDFileCtrlAttribute.fcaArchive, fcaDirectory = 1 << (int)TLMDFileCtrlAttribute.fcaDirectory, fcaHidden = 1 << (int)TLMDFileCtrlAttribute.fcaHidden, fcaNormal = 1 << (int)TLMDFileCtrlAttribute.fcaNormal, fcaOffline = 1 << (int)TLMDFileCtrlAttribute.fcaOffline, fcaReadonly = 1 << (int)TLMDFileCtrlAttribute.fcaReadonly, fcaSystem = 1 << (int)TLMDFileCtrlAttribute.fcaSystem, fcaTemporary = 1 << (int)TLMDFileCtrlAttribute.fcaTemporary, fcaCompressed = 1 << (int)TLMDFileCtrlAttribute.fcaCompressed };
	public enum TLMDFileOpFlag : byte { ffFilesOnly, ffNoActionConfirm, ffNoMKDIRConfirm, ffRenameFileOnCollision, ffShowNoErrors, ffShowNoProgress, ffSimpleProgress, ffUseRecycleBin };
	/// <summary>
	/// Eight flags fill a byte exactly: ffUseRecycleBin, ordinal 7, is 128, and all eight together
	/// are 255.
	/// </summary>
	[TSetElementType(typeof(TLMDFileOpFlag)), Flags]
	public enum TLMDFileOpFlags : byte { ffFilesOnly = 1 << (int)TLMDFileOpFlag.ffFilesOnly, ffNoActionConfirm = 1 << (int)TLMDFileOpFlag.ffNoActionConfirm, ffNoMKDIRConfirm = 1 << (int)TLMDFileOpFlag.ffNoMKDIRConfirm, ffRenameFileOnCollision = 1 << (int)TLMDFileOpFlag.ffRenameFileOnCollision, ffShowNoErrors = 1 << (int)TLMDFileOpFlag.ffShowNoErrors, ffShowNoProgress = 1 << (int)TLMDFileOpFlag.ffShowNoProgress, ffSimpleProgress = 1 << (int)TLMDFileOpFlag.ffSimpleProgress, ffUseRecycleBin = 1 << (int)TLMDFileOpFlag.ffUseRecycleBin };
	public enum TLMDFileOperation : byte { foCopy, foRename, foMove, foDelete };
	#endregion
}
