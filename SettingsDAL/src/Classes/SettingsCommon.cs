/*
 * Supplies the shared section and key names under which settings are stored and looked up, so
 * every caller passes identical strings to the settings access layer. The section names group
 * related settings, and the key names identify single values within them. They are static string
 * fields rather than constants, so all are evaluated once, when the class is first used.
 */
using TOAAddInGlobals;

namespace SettingsDAL.Classes
{
    static public class SettingsCommon
    {
        /// <summary>
        /// These are public static fields, not const or readonly, so any code can reassign a name
        /// at run time and move where later reads and writes go.
        /// </summary>
        static public string ApplicationSection     = "Application";
        static public string DocumentSection        = "Document";
        static public string TOAFormatSection       = "TOAFormat";
        static public string DialogStatusSection    = "DialogState";
        static public string DefaultRuleBookSection = "DefaultRuleBook";

        static public string UserNameKey            = "UserName";
        static public string UseTraceLogKey         = "UseTraceLog";
        static public string RuleBookKey            = "RuleBookId";
        static public string DatabaseVersionKey     = "DatabaseVersion";

        /// <summary>
        /// Sixteen numbered keys with two-digit zero-padded suffixes, so that "RuleBookIndex02"
        /// also sorts before "RuleBookIndex10" when compared as strings.
        /// </summary>
        static public string RuleBookIndex01        = "RuleBookIndex01";
        static public string RuleBookIndex02        = "RuleBookIndex02";
        static public string RuleBookIndex03        = "RuleBookIndex03";
        static public string RuleBookIndex04        = "RuleBookIndex04";
        static public string RuleBookIndex05        = "RuleBookIndex05";
        static public string RuleBookIndex06        = "RuleBookIndex06";
        static public string RuleBookIndex07        = "RuleBookIndex07";
        static public string RuleBookIndex08        = "RuleBookIndex08";
        static public string RuleBookIndex09        = "RuleBookIndex09";
        static public string RuleBookIndex10        = "RuleBookIndex10";
        static public string RuleBookIndex11        = "RuleBookIndex11";
        static public string RuleBookIndex12        = "RuleBookIndex12";
        static public string RuleBookIndex13        = "RuleBookIndex13";
        static public string RuleBookIndex14        = "RuleBookIndex14";
        static public string RuleBookIndex15        = "RuleBookIndex15";
        static public string RuleBookIndex16        = "RuleBookIndex16";

        /// <summary>
        /// Unlike the other names, this one holds spaces and reads as display text; it is still an
        /// ordinary key string.
        /// </summary>
        static public string NewProfileKey          = "Create New Format Profile";
        static public string DefaultProfileKey      = "Default";
        
        static public string TOAFormatKey           = "TOAFormat";
        static public string InstallerRetentionCountKey = "InstallerRetentionCount";
        /// <summary>
        /// This key name is copied from TOACommon.DownloadFolder when this class is initialized, so
        /// it holds that value as it was at that moment and does not follow later changes.
        /// </summary>
        static public string DownloadUpdateLocationKey   = TOACommon.DownloadFolder;

        static public string InitialTOAWindowKey     = "InitialTOAWindow";
        static public string InitialWelcomeWindowKey = "InitialWelcomeWindow";
    }
}
