/*
 * Four integer rectangle edges stored as public fields in the order left, top, right, bottom.
 */
using WellaRio;
using WellaRio.Processing;

namespace CalvoVo.Classes
{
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
