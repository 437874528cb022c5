using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarlaDor;
using GarlaDor.Classes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using WellaRio.Processing;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace TOA.Tests
{
    /// <summary>
    /// The add-in started on a copy of the sample brief as the host starts it, its ribbon clicked
    /// as the host clicks it and each task pane it adds shown on a form. Unless asked otherwise, it
    /// begins behind the licence check: after the start the document is marked authorized.
    /// </summary>
    internal sealed class AddIn : IDisposable
    {
        /// <summary>A ribbon control as the host's callbacks receive it.</summary>
        public sealed class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id) { Id = id; }
            public string Id { get; }
            public string Tag => "";
        }

        /// <summary>
        /// Controls install the window's synchronization context on the thread; Dispose puts the
        /// earlier one back.
        /// </summary>
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;

        /// <param name="document">The document the host opens; a new copy of the brief by default.</param>
        public AddIn(bool authorized = true, Document document = null)
        {
            document = document ?? BriefDocument.OpenDocument();
            TaskPanes.PaneAdded += (sender, pane) =>
            {
                var form = new Form { Width = 600, Height = 800, Text = pane.Title };
                pane.Control.Dock = DockStyle.Fill;
                form.Controls.Add(pane.Control);
                form.Show();
            };
            Instance = new BenchlyTOA(document.Application, TaskPanes);
            Assert.Equal(StatusCode.Success, Instance.Startup().Result);
            if (authorized)
            {
                typeof(BenchlyTOA).GetField("m_IsAuthorized", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Instance, true);
                Processing.Common.IsAuthorized = true;
                Processing.RibbonControlState();
            }
        }

        public BenchlyTOA Instance { get; }
        public CustomTaskPaneCollection TaskPanes { get; } = new CustomTaskPaneCollection();
        public TOAProcessing Processing => Instance.Processing;
        public Document Document => Processing.Common.Document;

        /// <summary>Clicks a ribbon button (a toggle button pressed or released).</summary>
        public void Click(string id, bool? pressed = null)
        {
            if (pressed == null) Instance.Ribbon.OnAction(new RibbonControl(id));
            else Instance.Ribbon.OnToggle(new RibbonControl(id), pressed.Value);
            Application.DoEvents();
        }

        public bool Enabled(string id) => Instance.Ribbon.GetEnabled(new RibbonControl(id));

        /// <summary>The control of the task pane with the given title.</summary>
        public T Pane<T>(string title) where T : UserControl => (T)TaskPanes.First(pane => pane.Title == title).Control;

        public void Dispose()
        {
            foreach (CustomTaskPane pane in TaskPanes) pane.Control.FindForm()?.Close();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            SynchronizationContext.SetSynchronizationContext(m_Context);
        }
    }
}
