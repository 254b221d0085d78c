object FxEditorDlg: TLMDFxEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'FontFX-Editor'
  ClientWidth = 360
  ClientHeight = 300
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 250
    Height = 80
    Shape = bsFrame
  end
  object test: TLMDLabel
    Left = 16
    Top = 16
    Width = 234
    Height = 64
    AutoSize = False
    Caption = 'Sample'
    Font.Height = -27
    Font.Style = [fsBold]
  end
  object nb: TPageControl
    Left = 8
    Top = 96
    Width = 250
    Height = 196
    ActivePage = TabSheet1
    object TabSheet1: TTabSheet
      Caption = 'Style'
      object Label1: TLabel
        Left = 8
        Top = 16
        Width = 60
        Height = 13
        Caption = 'Style:'
      end
      object cmb: TComboBox
        Left = 90
        Top = 12
        Width = 144
        Height = 21
        Style = csDropDownList
        DropDownCount = 13
        Items.Strings = (
          'None'
          'Sunken'
          'Raised'
          'Sunken shadow'
          'Raised shadow'
          'Color sunken'
          'Color raised'
          'Shadow'
          'Outline'
          'Extrude'
          'Extrude (enhanced)'
          'Outline raised'
          'Outline lowered')
        OnChange = cmbChange
      end
      object rt: TLabel
        Left = 8
        Top = 48
        Width = 60
        Height = 13
        Caption = 'Angle:'
      end
      object anglev: TLMDSpinEdit
        Left = 90
        Top = 44
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 360
        OnChange = edchange
      end
      object Label7: TLabel
        Left = 8
        Top = 80
        Width = 60
        Height = 13
        Caption = 'Tracing:'
      end
      object trac: TLMDSpinEdit
        Left = 90
        Top = 76
        Width = 60
        Height = 21
        MinValue = -20
        MaxValue = 50
        OnChange = edchange
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Light && shadow'
      object Label2: TLabel
        Left = 8
        Top = 16
        Width = 70
        Height = 13
        Caption = 'Light color:'
      end
      object cmbL: TLMDColorComboBox
        Left = 100
        Top = 12
        Width = 106
        Height = 22
        OnChange = cmbc
      end
      object dlgl: TLMDDockButton
        Left = 210
        Top = 12
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = dlgsClick
      end
      object Label3: TLabel
        Left = 8
        Top = 48
        Width = 70
        Height = 13
        Caption = 'Light depth:'
      end
      object lidepth: TLMDSpinEdit
        Left = 100
        Top = 44
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 20
        OnChange = edchange
      end
      object Label4: TLabel
        Left = 8
        Top = 80
        Width = 70
        Height = 13
        Caption = 'Shadow color:'
      end
      object cmbs: TLMDColorComboBox
        Left = 100
        Top = 76
        Width = 106
        Height = 22
        OnChange = cmbc
      end
      object dlgs: TLMDDockButton
        Left = 210
        Top = 76
        Width = 24
        Height = 22
        Caption = '...'
        GlyphKind = gkCustom
        OnClick = dlgsClick
      end
      object Label5: TLabel
        Left = 8
        Top = 112
        Width = 70
        Height = 13
        Caption = 'Shadow depth:'
      end
      object shDepth: TLMDSpinEdit
        Left = 100
        Top = 108
        Width = 60
        Height = 21
        MinValue = 0
        MaxValue = 20
        OnChange = edchange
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
  object Button1: TLMDButton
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
  object fs: TLMDFormStyler
  end
end
