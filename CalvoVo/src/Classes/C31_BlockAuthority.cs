using WellaRio;
using WellaRio.Processing;

namespace CalvoVo.Classes
{
    /// <summary>
    /// Field order left, top, right, bottom sets the struct's memory layout; reordering changes it.
    /// </summary>
    public struct tagRECT
    {
        #region public Members

        public int left;
        public int top;
        public int right;
        public int bottom;

        #endregion
    }
}

namespace GarlaDor.Classes
{
    public enum FormatOptions
    {
        /// <summary>
        /// The explicit -1 keeps Unassigned apart from the implicit values, NewSettings 0 and
        /// Default 1.
        /// </summary>
        Unassigned = -1,
        NewSettings,
        Default
    }

    public enum BackwardScanMode
    {
        /// <summary>
        /// None is 0, so a default value of this enum means no scan.
        /// </summary>
        None,
        NonTitleText,
        TitleText
    };

}
