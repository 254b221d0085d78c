/*
 * Keeps the panel list of a status bar: TLMDStatusPanels is a collection tied to one
 * TLMDStatusBar, and each TLMDStatusPanel holds the text, size, offset, alignment, style, font, 3D
 * font and bevel of one panel. The panel setters store a value only when it differs, then call
 * Changed, which reaches the collection's Update override. Update refreshes one panel through the
 * bar's UpdatePanel, or repaints the whole bar when the item is null. A panel in spPanel style
 * holds an embedded TLMDStatusCustomPanel parented to the bar, and BarPanelId, streamed through
 * DefineProperties, links the two.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl
{
	namespace ZALNETORStatusBar
	{
		using ZALNETORGraph;
		using ZALNETOR3DCaption;

		/* ------------ TLMDStatusPanels ------------------------------------- */

		public class TLMDStatusPanels : TCollection
		{
			/// <summary>
			/// The bar this collection belongs to; GetOwner returns it and Update sends every
			/// refresh to it.
			/// </summary>
			internal TLMDStatusBar FStatusBar;

			//  Set by Destroy, so a second call does nothing
			internal bool Disposed_;
			
			internal TLMDStatusPanel GetItem(int Index)
			{ 
				return ((base.GetItem(Index) as TCollectionItem) as TLMDStatusPanel); 
			}
			
			internal void SetItem(int Index, TLMDStatusPanel Value)
			{ 
				base.SetItem(Index, Value); 
			}
			
			/// <summary>
			/// Returning the bar lets a panel reach it through GetOwner().GetOwner(), as SetStyle
			/// does.
			/// </summary>
			protected internal override MarshalByRefObject GetOwner() 
			{
                return FStatusBar;
            }
			
			/// <summary>
			/// Changed(false) passes the item, so only that panel is redrawn; Changed(true) arrives
			/// here with a null item, so the whole bar repaints.
			/// </summary>
			protected internal override void Update(TCollectionItem Item)
			{ 
				if (Item != null)
				{
					FStatusBar.UpdatePanel(Item.Index);
				}
				else
				{
					FStatusBar.Repaint();
				}
			}
			
			/// <summary>
			/// Passing the panel metaclass makes the base Add create TLMDStatusPanel instances,
			/// which GetItem and Add then cast back.
			/// </summary>
			public TLMDStatusPanels(TLMDStatusBar StatusBar) : 
				base((TCollectionItem.MetaTCollectionItem) TLMDStatusPanel.MetaTLMDStatusPanel.Instance)
			{ 
				FStatusBar = StatusBar;
			}
			
			public override void Destroy() 
			{
                if (!Disposed_)
                {
                    // The bar reference is cleared before base.Destroy frees the items.
                    FStatusBar = null;
                    base.Destroy();
                    Disposed_ = true;
                }
			}
			
			public TLMDStatusPanel Add()
			{ 
				return ((base.Add() as TCollectionItem) as TLMDStatusPanel); 
			}
			
			[IndexerName("Items")]
			[Browsable(false)]
			public TLMDStatusPanel this[int Index]
			{
				get
				{
					return GetItem(Index);
				}
				set
				{
					SetItem(Index, value);
				}
			}
		}
		
		/* ------------ TLMDStatusPanel -------------------------------------- */

		public partial class TLMDStatusPanel : TCollectionItem
		{
			internal TLMDAlignment FAlignment;
			internal TLMDStatusPanelStyle FStyle;
			internal string FText;
            internal int FBarPanelId;
			internal int FLeft;
			internal int FSize;
			internal TFont FFont;
			internal TLMDStatusCustomPanel FControl;
			internal ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel FBevel;
			internal ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption FFont3D;

			//  Set by Destroy, so a second call does nothing
			internal bool Disposed_;

			/// <summary>
			/// Class reference of TLMDStatusPanel: the item class of TLMDStatusPanels.
			/// </summary>
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class MetaTLMDStatusPanel : TCollectionItem.MetaTCollectionItem
			{
				/// <summary>
				/// Shared metaclass instance that the TLMDStatusPanels constructor hands to the
				/// base collection.
				/// </summary>
				public static new MetaTLMDStatusPanel Instance;

				public MetaTLMDStatusPanel()
				{
					FInstanceTypeHandle = typeof(TLMDStatusPanel).TypeHandle;
				}

				static MetaTLMDStatusPanel()
				{
					Instance = new MetaTLMDStatusPanel();
				}
			}
			
			internal void SetBevel(ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel aValue)
			{
				// Copies the settings into the panel's own bevel instead of replacing the
				// reference, so the object freed in Destroy stays the one the panel created.
				FBevel.Assign(aValue);
				Changed(false);
			}
			
			internal void SetFont(TFont aValue)
			{
				FFont.Assign(aValue);
				Changed(false);
			}
			
			internal void SetFont3D(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption aValue)
			{
				FFont3D.Assign(aValue);
				Changed(false);
			}
			
			internal void SetText(string aValue)
			{
				// A null and an empty string compare equal here, so changing one to the other
				// fires no Changed.
				if (String.CompareOrdinal(FText ?? "", aValue ?? "") != 0)
				{
					FText = aValue;
					Changed(false);
				}
			}
			
			/// <summary>
			/// Index 0 is Size and 1 is Left, as the properties pass them; any other index does
			/// nothing. Changed(true) makes Update repaint the whole bar rather than one panel.
			/// </summary>
			internal void SetInteger(int index, int aValue)
			{
				switch (index)
				{
					case 0:
					{
						if (FSize == aValue)
						{
							return;
						}
						FSize = aValue;
						Changed(true);
						break;
					}
					case 1:
					{
						if (FLeft != aValue)
						{
							FLeft = aValue;
							Changed(true);
						}
						break;
					}
				}
			}
			
			internal void SetAlignment(TLMDAlignment aValue)
			{
				if (FAlignment != aValue)
				{
					FAlignment = aValue;
					Changed(false);
				}
			}
			
			internal void SetStyle(TLMDStatusPanelStyle aValue)
			{
				if (FStyle != aValue)
				{
					// Leaving the spPanel style frees the embedded control and sets FControl to
					// null, so a new control can be created on returning to spPanel.
					if (((aValue != TLMDStatusPanelStyle.spPanel) && 
						(FStyle == TLMDStatusPanelStyle.spPanel) && 
						(FControl != null)))
					{
						FControl.Free();
						FControl = null;
					}
					FStyle = aValue;
					// A control is created only when none exists and the low bit of the bar
					// owner's ComponentState, csLoading in the VCL set, is clear, so nothing is
					// built while the form loads.
					if (((FStyle == TLMDStatusPanelStyle.spPanel) && 
						(FControl == null)) && (((int)TComponentHelper.get_ComponentState(TComponentHelper.get_Owner((GetOwner() as TLMDStatusPanels).GetOwner() as TLMDStatusBar)) & 1) == 0))
					{
						// The bar's owner owns the control and the bar is its parent; ControlCount
						// is read after parenting, so with two existing child controls it is 3 and
						// the id becomes 4. The panel keeps the same id and the control starts
						// hidden.
						FControl = new TLMDStatusCustomPanel(TComponentHelper.get_Owner((GetOwner() as TLMDStatusPanels).GetOwner() as TLMDStatusBar));
						FControl.Parent = ((GetOwner() as TLMDStatusPanels).GetOwner() as TLMDStatusBar) as TWinControl;
						FControl.BarPanelId = ((GetOwner() as TLMDStatusPanels).GetOwner() as TLMDStatusBar).ControlCount + 1;
						BarPanelId = FControl.BarPanelId;
						FControl.Visible = false;
					}
					Changed(false);
				}
			}
			
			/// <summary>
			/// Stream reader for BarPanelId; DefineProperties registers it with WriteIdent.
			/// </summary>
			internal void ReadIdent(TReader Reader)
			{
				FBarPanelId = Reader.ReadInteger();
			}

			internal void WriteIdent(TWriter Writer)
			{
				Writer.WriteInteger(FBarPanelId);
			}

			protected internal override void DefineProperties(TFiler Filer)
			{
				base.DefineProperties(Filer);
				// HasData is true, so BarPanelId is written to every stream.
				Filer.DefineProperty("BarPanelId", new TReaderProc(ReadIdent), 
					new TWriterProc(WriteIdent), true);
			}
			
			/// <summary>
			/// The defaults match the DefaultValue attributes on Size (50) and Left (3); the spText
			/// style means no embedded control exists at first.
			/// </summary>
			public TLMDStatusPanel(TCollection Collection) : base(Collection)
			{
				FBevel = new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel();
				FBevel.Mode = TLMDBevelMode.bmStandard;
				FFont = new TFont();
				FFont3D = new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
				FSize = 50;
				FLeft = 3;
				FAlignment = TLMDAlignment.agTopLeft;
				FStyle = TLMDStatusPanelStyle.spText;
				FControl = null;
			}
			
			public override void Destroy() 
			{
                if (!Disposed_)
                {
                    // The embedded control is freed before the owned font, 3D font and bevel
                    // objects.
                    if (FControl != null)
                    {
                        FControl.Free();
                        FControl = null;
                    }
                    FFont3D.Free();
                    FFont.Free();
                    FBevel.Free();
                    base.Destroy();
                    Disposed_ = true;
                }
			}
			
			public override void Assign(MarshalByRefObject Source)
			{
				// Fields are copied directly, bypassing the setters, so a style change here
				// neither creates nor frees a control; Control and BarPanelId are not copied. One
				// Changed(true) then repaints the whole bar.
				if ((Source is TLMDStatusPanel) )
				{
					FBevel.Assign((Source as TLMDStatusPanel).Bevel);
					FSize = (Source as TLMDStatusPanel).Size;
					FLeft = (Source as TLMDStatusPanel).Left;
					FStyle = (Source as TLMDStatusPanel).Style;
					FText = (Source as TLMDStatusPanel).Text;
					FAlignment = (Source as TLMDStatusPanel).Alignment;
					FFont.Assign((Source as TLMDStatusPanel).Font);
					FFont3D.Assign((Source as TLMDStatusPanel).Font3D);
					Changed(true);
				}
				else
				{
					base.Assign(Source);
				}
			}
			
			[Browsable(false)]
			public TLMDStatusCustomPanel Control
			{
				get
				{
					return FControl;
				}
				set
				{
					// Stores the reference without freeing the previous control; Destroy and
					// SetStyle free whatever this field holds.
					FControl = value;
				}
			}
			
			public int BarPanelId
			{
				get
				{
					return FBarPanelId;
				}
				set
				{
					FBarPanelId = value;
				}
			}
			
			/// <summary>
			/// Always true, so BarPanelId is always stored.
			/// </summary>
			public bool stored_BarPanelId() 
			{
				return true;
			}
			
			[Browsable(true)]
			[DefaultValue((short)0)]
			public TLMDAlignment Alignment
			{
				get
				{
					return FAlignment;
				}
				set
				{
					SetAlignment(value);
				}
			}
			
			[Browsable(true)]
			public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
			{
				get
				{
					return FBevel;
				}
				set
				{
					SetBevel(value);
				}
			}
			
			[Browsable(true)]
			public TLMDStatusPanelStyle Style
			{
				get
				{
					return FStyle;
				}
				set
				{
					SetStyle(value);
				}
			}
			
			[Browsable(true)]
			public string Text
			{
				get
				{
					return FText;
				}
				set
				{
					SetText(value);
				}
			}
			
			[Browsable(true)]
			[DefaultValue(50)]
			public int Size
			{
				get
				{
					return FSize;
				}
				set
				{
					SetInteger(0, value);
				}
			}
			
			[Browsable(true)]
			[DefaultValue(3)]
			public int Left
			{
				get
				{
					return FLeft;
				}
				set
				{
					SetInteger(1, value);
				}
			}
			
			[Browsable(true)]
			public TFont Font
			{
				get
				{
					return FFont;
				}
				set
				{
					SetFont(value);
				}
			}
			
			[Browsable(true)]
			public ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Font3D
			{
				get
				{
					return FFont3D;
				}
				set
				{
					SetFont3D(value);
				}
			}
			
			[Browsable(true)]
			public int Index
			{
				get
				{
					return base.Index;
				}
				// Setting the base Index moves the panel to that position in the collection.
				set
				{
					base.Index = value;
				}
			}
			
			[Browsable(true)]
			public new string DisplayName
			{
				get
				{
					return base.DisplayName;
				}
				[param : In] set
				{
					base.DisplayName = value;
				}
			}
		}
		
	}
}
