/*
 * Declares one operation that takes a TextFragment and IdentifierResult and returns a StatusCode.
 */
using WellaRio.Processing;
using Microsoft.Office.Interop.Word;
using TOAAddInGlobals.Models;

namespace TOAAddInGlobals.Interfaces
{
    public interface IStateCaseAuthority
    {
        StatusCode PetitionHistory(TextFragment textFragment, IdentifierResult identifierResult);
    }
}
