/*
 * Internal two-value choice between moving a citation or moving an occurrence.
 */
using CalvoVo.Classes;
using CalvoVo.Controls;
using System.Windows.Forms;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Forms
{
    internal enum MoveChoice
    {
        MoveCitation,
        MoveOccurrence
    }

}
