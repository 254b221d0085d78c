object FrmDateTimePropertyEditor: TLMDFrmDateTimePropertyEditor
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'DateTimeFormat-Editor'
  ClientWidth = 330
  ClientHeight = 170
  Position = poScreenCenter
  object GroupBox1: TGroupBox
    Left = 8
    Top = 8
    Width = 314
    Height = 120
    Caption = 'Date and time format'
    object ZALNETORSimpleLabel1: TLMDSimpleLabel
      Left = 12
      Top = 24
      Caption = 'Sample:'
    end
    object ComboBox1: TComboBox
      Left = 96
      Top = 20
      Width = 200
      Height = 21
      Style = csDropDownList
      DropDownCount = 8
      Items.Strings = (
        'Custom'
        '21.11.98'
        '11/21/98'
        '23:20'
        '23:20:12'
        '31.10.1998'
        'Thursday, 14.05.1998'
        'Thursday, 14.05.1998 15:01')
      OnChange = ComboBox1Change
    end
    object ZALNETORSimpleLabel2: TLMDSimpleLabel
      Left = 12
      Top = 56
      Caption = 'Format:'
    end
    object Edit1: TEdit
      Left = 96
      Top = 52
      Width = 200
      Height = 21
      OnChange = Edit1Change
    end
    object ZALNETORInformationLabel1: TLMDInformationLabel
      Left = 12
      Top = 88
      Width = 284
      Height = 20
      Info = itCurrentDateTime
    end
  end
  object Button1: TButton
    Left = 160
    Top = 138
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button2: TButton
    Left = 244
    Top = 138
    Width = 80
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    ModalResult = 2
  end
end
