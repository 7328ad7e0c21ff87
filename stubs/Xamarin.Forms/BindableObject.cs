// Stand-in for Xamarin.Forms: BindableObject, BindableProperty and the value store behind them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    /// <summary>
    /// Only three modes in this stub; Xamarin.Forms also has OneWayToSource and OneTime.
    /// </summary>
    public enum BindingMode
    {
        Default,
        TwoWay,
        OneWay
    }

    public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
    public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
    public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
    public delegate object CoerceValueDelegate(BindableObject bindable, object value);
    public delegate object CreateDefaultValueDelegate(BindableObject bindable);

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public sealed class BindableProperty
    {
        public string PropertyName { get; private set; }
        public Type ReturnType { get; private set; }
        public Type DeclaringType { get; private set; }
        public object DefaultValue { get; private set; }
        public BindingMode DefaultBindingMode { get; private set; }
        internal BindingPropertyChangedDelegate PropertyChanged;
        internal CoerceValueDelegate CoerceValue;
        internal CreateDefaultValueDelegate DefaultValueCreator;

        /// <summary>
        /// validateValue and propertyChanging are accepted but ignored here, whereas Xamarin.Forms
        /// rejects a value refused by validateValue with an ArgumentException and calls
        /// propertyChanging before each change.
        /// </summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null, BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null, BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null, CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }
            else if (defaultValue != null && !returnType.IsInstanceOfType(defaultValue))
            {
                defaultValue = ValueConverter.ConvertTo(defaultValue, returnType);
            }
            return new BindableProperty
            {
                PropertyName = propertyName,
                ReturnType = returnType,
                DeclaringType = declaringType,
                DefaultValue = defaultValue,
                DefaultBindingMode = defaultBindingMode == BindingMode.Default ? BindingMode.OneWay : defaultBindingMode,
                PropertyChanged = propertyChanged,
                CoerceValue = coerceValue,
                DefaultValueCreator = defaultValueCreator
            };
        }

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue = null, BindingPropertyChangedDelegate propertyChanged = null)
        {
            return Create(propertyName, returnType, declaringType, defaultValue, propertyChanged: propertyChanged);
        }

        public override string ToString()
        {
            return DeclaringType.Name + "." + PropertyName;
        }
    }

    internal enum ValueSource
    {
        Default,
        Inherited,
        Style,
        Local
    }

    public abstract class BindableObject : INotifyPropertyChanged
    {
        private sealed class Slot
        {
            public object Value;
            public ValueSource Source;
            public BindingExpression Binding;
        }

        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create("BindingContext", typeof(object), typeof(BindableObject), null,
            propertyChanged: (b, o, n) => b.OnBindingContextChangedCore());

        private readonly Dictionary<BindableProperty, Slot> slots = new Dictionary<BindableProperty, Slot>();

        public event PropertyChangedEventHandler PropertyChanged;

        public object BindingContext { get => GetValue(BindingContextProperty); set => SetValue(BindingContextProperty, value); }

        private Slot GetSlot(BindableProperty property, bool create)
        {
            if (slots.TryGetValue(property, out var slot))
            {
                return slot;
            }
            if (!create)
            {
                return null;
            }
            slot = new Slot { Value = property.DefaultValueCreator != null ? property.DefaultValueCreator(this) : property.DefaultValue, Source = ValueSource.Default };
            slots[property] = slot;
            return slot;
        }

        public object GetValue(BindableProperty property)
        {
            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }
            var slot = GetSlot(property, property.DefaultValueCreator != null);
            return slot != null ? slot.Value : property.DefaultValue;
        }

        public void SetValue(BindableProperty property, object value)
        {
            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }
            var slot = GetSlot(property, true);
            if (slot.Binding != null && slot.Binding.Mode == BindingMode.OneWay)
            {
                RemoveBinding(property);
            }
            SetValueCore(property, value, ValueSource.Local);
        }

        public void ClearValue(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            if (slot == null)
            {
                return;
            }
            SetValueCore(property, property.DefaultValueCreator != null ? property.DefaultValueCreator(this) : property.DefaultValue, ValueSource.Default);
        }

        internal ValueSource GetValueSource(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            return slot == null ? ValueSource.Default : slot.Source;
        }

        // Sets a value with a given precedence; a lower precedence never overrides a higher one.
        internal void SetValueCore(BindableProperty property, object value, ValueSource source, bool fromBinding = false)
        {
            var slot = GetSlot(property, true);
            if (source < slot.Source && source != ValueSource.Default)
            {
                return;
            }
            value = ValueConverter.ConvertTo(value, property.ReturnType, property.DefaultValue);
            if (property.CoerceValue != null)
            {
                value = property.CoerceValue(this, value);
            }
            var oldValue = slot.Value;
            slot.Source = source;
            if (Equals(oldValue, value))
            {
                slot.Value = value;
                return;
            }
            slot.Value = value;
            // No PropertyChanging event is raised in this stub, unlike Xamarin.Forms, which raises
            // it before PropertyChanged.
            OnPropertyChanged(property.PropertyName);
            property.PropertyChanged?.Invoke(this, oldValue, value);
            if (!fromBinding && slot.Binding != null)
            {
                slot.Binding.TargetChanged();
            }
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (targetProperty == null)
            {
                throw new ArgumentNullException(nameof(targetProperty));
            }
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            RemoveBinding(targetProperty);
            var slot = GetSlot(targetProperty, true);
            // The cast lets only Binding through here; other BindingBase kinds that Xamarin.Forms
            // accepts fail with InvalidCastException.
            slot.Binding = new BindingExpression((Binding)binding, this, targetProperty);
            slot.Binding.Apply();
        }

        public void RemoveBinding(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            if (slot?.Binding != null)
            {
                slot.Binding.Detach();
                slot.Binding = null;
            }
        }

        // Value coming from a binding: keeps the binding and counts as a local value.
        internal void SetValueFromBinding(BindableProperty property, object value)
        {
            SetValueCore(property, value, ValueSource.Local, true);
        }

        // What the platform sets when a person acts (typing, choosing): keeps every binding.
        internal void SetValueFromRenderer(BindableProperty property, object value)
        {
            SetValueCore(property, value, ValueSource.Local);
        }

        // BindingContext handed down the element tree (ignored where it was set locally).
        internal void SetInheritedBindingContext(object context)
        {
            var slot = GetSlot(BindingContextProperty, true);
            if (slot.Source == ValueSource.Local)
            {
                if (slot.Binding != null && slot.Binding.UsesContext)
                {
                    slot.Binding.Apply();
                }
                return;
            }
            if (ReferenceEquals(slot.Value, context))
            {
                slot.Source = ValueSource.Inherited;
                return;
            }
            SetValueCore(BindingContextProperty, context, ValueSource.Inherited);
        }

        private void OnBindingContextChangedCore()
        {
            foreach (var slot in new List<Slot>(slots.Values))
            {
                if (slot.Binding != null && slot.Binding.UsesContext)
                {
                    slot.Binding.Apply();
                }
            }
            PropagateBindingContext();
        }

        internal virtual void PropagateBindingContext()
        {
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
