using GarlaDor.Classes;

namespace GarlaDor
{
    /// <summary>
    /// The add-in object, as the add-in's parts reach it. CyvitiaTOA is the older name of the
    /// same object.
    /// </summary>
    public static class Globals
    {
        public static BenchlyTOA BenchlyTOA { get; internal set; }
        public static BenchlyTOA CyvitiaTOA => BenchlyTOA;
    }

    /// <summary>
    /// The add-in: it starts and stops with Word and holds the processing object of the active
    /// document.
    /// </summary>
    public partial class BenchlyTOA
    {
        /// <summary>
        /// The environment of the web API: "dev" names this machine.
        /// </summary>
        public string BenchlyEnvironment { get; } = "dev";

        /// <summary>
        /// The processing object of the active document.
        /// </summary>
        public TOAProcessing Processing => TOAProcessing.GetInstance(TOAProcessing.ActiveDocumentId);
    }
}
