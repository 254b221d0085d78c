object BitmapListEditorDlg: TLMDBitmapListEditorDlg
  Left = 200
  Top = 120
  Caption = 'Bitmap list editor'
  ClientHeight = 368
  ClientWidth = 560
  Menu = MainMenu1
  Position = poScreenCenter
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 0
    Top = 0
    Width = 560
    Height = 30
    Align = alTop
    object btnLoad: TLMDSpeedButton
      Left = 4
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Load'
      OnClick = fileactionClick
    end
    object btnSave: TLMDSpeedButton
      Left = 56
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Save'
      OnClick = fileactionClick
    end
    object btnCut: TLMDSpeedButton
      Left = 116
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Cut'
      OnClick = PopupClick
    end
    object btnCopy: TLMDSpeedButton
      Left = 168
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Copy'
      OnClick = PopupClick
    end
    object btnPaste: TLMDSpeedButton
      Left = 220
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Paste'
      OnClick = PopupClick
    end
    object singleselect: TLMDSpeedButton
      Left = 280
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Single'
      GroupIndex = 1
      Pressed = True
      OnClick = PopupClick
    end
    object multisel: TLMDSpeedButton
      Left = 332
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Multi'
      GroupIndex = 1
      OnClick = PopupClick
    end
  end
  object ZALNETORSimplePanel4: TLMDSimplePanel
    Left = 0
    Top = 330
    Width = 560
    Height = 38
    Align = alBottom
    object ZALNETORButton1: TLMDButton
      Left = 384
      Top = 6
      Width = 80
      Height = 25
      Caption = 'OK'
      Default = True
      ModalResult = 1
    end
    object ZALNETORButton2: TLMDButton
      Left = 472
      Top = 6
      Width = 80
      Height = 25
      Cancel = True
      Caption = 'Cancel'
      ModalResult = 2
    end
  end
  object ZALNETORSimplePanel3: TLMDSimplePanel
    Left = 470
    Top = 30
    Width = 90
    Height = 300
    Align = alRight
    object add: TLMDSpeedButton
      Left = 4
      Top = 4
      Width = 82
      Height = 24
      Caption = 'Add...'
      OnClick = PopupClick
    end
    object addfast: TLMDSpeedButton
      Left = 4
      Top = 32
      Width = 82
      Height = 24
      Caption = 'Add files...'
      OnClick = PopupClick
    end
    object remove: TLMDSpeedButton
      Left = 4
      Top = 60
      Width = 82
      Height = 24
      Caption = 'Remove'
      OnClick = PopupClick
    end
    object clear: TLMDSpeedButton
      Left = 4
      Top = 88
      Width = 82
      Height = 24
      Caption = 'Clear'
      OnClick = PopupClick
    end
    object up: TLMDSpeedButton
      Left = 4
      Top = 124
      Width = 82
      Height = 24
      Caption = 'Up'
      OnClick = PopupClick
    end
    object Down: TLMDSpeedButton
      Left = 4
      Top = 152
      Width = 82
      Height = 24
      Caption = 'Down'
      OnClick = PopupClick
    end
    object btnProp: TLMDSpeedButton
      Left = 4
      Top = 188
      Width = 82
      Height = 24
      Caption = 'Properties...'
      OnClick = PopupClick
    end
  end
  object ZALNETORSimplePanel2: TLMDSimplePanel
    Left = 0
    Top = 30
    Width = 470
    Height = 300
    Align = alClient
    object ListBox: TLMDListBox
      Left = 0
      Top = 0
      Width = 470
      Height = 300
      Align = alClient
      ItemHeight = 36
      HeaderSections = <
        item
          Text = 'No.'
          Width = 30
        end
        item
          Text = 'Ident'
          Width = 44
        end
        item
          Text = 'Comp.'
          Width = 44
        end
        item
          Text = 'Colors'
          Width = 52
        end
        item
          Text = 'Description'
          Width = 110
        end
        item
          Text = 'Bitmap'
          Width = 180
        end>
      PopupMenu = pop
      OnClick = lbClick
      OnDblClick = lbDblClick
      OnDrawItem = lbDrawItem
    end
  end
  object MainMenu1: TMainMenu
    object File1: TMenuItem
      Caption = '&File'
      object mnuLoad: TMenuItem
        Caption = '&Load...'
        OnClick = fileactionClick
      end
      object mnuSave: TMenuItem
        Caption = '&Save as...'
        OnClick = fileactionClick
      end
      object Separator3: TMenuItem
        Caption = '-'
      end
      object Separator7: TMenuItem
        Caption = '-'
      end
      object Quit1: TMenuItem
        Caption = '&OK'
        OnClick = fileactionClick
      end
      object quit2: TMenuItem
        Caption = '&Cancel'
        OnClick = fileactionClick
      end
    end
    object Edit1: TMenuItem
      Caption = '&Edit'
      object mnuCut: TMenuItem
        Caption = 'Cu&t'
        OnClick = PopupClick
      end
      object mnuCopy: TMenuItem
        Caption = '&Copy'
        OnClick = PopupClick
      end
      object mnuPaste: TMenuItem
        Caption = '&Paste'
        OnClick = PopupClick
      end
      object mnuDelete: TMenuItem
        Caption = '&Delete'
        OnClick = PopupClick
      end
      object Separator4: TMenuItem
        Caption = '-'
      end
      object Up2: TMenuItem
        Caption = 'Move &up'
        OnClick = PopupClick
      end
      object down2: TMenuItem
        Caption = 'Move d&own'
        OnClick = PopupClick
      end
      object Separator5: TMenuItem
        Caption = '-'
      end
      object mnuSelectAll: TMenuItem
        Caption = 'Select &all'
        OnClick = PopupClick
      end
      object ClearAll1: TMenuItem
        Caption = 'C&lear all'
        OnClick = PopupClick
      end
      object mnuMulti: TMenuItem
        Caption = '&Multiple selection'
        OnClick = PopupClick
      end
      object Separator6: TMenuItem
        Caption = '-'
      end
      object Properties1: TMenuItem
        Caption = 'P&roperties...'
        OnClick = PopupClick
      end
    end
    object Tools1: TMenuItem
      Caption = '&Tools'
      object mnuAddFromFile: TMenuItem
        Caption = '&Add from list file...'
        OnClick = fileactionClick
      end
      object Saveasbitmap1: TMenuItem
        Caption = '&Save bitmap as...'
        OnClick = Saveasbitmap1Click
      end
      object comp: TMenuItem
        Caption = '&Compression'
        object checkall: TMenuItem
          Caption = '&Compress all'
          OnClick = PopupClick
        end
        object UnCheckAll: TMenuItem
          Caption = '&Uncompress all'
          OnClick = PopupClick
        end
      end
    end
  end
  object pop: TPopupMenu
    object Add1: TMenuItem
      Caption = '&Add...'
      OnClick = PopupClick
    end
    object Remove1: TMenuItem
      Caption = '&Remove'
      OnClick = PopupClick
    end
    object Clear1: TMenuItem
      Caption = '&Clear'
      OnClick = PopupClick
    end
    object Separator1: TMenuItem
      Caption = '-'
    end
    object Up1: TMenuItem
      Caption = 'Move &up'
      OnClick = PopupClick
    end
    object Down1: TMenuItem
      Caption = 'Move &down'
      OnClick = PopupClick
    end
    object Separator2: TMenuItem
      Caption = '-'
    end
    object prop: TMenuItem
      Caption = '&Properties...'
      OnClick = PopupClick
    end
  end
  object FileDialog: TOpenDialog
  end
  object SaveDialog: TSaveDialog
  end
  object SavePictureDialog: TSavePictureDialog
  end
  object ini: TLMDIniCtrl
  end
  object mru: TLMDMRUList
    IniLink = ini
    IniUse = ioUseLink
    Section = 'RecentFiles'
    MenuItem = Separator3
    OnClick = mruClick
  end
  object fm: TLMDFMDrop
    OnFMDragDrop = fmFMDragDrop
  end
end
