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
}
