// Stand-in for Telerik UI for WinForms: a named, typed key of the RadObject property bag.
using System;
using System.Collections.Generic;

namespace Telerik.WinControls
{
    public partial class RadProperty
    {
        private static readonly Dictionary<string, RadProperty> registered = new Dictionary<string, RadProperty>();

        public RadProperty(string name, Type propertyType, Type ownerType, object defaultValue)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            DefaultValue = defaultValue;
        }

        public string Name { get; }
        public Type PropertyType { get; }
        public Type OwnerType { get; }
        public object DefaultValue { get; }
        public string FullName => OwnerType.FullName + "." + Name;

        public static RadProperty Register(string name, Type propertyType, Type ownerType, object defaultValue)
        {
            var property = new RadProperty(name, propertyType, ownerType, defaultValue);
            lock (registered) registered[property.FullName] = property;
            return property;
        }

        public override string ToString() => Name;
    }

    public partial class RadPropertyChangedEventArgs : EventArgs
    {
        public RadPropertyChangedEventArgs(RadProperty property, object oldValue, object newValue)
        {
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public RadProperty Property { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public delegate void RadPropertyChangedEventHandler(object sender, RadPropertyChangedEventArgs e);
}
