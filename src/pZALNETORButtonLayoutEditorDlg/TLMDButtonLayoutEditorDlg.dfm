object ButtonLayoutEditorDlg: TLMDButtonLayoutEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'ButtonLayout-Editor'
  ClientWidth = 360
  ClientHeight = 300
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  OnClose = FormClose
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 250
    Height = 80
    Shape = bsFrame
  end
  object test: TLMDSpeedButton
    Left = 64
    Top = 20
    Width = 140
    Height = 56
    Caption = 'Caption'
  end
  object nb: TPageControl
    Left = 8
    Top = 96
    Width = 250
    Height = 196
    ActivePage = TabSheet1
    object TabSheet1: TTabSheet
      Caption = 'Layout'
      object Label7: TLabel
        Left = 8
        Top = 16
        Width = 80
        Height = 13
        Caption = 'Alignment:'
      end
      object cmb: TComboBox
        Left = 100
        Top = 12
        Width = 134
        Height = 21
        Style = csDropDownList
        DropDownCount = 10
        Items.Strings = (
          'Top left'
          'Top center'
          'Top right'
          'Center left'
          'Center'
          'Center right'
          'Bottom left'
          'Bottom center'
          'Bottom right'
          'No alignment')
        OnChange = cmbChange
      end
      object Label8: TLabel
        Left = 8
        Top = 48
        Width = 80
        Height = 13
        Caption = 'Text to glyph:'
      end
      object cmb2: TComboBox
        Left = 100
        Top = 44
        Width = 134
        Height = 21
        Style = csDropDownList
        DropDownCount = 8
        Items.Strings = (
          'Left'
          'Left top'
          'Right'
          'Right top'
          'Top'
          'Top left'
          'Bottom'
          'Bottom left')
        OnChange = cmbChange
      end
      object Label3: TLabel
        Left = 8
        Top = 80
        Width = 80
        Height = 13
        Caption = 'Spacing:'
      end
      object spc: TLMDSpinEdit
        Left = 100
        Top = 76
        Width = 60
        Height = 21
        MinValue = -1
        MaxValue = 50
        OnChange = edchange
      end
      object ZALNETORSimpleLabel1: TLMDSimpleLabel
        Left = 166
        Top = 80
        Caption = 'pixels'
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Offset'
      object Label5: TLabel
        Left = 8
        Top = 16
        Width = 80
        Height = 13
        Caption = 'Offset X:'
      end
      object capX: TLMDSpinEdit
        Left = 100
        Top = 12
        Width = 60
        Height = 21
        MinValue = -50
        MaxValue = 50
        OnChange = edchange
      end
      object ZALNETORSimpleLabel2: TLMDSimpleLabel
        Left = 166
        Top = 16
        Caption = 'pixels'
      end
      object Label6: TLabel
        Left = 8
        Top = 48
        Width = 80
        Height = 13
        Caption = 'Offset Y:'
      end
      object capY: TLMDSpinEdit
        Left = 100
        Top = 44
        Width = 60
        Height = 21
        MinValue = -50
        MaxValue = 50
        OnChange = edchange
      end
      object ZALNETORSimpleLabel3: TLMDSimpleLabel
        Left = 166
        Top = 48
        Caption = 'pixels'
      end
    end
    object TabSheet3: TTabSheet
      Caption = 'Arrow'
      object chk: TLMDCheckBox
        Left = 8
        Top = 12
        Width = 200
        Height = 17
        Caption = 'Show arrow'
        OnClick = chkClick
      end
      object Label1: TLabel
        Left = 8
        Top = 44
        Width = 80
        Height = 13
        Caption = 'Arrow color:'
      end
      object acmb: TLMDColorComboBox
        Left = 100
        Top = 40
        Width = 106
        Height = 22
        OnChange = acmbChange
      end
      object ZALNETORDockSpeedButton1: TLMDDockSpeedButton
        Left = 210
        Top = 40
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = btn
      end
      object Label2: TLabel
        Left = 8
        Top = 76
        Width = 80
        Height = 13
        Caption = 'Arrow size:'
      end
      object ars: TLMDSpinEdit
        Left = 100
        Top = 72
        Width = 60
        Height = 21
        MinValue = 2
        MaxValue = 10
        OnChange = edchange
      end
      object Label4: TLabel
        Left = 8
        Top = 108
        Width = 80
        Height = 13
        Caption = 'Arrow indent:'
      end
      object ari: TLMDSpinEdit
        Left = 100
        Top = 104
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 50
        OnChange = edchange
      end
      object Label9: TLabel
        Left = 8
        Top = 140
        Width = 80
        Height = 13
        Caption = 'Position:'
      end
      object ap: TComboBox
        Left = 100
        Top = 136
        Width = 134
        Height = 21
        Style = csDropDownList
        DropDownCount = 4
        Items.Strings = (
          'Right of text'
          'Left of text'
          'Right of glyph'
          'Left of glyph')
        OnChange = cmbChange
      end
    end
  end
  object ok: TLMDButton
    Left = 270
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object cancel: TLMDButton
    Left = 270
    Top = 40
    Width = 80
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object reset: TLMDButton
    Left = 270
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
end
