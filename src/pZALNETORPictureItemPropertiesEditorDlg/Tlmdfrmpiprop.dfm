object lmdfrmpiprop: Tlmdfrmpiprop
  Left = 240
  Top = 160
  BorderStyle = bsDialog
  Caption = 'Picture item properties'
  ClientHeight = 120
  ClientWidth = 300
  Position = poScreenCenter
  object OKButton: TButton
    Left = 124
    Top = 88
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object CancelButton: TButton
    Left = 212
    Top = 88
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end
