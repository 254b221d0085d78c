/*
 * Publishes byte-valued defaults, a registry subkey path, an application name and two resource
 * keys, plus two methods that return further fixed strings. The static constructor only makes sure
 * the core system unit is initialized before its own hook runs.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.System;

namespace ZALNETOR.Vcl.pLMDSECst
{
    public class Unit
    {
        /// <summary>
        /// As C# consts these values are copied into calling assemblies at compile time, so a
        /// changed value needs those callers rebuilt, and each must stay within 0 to 255.
        /// </summary>
        public const byte LMDPE_DEFVISUALWIDTH = (byte) 24;
        public const byte LMDPE_DEFSHAREDOPTIONS = (byte) 127;
        public const byte LMDPE_DEFLMDTOOLSOPTIONS = (byte) 3;
        /// <summary>
        /// This is a subkey path with no hive prefix, so the caller chooses the root key it is
        /// opened under.
        /// </summary>
        public const string LMDTOOLS_REGISTRYPATH = "SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003";
        public const string LMDTOOLS_APPNAME = "zalnetor03util";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_About = "ZALNETOR.Vcl.pLMDSECst:IDS_About";
        [Borland.Delphi.System.TResourceKeyStringAttribute]
        public const string IDS_DESCRIPTION = "ZALNETOR.Vcl.pLMDSECst:IDS_DESCRIPTION";
        /// <summary>
        /// Joins two literals at call time; the second begins with a backslash, so exactly one
        /// separator lies between them.
        /// </summary>
        public static string LMDTOOLS_IDEREGISTRYPATH()
        {
            string path = "SOFTWARE\\Borland";
            path += "\\BDS\\2.0";
            return path;
        }

        public static string LMDTOOLS_COMPILERNAME()
        {
            return "(Delphi 8.0 for .NET)";
        }

        static Unit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            InitializeToolsConstants();
        }

        public static void InitializeToolsConstants()
        {
        }
    }
}
