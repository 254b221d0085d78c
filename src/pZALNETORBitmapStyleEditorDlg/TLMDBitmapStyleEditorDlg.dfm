object BitmapStyleEditorDlg: TLMDBitmapStyleEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'BitmapStyle-Editor'
  ClientWidth = 380
  ClientHeight = 250
  Position = poScreenCenter
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 260
    Height = 190
    Shape = bsFrame
  end
  object test: TLMDNImage
    Left = 13
    Top = 13
    Width = 250
    Height = 180
  end
  object Label4: TLabel
    Left = 8
    Top = 212
    Width = 30
    Height = 13
    Caption = 'Style:'
  end
  object pred: TComboBox
    Left = 48
    Top = 208
    Width = 220
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'None'
      'Autosize'
      'Center'
      'Stretch'
      'Tile'
      'Keep aspect ratio'
      'Keep width'
      'Keep height')
    OnChange = predChange
  end
  object ok: TButton
    Left = 288
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object cancel: TButton
    Left = 288
    Top = 40
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end
