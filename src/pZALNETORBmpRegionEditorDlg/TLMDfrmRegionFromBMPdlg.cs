/*
 * Lets the user load a picture, pick transparent colors from it, and build a GDI region from all
 * the other pixels, stored with border bitmaps in a TLMDRegionMask. Colors can be picked by
 * clicking the picture or a 4x magnified 20x20 view. They are kept as color-name strings in
 * ColorList, which the owner-drawn list and BuildButtonClick both read back with StringToColor.
 * BuildButtonClick calls CreateRgnFromBitmap2 for the region, then PaintRGNBorder2 or
 * PaintRGNBorder3 to draw an outline or bevel along its edges onto copies of the picture, and
 * copies the region data into RgnMask. StartP and POfAll split one progress bar across these
 * phases.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ExtDlgs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORScrollBox;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORComboBox;
using ZALNETOR.Vcl.ZALNETORCheckBox;
using ZALNETOR.Vcl.ZALNETORProgressFill;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORRegionMask;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.pZALNETORBmpRegionEditorDlg;
using ZALNETOR.Vcl.ZALNETORUtils;
using SysUtils = Borland.Vcl.SysUtils.Unit;
using NativeMethods = Borland.Vcl.Windows.Unit;
using VclGraphics = Borland.Vcl.Graphics.Unit;
using VclTypes = Borland.Vcl.Types.Unit;
using VclControls = Borland.Vcl.Controls.Unit;
using VclDialogs = Borland.Vcl.Dialogs.Unit;
using VclForms = Borland.Vcl.Forms.Unit;
using ZALNETORUtilsUnit = ZALNETOR.Vcl.ZALNETORUtils.Unit;

namespace ZALNETOR.Vcl.pZALNETORBmpRegionEditorDlg
{
	public partial class TLMDfrmRegionFromBMPdlg : TForm
	{
		/// <summary>
		/// Designer-created controls; the event handlers below read and update them directly.
		/// </summary>
		public TOpenPictureDialog openpic;
		public TPageControl TabbedNotebook1;
		public TLMDSpeedButton LoadButton;
		public TLMDSimpleLabel DimLabel;
		public TLMDScrollBox ZALNETORScrollBox1;
		public TImage Image1;
		public TLMDSimplePanel ZALNETORSimplePanel1;
		public TLMDSimpleLabel ZALNETORSimpleLabel1;
		public TLMDSimpleLabel ColorPreviewLabel;
		public TListBox ColorList;
		public TLMDSimplePanel ZALNETORSimplePanel2;
		public TPaintBox zoom;
		public TLMDSimpleLabel ViewLabel;
		public TLMDSimpleLabel ZALNETORSimpleLabel4;
		public TLMDSimplePanel ZALNETORSimplePanel3;
		public TLMDSimpleLabel bsLabel;
		public TLMDSimpleLabel ZALNETORSimpleLabel3;
		public TLMDComboBox BorderStyleBox;
		public TLMDCheckBox CompressedCheckBox;
		public TLMDComboBox colb;
		public TLMDSpeedButton BuildButton;
		public TLMDProgressFill Progress;
		public TLMDButton ZALNETORButton1;
		public TLMDButton OKButton;
		public TLMDComboBox BorderSideBox;
		public TTabSheet TabSheet1;
		public TTabSheet TabSheet2;

		/// <summary>
		/// Progress value where the current painting phase starts; BuildButtonClick sets it after
		/// the mask phase and moves it forward after each border bitmap.
		/// </summary>
		internal int StartP;
		/// <summary>
		/// Share of the progress bar, in percent, given to each phase: 100 for mask only, 50 for
		/// mask plus one border, 33 for mask plus the up and down border bitmaps.
		/// </summary>
		internal int POfAll;
		/// <summary>
		/// Chooses between one border bitmap in the chosen style (false, as set in FormCreate) and
		/// the pair of up/down border bitmaps built with PaintRGNBorder3.
		/// </summary>
		public bool createAllBorders;
		/// <summary>The mask built from the picture: region data and border bitmaps (made in FormCreate).</summary>
		public TLMDRegionMask RgnMask;

		public TLMDfrmRegionFromBMPdlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TLMDfrmRegionFromBMPdlg(System.ComponentModel.Component AOwner, int Dummy = 0, CreateFlags Flags = default(CreateFlags)) : base(AOwner, Dummy, Flags)
		{
		}

		/// <summary>
		/// A left click adds the clicked pixel's color name to ColorList unless that exact string
		/// is already there, and enables building. A right click copies a 20x20 block starting at
		/// the click into the zoom box.
		/// </summary>
		public void Image1MouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			int i;
			if (Button == TMouseButton.mbLeft)
			{
				if (ColorList.Items.Count != 0)
				{
					for (i = 0; i <= ColorList.Items.Count - 1; i ++)
					{
						// Duplicates are found by comparing color-name strings, not color values;
						// the loop ends with i equal to Count when nothing matched.
						if (ColorList.Items[i] == VclGraphics.ColorToString(Image1.Canvas.get_Pixels(X, Y)))
							break;
					}

					if (i == ColorList.Items.Count)
						ColorList.Items.Add(VclGraphics.ColorToString(Image1.Canvas.get_Pixels(X, Y)));
				}
				else
					ColorList.Items.Add(VclGraphics.ColorToString(Image1.Canvas.get_Pixels(X, Y)));
				BuildButton.Enabled = true;
			}

			if (TMouseButton.mbRight == Button)
			{
				// Moves the block's origin back so all 20 rows and columns lie inside the bitmap;
				// with a width of 100, a click at X=90 becomes X=80.
				if (X + 20 > Image1.Picture.Bitmap.Width)
					X = Image1.Picture.Bitmap.Width - 20;
				if (Y + 20 > Image1.Picture.Bitmap.Height)
					Y = Image1.Picture.Bitmap.Height - 20;

				ViewLabel.Caption = "(" + SysUtils.IntToStr(X) + "x" + SysUtils.IntToStr(Y) + ")";

				for (int a = 0; a <= 19; a ++)
				{
					for (int b = 0; b <= 19; b ++)
					{
						zoom.Canvas.Brush.Color = Image1.Picture.Bitmap.Canvas.get_Pixels(X + b, Y + a);
						// Each source pixel becomes a 4x4 square; since + binds tighter than <<,
						// b=3 gives the rectangle from 12 to (3+1)<<2 = 16.
						zoom.Canvas.FillRect(VclTypes.Rect(b << 2, a << 2, b + 1 << 2, a + 1 << 2));
					}
				}
			}
		}

		public void FormPaint(System.Object Sender)
		{

		}

		/// <summary>
		/// Build the Region here
		/// </summary>
		public void BuildButtonClick(System.Object Sender)
		{
			// Needs at least one picked color. It builds the region, paints the borders into
			// bitmaps and copies the region data into RgnMask, then enables OK and disables Build
			// until something changes.
			uint rgn;
			TBitmap bmp;
			int rgndsize;
			// Only the first ColorList.Items.Count entries are filled, and CreateRgnFromBitmap2
			// reads no further than that count.
			TColor[] transcol = new TColor[501];

			if (ColorList.Items.Count == 0)
				VclDialogs.ShowMessage("Please choose at least one color to be transparent!");
			else
			{
				Progress.Visible = true;
				Progress.Repaint();

				for (int i = 0; i <= ColorList.Items.Count - 1; i ++)
				{
					transcol[i] = VclGraphics.StringToColor(ColorList.Items[i]);
				}

				if (!createAllBorders)
				{
					// BorderStyleBox index 0 means no border is painted, so the mask phase gets
					// the whole bar; any other style gives each phase half.
					if (BorderStyleBox.ItemIndex < 1)
						POfAll = 100;
					else
						POfAll = 50;
				}
				else
					POfAll = 33;

				// A result of 0 means no pixel outside the picked colors formed a run, so the
				// region is empty.
				rgn = CreateRgnFromBitmap2(Image1.Picture.Bitmap, transcol, ColorList.Items.Count); // calculate Mask!
				StartP = POfAll;

				uint dd;
				TBitmap b = new TBitmap();
				// This copy gets the border in the chosen style when one border is built. In the
				// up/down mode it stays plain. Either way it becomes RgnMask.BorderBmp below.
				b.Assign(Image1.Picture.Bitmap);
				dd = NativeMethods.CreateSolidBrush(NativeMethods.RGB(0, 128, 0));
				if (!createAllBorders)
					PaintRGNBorder2(b, rgn, BorderStyleBox.ItemIndex);
				else
				{
					bmp = new TBitmap();
					try
					{
						bmp.Assign(Image1.Picture.Bitmap);
						// Side index 0 paints the black outline with a bevel (style 4) and index 1
						// paints the bevel alone (style 2). With any other index the plain copy is
						// stored.
						switch (BorderSideBox.ItemIndex)
						{
							case 0:
								PaintRGNBorder3(bmp, rgn, 4);
								break;
							case 1:
								PaintRGNBorder3(bmp, rgn, 2);
								break;
						}
						RgnMask.BorderUpBmp.Assign(bmp);
						StartP += POfAll;
					}
					finally
					{
						bmp.Free();
					}

					bmp = new TBitmap();
					try
					{
						bmp.Width = Image1.Picture.Bitmap.Width;
						bmp.Height = Image1.Picture.Bitmap.Height;
						// Draws the picture one pixel right and down on a blank bitmap of the same
						// size, so the last column and row are cut off. The sunken style (5 or 3)
						// is then painted over it.
						bmp.Canvas.Draw(1, 1, Image1.Picture.Bitmap);
						switch (BorderSideBox.ItemIndex)
						{
							case 0:
								PaintRGNBorder3(bmp, rgn, 5);
								break;
							case 1:
								PaintRGNBorder3(bmp, rgn, 3);
								break;
						}
						RgnMask.BorderDnBmp.Assign(bmp);
					}
					finally
					{
						bmp.Free();
					}
				}
				NativeMethods.DeleteObject(dd);
				// The old buffer is released first. Then GetRegionData with a zero size and null
				// buffer returns the byte count needed, which must be set before GetMem allocates
				// and RgnMask.GetRegionData fills the copy.
				RgnMask.FreeMem();
				rgndsize = (int)NativeMethods.GetRegionData(rgn, 0, IntPtr.Zero);
				RgnMask.RegionDataSize = rgndsize;
				RgnMask.GetMem();
				RgnMask.GetRegionData(rgn);
				RgnMask.BorderBmp.Assign(b);
				// The region handle is deleted only after its data has been copied into RgnMask.
				NativeMethods.DeleteObject(rgn);
				b.Free();
				Progress.Visible = false;
				OKButton.Enabled = true;
				BuildButton.Enabled = false;
			}
		}

		/// <summary>
		/// Backspace removes the selected color.
		/// </summary>
		public void clKeyPress(object Sender, ref char Key)
		{
			if (Key == '\b')
				ColorList.Items.Delete(ColorList.ItemIndex);
		}

		public void clDrawItem(TWinControl Control, int Index, TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State)
		{
			// Each entry is painted in the color it names, with the name centered over it.
			ColorList.Canvas.Brush.Color = VclGraphics.StringToColor(ColorList.Items[Index]);
			ColorList.Canvas.FillRect(Rect);

			string text = ColorList.Items[Index];
			NativeMethods.DrawText(ColorList.Canvas.Handle, ZALNETORUtilsUnit.int_Ref(text), text == null ? 0 : text.Length, ref Rect, NativeMethods.DT_CENTER);
		}

		public void clMeasureItem(TWinControl Control, int Index, ref int Height)
		{
			// Owner-drawn list entries are always 10 pixels high.
			Height = 10;
		}

		public void CancelButtonClick(System.Object Sender)
		{
			// Setting ModalResult before Close makes a modal caller receive mrCancel.
			ModalResult = VclControls.mrCancel;
			Close();
		}

		public void FormCreate(System.Object Sender)
		{
			BorderStyleBox.ItemIndex = 0;
			colb.ItemIndex = 0;

			// RgnMask lives from here until FormDestroy, and BuildButtonClick writes into it on
			// every build.
			RgnMask = new TLMDRegionMask();
			createAllBorders = false;
		}

		public void Image1MouseMove(System.Object Sender, TShiftState Shift, int X, int Y)
		{
			// Shows the color under the cursor as both the label's background and its name.
			ColorPreviewLabel.Color = Image1.Picture.Bitmap.Canvas.get_Pixels(X, Y);
			ColorPreviewLabel.Caption = VclGraphics.ColorToString(Image1.Picture.Bitmap.Canvas.get_Pixels(X, Y));
		}

		public void zoomMouseMove(System.Object Sender, TShiftState Shift, int X, int Y)
		{
			ColorPreviewLabel.Color = zoom.Canvas.get_Pixels(X, Y);
			ColorPreviewLabel.Caption = VclGraphics.ColorToString(zoom.Canvas.get_Pixels(X, Y));
		}

		/// <summary>
		/// Works like a left click on the picture, but reads the pixel from the magnified copy,
		/// where each source pixel spans 4x4 screen pixels.
		/// </summary>
		public void zoomMouseDown(System.Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft)
			{
				if (ColorList.Items.Count != 0)
				{
					int i;
					for (i = 0; i <= ColorList.Items.Count - 1; i ++)
					{
						if (ColorList.Items[i] == VclGraphics.ColorToString(zoom.Canvas.get_Pixels(X, Y)))
							break;
					}

					if (i == ColorList.Items.Count)
						ColorList.Items.Add(VclGraphics.ColorToString(zoom.Canvas.get_Pixels(X, Y)));
				}
				else
					ColorList.Items.Add(VclGraphics.ColorToString(zoom.Canvas.get_Pixels(X, Y)));
				BuildButton.Enabled = true;
			}
		}

		public void clKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			// The Delete key also removes the selected color.
			if (Key == NativeMethods.VK_DELETE)
				ColorList.Items.Delete(ColorList.ItemIndex);
		}

		public void LoadButtonClick(System.Object Sender)
		{
			if (openpic.Execute())
			{
				Image1.Picture.LoadFromFile(openpic.FileName);
				DimLabel.Caption = "Bitmap size: " + SysUtils.IntToStr(Image1.Picture.Bitmap.Width) + "x" + SysUtils.IntToStr(Image1.Picture.Bitmap.Height);
				BuildButton.Enabled = true;
			}
		}

		public void OKButtonClick(System.Object Sender)
		{
			ModalResult = VclControls.mrOk;
		}

		public void FormDestroy(System.Object Sender)
		{
			RgnMask.Free();
		}

		public void ccbChange(System.Object Sender)
		{
			// Whether the mask stores its data compressed follows the check box.
			RgnMask.Compressed = CompressedCheckBox.Checked;
		}

		public void colbChange(System.Object Sender)
		{
			// The combo box index is cast straight to the pixel format enum, so the list order
			// must match the enum order.
			RgnMask.PixelFormat = (TLMDSavePixelFormat)(byte)colb.ItemIndex;
		}

		public void cbChange(System.Object Sender)
		{
			BuildButton.Enabled = true;
		}

		/// <summary>
		/// Build mask from bitmap
		/// </summary>
		public uint CreateRgnFromBitmap2(TBitmap bmp, TColor[] transcol, int numtranscol)
		{
			TransparentColorList colors = new TransparentColorList();
			colors.numtranscol = numtranscol;
			colors.transcol = transcol;
			uint rgn;
			int x;
			int y;
			int startx;
			int endx;
			IntPtr p;
			int starty;
			int endy;
			byte[] buf = new byte[3];

			rgn = 0;
			startx = -1;
			starty = -1;
			endx = 0;
			endy = 0;

			bmp.PixelFormat = TPixelFormat.pf24bit;

			for (y = 0; y <= bmp.Height - 1; y ++)
			{
				// A 24-bit scan line holds three bytes per pixel in blue, green, red order, so the
				// bytes are swapped into buf as red, green, blue for RGB().
				p = bmp.get_ScanLine(y);
				for (x = 0; x <= bmp.Width - 1; x ++)
				{
					buf[2] = Marshal.ReadByte(p, x * 3);
					buf[1] = Marshal.ReadByte(p, x * 3 + 1);
					buf[0] = Marshal.ReadByte(p, x * 3 + 2);
					// The last column always ends a run and is never added. For width 5 and row O
					// O T O O, the rectangles are x 0..2 and x 3..4.
					if (IsTransColor(ref colors, (TColor)NativeMethods.RGB(buf[0], buf[1], buf[2])) == false && x < bmp.Width - 1)
					{
						if (startx == -1)
						{
							startx = x;
							starty = y;
						}
						endx = x + 1;
						endy = y + 1;
					}
					else if (startx != -1)
					{
						uint temprgn;
						temprgn = NativeMethods.CreateRectRgn(startx, starty, endx, endy);
						// The first run's rectangle becomes the result; later ones are ORed in and
						// their temporary handles deleted.
						if (rgn == 0)
							rgn = temprgn;
						else
						{
							NativeMethods.CombineRgn(rgn, rgn, temprgn, NativeMethods.RGN_OR);
							NativeMethods.DeleteObject(temprgn);
						}
						startx = -1;
						starty = -1;
					}
				}
				// Mask progress grows with the rows done: POfAll 50, height 200, after row y=99
				// gives 25.
				Progress.Position = (TLMDPercent)(byte)Math.Round((double)((double)(POfAll) / bmp.Height * (y + 1)));
			}
			return rgn;
		}

		/// <summary>
		/// Paint Border around Maske
		/// </summary>
		public void PaintRGNBorder2(TBitmap bmp, uint region, int style)
		{
			TRect r;
			TColor brightcol;
			TColor darkcol;
			int x;
			int y;

			NativeMethods.GetRgnBox(region, out r); // get mask bounding box

			// An empty region has an all-zero box; widening it to 1 keeps the progress division
			// below from dividing by zero.
			if (r.Right == 0) r.Right = r.Right + 1;
			if (r.Bottom == 0) r.Bottom = r.Bottom + 1;

			uint hbr = NativeMethods.CreateSolidBrush(NativeMethods.RGB(0, 0, 0));
			brightcol = VclGraphics.clWhite;
			darkcol = VclGraphics.clGray;

			// Styles 2 and 4 are white on the left and top edges with gray on the right and
			// bottom; styles 3 and 5 swap them.
			switch (style)
			{
				case 2:
				case 4:
					brightcol = VclGraphics.clWhite;
					darkcol = VclGraphics.clGray;
					break;
				case 3:
				case 5:
					brightcol = VclGraphics.clGray;
					darkcol = VclGraphics.clWhite;
					break;
			}

			switch (style)
			{
				case 1:
					// The loops include r.Right and r.Bottom, so the pixel just past the box is
					// tested and the right and bottom edges are found there.
					for (x = r.Left; x <= r.Right; x ++)
					{
						for (y = r.Top; y <= r.Bottom; y ++)
						{
							// An inside pixel whose left neighbour is outside is a left edge and
							// is painted itself. An outside pixel whose left neighbour is inside
							// marks a right edge, so x-1, the last inside pixel, is painted.
							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x - 1, y) == 0)
							{
								bmp.Canvas.set_Pixels(x, y, VclGraphics.clBlack);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x - 1, y) != 0)
							{
								bmp.Canvas.set_Pixels(x - 1, y, VclGraphics.clBlack);
							}
							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x, y - 1) == 0)
							{
								bmp.Canvas.set_Pixels(x, y, VclGraphics.clBlack);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x, y - 1) != 0)
							{
								bmp.Canvas.set_Pixels(x, y - 1, VclGraphics.clBlack);
							}

							// Border progress is StartP plus the column share: StartP 50, POfAll
							// 50, r.Right 100, x=49 gives 75.
							Progress.Position = (TLMDPercent)(byte)(StartP + Math.Round((double)((double)(POfAll) / r.Right * (x + 1))));
							VclForms.Application.ProcessMessages();
						}
					}
					break;
				case 2:
				case 3:
					for (x = r.Left; x <= r.Right; x ++)
					{
						for (y = r.Top; y <= r.Bottom; y ++)
						{
							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x - 1, y) == 0)
							{
								bmp.Canvas.set_Pixels(x, y, brightcol);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x - 1, y) != 0)
							{
								bmp.Canvas.set_Pixels(x - 1, y, darkcol);
							}
							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x, y - 1) == 0)
							{
								bmp.Canvas.set_Pixels(x, y, brightcol);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x, y - 1) != 0)
							{
								bmp.Canvas.set_Pixels(x, y - 1, darkcol);
							}

							Progress.Position = (TLMDPercent)(byte)(StartP + Math.Round((double)((double)(POfAll) / r.Right * (x + 1))));
							VclForms.Application.ProcessMessages();
						}
					}
					break;
				case 4:
				case 5:
					for (x = r.Left; x <= r.Right; x ++)
					{
						for (y = r.Top; y <= r.Bottom; y ++)
						{
							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x - 1, y) == 0)
							{
								bmp.Canvas.set_Pixels(x, y, VclGraphics.clBlack);
								// Styles 4 and 5 add a second pixel one step inward from the black
								// one: right of a left edge, below a top edge, left of a right
								// edge and above a bottom edge.
								bmp.Canvas.set_Pixels(x + 1, y, brightcol);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x - 1, y) != 0)
							{
								bmp.Canvas.set_Pixels(x - 1, y, VclGraphics.clBlack);
								bmp.Canvas.set_Pixels(x - 2, y, darkcol);
							}
							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x, y - 1) == 0)
							{
								bmp.Canvas.set_Pixels(x, y, VclGraphics.clBlack);
								bmp.Canvas.set_Pixels(x, y + 1, brightcol);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x, y - 1) != 0)
							{
								bmp.Canvas.set_Pixels(x, y - 1, VclGraphics.clBlack);
								bmp.Canvas.set_Pixels(x, y - 2, darkcol);
							}

							Progress.Position = (TLMDPercent)(byte)(StartP +
													   Math.Round((double)((double)(POfAll) / r.Right * (x + 1))));
							VclForms.Application.ProcessMessages();
						}
					}
					break;
			}

			NativeMethods.DeleteObject(hbr);
			Progress.Position = TLMDPercent.MinValue;
		}

		/// <summary>
		/// This function is more fast. The GetPixel and SetPixel functions are very slow.
		/// </summary>
		public void PaintRGNBorder3(TBitmap bmp, uint region, int style)
		{
			int x;
			int y;
			ScanLineBuffer col;
			int i;
			int j;
			int blackcol;
			TRect r;
			uint hbr;

			bmp.PixelFormat = TPixelFormat.pf24bit;

			NativeMethods.GetRgnBox(region, out r);

			if (r.Right == 0)
			{
				r.Right = r.Right + 1;
			}

			if (r.Bottom == 0)
			{
				r.Bottom = r.Bottom + 1;
			}

			hbr = NativeMethods.CreateSolidBrush(NativeMethods.RGB(0, 0, 0));

			// ColorToRGB gives red in the low byte, which bmpSetPixel splits back into the blue,
			// green, red byte order of the scan line.
			i = VclGraphics.ColorToRGB(VclGraphics.clWhite);
			j = VclGraphics.ColorToRGB(VclGraphics.clGray);
			blackcol = VclGraphics.ColorToRGB(VclGraphics.clBlack);
			switch (style)
			{
				case 2:
				case 4:
					i = VclGraphics.ColorToRGB(VclGraphics.clWhite);
					j = VclGraphics.ColorToRGB(VclGraphics.clGray);
					break;
				case 3:
				case 5:
					i = VclGraphics.ColorToRGB(VclGraphics.clGray);
					j = VclGraphics.ColorToRGB(VclGraphics.clWhite);
					break;
			}

			switch (style)
			{
				case 1:
					for (x = r.Left; x <= r.Right; x ++)
					{
						for (y = r.Top; y <= r.Bottom; y ++)
						{
							col = new ScanLineBuffer();
							col.p = bmp.get_ScanLine(y);

							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x - 1, y)
								== 0)
							{
								bmpSetPixel(ref col, x, blackcol);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x - 1, y) != 0)
							{
								bmpSetPixel(ref col, x - 1, blackcol);
							}

							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x, y - 1) == 0)
							{
								bmpSetPixel(ref col, x, 0);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x, y - 1) != 0 && y > 0)
							{
								// A bottom edge is drawn on the row above, so the row pointer is
								// switched to y-1; y>0 keeps it on the bitmap.
								col.p = bmp.get_ScanLine(y - 1);
								bmpSetPixel(ref col, x, blackcol);
							}
							Progress.Position = (TLMDPercent)(byte)(StartP + (byte)Math.Round((double)((double)(POfAll) / r.Right * (x + 1))));
							VclForms.Application.ProcessMessages();
						}
					}
					break;
				case 2:
				case 3:
					for (x = r.Left; x <= r.Right; x ++)
					{
						for (y = r.Top; y <= r.Bottom; y ++)
						{
							col = new ScanLineBuffer();
							// The region's bottom row can lie one past the picture; no pixel there is in
							// the region, so only the bottom edge is drawn, on the rows above.
							col.p = y < bmp.Height ? bmp.get_ScanLine(y) : IntPtr.Zero;

							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x - 1, y) == 0)
							{
								bmpSetPixel(ref col, x, i);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x - 1, y) != 0)
							{
								bmpSetPixel(ref col, x - 1, j);
							}

							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x, y - 1) == 0)
							{
								bmpSetPixel(ref col, x, i);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x, y - 1) != 0 && y > 0)
							{
								col.p = bmp.get_ScanLine(y - 1);
								bmpSetPixel(ref col, x, j);
							}
							Progress.Position = (TLMDPercent)(byte)(StartP + (byte)Math.Round((double)((double)(POfAll) / r.Right * (x + 1))));
							VclForms.Application.ProcessMessages();
						}
					}
					break;
				case 4:
				case 5:
					for (x = r.Left; x <= r.Right; x ++)
					{
						for (y = r.Top; y <= r.Bottom; y ++)
						{
							col = new ScanLineBuffer();
							// The region's bottom row can lie one past the picture; no pixel there is in
							// the region, so only the bottom edge is drawn, on the rows above.
							col.p = y < bmp.Height ? bmp.get_ScanLine(y) : IntPtr.Zero;

							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x - 1, y) == 0)
							{
								bmpSetPixel(ref col, x, blackcol);
								bmpSetPixel(ref col, x + 1, i);
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x - 1, y) != 0)
							{
								bmpSetPixel(ref col, x - 1, blackcol);
								bmpSetPixel(ref col, x - 2, j);
							}

							if (NativeMethods.PtInRegion(region, x, y) != 0 && NativeMethods.PtInRegion(region, x, y - 1) == 0)
							{
								bmpSetPixel(ref col, x, blackcol);
								if (y + 1 < bmp.Height)
								{
									// The inner bevel pixel of a top edge lies on the next row,
									// written only if that row exists.
									col.p = bmp.get_ScanLine(y + 1);
									bmpSetPixel(ref col, x, i);
								}
							}
							else if (NativeMethods.PtInRegion(region, x, y) == 0 && NativeMethods.PtInRegion(region, x, y - 1) != 0 && y > 1)
							{
								// A bottom edge needs the two rows above, black at y-1 and the
								// bevel color at y-2, hence y>1.
								col.p = bmp.get_ScanLine(y - 1);
								bmpSetPixel(ref col, x, blackcol);
								col.p = bmp.get_ScanLine(y - 2);
								bmpSetPixel(ref col, x, j);
							}
							Progress.Position = (TLMDPercent)(byte)(StartP + (byte)Math.Round((double)((double)(POfAll) / r.Right * (x + 1))));
							VclForms.Application.ProcessMessages();
						}
					}
					break;
			}

			NativeMethods.DeleteObject(hbr);
			Progress.Position = TLMDPercent.MinValue;
		}

		/// <summary>
		/// Returns true if aValue equals one of the first numtranscol entries; with a count of 0 it
		/// is always false.
		/// </summary>
		private static bool IsTransColor(ref TransparentColorList colors, TColor aValue)
		{
			int i;
			for (i = 0; i < colors.numtranscol; i ++)
			{
				if (colors.transcol[i] == aValue)
					break;
			}
			return i < colors.numtranscol && colors.transcol[i] == aValue;
		}

		/// <summary>
		/// Writes one 24-bit pixel at column x of the row col.p points to, as blue, green, red
		/// bytes, and ignores negative columns.
		/// </summary>
		private static void bmpSetPixel(ref ScanLineBuffer col, int x, int color)
		{
			if (x >= 0)
			{
				Marshal.WriteByte(col.p, x * 3, NativeMethods.GetBValue((uint)color));
				Marshal.WriteByte(col.p, x * 3 + 1, NativeMethods.GetGValue((uint)color));
				Marshal.WriteByte(col.p, x * 3 + 2, NativeMethods.GetRValue((uint)color));
			}
		}

	}
}
