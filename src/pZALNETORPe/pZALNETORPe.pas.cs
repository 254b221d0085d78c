/*
 * Design-time property editors for the Object Inspector. Most class-property editors copy the
 * edited object into a temporary one with Assign and pass it to a dialog function. They write it
 * back with SetObjValue only when the function reports success, and free the copy in a finally
 * block. The LED editor uses a modal form instead, and the shape editor round-trips an enum
 * ordinal. Two component-property editors add the container's global lists to the dropdown and map
 * their display names to and from those objects. Editors implementing ICustomPropertyDrawing paint
 * a value preview and leave name drawing to the default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.VCLEditors;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCaption;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.pZALNETORPeCst;
using ZALNETOR.Vcl.pLMDLEDEditorDlg;
using ZALNETOR.Vcl.ZALNETORButtonLayout;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORGradient;
using ZALNETOR.Vcl.LMDLED;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORShape;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;
using Borland.Vcl.Controls;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Menus;
using Borland.Vcl.Variants;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORListBox;

namespace ZALNETOR.Vcl.pZALNETORPe
{
	using Borland.Vcl.Classes;
	using Borland.Vcl.Design.DesignEditors;
	using ZALNETOR.Vcl.LMDCPGet;
	using ZALNETOR.Vcl.ZALNETORButtonLayout;
	using ZALNETOR.Vcl.ZALNETORCaption;
	using ZALNETOR.Vcl.ZALNETORCont;
	using ZALNETOR.Vcl.ZALNETORCustomImageList;
	using ZALNETOR.Vcl.ZALNETORFillObject;
	using ZALNETOR.Vcl.LMDFXCaption;
	using ZALNETOR.Vcl.ZALNETORGradient;
	using ZALNETOR.Vcl.LMDLED;
	using ZALNETOR.Vcl.ZALNETORShadow;
	using ZALNETOR.Vcl.ZALNETORShape;
	using ZALNETOR.Vcl.pLMDLEDEditorDlg;
	using ZALNETOR.Vcl.pZALNETORPeCst;
	using Borland.Vcl;
	using Borland.Vcl.Messages;
	using Borland.Vcl.SysUtils;
	using Borland.Vcl.Types;
	using Borland.Vcl.Windows;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Design.DesignIntf;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Design.VCLEditors;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Forms;
	using Borland.Vcl.Variants;
	using Borland.Delphi.System;
	
	/// <summary>
	/// Represents the TLMDButtonLayoutProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TClassProperty class.
	/// </remarks>
	public class TLMDButtonLayoutProperty : Borland.Vcl.Design.DesignEditors.TClassProperty
	{
		public class TLMDButtonLayoutPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDButtonLayoutPropertyClass Instance;

			public TLMDButtonLayoutPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDButtonLayoutProperty).TypeHandle;
			}

			static TLMDButtonLayoutPropertyClass()
			{
				Instance = new TLMDButtonLayoutPropertyClass();
			}
		}

		public TLMDButtonLayoutProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		public override void Edit()
		{
			// The dialog works on this separate copy, so the component's own layout is unchanged
			// until the edit is confirmed.
			ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout Sh = new ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout();
			try
			{
				Sh.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout);
				// When the dialog reports false, for example after a cancel, nothing is written
				// and the property keeps its old value.
				if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetButtonLayout(Sh))
					SetObjValue(Sh);
			}
			finally
			{
				// The copy is freed even if the dialog or SetObjValue throws.
				Sh.Free();
			}
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)14;
		}
	}

	/// <summary>
	/// Represents the TLMDCaptionProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TClassProperty class.
	/// </remarks>
	public class TLMDCaptionProperty : Borland.Vcl.Design.DesignEditors.TClassProperty
	{
		public class TLMDCaptionPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDCaptionPropertyClass Instance;

			public TLMDCaptionPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDCaptionProperty).TypeHandle;
			}

			static TLMDCaptionPropertyClass()
			{
				Instance = new TLMDCaptionPropertyClass();
			}
		}

		public TLMDCaptionProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Same copy, edit and write-back pattern as the button layout editor, using the caption
		/// dialog function.
		/// </summary>
		public override void Edit()
		{
			ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption Sh = new ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption();
			try
			{
				Sh.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption);
				// The caption dialog receives an extra flag, passed here as true.
				if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetZALNETORCaption(Sh, true))
					SetObjValue(Sh);
			}
			finally
			{
				Sh.Free();
			}
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)14;
		}
	}

	/// <summary>
	/// Represents the TLMDCustomImageListProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TComponentProperty class.
	/// </remarks>
	public class TLMDCustomImageListProperty : Borland.Vcl.Design.DesignEditors.TComponentProperty
	{
		public class TLMDCustomImageListPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDCustomImageListPropertyClass Instance;

			public TLMDCustomImageListPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDCustomImageListProperty).TypeHandle;
			}

			static TLMDCustomImageListPropertyClass()
			{
				Instance = new TLMDCustomImageListPropertyClass();
			}
		}

		public TLMDCustomImageListProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// The global lists are shown by fixed display names rather than the text the base editor
		/// would return; every other value falls back to base.GetValue.
		/// </summary>
		public override string GetValue()
		{
			if (object.Equals(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.BitmapList, GetObjValue() as ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList))
				return Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALBML);
			else if (object.Equals(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.ImageList, GetObjValue() as ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList))
				return Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALIML);
			else
				return base.GetValue();
		}
		
		/// <summary>
		/// The dropdown lists the global bitmap list name first and the global image list name
		/// second, followed by the names the base editor supplies.
		/// </summary>
		public override void GetValues(Borland.Vcl.Classes.TGetStrProc Proc)
		{
			Proc(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALBML));
			Proc(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALIML));
			base.GetValues(Proc);
		}
		
		/// <summary>
		/// Reverses GetValue. The two global names map to the container objects, and any other text
		/// goes to the base editor.
		/// </summary>
		public override void SetValue(string Value)
		{
			// The comparison is an exact, case-sensitive string equality, so typed text must match
			// the display name exactly.
			if (Value == Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALBML))
				SetObjValue(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.BitmapList);
			else if (Value == Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALIML))
				SetObjValue(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.ImageList);
			else
				base.SetValue(Value);
		}
	}

	/// <summary>
	/// Represents the TLMDImageListProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TComponentProperty class.
	/// </remarks>
	public class TLMDImageListProperty : Borland.Vcl.Design.DesignEditors.TComponentProperty
	{
		public class TLMDImageListPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDImageListPropertyClass Instance;

			public TLMDImageListPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDImageListProperty).TypeHandle;
			}

			static TLMDImageListPropertyClass()
			{
				Instance = new TLMDImageListPropertyClass();
			}
		}

		public TLMDImageListProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// A narrower version of the custom image list editor: only the global image list gets a
		/// special name, and the global bitmap list is neither offered nor recognized.
		/// </summary>
		public override string GetValue()
		{
			if (object.Equals(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.ImageList, GetObjValue() as ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList))
				return Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALIML);
			else
				return base.GetValue();
		}
		
		public override void GetValues(Borland.Vcl.Classes.TGetStrProc Proc)
		{
			Proc(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALIML));
			base.GetValues(Proc);
		}
		
		/// <summary>
		/// Only the global image-list name is intercepted; every other value is resolved by the
		/// base editor.
		/// </summary>
		public override void SetValue(string Value)
		{
			if (Value == Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALIML))
				SetObjValue(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.ImageList);
			else
				base.SetValue(Value);
		}
	}

	/// <summary>
	/// Represents the TLMDFillObjectProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TClassProperty class
	/// and implements Borland.VCL.Design.VCLEditors.ICustomPropertyDrawing interface.
	/// </remarks>
	public class TLMDFillObjectProperty : Borland.Vcl.Design.DesignEditors.TClassProperty, Borland.Vcl.Design.VCLEditors.ICustomPropertyDrawing
	{
		public class TLMDFillObjectPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDFillObjectPropertyClass Instance;

			public TLMDFillObjectPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDFillObjectProperty).TypeHandle;
			}

			static TLMDFillObjectPropertyClass()
			{
				Instance = new TLMDFillObjectPropertyClass();
			}
		}

		public TLMDFillObjectProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		public override void Edit()
		{
			ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject Sh = new ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject();
			try
			{
				Sh.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject);
				// Like the other class editors, the fill is written back only when the dialog
				// function returns true.
				if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFillObject(Sh))
					SetObjValue(Sh);
			}
			finally
			{
				Sh.Free();
			}
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)14;
		}
		
		/// <summary>
		/// Paints a preview of the fill in the value column. When the value is not a fill object
		/// nothing is drawn, not even the background.
		/// </summary>
		public void PropDrawValue(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			if ( GetObjValue() as ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject != null)
			{
				ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject Sh = new ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject();
				try
				{
					// Clears the cell before drawing so text from an earlier paint does not show
					// through.
					ACanvas.FillRect(ARect);
					Sh.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject);
					// The none and bitmap-list styles draw only their description text, with no
					// swatch.
					switch(Sh.Style)
					{
						case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfNone:
						case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBitmapList:
							ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, Sh.GetSetStr());
							break;
						default:
							// Brush-bitmap and bitmap styles with an empty bitmap have nothing to
							// show, so they also fall back to text only.
							if (Sh.Bitmap.Empty && (Sh.Style == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap || Sh.Style == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBitmap))
								ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, Sh.GetSetStr());
							else
							{
								// The swatch is a 24-pixel box inside the cell inset by 1, with
								// the text 2 pixels to its right. A cell of (0,0,150,16) gives a
								// swatch of (1,1,25,15) and text starting at x = 27.
								Borland.Vcl.Types.TRect R = ARect;
								Borland.Vcl.Windows.Unit.InflateRect(ref R, -1, -1);
								R.Right = R.Left + 24;
								ACanvas.TextOut(R.Right + 2, ARect.Top + 1, Sh.GetSetStr());
								Borland.Vcl.Graphics.TBitmap B = new Borland.Vcl.Graphics.TBitmap();
								try
								{
									// The fill is rendered into an off-screen bitmap the size of
									// the swatch, pre-filled with clBtnFace, and then copied onto
									// the inspector canvas at the swatch position.
									ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpCreateFromRect(B, R, Borland.Vcl.Graphics.Unit.clBtnFace);
									// The fill is painted in the bitmap's own coordinates from
									// 0,0, independent of where the swatch sits on the canvas.
									Sh.FillCanvas(B.@Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, B.Width, B.Height), Borland.Vcl.Graphics.Unit.clBtnFace);
									ACanvas.Draw(R.Left, R.Top, B);
								}
								finally
								{
									B.Free();
								}
							}
							break;
					}
				}
				finally
				{
					Sh.Free();
				}
			}
		}
		
		/// <summary>
		/// Only the value column is custom; the name column uses the inspector's default drawing.
		/// </summary>
		public void PropDrawName(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			Borland.Vcl.Design.VCLEditors.Unit.DefaultPropertyDrawName(this, ACanvas, ARect);
		}
	}

	/// <summary>
	/// Represents the TLMDFxProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TClassProperty class
	/// and implements Borland.VCL.Design.VCLEditors.ICustomPropertyDrawing interface.
	/// </remarks>
	public class TLMDFxProperty : Borland.Vcl.Design.DesignEditors.TClassProperty, Borland.Vcl.Design.VCLEditors.ICustomPropertyDrawing
	{
		public class TLMDFxPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDFxPropertyClass Instance;

			public TLMDFxPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDFxProperty).TypeHandle;
			}

			static TLMDFxPropertyClass()
			{
				Instance = new TLMDFxPropertyClass();
			}
		}

		public TLMDFxProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Same copy, edit and write-back pattern, using the font-effects dialog function.
		/// </summary>
		public override void Edit()
		{
			ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption Sh = new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption();
			try
			{
				Sh.Assign(GetObjValue() as ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption);
				if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFontFx(Sh))
					SetObjValue(Sh);
			}
			finally
			{
				Sh.Free();
			}
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)14;
		}
		
		/// <summary>
		/// The background is cleared on every call, and the description text is added only when the
		/// value is a caption-effects object.
		/// </summary>
		public void PropDrawValue(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			ACanvas.FillRect(ARect);
			if ( GetObjValue() as ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption != null)
			{
				// The preview reads the live object directly; no copy is made because nothing is
				// modified.
				ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption Sh =  GetObjValue() as ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption;
				ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, Sh.GetSetStr());
			}
		}
		
		public void PropDrawName(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			Borland.Vcl.Design.VCLEditors.Unit.DefaultPropertyDrawName(this, ACanvas, ARect);
		}
	}

	/// <summary>
	/// Represents the TLMDGradientProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TClassProperty class
	/// and implements Borland.VCL.Design.VCLEditors.ICustomPropertyDrawing interface.
	/// </remarks>
	public class TLMDGradientProperty : Borland.Vcl.Design.DesignEditors.TClassProperty, Borland.Vcl.Design.VCLEditors.ICustomPropertyDrawing
	{
		public class TLMDGradientPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDGradientPropertyClass Instance;

			public TLMDGradientPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDGradientProperty).TypeHandle;
			}

			static TLMDGradientPropertyClass()
			{
				Instance = new TLMDGradientPropertyClass();
			}
		}

		public TLMDGradientProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Same copy, edit and write-back pattern, using the gradient dialog function.
		/// </summary>
		public override void Edit()
		{
			ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient Sh = new ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient();
			try
			{
				Sh.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient);
				if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetGradient(Sh))
					SetObjValue(Sh);
			}
			finally
			{
				Sh.Free();
			}
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)14;
		}
		
		/// <summary>
		/// Paints a 24-pixel gradient swatch followed by a fixed label, using the same layout as
		/// the fill preview. The gradient is clipped to the swatch so it cannot paint over the
		/// label.
		/// </summary>
		public void PropDrawValue(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			if ( GetObjValue() as ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient != null)
			{
				ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient Sh = new ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient();
				try
				{
					ACanvas.FillRect(ARect);
					Sh.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient);
					Borland.Vcl.Types.TRect R = ARect;
					Borland.Vcl.Windows.Unit.InflateRect(ref R, -1, -1);
					R.Right = R.Left + 24;
					ACanvas.TextOut(R.Right + 2, R.Top, "(TLMDGradient)");
					// GetClipRgn needs an existing region to copy into, so a 1x1 region is created
					// only to receive the canvas's current clip.
					uint ClipRgn = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, 1, 1);
					try
					{
						// GetClipRgn returns 1 when the device context already has a clip region
						// (now copied into ClipRgn) and 0 when it has none.
						int ClipResult = Borland.Vcl.Windows.Unit.GetClipRgn(ACanvas.Handle, ClipRgn);
						// Narrows clipping to the swatch rectangle before the gradient is painted.
						Borland.Vcl.Windows.Unit.IntersectClipRect(ACanvas.Handle, R.Left, R.Top, R.Right, R.Bottom);
						Sh.PaintGradient(ACanvas, R);
						// Restores the previous state: the saved region when there was one,
						// otherwise 0, which removes clipping altogether.
						Borland.Vcl.Windows.Unit.SelectClipRgn(ACanvas.Handle, ClipResult == 1 ? ClipRgn : 0);
					}
					finally
					{
						// SelectClipRgn keeps its own copy, so the region handle can be deleted
						// here in every case.
						Borland.Vcl.Windows.Unit.DeleteObject(ClipRgn);
					}
				}
				finally
				{
					Sh.Free();
				}
			}
		}
		
		public void PropDrawName(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			Borland.Vcl.Design.VCLEditors.Unit.DefaultPropertyDrawName(this, ACanvas, ARect);
		}
	}

	/// <summary>
	/// Represents the TLMDLEDProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TClassProperty class.
	/// </remarks>
	public class TLMDLEDProperty : Borland.Vcl.Design.DesignEditors.TClassProperty
	{
		public class TLMDLEDPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDLEDPropertyClass Instance;

			public TLMDLEDPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDLEDProperty).TypeHandle;
			}

			static TLMDLEDPropertyClass()
			{
				Instance = new TLMDLEDPropertyClass();
			}
		}

		public TLMDLEDProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Edits the LED settings in a modal editor form, which is created without an owner and
		/// freed in the finally block.
		/// </summary>
		public override void Edit()
		{
			ZALNETOR.Vcl.pLMDLEDEditorDlg.TLMDLEDEditorDlg Sh = new ZALNETOR.Vcl.pLMDLEDEditorDlg.TLMDLEDEditorDlg(null);
			try
			{
				// The form's preview control gets a copy of the current LED settings; the
				// component's object is not touched until OK.
				Sh.test.LED.Assign(GetObjValue() as ZALNETOR.Vcl.LMDLED.TLMDLED);
				// Only the first selected component is examined, even when several are selected.
				System.ComponentModel.Component C = GetComponent(0) as System.ComponentModel.Component;
				// When the edited component is an LED label, the preview takes on its Transparent
				// and Color, so the preview looks the way the component will.
				if (C as ZALNETOR.Vcl.LMDLEDCustomLabel.TLMDLEDCustomLabel != null)
				{
					ZALNETOR.Vcl.LMDLEDCustomLabel.TLMDLEDCustomLabel L = C as ZALNETOR.Vcl.LMDLEDCustomLabel.TLMDLEDCustomLabel;
					Sh.test.Transparent = L.Transparent;
					Sh.test.Color = L.Color;
				}
				// SetLabels runs after the preview is filled and before the form is shown.
				Sh.SetLabels();
				// Only mrOk writes the preview's LED object back; any other modal result discards
				// the edits.
				if (Sh.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
					SetObjValue(Sh.test.LED);
			}
			finally
			{
				Sh.Free();
			}
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)14;
		}
	}

	/// <summary>
	/// Represents the TLMDShadowProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TClassProperty class
	/// and implements Borland.VCL.Design.VCLEditors.ICustomPropertyDrawing interface.
	/// </remarks>
	public class TLMDShadowProperty : Borland.Vcl.Design.DesignEditors.TClassProperty, Borland.Vcl.Design.VCLEditors.ICustomPropertyDrawing
	{
		public class TLMDShadowPropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDShadowPropertyClass Instance;

			public TLMDShadowPropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDShadowProperty).TypeHandle;
			}

			static TLMDShadowPropertyClass()
			{
				Instance = new TLMDShadowPropertyClass();
			}
		}

		public TLMDShadowProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		public override void Edit()
		{
			ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow Sh = new ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow();
			try
			{
				Sh.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow);
				if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetShadow(Sh))
					SetObjValue(Sh);
			}
			finally
			{
				Sh.Free();
			}
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)14;
		}
		
		/// <summary>
		/// Like the font-effects preview: the cell is always cleared, and the shadow's description
		/// text is drawn straight from the live object when one is present.
		/// </summary>
		public void PropDrawValue(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			ACanvas.FillRect(ARect);
			if ( GetObjValue() as ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow != null)
			{
				ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow Sh =  GetObjValue() as ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow;
				ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, Sh.GetSetStr());
			}
		}
		
		public void PropDrawName(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
		{
			Borland.Vcl.Design.VCLEditors.Unit.DefaultPropertyDrawName(this, ACanvas, ARect);
		}
	}

	/// <summary>
	/// Represents the TLMDShapeProperty class.
	/// </summary>
	/// <remarks>
	/// This class inherits Borland.VCL.Design.DesignEditors.TEnumProperty class.
	/// </remarks>
	public class TLMDShapeProperty : Borland.Vcl.Design.DesignEditors.TEnumProperty
	{
		public class TLMDShapePropertyClass : Borland.Delphi.System.TClass
		{
			public static TLMDShapePropertyClass Instance;

			public TLMDShapePropertyClass()
			{
				FInstanceTypeHandle = typeof(TLMDShapeProperty).TypeHandle;
			}

			static TLMDShapePropertyClass()
			{
				Instance = new TLMDShapePropertyClass();
			}
		}

		public TLMDShapeProperty(Borland.Vcl.Design.DesignIntf.IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// The stored ordinal is cast to the shape enum and passed to the shape dialog. The
		/// returned shape is always written back as a byte, because no success flag is checked.
		/// </summary>
		public override void Edit()
		{
			SetOrdValue((byte)ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetShape((ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType)GetOrdValue()));
		}
		
		public override Borland.Vcl.Design.DesignIntf.TPropertyAttributes GetAttributes()
		{
			return (Borland.Vcl.Design.DesignIntf.TPropertyAttributes)141;
		}
	}
}
