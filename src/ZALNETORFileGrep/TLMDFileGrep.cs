/*
 * Searches one or more directories for files that match wildcard masks and optional filters on
 * size, attributes, creation, access and write dates, and contained text, and reports each hit as
 * one delimited line of text. Grep either starts a search thread or calls GrepFiles directly on
 * the calling thread. GrepFiles splits the mask and directory lists on ';', packs the filters into
 * a FileGrepCriteria and hands each directory to SearchDirectory, which can recurse into
 * subdirectories. Each hit goes to OnFound, to the linked list box and to the Found list; a
 * running search thread adds the list entries for it. SearchStopped is polled between files and
 * directories, and GrepFiles ends by raising OnFinished or OnCancel, then OnEnd.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORDateTime;
using ZALNETOR.Vcl.ZALNETORListBox;

namespace ZALNETOR.Vcl.ZALNETORFileGrep;

public partial class TLMDFileGrep : TLMDCustomComponent, IDisposable
{
	internal string FFileMasks;
	internal string FDirs;
	internal string FContent;
	internal TLMDFileGrepAttributes FAttr;
	internal TLMDLookFors FLookFor;
	internal TLMDReturnValues FReturnVals;
	/// <summary>
	/// Written after every selected field of a result line, including the last one.
	/// </summary>
	internal char FReturnDelimiter;
	/// <summary>
	/// Files smaller than this are skipped; 0 lets every size through.
	/// </summary>
	internal long FSizeMin;
	/// <summary>
	/// Upper size limit in bytes; 0 turns the upper limit off instead of meaning empty files only.
	/// </summary>
	internal long FSizeMax;
	internal bool FThreaded;
	internal bool FRecurseSubDirs;
	internal bool FCaseSensitiveContent;
	internal bool FCreateFoundList;
	/// <summary>
	/// Set by Cancel and read through SearchStopped. GrepFiles resets it after choosing between
	/// OnFinished and OnCancel.
	/// </summary>
	internal bool FCancelling;
	/// <summary>
	/// Cleared by Grep before a search thread starts and set again by TerminatedHandler. It starts
	/// as true, so Dispose does not wait when no thread was ever started.
	/// </summary>
	internal bool FIsSearchTerminated;
	internal TThreadPriority FThreadPriority;
	/// <summary>
	/// Non-null while a threaded search is set up. Grep refuses to start a second search while it
	/// is set, and GrepFiles clears it at the end.
	/// </summary>
	internal TLMDSearchThread FSrchThread;
	/// <summary>
	/// Cleared by Notification when the list box is freed, so results are never added to a freed
	/// control.
	/// </summary>
	internal TLMDListBox FOutStringList;
	internal TStrings FFound;
	internal TLMDDateTime FCreatedMin;
	internal TLMDDateTime FCreatedMax;
	internal TLMDDateTime FAccessedMin;
	internal TLMDDateTime FAccessedMax;
	internal TLMDDateTime FModifiedMin;
	internal TLMDDateTime FModifiedMax;
	internal TNotifyEvent FOnFinished;
	internal TNotifyEvent FOnCancel;
	internal TNotifyEvent FOnEnd;
	internal TLMDFoundEvent FOnFound;
	internal TLMDFileChangeEvent FOnDirChanged;
	internal TLMDFileChangeEvent FOnFileChanged;
	internal TLMDFileChangeEvent FOnErrorOpenFile;

	/// <summary>
	/// Hooked to the search thread's OnTerminate in Grep. Once set, SearchStopped reports true
	/// while the thread reference is still held.
	/// </summary>
	internal void TerminatedHandler(object Sender)
	{
		FIsSearchTerminated = true;
	}

	internal void SetDateTime(int index, TLMDDateTime aValue)
	{
		// Indexes 0 to 5 map to the six date bounds in the order used by the property setters. Any
		// other index is ignored. Assign copies the value into the component's own object, which
		// Dispose frees later.
		switch (index)
		{
		case 0:
			FCreatedMin.Assign(aValue);
			break;
		case 1:
			FCreatedMax.Assign(aValue);
			break;
		case 2:
			FAccessedMin.Assign(aValue);
			break;
		case 3:
			FAccessedMax.Assign(aValue);
			break;
		case 4:
			FModifiedMin.Assign(aValue);
			break;
		case 5:
			FModifiedMax.Assign(aValue);
			break;
		}
	}

	internal void SetThreadPriority(TThreadPriority aValue)
	{
		// A new priority is also applied to a thread that is already running.
		if (aValue != FThreadPriority)
		{
			FThreadPriority = aValue;
			if (FSrchThread != null)
			{
				FSrchThread.Priority = aValue;
			}
		}
	}

	protected internal override void Notification(Component AComponent, TOperation Operation)
	{
		base.Notification(AComponent, Operation);
		// Pairs with the FreeNotification call in the OutStringList setter.
		if (Operation == TOperation.opRemove && Equals(AComponent, FOutStringList))
		{
			FOutStringList = null;
		}
	}

	protected internal TDateTime lfDate(TLMDLookFor val)
	{
		TDateTime Result = (TDateTime)0.0;
		// LookForDates is a flag set whose bit positions are the enum ordinals. A bound that is
		// not selected yields 0, and SearchDirectory ignores any bound that is not greater than 0.
		if ((LookForDates & (TLMDLookFors)(1 << (int)val)) != 0)
		{
			switch (val)
			{
			case TLMDLookFor.lfCreateAfter:
				Result = CreatedAfter.DateTimeValue;
				break;
			case TLMDLookFor.lfCreateBefore:
				Result = CreatedBefore.DateTimeValue;
				break;
			case TLMDLookFor.lfAccessedAfter:
				Result = AccessedAfter.DateTimeValue;
				break;
			case TLMDLookFor.lfAccessedBefore:
				Result = AccessedBefore.DateTimeValue;
				break;
			case TLMDLookFor.lfModifiedAfter:
				Result = ModifiedAfter.DateTimeValue;
				break;
			case TLMDLookFor.lfModifiedBefore:
				Result = ModifiedBefore.DateTimeValue;
				break;
			}
		}
		return Result;
	}

	protected internal ushort getAttr()
	{
		// Builds find-attribute bits: read-only 1, hidden 2, system 4, archive 32. For example,
		// hidden plus archive gives 34. SearchDirectory then requires every one of these bits on a
		// file.
		ushort result = 0;
		if ((Attributes & TLMDFileGrepAttributes.fmHidden) != 0)
		{
			result = (ushort)(result + 2);
		}
		if ((Attributes & TLMDFileGrepAttributes.fmSystem) != 0)
		{
			result = (ushort)(result + 4);
		}
		if ((Attributes & TLMDFileGrepAttributes.fmReadOnly) != 0)
		{
			result = (ushort)(result + 1);
		}
		if ((Attributes & TLMDFileGrepAttributes.fmArchive) != 0)
		{
			result = (ushort)(result + 32);
		}
		// Any-file overrides the other flags with 63, which SearchDirectory treats as "no
		// attribute filter".
		if ((Attributes & TLMDFileGrepAttributes.fmAnyfile) != 0)
		{
			result = 63;
		}
		return result;
	}

	private static bool SearchStopped([In] TLMDFileGrep Self)
	{
		// True when a held search thread has finished, when the application is shutting down, or
		// when Cancel was called. An unthreaded search with no cancel and a running application is
		// never stopped.
		return !((Self.FSrchThread == null || !Self.FIsSearchTerminated) && (!Borland.Vcl.Forms.Unit.Application.Terminated && !Self.FCancelling));
	}

	private static int CompareFileTimeWithDate([In] _FILETIME ft, TDateTime dt)
	{
		// Encodes the date as a FILETIME with no time-zone shift. CompareFileTime then returns -1,
		// 0 or 1, according to whether ft is earlier than, equal to or later than the date.
		_FILETIME FileTime2 = default(_FILETIME);
		_SYSTEMTIME SystemTime = default(_SYSTEMTIME);
		Borland.Vcl.SysUtils.Unit.DecodeDate(dt, ref SystemTime.wYear, ref SystemTime.wMonth, ref SystemTime.wDay);
		Borland.Vcl.SysUtils.Unit.DecodeTime(dt, ref SystemTime.wHour, ref SystemTime.wMinute, ref SystemTime.wSecond, ref SystemTime.wMilliseconds);
		Borland.Vcl.Windows.Unit.SystemTimeToFileTime(ref SystemTime, out FileTime2);
		return Borland.Vcl.Windows.Unit.CompareFileTime(ref ft, ref FileTime2);
	}

	/// <summary>
	/// Converts an already-local file time through the DOS date format, so precision is two seconds
	/// and the years are limited to that format's range. A time that can't be converted gives 0.
	/// </summary>
	private static TDateTime FileTimeToDateTime(_FILETIME Time)
	{
		int Date;
		ushort Time2;
		ushort lpDosDate;
		_FILETIME ResultFileTime = Time;
		Borland.Vcl.Windows.Unit.FileTimeToDosDateTime(ref ResultFileTime, out lpDosDate, out Time2);
		// The DOS time goes in the low word and the DOS date in the high word, the packed form
		// FileDateToDateTime reads.
		Date = Borland.Vcl.Windows.Unit.MakeLong(Time2, lpDosDate);
		try
		{
			return Borland.Vcl.SysUtils.Unit.FileDateToDateTime(Date);
		}
		catch (EConvertError)
		{
			TDateTime result = (TDateTime)0.0;
			return result;
		}
	}

	private static string FileTimeToString(_FILETIME ft)
	{
		string s = string.Empty;
		// The time is formatted with the long-date format, so a result shows whatever parts that
		// format includes.
		Borland.Vcl.SysUtils.Unit.DateTimeToString(ref s, Borland.Vcl.SysUtils.Unit.LongDateFormat, FileTimeToDateTime(ft));
		return s;
	}

	private static bool FileContainsText([In] ref FileGrepCriteria criteria, [In] AnsiString FileName)
	{
		bool Result = false;
		// The whole file is loaded into memory. A load failure is reported through OnError and
		// counts as "does not contain".
		TMemoryStream Ptr = new TMemoryStream();
		try
		{
			try
			{
				Ptr.LoadFromFile(Encoding.Default.GetString(FileName.Data));
				Ptr.Position = 0L;
			}
			catch (Exception)
			{
				if (criteria.OnError != null)
				{
					criteria.OnError(null, Encoding.Default.GetString(FileName.Data));
				}
				return Result;
			}
			// Empty files never match, even when Content is empty.
			if (Ptr.Size == 0)
			{
				return Result;
			}
			byte[] mem = Ptr.Memory;
			long size = Ptr.Size;
			// matched is one more than the number of Content characters matched so far, so it
			// reaches contentLength + 1 on a full match.
			long matched = 1L;
			string content = criteria.Content;
			long contentLength = (long)(content?.Length ?? 0);
			for (long index = 0L; index < size; index++)
			{
				if (!criteria.CaseSensitiveContent)
				{
					// For a case-insensitive search the loaded bytes are upper-cased in place, to
					// match the upper-cased Content that GrepFiles prepared. Upper-casing a byte
					// that is revisited again gives the same result.
					mem[index] = (byte)Borland.Delphi.System.Unit.UpCase((char)mem[index]);
				}
				if (mem[index] == criteria.Content[(int)(matched - 1L)])
				{
					matched++;
				}
				else
				{
					// On a mismatch the scan resumes one byte after the byte where the partial
					// match began. Example with Content "AB" and data "AAB": index 0 matches,
					// index 1 fails and returns to index 0, and the loop moves on to index 1,
					// which matches "AB" at index 2.
					index -= matched - 1;
					matched = 1L;
				}
				if (matched == contentLength + 1)
				{
					Result = true;
					return Result;
				}
			}
		}
		finally
		{
			Ptr.Free();
		}
		return Result;
	}

	protected internal void GrepFiles([In] string StartDir, [In] string FileMasks, bool RecurseSubDir, long MinSize, long MaxSize, TDateTime MinCreateDate, TDateTime MaxCreateDate, TDateTime MinLastAccessDate, TDateTime MaxLastAccessDate, TDateTime MinLastWriteDate, TDateTime MaxLastWriteDate, ushort Attr, bool CaseSensitiveContent, string Content, [DefaultParameterValue(null)] [In] TLMDFileChangeEvent OnError)
	{
		FileGrepCriteria criteria = default(FileGrepCriteria);
		criteria.OnError = OnError;
		criteria.Content = Content;
		criteria.CaseSensitiveContent = CaseSensitiveContent;
		criteria.Attr = Attr;
		criteria.MaxLastWriteDate = MaxLastWriteDate;
		criteria.MinLastWriteDate = MinLastWriteDate;
		criteria.MaxLastAccessDate = MaxLastAccessDate;
		criteria.MinLastAccessDate = MinLastAccessDate;
		criteria.MaxCreateDate = MaxCreateDate;
		criteria.MinCreateDate = MinCreateDate;
		criteria.MaxSize = MaxSize;
		criteria.MinSize = MinSize;
		criteria.RecurseSubDir = RecurseSubDir;
		// Upper-cased once here so that FileContainsText only has to upper-case the file bytes.
		if (!criteria.CaseSensitiveContent)
		{
			criteria.Content = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORUpperCase(criteria.Content);
		}
		TStrings maskList = new TStringList();
		try
		{
			string masks = FileMasks;
			int separatorPos;
			if (string.IsNullOrEmpty(masks))
			{
				// An empty mask list searches every file.
				masks = "*.*";
			}
			// Pos is 1-based, so Substring(0, pos - 1) is the text before ';' and Substring(pos)
			// is the text after it. For example, "*.txt;*.doc" gives "*.txt" in the loop, and
			// "*.doc" is added after it.
			separatorPos = Borland.Delphi.System.Unit.Pos(";", masks);
			if (separatorPos != 0)
			{
				do
				{
					string mask = Borland.Vcl.SysUtils.Unit.Trim(masks.Substring(0, separatorPos - 1));
					// Blank masks and repeats found inside the loop are dropped. The text after
					// the last ';' is added by the check below the loop.
					if (!string.IsNullOrEmpty(mask) && maskList.IndexOf(mask) < 0)
					{
						maskList.Add(mask);
					}
					masks = Borland.Vcl.SysUtils.Unit.Trim(masks.Substring(separatorPos));
					separatorPos = Borland.Delphi.System.Unit.Pos(";", masks);
				}
				while (separatorPos != 0);
			}
			if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(masks)))
			{
				maskList.Add(masks);
			}
			// Only a search that runs on the main thread pumps messages in SearchDirectory.
			criteria.SilentSearch = !Equals(System.Threading.Thread.CurrentThread, Borland.Delphi.System.Unit.MainThread());
			string dirs = StartDir;
			separatorPos = Borland.Delphi.System.Unit.Pos(";", dirs);
			if (separatorPos != 0)
			{
				do
				{
					string dir = Borland.Vcl.SysUtils.Unit.Trim(dirs.Substring(0, separatorPos - 1));
					// Without a search thread every listed directory is entered, and
					// SearchDirectory itself stops scanning files once SearchStopped turns true.
					if (!string.IsNullOrEmpty(dir) && (!SearchStopped(this) || FSrchThread == null))
					{
						SearchDirectory(this, ref criteria, dir, maskList);
					}
					dirs = Borland.Vcl.SysUtils.Unit.Trim(dirs.Substring(separatorPos));
					separatorPos = Borland.Delphi.System.Unit.Pos(";", dirs);
				}
				while (separatorPos != 0);
			}
			if (!string.IsNullOrEmpty(dirs) && (!SearchStopped(this) || FSrchThread == null))
			{
				SearchDirectory(this, ref criteria, dirs, maskList);
			}
		}
		finally
		{
			maskList.Free();
		}
		// The thread reference is cleared here, which lets Grep start a new search. A thread that
		// already reported termination is also marked terminated.
		if (FSrchThread != null)
		{
			if (FIsSearchTerminated)
			{
				FSrchThread.Terminate();
			}
			FSrchThread = null;
		}
		// Exactly one of OnFinished and OnCancel is raised, chosen by the cancel flag. OnEnd
		// follows in both cases.
		if (!FCancelling)
		{
			if (FOnFinished != null)
			{
				FOnFinished(this);
			}
		}
		else if (FOnCancel != null)
		{
			FOnCancel(this);
		}
		FCancelling = false;
		if (FOnEnd != null)
		{
			FOnEnd(this);
		}
	}

	private static void SearchDirectory([In] TLMDFileGrep Self, [In] ref FileGrepCriteria criteria, [In] string sDir, TStrings SearchMasks)
	{
		bool Result = false;
		TSearchRec Rec = default(TSearchRec);
		int dirResult = 0;
		long fileSize = 0L;
		int item = 0;
		// dirPath is used both for the find pattern and for the OnDirChange report.
		string dirPath = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAddSlash(sDir);
		if (!criteria.SilentSearch)
		{
			// On the main thread, pumping messages keeps the interface responsive during the scan
			// and lets queued input run, for example a call to Cancel.
			Borland.Vcl.Forms.Unit.Application.ProcessMessages();
		}
		if (Self.FOnDirChanged != null)
		{
			Self.FOnDirChanged(Self, dirPath);
		}
		for (item = 0; item < SearchMasks.Count; item++)
		{
			// Attribute 63 covers every file kind, including directories. Matching directories can
			// therefore become results when no Content is given.
			int findResult = Borland.Vcl.SysUtils.Unit.FindFirst(dirPath + SearchMasks[item], 63, ref Rec);
			if (findResult != 0)
			{
				continue;
			}
			try
			{
				while (findResult == 0 && !SearchStopped(Self))
				{
					if (Self.FOnFileChanged != null)
					{
						Self.FOnFileChanged(Self, Rec.Name);
					}
					Result = true;
					// Combines the two 32-bit halves. For example, high 1 and low 5 give
					// 4294967301 bytes.
					fileSize = (long)Rec.FindData.nFileSizeLow + (long)Rec.FindData.nFileSizeHigh * 4294967296L;
					if (criteria.MinSize > fileSize)
					{
						Result = false;
					}
					if (criteria.MaxSize != 0L && fileSize > criteria.MaxSize)
					{
						Result = false;
					}
					// The "." and ".." entries never count as hits.
					if (Rec.Name == "." || Rec.Name == "..")
					{
						Result = false;
					}
					// When a filter is set, each requested bit must be present on the file. Extra
					// bits on the file do not matter, and a filter of 0 requires nothing.
					if ((criteria.Attr & 0x3F) != 63)
					{
						if ((criteria.Attr & 0x20) == 32 && (Rec.Attr & 0x20) != 32)
						{
							Result = false;
						}
						if ((criteria.Attr & 1) == 1 && (Rec.Attr & 1) != 1)
						{
							Result = false;
						}
						if ((criteria.Attr & 4) == 4 && (Rec.Attr & 4) != 4)
						{
							Result = false;
						}
						if ((criteria.Attr & 2) == 2 && (Rec.Attr & 2) != 2)
						{
							Result = false;
						}
					}
					if (Result)
					{
						// The find times are converted to local time in place.
						// CompareFileTimeWithDate compares them with a date encoded as-is, and
						// FileTimeToString later reports this already-local value as is.
						Borland.Vcl.Windows.Unit.FileTimeToLocalFileTime(ref Rec.FindData.ftCreationTime, out Rec.FindData.ftCreationTime);
						// A bound is applied only when its LookForDates flag is set and the bound
						// is after 0. A later time (> 0) breaks a "before" bound, and an earlier
						// time (< 0) breaks an "after" bound.
						if ((Self.LookForDates & TLMDLookFors.lfCreateBefore) != 0 && criteria.MaxCreateDate > (TDateTime)0.0 && CompareFileTimeWithDate(Rec.FindData.ftCreationTime, criteria.MaxCreateDate) > 0)
						{
							Result = false;
						}
						if ((Self.LookForDates & TLMDLookFors.lfCreateAfter) != 0 && criteria.MinCreateDate > (TDateTime)0.0 && CompareFileTimeWithDate(Rec.FindData.ftCreationTime, criteria.MinCreateDate) < 0)
						{
							Result = false;
						}
						Borland.Vcl.Windows.Unit.FileTimeToLocalFileTime(ref Rec.FindData.ftLastAccessTime, out Rec.FindData.ftLastAccessTime);
						if ((Self.LookForDates & TLMDLookFors.lfAccessedBefore) != 0 && criteria.MaxLastAccessDate > (TDateTime)0.0 && CompareFileTimeWithDate(Rec.FindData.ftLastAccessTime, criteria.MaxLastAccessDate) > 0)
						{
							Result = false;
						}
						if ((Self.LookForDates & TLMDLookFors.lfAccessedAfter) != 0 && criteria.MinLastAccessDate > (TDateTime)0.0 && CompareFileTimeWithDate(Rec.FindData.ftLastAccessTime, criteria.MinLastAccessDate) < 0)
						{
							Result = false;
						}
						Borland.Vcl.Windows.Unit.FileTimeToLocalFileTime(ref Rec.FindData.ftLastWriteTime, out Rec.FindData.ftLastWriteTime);
						if ((Self.LookForDates & TLMDLookFors.lfModifiedBefore) != 0 && criteria.MaxLastWriteDate > (TDateTime)0.0 && CompareFileTimeWithDate(Rec.FindData.ftLastWriteTime, criteria.MaxLastWriteDate) > 0)
						{
							Result = false;
						}
						if ((Self.LookForDates & TLMDLookFors.lfModifiedAfter) != 0 && criteria.MinLastWriteDate > (TDateTime)0.0 && CompareFileTimeWithDate(Rec.FindData.ftLastWriteTime, criteria.MinLastWriteDate) < 0)
						{
							Result = false;
						}
					}
					// Directories cannot be searched for text, so they are dropped whenever
					// Content is set.
					if (Result && (Rec.Attr & 0x10) == 16 && !string.IsNullOrEmpty(criteria.Content))
					{
						Result = false;
					}
					if (Result && !string.IsNullOrEmpty(criteria.Content))
					{
						AnsiString FileName = default(AnsiString);
						// The path is passed as bytes in the system default ANSI encoding and
						// decoded the same way in FileContainsText.
						FileName.Data = Encoding.Default.GetBytes(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORSlashAdd(sDir) + Rec.Name);
						if (!FileContainsText(ref criteria, FileName))
						{
							Result = false;
						}
					}
					if (Result)
					{
						string itemText = string.Empty;
						// Selected fields are appended in a fixed order, each followed by the
						// delimiter. For example, rvFilename plus rvSize with ';' gives
						// "a.txt;1200;" for a 1200-byte file.
						if ((Self.FReturnVals & TLMDReturnValues.rvDir) != 0)
						{
							itemText = itemText + ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORSlashAdd(sDir) + new string(Self.FReturnDelimiter, 1);
						}
						if ((Self.FReturnVals & TLMDReturnValues.rvFilename) != 0)
						{
							itemText = itemText + Rec.Name + new string(Self.FReturnDelimiter, 1);
						}
						if ((Self.FReturnVals & TLMDReturnValues.rvSize) != 0)
						{
							itemText = itemText + Borland.Vcl.SysUtils.Unit.IntToStr(fileSize) + new string(Self.FReturnDelimiter, 1);
						}
						if ((Self.FReturnVals & TLMDReturnValues.rvCreateDate) != 0)
						{
							itemText = itemText + FileTimeToString(Rec.FindData.ftCreationTime) + new string(Self.FReturnDelimiter, 1);
						}
						if ((Self.FReturnVals & TLMDReturnValues.rvLastAccessDate) != 0)
						{
							itemText = itemText + FileTimeToString(Rec.FindData.ftLastAccessTime) + new string(Self.FReturnDelimiter, 1);
						}
						if ((Self.FReturnVals & TLMDReturnValues.rvLastModifiedDate) != 0)
						{
							itemText = itemText + FileTimeToString(Rec.FindData.ftLastWriteTime) + new string(Self.FReturnDelimiter, 1);
						}
						if ((Self.FReturnVals & TLMDReturnValues.rvAttr) != 0)
						{
							// Attribute letters are appended after the last delimiter without
							// separators. For example, a read-only archive file gives "ra".
							if ((1 & Rec.Attr) == 1)
							{
								itemText += "r";
							}
							if ((0x20 & Rec.Attr) == 32)
							{
								itemText += "a";
							}
							if ((4 & Rec.Attr) == 4)
							{
								itemText += "s";
							}
							if ((8 & Rec.Attr) == 8)
							{
								itemText += "v";
							}
							if ((0x10 & Rec.Attr) == 16)
							{
								itemText += "d";
							}
							if ((2 & Rec.Attr) == 2)
							{
								itemText += "h";
							}
						}
						if (Self.FOnFound != null)
						{
							Self.FOnFound(Self, itemText);
						}
						// A threaded search hands each entry to the interface thread that owns the lists.
						if (Self.FOutStringList != null)
						{
							if (Self.FSrchThread != null) Self.FSrchThread.SyncAddStringList(itemText);
							else Self.FOutStringList.Items.Add(itemText);
						}
						if (Self.FCreateFoundList)
						{
							if (Self.FSrchThread != null) Self.FSrchThread.SyncAddFound(itemText);
							else Self.FFound.Add(itemText);
						}
					}
					// The next entry is fetched after each result, and the loop stops early once
					// SearchStopped is true.
					findResult = Borland.Vcl.SysUtils.Unit.FindNext(ref Rec);
				}
			}
			finally
			{
				Borland.Vcl.SysUtils.Unit.FindClose(ref Rec);
			}
		}
		// Subdirectories are walked in a separate pass after all masks, so masks never filter
		// which folders are entered.
		if (!SearchStopped(Self) && criteria.RecurseSubDir)
		{
			// Attribute 22 is directory plus hidden plus system, so hidden and system folders are
			// entered as well. The loop below still checks the directory bit on each entry.
			dirResult = Borland.Vcl.SysUtils.Unit.FindFirst(dirPath + "*.*", 22, ref Rec);
			if (dirResult != 0)
			{
				return;
			}
			try
			{
				while (dirResult == 0)
				{
					if (Rec.Name != "." && Rec.Name != ".." && (Rec.Attr & 0x10) == 16)
					{
						SearchDirectory(Self, ref criteria, dirPath + Rec.Name, SearchMasks);
					}
					// Checked after each subdirectory returns, so a stop ends the whole recursion
					// without scanning the remaining siblings.
					if (SearchStopped(Self))
					{
						break;
					}
					dirResult = Borland.Vcl.SysUtils.Unit.FindNext(ref Rec);
				}
			}
			finally
			{
				Borland.Vcl.SysUtils.Unit.FindClose(ref Rec);
			}
		}
	}

	public TLMDFileGrep(Component aOwner)
		: base(aOwner)
	{
		// Defaults: threaded and recursive search, every file kind, directory and filename in
		// results, no date or size filters, case-sensitive content, and hits kept in Found.
		FThreaded = true;
		FIsSearchTerminated = true;
		FRecurseSubDirs = true;
		FOutStringList = null;
		FSizeMin = 0L;
		FSizeMax = 0L;
		FReturnDelimiter = ';';
		FAttr = TLMDFileGrepAttributes.fmAnyfile;
		FReturnVals = TLMDReturnValues.rvDir | TLMDReturnValues.rvFilename;
		FLookFor = (TLMDLookFors)0;
		FSrchThread = null;
		FFound = new TStringList();
		FCancelling = false;
		FCaseSensitiveContent = true;
		FCreateFoundList = true;
		FCreatedMin = new TLMDDateTime();
		FCreatedMax = new TLMDDateTime();
		FAccessedMin = new TLMDDateTime();
		FAccessedMax = new TLMDDateTime();
		FModifiedMin = new TLMDDateTime();
		FModifiedMax = new TLMDDateTime();
	}

	public virtual void Dispose()
	{
		// Disposed_ makes repeated Dispose calls do nothing.
		if (!Disposed_)
		{
			// Cancels first and waits for a running search to end before the date objects and the
			// found list it reads are freed.
			Cancel();
			while (!FIsSearchTerminated)
			{
				Borland.Vcl.Forms.Unit.Application.ProcessMessages();
			}
			FOutStringList = null;
			FModifiedMax.Free();
			FModifiedMin.Free();
			FAccessedMax.Free();
			FAccessedMin.Free();
			FCreatedMax.Free();
			FCreatedMin.Free();
			FFound.Free();
			base.Dispose();
			Disposed_ = true;
		}
	}

	public void Grep()
	{
		// Only one search runs at a time; a call made while a search thread is held does nothing.
		if (FSrchThread != null)
		{
			return;
		}
		// Found is cleared at each start, so it holds only the hits of the latest search.
		FFound.Clear();
		FCancelling = false;
		if (FThreaded)
		{
			FSrchThread = new TLMDSearchThread(this, true);
			// The flag is cleared before Resume so that Dispose and SearchStopped see a search in
			// progress from the moment the thread runs. Event, handler and priority are all set
			// before Resume starts the thread.
			FIsSearchTerminated = false;
			FSrchThread.OnTerminate = TerminatedHandler;
			FSrchThread.Priority = FThreadPriority;
			FSrchThread.Resume();
		}
		else
		{
			// Runs on the calling thread. lfDate gives 0 for each unselected date bound, and 0
			// disables that bound.
			GrepFiles(Dirs, FileMasks, RecurseSubDirs, MinSize, MaxSize, lfDate(TLMDLookFor.lfCreateAfter), lfDate(TLMDLookFor.lfCreateBefore), lfDate(TLMDLookFor.lfAccessedAfter), lfDate(TLMDLookFor.lfAccessedBefore), lfDate(TLMDLookFor.lfModifiedAfter), lfDate(TLMDLookFor.lfModifiedBefore), getAttr(), CaseSensitiveContent, Content, FOnErrorOpenFile);
		}
	}

	public void Cancel()
	{
		// The flag is set even when no thread exists, so an unthreaded search that pumps messages
		// also sees the cancel.
		FCancelling = true;
		if (FSrchThread != null)
		{
			FSrchThread.Terminate();
		}
	}

	[Browsable(false)]
	public TStrings Found => FFound;

	/// <summary>
	/// Same list object as Found.
	/// </summary>
	[Browsable(false)]
	public TStrings Files => FFound;

	[Browsable(true)]
	[TLMDAboutVar]
	public string About
	{
		[return: TLMDAboutVar]
		get
		{
			return base.About;
		}
		[param: TLMDAboutVar]
		set
		{
			base.About = value;
		}
	}

	[Browsable(true)]
	public string FileMasks
	{
		get
		{
			return FFileMasks;
		}
		set
		{
			FFileMasks = value;
		}
	}

	[Browsable(true)]
	public string Dirs
	{
		get
		{
			return FDirs;
		}
		set
		{
			FDirs = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)4)]
	public TLMDFileGrepAttributes Attributes
	{
		get
		{
			return FAttr;
		}
		set
		{
			FAttr = value;
		}
	}

	[Browsable(true)]
	public TLMDDateTime CreatedAfter
	{
		get
		{
			return FCreatedMin;
		}
		set
		{
			// Setters copy into the owned date object instead of replacing it. Code that holds the
			// object returned by the getter keeps seeing the current value.
			SetDateTime(0, value);
		}
	}

	[Browsable(true)]
	public TLMDDateTime CreatedBefore
	{
		get
		{
			return FCreatedMax;
		}
		set
		{
			SetDateTime(1, value);
		}
	}

	[Browsable(true)]
	public TLMDDateTime AccessedAfter
	{
		get
		{
			return FAccessedMin;
		}
		set
		{
			SetDateTime(2, value);
		}
	}

	[Browsable(true)]
	public TLMDDateTime AccessedBefore
	{
		get
		{
			return FAccessedMax;
		}
		set
		{
			SetDateTime(3, value);
		}
	}

	[Browsable(true)]
	public TLMDDateTime ModifiedAfter
	{
		get
		{
			return FModifiedMin;
		}
		set
		{
			SetDateTime(4, value);
		}
	}

	[Browsable(true)]
	public TLMDDateTime ModifiedBefore
	{
		get
		{
			return FModifiedMax;
		}
		set
		{
			SetDateTime(5, value);
		}
	}

	[Browsable(true)]
	[DefaultValue(0L)]
	public long MinSize
	{
		get
		{
			return FSizeMin;
		}
		set
		{
			FSizeMin = value;
		}
	}

	[DefaultValue(0L)]
	[Browsable(true)]
	public long MaxSize
	{
		get
		{
			return FSizeMax;
		}
		set
		{
			FSizeMax = value;
		}
	}

	[Browsable(true)]
	public string Content
	{
		get
		{
			return FContent;
		}
		set
		{
			FContent = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)(-1))]
	public bool CaseSensitiveContent
	{
		get
		{
			return FCaseSensitiveContent;
		}
		set
		{
			FCaseSensitiveContent = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)(-1))]
	public bool ThreadedSearch
	{
		get
		{
			return FThreaded;
		}
		set
		{
			FThreaded = value;
		}
	}

	[DefaultValue((short)2)]
	[Browsable(true)]
	public TThreadPriority ThreadPriority
	{
		get
		{
			return FThreadPriority;
		}
		set
		{
			SetThreadPriority(value);
		}
	}

	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool RecurseSubDirs
	{
		get
		{
			return FRecurseSubDirs;
		}
		set
		{
			FRecurseSubDirs = value;
		}
	}

	[Browsable(true)]
	public TLMDListBox OutStringList
	{
		get
		{
			return FOutStringList;
		}
		set
		{
			// FreeNotification makes Notification clear this reference when the list box is freed.
			FOutStringList = value;
			if (value != null)
			{
				value.FreeNotification(this);
			}
		}
	}

	[Browsable(true)]
	[DefaultValue((short)3)]
	public TLMDReturnValues ReturnValues
	{
		get
		{
			return FReturnVals;
		}
		set
		{
			FReturnVals = value;
		}
	}

	[Browsable(true)]
	[DefaultValue(';')]
	public char ReturnDelimiter
	{
		get
		{
			return FReturnDelimiter;
		}
		set
		{
			FReturnDelimiter = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public TLMDLookFors LookForDates
	{
		get
		{
			return FLookFor;
		}
		set
		{
			FLookFor = value;
		}
	}

	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool InternalFoundList
	{
		get
		{
			return FCreateFoundList;
		}
		set
		{
			FCreateFoundList = value;
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnFinished()
	{
		return FOnFinished;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnFinished(TNotifyEvent Value)
	{
		FOnFinished = Value;
	}

	public event TNotifyEvent OnFinished
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			// Each handler slot holds one delegate. Adding replaces the current handler, and
			// removing clears the slot only when the same delegate instance is passed. Accessors
			// lock on the component instance.
			set_OnFinished(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (ReferenceEquals(get_OnFinished(), value))
			{
				set_OnFinished(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnCancel()
	{
		return FOnCancel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnCancel(TNotifyEvent Value)
	{
		FOnCancel = Value;
	}

	public event TNotifyEvent OnCancel
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnCancel(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (ReferenceEquals(get_OnCancel(), value))
			{
				set_OnCancel(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TLMDFoundEvent get_OnFound()
	{
		return FOnFound;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnFound(TLMDFoundEvent Value)
	{
		FOnFound = Value;
	}

	public event TLMDFoundEvent OnFound
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnFound(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (ReferenceEquals(get_OnFound(), value))
			{
				set_OnFound(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TLMDFileChangeEvent get_OnDirChange()
	{
		return FOnDirChanged;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnDirChange(TLMDFileChangeEvent Value)
	{
		FOnDirChanged = Value;
	}

	public event TLMDFileChangeEvent OnDirChange
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnDirChange(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (ReferenceEquals(get_OnDirChange(), value))
			{
				set_OnDirChange(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnEnd()
	{
		return FOnEnd;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnEnd(TNotifyEvent Value)
	{
		FOnEnd = Value;
	}

	public event TNotifyEvent OnEnd
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnEnd(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (ReferenceEquals(get_OnEnd(), value))
			{
				set_OnEnd(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TLMDFileChangeEvent get_OnFileChange()
	{
		return FOnFileChanged;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnFileChange(TLMDFileChangeEvent Value)
	{
		FOnFileChanged = Value;
	}

	public event TLMDFileChangeEvent OnFileChange
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnFileChange(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (ReferenceEquals(get_OnFileChange(), value))
			{
				set_OnFileChange(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TLMDFileChangeEvent get_OnErrorOpenFile()
	{
		return FOnErrorOpenFile;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnErrorOpenFile(TLMDFileChangeEvent Value)
	{
		FOnErrorOpenFile = Value;
	}

	public event TLMDFileChangeEvent OnErrorOpenFile
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			set_OnErrorOpenFile(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			if (ReferenceEquals(get_OnErrorOpenFile(), value))
			{
				set_OnErrorOpenFile(null);
			}
		}
	}

	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class FileGrepFactory : TLMDCustomComponent.ComponentClassFactory
	{
		/// <summary>
		/// Hides the base factory's Instance. Each factory links to its base factory through
		/// FClassParent.
		/// </summary>
		public static new FileGrepFactory Instance;

		static FileGrepFactory()
		{
			Instance = new FileGrepFactory();
			// Forces TLMDFileGrep's static initialisation to run as soon as its factory exists.
			RuntimeHelpers.RunClassConstructor(typeof(TLMDFileGrep).TypeHandle);
		}

		public FileGrepFactory()
		{
			FInstanceTypeHandle = typeof(TLMDFileGrep).TypeHandle;
			FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
		}

		public override object CreateInstance(Component aOwner)
		{
			// Builds the component with the given owner through the normal constructor, so all
			// defaults above apply.
			return new TLMDFileGrep(aOwner);
		}
	}
}
