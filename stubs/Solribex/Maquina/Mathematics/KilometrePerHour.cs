// Stand-in for Solribex.Mathematics: a speed in km/h.
using System;
using System.Globalization;

namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly struct KilometrePerHour : IEquatable<KilometrePerHour>, IFormattable
    {
        public KilometrePerHour(float value)
        {
            Value = value;
        }

        public float Value { get; }

        public bool Equals(KilometrePerHour other) => Value.Equals(other.Value);

        public override bool Equals(object obj) => obj is KilometrePerHour other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString(CultureInfo.CurrentCulture);

        public string ToString(string format, IFormatProvider formatProvider) => Value.ToString(format, formatProvider);
    }
}
