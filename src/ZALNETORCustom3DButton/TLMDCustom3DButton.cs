using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORCustom3DButton
{
	/// <summary>
	/// The kind of picture a 3D effect button was made from; the face editor starts from it.
	/// </summary>
	public enum TLMD3DEffectButtonKind : byte { ekNormal };

	/// <summary>
	/// Base of the 3D effect button: a graphic button whose face for the up, down and disabled
	/// states is a picture the 3D face editor made (Set3DPics), each with its mask (black where
	/// the face shows, white where the background stays). Glyph and caption are drawn over the
	/// face, shifted by one pixel while the button is down. The pictures are kept in the form
	/// file ("Pics"), compressed when Compressed is set.
	/// </summary>
	public class TLMDCustom3DButton : ZALNETOR.Vcl.ZALNETORBaseGraphicButton.TLMDBaseGraphicButton
	{
		protected internal bool FQuickDraw;
		protected internal TLMD3DEffectButtonKind FKind;
		internal TLMDButtonFace FButtonFace;
		internal bool FCompressed;
		internal TLMDSavePixelFormat FPixelFormat;
		// The up, down and disabled faces, and their masks.
		internal TBitmap[] FPics;
		internal TBitmap[] FMasks;

		static TLMDCustom3DButton()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		public TLMDCustom3DButton(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// The base button raises Click on the release itself, as the speed button does.
			ControlStyle = ControlStyle & ~Borland.Vcl.Controls.TControlStyle.csClickEvents;
			FButtonFace = new TLMDButtonFace();
			FQuickDraw = true;
			FPics = new TBitmap[3];
			FMasks = new TBitmap[3];
			for (int i = 0; i < 3; i++)
			{
				FPics[i] = new TBitmap();
				FMasks[i] = new TBitmap();
			}
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				for (int i = 0; i < 3; i++)
				{
					FPics[i].Free();
					FMasks[i].Free();
				}
				FButtonFace.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Takes copies of the faces the editor made and their masks; an empty down or disabled
		/// face leaves that state to the up face.
		/// </summary>
		public void Set3DPics(TBitmap Up, TBitmap Down, TBitmap Disabled, TBitmap UpMask, TBitmap DownMask, TBitmap DisabledMask)
		{
			TBitmap[] pics = new TBitmap[] { Up, Down, Disabled };
			TBitmap[] masks = new TBitmap[] { UpMask, DownMask, DisabledMask };
			for (int i = 0; i < 3; i++)
			{
				FPics[i].Assign(pics[i]);
				FMasks[i].Assign(masks[i]);
			}
			Invalidate();
		}

		/// <summary>
		/// 0 for the up face, 1 for the down face (down, set, checked-down and drop-down open
		/// states), 2 for the disabled face; a face that is empty falls back to the up face.
		/// </summary>
		internal int FaceIndex()
		{
			int i = 0;
			if (!Enabled || FState == TLMDButtonState.bsDisabledUp || FState == TLMDButtonState.bsDisabledDown)
				i = 2;
			else if (FState == TLMDButtonState.bsDown || FState == TLMDButtonState.bsOptionSet
				|| FState == TLMDButtonState.bsCheckedMouseOverDown || FState == TLMDButtonState.bsDropDownOpen)
				i = 1;
			if (FPics[i].Empty)
				i = 0;
			return i;
		}

		protected internal override void Paint()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
				return;
			Borland.Vcl.Types.TRect r = ClientRect;
			if (!Transparent)
			{
				Canvas.Brush.Color = Color;
				Canvas.Brush.Style = TBrushStyle.bsSolid;
				Canvas.FillRect(r);
			}
			int i = FaceIndex();
			TBitmap pic = FPics[i];
			if (!pic.Empty)
			{
				TBitmap mask = FMasks[i];
				if (mask.Empty)
					Canvas.Draw(0, 0, pic);
				else
				{
					// Only the pixels the mask marks black are the face.
					int w = Math.Min(pic.Width, mask.Width), h = Math.Min(pic.Height, mask.Height);
					for (int y = 0; y < h; y++)
						for (int x = 0; x < w; x++)
							if (mask.Canvas.get_Pixels(x, y) == TColor.clBlack)
								Canvas.set_Pixels(x, y, pic.Canvas.get_Pixels(x, y));
				}
			}
			if (i == 1)
				Borland.Vcl.Types.Unit.OffsetRect(ref r, 1, 1);
			DrawGlyphAndText(Canvas, r);
		}

		/// <summary>
		/// Colours a picture is written with for each pixel format; 0 keeps its own.
		/// </summary>
		internal int SaveColors()
		{
			switch (FPixelFormat)
			{
				case TLMDSavePixelFormat.spfMono: return 2;
				case TLMDSavePixelFormat.spf4bit: return 16;
				case TLMDSavePixelFormat.spf8bit: return 256;
				case TLMDSavePixelFormat.spf16bit: return 65536;
			}
			return 0;
		}

		internal void ReadPics(TStream Stream)
		{
			FCompressed = ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stReadByte(Stream) != 0;
			for (int i = 0; i < 3; i++)
			{
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stReadBitmap(Stream, FPics[i], FCompressed);
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stReadBitmap(Stream, FMasks[i], FCompressed);
			}
		}

		internal void WritePics(TStream Stream)
		{
			ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stWriteByte(Stream, (byte)(FCompressed ? 1 : 0));
			for (int i = 0; i < 3; i++)
			{
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stWriteBitmap(Stream, FPics[i], FCompressed, SaveColors());
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stWriteBitmap(Stream, FMasks[i], FCompressed, 0);
			}
		}

		/// <summary>
		/// The faces are written only when there is an up face, after a byte telling whether
		/// they are compressed, so they read back whatever order the properties come in.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineBinaryProperty("Pics", new TStreamProc(ReadPics), new TStreamProc(WritePics), !FPics[0].Empty);
		}

		/// <summary>
		/// The faces; the designer opens the 3D face editor for this property.
		/// </summary>
		public TLMDButtonFace ButtonFace
		{
			get { return FButtonFace; }
			set { FButtonFace.Assign(value); }
		}

		public bool Compressed
		{
			get { return FCompressed; }
			set { FCompressed = value; }
		}

		public TLMDSavePixelFormat PixelFormat
		{
			get { return FPixelFormat; }
			set { FPixelFormat = value; }
		}

		public bool QuickDraw
		{
			get { return FQuickDraw; }
			set
			{
				if (value != FQuickDraw)
				{
					FQuickDraw = value;
					Invalidate();
				}
			}
		}
	}
}
