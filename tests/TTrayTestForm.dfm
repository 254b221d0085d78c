object TrayTestForm: TTrayTestForm
  Caption = 'Tray'
  object Tray: TLMDTrayIcon
    Hint = 'My application'
    NoClose = True
    PopupMenu = TrayMenu
    OnNoClose = TrayNoClose
  end
  object TrayMenu: TPopupMenu
    object ShowItem: TMenuItem
      Caption = 'Show'
    end
  end
end
