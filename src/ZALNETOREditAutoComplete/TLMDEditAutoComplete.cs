using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBaseEdit;

namespace ZALNETOR.Vcl.ZALNETOREditAutoComplete
{
	/// <summary>
	/// The completion source of edits: a list of texts. In text mode, an edit whose typed text
	/// begins one of the texts is completed with the rest of it, the added part selected so that
	/// typing on replaces it. Texts the list does not hold are added when the edit is left or
	/// Return is pressed, as AddUnknownOn says; OnAdd may change, refuse or place them.
	/// </summary>
	public class TLMDEditAutoComplete : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent
	{
		internal TStringList FItems;
		internal bool FEnabled;
		internal TLMDAutoCompleteModes FMode;
		internal TLMDAutoCompleteAddOns FAddUnknownOn;
		internal TLMDAutoCompleteAddEvent FOnAdd;

		public TLMDEditAutoComplete(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FItems = new TStringList();
			FEnabled = true;
			FMode = TLMDAutoCompleteModes.amText;
		}

		public override void Destroy()
		{
			FItems.Free();
			base.Destroy();
		}

		/// <summary>
		/// Adds aText, when not empty and not yet held (case ignored), unless OnAdd refuses it.
		/// </summary>
		public void Add(TLMDBaseEdit editControl, string aText)
		{
			if (string.IsNullOrEmpty(aText) || FItems.IndexOf(aText) >= 0) return;
			bool add = true;
			TLMDAutoCompleteSource addTo = TLMDAutoCompleteSource.asStringList;
			if (FOnAdd != null) FOnAdd(this, editControl, ref aText, ref add, ref addTo);
			if (add && !string.IsNullOrEmpty(aText)) FItems.Add(aText);
		}

		/// <summary>
		/// With the caret at the end of aText, completes it in the edit with the first held text
		/// it begins (case ignored) and selects the added part.
		/// </summary>
		public void AutoCompleteText(TLMDBaseEdit editControl, string aText)
		{
			if (!FEnabled || (FMode & TLMDAutoCompleteModes.amText) == 0 || string.IsNullOrEmpty(aText)) return;
			if (editControl.CurrentChar != aText.Length + 1) return;
			for (int i = 0; i < FItems.Count; i++)
			{
				string item = FItems[i];
				if (item.Length > aText.Length && item.StartsWith(aText, StringComparison.OrdinalIgnoreCase))
				{
					editControl.Text = aText + item.Substring(aText.Length);
					editControl.CurrentChar = aText.Length + 1;
					editControl.SelStart = aText.Length + 1;
					editControl.SelLength = item.Length - aText.Length;
					return;
				}
			}
		}

		/// <summary>The texts offered.</summary>
		public TStrings Items
		{
			get { return FItems; }
			set { FItems.Assign(value); }
		}

		[DefaultValue(true)]
		public bool Enabled
		{
			get { return FEnabled; }
			set { FEnabled = value; }
		}

		public TLMDAutoCompleteModes Mode
		{
			get { return FMode; }
			set { FMode = value; }
		}

		public TLMDAutoCompleteAddOns AddUnknownOn
		{
			get { return FAddUnknownOn; }
			set { FAddUnknownOn = value; }
		}

		public TLMDAutoCompleteAddEvent OnAdd
		{
			get { return FOnAdd; }
			set { FOnAdd = value; }
		}
	}
}
