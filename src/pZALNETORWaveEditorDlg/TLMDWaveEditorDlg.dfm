object LMDWaveEditorDlg: TLMDWaveEditorDlg
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Wave editor'
  ClientWidth = 513
  ClientHeight = 410
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object Label5: TLabel
    Left = 8
    Top = 8
    Caption = 'Path'
  end
  object DriveComboBox1: TDriveComboBox
    Left = 8
    Top = 24
    Width = 200
    Height = 21
    DirList = dirbox
  end
  object dirbox: TDirectoryListBox
    Left = 8
    Top = 50
    Width = 200
    Height = 150
    FileList = FileList
  end
  object FileList: TFileListBox
    Left = 216
    Top = 24
    Width = 180
    Height = 176
    Mask = '*.wav'
    OnChange = FileListChange
    OnDblClick = FileListDblClick
  end
  object PlayWave: TBitBtn
    Left = 404
    Top = 24
    Width = 100
    Height = 25
    Caption = 'Play file'
    OnClick = FileListDblClick
  end
  object Load: TButton
    Left = 404
    Top = 54
    Width = 100
    Height = 25
    Caption = 'Load'
    OnClick = LoadClick
  end
  object Label4: TLabel
    Left = 8
    Top = 208
    Caption = 'Paths'
  end
  object PathComboBox: TComboBox
    Left = 8
    Top = 224
    Width = 200
    Height = 21
    Style = csDropDownList
    OnChange = cmbChange
  end
  object add: TButton
    Left = 216
    Top = 222
    Width = 70
    Height = 25
    Caption = 'Add'
    OnClick = addClick
  end
  object remove: TButton
    Left = 290
    Top = 222
    Width = 70
    Height = 25
    Caption = 'Remove'
    OnClick = removeClick
  end
  object clearlist: TButton
    Left = 364
    Top = 222
    Width = 80
    Height = 25
    Caption = 'Clear list'
    OnClick = removeClick
  end
  object Lock: TCheckBox
    Left = 8
    Top = 252
    Width = 200
    Height = 17
    Caption = 'Open in this path next time'
  end
  object Bevel1: TBevel
    Left = 8
    Top = 276
    Width = 497
    Height = 2
    Shape = bsTopLine
  end
  object Label1: TLabel
    Left = 8
    Top = 284
    Caption = 'Current wave'
  end
  object Label2: TLabel
    Left = 16
    Top = 304
    Caption = 'Format:'
  end
  object format: TLabel
    Left = 100
    Top = 304
    Caption = '---'
  end
  object Label23: TLabel
    Left = 16
    Top = 322
    Caption = 'Channels:'
  end
  object Channels: TLabel
    Left = 100
    Top = 322
    Caption = '---'
  end
  object Label3: TLabel
    Left = 16
    Top = 340
    Caption = 'Size:'
  end
  object size: TLabel
    Left = 100
    Top = 340
    Caption = '---'
  end
  object Label7: TLabel
    Left = 220
    Top = 304
    Caption = 'Sample rate:'
  end
  object samplerate: TLabel
    Left = 310
    Top = 304
    Caption = '---'
  end
  object Label6: TLabel
    Left = 220
    Top = 322
    Caption = 'Resolution:'
  end
  object bits: TLabel
    Left = 310
    Top = 322
    Caption = '---'
  end
  object Save: TButton
    Left = 404
    Top = 284
    Width = 100
    Height = 25
    Caption = 'Save'
    OnClick = SaveClick
  end
  object Clear: TButton
    Left = 404
    Top = 312
    Width = 100
    Height = 25
    Caption = 'Clear'
    OnClick = ClearClick
  end
  object Play: TButton
    Left = 404
    Top = 340
    Width = 100
    Height = 25
    Caption = 'Play'
    OnClick = PlayClick
  end
  object OkButton: TButton
    Left = 344
    Top = 378
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button2: TButton
    Left = 429
    Top = 378
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
  object SaveDialog: TSaveDialog
    DefaultExt = 'wav'
  end
  object fs: TLMDFormStyler
  end
end
