object StatusBarEditorDlg: TLMDStatusBarEditorDlg
  Left = 300
  Top = 200
  BorderStyle = bsDialog
  Caption = 'Status bar layout'
  ClientHeight = 196
  ClientWidth = 360
  Position = poScreenCenter
  OnCreate = FormCreate
  object Label1: TLabel
    Left = 8
    Top = 8
    Width = 250
    Height = 13
    Caption = 'Choose the panels the status bar gets:'
  end
  object ListBox: TListBox
    Left = 8
    Top = 26
    Width = 344
    Height = 124
    Items.Strings = (
      'Hint | Caps | Scroll | Num | Time'
      'Hint | Caps | Scroll | Num | Date and time'
      'Simple panel with the hint'
      'Num | Scroll | Caps'
      'Date and time'
      'User name')
    OnDblClick = ListBoxDblClick
  end
  object OkButton: TButton
    Left = 184
    Top = 160
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object CancelButton: TButton
    Left = 272
    Top = 160
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end
