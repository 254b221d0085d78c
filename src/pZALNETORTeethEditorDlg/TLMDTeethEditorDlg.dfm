object TeethEditorDlg: TLMDTeethEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Teeth-Editor'
  ClientWidth = 340
  ClientHeight = 330
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 230
    Height = 110
    Shape = bsFrame
  end
  object test: TLMDShapeControl
    Left = 40
    Top = 24
    Width = 150
    Height = 80
    Mode = scmTeethFast
  end
  object Bevel2: TBevel
    Left = 8
    Top = 126
    Width = 230
    Height = 196
    Shape = bsFrame
  end
  object Label1: TLabel
    Left = 16
    Top = 138
    Width = 50
    Height = 13
    Caption = 'Direction:'
  end
  object cmb: TComboBox
    Left = 96
    Top = 134
    Width = 134
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Right'
      'Down'
      'Left'
      'Up')
    OnChange = cmbChange
  end
  object Label4: TLabel
    Left = 16
    Top = 168
    Width = 40
    Height = 13
    Caption = 'Count:'
  end
  object spinc: TLMDSpinEdit
    Left = 96
    Top = 164
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 50
    OnChange = spincChange
  end
  object Label5: TLabel
    Left = 162
    Top = 168
    Width = 60
    Height = 13
    Caption = '(0 - 50)'
  end
  object Label2: TLabel
    Left = 16
    Top = 198
    Width = 40
    Height = 13
    Caption = 'Width:'
  end
  object spinW: TLMDSpinEdit
    Left = 96
    Top = 194
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 100
    OnChange = spincChange
  end
  object Label6: TLabel
    Left = 162
    Top = 198
    Width = 40
    Height = 13
    Caption = 'pixels'
  end
  object Label3: TLabel
    Left = 16
    Top = 228
    Width = 40
    Height = 13
    Caption = 'Height:'
  end
  object spinh: TLMDSpinEdit
    Left = 96
    Top = 224
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 100
    OnChange = spincChange
  end
  object Label7: TLabel
    Left = 162
    Top = 228
    Width = 40
    Height = 13
    Caption = 'pixels'
  end
  object chkc: TCheckBox
    Left = 16
    Top = 258
    Width = 210
    Height = 17
    Caption = 'Set per count'
    OnClick = chkcClick
  end
  object chko: TCheckBox
    Left = 16
    Top = 288
    Width = 210
    Height = 17
    Caption = 'Offset'
    OnClick = chkcClick
  end
  object ok: TButton
    Left = 250
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button1: TButton
    Left = 250
    Top = 40
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
  object reset: TButton
    Left = 250
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
end
