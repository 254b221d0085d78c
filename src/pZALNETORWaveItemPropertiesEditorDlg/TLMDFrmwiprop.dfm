object LMDFrmwiprop: TLMDFrmwiprop
  Left = 240
  Top = 160
  BorderStyle = bsDialog
  Caption = 'Wave list item'
  ClientWidth = 345
  ClientHeight = 262
  Position = poScreenCenter
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 8
    Top = 8
    Width = 329
    Height = 213
    object ZALNETORSimpleLabel1: TLMDSimpleLabel
      Left = 8
      Top = 10
      Caption = 'Index:'
    end
    object Index: TLMDSimpleLabel
      Left = 90
      Top = 10
      Caption = '0'
    end
    object ZALNETORSimpleLabel3: TLMDSimpleLabel
      Left = 8
      Top = 36
      Caption = 'Ident:'
    end
    object IdentSpinEdit: TLMDSpinEdit
      Left = 90
      Top = 32
      Width = 80
      Height = 21
      MaxValue = 65535
    end
    object compress: TCheckBox
      Left = 190
      Top = 34
      Width = 130
      Height = 17
      Caption = 'Compressed'
    end
    object ZALNETORSimpleLabel5: TLMDSimpleLabel
      Left = 8
      Top = 62
      Caption = 'Description:'
    end
    object desc: TEdit
      Left = 90
      Top = 58
      Width = 231
      Height = 21
    end
    object ZALNETORSimpleLabel2: TLMDSimpleLabel
      Left = 8
      Top = 92
      Caption = 'Wave:'
    end
    object change: TButton
      Left = 226
      Top = 88
      Width = 95
      Height = 25
      Caption = 'Change...'
      OnClick = changeClick
    end
    object Bevel1: TBevel
      Left = 8
      Top = 118
      Width = 313
      Height = 2
      Shape = bsTopLine
    end
    object Label1: TLabel
      Left = 16
      Top = 128
      Caption = 'Format:'
    end
    object format: TLabel
      Left = 110
      Top = 128
      Caption = '---'
    end
    object Label23: TLabel
      Left = 16
      Top = 144
      Caption = 'Channels:'
    end
    object Channels: TLabel
      Left = 110
      Top = 144
      Caption = '---'
    end
    object Label7: TLabel
      Left = 16
      Top = 160
      Caption = 'Sample rate:'
    end
    object samplerate: TLabel
      Left = 110
      Top = 160
      Caption = '---'
    end
    object Label3: TLabel
      Left = 16
      Top = 176
      Caption = 'Resolution:'
    end
    object bits: TLabel
      Left = 110
      Top = 176
      Caption = '---'
    end
    object Label2: TLabel
      Left = 16
      Top = 192
      Caption = 'Size:'
    end
    object size: TLabel
      Left = 110
      Top = 192
      Caption = '---'
    end
  end
  object Button1: TButton
    Left = 176
    Top = 229
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button2: TButton
    Left = 262
    Top = 229
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
  object c: TLMDWaveComp
  end
end
