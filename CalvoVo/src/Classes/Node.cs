using System.Collections.Generic;
using DevExpress.XtraTreeList;

namespace CalvoVo.Classes
{
    /// <summary>
    /// One row of an unbound tree list: its cell values by column position and its child rows.
    /// A node built with a parent adds itself to that parent's children; the root (no parent, no
    /// cells) is the tree list's data source and its children are the top-level rows.
    /// </summary>
    public class Node : TreeList.IVirtualTreeListData
    {
        #region Class Global Variables

        private readonly Node m_Parent = null;
        private readonly List<Node> m_Children = new List<Node>();
        private readonly object[] m_Cells = null;

        #endregion

        #region Class Constructors

        /// <summary>
        /// The cells are in the tree list's column order (the column's AbsoluteIndex).
        /// </summary>
        public Node(Node parent, object[] data)
        {
            m_Parent = parent;
            m_Cells = data;

            m_Parent?.m_Children.Add(this);
        }

        #endregion

        #region TreeList.IVirtualTreeListData

        void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            info.Children = m_Children;
        }

        /// <summary>
        /// A column past the end of the cells (or the root's missing cells) has no value.
        /// </summary>
        void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            int index = info.Column.AbsoluteIndex;
            info.CellData = (m_Cells != null && index >= 0 && index < m_Cells.Length) ? m_Cells[index] : null;
        }

        void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
            int index = info.Column.AbsoluteIndex;
            if (m_Cells != null && index >= 0 && index < m_Cells.Length)
            {
                m_Cells[index] = info.NewCellData;
            }
        }

        #endregion
    }
}
