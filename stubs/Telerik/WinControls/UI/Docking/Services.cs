// Stand-in for the RadDock service model that the in-commit DragDropService
// (src/Telerik/WinControls/UI/Docking) derives from: a service bound to a RadDock, a service with
// a start/stop life cycle, and the redock memory of floating sizes. Written from that file's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.WinControls.UI.Docking
{
    public enum ServiceOrder
    {
        Default
    }

    public enum ServiceState
    {
        Initial,
        Working,
        Stopped
    }

    /// <summary>A feature of a RadDock; the dock manager registers it and hands itself in.</summary>
    public abstract class RadDockService : IDisposable
    {
        private RadDock dockManager;
        private EventHandlerList events;

        public RadDock DockManager
        {
            get { return this.dockManager; }
            internal set
            {
                if (this.dockManager == value)
                {
                    return;
                }
                this.dockManager = value;
                this.OnDockManagerChanged();
            }
        }

        public virtual bool AvailableAtDesignTime
        {
            get { return false; }
        }

        public bool IsDisposed { get; private set; }

        public bool Disposing { get; private set; }

        protected EventHandlerList Events
        {
            get
            {
                if (this.events == null)
                {
                    this.events = new EventHandlerList();
                }
                return this.events;
            }
        }

        protected bool DockManagerDesignMode
        {
            get { return this.dockManager != null && this.dockManager.Site != null && this.dockManager.Site.DesignMode; }
        }

        public virtual bool CanOperate()
        {
            return this.dockManager != null && !this.IsDisposed && (!this.DockManagerDesignMode || this.AvailableAtDesignTime);
        }

        protected virtual void OnDockManagerChanged()
        {
        }

        protected virtual void DisposeManagedResources()
        {
            if (this.events != null)
            {
                this.events.Dispose();
                this.events = null;
            }
        }

        public void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.Disposing = true;
            this.DisposeManagedResources();
            this.Disposing = false;
            this.IsDisposed = true;
        }
    }

    public class StateServiceStoppingEventArgs : CancelEventArgs
    {
        public StateServiceStoppingEventArgs(bool commit)
        {
            this.Commit = commit;
        }

        public bool Commit { get; set; }
    }

    /// <summary>A service that runs between Start(context) and Stop(commit), as a drag does.</summary>
    public abstract class StateService : RadDockService
    {
        private ServiceState state = ServiceState.Initial;
        private object context;

        public ServiceState State
        {
            get { return this.state; }
        }

        public object Context
        {
            get { return this.context; }
        }

        public void Start(object context)
        {
            if (this.state == ServiceState.Working || !this.CanStart(context))
            {
                return;
            }
            this.SetContext(context);
            this.state = ServiceState.Working;
            this.PerformStart();
        }

        public void Stop(bool commit)
        {
            if (this.state != ServiceState.Working)
            {
                return;
            }
            StateServiceStoppingEventArgs args = new StateServiceStoppingEventArgs(commit);
            this.OnStopping(args);
            if (args.Cancel)
            {
                return;
            }
            if (args.Commit)
            {
                this.Commit();
            }
            this.PerformStop();
        }

        protected virtual bool CanStart(object context)
        {
            return this.CanOperate() && this.IsContextValid(context);
        }

        protected virtual bool IsContextValid(object context)
        {
            return context != null;
        }

        protected void SetContext(object context)
        {
            this.context = context;
        }

        protected virtual void PerformStart()
        {
        }

        protected virtual void PerformStop()
        {
            this.context = null;
            this.state = ServiceState.Stopped;
        }

        protected virtual void Commit()
        {
        }

        /// <summary>Runs before the service stops; setting Cancel keeps it working.</summary>
        protected virtual void OnStopping(StateServiceStoppingEventArgs e)
        {
        }
    }

    /// <summary>What a window was like in a dock state it has left.</summary>
    public class RedockState
    {
        public RedockState(DockWindow window, DockState dockState)
        {
            this.Window = window;
            this.DockState = dockState;
        }

        public DockWindow Window { get; private set; }

        public DockState DockState { get; private set; }
    }

    public class RedockFloatingState : RedockState
    {
        public RedockFloatingState(DockWindow window, FloatingWindow floatingWindow)
            : base(window, DockState.Floating)
        {
            this.FloatingWindow = floatingWindow;
        }

        public FloatingWindow FloatingWindow { get; private set; }
    }

    /// <summary>Remembers, per window and dock state, where the window was, so it can go back there.</summary>
    public class RedockService : RadDockService
    {
        private readonly Dictionary<KeyValuePair<DockWindow, DockState>, RedockState> states =
            new Dictionary<KeyValuePair<DockWindow, DockState>, RedockState>();

        public void SaveState(RedockState state)
        {
            this.states[new KeyValuePair<DockWindow, DockState>(state.Window, state.DockState)] = state;
        }

        public RedockState GetState(DockWindow window, DockState state, bool remove)
        {
            KeyValuePair<DockWindow, DockState> key = new KeyValuePair<DockWindow, DockState>(window, state);
            RedockState result;
            if (!this.states.TryGetValue(key, out result))
            {
                return null;
            }
            if (remove)
            {
                this.states.Remove(key);
            }
            return result;
        }

        protected override void DisposeManagedResources()
        {
            this.states.Clear();
            base.DisposeManagedResources();
        }
    }
}
