object BevelEditorDlg: TLMDBevelEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Bevel-Editor'
  ClientWidth = 460
  ClientHeight = 406
  Position = poScreenCenter
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 300
    Height = 100
    Shape = bsFrame
  end
  object test: TLMDSimplePanel
    Left = 58
    Top = 18
    Width = 200
    Height = 80
  end
  object nb: TPageControl
    Left = 8
    Top = 116
    Width = 300
    Height = 282
    ActivePage = TabSheet1
    object TabSheet1: TTabSheet
      Caption = 'Standard'
      object Label10: TLabel
        Left = 8
        Top = 14
        Width = 100
        Height = 13
        Caption = 'Style:'
      end
      object cmbStandard: TComboBox
        Left = 120
        Top = 10
        Width = 160
        Height = 21
        Style = csDropDownList
        DropDownCount = 15
        Items.Strings = (
          'None'
          'Single'
          'Lowered'
          'Raised'
          'Raised (speed button)'
          'Lowered (speed button)'
          'Raised (extended)'
          'Lowered (extended)'
          'Frame inset'
          'Frame offset'
          'Window border'
          'Single raised'
          'Single lowered'
          'Double raised'
          'Double lowered')
        OnChange = cmbStandardChange
      end
      object Label11: TLabel
        Left = 8
        Top = 42
        Width = 100
        Height = 13
        Caption = 'Border color:'
      end
      object cmbb2: TLMDColorComboBox
        Left = 120
        Top = 38
        Width = 132
        Height = 22
        OnChange = cmbbChange
      end
      object bt1_2: TLMDDockSpeedButton
        Left = 256
        Top = 38
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = bt1Click
      end
      object Label12: TLabel
        Left = 8
        Top = 70
        Width = 110
        Height = 13
        Caption = 'Border inner width:'
      end
      object edbiw2: TLMDSpinEdit
        Left = 120
        Top = 66
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 50
        OnChange = edbiwChange
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Custom'
      object Label1: TLabel
        Left = 8
        Top = 14
        Width = 100
        Height = 13
        Caption = 'Outer style:'
      end
      object cmb1: TComboBox
        Left = 120
        Top = 10
        Width = 160
        Height = 21
        Style = csDropDownList
        DropDownCount = 7
        Items.Strings = (
          'None'
          'Lowered'
          'Raised'
          'Frame lowered'
          'Frame raised'
          'Normal'
          'Shadow')
        OnChange = cmb1Change
      end
      object Label2: TLabel
        Left = 8
        Top = 42
        Width = 100
        Height = 13
        Caption = 'Inner style:'
      end
      object cmb: TComboBox
        Left = 120
        Top = 38
        Width = 160
        Height = 21
        Style = csDropDownList
        DropDownCount = 7
        Items.Strings = (
          'None'
          'Lowered'
          'Raised'
          'Frame lowered'
          'Frame raised'
          'Normal'
          'Shadow')
        OnChange = cmbChange
      end
      object Label3: TLabel
        Left = 8
        Top = 70
        Width = 100
        Height = 13
        Caption = 'Outer width:'
      end
      object edwo: TLMDSpinEdit
        Left = 120
        Top = 66
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 50
        OnChange = edbiwChange
      end
      object Label4: TLabel
        Left = 8
        Top = 98
        Width = 100
        Height = 13
        Caption = 'Inner width:'
      end
      object edwi: TLMDSpinEdit
        Left = 120
        Top = 94
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 50
        OnChange = edbiwChange
      end
      object Label5: TLabel
        Left = 8
        Top = 126
        Width = 100
        Height = 13
        Caption = 'Light color:'
      end
      object cmbL: TLMDColorComboBox
        Left = 120
        Top = 122
        Width = 132
        Height = 22
        OnChange = cmbbChange
      end
      object bt2: TLMDDockSpeedButton
        Left = 256
        Top = 122
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = bt1Click
      end
      object Label6: TLabel
        Left = 8
        Top = 154
        Width = 100
        Height = 13
        Caption = 'Shadow color:'
      end
      object cmbs: TLMDColorComboBox
        Left = 120
        Top = 150
        Width = 132
        Height = 22
        OnChange = cmbbChange
      end
      object bt3: TLMDDockSpeedButton
        Left = 256
        Top = 150
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = bt1Click
      end
      object Label7: TLabel
        Left = 8
        Top = 182
        Width = 100
        Height = 13
        Caption = 'Border color:'
      end
      object cmbb: TLMDColorComboBox
        Left = 120
        Top = 178
        Width = 132
        Height = 22
        OnChange = cmbbChange
      end
      object bt1: TLMDDockSpeedButton
        Left = 256
        Top = 178
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = bt1Click
      end
      object Label8: TLabel
        Left = 8
        Top = 210
        Width = 100
        Height = 13
        Caption = 'Border width:'
      end
      object edbw: TLMDSpinEdit
        Left = 120
        Top = 206
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 50
        OnChange = edbiwChange
      end
      object Label9: TLabel
        Left = 8
        Top = 238
        Width = 110
        Height = 13
        Caption = 'Border inner width:'
      end
      object edbiw: TLMDSpinEdit
        Left = 120
        Top = 234
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 50
        OnChange = edbiwChange
      end
    end
    object TabSheet3: TTabSheet
      Caption = 'Edge'
      object Label15: TLabel
        Left = 8
        Top = 14
        Width = 100
        Height = 13
        Caption = 'Edge style:'
      end
      object cmbEdge: TComboBox
        Left = 120
        Top = 10
        Width = 160
        Height = 21
        Style = csDropDownList
        DropDownCount = 8
        Items.Strings = (
          'Raised inner'
          'Raised outer'
          'Sunken inner'
          'Sunken outer'
          'Bump'
          'Etched'
          'Raised'
          'Sunken')
        OnChange = cmbEdgeChange
      end
      object Label13: TLabel
        Left = 8
        Top = 42
        Width = 100
        Height = 13
        Caption = 'Border color:'
      end
      object cmbb3: TLMDColorComboBox
        Left = 120
        Top = 38
        Width = 132
        Height = 22
        OnChange = cmbbChange
      end
      object bt1_3: TLMDDockSpeedButton
        Left = 256
        Top = 38
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = bt1Click
      end
      object Label14: TLabel
        Left = 8
        Top = 70
        Width = 110
        Height = 13
        Caption = 'Border inner width:'
      end
      object edbiw3: TLMDSpinEdit
        Left = 120
        Top = 66
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 50
        OnChange = edbiwChange
      end
    end
    object tb4: TTabSheet
      Caption = 'Windows'
      OnEnter = tb4Enter
      object st: TStaticText
        Left = 8
        Top = 14
        Width = 270
        Height = 40
        Caption = 'The bevel is drawn as the system draws window borders.'
      end
    end
  end
  object ZALNETORGroupBox1: TLMDGroupBox
    Left = 320
    Top = 120
    Width = 130
    Height = 120
    Caption = 'Mode'
    object rbStandard: TLMDRadioButton
      Left = 10
      Top = 20
      Width = 110
      Height = 17
      Caption = 'Standard'
      OnClick = rbclick
    end
    object rbCustom: TLMDRadioButton
      Left = 10
      Top = 44
      Width = 110
      Height = 17
      Caption = 'Custom'
      OnClick = rbclick
    end
    object rbEdge: TLMDRadioButton
      Left = 10
      Top = 68
      Width = 110
      Height = 17
      Caption = 'Edge'
      OnClick = rbclick
    end
    object rbWindow: TLMDRadioButton
      Left = 10
      Top = 92
      Width = 110
      Height = 17
      Caption = 'Windows'
      OnClick = rbclick
    end
  end
  object cbLeft: TLMDCheckBox
    Left = 322
    Top = 256
    Width = 128
    Height = 17
    Caption = 'Left border'
    OnClick = cbLeftClick
  end
  object cbTop: TLMDCheckBox
    Left = 322
    Top = 280
    Width = 128
    Height = 17
    Caption = 'Top border'
    OnClick = cbTopClick
  end
  object cbRight: TLMDCheckBox
    Left = 322
    Top = 304
    Width = 128
    Height = 17
    Caption = 'Right border'
    OnClick = cbRightClick
  end
  object cbBottom: TLMDCheckBox
    Left = 322
    Top = 328
    Width = 128
    Height = 17
    Caption = 'Bottom border'
    OnClick = cbBottomClick
  end
  object ok: TLMDButton
    Left = 370
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object Button1: TLMDButton
    Left = 370
    Top = 40
    Width = 80
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object reset: TLMDButton
    Left = 370
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
end
