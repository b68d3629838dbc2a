// Stand-in for Telerik UI for WinForms: the property bag under every element. A value set locally wins;
// else a bound source's value; else an inherited value (for inherited properties); else the default.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.WinControls
{
    public partial class RadObject : INotifyPropertyChanged, IDisposable
    {
        private readonly Dictionary<RadProperty, object> localValues = new Dictionary<RadProperty, object>();
        private Dictionary<RadProperty, KeyValuePair<RadObject, RadProperty>> bindings;

        public event PropertyChangedEventHandler PropertyChanged;
        public event RadPropertyChangedEventHandler RadPropertyChanged;

        public bool IsDisposed { get; private set; }
        public bool IsDisposing { get; private set; }

        public virtual object GetValue(RadProperty property)
        {
            if (localValues.TryGetValue(property, out var value)) return value;
            if (bindings != null && bindings.TryGetValue(property, out var source)) return source.Key.GetValue(source.Value);
            var inherited = GetInheritedValue(property);
            return inherited ?? property.DefaultValue;
        }

        /// <summary>The value of an inherited property (font, fore colour) from the parent; null when none.</summary>
        protected virtual object GetInheritedValue(RadProperty property) => null;

        public bool IsLocalValueSet(RadProperty property) => localValues.ContainsKey(property);

        public virtual void SetValue(RadProperty property, object value)
        {
            var old = GetValue(property);
            localValues[property] = value;
            if (!Equals(old, value)) RaisePropertyChanged(property, old, value);
        }

        public void ResetValue(RadProperty property) => ResetValue(property, ValueResetFlags.All);

        /// <summary>
        /// Any one of the Local, Style or Animation flags removes the local value here, since this
        /// stub keeps no style or animation values; in Telerik each flag resets only its own kind
        /// of value.
        /// </summary>
        public virtual void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if ((flags & (ValueResetFlags.Local | ValueResetFlags.Style | ValueResetFlags.Animation)) == 0) return;
            var old = GetValue(property);
            if (!localValues.Remove(property)) return;
            var now = GetValue(property);
            if (!Equals(old, now)) RaisePropertyChanged(property, old, now);
        }

        /// <summary>
        /// The options are ignored here, unlike Telerik, where they choose things such as two-way
        /// binding.
        /// </summary>
        public void BindProperty(RadProperty property, RadObject source, RadProperty sourceProperty, PropertyBindingOptions options)
        {
            if (bindings == null) bindings = new Dictionary<RadProperty, KeyValuePair<RadObject, RadProperty>>();
            bindings[property] = new KeyValuePair<RadObject, RadProperty>(source, sourceProperty);
            source.RadPropertyChanged += (s, e) =>
            {
                if (e.Property == sourceProperty && !localValues.ContainsKey(property)) RaisePropertyChanged(property, e.OldValue, e.NewValue);
            };
        }

        protected void RaisePropertyChanged(RadProperty property, object oldValue, object newValue)
        {
            OnPropertyChanged(new RadPropertyChangedEventArgs(property, oldValue, newValue));
        }

        protected virtual void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            RadPropertyChanged?.Invoke(this, e);
            OnNotifyPropertyChanged(e.Property.Name);
        }

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            OnNotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNotifyPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposing = true;
            DisposeManagedResources();
            IsDisposing = false;
            IsDisposed = true;
            OnDisposed();
        }

        protected virtual void DisposeManagedResources()
        {
        }

        protected virtual void OnDisposed()
        {
        }
    }
}
