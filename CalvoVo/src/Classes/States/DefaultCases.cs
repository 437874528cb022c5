/*
 * Serves as a case authority tied to one StateRecord. Construction swaps the shared global's
 * validation functions for StateFunctionA, and PetitionHistory copies a looked-up petition history
 * record into an IdentifierResult. StateFunctionA yields an empty exception list, and caught
 * errors are logged under this class's name before being rethrown.
 */
using System;
using System.Collections.Generic;
using garrovio.Entities;
using WellaRio.Processing;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOAAddInGlobals.Interfaces;
using TOAAddInGlobals.Models;

namespace CalvoVo.Classes.States
{
    public class DefaultCases : StateInitialize, IStateCaseAuthority
    {
        #region Private Members

        /// <summary>
        /// The shared global object passed in by the caller, which supplies both the validation
        /// process and the petition history lookup.
        /// </summary>
        private readonly TOAGlobal Global;

        #endregion Private Members

        #region Constructors

        public DefaultCases(TOAGlobal global, StateRecord stateRecord) : base(stateRecord)
        {
            Global = global;

            // Clearing comes before registering so that StateFunctionA is the function left in
            // place; the reverse order would remove it again.
            Global.FunctionValidateProcess.ClearStateFunctions();
            Global.FunctionValidateProcess.SetStateFunction(StateFunctionA);
        }


        #endregion Constructors

        #region Public Methods

        public StatusCode PetitionHistory(TextFragment textFragment, IdentifierResult identifierResult)
        {
            try
            {
                // Null, empty or whitespace-only text, such as "  ", skips the lookup and still
                // returns OK.
                if (!string.IsNullOrWhiteSpace(textFragment.PetitionHistory))
                {
                    var petitionHistoryRecord = Global.GetPetitionHistoryRecord(textFragment);

                    // A null lookup result adds nothing, so PetitionHistories never gets a null
                    // entry from here.
                    if (petitionHistoryRecord != null)
                    {
                        identifierResult.PetitionHistories.Add(petitionHistoryRecord);
                    }
                }
                return StatusCode.OK;
            }
            catch (Exception ex)
            {
                LogMessage(nameof(PetitionHistory), ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }


        #endregion Public Methods

        #region Private Methods

        private List<ResolutionException> StateFunctionA(IdentifierResult identifierResult)
        {
            try
            {
                // A fresh empty list is returned on each call, so validation reports no resolution
                // exceptions for this authority.
                return new List<ResolutionException>();
            }
            catch (Exception ex)
            {
                LogMessage(nameof(StateFunctionA), ex);
                throw;
            }
        }

        private void LogMessage(string procedureName, Exception ex = null) { TOAGlobal.LogMessage("DefaultCases.cs", "DefaultCases", procedureName, ex); }

        #endregion Private Methods
    }
}
