using System.Collections.Generic;
using garrovio.Entities;

namespace garrovio.Commands
{
    /// <summary>
    /// Attempts to get the CaseResults provided in the requests. Any exception is a failure.
    /// </summary>
    public class ValidateCasesCommand
    {
        /// <summary>
        /// Posts to an empty path, so the client's base address must point at the case validation
        /// endpoint itself; exceptions reach the caller.
        /// </summary>
        public static List<CaseResult> ValidateCases(List<CaseRequest> cases, RestClient webServiceClient)
        {
            return webServiceClient.MakeRequest<List<CaseResult>>("", HttpVerb.POST, cases);
        }
    }
}
