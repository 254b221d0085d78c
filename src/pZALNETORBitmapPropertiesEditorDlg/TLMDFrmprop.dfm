object Frmprop: TLMDFrmprop
  Left = 240
  Top = 160
  BorderStyle = bsDialog
  ClientHeight = 286
  ClientWidth = 360
  Position = poScreenCenter
  OnCreate = FormCreate
  object OptionsGroupBox: TLMDGroupBox
    Left = 8
    Top = 8
    Width = 344
    Height = 234
    Caption = 'Options'
    object Label2: TLabel
      Left = 12
      Top = 26
      Caption = 'Height:'
    end
    object HeightSpinEdit: TLMDSpinEdit
      Left = 110
      Top = 22
      Width = 70
      Height = 21
    end
    object Width: TLabel
      Left = 12
      Top = 54
      Caption = 'Width:'
    end
    object WidthSpinEdit: TLMDSpinEdit
      Left = 110
      Top = 50
      Width = 70
      Height = 21
    end
    object ZALNETORButton1: TLMDButton
      Left = 192
      Top = 36
      Width = 140
      Height = 25
      Caption = 'Size of a bitmap...'
      OnClick = ZALNETORButton1Click
    end
    object Label3: TLabel
      Left = 12
      Top = 82
      Caption = 'Allocate by:'
    end
    object ExtraSpinEdit: TLMDSpinEdit
      Left = 110
      Top = 78
      Width = 70
      Height = 21
    end
    object Label1: TLabel
      Left = 12
      Top = 110
      Caption = 'Pixel format:'
    end
    object FormatComboBox: TComboBox
      Left = 110
      Top = 106
      Width = 160
      Height = 21
      Style = csDropDownList
      Items.Strings = (
        'Default'
        'Monochrome'
        '16 colors'
        '256 colors'
        '65536 colors')
    end
    object Label4: TLabel
      Left = 12
      Top = 138
      Caption = 'Description:'
    end
    object desc: TEdit
      Left = 110
      Top = 134
      Width = 222
      Height = 21
    end
    object Maske: TLMDCheckBox
      Left = 110
      Top = 166
      Width = 160
      Height = 20
      Caption = 'Masked'
    end
    object compress: TLMDCheckBox
      Left = 110
      Top = 194
      Width = 160
      Height = 20
      Caption = 'Compressed'
    end
  end
  object PreviewGroupBox: TLMDGroupBox
    Left = 8
    Top = 8
    Width = 344
    Height = 234
    Caption = 'Bitmap'
    Visible = False
    object Count: TLMDSimpleLabel
      Left = 12
      Top = 30
      Caption = 'Number of images:'
    end
    object rows: TComboBox
      Left = 130
      Top = 26
      Width = 100
      Height = 21
      Style = csDropDownList
    end
    object TransparentCheckBox: TLMDCheckBox
      Left = 130
      Top = 60
      Width = 160
      Height = 20
      Caption = 'Transparent'
    end
  end
  object Button1: TLMDButton
    Left = 184
    Top = 252
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button2: TLMDButton
    Left = 272
    Top = 252
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end
