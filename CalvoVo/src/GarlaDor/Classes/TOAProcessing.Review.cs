using CalvoVo.Classes;
using garrovio.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace GarlaDor.Classes
{
    /// <summary>
    /// The review side of the processing object: the online check of one case, as the case
    /// viewer asks for it, and showing a case in the case viewer.
    /// </summary>
    public partial class TOAProcessing
    {
        #region Events

        /// <summary>
        /// Raised when a case is to be shown in the case viewer pane: the start shows the pane
        /// (when visible is set) and its current document. The case is already the current
        /// record of the tab the found authorities pane shows.
        /// </summary>
        public event Action<PaneState, IdentifierResult, bool> CaseDocumentRequested;

        #endregion

        #region Review

        /// <summary>
        /// Checks a case online when it has not been checked yet. It changes only the record and
        /// the data sources, not the document, so it may run off the UI thread.
        /// </summary>
        public void CheckAuthority(IdentifierResult identifierResult)
        {
            if (identifierResult == null || !TOAGlobal.IsCaseAuthority(identifierResult.AuthorityType) ||
                identifierResult.ResolutionStatus != ResolutionStatus.NotProcessed)
            {
                return;
            }

            LogMessage(nameof(CheckAuthority));
            var request = new CaseRequest
            {
                IdGUID = identifierResult.IdGUID,
                CiteType = identifierResult.CaseType == CaseType.Published ? "Published" : "Unpublished",
                Title = identifierResult.TitleOnBrief,
                Date = identifierResult.DateOnBrief,
                Cites = identifierResult.Occurrences.FirstOrDefault()?.Authorities.Select(authority => authority.CleanText).ToList() ?? new List<string>()
            };
            new ValidateAuthorities(Global, new List<IdentifierResult> { identifierResult }, new List<CaseRequest> { request }).ValidateCases();
        }

        /// <summary>
        /// Shows a case in the case viewer pane: makes it the current record of the tab shown and
        /// asks the start to show the pane.
        /// </summary>
        public void ShowCaseDocument(PaneState paneState, IdentifierResult identifierResult, bool visible)
        {
            LogMessage(nameof(ShowCaseDocument));
            if (identifierResult != null)
            {
                switch (Common.SelectedTabPage.TabPage)
                {
                    case TabPageType.Exceptions:
                        Common.CurrentExceptionRecord = identifierResult;
                        break;
                    case TabPageType.Informational:
                        Common.CurrentInformationalRecord = identifierResult;
                        break;
                    default:
                        Common.CurrentIdentifierRecord = identifierResult;
                        break;
                }
            }
            CaseDocumentRequested?.Invoke(paneState, identifierResult, visible);
        }

        #endregion
    }
}
