/*
 * Helpers over every binding of a binding manager: one stops controls writing changes back to the
 * data source, the other pushes the current control values on demand.
 */
using System.Windows.Forms;

namespace WellaRio.Processing
{
    public static class DataBinding
    {
        public static void SuspendTwoWayBinding(BindingManagerBase bindingManager)
        {
            if (bindingManager == null) throw new System.ArgumentNullException("BindingManager");

            foreach (Binding bind in bindingManager.Bindings)
            {
                bind.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            }
        }

        public static void UpdateDataBoundObject(BindingManagerBase bindingManager)
        {
            if (bindingManager == null) throw new System.ArgumentNullException("BindingManager");

            foreach (Binding bind in bindingManager.Bindings)
            {
                // WriteValue writes even when the update mode is Never, as SuspendTwoWayBinding
                // sets it.
                bind.WriteValue();
            }
        }
    }
}
