/*
 * Declares resource keys named for load, save, list, wave, dialog and help items, plus two public
 * byte tables. The static constructor fills the tables first, then initializes the core system
 * unit and runs its own hook. Every key is a string constant marked with the resource-key
 * attribute. The tables are built once per application domain, on the first access to this class.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Windows;

namespace ZALNETOR.Vcl.pZALNETORPeCst
{
    public class Unit
    {
        /// <summary>
        /// The attribute marks the constant as a resource key. Every value here has the form
        /// namespace, colon, constant name. For example, IDS_About here is
        /// "ZALNETOR.Vcl.pZALNETORPeCst:IDS_About", while the IDS_About in pLMDSECst carries that
        /// unit's namespace, so the two keys never collide.
        /// </summary>
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_About = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_About";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_DESCRIPTION = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_DESCRIPTION";
        /// <summary>
        /// A new key should keep the namespace-colon-name form and its own attribute line, matching
        /// every other key in this class.
        /// </summary>
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_LOAD = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_LOAD";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_SAVE = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_SAVE";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_SAVEFILEAS = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_SAVEFILEAS";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_CLEAR = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_CLEAR";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_ADD = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_ADD";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_REMOVE = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_REMOVE";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_PATHS = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_PATHS";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_CLEARLIST = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_CLEARLIST";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_DELETELIST = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_DELETELIST";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_SAVEBMPAS = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_SAVEBMPAS";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_PLAY = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_PLAY";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_ACTUALWAVE = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_ACTUALWAVE";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_WAVECAPTION = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_WAVECAPTION";
        /// <summary>
        /// The values hold only keys, not the text itself; the text they stand for has to be looked
        /// up through the resource mechanism the attribute serves.
        /// </summary>
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_WAVEFILTER = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_WAVEFILTER";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_NOWAVESELECTED = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_NOWAVESELECTED";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_LOADLIST = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_LOADLIST";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_SAVELIST = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_SAVELIST";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_CHANGE = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_CHANGE";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_UP = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_UP";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_DOWN = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_DOWN";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_TESTDIALOG = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_TESTDIALOG";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_HELPFILTER = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_HELPFILTER";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_HELPTITLE = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_HELPTITLE";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_IMLFILTER = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_IMLFILTER";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_BMLFILTER = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_BMLFILTER";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_IMLDEFAULTEXT = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_IMLDEFAULTEXT";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_BMLDEFAULTEXT = "ZALNETOR.Vcl.pZALNETORPeCst:IDS_BMLDEFAULTEXT";
        /// <summary>
        /// Readonly fixes only the array reference. The elements stay writable, so a change to an
        /// entry is seen by every user of the table.
        /// </summary>
        public static readonly byte[] ZALNETOR_ICGLOBALBML;
        public static readonly byte[] ZALNETOR_ICGLOBALIML;
        /// <summary>
        /// Runs once, on the first access to any static member of this Unit.
        /// </summary>
        static Unit()
        {
            // Both tables are filled before the system unit's constructor is triggered and before
            // InitializePeConstants runs, so the hook always sees them assigned.
            ZALNETOR_ICGLOBALBML = new byte[] { (byte) 17, (byte) 71, (byte) 108, (byte) 111, (byte) 98, (byte) 97, (byte) 108, (byte) 32, (byte) 66, (byte) 105, (byte) 116, (byte) 109, (byte) 97, (byte) 112, (byte) 76, (byte) 105, (byte) 115, (byte) 116, (byte) 0 };
            ZALNETOR_ICGLOBALIML = new byte[] { (byte) 16, (byte) 71, (byte) 108, (byte) 111, (byte) 98, (byte) 97, (byte) 108, (byte) 32, (byte) 73, (byte) 109, (byte) 97, (byte) 103, (byte) 101, (byte) 76, (byte) 105, (byte) 115, (byte) 116, (byte) 31, (byte) 0 };
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            InitializePeConstants();
        }

        /// <summary>
        /// A direct outside call first triggers the static constructor, which calls this method
        /// itself, so the first such call runs the body twice.
        /// </summary>
        public static void InitializePeConstants()
        {
        }
    }
}
