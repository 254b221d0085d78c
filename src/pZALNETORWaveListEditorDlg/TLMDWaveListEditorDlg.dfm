object LMDWaveListEditorDlg: TLMDWaveListEditorDlg
  Left = 200
  Top = 120
  Caption = 'Wave list editor'
  ClientWidth = 520
  ClientHeight = 380
  Menu = MainMenu1
  Position = poScreenCenter
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 0
    Top = 0
    Width = 520
    Height = 32
    Align = alTop
    object btnLoad: TLMDSpeedButton
      Left = 4
      Top = 4
      Width = 52
      Height = 24
      Caption = 'Load'
      OnClick = fileactionClick
    end
    object btnSave: TLMDSpeedButton
      Left = 58
      Top = 4
      Width = 52
      Height = 24
      Caption = 'Save'
      OnClick = fileactionClick
    end
    object btnCut: TLMDSpeedButton
      Left = 124
      Top = 4
      Width = 52
      Height = 24
      Caption = 'Cut'
      OnClick = PopupClick
    end
    object btnCopy: TLMDSpeedButton
      Left = 178
      Top = 4
      Width = 52
      Height = 24
      Caption = 'Copy'
      OnClick = PopupClick
    end
    object btnPaste: TLMDSpeedButton
      Left = 232
      Top = 4
      Width = 52
      Height = 24
      Caption = 'Paste'
      OnClick = PopupClick
    end
    object singleselect: TLMDSpeedButton
      Left = 298
      Top = 4
      Width = 52
      Height = 24
      Caption = 'Single'
      GroupIndex = 1
      Pressed = True
      OnClick = PopupClick
    end
    object multisel: TLMDSpeedButton
      Left = 352
      Top = 4
      Width = 52
      Height = 24
      Caption = 'Multi'
      GroupIndex = 1
      OnClick = PopupClick
    end
  end
  object ZALNETORSimplePanel4: TLMDSimplePanel
    Left = 0
    Top = 344
    Width = 520
    Height = 36
    Align = alBottom
    object ZALNETORButton1: TLMDButton
      Left = 350
      Top = 6
      Width = 75
      Height = 25
      Caption = 'OK'
      ModalResult = 1
    end
    object ZALNETORButton2: TLMDButton
      Left = 432
      Top = 6
      Width = 75
      Height = 25
      Caption = 'Cancel'
      ModalResult = 2
    end
  end
  object ZALNETORSimplePanel3: TLMDSimplePanel
    Left = 420
    Top = 32
    Width = 100
    Height = 312
    Align = alRight
    object add: TLMDSpeedButton
      Left = 6
      Top = 6
      Width = 88
      Height = 24
      Caption = 'Add...'
      OnClick = PopupClick
    end
    object addfast: TLMDSpeedButton
      Left = 6
      Top = 34
      Width = 88
      Height = 24
      Caption = 'Add files...'
      OnClick = PopupClick
    end
    object remove: TLMDSpeedButton
      Left = 6
      Top = 62
      Width = 88
      Height = 24
      Caption = 'Remove'
      OnClick = PopupClick
    end
    object clear: TLMDSpeedButton
      Left = 6
      Top = 90
      Width = 88
      Height = 24
      Caption = 'Clear'
      OnClick = PopupClick
    end
    object UpButton: TLMDSpeedButton
      Left = 6
      Top = 126
      Width = 88
      Height = 24
      Caption = 'Up'
      OnClick = PopupClick
    end
    object Down: TLMDSpeedButton
      Left = 6
      Top = 154
      Width = 88
      Height = 24
      Caption = 'Down'
      OnClick = PopupClick
    end
    object play: TLMDSpeedButton
      Left = 6
      Top = 190
      Width = 88
      Height = 24
      Caption = 'Play'
      OnClick = PopupClick
    end
    object btnProp: TLMDSpeedButton
      Left = 6
      Top = 226
      Width = 88
      Height = 24
      Caption = 'Properties...'
      OnClick = PopupClick
    end
  end
  object ListBox: TLMDListBox
    Left = 0
    Top = 32
    Width = 420
    Height = 312
    Align = alClient
    HeaderSections = <
      item
        Text = 'No.'
        Width = 30
      end
      item
        Text = 'Size'
        Width = 60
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
        Text = 'Description'
        Width = 234
      end
    >
    PopupMenu = pop
    OnClick = lbClick
    OnDblClick = lbDblClick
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
    object UpMenuItem: TMenuItem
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
    object Play1: TMenuItem
      Caption = '&Play'
      OnClick = PopupClick
    end
    object Separator3: TMenuItem
      Caption = '-'
    end
    object prop: TMenuItem
      Caption = '&Properties...'
      OnClick = PopupClick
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
      object MenuItem1: TMenuItem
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
      object MoveUpMenuItem: TMenuItem
        Caption = 'Move &up'
        OnClick = PopupClick
      end
      object down2: TMenuItem
        Caption = 'Move &down'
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
        Caption = 'C&lear list'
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
      object Separator7: TMenuItem
        Caption = '-'
      end
      object mnuMulti: TMenuItem
        Caption = '&Multiple selection'
        OnClick = PopupClick
      end
    end
  end
  object FileDialog: TOpenDialog
  end
  object SaveDialog: TSaveDialog
  end
  object ini: TLMDIniCtrl
    Target = itRegistry
  end
  object mru: TLMDMRUList
    IniLink = ini
    IniUse = ioUseLink
    Section = 'MRU'
    MenuItem = MenuItem1
    OnClick = mruClick
  end
end
