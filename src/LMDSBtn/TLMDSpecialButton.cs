using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORSpeedButton;

namespace ZALNETOR.Vcl.LMDSBtn
{
	/// <summary>
	/// One button of a TLMDSpecialButtons collection: a speed button placed on the collection's
	/// owner (an edit or a button panel), which its owner lays out. A click on it goes to the
	/// owner as a click of the button with this item's index.
	/// </summary>
	public class TLMDSpecialButton : TCollectionItem
	{
		/// <summary>Class reference of TLMDSpecialButton: the item class of TLMDSpecialButtons.</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTLMDSpecialButton : TCollectionItem.MetaTCollectionItem
		{
			public static new MetaTLMDSpecialButton Instance;

			public MetaTLMDSpecialButton()
			{
				FInstanceTypeHandle = typeof(TLMDSpecialButton).TypeHandle;
			}

			static MetaTLMDSpecialButton()
			{
				Instance = new MetaTLMDSpecialButton();
			}
		}

		internal TLMDSpeedButton FBtn;

		public TLMDSpecialButton(TCollection Collection) : base(Collection)
		{
			TWinControl owner = (Collection as TLMDSpecialButtons).FOwner;
			FBtn = new TLMDSpeedButton(owner);
			FBtn.OnClick = new TNotifyEvent(BtnClicked);
			FBtn.Parent = owner;
			Changed(false);
		}

		internal void BtnClicked(object Sender)
		{
			DoClick();
		}

		/// <summary>
		/// Tells the owner that this button was clicked: an edit through DoAClick, a button panel
		/// through its own click handling, both with the button and its index.
		/// </summary>
		public void DoClick()
		{
			TWinControl owner = Collection == null ? null : (Collection as TLMDSpecialButtons).FOwner;
			if (owner is ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit)
				(owner as ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit).DoAClick(FBtn, Index);
			else if (owner is ZALNETOR.Vcl.ZALNETORButtonPanel.TLMDButtonPanel)
				(owner as ZALNETOR.Vcl.ZALNETORButtonPanel.TLMDButtonPanel).DoBtnClick(FBtn, Index);
		}

		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TLMDSpecialButton)
			{
				FBtn.Glyph = (Source as TLMDSpecialButton).Glyph;
				Changed(false);
			}
			else
				base.Assign(Source);
		}

		public override void Destroy()
		{
			if (FBtn != null)
			{
				FBtn.OnClick = null;
				FBtn.Free();
				FBtn = null;
			}
			base.Destroy();
		}

		/// <summary>The button on the owner.</summary>
		[Browsable(false)]
		public TLMDSpeedButton Btn
		{
			get { return FBtn; }
		}

		/// <summary>The picture the button shows.</summary>
		public TBitmap Glyph
		{
			get { return FBtn.Glyph; }
			set { FBtn.Glyph = value; }
		}
	}
}
