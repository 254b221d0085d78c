object ImageListEditorDlg: TLMDImageListEditorDlg
  Left = 200
  Top = 100
  Caption = 'Image list editor'
  ClientHeight = 460
  ClientWidth = 640
  Menu = MainMenu1
  Position = poScreenCenter
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 0
    Top = 0
    Width = 640
    Height = 30
    Align = alTop
    object load: TLMDSpeedButton
      Left = 4
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Load'
      OnClick = fileClick
    end
    object Save: TLMDSpeedButton
      Left = 56
      Top = 3
      Width = 50
      Height = 24
      Caption = 'Save'
      OnClick = fileClick
    end
    object btnProp: TLMDSpeedButton
      Left = 116
      Top = 3
      Width = 82
      Height = 24
      Caption = 'Properties...'
      OnClick = popmainClick
    end
  end
  object ZALNETORSimplePanel4: TLMDSimplePanel
    Left = 0
    Top = 422
    Width = 640
    Height = 38
    Align = alBottom
    object ZALNETORButton1: TLMDButton
      Left = 464
      Top = 6
      Width = 80
      Height = 25
      Caption = 'OK'
      Default = True
      ModalResult = 1
    end
    object ZALNETORButton2: TLMDButton
      Left = 552
      Top = 6
      Width = 80
      Height = 25
      Cancel = True
      Caption = 'Cancel'
      ModalResult = 2
    end
  end
  object lbm: TLMDListBox
    Left = 4
    Top = 34
    Width = 632
    Height = 120
    HeaderSections = <
      item
        Text = 'No.'
        Width = 36
      end
      item
        Text = 'Images'
        Width = 56
      end
      item
        Text = 'Description'
        Width = 200
      end
      item
        Text = 'Size'
        Width = 80
      end
      item
        Text = 'Masked'
        Width = 60
      end
      item
        Text = 'Comp.'
        Width = 60
      end
      item
        Text = 'Colors'
        Width = 80
      end>
    PopupMenu = mainpop
    OnClick = lbmClick
    OnDblClick = lbmDblClick
  end
  object ZALNETORDrawEdge1: TLMDDrawEdge
    Left = 4
    Top = 158
    Width = 632
    Height = 2
  end
  object Label1: TLabel
    Left = 6
    Top = 166
    Caption = 'Images of the list:'
  end
  object lbl: TLabel
    Left = 120
    Top = 166
    Caption = 'none'
  end
  object ZALNETORSimplePanel2: TLMDSimplePanel
    Left = 0
    Top = 184
    Width = 640
    Height = 30
    object btnLoad: TLMDSpeedButton
      Left = 4
      Top = 3
      Width = 44
      Height = 24
      Caption = 'Load'
      OnClick = fileactionClick
    end
    object btnSave: TLMDSpeedButton
      Left = 50
      Top = 3
      Width = 44
      Height = 24
      Caption = 'Save'
      OnClick = fileactionClick
    end
    object btnCut: TLMDSpeedButton
      Left = 102
      Top = 3
      Width = 40
      Height = 24
      Caption = 'Cut'
      OnClick = PopupClick
    end
    object btnCopy: TLMDSpeedButton
      Left = 144
      Top = 3
      Width = 44
      Height = 24
      Caption = 'Copy'
      OnClick = PopupClick
    end
    object btnPaste: TLMDSpeedButton
      Left = 190
      Top = 3
      Width = 46
      Height = 24
      Caption = 'Paste'
      OnClick = PopupClick
    end
    object singleselect: TLMDSpeedButton
      Left = 244
      Top = 3
      Width = 48
      Height = 24
      Caption = 'Single'
      GroupIndex = 1
      Pressed = True
      OnClick = PopupClick
    end
    object multisel: TLMDSpeedButton
      Left = 294
      Top = 3
      Width = 42
      Height = 24
      Caption = 'Multi'
      GroupIndex = 1
      OnClick = PopupClick
    end
    object add: TLMDSpeedButton
      Left = 344
      Top = 3
      Width = 44
      Height = 24
      Caption = 'Add...'
      OnClick = PopupClick
    end
    object addfast: TLMDSpeedButton
      Left = 390
      Top = 3
      Width = 64
      Height = 24
      Caption = 'Add files...'
      OnClick = PopupClick
    end
    object remove: TLMDSpeedButton
      Left = 456
      Top = 3
      Width = 56
      Height = 24
      Caption = 'Remove'
      OnClick = PopupClick
    end
    object clear: TLMDSpeedButton
      Left = 514
      Top = 3
      Width = 44
      Height = 24
      Caption = 'Clear'
      OnClick = PopupClick
    end
    object up: TLMDSpeedButton
      Left = 560
      Top = 3
      Width = 30
      Height = 24
      Caption = 'Up'
      OnClick = PopupClick
    end
    object Down: TLMDSpeedButton
      Left = 592
      Top = 3
      Width = 44
      Height = 24
      Caption = 'Down'
      OnClick = PopupClick
    end
  end
  object lb: TLMDListBox
    Left = 4
    Top = 216
    Width = 632
    Height = 202
    ItemHeight = 20
    HeaderSections = <
      item
        Text = 'No.'
        Width = 40
      end
      item
        Text = 'Image'
        Width = 400
      end>
    PopupMenu = pop
    OnClick = lbClick
    OnDrawItem = lbDrawItem
  end
  object MainMenu1: TMainMenu
    object File1: TMenuItem
      Caption = '&File'
      object mnuLoadIML: TMenuItem
        Caption = '&Load image list...'
        OnClick = fileClick
      end
      object mnuSaveIML: TMenuItem
        Caption = '&Save image list as...'
        OnClick = fileClick
      end
      object SeparatorBeforeAddList: TMenuItem
        Caption = '-'
      end
      object AddList1: TMenuItem
        Caption = '&Add lists from file...'
        OnClick = fileClick
      end
      object SeparatorBeforeQuit: TMenuItem
        Caption = '-'
      end
      object Quit1: TMenuItem
        Caption = '&OK'
        OnClick = fileClick
      end
      object quit2: TMenuItem
        Caption = '&Cancel'
        OnClick = fileClick
      end
    end
    object Edit1: TMenuItem
      Caption = '&Lists'
      object Add3: TMenuItem
        Caption = '&Add list'
        OnClick = popmainClick
      end
      object Delete1: TMenuItem
        Caption = '&Delete list'
        OnClick = popmainClick
      end
      object ClearList1: TMenuItem
        Caption = '&Clear all lists'
        OnClick = popmainClick
      end
      object SeparatorBeforeMoveUpSecond: TMenuItem
        Caption = '-'
      end
      object Up4: TMenuItem
        Caption = 'Move &up'
        OnClick = popmainClick
      end
      object Down4: TMenuItem
        Caption = 'Move d&own'
        OnClick = popmainClick
      end
      object SeparatorAfterMoveDownSecond: TMenuItem
        Caption = '-'
      end
      object comp: TMenuItem
        Caption = 'C&ompression'
        object checkall: TMenuItem
          Caption = '&Compress all'
          OnClick = popmainClick
        end
        object unCheckAll: TMenuItem
          Caption = '&Uncompress all'
          OnClick = popmainClick
        end
      end
      object SeparatorBeforeEditProperties: TMenuItem
        Caption = '-'
      end
      object Properties1: TMenuItem
        Caption = '&Properties...'
        OnClick = popmainClick
      end
    end
    object Edit2: TMenuItem
      Caption = '&Images'
      object mnuLoad: TMenuItem
        Caption = '&Load images...'
        OnClick = fileactionClick
      end
      object mnuSave: TMenuItem
        Caption = '&Save images as...'
        OnClick = fileactionClick
      end
      object SeparatorAfterSave: TMenuItem
        Caption = '-'
      end
      object mnuAddFromFile: TMenuItem
        Caption = '&Add from list file...'
        OnClick = fileactionClick
      end
      object bmp2iml: TMenuItem
        Caption = 'Import &bitmap strip...'
        OnClick = fileactionClick
      end
      object avi2iml: TMenuItem
        Caption = 'Import A&VI...'
        OnClick = fileactionClick
      end
      object saveasbmp: TMenuItem
        Caption = 'Save as bi&tmap...'
        OnClick = fileactionClick
      end
    end
    object mnuRight: TMenuItem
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
      object SeparatorAfterDelete: TMenuItem
        Caption = '-'
      end
      object Up3: TMenuItem
        Caption = 'Move &up'
        OnClick = PopupClick
      end
      object Down3: TMenuItem
        Caption = 'Move d&own'
        OnClick = PopupClick
      end
      object SeparatorBeforeSelectAll: TMenuItem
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
      object SeparatorBeforeMultiSelect: TMenuItem
        Caption = '-'
      end
      object mnuMulti: TMenuItem
        Caption = '&Multiple selection'
        OnClick = PopupClick
      end
      object SeparatorAfterMultiSelect: TMenuItem
        Caption = '-'
      end
    end
  end
  object mainpop: TPopupMenu
    object Add2: TMenuItem
      Caption = '&Add list'
      OnClick = popmainClick
    end
    object Remove2: TMenuItem
      Caption = '&Remove list'
      OnClick = popmainClick
    end
    object Clear3: TMenuItem
      Caption = '&Clear all lists'
      OnClick = popmainClick
    end
    object Up2: TMenuItem
      Caption = 'Move &up'
      OnClick = popmainClick
    end
    object Down2: TMenuItem
      Caption = 'Move &down'
      OnClick = popmainClick
    end
    object SeparatorBeforeProperties: TMenuItem
      Caption = '-'
    end
    object Prop: TMenuItem
      Caption = '&Properties...'
      OnClick = popmainClick
    end
    object SeparatorAfterAddList: TMenuItem
      Caption = '-'
    end
    object addlist: TMenuItem
      Caption = 'Add lists from &file...'
      OnClick = fileClick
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
    object SeparatorBeforeMoveUp: TMenuItem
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
  end
  object FileDialog: TOpenDialog
  end
  object SaveDialog: TSaveDialog
  end
  object ini: TLMDIniCtrl
  end
  object mru: TLMDMRUList
    IniLink = ini
    IniUse = ioUseLink
    Section = 'RecentFiles'
    MenuItem = SeparatorBeforeQuit
    Style = msBeforeItem
    OnClick = mruClick
  end
  object fm: TLMDFMDrop
    OnFMDragDrop = fmFMDragDrop
  end
end
