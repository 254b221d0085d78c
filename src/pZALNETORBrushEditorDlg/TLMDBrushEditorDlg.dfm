object BrushEditorDlg: TLMDBrushEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Brush-Editor'
  ClientWidth = 330
  ClientHeight = 170
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 220
    Height = 154
    Shape = bsFrame
  end
  object ZALNETORDrawEdge1: TLMDDrawEdge
    Left = 16
    Top = 16
    Width = 204
    Height = 68
  end
  object test: TShape
    Left = 18
    Top = 18
    Width = 200
    Height = 64
  end
  object Label5: TLabel
    Left = 16
    Top = 100
    Width = 30
    Height = 13
    Caption = 'Color:'
  end
  object cmbc: TLMDColorComboBox
    Left = 56
    Top = 96
    Width = 136
    Height = 22
    OnChange = cmbcChange
  end
  object dlgl: TLMDDockSpeedButton
    Left = 196
    Top = 96
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlglClick
  end
  object Label1: TLabel
    Left = 16
    Top = 132
    Width = 30
    Height = 13
    Caption = 'Style:'
  end
  object cmb: TComboBox
    Left = 56
    Top = 128
    Width = 164
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Solid'
      'Clear'
      'Horizontal'
      'Vertical'
      'Forward diagonal'
      'Backward diagonal'
      'Cross'
      'Diagonal cross')
    OnChange = cmbChange
  end
  object btnOK: TLMDButton
    Left = 240
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object btnCancel: TLMDButton
    Left = 240
    Top = 40
    Width = 80
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
end
