// Stand-in for the mod loader's setting description and its acceptable value range.
using System;

namespace BepInEx.Configuration
{
    public class ConfigDescription
    {
        /// <summary>
        /// Tags are dropped in this stub, whereas BepInEx keeps them in the description's Tags
        /// property.
        /// </summary>
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
        }

        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
    }

    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        public AcceptableValueRange(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public T MinValue { get; }
        public T MaxValue { get; }

        public override object Clamp(object value)
        {
            if (MinValue.CompareTo(value) > 0) { return MinValue; }
            if (MaxValue.CompareTo(value) < 0) { return MaxValue; }
            return value;
        }
    }
}
