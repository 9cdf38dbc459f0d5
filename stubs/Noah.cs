// Stand-in for Noah, the hearing-care practice system that hosts this module (a host program
// these machines lack). Noah counts as installed when the environment variable NOAH_DIR names an
// existing folder; registering records the module with its descriptions in modules.txt there, one
// line a module, and unregistering removes that line.
using System;
using System.IO;
using System.Linq;
using telmeTor.WinForms.Properties;

namespace Valmetix
{
    public static class Noah
    {
        public static int ManufacturerModuleId;

        static string ModulesFile
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("NOAH_DIR"), "modules.txt"); }
        }

        public static bool IsNoahInstalled()
        {
            string noahDir = Environment.GetEnvironmentVariable("NOAH_DIR");
            return !String.IsNullOrEmpty(noahDir) && Directory.Exists(noahDir);
        }

        public static void RegisterToNoah()
        {
            File.WriteAllLines(ModulesFile, OtherModules().Concat(new[] {
                String.Join("\t", ManufacturerModuleId, Resources.moduleDescription1031, Resources.moduleDescription1033) }));
        }

        public static void UnRegisterFromNoah()
        {
            File.WriteAllLines(ModulesFile, OtherModules());
        }

        static string[] OtherModules()
        {
            string[] lines = File.Exists(ModulesFile) ? File.ReadAllLines(ModulesFile) : new string[0];
            return lines.Where(line => !line.StartsWith(ManufacturerModuleId + "\t")).ToArray();
        }
    }
}
