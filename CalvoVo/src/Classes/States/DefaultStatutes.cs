/*
 * Holds the shared global object and a StateRecord for a statute authority. It adds no statute
 * behaviour beyond what StateInitialize provides, and its logging helper tags entries with this
 * file and class.
 */
using System;
using WellaRio;
using WellaRio.Processing;
using TOADAL;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOAAddInGlobals.Interfaces;
using TOAAddInGlobals.Models;

namespace CalvoVo.Classes.States
{
    public class DefaultStatutes : StateInitialize, IStateStatuteAuthority
    {
        #region Private Members

        private readonly TOAGlobal Global;

        #endregion Private Members

        #region Constructors

        public DefaultStatutes(TOAGlobal global, StateRecord stateRecord) : base(stateRecord)
        {
            // The StateRecord goes to StateInitialize, which stores it.
            Global = global;
        }

        #endregion Constructors

        #region Private Methods

        private void LogMessage(string procedureName, Exception ex = null) { TOAGlobal.LogMessage("DefaultStatutes.cs", "DefaultStatutes", procedureName, ex); }

        #endregion Private Methods
    }
}
