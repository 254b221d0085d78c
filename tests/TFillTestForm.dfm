object FillTestForm: TFillTestForm
  Caption = 'Filled'
  Left = 100
  Top = 100
  Width = 300
  Height = 200
  Color = clWhite
  object Fill: TLMDFormFill
    FillObject.Style = sfGradient
    FillObject.Gradient.Color = clBlue
    FillObject.Gradient.EndColor = clRed
  end
  object Shadow: TLMDFormShadow
    Enabled = False
    Shadow.Depth = 8
    Shadow.Color = clBlack
  end
  object Settings: TLMDForm
    AcceptFiles = True
  end
  object Ok: TButton
    Left = 200
    Top = 120
    Width = 60
    Height = 24
    Default = True
  end
  object Styler: TLMDFormStyler
    Options = [fsAdjustRect, fsUseDefaultFont, fsUseFormCaption]
  end
  object Positioner: TLMDMousePositioner
    AutoActive = True
  end
end
