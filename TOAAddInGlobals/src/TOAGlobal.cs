using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using TOAAddInGlobals.Models;
using WellaRio.Processing;

namespace TOAAddInGlobals
{
    /// <summary>
    /// The add-in's operations on one document (bookmarks, TA fields, highlights, the data
    /// sources of the panes and the validation steps), and the helpers, delegates and constants
    /// that every part of the add-in shares.
    /// </summary>
    public partial class TOAGlobal
    {
        #region Delegates

        public delegate void CheckedStateEventHandler(object sender, EventArgs e);
        public delegate void MasterGridRowChanged(IdentifierResult identifierResult);
        public delegate void DetailGridRowChanged(Occurrence occurrence);
        public delegate void ExceptionGridRowChanged(IdentifierResult identifierResult);
        public delegate void PageChangedEventHandler(ActiveHiddenTabPage activeHiddenTabPage);
        public delegate void TabTypeChangedEventHandler(ActiveHiddenTabPage activeHiddenTabPage);
        public delegate void TabChangedEventHandler(XtraTabPage tabPage);
        public delegate void EnabledEventHandler(int rowCount, int checkedRowCount);
        public delegate void ReorderCitationEventHandler(bool isEnabled);
        public delegate void UpdateGridDataSourceEvent(int index, BindingList<IdentifierResult> identifierResults);
        public delegate void UpdateGridRowPositionEvent(string idGUID);

        #endregion

        #region Constants

        public const string CRLF = TOACommon.CRLF;

        /// <summary>
        /// The separators trimmed from the end of a list of citations.
        /// </summary>
        public static readonly char[] TrimCharacters = { ',', ' ', ';' };

        public static string CurrentVersionNumber => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        #endregion

        #region Main

        public TOAGlobal(TOACommon common)
        {
            Common = common;
        }

        public TOACommon Common { get; private set; }

        /// <summary>
        /// The federal validation steps, overridden by the steps of the rule book's state.
        /// </summary>
        public FunctionValidateProcess FunctionValidateProcess { get; } = new FunctionValidateProcess();

        #endregion

        #region Statics

        /// <summary>
        /// Logs an exception, and every message while trace logs are on.
        /// </summary>
        public static void LogMessage(string fileName, string className, string procedureName, Exception ex = null)
        {
            if (TOACommon.TraceLogs || ex != null)
            {
                Log.Message(fileName, className, procedureName, ex);
            }
        }

        /// <summary>
        /// Starts writing the log to a file in the Logs folder beside the user's settings.
        /// </summary>
        public static void LogToDisk()
        {
            Log.LogToDisk(Path.Combine(SettingsDAL.SettingsDataAccessLayer.Instance.UserDataFolder, "Logs"));
        }

        /// <summary>
        /// Compares without regard to case or surrounding spaces; null compares as "".
        /// </summary>
        public static bool CompareString(string value1, string value2)
        {
            return string.Compare((value1 ?? "").Trim(), (value2 ?? "").Trim(), true) == 0;
        }

        /// <summary>
        /// The full path of a file in the add-in's folder (where it is installed, not the shadow
        /// copy it may run from).
        /// </summary>
        public static string ExecutingAssemblyFolder(string relativePath)
        {
            return Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), relativePath);
        }

        public static bool IsCaseAuthority(AuthorityType authorityType) =>
            authorityType == AuthorityType.FederalCases || authorityType == AuthorityType.StateCases;

        public static bool IsStatuteAuthority(AuthorityType authorityType) =>
            authorityType == AuthorityType.FederalStatutes || authorityType == AuthorityType.StateStatutes;

        /// <summary>
        /// The categories that get a tab and a TOA section: the ten named ones and the custom ones.
        /// </summary>
        public static bool IsValidAuthorityType(AuthorityType authorityType) =>
            authorityType >= AuthorityType.FederalCases && authorityType <= AuthorityType.Category16;

        /// <summary>
        /// The status image of a record's highest exception level.
        /// </summary>
        public static ResolutionStatusImage ErrorLevelToDocumentStatusImage(ResolutionExceptionLevel errorLevel)
        {
            switch (errorLevel)
            {
                case ResolutionExceptionLevel.Info: return ResolutionStatusImage.DocumentWarning;
                case ResolutionExceptionLevel.Warning: return ResolutionStatusImage.DocumentStrongWarning;
                case ResolutionExceptionLevel.Error: return ResolutionStatusImage.DocumentError;
                default: return ResolutionStatusImage.DocumentOK;
            }
        }

        public static Color ResolutionTextColor(ResolutionStatusImage image)
        {
            switch (image)
            {
                case ResolutionStatusImage.DocumentWarning: return Color.DarkOrange;
                case ResolutionStatusImage.DocumentStrongWarning: return Color.OrangeRed;
                case ResolutionStatusImage.DocumentError: return Color.Red;
                case ResolutionStatusImage.DocumentInformational: return Color.RoyalBlue;
                default: return Color.Black;
            }
        }

        #endregion
    }
}
