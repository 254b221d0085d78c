/*
 * Declares the part and state numbers, flag bits and message number used to draw controls with the
 * Windows visual styles API. It also imports the UxTheme.dll entry points that take those numbers
 * and keeps a module handle for that library. The static constructor registers Finalization with
 * the Delphi runtime before calling LoadThemeLibrary, so XPThemesAvailable is set before any
 * static field or method of Unit is first used. Callers open a theme handle with OpenThemeData or
 * ZALNETOROpenThemeData, then draw with DrawThemeBackground, passing a part constant and a state
 * constant from that part's group. They release the handle with CloseThemeData, and Finalization
 * frees the module handle held in libModule.
 */
namespace ZALNETOR.Vcl.LMDXPStyles
{
	using global::Borland.Delphi.System;
	using global::Borland.Vcl.CommCtrl;
	using global::Borland.Vcl.Controls;
	using global::Borland.Vcl.Graphics;
	using global::Borland.Vcl.Types;
	using global::Borland.Vcl.Windows;
	using global::ZALNETOR.Vcl.ZALNETORGraph;
	using global::ZALNETOR.Vcl.ZALNETORUtils;
	using global::System;
	using global::System.Collections;
	using global::System.ComponentModel;
	using global::System.Drawing;
	using global::System.Runtime.CompilerServices;
	using global::System.Runtime.InteropServices;
	
	/// <summary>
	/// All members are static, so the class only groups constants, native imports and the load and
	/// unload logic for UxTheme.dll.
	/// </summary>
	public class Unit
	{
		/// <summary>
		/// Window message number a window receives after the system visual style changes or is
		/// switched on or off.
		/// </summary>
		public const ushort WM_THEMECHANGED = 0x31A;
		
		public const byte LMDBASE_PART = 1;
		
		public const byte LMDBASE_STATE = 1;
		
		/// <summary>
		/// The ETDT values are single bits meant to be ORed together; ETDT_ENABLETAB combines 0x2
		/// and 0x4 into 6.
		/// </summary>
		public const byte ETDT_DISABLE = 0x00000001;
		
		public const byte ETDT_ENABLE = 0x00000002;
		
		public const byte ETDT_USETABTEXTURE = 0x00000004;
		
		public const byte ETDT_ENABLETAB = (ETDT_ENABLE | ETDT_USETABTEXTURE);
		
		/// <summary>
		/// Each part number is followed by its own state numbers; the two are passed together as
		/// iPartId and iStateId, and state numbering within a part starts at 1.
		/// </summary>
		public const byte BP_PUSHBUTTON = 1;
		
		public const byte PBS_NORMAL = 1;
		
		public const byte PBS_HOT = 2;
		
		public const byte PBS_PRESSED = 3;
		
		public const byte PBS_DISABLED = 4;
		
		public const byte PBS_DEFAULTED = 5;
		
		public const byte BP_RADIOBUTTON = 2;
		
		/// <summary>
		/// Radio button states come in two blocks of four, in the order normal, hot, pressed,
		/// disabled: unchecked is 1 to 4 and checked is 5 to 8, so checked disabled is 4 + 3 + 1 =
		/// 8.
		/// </summary>
		public const byte RBS_UNCHECKEDNORMAL = 1;
		
		public const byte RBS_UNCHECKEDHOT = 2;
		
		public const byte RBS_UNCHECKEDPRESSED = 3;
		
		public const byte RBS_UNCHECKEDDISABLED = 4;
		
		public const byte RBS_CHECKEDNORMAL = 5;
		
		public const byte RBS_CHECKEDHOT = 6;
		
		public const byte RBS_CHECKEDPRESSED = 7;
		
		public const byte RBS_CHECKEDDISABLED = 8;
		
		public const byte BP_CHECKBOX = 3;
		
		/// <summary>
		/// Check box states come in blocks of four (unchecked, checked, mixed), each in the order
		/// normal, hot, pressed, disabled, so a state is block * 4 + position + 1; checked (block
		/// 1) hot (position 1) gives 4 + 1 + 1 = 6.
		/// </summary>
		public const byte CBS_UNCHECKEDNORMAL = 1;
		
		public const byte CBS_UNCHECKEDHOT = 2;
		
		public const byte CBS_UNCHECKEDPRESSED = 3;
		
		public const byte CBS_UNCHECKEDDISABLED = 4;
		
		public const byte CBS_CHECKEDNORMAL = 5;
		
		public const byte CBS_CHECKEDHOT = 6;
		
		public const byte CBS_CHECKEDPRESSED = 7;
		
		public const byte CBS_CHECKEDDISABLED = 8;
		
		public const byte CBS_MIXEDNORMAL = 9;
		
		public const byte CBS_MIXEDHOT = 10;
		
		public const byte CBS_MIXEDPRESSED = 11;
		
		public const byte CBS_MIXEDDISABLED = 12;
		
		/// <summary>
		/// A group box has only two states, so values above 2 are not part of this group.
		/// </summary>
		public const byte BP_GROUPBOX = 4;
		
		public const byte GBS_NORMAL = 1;
		
		public const byte GBS_DISABLED = 2;
		
		public const byte BP_USERBUTTON = 5;
		
		public const byte CLP_TIME = 1;
		
		public const byte CLS_NORMAL = 1;
		
		public const byte CP_DROPDOWNBUTTON = 1;
		
		public const byte CBXS_NORMAL = 1;
		
		public const byte CBXS_HOT = 2;
		
		public const byte CBXS_PRESSED = 3;
		
		public const byte CBXS_DISABLED = 4;
		
		/// <summary>
		/// Edit text states run from 1 to 7; EP_CARET has no state constants here.
		/// </summary>
		public const byte EP_EDITTEXT = 1;
		
		public const byte ETS_NORMAL = 1;
		
		public const byte ETS_HOT = 2;
		
		public const byte ETS_SELECTED = 3;
		
		public const byte ETS_DISABLED = 4;
		
		public const byte ETS_FOCUSED = 5;
		
		public const byte ETS_READONLY = 6;
		
		public const byte ETS_ASSIST = 7;
		
		public const byte EP_CARET = 2;
		
		/// <summary>
		/// Explorer bar parts run from 1 to 12; the close, collapse, expand and menu groups each
		/// use normal, hot and pressed as 1 to 3, and the pin adds selected variants at 4 to 6.
		/// </summary>
		public const byte EBP_HEADERBACKGROUND = 1;
		
		public const byte EBP_HEADERCLOSE = 2;
		
		public const byte EBHC_NORMAL = 1;
		
		public const byte EBHC_HOT = 2;
		
		public const byte EBHC_PRESSED = 3;
		
		public const byte EBP_HEADERPIN = 3;
		
		public const byte EBHP_NORMAL = 1;
		
		public const byte EBHP_HOT = 2;
		
		public const byte EBHP_PRESSED = 3;
		
		public const byte EBHP_SELECTEDNORMAL = 4;
		
		public const byte EBHP_SELECTEDHOT = 5;
		
		public const byte EBHP_SELECTEDPRESSED = 6;
		
		public const byte EBP_IEBARMENU = 4;
		
		public const byte EBM_NORMAL = 1;
		
		public const byte EBM_HOT = 2;
		
		public const byte EBM_PRESSED = 3;
		
		public const byte EBP_NORMALGROUPBACKGROUND = 5;
		
		public const byte EBP_NORMALGROUPCOLLAPSE = 6;
		
		public const byte EBNGC_NORMAL = 1;
		
		public const byte EBNGC_HOT = 2;
		
		public const byte EBNGC_PRESSED = 3;
		
		public const byte EBP_NORMALGROUPEXPAND = 7;
		
		public const byte EBNGE_NORMAL = 1;
		
		public const byte EBNGE_HOT = 2;
		
		public const byte EBNGE_PRESSED = 3;
		
		public const byte EBP_NORMALGROUPHEAD = 8;
		
		public const byte EBP_SPECIALGROUPBACKGROUND = 9;
		
		public const byte EBP_SPECIALGROUPCOLLAPSE = 10;
		
		public const byte EBSGC_NORMAL = 1;
		
		public const byte EBSGC_HOT = 2;
		
		public const byte EBSGC_PRESSED = 3;
		
		public const byte EBP_SPECIALGROUPEXPAND = 11;
		
		public const byte EBSGE_NORMAL = 1;
		
		public const byte EBSGE_HOT = 2;
		
		public const byte EBSGE_PRESSED = 3;
		
		public const byte EBP_SPECIALGROUPHEAD = 12;
		
		/// <summary>
		/// Each of the three global parts (border, horizontal line, vertical line) uses flat,
		/// raised and sunken as 1 to 3.
		/// </summary>
		public const byte GP_BORDER = 1;
		
		public const byte BSS_FLAT = 1;
		
		public const byte BSS_RAISED = 2;
		
		public const byte BSS_SUNKEN = 3;
		
		public const byte GP_LINEHORZ = 2;
		
		public const byte LHS_FLAT = 1;
		
		public const byte LHS_RAISED = 2;
		
		public const byte LHS_SUNKEN = 3;
		
		public const byte GP_LINEVERT = 3;
		
		public const byte LVS_FLAT = 1;
		
		public const byte LVS_RAISED = 2;
		
		public const byte LVS_SUNKEN = 3;
		
		public const byte HP_HEADERITEM = 1;
		
		/// <summary>
		/// Header item states follow the usual order, with normal at 1 and hot at 2.
		/// </summary>
		public const byte HIS_HOT = 2;
		
		public const byte HIS_NORMAL = 1;
		
		public const byte HIS_PRESSED = 3;
		
		/// <summary>
		/// The left and right header item variants repeat the 1 to 3 numbering of the plain header
		/// item.
		/// </summary>
		public const byte HP_HEADERITEMLEFT = 2;
		
		public const byte HILS_HOT = 2;
		
		public const byte HILS_NORMAL = 1;
		
		public const byte HILS_PRESSED = 3;
		
		public const byte HP_HEADERITEMRIGHT = 3;
		
		public const byte HIRS_HOT = 2;
		
		public const byte HIRS_NORMAL = 1;
		
		public const byte HIRS_PRESSED = 3;
		
		/// <summary>
		/// The sort arrow part has two states, sorted down at 1 and sorted up at 2.
		/// </summary>
		public const byte HP_HEADERSORTARROW = 4;
		
		public const byte HSAS_SORTEDDOWN = 1;
		
		public const byte HSAS_SORTEDUP = 2;
		
		public const byte LVP_EMPTYTEXT = 1;
		
		public const byte LVP_LISTDETAIL = 2;
		
		public const byte LVP_LISTGROUP = 3;
		
		public const byte LVP_LISTITEM = 4;
		
		/// <summary>
		/// List item states put disabled first and normal at 3, so they do not line up with the
		/// header or tab numbering.
		/// </summary>
		public const byte LIS_DISABLED = 1;
		
		public const byte LIS_HOT = 2;
		
		public const byte LIS_NORMAL = 3;
		
		public const byte LIS_SELECTED = 4;
		
		public const byte LIS_SELECTEDNOTFOCUS = 5;
		
		public const byte LVP_LISTSORTEDDETAIL = 5;
		
		public const byte MP_MENUBARDROPDOWN = 1;
		
		/// <summary>
		/// These three are the only menu states declared; they follow MP_MENUBARDROPDOWN and come
		/// before the other menu parts 2 to 6.
		/// </summary>
		public const byte MS_DEMOTED = 1;
		
		public const byte MS_NORMAL = 2;
		
		public const byte MS_SELECTED = 3;
		
		public const byte MP_MENUBARITEM = 2;
		
		public const byte MP_CHEVRON = 3;
		
		public const byte MP_MENUDROPDOWN = 4;
		
		public const byte MP_MENUITEM = 5;
		
		public const byte MP_SEPARATOR = 6;
		
		/// <summary>
		/// The new-app button has six states; checked and hot-checked at 5 and 6 extend the usual
		/// normal, hot, pressed, disabled order.
		/// </summary>
		public const byte MDP_NEWAPPBUTTON = 1;
		
		public const byte MDS_NORMAL = 1;
		
		public const byte MDS_HOT = 2;
		
		public const byte MDS_PRESSED = 3;
		
		public const byte MDS_DISABLED = 4;
		
		public const byte MDS_CHECKED = 5;
		
		public const byte MDS_HOTCHECKED = 6;
		
		public const byte MDP_SEPARATOR = 2;
		
		/// <summary>
		/// Pager parts 1 to 4 and progress parts 1 to 4 have no state constants here.
		/// </summary>
		public const byte PGRP_UP = 1;
		
		public const byte PGRP_DOWN = 2;
		
		public const byte PGRP_UPHORZ = 3;
		
		public const byte PGRP_DOWNHORZ = 4;
		
		public const byte PP_BAR = 1;
		
		public const byte PP_BARVERT = 2;
		
		public const byte PP_CHUNK = 3;
		
		public const byte PP_CHUNKVERT = 4;
		
		/// <summary>
		/// Only the rebar chevron has state constants; the gripper and band parts do not.
		/// </summary>
		public const byte RP_GRIPPER = 1;
		
		public const byte RP_GRIPPERVERT = 2;
		
		public const byte RP_BAND = 3;
		
		public const byte RP_CHEVRON = 4;
		
		public const byte CHEVS_NORMAL = 1;
		
		public const byte CHEVS_HOT = 2;
		
		public const byte CHEVS_PRESSED = 3;
		
		public const byte RP_CHEVRONVERT = 5;
		
		/// <summary>
		/// Scroll arrow states come in four blocks of four by direction (up, down, left, right),
		/// each in the order normal, hot, pressed, disabled; right pressed is 3 * 4 + 2 + 1 = 15.
		/// </summary>
		public const byte SBP_ARROWBTN = 1;
		
		public const byte ABS_UPNORMAL = 1;
		
		public const byte ABS_UPHOT = 2;
		
		public const byte ABS_UPPRESSED = 3;
		
		public const byte ABS_UPDISABLED = 4;
		
		public const byte ABS_DOWNNORMAL = 5;
		
		public const byte ABS_DOWNHOT = 6;
		
		public const byte ABS_DOWNPRESSED = 7;
		
		public const byte ABS_DOWNDISABLED = 8;
		
		public const byte ABS_LEFTNORMAL = 9;
		
		public const byte ABS_LEFTHOT = 10;
		
		public const byte ABS_LEFTPRESSED = 11;
		
		public const byte ABS_LEFTDISABLED = 12;
		
		public const byte ABS_RIGHTNORMAL = 13;
		
		public const byte ABS_RIGHTHOT = 14;
		
		public const byte ABS_RIGHTPRESSED = 15;
		
		public const byte ABS_RIGHTDISABLED = 16;
		
		public const byte SBP_THUMBBTNHORZ = 2;
		
		/// <summary>
		/// SCRBS is the only state group declared for the scroll bar thumb, track and gripper parts
		/// that follow.
		/// </summary>
		public const byte SCRBS_NORMAL = 1;
		
		public const byte SCRBS_HOT = 2;
		
		public const byte SCRBS_PRESSED = 3;
		
		public const byte SCRBS_DISABLED = 4;
		
		public const byte SBP_THUMBBTNVERT = 3;
		
		public const byte SBP_LOWERTRACKHORZ = 4;
		
		public const byte SBP_UPPERTRACKHORZ = 5;
		
		public const byte SBP_LOWERTRACKVERT = 6;
		
		public const byte SBP_UPPERTRACKVERT = 7;
		
		public const byte SBP_GRIPPERHORZ = 8;
		
		public const byte SBP_GRIPPERVERT = 9;
		
		public const byte SBP_SIZEBOX = 10;
		
		/// <summary>
		/// The size box part's two states choose the alignment of the grip rather than an
		/// interaction state.
		/// </summary>
		public const byte SZB_RIGHTALIGN = 1;
		
		public const byte SZB_LEFTALIGN = 2;
		
		/// <summary>
		/// Each of the four spin parts has its own state group, all numbered normal, hot, pressed,
		/// disabled from 1 to 4.
		/// </summary>
		public const byte SPNP_UP = 1;
		
		public const byte UPS_NORMAL = 1;
		
		public const byte UPS_HOT = 2;
		
		public const byte UPS_PRESSED = 3;
		
		public const byte UPS_DISABLED = 4;
		
		public const byte SPNP_DOWN = 2;
		
		public const byte DNS_NORMAL = 1;
		
		public const byte DNS_HOT = 2;
		
		public const byte DNS_PRESSED = 3;
		
		public const byte DNS_DISABLED = 4;
		
		public const byte SPNP_UPHORZ = 3;
		
		public const byte UPHZS_NORMAL = 1;
		
		public const byte UPHZS_HOT = 2;
		
		public const byte UPHZS_PRESSED = 3;
		
		public const byte UPHZS_DISABLED = 4;
		
		public const byte SPNP_DOWNHORZ = 4;
		
		public const byte DNHZS_NORMAL = 1;
		
		public const byte DNHZS_HOT = 2;
		
		public const byte DNHZS_PRESSED = 3;
		
		public const byte DNHZS_DISABLED = 4;
		
		public const byte SPP_LOGOFF = 1;
		
		public const byte SPP_LOGOFFBUTTONS = 2;
		
		/// <summary>
		/// In the log-off and more-programs groups, hot is 1 and normal is 2, so they cannot be
		/// filled in from the numbering of other groups.
		/// </summary>
		public const byte SPLS_NORMAL = 2;
		
		public const byte SPLS_HOT = 1;
		
		public const byte SPLS_PRESSED = 3;
		
		public const byte SPP_MOREPROGRAMS = 3;
		
		public const byte SPP_MOREPROGRAMSARROW = 4;
		
		public const byte SPS_NORMAL = 2;
		
		public const byte SPS_HOT = 1;
		
		public const byte SPS_PRESSED = 3;
		
		public const byte SPP_PLACESLIST = 1;
		
		public const byte SPP_PLACESLISTSEPARATOR = 5;
		
		public const byte SPP_PREVIEW = 6;
		
		public const byte SPP_PROGLIST = 7;
		
		public const byte SPP_PROGLISTSEPARATOR = 8;
		
		public const byte SPP_USERPANE = 9;
		
		public const byte SPP_USERPICTURE = 10;
		
		public const byte SP_PANE = 1;
		
		public const byte SP_GRIPPERPANE = 2;
		
		public const byte SP_GRIPPER = 3;
		
		/// <summary>
		/// Tab parts run from 1 to 10: plain, edge and top-tab variants of the tab item, plus body
		/// and pane.
		/// </summary>
		public const byte TABP_BODY = 1;
		
		public const byte TABP_PANE = 2;
		
		public const byte TABP_TABITEM = 3;
		
		/// <summary>
		/// Tab item states run normal, hot, selected, disabled, focused from 1 to 5.
		/// </summary>
		public const byte TIS_DISABLED = 4;
		
		public const byte TIS_FOCUSED = 5;
		
		public const byte TIS_NORMAL = 1;
		
		public const byte TIS_HOT = 2;
		
		public const byte TIS_SELECTED = 3;
		
		/// <summary>
		/// Each edge and top-tab variant below reuses the 1 to 5 tab state numbering, in the same
		/// order as the plain tab item.
		/// </summary>
		public const byte TABP_TABITEMBOTHEDGE = 4;
		
		public const byte TIBES_DISABLED = 4;
		
		public const byte TIBES_FOCUSED = 5;
		
		public const byte TIBES_NORMAL = 1;
		
		public const byte TIBES_HOT = 2;
		
		public const byte TIBES_SELECTED = 3;
		
		public const byte TABP_TABITEMLEFTEDGE = 5;
		
		public const byte TILES_DISABLED = 4;
		
		public const byte TILES_FOCUSED = 5;
		
		public const byte TILES_HOT = 2;
		
		public const byte TILES_NORMAL = 1;
		
		public const byte TILES_SELECTED = 3;
		
		public const byte TABP_TABITEMRIGHTEDGE = 6;
		
		public const byte TIRES_DISABLED = 4;
		
		public const byte TIRES_FOCUSED = 5;
		
		public const byte TIRES_HOT = 2;
		
		public const byte TIRES_NORMAL = 1;
		
		public const byte TIRES_SELECTED = 3;
		
		public const byte TABP_TOPTABITEM = 7;
		
		public const byte TTIS_DISABLED = 4;
		
		public const byte TTIS_FOCUSED = 5;
		
		public const byte TTIS_HOT = 2;
		
		public const byte TTIS_NORMAL = 1;
		
		public const byte TTIS_SELECTED = 3;
		
		public const byte TABP_TOPTABITEMBOTHEDGE = 8;
		
		public const byte TTIBES_DISABLED = 4;
		
		public const byte TTIBES_FOCUSED = 5;
		
		public const byte TTIBES_HOT = 2;
		
		public const byte TTIBES_NORMAL = 1;
		
		public const byte TTIBES_SELECTED = 3;
		
		public const byte TABP_TOPTABITEMLEFTEDGE = 9;
		
		public const byte TTILES_DISABLED = 4;
		
		public const byte TTILES_FOCUSED = 5;
		
		public const byte TTILES_HOT = 2;
		
		public const byte TTILES_NORMAL = 1;
		
		public const byte TTILES_SELECTED = 3;
		
		public const byte TABP_TOPTABITEMRIGHTEDGE = 10;
		
		public const byte TTIRES_DISABLED = 4;
		
		public const byte TTIRES_FOCUSED = 5;
		
		public const byte TTIRES_HOT = 2;
		
		public const byte TTIRES_NORMAL = 1;
		
		public const byte TTIRES_SELECTED = 3;
		
		/// <summary>
		/// Task band and taskbar parts have no state constants here.
		/// </summary>
		public const byte TDP_GROUPCOUNT = 1;
		
		public const byte TDP_FLASHBUTTON = 2;
		
		public const byte TDP_FLASHBUTTONGROUPMENU = 3;
		
		public const byte TBP_BACKGROUNDBOTTOM = 1;
		
		public const byte TBP_BACKGROUNDRIGHT = 2;
		
		public const byte TBP_BACKGROUNDTOP = 3;
		
		public const byte TBP_BACKGROUNDLEFT = 4;
		
		public const byte TBP_SIZINGBARBOTTOM = 5;
		
		public const byte TBP_SIZINGBARRIGHT = 6;
		
		public const byte TBP_SIZINGBARTOP = 7;
		
		public const byte TP_BUTTON = 1;
		
		/// <summary>
		/// TS_ is the only toolbar state group; it follows TP_BUTTON and comes before the dropdown,
		/// split button and separator parts.
		/// </summary>
		public const byte TS_NORMAL = 1;
		
		public const byte TS_HOT = 2;
		
		public const byte TS_PRESSED = 3;
		
		public const byte TS_DISABLED = 4;
		
		public const byte TS_CHECKED = 5;
		
		public const byte TS_HOTCHECKED = 6;
		
		public const byte TP_DROPDOWNBUTTON = 2;
		
		public const byte TP_SPLITBUTTON = 3;
		
		public const byte TP_SPLITBUTTONDROPDOWN = 4;
		
		public const byte TP_SEPARATOR = 5;
		
		public const byte TP_SEPARATORVERT = 6;
		
		/// <summary>
		/// Tooltip parts come with link and close-button states; the close button uses normal, hot,
		/// pressed as 1 to 3.
		/// </summary>
		public const byte TTP_STANDARD = 1;
		
		public const byte TTSS_NORMAL = 1;
		
		public const byte TTSS_LINK = 2;
		
		public const byte TTP_STANDARDTITLE = 2;
		
		public const byte TTP_BALLOON = 3;
		
		public const byte TTBS_NORMAL = 1;
		
		public const byte TTBS_LINK = 2;
		
		public const byte TTP_BALLOONTITLE = 4;
		
		public const byte TTP_CLOSE = 5;
		
		public const byte TTCS_NORMAL = 1;
		
		public const byte TTCS_HOT = 2;
		
		public const byte TTCS_PRESSED = 3;
		
		public const byte TKP_TRACK = 1;
		
		public const byte TRS_NORMAL = 1;
		
		public const byte TKP_TRACKVERT = 2;
		
		public const byte TRVS_NORMAL = 1;
		
		public const byte TKP_THUMB = 3;
		
		/// <summary>
		/// Trackbar thumb states put focused at 4 and disabled at 5, the reverse of the tab states,
		/// and every thumb variant below keeps that order.
		/// </summary>
		public const byte TUS_NORMAL = 1;
		
		public const byte TUS_HOT = 2;
		
		public const byte TUS_PRESSED = 3;
		
		public const byte TUS_FOCUSED = 4;
		
		public const byte TUS_DISABLED = 5;
		
		public const byte TKP_THUMBBOTTOM = 4;
		
		public const byte TUBS_NORMAL = 1;
		
		public const byte TUBS_HOT = 2;
		
		public const byte TUBS_PRESSED = 3;
		
		public const byte TUBS_FOCUSED = 4;
		
		public const byte TUBS_DISABLED = 5;
		
		public const byte TKP_THUMBTOP = 5;
		
		public const byte TUTS_NORMAL = 1;
		
		public const byte TUTS_HOT = 2;
		
		public const byte TUTS_PRESSED = 3;
		
		public const byte TUTS_FOCUSED = 4;
		
		public const byte TUTS_DISABLED = 5;
		
		public const byte TKP_THUMBVERT = 6;
		
		public const byte TUVS_NORMAL = 1;
		
		public const byte TUVS_HOT = 2;
		
		public const byte TUVS_PRESSED = 3;
		
		public const byte TUVS_FOCUSED = 4;
		
		public const byte TUVS_DISABLED = 5;
		
		public const byte TKP_THUMBLEFT = 7;
		
		public const byte TUVLS_NORMAL = 1;
		
		public const byte TUVLS_HOT = 2;
		
		public const byte TUVLS_PRESSED = 3;
		
		public const byte TUVLS_FOCUSED = 4;
		
		public const byte TUVLS_DISABLED = 5;
		
		public const byte TKP_THUMBRIGHT = 8;
		
		public const byte TUVRS_NORMAL = 1;
		
		public const byte TUVRS_HOT = 2;
		
		public const byte TUVRS_PRESSED = 3;
		
		public const byte TUVRS_FOCUSED = 4;
		
		public const byte TUVRS_DISABLED = 5;
		
		public const byte TKP_TICS = 9;
		
		/// <summary>
		/// The tick parts have a single normal state each.
		/// </summary>
		public const byte TSS_NORMAL = 1;
		
		public const byte TKP_TICSVERT = 10;
		
		public const byte TSVS_NORMAL = 1;
		
		/// <summary>
		/// Tray notification parts have no state constants here.
		/// </summary>
		public const byte TNP_BACKGROUND = 1;
		
		public const byte TNP_ANIMBACKGROUND = 2;
		
		public const byte TVP_TREEITEM = 1;
		
		/// <summary>
		/// Tree item states have selected-not-focused at 5; the glyph part uses closed 1 and opened
		/// 2.
		/// </summary>
		public const byte TREIS_NORMAL = 1;
		
		public const byte TREIS_HOT = 2;
		
		public const byte TREIS_SELECTED = 3;
		
		public const byte TREIS_DISABLED = 4;
		
		public const byte TREIS_SELECTEDNOTFOCUS = 5;
		
		public const byte TVP_GLYPH = 2;
		
		public const byte GLPS_CLOSED = 1;
		
		public const byte GLPS_OPENED = 2;
		
		public const byte TVP_BRANCH = 3;
		
		/// <summary>
		/// Window parts run from 1 to 37; caption-style parts each have active, inactive and
		/// disabled as 1 to 3.
		/// </summary>
		public const byte WP_CAPTION = 1;
		
		public const byte CS_ACTIVE = 1;
		
		public const byte CS_INACTIVE = 2;
		
		public const byte CS_DISABLED = 3;
		
		public const byte WP_SMALLCAPTION = 2;
		
		public const byte WP_MINCAPTION = 3;
		
		public const byte MNCS_ACTIVE = 1;
		
		public const byte MNCS_INACTIVE = 2;
		
		public const byte MNCS_DISABLED = 3;
		
		public const byte WP_SMALLMINCAPTION = 4;
		
		public const byte WP_MAXCAPTION = 5;
		
		public const byte MXCS_ACTIVE = 1;
		
		public const byte MXCS_INACTIVE = 2;
		
		public const byte MXCS_DISABLED = 3;
		
		public const byte WP_SMALLMAXCAPTION = 6;
		
		public const byte WP_FRAMELEFT = 7;
		
		public const byte WP_FRAMERIGHT = 8;
		
		public const byte WP_FRAMEBOTTOM = 9;
		
		/// <summary>
		/// Frame states are only active and inactive, shared by the frame parts declared before
		/// them.
		/// </summary>
		public const byte FS_ACTIVE = 1;
		
		public const byte FS_INACTIVE = 2;
		
		public const byte WP_SMALLFRAMELEFT = 10;
		
		public const byte WP_SMALLFRAMERIGHT = 11;
		
		public const byte WP_SMALLFRAMEBOTTOM = 12;
		
		public const byte WP_SYSBUTTON = 13;
		
		public const byte WP_MDISYSBUTTON = 14;
		
		/// <summary>
		/// The system button and the minimize, maximize, close, restore, help, scroll and thumb
		/// buttons each use normal, hot, pushed and disabled as 1 to 4.
		/// </summary>
		public const byte SBS_NORMAL = 1;
		
		public const byte SBS_HOT = 2;
		
		public const byte SBS_PUSHED = 3;
		
		public const byte SBS_DISABLED = 4;
		
		public const byte WP_MINBUTTON = 15;
		
		public const byte WP_MDIMINBUTTON = 16;
		
		public const byte MINBS_NORMAL = 1;
		
		public const byte MINBS_HOT = 2;
		
		public const byte MINBS_PUSHED = 3;
		
		public const byte MINBS_DISABLED = 4;
		
		public const byte WP_MAX_BUTTON = 17;
		
		public const byte MAXBS_NORMAL = 1;
		
		public const byte MAXBS_HOT = 2;
		
		public const byte MAXBS_PUSHED = 3;
		
		public const byte MAXBS_DISABLED = 4;
		
		public const byte WP_CLOSEBUTTON = 18;
		
		/// <summary>
		/// These close-button states share the CBS prefix with the check box states above but are a
		/// separate group, valid only with WP_CLOSEBUTTON and its small and MDI variants.
		/// </summary>
		public const byte CBS_NORMAL = 1;
		
		public const byte CBS_HOT = 2;
		
		public const byte CBS_PUSHED = 3;
		
		public const byte CBS_DISABLED = 4;
		
		public const byte WP_SMALLCLOSEBUTTON = 19;
		
		public const byte WP_MDICLOSEBUTTON = 20;
		
		public const byte WP_RESTOREBUTTON = 21;
		
		public const byte WP_MDIRESTOREBUTTON = 22;
		
		/// <summary>
		/// These restore-button states share the RBS prefix with the radio button states but are
		/// valid only with the restore button parts.
		/// </summary>
		public const byte RBS_NORMAL = 1;
		
		public const byte RBS_HOT = 2;
		
		public const byte RBS_PUSHED = 3;
		
		public const byte RBS_DISABLED = 4;
		
		public const byte WP_HELPBUTTON = 23;
		
		public const byte HBS_NORMAL = 1;
		
		public const byte HBS_HOT = 2;
		
		public const byte HBS_PUSHED = 3;
		
		public const byte HBS_DISABLED = 4;
		
		public const byte WP_MDIHELPBUTTON = 24;
		
		public const byte WP_HORZSCROLL = 25;
		
		public const byte HSS_NORMAL = 1;
		
		public const byte HSS_HOT = 2;
		
		public const byte HSS_PUSHED = 3;
		
		public const byte HSS_DISABLED = 4;
		
		public const byte WP_HORZTHUMB = 26;
		
		public const byte HTS_NORMAL = 1;
		
		public const byte HTS_HOT = 2;
		
		public const byte HTS_PUSHED = 3;
		
		public const byte HTS_DISABLED = 4;
		
		public const byte WP_VERTSCROLL = 27;
		
		public const byte VSS_NORMAL = 1;
		
		public const byte VSS_HOT = 2;
		
		public const byte VSS_PUSHED = 3;
		
		public const byte VSS_DISABLED = 4;
		
		public const byte WP_VERTTHUMB = 28;
		
		public const byte VTS_NORMAL = 1;
		
		public const byte VTS_HOT = 2;
		
		public const byte VTS_PUSHED = 3;
		
		public const byte VTS_DISABLED = 4;
		
		/// <summary>
		/// The dialog part and the sizing template parts have no state constants.
		/// </summary>
		public const byte WP_DIALOG = 29;
		
		public const byte WP_CAPTIONSIZINGTEMPLATE = 30;
		
		public const byte WP_SMALLCAPTIONSIZINGTEMPLATE = 31;
		
		public const byte WP_FRAMELEFTSIZINGTEMPLATE = 32;
		
		public const byte WP_SMALLFRAMELEFTSIZINGTEMPLATE = 33;
		
		public const byte WP_FRAMERIGHTSIZINGTEMPLATE = 34;
		
		public const byte WP_SMALLFRAMERIGHTSIZINGTEMPLATE = 35;
		
		public const byte WP_FRAMEBOTTOMSIZINGTEMPLATE = 36;
		
		public const byte WP_SMALLFRAMEBOTTOMSIZINGTEMPLATE = 37;
		
		/// <summary>
		/// The STAP values are single bits for SetThemeAppProperties; allowing nonclient, controls
		/// and web content together gives 1 | 2 | 4 = 7.
		/// </summary>
		public const byte STAP_ALLOW_NONCLIENT = 0x00000001;
		
		public const byte STAP_ALLOW_CONTROLS = 0x00000002;
		
		public const byte STAP_ALLOW_WEBCONTENT = 0x00000004;
		
		/// <summary>
		/// True when LoadLibrary returned a nonzero handle; it says only that the library loaded,
		/// not that a theme is active, which IsThemeActive reports.
		/// </summary>
		public static bool XPThemesAvailable;
		
		/// <summary>
		/// Module handle from LoadLibrary; 0 when loading failed or after Finalization. Only
		/// LoadThemeLibrary and Finalization write it.
		/// </summary>
		internal static int libModule;
		
		
		/// <summary>
		/// Returns a theme handle for the window and the semicolon-separated class list, or 0 when
		/// no class matches; each nonzero handle must later go to CloseThemeData. P/Invoke binds to
		/// UxTheme.dll on its own, not through libModule, so if the library cannot be found the
		/// call throws DllNotFoundException; check XPThemesAvailable first.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: HTheme]
		public static extern uint OpenThemeData([HWND] uint handle, string pszClassList);
		
		
		/// <summary>
		/// Returns an HRESULT in which 0 means success and negative values mean failure.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: Borland.Vcl.Windows.HRESULT]
		public static extern int CloseThemeData([HTheme] uint handleTheme);
		
		
		/// <summary>
		/// Overload taking a clip rectangle: drawing is limited to pclipRect. aRect is marked In,
		/// so it is only passed to the native call.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: Borland.Vcl.Windows.HRESULT]
		public static extern int DrawThemeBackground([HTheme] uint handleTheme, [HDC] uint handleDC, int iPartId, int iStateId, [In] ref Borland.Vcl.Types.TRect aRect, ref Borland.Vcl.Types.TRect pclipRect);
		
		
		/// <summary>
		/// Overload for drawing without a clip rectangle; pass IntPtr.Zero so a null pointer
		/// reaches the native call.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: Borland.Vcl.Windows.HRESULT]
		public static extern int DrawThemeBackground([HTheme] uint handleTheme, [HDC] uint handleDC, int iPartId, int iStateId, [In] ref Borland.Vcl.Types.TRect aRect, IntPtr pclipRect);
		
		
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool IsThemeActive();
		
		
		/// <summary>
		/// Takes the STAP flag bits declared above, combined with OR.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern void SetThemeAppProperties(uint flags);
		
		
		/// <summary>
		/// Paints the parent's background behind the control into handleDC, limited to aRect.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: Borland.Vcl.Windows.HRESULT]
		public static extern int DrawThemeParentBackground([HWND] uint controlHandle, [HDC] uint handleDC, ref Borland.Vcl.Types.TRect aRect);
		
		
		/// <summary>
		/// Overload taking a pointer instead of a rectangle; IntPtr.Zero passes a null pointer in
		/// place of aRect.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: Borland.Vcl.Windows.HRESULT]
		public static extern int DrawThemeParentBackground([HWND] uint controlHandle, [HDC] uint handleDC, IntPtr aRect);
		
		
		/// <summary>
		/// Writes the content area of the part inside boundingRect into pcontentRect; declared
		/// void, so the native HRESULT is not returned to callers.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern void GetThemeBackgroundContentRect([HTheme] uint handleTheme, [HDC] uint handleDC, int iPartId, int iStateId, [In] ref Borland.Vcl.Types.TRect boundingRect, ref Borland.Vcl.Types.TRect pcontentRect);
		
		/// <summary>
		/// Runs before the first use of any static field or method of Unit, including the imported
		/// functions. Constants do not trigger it because they are compiled in.
		/// </summary>
		static Unit()
		{
			// The handler is registered before loading, so it is already in place whatever
			// LoadThemeLibrary leaves in libModule.
			Borland.Delphi.System.Unit.AddFinalization(new Borland.Delphi.System._FinalizeHandler(Finalization));
			LoadThemeLibrary();
		}
		
		/// <summary>
		/// Forwards both arguments unchanged to OpenThemeData and returns its handle, which the
		/// caller must close with CloseThemeData.
		/// </summary>
		[return: HTheme]
		public static uint ZALNETOROpenThemeData([HWND] uint handle, [In] string pszClassList)
		{
			return OpenThemeData(handle, pszClassList);
		}
		
		/// <summary>
		/// Frees the module loaded by LoadThemeLibrary. The nonzero check skips the free when
		/// loading failed, and resetting libModule to 0 makes a second call do nothing.
		/// </summary>
		public static void Finalization()
		{
			try
			{
				if (libModule != 0)
				{
					Borland.Vcl.Windows.Unit.FreeLibrary(libModule);
					libModule = 0;
				}
			}
			finally
			{
			}
		}
		
		public static void LoadThemeLibrary()
		{
			// LoadLibrary returns 0 when UxTheme.dll cannot be loaded, and the next line turns
			// that into XPThemesAvailable = false.
			libModule = Borland.Vcl.Windows.Unit.LoadLibrary("UxTheme.dll");
			XPThemesAvailable = libModule != 0;
		}
	}
}
