/*
 * Gives a memo control a strings-list style interface and a margin settings object.
 * TLMDMemoStrings holds no lines itself. Every read, edit, stream and file operation forwards to
 * the owning TLMDCustomMemo, whose Rows and Text are the only store. TLMDMarginObject keeps a
 * width, an alignment and an owned fill object, and routes a change to any of them through
 * GetChange. Each class has a nested factory that builds instances, with or without an owning
 * memo.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomMemo
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Security.Permissions;

	using Borland.Vcl;
	using Borland.Vcl.SysUtils;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Windows;
	using Borland.Vcl.Messages;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Forms;

	using ZALNETOR.Vcl.ZALNETORGraph;
	using ZALNETOR.Vcl.ZALNETORUtils;
	using ZALNETOR.Vcl.ZALNETORClass;
	using ZALNETOR.Vcl.ZALNETORObject;
	using ZALNETOR.Vcl.ZALNETORProcs;
	#region ZALNETOR Requirements

	#region ZALNETORObject
	public partial class TLMDMemoStrings: TLMDObject
	{
		/// <summary>
		/// FOwnerMemo must be set before any line, text or count member is used; the parameterless
		/// constructor leaves it null.
		/// </summary>
		internal TLMDCustomMemo FOwnerMemo;
		internal bool FAdditiveLoadFrom;

		internal string GetLine(int index)
		{
			return FOwnerMemo.GetLine(index);
		}

		internal void SetLine(int index,[In] string  aValue)
		{
			FOwnerMemo.SetLine( index, aValue );
		}

		internal string GetText()
		{
			return FOwnerMemo.Text;
		}

		internal int GetRows()
		{
			return FOwnerMemo.Rows;
		}

		internal void SetText([In] string aValue)
		{
			FOwnerMemo.Text = aValue;
		}

		[System.ComponentModel.Browsable(false)]
		public TLMDCustomMemo Owner
		{
			get
			{
				return FOwnerMemo;
			}
		}

		/// <summary>
		/// Additive loading starts off, so LoadFromStream replaces the memo text until
		/// AdditiveLoadFrom is set.
		/// </summary>
		public TLMDMemoStrings(TLMDCustomMemo aOwner,[In] MemoKind aOptions = default(MemoKind)):base()
		{
			FAdditiveLoadFrom = false;
			FOwnerMemo = aOwner;
		}

		public TLMDMemoStrings()
		{
		}

		/// <summary>
		/// Assigning the object to itself does nothing. A TStrings source is copied as one text
		/// block into the memo, and any other source goes to the base Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if ( Source != this)
				if (Source is TStrings)
					this.SetText( ((TStrings)(object) Source).Text );
				else
					base.Assign( Source );
		}


		public void SaveToStream(TStream Stream)
		{
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORStringToStream( Text,Stream );
		}

		public void LoadFromStream(TStream Stream)
		{
			try
			{
				// Only the bytes from the current position to the end are read: a 100-byte stream
				// positioned at 40 yields 60 bytes.
				int ASize = (int)(Stream.Size - Stream.Position);
				string S = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORStreamToString( Stream, ASize );

				// With AdditiveLoadFrom set, the loaded text is appended to the existing memo text
				// instead of replacing it.
				if ( FAdditiveLoadFrom )
				   Text += S;
				else
				   Text = S;
			}
			finally
			{
			}

		}

		public  void SaveToFile([In] string Filename)
		{
			TFileStream  i_ = new TFileStream( Filename,  (ushort)0xFFFF /* fmCreate */ );
			// The file stream is freed even when saving throws.
			try
			{
				SaveToStream( i_ );
			}
			finally
			{
				i_.Free();
			}
		}

		public  void LoadFromFile([In] string Filename)
		{
			// The file is opened for reading while other writers are shut out, and it is freed
			// once loading ends, whether or not loading succeeds.
			TFileStream  i_ = new TFileStream( Filename,  (ushort)(0x0000 /* fmOpenRead */ | 0x0020 /* fmShareDenyWrite */) );
			try
			{
				LoadFromStream( i_ );
			}
			finally
			{
				i_.Free();
			}

		}

		public  void BeginUpdate()
		{
		}

		public  void EndUpdate()
		{
		}

		public  void Insert(int Index,[In] string S)
		{
			FOwnerMemo.InsertAtLine(  Index,  S );
		}

		/// <summary>
		/// Append and Add both insert at index Rows, which places the new line after the current
		/// last line.
		/// </summary>
		public  void Append([In] string S)
		{
			Insert( FOwnerMemo.Rows, S );
		}

		public  int  Add([In] string S)
		{
			Insert( FOwnerMemo.Rows, S );
			// This returns the index of the new line, one less than the row count after the
			// insert. Adding to 3 rows returns 3.
			return this.FOwnerMemo.Rows - 1;
		}

		public  void AddStrings(TStrings aValue)
		{
			this.Add( aValue.Text );
		}

		public  void GetAsStrings(TStrings aValue)
		{
			aValue.Text = FOwnerMemo.Text;
		}

		/// <summary>
		/// Move, Delete, Exchange and Clear act directly on the memo, so the indexes are the memo's
		/// own row indexes.
		/// </summary>
		public  void Move(int CurIndex, int NewIndex)
		{
			FOwnerMemo.MoveLine( CurIndex, NewIndex );
		}

		public  void Delete(int Index)
		{
			FOwnerMemo.DeleteLine( Index );
		}

		public  void Exchange(int FirstIndex, int SecondIndex)
		{
			FOwnerMemo.ExchangeLines( FirstIndex, SecondIndex );
		}

		public  void Clear()
		{
			FOwnerMemo.Clear();
		}

		public  void SetTextStr([In] string Value)
		{
			FOwnerMemo.Text = Value;
		}

		public  string  GetTextStr()
		{
			return FOwnerMemo.Text;
		}

		// PROPERTIES
		[System.ComponentModel.Browsable(false)]
		public int Count
		{
			// Count is the memo's current Rows value, read on every access.
			get
			{
				return GetRows();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Text
		{
			get
			{
				return GetText();
			}

			set
			{
				SetText( value);
			}
		}

		/// <summary>
		/// The indexer is exported under the name Strings; each access reads or writes one memo
		/// line by index.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Strings")]
		[System.ComponentModel.Browsable(false)]
		public string this[int index]
		{
			get
			{
				return GetLine(index);
			}

			set
			{
				SetLine( index, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool AdditiveLoadFrom
		{
			get
			{
				return FAdditiveLoadFrom;
			}

			set
			{
				FAdditiveLoadFrom = value;
			}
		}

		[ComVisible(false), CLSCompliant(false)]
		public partial class MemoStringsClassInfo : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static MemoStringsClassInfo Prototype;

			public MemoStringsClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMemoStrings).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}

			static MemoStringsClassInfo()
			{
				Prototype = new TLMDMemoStrings.MemoStringsClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMemoStrings).TypeHandle);
			}


			/// <summary>
			/// CreateWithOwner builds a strings object bound to a memo; CreateInstance builds one
			/// with no owner, which has no memo to forward to.
			/// </summary>
			public virtual object CreateWithOwner(TLMDCustomMemo aOwner,[In] MemoKind aOptions = default(MemoKind))
			{
				return new ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMemoStrings( aOwner, aOptions);
			}


			public override object CreateInstance()
			{
				return new ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMemoStrings();
			}
		}
	}

	#endregion  // class TLMDMemoStrings

	#region ZALNETORObject.TLMDMarginObject

	public partial class TLMDMarginObject: TLMDObject,IDisposable
	{
		/// <summary>
		/// FFillObject is owned by the margin object: it is created in the constructor and freed in
		/// Dispose.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject FFillObject;
		internal int FWidth;
		internal TLMDMarginAlignment FAlignment;

		/// <summary>
		/// Copies the new fill settings into the existing object, so the OnChange hook set in the
		/// constructor stays attached.
		/// </summary>
		internal void SetFillObject(ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject aValue)
		{
			FFillObject.Assign( aValue );
		}

		/// <summary>
		/// Width and alignment call GetChange only when the value actually changes; assigning the
		/// current value raises nothing.
		/// </summary>
		internal void SetInteger(int aValue)
		{
			if ( aValue != FWidth)
			{
				FWidth = aValue;
				GetChange(null);
			}
		}

		internal void SetAlignment(TLMDMarginAlignment aValue)
		{
			if ( aValue != FAlignment)
			{
				FAlignment = aValue;
				GetChange(null);
			}
		}

		public TLMDMarginObject():base()
		{
			FFillObject = new ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject();
			// Fill changes are reported through the same GetChange handler as width and alignment
			// changes.
			FFillObject.set_OnChange(new TNotifyEvent(GetChange));
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// The handler is detached before the fill object is freed, and Disposed_ makes
				// repeated calls do nothing.
				FFillObject.set_OnChange(null);
				FFillObject.Free();
				Disposed_ = true;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject FillObject
		{
			get
			{
				return FFillObject;
			}

			set
			{
				SetFillObject(value);
			}
		}

		[System.ComponentModel.Browsable(true),DefaultValue(0)]
		public int Width
		{
			get
			{
				return FWidth;
			}

			set
			{
				SetInteger(value);
			}
		}

		[System.ComponentModel.Browsable(true),DefaultValue(TLMDMarginAlignment.maLeft)]
		public TLMDMarginAlignment Alignment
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

		[ComVisible(false), CLSCompliant(false)]
		public partial class MarginObjectClassInfo : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static MarginObjectClassInfo Prototype;

			public MarginObjectClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMarginObject).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}

			/// <summary>
			/// Creates the single Prototype and forces TLMDMarginObject's static initialization
			/// once this factory type is first used.
			/// </summary>
			static MarginObjectClassInfo()
			{
				Prototype = new TLMDMarginObject.MarginObjectClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMarginObject).TypeHandle);
			}


			public override object CreateInstance()
			{
				return new ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMarginObject();
			}
		}
	}

	#endregion  // class TLMDMarginObject

	#endregion  // ZALNETOR Requirements

}
