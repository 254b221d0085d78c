object BitmapItemPropertiesForm: BitmapItemPropertiesForm
  Left = 240
  Top = 160
  BorderStyle = bsDialog
  Caption = 'Bitmap item properties'
  ClientHeight = 272
  ClientWidth = 392
  Position = poScreenCenter
  object ZALNETORSimpleLabel1: TLMDSimpleLabel
    Left = 12
    Top = 14
    Caption = 'Index:'
  end
  object Index: TLMDSimpleLabel
    Left = 100
    Top = 14
    Caption = '0'
  end
  object ZALNETORSimpleLabel2: TLMDSimpleLabel
    Left = 12
    Top = 42
    Caption = 'Ident:'
  end
  object SpinEdit: TLMDSpinEdit
    Left = 100
    Top = 38
    Width = 80
    Height = 21
  end
  object ZALNETORSimpleLabel5: TLMDSimpleLabel
    Left = 12
    Top = 70
    Caption = 'Description:'
  end
  object desc: TEdit
    Left = 100
    Top = 66
    Width = 280
    Height = 21
  end
  object Label4: TLabel
    Left = 12
    Top = 98
    Caption = 'Pixel format:'
  end
  object FormatComboBox: TComboBox
    Left = 100
    Top = 94
    Width = 180
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Default'
      'Monochrome'
      '16 colors'
      '256 colors'
      '65536 colors')
  end
  object compress: TCheckBox
    Left = 100
    Top = 122
    Width = 180
    Height = 17
    Caption = 'Compressed'
  end
  object ZALNETORSimpleLabel4: TLMDSimpleLabel
    Left = 12
    Top = 150
    Caption = 'Bitmap:'
  end
  object dimLabel: TLMDSimpleLabel
    Left = 12
    Top = 168
    Caption = ''
  end
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 100
    Top = 148
    Width = 180
    Height = 80
    object img: TLMDNImage
      Left = 2
      Top = 2
      Width = 176
      Height = 76
    end
  end
  object change: TButton
    Left = 290
    Top = 148
    Width = 90
    Height = 25
    Caption = '&Change...'
    OnClick = changeClick
  end
  object Button1: TButton
    Left = 210
    Top = 238
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button2: TButton
    Left = 300
    Top = 238
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end
