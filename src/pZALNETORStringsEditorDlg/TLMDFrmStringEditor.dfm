object LMDFrmStringEditor: TLMDFrmStringEditor
  Left = 200
  Top = 120
  Caption = 'String list editor'
  ClientWidth = 580
  ClientHeight = 340
  Position = poScreenCenter
  OnCreate = FormCreate
  object main: TLMDSimplePanel
    Left = 0
    Top = 0
    Width = 580
    Height = 32
    Align = alTop
    object ZALNETORButton1: TLMDButton
      Left = 4
      Top = 4
      Width = 50
      Height = 24
      Caption = 'OK'
      OnClick = ZALNETORButton1Click
    end
    object btnCancel: TLMDButton
      Left = 56
      Top = 4
      Width = 50
      Height = 24
      Caption = 'Cancel'
      OnClick = btnCancelClick
    end
    object ZALNETORButton2: TLMDButton
      Left = 110
      Top = 4
      Width = 90
      Height = 24
      Caption = 'Code editor...'
    end
    object tools: TLMDSimplePanel
      Left = 204
      Top = 2
      Width = 376
      Height = 28
      object OpenBtn: TLMDSpeedButton
        Left = 2
        Top = 2
        Width = 40
        Height = 24
        Caption = 'Open'
        Hint = 'Load from a file'
        OnClick = OpenBtnClick
      end
      object SaveBtn: TLMDSpeedButton
        Left = 42
        Top = 2
        Width = 40
        Height = 24
        Caption = 'Save'
        Hint = 'Save to a file'
        OnClick = SaveBtnClick
      end
      object CutBtn: TLMDSpeedButton
        Left = 82
        Top = 2
        Width = 40
        Height = 24
        Caption = 'Cut'
        OnClick = CutBtnClick
      end
      object CopyBtn: TLMDSpeedButton
        Left = 122
        Top = 2
        Width = 40
        Height = 24
        Caption = 'Copy'
        OnClick = CopyBtnClick
      end
      object PasteBtn: TLMDSpeedButton
        Left = 162
        Top = 2
        Width = 40
        Height = 24
        Caption = 'Paste'
        OnClick = PasteBtnClick
      end
      object SelectBtn: TLMDSpeedButton
        Left = 202
        Top = 2
        Width = 40
        Height = 24
        Caption = 'All'
        Hint = 'Select all'
        OnClick = SelectBtnClick
      end
      object PrintBtn: TLMDSpeedButton
        Left = 242
        Top = 2
        Width = 40
        Height = 24
        Caption = 'Print'
        OnClick = PrintBtnClick
      end
      object SearchBtn: TLMDSpeedButton
        Left = 282
        Top = 2
        Width = 40
        Height = 24
        Caption = 'Find'
        OnClick = SearchBtnClick
      end
      object ReplaceBtn: TLMDSpeedButton
        Left = 322
        Top = 2
        Width = 50
        Height = 24
        Caption = 'Replace'
        OnClick = ReplaceBtnClick
      end
    end
  end
  object StatusBar: TLMDStatusBar
    Left = 0
    Top = 318
    Width = 580
    Height = 22
    Align = alBottom
    object PosInfo: TLMDGlyphLabel
      Left = 4
      Top = 3
      Width = 200
      Height = 16
      Caption = 'Line:   1   Col:   1'
    end
    object ZALNETORInformationLabel1: TLMDInformationLabel
      Left = 400
      Top = 3
      Width = 80
      Height = 16
      Align = alRight
      Caption = 'Caps:'
      UseStandardCaption = False
      InsertTabs = 0
      Info = itCapsLock
    end
    object ZALNETORInformationLabel2: TLMDInformationLabel
      Left = 490
      Top = 3
      Width = 80
      Height = 16
      Align = alRight
      Caption = 'Num:'
      UseStandardCaption = False
      InsertTabs = 0
      Info = itNumLock
    end
  end
  object StrList: TMemo
    Left = 0
    Top = 32
    Width = 580
    Height = 286
    Align = alClient
    ScrollBars = ssBoth
    WordWrap = False
    OnChange = StrListChange
    OnClick = StrListClick
    OnKeyDown = StrListKeyDown
    OnKeyPress = StrListKeyPress
    OnKeyUp = StrListKeyUp
  end
  object OpenDialog: TOpenDialog
    DefaultExt = 'txt'
    Filter = 'Text files (*.txt)|*.txt|All files (*.*)|*.*'
  end
  object SaveDialog: TSaveDialog
    DefaultExt = 'txt'
    Filter = 'Text files (*.txt)|*.txt|All files (*.*)|*.*'
  end
  object FindDialog: TFindDialog
    OnFind = FindDialogFind
  end
  object ReplaceDialog: TReplaceDialog
    OnFind = ReplaceDialogFind
    OnReplace = ReplaceDialogReplace
    OnClose = ReplaceDialogClose
  end
  object PrintDialog: TPrintDialog
    Copies = 1
  end
end
