/*
 * Implements a modal text editor form built around a memo: toolbar buttons wrap clipboard actions,
 * select-all, loading and saving files, and printing. The OK and Cancel buttons, or Escape in the
 * memo, set ModalResult to close the form. Every change, click and key event on the memo
 * recomputes the caret line and column shown in PosInfo. The find and replace handlers share
 * LastLine and LastPos as a search cursor: SearchBtnClick and ReplaceDialogClose reset it, and
 * FindDialogFind moves it after each hit. Match columns become memo offsets by adding the lengths
 * of earlier lines plus two characters for each line break.
 */
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Printers;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORGlyphLabel;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using ZALNETOR.Vcl.ZALNETORStatusBar;
using ZALNETOR.Vcl.ZALNETORGraph;
using static Borland.Delphi.System.Unit;
using static Borland.Vcl.Dialogs.Unit;
using static Borland.Vcl.Printers.Unit;
using static Borland.Vcl.SysUtils.Unit;
using static Borland.Vcl.Windows.Unit;

namespace ZALNETOR.Vcl
{
	namespace pZALNETORStringsEditorDlg
	{

		public class TLMDFrmStringEditor : TForm
		{
			public TLMDStatusBar StatusBar;
			public TLMDGlyphLabel PosInfo;
			public TLMDInformationLabel ZALNETORInformationLabel1;
			public TLMDInformationLabel ZALNETORInformationLabel2;
			public TMemo StrList;
			public TOpenDialog OpenDialog;
			public TSaveDialog SaveDialog;
			public TFindDialog FindDialog;
			public TReplaceDialog ReplaceDialog;
			public TPrintDialog PrintDialog;
			public TLMDSimplePanel main;
			public TLMDButton ZALNETORButton1;
			public TLMDButton btnCancel;
			public TLMDButton ZALNETORButton2;
			public TLMDSimplePanel tools;
			public TLMDSpeedButton OpenBtn;
			public TLMDSpeedButton SaveBtn;
			public TLMDSpeedButton CopyBtn;
			public TLMDSpeedButton PasteBtn;
			public TLMDSpeedButton CutBtn;
			public TLMDSpeedButton SelectBtn;
			public TLMDSpeedButton PrintBtn;
			public TLMDSpeedButton SearchBtn;
			public TLMDSpeedButton ReplaceBtn;
			/// <summary>
			/// Column where the next search resumes; the downward search treats it as 1-based.
			/// </summary>
			internal int LastPos;
			/// <summary>
			/// Line of the last match, 1-based after a downward hit and 0-based after an upward
			/// hit.
			/// </summary>
			internal int LastLine;
			
			public void SelectBtnClick(Object Sender) 
			{
				StrList.SelectAll();
			}
			
			public void CutBtnClick(Object Sender) 
			{
				StrList.CutToClipboard();
			}
			
			public void PasteBtnClick(Object Sender) 
			{
				StrList.PasteFromClipboard();
			}
			
			public void CopyBtnClick(Object Sender) 
			{
				StrList.CopyToClipboard();
			}
			
			public void SaveBtnClick(Object Sender) 
			{
				if (SaveDialog.Execute() && !String.IsNullOrEmpty(SaveDialog.FileName)) StrList.Lines.SaveToFile(SaveDialog.FileName);
			}
			
			public void OpenBtnClick(Object Sender) 
			{
				if (OpenDialog.Execute() && !String.IsNullOrEmpty(OpenDialog.FileName))
				{
					// An empty memo loads without asking; otherwise the file loads unless the
					// warning is cancelled.
					if ((StrList.Lines.Count == 0) || (MessageDlg("Current text will be deleted!", 
						TMsgDlgType.mtWarning, (TMsgDlgButtons)((1 << (int)TMsgDlgBtn.mbOK) | (1 << (int)TMsgDlgBtn.mbCancel)), 0) != 
						(int)TModalResult.mrCancel)) StrList.Lines.LoadFromFile(OpenDialog.FileName);
				}
			}
			
			public void StrListChange(Object Sender) 
			{
				UpDateCursorPos();
			}
			
			public void FormCreate(Object Sender) 
			{
				UpDateCursorPos();
			}
			
			public void StrListClick(Object Sender) 
			{
				UpDateCursorPos();
			}
			
			public void StrListKeyDown(Object Sender, ref ushort Key, TShiftState Shift) 
			{
				// 27 is the Escape key, which closes the form with mrCancel.
				if (Key == 27) btnCancelClick(null); else
				UpDateCursorPos();
			}
			
			public void StrListKeyUp(Object Sender, ref ushort Key, TShiftState Shift) 
			{
				UpDateCursorPos();
			}
			
			public void StrListKeyPress(Object Sender, ref char Key) 
			{
				UpDateCursorPos();
			}
			
			public void SearchBtnClick(Object Sender) 
			{
				LastLine = 1;
				LastPos = 1;
				FindDialog.Execute();
			}
			
			public void Find(Object Sender) 
			{
				
			}
			
			public void PrintBtnClick(Object Sender)
			{
				int i, i2, i3, Copy;
				int i1;
				Borland.Delphi.System.Text prn = null;
				if (PrintDialog.Execute())
				{
					// Delphi-style counted loops: the end bound is bumped by one and the loop runs
					// until the counter reaches it. With Copies = 2, Copy becomes 3 and i2 takes
					// the values 1 and 2, so the loop body prints the memo twice.
					int a = 1;
					Copy = PrintDialog.Copies;
					i2 = a;
					if (Copy >= i2)
					{
						Copy++;
						do
						{
							AssignPrn(ref prn);
							Rewrite(prn);							
							Printer().Canvas.Font = StrList.Font;
							Printer().Title = "StringList #"+IntToStr(i2);
							i3 = 0;
							// With an empty memo i is -1, below i1, so only an empty job is opened
							// and closed.
							i = StrList.Lines.Count-1;
							i1 = i3;
							if (i >= i1)
							{
								i++;
								do
								{
									prn.WriteWideString(StrList.Lines[i1], 0).WriteLn();
									i1++;
								} while (i1 != i);
							};
							CloseFile(prn);							
							i2++;
						} while (i2 != Copy);
					};
				};
			}
			
			public void ReplaceBtnClick(Object Sender) 
			{
				ReplaceDialog.Execute();
			}
			
			public void ReplaceDialogReplace(Object Sender) 
			{
				int i2, i4lenS, i5lenS, i7pos, i8pos, i9s1, i9s2;
				int i, i1;
				String s, s1;
				s = ReplaceDialog.FindText;
				// Without Match case the search text is uppercased once here, and each line is
				// uppercased before comparing.
				if (((int)ReplaceDialog.Options & (1 << (int)TFindOption.frMatchCase)) == 0) s = AnsiUpperCase(s);
				if (((int)ReplaceDialog.Options & (1 << (int)TFindOption.frReplaceAll)) != 0)
				{
					i8pos = 0;
					i1 = StrList.Lines.Count-1;
					i2 = i8pos;
					if (i1 >= i2)
					{
						i1++;
						do
						{
							i9s2 = 1;
							do
							{
								// The line is read again on each pass because the previous
								// replacement changed it.
								if (((int)ReplaceDialog.Options & (1 << (int)TFindOption.frMatchCase)) == 0) s1 = AnsiUpperCase(StrList.Lines[i2]);
								else s1 = StrList.Lines[i2];  
								// i9s2 is the 1-based column where this pass starts; Pos works on
								// the tail from there, so i9s2-1 is added back below.
								s1 = Copy(s1, i9s2, s1.Length-i9s2+1);
								i9s1 = Pos(s, s1);
								if (i9s1 != 0)
								{
									i9s1 = i9s1+i9s2-1;
									i4lenS = 0;
									i = 0;
									i5lenS = i2-1;
									i7pos = i;
									if (i5lenS >= i7pos)
									{
										i5lenS++;
										do
										{
											i4lenS = i4lenS+StrList.Lines[i7pos].Length;
											i7pos++;
										} while (i7pos != i5lenS);
									};
									// Each earlier line adds its length plus two characters for
									// its CR LF break. For line index 2 after lines of length 4
									// and 5, a match at column 3 gives 9 + 4 + 2 = 15.
									i4lenS = i4lenS+(i2 << 1);
									i4lenS = i4lenS+i9s1-1;
									StrList.SetFocus();
									StrList.SelStart = i4lenS;
									StrList.SelLength = s.Length;
									StrList.SelText = ReplaceDialog.ReplaceText;
								};
								// The next scan starts just after the inserted text, so the inner
								// loop ends once Pos returns 0.
								i9s2 = i9s1+ReplaceDialog.ReplaceText.Length;
							} while (i9s1 != 0);
							i2++;
						} while (i2 != i1);
					}
				}
				else
				{
					// Without Replace all, only the current selection is replaced, whatever it
					// contains.
					if (StrList.SelLength != 0)
					{
						StrList.SelText = ReplaceDialog.ReplaceText;
					}
					else ShowMessage("No text selected!");                                        
				};
			}
			
			public void FindDialogFind(Object Sender) 
			{
				int matchPos, i10, i11, i12, i13, i14, i15s1, i15s2;
				int selStart;
				String s, s1;
				s = FindDialog.FindText;
				// A cursor past the last line wraps to the start, and a negative one moves to the
				// end.
				if (LastLine > StrList.Lines.Count) LastLine = 0;
				if (LastLine < 0) LastLine = StrList.Lines.Count;
				// For Whole word a space is appended, so a match must be followed by a space.
				if (((int)FindDialog.Options & (1 << (int)TFindOption.frWholeWord)) != 0) s = s+" ";
				if (((int)FindDialog.Options & (1 << (int)TFindOption.frMatchCase)) == 0) s = AnsiUpperCase(s);
				if (((int)FindDialog.Options & (1 << (int)TFindOption.frDown)) != 0)
				{
					// LastLine is 1-based here, so subtracting one gives the line index where the
					// scan starts.
					i10 = LastLine > 0 ? LastLine-1 : 0;
					i12 = StrList.Lines.Count-1;
					i11 = i10;
					if (i12 >= i11)
					{
						i12++;
						do
						{
							// Only the tail of the line from LastPos is searched, so the previous
							// hit on this line is skipped.
							s1 = Copy(StrList.Lines[i11], LastPos, StrList.Lines[i11].Length-LastPos+1);
							if (((int)FindDialog.Options & (1 << (int)TFindOption.frMatchCase)) == 0) matchPos = Pos(s, AnsiUpperCase(s1));
							else matchPos = Pos(s, s1);
							if (matchPos != 0)
							{
								selStart = 0;
								i13 = i11-1;
								i15s1 = selStart;
								if (i13 >= i15s1)
								{
									i13++;
									do
									{
										selStart = selStart+StrList.Lines[i15s1].Length;
										i15s1++;
									} while (i15s1 != i13);
								};
								selStart = selStart+(i11 << 1);
								// matchPos counts from the tail that starts at LastPos, so LastPos-1
								// is added back to get the column in the full line.
								selStart = selStart+matchPos-1+LastPos-1;
								StrList.SetFocus();
								StrList.SelStart = selStart;
								StrList.SelLength = FindDialog.FindText.Length;
								LastLine = i11+1;
								// Moves one column past the match start. On "abcabc" searching
								// "bc" from column 1, matchPos is 2, so the hit is at column 2 and
								// LastPos becomes 3; the next search reads "cabc", finds matchPos
								// 2, and reaches column 3 + 2 - 1 = 4.
								LastPos = LastPos+matchPos;
								break;
							};
							// Lines after the first one are searched from their first column.
							LastPos = 1;
							i11++;
						} while (i11 != i12);
					}
				}
				else
				{
					i11 = LastLine < StrList.Lines.Count ? LastLine : StrList.Lines.Count-1;
					if (i11 >= 0)
					{
						do
						{
							// The upward search looks only at the first LastPos characters, and
							// Find returns the right-most match there.
							s1 = Copy(StrList.Lines[i11], 1, LastPos);
							if (((int)FindDialog.Options & (1 << (int)TFindOption.frMatchCase)) == 0) matchPos = Find(s, AnsiUpperCase(s1));
							else matchPos = Find(s, s1);
							if (matchPos != 0)
							{
								selStart = 0;
								i14 = i11-1;
								i15s2 = selStart;
								if (i14 >= i15s2)
								{
									i14++;
									do
									{
										selStart = selStart+StrList.Lines[i15s2].Length;
										i15s2++;
									} while (i15s2 != i14);
								};
								selStart = selStart+(i11 << 1);
								selStart = selStart+matchPos-1;
								StrList.SetFocus();
								StrList.SelStart = selStart;
								StrList.SelLength = FindDialog.FindText.Length;
								LastLine = i11;
								// The next upward search stops just before this match's first
								// character.
								LastPos = matchPos-1;
								break;
							};
							// The previous line is searched in full, because its length becomes
							// the prefix size.
							if (i11 > 0) this.LastPos = StrList.Lines[i11-1].Length;
							i11--;
						} while (i11 != -1);
					}
				};
			}
			
			public void ReplaceDialogFind(Object Sender)
			{
				// Only the text is copied; FindDialogFind still reads its direction and case
				// options from FindDialog.
				FindDialog.FindText = ReplaceDialog.FindText;
				FindDialogFind(Sender);
			}
			
			public void ReplaceDialogClose(Object Sender) 
			{
				LastLine = 1;
				LastPos = 1;
			}
			
			public void ZALNETORButton1Click(Object Sender) 
			{
				this.ModalResult = TModalResult.mrOk;
			}
			
			public void btnCancelClick(Object Sender) 
			{
				this.ModalResult = TModalResult.mrCancel;
			}
			
			internal void UpDateCursorPos() 
			{
				TPoint i = new TPoint();
                i.Y = SendMessage(StrList.Handle, Borland.Vcl.Messages.Unit.EM_LINEFROMCHAR, StrList.SelStart, 0);
				i.X = StrList.SelStart-SendMessage(StrList.Handle, Borland.Vcl.Messages.Unit.EM_LINEINDEX, i.Y, 0);
				i.Y = i.Y+1;
				i.X = i.X+1;				
				PosInfo.Caption = Format("Line: %3d   Col: %3d", new object[]{i.Y, i.X});
			}
			
			public TLMDFrmStringEditor(Component AOwner) : base(AOwner)
			{
			}
			
			public TLMDFrmStringEditor(Component AOwner, int Dummy = 0, [In] CreateFlags Flags = default(CreateFlags)) : base(AOwner, Dummy, Flags)
			{
			}

			/// <summary>
			/// Returns the 1-based position of the right-most candidate whose first character
			/// matches and whose remaining tail contains SubStr, or 0 if none. The scan stops when
			/// i reaches 0, so a source shorter than SubStr always gives 0.
			/// </summary>
			private static int Find(String SubStr, String OStr) 
			{
				int i;
				int i1 = 0;
				i = OStr.Length-SubStr.Length+1;
				if (i > 0)
				{
					do
					{
						if (OStr[i-1] == SubStr[0])
						{
							if (Pos(SubStr, Copy(OStr, i, OStr.Length-i+1)) != 0)
							{
								i1 = i;
								break;
							}
						};
						i--;
					} while (i > 0);
				}
				return i1;
			}
		}
		
	}
}
