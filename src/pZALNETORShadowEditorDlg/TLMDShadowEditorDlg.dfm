object ShadowEditorDlg: TLMDShadowEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Shadow-Editor'
  ClientWidth = 340
  ClientHeight = 250
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 230
    Height = 120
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
    Top = 136
    Width = 230
    Height = 106
    Shape = bsFrame
  end
  object Label1: TLabel
    Left = 16
    Top = 148
    Width = 30
    Height = 13
    Caption = 'Style:'
  end
  object cmbstyle: TComboBox
    Left = 80
    Top = 144
    Width = 150
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'None'
      'Solid'
      'Tracing')
    OnChange = cmbChange
  end
  object Label3: TLabel
    Left = 16
    Top = 180
    Width = 30
    Height = 13
    Caption = 'Color:'
  end
  object cmbS: TLMDColorComboBox
    Left = 80
    Top = 176
    Width = 122
    Height = 22
    OnChange = cmbSChange
  end
  object dlgl: TLMDDockSpeedButton
    Left = 206
    Top = 176
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlglClick
  end
  object Label4: TLabel
    Left = 16
    Top = 212
    Width = 30
    Height = 13
    Caption = 'Depth:'
  end
  object spind: TLMDSpinEdit
    Left = 80
    Top = 208
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 20
    OnChange = spindChange
  end
  object Label5: TLabel
    Left = 146
    Top = 212
    Width = 40
    Height = 13
    Caption = 'pixels'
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
