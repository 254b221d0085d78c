object LMDDateListEditorDlg: TLMDDateListEditorDlg
  Caption = 'Date list'
  Width = 360
  Height = 280
  object DList: TLMDListBox
    Left = 8
    Top = 8
    Width = 250
    Height = 200
    OnClick = DListClick
  end
  object AddBtn: TLMDButton
    Left = 266
    Top = 8
    Width = 75
    Height = 25
    Caption = '&Add'
    OnClick = AddBtnClick
  end
  object DelBtn: TLMDButton
    Left = 266
    Top = 40
    Width = 75
    Height = 25
    Caption = '&Delete'
    OnClick = DelBtnClick
  end
  object UpBtn: TLMDButton
    Left = 266
    Top = 80
    Width = 75
    Height = 25
    Caption = '&Up'
    OnClick = UpBtnClick
  end
  object DnButn: TLMDButton
    Left = 266
    Top = 112
    Width = 75
    Height = 25
    Caption = 'Do&wn'
    OnClick = DnButnClick
  end
  object DateEdit: TDateTimePicker
    Left = 8
    Top = 216
    Width = 121
    Height = 21
    Kind = dtkDate
    OnChange = DateEditChange
  end
  object TimeEdit: TDateTimePicker
    Left = 137
    Top = 216
    Width = 121
    Height = 21
    Kind = dtkTime
    OnChange = TimeEditChange
  end
  object DescriptionEdit: TLMDEdit
    Left = 8
    Top = 245
    Width = 250
    Height = 21
    OnTextChangedAt = DesTextChangedAt
  end
  object OkBtn: TLMDButton
    Left = 266
    Top = 213
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    OnClick = OkBtnClick
  end
  object CancelBtn: TLMDButton
    Left = 266
    Top = 244
    Width = 75
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    OnClick = CancelBtnClick
  end
end
