
/*
 * Task pane dock position, defaulting to Left, with left, top, height and width all starting at 0.
 */
namespace TOAAddInGlobals.Models
{
    public class TaskPaneStateRecord
    {
        public TaskPaneDockPosition DockPosition { get; set; } = TaskPaneDockPosition.Left;

        public int Left { get; set; }
        public int Top { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
