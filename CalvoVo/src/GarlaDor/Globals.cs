namespace GarlaDor
{
    /// <summary>
    /// The add-in object, as the add-in's parts reach it: both names the code uses reach the
    /// same object.
    /// </summary>
    public static class Globals
    {
        public static BenchlyTOA BenchlyTOA { get; internal set; }
        public static BenchlyTOA CyvitiaTOA => BenchlyTOA;
    }
}
