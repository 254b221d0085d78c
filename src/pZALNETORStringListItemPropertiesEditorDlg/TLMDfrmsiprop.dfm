object LMDfrmsiprop: TLMDfrmsiprop
  Left = 240
  Top = 160
  BorderStyle = bsDialog
  Caption = 'String list item'
  ClientWidth = 385
  ClientHeight = 335
  Position = poScreenCenter
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 8
    Top = 8
    Width = 369
    Height = 285
    object ZALNETORSimpleLabel1: TLMDSimpleLabel
      Left = 8
      Top = 10
      Caption = 'Index:'
    end
    object Index: TLMDSimpleLabel
      Left = 90
      Top = 10
      Caption = '0'
    end
    object ZALNETORSimpleLabel3: TLMDSimpleLabel
      Left = 8
      Top = 36
      Caption = 'Ident:'
    end
    object ValueSpinEdit: TLMDSpinEdit
      Left = 90
      Top = 32
      Width = 80
      Height = 21
      MaxValue = 65535
    end
    object compress: TCheckBox
      Left = 200
      Top = 34
      Width = 150
      Height = 17
      Caption = 'Compressed'
    end
    object ZALNETORSimpleLabel5: TLMDSimpleLabel
      Left = 8
      Top = 62
      Caption = 'Description:'
    end
    object desc: TEdit
      Left = 90
      Top = 58
      Width = 271
      Height = 21
    end
    object ZALNETORSimpleLabel2: TLMDSimpleLabel
      Left = 8
      Top = 92
      Caption = 'Strings:'
    end
    object ZALNETORSimpleLabel4: TLMDSimpleLabel
      Left = 150
      Top = 92
      Caption = 'Lines:'
    end
    object CountLabel: TLMDSimpleLabel
      Left = 190
      Top = 92
      Caption = '0'
    end
    object btnfile: TLMDSpeedButton
      Left = 259
      Top = 87
      Width = 50
      Height = 22
      Caption = 'File'
      DropDownMenu = mfile
    end
    object btnEdit: TLMDSpeedButton
      Left = 311
      Top = 87
      Width = 50
      Height = 22
      Caption = 'Edit'
      DropDownMenu = editmenu
    end
    object Editor: TMemo
      Left = 8
      Top = 114
      Width = 353
      Height = 163
      PopupMenu = editmenu
      ScrollBars = ssBoth
      OnChange = EditorChange
    end
  end
  object Button1: TButton
    Left = 216
    Top = 302
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button2: TButton
    Left = 302
    Top = 302
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
  object editmenu: TPopupMenu
    OnPopup = editmenuPopup
    object CutItem: TMenuItem
      Caption = 'Cu&t'
      OnClick = editclick
    end
    object Copy1: TMenuItem
      Tag = 1
      Caption = '&Copy'
      OnClick = editclick
    end
    object Paste1: TMenuItem
      Tag = 2
      Caption = '&Paste'
      OnClick = editclick
    end
    object Delete1: TMenuItem
      Tag = 3
      Caption = '&Delete'
      OnClick = editclick
    end
    object SeparatorItem: TMenuItem
      Caption = '-'
    end
    object Selectall1: TMenuItem
      Tag = 4
      Caption = 'Select &all'
      OnClick = editclick
    end
  end
  object mfile: TPopupMenu
    object Open1: TMenuItem
      Caption = '&Load from file...'
      OnClick = fileclick
    end
    object Open2: TMenuItem
      Tag = 1
      Caption = '&Save to file...'
      OnClick = fileclick
    end
  end
  object SaveDialog: TSaveDialog
    DefaultExt = 'txt'
    Filter = 'Text files (*.txt)|*.txt'
  end
  object OpenDialog: TOpenDialog
    DefaultExt = 'txt'
    Filter = 'Text files (*.txt)|*.txt'
  end
end
