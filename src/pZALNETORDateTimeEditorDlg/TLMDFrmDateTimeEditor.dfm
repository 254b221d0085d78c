object FrmDateTimeEditor: TLMDFrmDateTimeEditor
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'DateTime-Editor'
  ClientWidth = 300
  ClientHeight = 250
  Position = poScreenCenter
  object ZALNETORGroupBox1: TLMDGroupBox
    Left = 8
    Top = 8
    Width = 284
    Height = 100
    Caption = 'Date'
    object ZALNETORSimpleLabel1: TLMDSimpleLabel
      Left = 12
      Top = 24
      Caption = 'Day'
    end
    object ZALNETORSimpleLabel2: TLMDSimpleLabel
      Left = 76
      Top = 24
      Caption = 'Month'
    end
    object ZALNETORSimpleLabel3: TLMDSimpleLabel
      Left = 140
      Top = 24
      Caption = 'Year'
    end
    object DayEdit: TLMDSpinEdit
      Left = 12
      Top = 40
      Width = 56
      Height = 21
      MinValue = 1
      MaxValue = 31
    end
    object MonthEdit: TLMDSpinEdit
      Left = 76
      Top = 40
      Width = 56
      Height = 21
      MinValue = 1
      MaxValue = 12
    end
    object YearEdit: TLMDSpinEdit
      Left = 140
      Top = 40
      Width = 64
      Height = 21
      MinValue = 1
      MaxValue = 9999
    end
    object ZALNETORButton1: TLMDButton
      Left = 212
      Top = 38
      Width = 60
      Height = 25
      Caption = 'Today'
      OnClick = ZALNETORButton1Click
    end
  end
  object ZALNETORGroupBox2: TLMDGroupBox
    Left = 8
    Top = 116
    Width = 284
    Height = 90
    Caption = 'Time'
    object ZALNETORSimpleLabel4: TLMDSimpleLabel
      Left = 12
      Top = 24
      Caption = 'Hour'
    end
    object ZALNETORSimpleLabel5: TLMDSimpleLabel
      Left = 76
      Top = 24
      Caption = 'Minute'
    end
    object ZALNETORSimpleLabel6: TLMDSimpleLabel
      Left = 140
      Top = 24
      Caption = 'Second'
    end
    object HourEdit: TLMDSpinEdit
      Left = 12
      Top = 40
      Width = 56
      Height = 21
      MinValue = 0
      MaxValue = 23
    end
    object MinuteEdit: TLMDSpinEdit
      Left = 76
      Top = 40
      Width = 56
      Height = 21
      MinValue = 0
      MaxValue = 59
    end
    object SecondEdit: TLMDSpinEdit
      Left = 140
      Top = 40
      Width = 56
      Height = 21
      MinValue = 0
      MaxValue = 59
    end
    object ZALNETORButton2: TLMDButton
      Left = 212
      Top = 38
      Width = 60
      Height = 25
      Caption = 'Now'
      OnClick = ZALNETORButton2Click
    end
  end
  object Button1: TButton
    Left = 132
    Top = 216
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button2: TButton
    Left = 216
    Top = 216
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    OnClick = ZALNETORAssist1CancelClick
  end
end
