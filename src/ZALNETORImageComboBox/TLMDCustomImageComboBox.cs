using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORCustomImageComboBox
{
	/// <summary>
	/// A drop-down list with images: item i is drawn with image i of the image list (of list
	/// ListIndex where the image list holds several), placed by Layout beside the item text drawn
	/// with the Font3D effect. Items without an image show their text only.
	/// </summary>
	public class TLMDCustomImageComboBox : TLMDCustomComboBox
	{
		internal TLMD3DCaption FFont3D;
		internal TLMDGlyphTextLayout FLayout;
		internal TLMDCustomImageList FImageList;
		internal TLMDChangeLink FChangeLink;
		internal int FListIndex;

		protected internal virtual void GetIMLChange(object Sender)
		{
			Invalidate();
		}

		internal void SetFont3D(TLMD3DCaption aValue)
		{
			FFont3D.Assign(aValue);
		}

		internal void SetLayout(TLMDGlyphTextLayout aValue)
		{
			FLayout.Assign(aValue);
		}

		internal void SetImageList(TLMDCustomImageList aValue)
		{
			// The old list no longer reports its changes here.
			if (FImageList != null)
				FImageList.UnRegisterChanges(FChangeLink);
			FImageList = aValue;
			if (FImageList != null)
			{
				FImageList.RegisterChanges(FChangeLink);
				FImageList.FreeNotification(this);
			}
			GetIMLChange(null);
		}

		internal void SetListIndex(int aValue)
		{
			// Negative list indices are ignored.
			if (aValue != FListIndex && aValue >= 0)
			{
				FListIndex = aValue;
				GetIMLChange(null);
			}
		}

		/// <summary>
		/// The image of item Index: the image of that number in the list, -1 when there is none.
		/// </summary>
		protected internal int GetImageIndex(int Index)
		{
			if (FImageList == null || Index < 0 || Index >= Items.Count)
				return -1;
			if (ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsSingleItemImageList(FImageList))
				return Index < FImageList.Count ? Index : -1;
			return Index < FImageList.ItemCount(FListIndex) ? Index : -1;
		}

		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			Canvas.FillRect(Rect);
			if (Index >= 0 && Index < Items.Count)
			{
				TRect r = Rect;
				Borland.Vcl.Windows.Unit.InflateRect(ref r, -2, 0);
				TLMDDrawTextStyles styles = (TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0));
				int fmt = Borland.Vcl.Windows.Unit.DT_NOPREFIX | Borland.Vcl.Windows.Unit.DT_SINGLELINE | Borland.Vcl.Windows.Unit.DT_VCENTER;
				int img = GetImageIndex(Index);
				TRect src = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
				if (img < 0)
					ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(Canvas, Items[Index], FFont3D, r, null, ref src, null, 0, FLayout, false, false, false, styles, fmt);
				// Single-item lists hold one picture per entry, the others a row of images per list.
				else if (ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsSingleItemImageList(FImageList))
				{
					src = FImageList.ItemRect(img, 0);
					ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(Canvas, Items[Index], FFont3D, r, FImageList.BmpCanvas(img), ref src, null, FImageList.TransparentColor(img, 0), FLayout, false, false, true, styles, fmt);
				}
				else
				{
					src = FImageList.ItemRect(FListIndex, img);
					ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(Canvas, Items[Index], FFont3D, r, FImageList.BmpCanvas(FListIndex), ref src, null, FImageList.TransparentColor(FListIndex, img), FLayout, false, false, true, styles, fmt);
				}
			}
			PaintSeparatorLine(Rect, Index);
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && Equals(AComponent, FImageList))
				FImageList = null;
		}

		public TLMDCustomImageComboBox(Component AOwner) : base(AOwner)
		{
			Style = TComboBoxStyle.csOwnerDrawFixed;
			FFont3D = new TLMD3DCaption();
			FFont3D.set_OnChange(GetIMLChange);
			FLayout = new TLMDGlyphTextLayout();
			FLayout.OnChange = new TNotifyEvent(GetIMLChange);
			FChangeLink = new TLMDChangeLink();
			FChangeLink.set_OnChange(new TNotifyEvent(GetIMLChange));
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				if (FImageList != null)
					FImageList.UnRegisterChanges(FChangeLink);
				FChangeLink.Free();
				FLayout.Free();
				FFont3D.Free();
				base.Destroy();
			}
		}

		[Browsable(true)]
		public TLMD3DCaption Font3D
		{
			get { return FFont3D; }
			set { SetFont3D(value); }
		}

		[Browsable(true)]
		public TLMDGlyphTextLayout Layout
		{
			get { return FLayout; }
			set { SetLayout(value); }
		}

		[Browsable(true)]
		public TLMDCustomImageList ImageList
		{
			get { return FImageList; }
			set { SetImageList(value); }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int ListIndex
		{
			get { return FListIndex; }
			set { SetListIndex(value); }
		}
	}

	/// <summary>
	/// Start-up for the custom image combo box.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComboBox.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
		}
	}
}

namespace ZALNETOR.Vcl.ZALNETORImageComboBox
{
	/// <summary>
	/// Start-up for the image combo box, which builds on the custom image combo box.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageComboBox.Unit).TypeHandle);
		}
	}
}
