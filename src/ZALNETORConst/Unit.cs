/*
 * Declares 121 public string constants, each tagged with TResourceKeyString. Each one holds the
 * namespace, a colon and its own field name, so IDS_ON holds "ZALNETOR.Vcl.ZALNETORConst:IDS_ON".
 * The static constructor only forces the Delphi system unit's initializer and then calls the empty
 * Initialize. Because the members are const, reading them never runs that constructor.
 */
using Borland.Delphi;
using Borland.Delphi.System;



namespace ZALNETOR.Vcl.ZALNETORConst{
/// <summary>
/// No constant refers to another, so their order affects only reading. Every value is unique
/// because it embeds a distinct field name, and that uniqueness is lost if a literal is edited
/// without its name.
/// </summary>
public class Unit{
	/// <summary>
	/// Pattern for every entry below: the literal is the namespace text, then a colon, then the
	/// exact field name with its case kept. C# copies const values into the code that uses them, so
	/// a changed literal reaches other assemblies only after they are rebuilt.
	/// </summary>
	[TResourceKeyString]public const string IDS_PATH= "ZALNETOR.Vcl.ZALNETORConst:IDS_PATH";
	/// <summary>
	/// IDS_ON and IDS_OFF are a pair whose values differ only in the text after the colon.
	/// </summary>
	[TResourceKeyString]public const string IDS_ON= "ZALNETOR.Vcl.ZALNETORConst:IDS_ON";
	[TResourceKeyString]public const string IDS_OFF= "ZALNETOR.Vcl.ZALNETORConst:IDS_OFF";
	/// <summary>
	/// IDS_SELECTOPTIONS does not extend IDS_SELECT at run time. Each field holds a full literal of
	/// its own, and the shared prefix is only in the names.
	/// </summary>
	[TResourceKeyString]public const string IDS_SELECT= "ZALNETOR.Vcl.ZALNETORConst:IDS_SELECT";
	[TResourceKeyString]public const string IDS_SELECTOPTIONS= "ZALNETOR.Vcl.ZALNETORConst:IDS_SELECTOPTIONS";
	/// <summary>
	/// Add, delete and rename keys come as two triples, one named for sections and one for items,
	/// each in ADD, DEL, REN order.
	/// </summary>
	[TResourceKeyString]public const string IDS_ADDSECTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_ADDSECTION";
	[TResourceKeyString]public const string IDS_DELSECTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_DELSECTION";
	[TResourceKeyString]public const string IDS_RENSECTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_RENSECTION";
	[TResourceKeyString]public const string IDS_ADDITEM= "ZALNETOR.Vcl.ZALNETORConst:IDS_ADDITEM";
	[TResourceKeyString]public const string IDS_DELITEM= "ZALNETOR.Vcl.ZALNETORConst:IDS_DELITEM";
	[TResourceKeyString]public const string IDS_RENITEM= "ZALNETOR.Vcl.ZALNETORConst:IDS_RENITEM";
	/// <summary>
	/// Small and large icon keys. For example, IDS_LARGEICONS stores
	/// "ZALNETOR.Vcl.ZALNETORConst:IDS_LARGEICONS".
	/// </summary>
	[TResourceKeyString]public const string IDS_SMALLICONS= "ZALNETOR.Vcl.ZALNETORConst:IDS_SMALLICONS";
	[TResourceKeyString]public const string IDS_LARGEICONS= "ZALNETOR.Vcl.ZALNETORConst:IDS_LARGEICONS";
	/// <summary>
	/// Calendar-related names. The value after the colon is the field name itself, not a shortened
	/// form.
	/// </summary>
	[TResourceKeyString]public const string IDS_CALCAPTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_CALCAPTION";
	[TResourceKeyString]public const string IDS_ACTUALDATE= "ZALNETOR.Vcl.ZALNETORConst:IDS_ACTUALDATE";
	/// <summary>
	/// Edit-command keys from IDS_INSERT to IDS_DELETE. IDS_REDO appears further down, apart from
	/// IDS_UNDO, which changes nothing but reading order.
	/// </summary>
	[TResourceKeyString]public const string IDS_INSERT= "ZALNETOR.Vcl.ZALNETORConst:IDS_INSERT";
	[TResourceKeyString]public const string IDS_COPY= "ZALNETOR.Vcl.ZALNETORConst:IDS_COPY";
	[TResourceKeyString]public const string IDS_CUT= "ZALNETOR.Vcl.ZALNETORConst:IDS_CUT";
	[TResourceKeyString]public const string IDS_UNDO= "ZALNETOR.Vcl.ZALNETORConst:IDS_UNDO";
	[TResourceKeyString]public const string IDS_SELECTALL= "ZALNETOR.Vcl.ZALNETORConst:IDS_SELECTALL";
	[TResourceKeyString]public const string IDS_DELETE= "ZALNETOR.Vcl.ZALNETORConst:IDS_DELETE";
	/// <summary>
	/// The digits in IDS_SEARCHMSG1 and IDS_SEARCHMSG2 belong to the field names and so to the
	/// stored values.
	/// </summary>
	[TResourceKeyString]public const string IDS_SEARCH= "ZALNETOR.Vcl.ZALNETORConst:IDS_SEARCH";
	[TResourceKeyString]public const string IDS_SEARCHMSG1= "ZALNETOR.Vcl.ZALNETORConst:IDS_SEARCHMSG1";
	[TResourceKeyString]public const string IDS_SEARCHMSG2= "ZALNETOR.Vcl.ZALNETORConst:IDS_SEARCHMSG2";
	[TResourceKeyString]public const string IDS_REPLACE= "ZALNETOR.Vcl.ZALNETORConst:IDS_REPLACE";
	/// <summary>
	/// Word-wrap and lined-view keys, with IDS_REDO placed between them and the font key.
	/// </summary>
	[TResourceKeyString]public const string IDS_WORDWRAP= "ZALNETOR.Vcl.ZALNETORConst:IDS_WORDWRAP";
	[TResourceKeyString]public const string IDS_LINED= "ZALNETOR.Vcl.ZALNETORConst:IDS_LINED";
	[TResourceKeyString]public const string IDS_REDO= "ZALNETOR.Vcl.ZALNETORConst:IDS_REDO";
	[TResourceKeyString]public const string IDS_FONT= "ZALNETOR.Vcl.ZALNETORConst:IDS_FONT";
	[TResourceKeyString]public const string IDS_CLEAR= "ZALNETOR.Vcl.ZALNETORConst:IDS_CLEAR";
	/// <summary>
	/// Three alignment keys named LEFT, RIGHT and CENTER, each its own literal.
	/// </summary>
	[TResourceKeyString]public const string IDS_ALIGNLEFT= "ZALNETOR.Vcl.ZALNETORConst:IDS_ALIGNLEFT";
	[TResourceKeyString]public const string IDS_ALIGNRIGHT= "ZALNETOR.Vcl.ZALNETORConst:IDS_ALIGNRIGHT";
	[TResourceKeyString]public const string IDS_ALIGNCENTER= "ZALNETOR.Vcl.ZALNETORConst:IDS_ALIGNCENTER";
	[TResourceKeyString]public const string IDS_STATISTICS= "ZALNETOR.Vcl.ZALNETORConst:IDS_STATISTICS";
	/// <summary>
	/// File and print command keys: open, save, print, page and edit.
	/// </summary>
	[TResourceKeyString]public const string IDS_OPEN= "ZALNETOR.Vcl.ZALNETORConst:IDS_OPEN";
	[TResourceKeyString]public const string IDS_SAVE= "ZALNETOR.Vcl.ZALNETORConst:IDS_SAVE";
	[TResourceKeyString]public const string IDS_PRINT= "ZALNETOR.Vcl.ZALNETORConst:IDS_PRINT";
	[TResourceKeyString]public const string IDS_PAGE= "ZALNETOR.Vcl.ZALNETORConst:IDS_PAGE";
	[TResourceKeyString]public const string IDS_EDIT= "ZALNETOR.Vcl.ZALNETORConst:IDS_EDIT";
	/// <summary>
	/// Keys whose names read as error conditions. The constants hold only key text, never the
	/// wording of a message.
	/// </summary>
	[TResourceKeyString]public const string IDS_MUSTSHOWONE= "ZALNETOR.Vcl.ZALNETORConst:IDS_MUSTSHOWONE";
	[TResourceKeyString]public const string IDS_INVALIDOWNER= "ZALNETOR.Vcl.ZALNETORConst:IDS_INVALIDOWNER";
	[TResourceKeyString]public const string IDS_INTERVALNOTFIT= "ZALNETOR.Vcl.ZALNETORConst:IDS_INTERVALNOTFIT";
	/// <summary>
	/// Navigation and dialog-button keys: NEXT, BACK and FINISH, then HELP, CLOSE and CANCEL.
	/// </summary>
	[TResourceKeyString]public const string IDS_NEXT= "ZALNETOR.Vcl.ZALNETORConst:IDS_NEXT";
	[TResourceKeyString]public const string IDS_BACK= "ZALNETOR.Vcl.ZALNETORConst:IDS_BACK";
	[TResourceKeyString]public const string IDS_FINISH= "ZALNETOR.Vcl.ZALNETORConst:IDS_FINISH";
	[TResourceKeyString]public const string IDS_HELP= "ZALNETOR.Vcl.ZALNETORConst:IDS_HELP";
	[TResourceKeyString]public const string IDS_CLOSE= "ZALNETOR.Vcl.ZALNETORConst:IDS_CLOSE";
	[TResourceKeyString]public const string IDS_CANCEL= "ZALNETOR.Vcl.ZALNETORConst:IDS_CANCEL";
	[TResourceKeyString]public const string IDS_PROPERTYNOTUSED= "ZALNETOR.Vcl.ZALNETORConst:IDS_PROPERTYNOTUSED";
	/// <summary>
	/// Three clear-list keys: the plain name and the HINT and REQUEST variants, each a separate
	/// value.
	/// </summary>
	[TResourceKeyString]public const string IDS_CLEARLIST= "ZALNETOR.Vcl.ZALNETORConst:IDS_CLEARLIST";
	[TResourceKeyString]public const string IDS_CLEARLISTHINT= "ZALNETOR.Vcl.ZALNETORConst:IDS_CLEARLISTHINT";
	[TResourceKeyString]public const string IDS_CLEARLISTREQUEST= "ZALNETOR.Vcl.ZALNETORConst:IDS_CLEARLISTREQUEST";
	[TResourceKeyString]public const string IDS_ALREADYSTARTED= "ZALNETOR.Vcl.ZALNETORConst:IDS_ALREADYSTARTED";
	/// <summary>
	/// These About keys use mixed case after IDS_, and the value keeps it. "…:IDS_AboutInfo" is not
	/// equal to an all-caps spelling under C#'s default case-sensitive string comparison.
	/// </summary>
	[TResourceKeyString]public const string IDS_AboutInfo= "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutInfo";
	[TResourceKeyString]public const string IDS_AboutAvailMemory= "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutAvailMemory";
	[TResourceKeyString]public const string IDS_AboutSysRes= "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutSysRes";
	[TResourceKeyString]public const string IDS_AboutCompatible= "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutCompatible";
	[TResourceKeyString]public const string IDS_AboutPlatform= "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutPlatform";
	/// <summary>
	/// IDS_FREE stands alone between the About keys and the directory keys.
	/// </summary>
	[TResourceKeyString]public const string IDS_FREE= "ZALNETOR.Vcl.ZALNETORConst:IDS_FREE";
	/// <summary>
	/// Directory-dialog keys for caption, drive and path, followed by IDS_NEWPATH.
	/// </summary>
	[TResourceKeyString]public const string IDS_DIRCAPTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_DIRCAPTION";
	[TResourceKeyString]public const string IDS_DIRDRIVE= "ZALNETOR.Vcl.ZALNETORConst:IDS_DIRDRIVE";
	[TResourceKeyString]public const string IDS_DIRPATH= "ZALNETOR.Vcl.ZALNETORConst:IDS_DIRPATH";
	[TResourceKeyString]public const string IDS_NEWPATH= "ZALNETOR.Vcl.ZALNETORConst:IDS_NEWPATH";
	/// <summary>
	/// Tip-related keys: error, show-at-start, next and previous.
	/// </summary>
	[TResourceKeyString]public const string IDS_TIPERROR= "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPERROR";
	[TResourceKeyString]public const string IDS_SHOWATSTART= "ZALNETOR.Vcl.ZALNETORConst:IDS_SHOWATSTART";
	[TResourceKeyString]public const string IDS_TIPNEXT= "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPNEXT";
	[TResourceKeyString]public const string IDS_TIPPREV= "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPPREV";
	/// <summary>
	/// IDS_WLCAPTION and IDS_WLDESC, followed by IDS_DONTSHOWAGAIN.
	/// </summary>
	[TResourceKeyString]public const string IDS_WLCAPTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_WLCAPTION";
	[TResourceKeyString]public const string IDS_WLDESC= "ZALNETOR.Vcl.ZALNETORConst:IDS_WLDESC";
	[TResourceKeyString]public const string IDS_DONTSHOWAGAIN= "ZALNETOR.Vcl.ZALNETORConst:IDS_DONTSHOWAGAIN";
	/// <summary>
	/// Caption keys for an input prompt and a text editor, then IDS_FILE.
	/// </summary>
	[TResourceKeyString]public const string IDS_INPUTCAPTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_INPUTCAPTION";
	[TResourceKeyString]public const string IDS_TEXTEDITORCAPTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_TEXTEDITORCAPTION";
	[TResourceKeyString]public const string IDS_FILE= "ZALNETOR.Vcl.ZALNETORConst:IDS_FILE";
	/// <summary>
	/// Keys named for drive kinds, from IDS_NOROOTDIR to IDS_RAMDISK.
	/// </summary>
	[TResourceKeyString]public const string IDS_NOROOTDIR= "ZALNETOR.Vcl.ZALNETORConst:IDS_NOROOTDIR";
	[TResourceKeyString]public const string IDS_REMOVABLE= "ZALNETOR.Vcl.ZALNETORConst:IDS_REMOVABLE";
	[TResourceKeyString]public const string IDS_FIXEDDRIVE= "ZALNETOR.Vcl.ZALNETORConst:IDS_FIXEDDRIVE";
	[TResourceKeyString]public const string IDS_REMOTE= "ZALNETOR.Vcl.ZALNETORConst:IDS_REMOTE";
	[TResourceKeyString]public const string IDS_CDROM= "ZALNETOR.Vcl.ZALNETORConst:IDS_CDROM";
	[TResourceKeyString]public const string IDS_RAMDISK= "ZALNETOR.Vcl.ZALNETORConst:IDS_RAMDISK";
	/// <summary>
	/// System-information keys start here and run to the end of the list. They include names such
	/// as user, directory, disk size and registration fields.
	/// </summary>
	[TResourceKeyString]public const string IDS_USERNAME= "ZALNETOR.Vcl.ZALNETORConst:IDS_USERNAME";
	[TResourceKeyString]public const string IDS_WINDOWSDIR= "ZALNETOR.Vcl.ZALNETORConst:IDS_WINDOWSDIR";
	[TResourceKeyString]public const string IDS_CURRDIR= "ZALNETOR.Vcl.ZALNETORConst:IDS_CURRDIR";
	[TResourceKeyString]public const string IDS_FREESPACE= "ZALNETOR.Vcl.ZALNETORConst:IDS_FREESPACE";
	[TResourceKeyString]public const string IDS_DISKSIZE= "ZALNETOR.Vcl.ZALNETORConst:IDS_DISKSIZE";
	[TResourceKeyString]public const string IDS_SYSTEMDIR= "ZALNETOR.Vcl.ZALNETORConst:IDS_SYSTEMDIR";
	[TResourceKeyString]public const string IDS_REGISTEREDOWNER= "ZALNETOR.Vcl.ZALNETORConst:IDS_REGISTEREDOWNER";
	[TResourceKeyString]public const string IDS_REGISTEREDCOMPANY= "ZALNETOR.Vcl.ZALNETORConst:IDS_REGISTEREDCOMPANY";
	[TResourceKeyString]public const string IDS_VERSION= "ZALNETOR.Vcl.ZALNETORConst:IDS_VERSION";
	/// <summary>
	/// Display and screen-saver keys, followed by IDS_MEMORYSIZE.
	/// </summary>
	[TResourceKeyString]public const string IDS_COLORDEPTH= "ZALNETOR.Vcl.ZALNETORConst:IDS_COLORDEPTH";
	[TResourceKeyString]public const string IDS_SCREENSAVERDELAY= "ZALNETOR.Vcl.ZALNETORConst:IDS_SCREENSAVERDELAY";
	[TResourceKeyString]public const string IDS_MEMORYSIZE= "ZALNETOR.Vcl.ZALNETORConst:IDS_MEMORYSIZE";
	/// <summary>
	/// Free-resource keys: general, GDI and user.
	/// </summary>
	[TResourceKeyString]public const string IDS_FREESYSTEMRESOURCES= "ZALNETOR.Vcl.ZALNETORConst:IDS_FREESYSTEMRESOURCES";
	[TResourceKeyString]public const string IDS_FREEGDIRES= "ZALNETOR.Vcl.ZALNETORConst:IDS_FREEGDIRES";
	[TResourceKeyString]public const string IDS_FREEUSERRES= "ZALNETOR.Vcl.ZALNETORConst:IDS_FREEUSERRES";
	/// <summary>
	/// IDS_MAJORVERSION and IDS_BUILD are separate from IDS_VERSION above, and each holds its own
	/// literal.
	/// </summary>
	[TResourceKeyString]public const string IDS_COMPUTERNAME= "ZALNETOR.Vcl.ZALNETORConst:IDS_COMPUTERNAME";
	[TResourceKeyString]public const string IDS_MAJORVERSION= "ZALNETOR.Vcl.ZALNETORConst:IDS_MAJORVERSION";
	[TResourceKeyString]public const string IDS_BUILD= "ZALNETOR.Vcl.ZALNETORConst:IDS_BUILD";
	/// <summary>
	/// Memory keys: loaded, free, free and total pages, and virtual free and total.
	/// </summary>
	[TResourceKeyString]public const string IDS_MEMORYLOADED= "ZALNETOR.Vcl.ZALNETORConst:IDS_MEMORYLOADED";
	[TResourceKeyString]public const string IDS_MEMORYFREE= "ZALNETOR.Vcl.ZALNETORConst:IDS_MEMORYFREE";
	[TResourceKeyString]public const string IDS_MEMORYFREEPAGES= "ZALNETOR.Vcl.ZALNETORConst:IDS_MEMORYFREEPAGES";
	[TResourceKeyString]public const string IDS_MEMORYTOTALPAGES= "ZALNETOR.Vcl.ZALNETORConst:IDS_MEMORYTOTALPAGES";
	[TResourceKeyString]public const string IDS_MEMORYVIRTUALFREE= "ZALNETOR.Vcl.ZALNETORConst:IDS_MEMORYVIRTUALFREE";
	[TResourceKeyString]public const string IDS_MEMORYVIRTUALTOTAL= "ZALNETOR.Vcl.ZALNETORConst:IDS_MEMORYVIRTUALTOTAL";
	/// <summary>
	/// IDS_PLATFORMID and IDS_PLATFORM differ from IDS_AboutPlatform in both case and text after
	/// the colon.
	/// </summary>
	[TResourceKeyString]public const string IDS_PLATFORMID= "ZALNETOR.Vcl.ZALNETORConst:IDS_PLATFORMID";
	[TResourceKeyString]public const string IDS_PLATFORM= "ZALNETOR.Vcl.ZALNETORConst:IDS_PLATFORM";
	/// <summary>
	/// Processor, temp-path and DOS-version keys.
	/// </summary>
	[TResourceKeyString]public const string IDS_PROCESSORNUMBER= "ZALNETOR.Vcl.ZALNETORConst:IDS_PROCESSORNUMBER";
	[TResourceKeyString]public const string IDS_PROCESSOR= "ZALNETOR.Vcl.ZALNETORConst:IDS_PROCESSOR";
	[TResourceKeyString]public const string IDS_TEMPPATH= "ZALNETOR.Vcl.ZALNETORConst:IDS_TEMPPATH";
	[TResourceKeyString]public const string IDS_DOSVERSION= "ZALNETOR.Vcl.ZALNETORConst:IDS_DOSVERSION";
	/// <summary>
	/// Lock-key names for num lock, caps lock and scroll.
	/// </summary>
	[TResourceKeyString]public const string IDS_NUMLOCK= "ZALNETOR.Vcl.ZALNETORConst:IDS_NUMLOCK";
	[TResourceKeyString]public const string IDS_CAPSLOCK= "ZALNETOR.Vcl.ZALNETORConst:IDS_CAPSLOCK";
	[TResourceKeyString]public const string IDS_SCROLL= "ZALNETOR.Vcl.ZALNETORConst:IDS_SCROLL";
	[TResourceKeyString]public const string IDS_DATETIME= "ZALNETOR.Vcl.ZALNETORConst:IDS_DATETIME";
	[TResourceKeyString]public const string IDS_COMPANYNAME= "ZALNETOR.Vcl.ZALNETORConst:IDS_COMPANYNAME";
	[TResourceKeyString]public const string IDS_PRODUCTNAME= "ZALNETOR.Vcl.ZALNETORConst:IDS_PRODUCTNAME";
	[TResourceKeyString]public const string IDS_PRODUCTVERSION= "ZALNETOR.Vcl.ZALNETORConst:IDS_PRODUCTVERSION";
	[TResourceKeyString]public const string IDS_LEGALCOPYRIGHT= "ZALNETOR.Vcl.ZALNETORConst:IDS_LEGALCOPYRIGHT";
	[TResourceKeyString]public const string IDS_TRADEMARK= "ZALNETOR.Vcl.ZALNETORConst:IDS_TRADEMARK";
	[TResourceKeyString]public const string IDS_FILEDESCRIPTION= "ZALNETOR.Vcl.ZALNETORConst:IDS_FILEDESCRIPTION";
	[TResourceKeyString]public const string IDS_COMMENTS= "ZALNETOR.Vcl.ZALNETORConst:IDS_COMMENTS";
	/// <summary>
	/// IDS_CPUSPEED ends the list. A new entry should carry the same attribute and follow the same
	/// prefix-plus-name pattern.
	/// </summary>
	[TResourceKeyString]public const string IDS_CPUSPEED= "ZALNETOR.Vcl.ZALNETORConst:IDS_CPUSPEED";
	/// <summary>
	/// Runs only the Delphi system unit's initializer before Initialize. This unit depends on
	/// nothing else, unlike the longer chains in the other units.
	/// </summary>
	static Unit(){
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		Initialize();
	}
	/// <summary>
	/// Empty. Calling it is the way to force the static constructor above, because constant reads
	/// are resolved at compile time.
	/// </summary>
	public static void Initialize(){
	}
}
}
