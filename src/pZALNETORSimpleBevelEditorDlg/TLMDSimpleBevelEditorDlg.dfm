object SimpleBevelEditorDlg: TLMDSimpleBevelEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'SimpleBevel-Editor'
  ClientWidth = 340
  ClientHeight = 300
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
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
  end
  object Bevel2: TBevel
    Left = 8
    Top = 126
    Width = 230
    Height = 166
    Shape = bsFrame
  end
  object Label1: TLabel
    Left = 16
    Top = 138
    Width = 30
    Height = 13
    Caption = 'Style:'
  end
  object cmbstyle: TComboBox
    Left = 96
    Top = 134
    Width = 134
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Normal'
      'Inset'
      'Offset')
    OnChange = cmbChange
  end
  object Label3: TLabel
    Left = 16
    Top = 168
    Width = 60
    Height = 13
    Caption = 'Light color:'
  end
  object cmbL: TLMDColorComboBox
    Left = 96
    Top = 164
    Width = 106
    Height = 22
    OnChange = cmbSChange
  end
  object dlgl: TButton
    Left = 206
    Top = 164
    Width = 24
    Height = 22
    Caption = '...'
    OnClick = dlglClick
  end
  object Label2: TLabel
    Left = 16
    Top = 198
    Width = 60
    Height = 13
    Caption = 'Shadow color:'
  end
  object cmbs: TLMDColorComboBox
    Left = 96
    Top = 194
    Width = 106
    Height = 22
    OnChange = cmbSChange
  end
  object dlgs: TButton
    Left = 206
    Top = 194
    Width = 24
    Height = 22
    Caption = '...'
    OnClick = dlglClick
  end
  object Label5: TLabel
    Left = 16
    Top = 228
    Width = 60
    Height = 13
    Caption = 'Color:'
  end
  object cmbn: TLMDColorComboBox
    Left = 96
    Top = 224
    Width = 106
    Height = 22
    OnChange = cmbSChange
  end
  object dlgn: TButton
    Left = 206
    Top = 224
    Width = 24
    Height = 22
    Caption = '...'
    OnClick = dlglClick
  end
  object Label4: TLabel
    Left = 16
    Top = 260
    Width = 60
    Height = 13
    Caption = 'Width:'
  end
  object spind: TLMDSpinEdit
    Left = 96
    Top = 256
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 20
    OnChange = spindChange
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
