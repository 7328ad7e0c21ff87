// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes): floating indicator.
using System.Globalization;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes
{
    public enum TipoIndicadorOperacao
    {
        Velocidade,
        Numero
    }

    /// <summary> Indicador flutuante: um título ("Velocidade") sobre o valor ("8,3 km/h"). </summary>
    public class IndicadorDeOperacao : ContentView
    {
        public static readonly BindableProperty ValorProperty = BindableProperty.Create(
            nameof(Valor), typeof(float), typeof(IndicadorDeOperacao), 0f,
            propertyChanged: (b, o, n) => ((IndicadorDeOperacao)b).Atualizar());

        public static readonly BindableProperty CorDeFundoTituloProperty = BindableProperty.Create(
            nameof(CorDeFundoTitulo), typeof(Color), typeof(IndicadorDeOperacao), Color.FromHex("#323232"),
            propertyChanged: (b, o, n) => ((IndicadorDeOperacao)b).titulo.BackgroundColor = (Color)n);

        public static readonly BindableProperty TipoIndicadorProperty = BindableProperty.Create(
            nameof(TipoIndicador), typeof(TipoIndicadorOperacao), typeof(IndicadorDeOperacao), TipoIndicadorOperacao.Velocidade,
            propertyChanged: (b, o, n) => ((IndicadorDeOperacao)b).Atualizar());

        private readonly ProportionalLabel titulo = new ProportionalLabel
        {
            FontSize = 20,
            TextColor = Color.FromHex("#FAFAFA"),
            BackgroundColor = Color.FromHex("#323232"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        private readonly ProportionalLabel valor = new ProportionalLabel
        {
            FontSize = 30,
            FontAttributes = FontAttributes.Bold,
            TextColor = Color.FromHex("#323232"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        public IndicadorDeOperacao()
        {
            var grade = new ProportionalGrid { RowSpacing = 0 };
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
            grade.Children.Add(titulo);
            Grid.SetRow(valor, 1);
            grade.Children.Add(valor);
            Content = new ProportionalFrame { Padding = 0, CornerRadius = 5, HasShadow = false, BackgroundColor = Color.FromHex("#FAFAFA"), Content = grade };
            Atualizar();
        }

        public float Valor
        {
            get => (float)GetValue(ValorProperty);
            set => SetValue(ValorProperty, value);
        }

        public Color CorDeFundoTitulo
        {
            get => (Color)GetValue(CorDeFundoTituloProperty);
            set => SetValue(CorDeFundoTituloProperty, value);
        }

        public TipoIndicadorOperacao TipoIndicador
        {
            get => (TipoIndicadorOperacao)GetValue(TipoIndicadorProperty);
            set => SetValue(TipoIndicadorProperty, value);
        }

        private void Atualizar()
        {
            if (TipoIndicador == TipoIndicadorOperacao.Velocidade)
            {
                titulo.Text = "Velocidade";
                valor.Text = Valor.ToString("0.0", CultureInfo.CurrentCulture) + " km/h";
            }
            else
            {
                titulo.Text = "Número";
                valor.Text = Valor.ToString("0.##", CultureInfo.CurrentCulture);
            }
        }
    }
}
