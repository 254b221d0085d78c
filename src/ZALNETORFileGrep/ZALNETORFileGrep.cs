/*
 * Declares the file search vocabulary: attribute filters, date tests and the fields a hit can
 * return, each with a flag set that gives ordinal n the value 1 << n, an internal criteria record,
 * and callbacks that receive a file name or a found item.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
namespace ZALNETOR.Vcl.ZALNETORFileGrep
{
	#region fields / properties

	public enum TLMDFileGrepAttribute : byte { fmReadOnly, fmArchive, fmAnyfile, fmSystem, fmHidden };
	/// <summary>
	/// fmReadOnly is 1 and fmHidden, ordinal 4, is 16; all five together are 31.
	/// </summary>
	[TSetElementType(typeof(TLMDFileGrepAttribute)), Flags]
	public enum TLMDFileGrepAttributes : byte { fmReadOnly = 1 << (int)TLMDFileGrepAttribute.fmReadOnly, fmArchive = 1 << (int)TLMDFileGrepAttribute.fmArchive, fmAnyfile = 1 << (int)TLMDFileGrepAttribute.fmAnyfile, fmSystem = 1 << (int)TLMDFileGrepAttribute.fmSystem, fmHidden = 1 << (int)TLMDFileGrepAttribute.fmHidden };
	public enum TLMDLookFor : byte { lfCreateAfter, lfCreateBefore, lfAccessedAfter, lfAccessedBefore, lfModifiedAfter, lfModifiedBefore };
	/// <summary>
	/// Each time stamp has an after and a before test; lfModifiedBefore, ordinal 5, is 32.
	/// </summary>
	[Flags, TSetElementType(typeof(TLMDLookFor))]
	public enum TLMDLookFors : byte { lfCreateAfter = 1 << (int)TLMDLookFor.lfCreateAfter, lfCreateBefore = 1 << (int)TLMDLookFor.lfCreateBefore, lfAccessedAfter = 1 << (int)TLMDLookFor.lfAccessedAfter, lfAccessedBefore = 1 << (int)TLMDLookFor.lfAccessedBefore, lfModifiedAfter = 1 << (int)TLMDLookFor.lfModifiedAfter, lfModifiedBefore = 1 << (int)TLMDLookFor.lfModifiedBefore };
	public enum TLMDReturnValue : byte { rvDir, rvFilename, rvAttr, rvSize, rvCreateDate, rvLastAccessDate, rvLastModifiedDate };
	/// <summary>
	/// rvLastModifiedDate, ordinal 6, is 64; all seven together are 127.
	/// </summary>
	[Flags, TSetElementType(typeof(TLMDReturnValue))]
	public enum TLMDReturnValues : byte { rvDir = 1 << (int)TLMDReturnValue.rvDir, rvFilename = 1 << (int)TLMDReturnValue.rvFilename, rvAttr = 1 << (int)TLMDReturnValue.rvAttr, rvSize = 1 << (int)TLMDReturnValue.rvSize, rvCreateDate = 1 << (int)TLMDReturnValue.rvCreateDate, rvLastAccessDate = 1 << (int)TLMDReturnValue.rvLastAccessDate, rvLastModifiedDate = 1 << (int)TLMDReturnValue.rvLastModifiedDate };

	#endregion

	#region complex datatypes

	/// <summary>
	/// Groups the search criteria: content text with a case choice, a size range, attribute bits, a
	/// minimum and maximum for each of three time stamps, recursion, silence and an error callback.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct FileGrepCriteria
	{
		public TLMDFileChangeEvent OnError;
		public string Content;
		public bool CaseSensitiveContent;
		public bool SilentSearch;
		/// <summary>
		/// Sizes are long, so files larger than int's 2,147,483,647 bytes can be bounded.
		/// </summary>
		public long MinSize;
		public long MaxSize;
		/// <summary>
		/// Attr is a ushort, wider than the byte-sized TLMDFileGrepAttributes set.
		/// </summary>
		public ushort Attr;
		public TDateTime MaxCreateDate;
		public TDateTime MinCreateDate;
		public TDateTime MaxLastAccessDate;
		public TDateTime MinLastAccessDate;
		public TDateTime MaxLastWriteDate;
		public TDateTime MinLastWriteDate;
		public bool RecurseSubDir;
	}

	#endregion

	#region events

	public delegate void TLMDFileChangeEvent(object Sender, string name);
	public delegate void TLMDFoundEvent(object Sender, string found);
	#endregion
}
