/*
 * Lazily creates one shared object that holds a ResourceManager over the
 * "Microsoft.VisualBasic.PowerPacks" resources in the assembly defining LineShape, and serves
 * string lookups through static members. GetLoader builds that object on first use, under a lock
 * object that is itself published with Interlocked.CompareExchange. GetString returns the named
 * resource text. When arguments are passed, it first shortens each overly long argument and then
 * formats the text with the invariant culture. The constants are the resource key names used with
 * these lookups.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Microsoft.VisualBasic.PowerPacks
{
    internal sealed class SRes
    {
        private static SRes m_Loader;

        public static ResourceManager Resources
        {
            get
            {
                // Goes through GetLoader, so reading this property is enough to create the shared
                // instance.
                return GetLoader().m_Resources;
            }
        }

        private static CultureInfo Culture
        {
            get
            {
                // Formatting uses the invariant culture, so the thread's current culture does not
                // change how numbers or dates in the arguments appear.
                return CultureInfo.InvariantCulture;
            }
        }

        private ResourceManager m_Resources;

        internal SRes()
        {
            m_Resources = new ResourceManager("Microsoft.VisualBasic.PowerPacks", typeof(LineShape).Assembly);
        }

        private static object m_InternalSyncObject;

        private static object InternalSyncObject
        {
            get
            {
                if (m_InternalSyncObject == null)
                {
                    object o = new object();
                    // The object is stored only if the field is still null. A thread that loses
                    // the race drops its own object, and the read below returns the winner's
                    // object, so every caller locks on the same instance.
                    Interlocked.CompareExchange(ref m_InternalSyncObject, o, null);
                }
                return m_InternalSyncObject;
            }
        }

        private static SRes GetLoader()
        {
            if (m_Loader == null)
            {
                lock (InternalSyncObject)
                {
                    // Checked again inside the lock: a thread that waited on the lock must not
                    // replace an instance that another thread created in the meantime.
                    if (m_Loader == null)
                    {
                        m_Loader = new SRes();
                    }
                }
            }
            return m_Loader;
        }

        public static string GetString(string name, params object[] args)
        {
            SRes loader = GetLoader();
            if (loader == null) return null;
            string value = loader.m_Resources.GetString(name);
            if (args != null && args.Length > 0)
            {
                // Each argument is converted to text only to measure its length. Arguments that
                // are short enough stay as the original objects, so their format specifiers still
                // apply.
                for (int i = 0; i <= args.Length - 1; i++)
                {
                    string str = Convert.ToString(args[i]);
                    if (str != null && str.Length > 1024)
                    {
                        // The truncated text is 1021 characters plus "...", which is exactly 1024;
                        // for example, a 5000-character argument becomes 1024 characters. This
                        // writes into the args array, so a caller that passed its own array sees
                        // the shortened string.
                        args[i] = str.Substring(0, 1021) + "...";
                    }
                }
                return string.Format(Culture, value, args);
            }
            // Without arguments the text is returned as stored, and braces in it are not treated
            // as format items.
            return value;
        }

        public static string GetString(string name)
        {
            SRes loader = GetLoader();
            if (loader == null) return null;
            return loader.m_Resources.GetString(name);
        }

        // Resource Keys
        public const string CatAccessibility = "CatAccessibility";
        public const string CatAction = "CatAction";
        public const string CatAppearance = "CatAppearance";
        public const string CatBehavior = "CatBehavior";
        public const string CatData = "CatData";
        public const string CatDesign = "CatDesign";
        public const string CatDragDrop = "CatDragDrop";
        public const string CatFocus = "CatFocus";
        public const string CatKey = "CatKey";
        public const string CatLayout = "CatLayout";
        public const string CatMouse = "CatMouse";
        public const string CatPropertyChanged = "CatPropertyChanged";
        public const string CommandSetAddEvent = "CommandSetAddEvent";
        public const string CommandSetAlignByPrimary = "CommandSetAlignByPrimary";
        public const string CommandSetAlignToGrid = "CommandSetAlignToGrid";
        public const string CommandSetBringToFront = "CommandSetBringToFront";
        public const string CommandSetCut = "CommandSetCut";
        public const string CommandSetDelete = "CommandSetDelete";
        public const string CommandSetFormatSpacing = "CommandSetFormatSpacing";
        public const string CommandSetMoveShape = "CommandSetMoveShape";
        public const string CommandSetMoveShapes = "CommandSetMoveShapes";
        public const string CommandSetPaste = "CommandSetPaste";
        public const string CommandSetResizeShape = "CommandSetResizeShape";
        public const string CommandSetResizeShapes = "CommandSetResizeShapes";
        public const string CommandSetSendToBack = "CommandSetSendToBack";
        public const string CommandSetSize = "CommandSetSize";
        public const string CommandSetSizeToGrid = "CommandSetSizeToGrid";
        public const string WindowsFormsCommandCenterX = "WindowsFormsCommandCenterX";
        public const string WindowsFormsCommandCenterY = "WindowsFormsCommandCenterY";
        public const string ExceptionArgumentItem = "ExceptionArgumentItem";
        public const string ExceptionArgumentTargetBounds = "ExceptionArgumentTargetBounds";
        public const string ExceptionCollectionMethodAdd = "ExceptionCollectionMethodAdd";
        public const string ExceptionCollectionMethodChildIndex = "ExceptionCollectionMethodChildIndex";
        public const string ToolboxMessageBoxText = "ToolboxMessageBoxText";
    }
}
