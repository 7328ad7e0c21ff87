// Stand-in for Solribex.Mathematics: an arc of the earth (latitude or longitude) in degrees.
using System;
using System.Globalization;
using Solribex.Mathematics.Model;

namespace Solribex.Mathematics.Model.Geographic
{
    public readonly struct EarthArc : IEquatable<EarthArc>
    {
        public EarthArc(double degrees)
        {
            Degrees = degrees;
        }

        public double Degrees { get; }

        public ArcMeasurement ToArcMeasurement()
        {
            double absoluto = Math.Abs(Degrees);
            int graus = (int)absoluto;
            double minutosDecimais = (absoluto - graus) * 60;
            int minutos = (int)minutosDecimais;
            double segundos = (minutosDecimais - minutos) * 60;
            return new ArcMeasurement(Degrees < 0 ? -1 : 1, graus, minutos, segundos);
        }

        public bool Equals(EarthArc other) => Degrees.Equals(other.Degrees);

        public override bool Equals(object obj) => obj is EarthArc other && Equals(other);

        public override int GetHashCode() => Degrees.GetHashCode();

        public override string ToString() => Degrees.ToString("0.000000", CultureInfo.CurrentCulture);
    }

    public class GeographicPosition
    {
        public GeographicPosition(EarthArc latitude, EarthArc longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public EarthArc Latitude { get; }

        public EarthArc Longitude { get; }

        public override string ToString() => Latitude + "; " + Longitude;
    }
}

namespace Solribex.Mathematics.Model
{
    public readonly struct ArcMeasurement
    {
        public ArcMeasurement(int sign, int degrees, int minutes, double seconds)
        {
            Sign = sign;
            Degrees = degrees;
            Minutes = minutes;
            Seconds = seconds;
        }

        public int Sign { get; }

        public int Degrees { get; }

        public int Minutes { get; }

        public double Seconds { get; }

        public override string ToString()
            => string.Format(CultureInfo.CurrentCulture, "{0}{1}° {2}' {3:0.00}\"", Sign < 0 ? "-" : "", Degrees, Minutes, Seconds);
    }
}
