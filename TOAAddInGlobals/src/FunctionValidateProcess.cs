/*
 * Runs a configurable set of validation delegates against one identifier result, gathers the
 * ResolutionException records they return and sets the result's level to the highest error level
 * found. Federal delegates are registered first and form the base list. A State delegate whose
 * name matches a Federal one, once the prefix is swapped, takes that Federal delegate's slot;
 * otherwise it runs after all the Federal ones. The merged list is rebuilt on every Execute call,
 * so registrations made between calls take effect on the next run.
 */
using garrovio.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TOAAddInGlobals
{
    /// <summary>
    /// Coordinates a sets of verification and validation functions that are executed
    /// against a given case. This provides strict control over the function and ideally
    /// the code can be easily unit tested against a complete set of role state and
    /// federal cases.
    /// </summary>
    public class FunctionValidateProcess
    {
        /// <summary>
        /// Prefixes are matched case-sensitively when a delegate is registered (StartsWith), but
        /// case-insensitively when a State delegate is paired with a Federal one.
        /// </summary>
        private const string FederalPrefix = "Federal";
        private const string StatePrefix = "State";

        public delegate List<ResolutionException> FunctionDelegate(Models.IdentifierResult identifierResult);

        private readonly List<FunctionDelegate> m_FederalFunctions = new List<FunctionDelegate>();
        private readonly List<FunctionDelegate> m_StateFunctions = new List<FunctionDelegate>();

        /// <summary>
        /// A single buffer is reused by every Execute call and cleared at its start, and Execute
        /// returns this same instance, so a caller that keeps the returned list sees it emptied and
        /// refilled by the next call.
        /// </summary>
        private readonly List<ResolutionException> m_ResolutionExceptions = new List<ResolutionException>();

        public List<Models.IdentifierResult> IdentifierResults { get; } = new List<Models.IdentifierResult>();

        public FunctionValidateProcess() { }

        public void ClearFederalFunctions()
        {
            m_FederalFunctions.Clear();
        }

        public void SetFederalFunction(FunctionDelegate functionDelegate)
        {
            if (functionDelegate == null)
            {
                return;
            }

            // A null delegate was already ignored above; a delegate whose method name lacks the
            // "Federal" prefix throws, which lets the prefix swap in FederalAndStateDelegates pair
            // it with a State override.
            if (NameException(functionDelegate, FederalPrefix))
            {
                throw new ArgumentException("Invalid naming convention for Federal Delegate");
            }

            m_FederalFunctions.Add(functionDelegate);
        }

        public void ClearStateFunctions()
        {
            m_StateFunctions.Clear();
        }

        public void SetStateFunction(FunctionDelegate functionDelegate)
        {
            if (functionDelegate == null)
            {
                return;
            }

            if (NameException(functionDelegate, StatePrefix))
            {
                throw new ArgumentException("Invalid naming convention for State Delegate");
            }

            m_StateFunctions.Add(functionDelegate);
        }

        public List<ResolutionException> Execute(Models.IdentifierResult identifierResult)
        {
            m_ResolutionExceptions.Clear();
            var functions = FederalAndStateDelegates();

            foreach (var functionDelegate in functions)
            {
                // Delegates run in merged order: Federal delegates in registration order, with
                // State overrides in their slots, then the unmatched State delegates.
                m_ResolutionExceptions.AddRange(functionDelegate(identifierResult));
            }

            // Max throws on an empty sequence, hence the count check; for example, records with
            // levels 1 and 3 give level 3 cast to the enum, and no records give None.
            identifierResult.ResolutionExceptionLevel = m_ResolutionExceptions.Count > 0
                ? (ResolutionExceptionLevel)m_ResolutionExceptions.Max(record => record.ErrorLevel)
                : ResolutionExceptionLevel.None;

            return m_ResolutionExceptions;
        }

        /// <summary>
        /// Federal delegates are copied first in the same order, so an index into
        /// m_FederalFunctions is also an index here. For each State delegate, every "State" in its
        /// name becomes "Federal" (StateCheckDate becomes FederalCheckDate) and that name is looked
        /// up; a hit replaces the Federal delegate at that position and a miss appends. If two
        /// State delegates map to the same Federal one, the later registration wins.
        /// </summary>
        private List<FunctionDelegate> FederalAndStateDelegates()
        {
            var funcDelegates = new List<FunctionDelegate>();

            funcDelegates.AddRange(m_FederalFunctions);

            for (int i = 0; i < m_StateFunctions.Count; i++)
            {
                string method = m_StateFunctions[i].Method.Name;
                int index = FindFunction(method.Replace(StatePrefix, FederalPrefix));

                if (index >= 0)
                {
                    funcDelegates[index] = m_StateFunctions[i];
                }
                else
                {
                    funcDelegates.Add(m_StateFunctions[i]);
                }
            }

            return funcDelegates;
        }

        private int FindFunction(string functionName)
        {
            // Find returns the first case-insensitive match or null, and IndexOf(null) yields -1
            // because null delegates are never stored.
            var functionDelegate = m_FederalFunctions.Find(function => string.Compare(function.Method.Name, functionName, true) == 0);
            return m_FederalFunctions.IndexOf(functionDelegate);
        }

        private bool NameException(FunctionDelegate functionDelegate, string prefix)
        {
            if (functionDelegate == null)
            {
                return true;
            }

            return !functionDelegate.Method.Name.StartsWith(prefix);
        }
    }
}
