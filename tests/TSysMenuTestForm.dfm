object SysMenuTestForm: TSysMenuTestForm
  Caption = 'System menu'
  object SysMenu: TLMDSysMenu
    Items.Strings = (
      'Hello'
      '-'
      'World')
    ShowEntries = [smRestore, smMove, smSize, smMinimize, smMaximize, smSwitch]
  end
end
