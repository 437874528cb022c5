/*
 * Answers the Office host's ribbon callbacks for the add-in. GetCustomUI returns the ribbon XML
 * from an embedded resource, and Ribbon_Load keeps the host's IRibbonUI so that Invalidate can
 * make the host query every control again. GetEnabled and GetPressed read the RibbonState of the
 * add-in's current Processing. Clicks and toggles pass the control id to RunCommand. The rule book
 * list is loaded once on first use and is cached for the life of this object.
 */
using GarlaDor.Classes;
using Microsoft.Office.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOADAL;

namespace GarlaDor
{
    /// <summary>
    /// The add-in's ribbon: its controls (Ribbon.xml) and the callbacks the host makes. Each
    /// control is enabled and pressed as the active document's RibbonState says.
    /// </summary>
    public class Ribbon : IRibbonExtensibility
    {
        #region Private Members

        private readonly BenchlyTOA m_AddIn;
        private IRibbonUI m_RibbonUI;
        private List<StateRecord> m_RuleBooks;

        #endregion

        #region Constructor

        public Ribbon(BenchlyTOA addIn)
        {
            m_AddIn = addIn;
        }

        #endregion

        #region IRibbonExtensibility

        public string GetCustomUI(string ribbonID)
        {
            // The manifest resource name is the default namespace followed by the file name.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("GarlaDor.Ribbon.xml"))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        #endregion

        #region Callbacks

        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            m_RibbonUI = ribbonUI;
        }

        /// <summary>
        /// Redraws the controls from the ribbon state.
        /// </summary>
        public void Invalidate()
        {
            // Until Ribbon_Load has run, this does nothing. Afterwards the host calls GetEnabled,
            // GetPressed and the item callbacks again.
            m_RibbonUI?.Invalidate();
        }

        public bool GetEnabled(IRibbonControl control)
        {
            // When there is no Processing or no state, every control is disabled.
            RibbonState state = m_AddIn.Processing?.RibbonState;
            if (state == null) return false;

            switch (control.Id)
            {
                case "SettingsAccount": return state.SettingsAccountEnabled;
                case "RuleBook": return state.RuleBookEnabled;
                case "Find": return state.FindEnabled;
                case "Review": return state.ReviewEnabled;
                // CiteCapture has no flag of its own and follows Review's enabled flag.
                case "CiteCapture": return state.ReviewEnabled;
                case "Reset": return state.ResetEnabled;
                case "ConfirmCase": return state.ConfirmCaseEnabled;
                case "CaseViewer": return state.CaseViewerEnabled;
                case "FormatTable": return state.FormatTableEnabled;
                case "InsertTable": return state.InsertTableEnabled;
                case "UpdateTable": return state.UpdateTableEnabled;
                // Control ids that are not listed are always enabled.
                default: return true;
            }
        }

        public bool GetPressed(IRibbonControl control)
        {
            RibbonState state = m_AddIn.Processing?.RibbonState;
            if (state == null) return false;

            switch (control.Id)
            {
                case "Review": return state.ReviewChecked;
                case "CaseViewer": return state.CaseViewerChecked;
                case "FormatTable": return state.FormatTableChecked;
                case "QuickStart": return state.QuickStartChecked;
                // Control ids that are not listed are never shown pressed.
                default: return false;
            }
        }

        public void OnAction(IRibbonControl control)
        {
            // A plain button has no pressed state, so true is always passed.
            m_AddIn.RunCommand(control.Id, true);
        }

        public void OnToggle(IRibbonControl control, bool pressed)
        {
            m_AddIn.RunCommand(control.Id, pressed);
        }

        #endregion

        #region Rule book

        /// <summary>
        /// The rule books: federal, then the states that have one.
        /// </summary>
        private List<StateRecord> RuleBooks =>
            m_RuleBooks ??= TOADataAccessLayer.Instance.StateTable.SelectActiveStatesList(true).Result?.ToList() ?? new List<StateRecord>();

        /// <summary>
        /// On first use, the ??= above loads the list by blocking on the query's Result, and a null
        /// result becomes an empty list. The same list then answers the count, labels, selection
        /// and choice callbacks.
        /// </summary>
        public int GetItemCount(IRibbonControl control) => RuleBooks.Count;

        /// <summary>
        /// State code 0 shows only the book name; any other state shows as "StateName
        /// (StateBookName)".
        /// </summary>
        public string GetItemLabel(IRibbonControl control, int index) =>
            RuleBooks[index].StateCode == 0 ? RuleBooks[index].StateBookName : $"{RuleBooks[index].StateName} ({RuleBooks[index].StateBookName})";

        public int GetSelectedItemIndex(IRibbonControl control)
        {
            // With no Processing, the code falls back to 0.
            int stateCode = m_AddIn.Processing?.RibbonState.RuleBook ?? 0;
            // FindIndex returns -1 when the code is not in the list, and Math.Max turns that into
            // the first item.
            return Math.Max(RuleBooks.FindIndex(state => state.StateCode == stateCode), 0);
        }

        public void OnRuleBookSelected(IRibbonControl control, string selectedId, int selectedIndex)
        {
            // The host's index points into the same cached list that produced the labels.
            m_AddIn.SetRuleBook(RuleBooks[selectedIndex].StateCode);
        }

        #endregion
    }
}
