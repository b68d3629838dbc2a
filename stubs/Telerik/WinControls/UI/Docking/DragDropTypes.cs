// Stand-in for the RadDock drag-and-drop types that the in-commit DragDropService
// (src/Telerik/WinControls/UI/Docking) names: its modes, contexts, event arguments, the
// transaction it hands to the dock manager, and the helpers it queries. Written from its calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public enum DragDropMode
    {
        Auto,
        Immediate,
        Preview
    }

    public enum DragDropBehavior
    {
        Auto
    }

    public enum DragDropContext
    {
        Invalid,
        ToolWindow,
        DocumentWindow,
        ToolTabStrip,
        FloatingWindow
    }

    /// <summary>The five docking guides; the values index DragDropService's guide array.</summary>
    public enum DockingGuidesPosition
    {
        Left,
        Top,
        Right,
        Bottom,
        Center
    }

    /// <summary>Marks the windows a drag may start from.</summary>
    public interface IDockWindow
    {
    }

    public class DragDropHitTestEventArgs : EventArgs
    {
        public DragDropHitTestEventArgs(SplitPanel dropTarget, DockingGuideHitTest hitTest)
        {
            this.DropTarget = dropTarget;
            this.HitTest = hitTest;
        }

        public SplitPanel DropTarget { get; private set; }

        public DockingGuideHitTest HitTest { get; set; }
    }

    public delegate void DragDropHitTestEventHandler(object sender, DragDropHitTestEventArgs e);

    public class DragDropTargetEventArgs : EventArgs
    {
        public DragDropTargetEventArgs(SplitPanel dropTarget)
        {
            this.DropTarget = dropTarget;
        }

        public SplitPanel DropTarget { get; set; }
    }

    public delegate void DragDropTargetEventHandler(object sender, DragDropTargetEventArgs e);

    /// <summary>A change of the dock manager's layout, run by RadDock.RegisterTransaction.</summary>
    public abstract class RadDockTransaction
    {
        protected RadDockTransaction(DockState targetState)
        {
            this.TargetState = targetState;
        }

        public DockState TargetState { get; private set; }
    }

    /// <summary>
    /// The drop a drag ends with: the dragged window (or every window of the dragged container)
    /// goes to the position beside the target panel (the whole dock manager when null).
    /// </summary>
    public class DragDropTransaction : RadDockTransaction
    {
        public DragDropTransaction(DockState state, DockWindow associatedWindow, SplitPanel draggedContainer, SplitPanel target, DockPosition position)
            : base(state)
        {
            this.AssociatedWindow = associatedWindow;
            this.DraggedContainer = draggedContainer;
            this.Target = target;
            this.Position = position;
        }

        public DockWindow AssociatedWindow { get; private set; }

        public SplitPanel DraggedContainer { get; private set; }

        public SplitPanel Target { get; private set; }

        public DockPosition Position { get; private set; }

        /// <summary>The windows that move: the dragged window, else all windows of the dragged container.</summary>
        public List<DockWindow> GetWindows(RadDock manager)
        {
            if (this.AssociatedWindow != null)
            {
                return new List<DockWindow> { this.AssociatedWindow };
            }
            return DockHelper.GetDockWindows(this.DraggedContainer, true, manager);
        }
    }

    public static class DockHelper
    {
        public static AllowedDockState GetAllowedDockState(DockState state)
        {
            switch (state)
            {
                case DockState.Docked:
                    return AllowedDockState.Docked;
                case DockState.TabbedDocument:
                    return AllowedDockState.TabbedDocument;
                case DockState.AutoHide:
                    return AllowedDockState.AutoHide;
                case DockState.Floating:
                    return AllowedDockState.Floating;
                default:
                    return AllowedDockState.Hidden;
            }
        }

        public static List<DockWindow> GetDockWindows(Control parent, bool recursive, RadDock manager)
        {
            List<DockWindow> result = new List<DockWindow>();
            foreach (DockWindow window in ControlHelper.GetChildControls<DockWindow>(parent, recursive))
            {
                if (manager == null || GetDockManager(window) == manager)
                {
                    result.Add(window);
                }
            }
            return result;
        }

        /// <summary>The dock a window belongs to, also while it floats outside it.</summary>
        public static RadDock GetDockManager(DockWindow window)
        {
            FloatingWindow floating = window.FloatingParent;
            return floating != null ? floating.DockManager : window.DockManager;
        }
    }
}
