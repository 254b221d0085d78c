object frmLMDTOOLSSE: TfrmLMDTOOLSSE
  Left = 300
  Top = 200
  BorderStyle = bsDialog
  Caption = 'Special edition'
  ClientHeight = 170
  ClientWidth = 340
  Position = poScreenCenter
  object ZALNETORPanelFill1: TLMDPanelFill
    Left = 0
    Top = 0
    Width = 340
    Height = 44
    Align = alTop
    object ZALNETORSimpleLabel1: TLMDSimpleLabel
      Left = 12
      Top = 14
      Caption = 'Special edition'
    end
  end
  object ZALNETORSimpleLabel2: TLMDSimpleLabel
    Left = 12
    Top = 60
    Caption = 'This property is not available in the special edition.'
  end
  object ZALNETORSimpleLabel3: TLMDSimpleLabel
    Left = 12
    Top = 84
    Caption = 'The full edition edits it with its own dialog.'
  end
  object ZALNETORDrawEdge1: TLMDDrawEdge
    Left = 8
    Top = 118
    Width = 324
    Height = 3
  end
  object ZALNETORButton1: TLMDButton
    Left = 252
    Top = 132
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
end
