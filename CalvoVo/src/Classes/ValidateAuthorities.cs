using garrovio;
using garrovio.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using WellaRio.Processing;
using ResolutionExceptionLevel = TOAAddInGlobals.ResolutionExceptionLevel;

namespace CalvoVo.Classes
{
    /// <summary>
    /// The online check of cases: sends the cases to the case service, writes what it found back
    /// into the rows (search result and resolution status), then runs the validation steps that
    /// give each row its resolution exceptions.
    /// </summary>
    public class ValidateAuthorities
    {
        #region Private Members

        private readonly TOAGlobal Global;
        private readonly List<IdentifierResult> m_Rows;
        private readonly List<CaseRequest> m_Cases;

        #endregion

        #region Constructor

        /// <summary>
        /// The rows and the requests built from them; a request belongs to the row with its IdGUID.
        /// </summary>
        public ValidateAuthorities(TOAGlobal global, List<IdentifierResult> rows, List<CaseRequest> cases)
        {
            Global = global;
            m_Rows = rows ?? new List<IdentifierResult>();
            m_Cases = cases ?? new List<CaseRequest>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Checks the cases among the rows through the case service at the address the signed-in
        /// licence holds. Rows that are not cases are left as they are.
        /// </summary>
        public StatusCode ValidateCases()
        {
            LogMessage(nameof(ValidateCases));
            try
            {
                List<IdentifierResult> rows = m_Rows.Where(row => TOAGlobal.IsCaseAuthority(row.AuthorityType)).ToList();
                List<CaseRequest> cases = m_Cases.Where(request => rows.Exists(row => TOAGlobal.CompareString(row.IdGUID, request.IdGUID))).ToList();
                if (cases.Count == 0)
                {
                    return StatusCode.Success;
                }

                var apiClient = new ApiClientImpl(new Config(GarlaDor.Globals.BenchlyTOA?.BenchlyEnvironment));
                List<CaseResult> results = apiClient.ValidateCases(cases) ?? new List<CaseResult>();

                foreach (IdentifierResult row in rows.Where(item => cases.Exists(request => TOAGlobal.CompareString(request.IdGUID, item.IdGUID))))
                {
                    CaseResult result = results.Find(item => TOAGlobal.CompareString(item.CaseRequest?.IdGUID, row.IdGUID));
                    row.SearchResult = result?.SearchResult;
                    Global.ValidateIdentifier(row);

                    bool found = row.SearchResult != null && row.SearchResult.Indexes.Count > 0;
                    row.ResolutionStatus = !found ? ResolutionStatus.NotFound
                        : row.ResolutionExceptionLevel >= ResolutionExceptionLevel.Warning ? ResolutionStatus.NotResolvedWithCandidates
                        : ResolutionStatus.Resolved;
                }

                Global.RefreshAuthorityDataSources();
                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage(nameof(ValidateCases), ex);
                return StatusCode.Error;
            }
        }

        #endregion

        #region Private Methods

        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage("ValidateAuthorities.cs", "ValidateAuthorities", procedureName, ex);
        }

        #endregion
    }
}
