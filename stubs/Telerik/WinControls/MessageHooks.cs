// Stand-in for the Telerik message hooks and native helpers that the in-commit DragDropService
// (src/Telerik/WinControls/UI/Docking) drives a drag with. Written from that file's calls: the
// filter feeds the application's messages to its listeners through an IMessageFilter, and the
// native calls fall back to managed behaviour where user32/dwmapi are absent (Mono on Linux).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    [Flags]
    public enum InstalledHook
    {
        None = 0,
        GetMessage = 1,
        CallWndProc = 2
    }

    public enum MessagePreviewResult
    {
        NotProcessed,
        Processed,
        ProcessedNoDispatch
    }

    public enum SystemMessage
    {
        None
    }

    /// <summary>A listener that sees the application's messages before they are dispatched.</summary>
    public interface IMessageListener
    {
        InstalledHook DesiredHook { get; }

        MessagePreviewResult PreviewMessage(ref Message msg);

        void PreviewWndProc(Message msg);

        void PreviewSystemMessage(SystemMessage message, Message msg);
    }

    /// <summary>Hands every message of the application's loop to the registered listeners.</summary>
    public class RadMessageFilter : IMessageFilter
    {
        private static readonly RadMessageFilter instance = new RadMessageFilter();
        private readonly List<IMessageListener> listeners = new List<IMessageListener>();
        private bool installed;

        public static RadMessageFilter Instance
        {
            get { return instance; }
        }

        public void AddListener(IMessageListener listener)
        {
            if (listener == null || this.listeners.Contains(listener))
            {
                return;
            }
            this.listeners.Add(listener);
            if (!this.installed)
            {
                Application.AddMessageFilter(this);
                this.installed = true;
            }
        }

        public void RemoveListener(IMessageListener listener)
        {
            this.listeners.Remove(listener);
            if (this.listeners.Count == 0 && this.installed)
            {
                Application.RemoveMessageFilter(this);
                this.installed = false;
            }
        }

        /// <summary>
        /// In this stub both hook kinds are served from the application's message loop, so
        /// PreviewWndProc sees only messages that pass through that loop, not ones sent straight to
        /// a window procedure as a call-window hook would see them; PreviewSystemMessage is never
        /// called.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            bool handled = false;
            foreach (IMessageListener listener in this.listeners.ToArray())
            {
                if ((listener.DesiredHook & InstalledHook.CallWndProc) != 0)
                {
                    listener.PreviewWndProc(m);
                }
                if ((listener.DesiredHook & InstalledHook.GetMessage) != 0 &&
                    listener.PreviewMessage(ref m) == MessagePreviewResult.ProcessedNoDispatch)
                {
                    handled = true;
                }
            }
            return handled;
        }
    }

    public static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool User32ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "GetCapture")]
        private static extern IntPtr User32GetCapture();

        /// <summary>
        /// Where user32 cannot be loaded, capture is dropped from the first control found holding
        /// it under the open forms, and true is returned even when no control holds it.
        /// </summary>
        public static bool ReleaseCapture()
        {
            try
            {
                return User32ReleaseCapture();
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                Control captured = FindCapturingControl();
                if (captured != null)
                {
                    captured.Capture = false;
                }
                return true;
            }
        }

        public static IntPtr GetCapture()
        {
            try
            {
                return User32GetCapture();
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                Control captured = FindCapturingControl();
                return captured != null ? captured.Handle : IntPtr.Zero;
            }
        }

        private static Control FindCapturingControl()
        {
            foreach (Form form in Application.OpenForms)
            {
                Control found = FindCapturingControl(form);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static Control FindCapturingControl(Control parent)
        {
            if (parent.Capture)
            {
                return parent;
            }
            foreach (Control child in parent.Controls)
            {
                Control found = FindCapturingControl(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public static class DWMAPI
    {
        [DllImport("dwmapi.dll")]
        private static extern int DwmIsCompositionEnabled(out bool enabled);

        /// <summary>Whether the desktop composes windows; false where there is no dwmapi.</summary>
        public static bool IsCompositionEnabled
        {
            get
            {
                try
                {
                    bool enabled;
                    return DwmIsCompositionEnabled(out enabled) == 0 && enabled;
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                {
                    return false;
                }
            }
        }
    }

    public static class ControlHelper
    {
        public static List<T> GetChildControls<T>(Control parent) where T : Control
        {
            return GetChildControls<T>(parent, false);
        }

        public static List<T> GetChildControls<T>(Control parent, bool recursive) where T : Control
        {
            List<T> result = new List<T>();
            if (parent != null)
            {
                Collect(parent, recursive, result);
            }
            return result;
        }

        private static void Collect<T>(Control parent, bool recursive, List<T> result) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T match = child as T;
                if (match != null)
                {
                    result.Add(match);
                }
                if (recursive)
                {
                    Collect(child, true, result);
                }
            }
        }
    }

    public static class ResourceHelper
    {
        /// <summary>A cursor read from a resource of the type's assembly; null when there is no such resource.</summary>
        public static Cursor CursorFromResource(Type type, string resourceName)
        {
            using (Stream stream = type.Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return null;
                }
                MemoryStream copy = new MemoryStream();
                stream.CopyTo(copy);
                copy.Position = 0;
                return new Cursor(copy);
            }
        }
    }
}

namespace Telerik.WinControls.RadThemes.ResourceInitializer
{
}
