// Stand-in for the mod loader's settings entries: a value held to its acceptable range, which
// raises SettingChanged when it is set to another value. Values are written with the invariant
// culture.
using System;
using System.Globalization;

namespace BepInEx.Configuration
{
    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(string section, string key, ConfigDescription description)
        {
            Section = section;
            Key = key;
            Description = description;
        }

        public string Section { get; }
        public string Key { get; }
        public ConfigDescription Description { get; }

        public event EventHandler SettingChanged;

        internal abstract string GetSerializedValue();
        internal abstract string GetSerializedDefault();
        internal abstract void SetSerializedValue(string text);

        protected void OnSettingChanged()
        {
            SettingChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ConfigEntry<T> : ConfigEntryBase
    {
        private readonly T _defaultValue;
        private T _value;

        internal ConfigEntry(string section, string key, T defaultValue, ConfigDescription description) : base(section, key, description)
        {
            _defaultValue = defaultValue;
            _value = Clamp(defaultValue);
        }

        public T Value
        {
            get => _value;
            set
            {
                T clamped = Clamp(value);
                if (Equals(_value, clamped)) { return; }
                _value = clamped;
                OnSettingChanged();
            }
        }

        internal override string GetSerializedValue() => Convert.ToString(_value, CultureInfo.InvariantCulture);

        internal override string GetSerializedDefault() => Convert.ToString(_defaultValue, CultureInfo.InvariantCulture);

        /// <summary>
        /// Text that fails to parse throws here, whereas BepInEx logs a warning and keeps the
        /// entry's current value.
        /// </summary>
        internal override void SetSerializedValue(string text)
        {
            Value = typeof(T).IsEnum ? (T)Enum.Parse(typeof(T), text) : (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        private T Clamp(T value)
        {
            return Description.AcceptableValues == null ? value : (T)Description.AcceptableValues.Clamp(value);
        }
    }
}
