object Frmcavi: TLMDFrmcavi
  Left = 240
  Top = 160
  BorderStyle = bsDialog
  ClientHeight = 196
  ClientWidth = 330
  Position = poScreenCenter
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object ZALNETORDrawEdge1: TLMDDrawEdge
    Left = 8
    Top = 8
    Width = 212
    Height = 148
  end
  object Ani: TAnimate
    Left = 12
    Top = 12
    Width = 204
    Height = 140
  end
  object aviLoad: TLMDButton
    Left = 232
    Top = 8
    Width = 90
    Height = 25
    Caption = '&Load...'
    OnClick = aviLoadClick
  end
  object aviPlay: TLMDButton
    Left = 232
    Top = 40
    Width = 90
    Height = 25
    Caption = '&Play'
    OnClick = aviPlayClick
  end
  object ZALNETORButton1: TLMDButton
    Left = 144
    Top = 164
    Width = 86
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
    OnClick = Button1Click
  end
  object ZALNETORButton2: TLMDButton
    Left = 236
    Top = 164
    Width = 86
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
  object FileDialog: TOpenDialog
  end
  object fs: TLMDFormStyler
  end
end
