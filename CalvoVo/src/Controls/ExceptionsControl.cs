/*
 * Read-only grid bound to the ExceptionId, Level and Message fields, of which the designer marks
 * only Message visible; it exposes the grid through FormGrid and registers as GridType.Exception.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using TOAAddInGlobals;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace CalvoVo.Controls
{
    public partial class ExceptionsControl : GridBaseControl
    {
        public ExceptionsControl()
        {
            InitializeComponent();
            this.GridType = GridType.Exception;
        }
        
        internal override void AssignEvents()
        {
           
        }

        internal override void ControlState()
        {
            
        }

        /// <summary>
        /// Browsable(false) keeps this property out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public DevExpress.XtraGrid.GridControl FormGrid
        {
            get { return Grid; }
        }
    }
}
