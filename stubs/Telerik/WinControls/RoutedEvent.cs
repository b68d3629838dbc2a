// Stand-in for Telerik UI for WinForms: events that bubble up the element tree.
using System;

namespace Telerik.WinControls
{
    public partial class RoutedEvent
    {
        public RoutedEvent(string name, Type ownerType)
        {
            Name = name;
            OwnerType = ownerType;
        }

        public string Name { get; }
        public Type OwnerType { get; }

        public static RoutedEvent Register(string name, Type ownerType) => new RoutedEvent(name, ownerType);
    }

    public partial class RoutedEventArgs : EventArgs
    {
        public RoutedEventArgs(EventArgs originalEventArgs, RoutedEvent routedEvent)
        {
            OriginalEventArgs = originalEventArgs;
            RoutedEvent = routedEvent;
        }

        public EventArgs OriginalEventArgs { get; set; }
        public RoutedEvent RoutedEvent { get; set; }
        public bool Canceled { get; set; }
    }
}
