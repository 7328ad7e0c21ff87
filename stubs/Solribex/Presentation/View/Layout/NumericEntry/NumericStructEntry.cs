// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.*): numeric entries.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Base
{
    /// <summary>
    /// Campo de texto que edita um número: o número aparece como texto (na cultura corrente) e
    /// um texto válido digitado vira o número (aceita vírgula ou ponto decimal); texto inválido não muda o número.
    /// </summary>
    public abstract class NumericStructEntryBase : Entry
    {
        /// <summary> Número sem tipo: repassado à propriedade Number tipada da classe derivada. </summary>
        public static readonly BindableProperty NumberProperty = BindableProperty.Create(
            "Number", typeof(object), typeof(NumericStructEntryBase), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((NumericStructEntryBase)b).RepassarNumero(n));

        private bool sincronizando;

        protected NumericStructEntryBase()
        {
            TextChanged += AoMudarTexto;
        }

        protected abstract BindableProperty PropriedadeNumero { get; }

        protected abstract object Converter(double numero);

        protected abstract string Formatar(object numero);

        protected void AoMudarNumero(object numero)
        {
            if (sincronizando)
            {
                return;
            }

            sincronizando = true;
            try
            {
                Text = Formatar(numero);
            }
            finally
            {
                sincronizando = false;
            }
        }

        private void RepassarNumero(object numero)
        {
            if (numero != null && !sincronizando)
            {
                SetValue(PropriedadeNumero, Converter(System.Convert.ToDouble(numero, CultureInfo.InvariantCulture)));
            }
        }

        private void AoMudarTexto(object sender, TextChangedEventArgs e)
        {
            if (sincronizando || !TentarLer(e.NewTextValue, out var numero))
            {
                return;
            }

            sincronizando = true;
            try
            {
                SetValue(PropriedadeNumero, Converter(numero));
                SetValue(NumberProperty, Converter(numero));
            }
            finally
            {
                sincronizando = false;
            }
        }

        private static bool TentarLer(string texto, out double numero)
        {
            numero = 0;
            if (string.IsNullOrWhiteSpace(texto))
            {
                return false;
            }

            texto = texto.Trim();
            return double.TryParse(texto, NumberStyles.Float, CultureInfo.CurrentCulture, out numero)
                || double.TryParse(texto.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out numero);
        }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Double
{
    using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Base;

    /// <summary> Campo que edita um double (Number, TwoWay por padrão). </summary>
    public class DoubleStructEntry : NumericStructEntryBase
    {
        public static new readonly BindableProperty NumberProperty = BindableProperty.Create(
            nameof(Number), typeof(double), typeof(DoubleStructEntry), 0d, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((DoubleStructEntry)b).AoMudarNumero(n));

        public DoubleStructEntry()
        {
            AoMudarNumero(Number);
        }

        public double Number
        {
            get => (double)GetValue(NumberProperty);
            set => SetValue(NumberProperty, value);
        }

        protected override BindableProperty PropriedadeNumero => NumberProperty;

        protected override object Converter(double numero)
        {
            return numero;
        }

        protected override string Formatar(object numero)
        {
            return ((double)numero).ToString(CultureInfo.CurrentCulture);
        }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Float
{
    using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Base;

    /// <summary> Campo que edita um float (Number, TwoWay por padrão). </summary>
    public class FloatStructEntry : NumericStructEntryBase
    {
        public static new readonly BindableProperty NumberProperty = BindableProperty.Create(
            nameof(Number), typeof(float), typeof(FloatStructEntry), 0f, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((FloatStructEntry)b).AoMudarNumero(n));

        public FloatStructEntry()
        {
            AoMudarNumero(Number);
        }

        public float Number
        {
            get => (float)GetValue(NumberProperty);
            set => SetValue(NumberProperty, value);
        }

        protected override BindableProperty PropriedadeNumero => NumberProperty;

        protected override object Converter(double numero)
        {
            return (float)numero;
        }

        protected override string Formatar(object numero)
        {
            return ((float)numero).ToString(CultureInfo.CurrentCulture);
        }
    }
}
