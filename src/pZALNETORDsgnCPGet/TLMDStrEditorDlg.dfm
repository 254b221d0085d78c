object StrEditorDlg: TLMDStrEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'String-Editor'
  ClientWidth = 400
  ClientHeight = 250
  Position = poScreenCenter
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 384
    Height = 196
    Shape = bsFrame
  end
  object StringLabel: TLabel
    Left = 16
    Top = 16
    Width = 60
    Height = 13
    Caption = '&String:'
  end
  object Label2: TLabel
    Left = 100
    Top = 16
    Width = 284
    Height = 13
    Caption = 'The text is set as it is typed, lines included.'
  end
  object str: TMemo
    Left = 16
    Top = 34
    Width = 368
    Height = 160
    TabOrder = 0
  end
  object HintLabel: TLabel
    Left = 16
    Top = 156
    Width = 60
    Height = 13
    Caption = '&Hint:'
    Visible = False
  end
  object HintEdit: TEdit
    Left = 16
    Top = 172
    Width = 368
    Height = 21
    TabOrder = 1
    Visible = False
  end
  object beditor: TButton
    Left = 8
    Top = 216
    Width = 90
    Height = 25
    Caption = 'Code &Editor...'
    TabOrder = 2
    Visible = False
  end
  object OkButton: TButton
    Left = 226
    Top = 216
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
    TabOrder = 3
  end
  object cancel: TButton
    Left = 312
    Top = 216
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
    TabOrder = 4
  end
end
