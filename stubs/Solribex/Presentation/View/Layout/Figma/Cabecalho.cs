// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos): screen header.
using System;
using System.Windows.Input;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos
{
    using View = Xamarin.Forms.View;

    /// <summary> Quais botões o cabeçalho mostra. </summary>
    public enum EnumTipoHeader
    {
        /// <summary> Cancelar à esquerda, título, Confirmar à direita. </summary>
        Padrao,
        /// <summary> Voltar e título. </summary>
        Voltar,
        CancelarConfirmar,
        SomenteBotaoVoltar,
        VoltarComTitulo,
        Idioma,
        ComBotoesEtitulo
    }

    /// <summary>
    /// Cabeçalho de tela: título ao centro (com imagem opcional) e botões "Voltar", "Cancelar" e "Confirmar"
    /// conforme <see cref="TipoCabecalho"/>; tocar num botão executa o seu comando
    /// (Voltar usa ComandoVoltar ou, na falta dele, ComandoCancelar).
    /// </summary>
    public class Cabecalho : ContentView
    {
        public static readonly BindableProperty ComandoVoltarProperty = BindableProperty.Create(
            nameof(ComandoVoltar), typeof(ICommand), typeof(Cabecalho), null, propertyChanged: Reconstruir);

        public static readonly BindableProperty ComandoCancelarProperty = BindableProperty.Create(
            nameof(ComandoCancelar), typeof(ICommand), typeof(Cabecalho), null, propertyChanged: Reconstruir);

        public static readonly BindableProperty ComandoConfirmarProperty = BindableProperty.Create(
            nameof(ComandoConfirmar), typeof(ICommand), typeof(Cabecalho), null, propertyChanged: Reconstruir);

        public static readonly BindableProperty TextoCentralProperty = BindableProperty.Create(
            nameof(TextoCentral), typeof(string), typeof(Cabecalho), null, propertyChanged: Reconstruir);

        public static readonly BindableProperty TamanhoTextoProperty = BindableProperty.Create(
            nameof(TamanhoTexto), typeof(float), typeof(Cabecalho), 38f, propertyChanged: Reconstruir);

        public static readonly BindableProperty TipoCabecalhoProperty = BindableProperty.Create(
            nameof(TipoCabecalho), typeof(EnumTipoHeader), typeof(Cabecalho), EnumTipoHeader.Padrao, propertyChanged: Reconstruir);

        public static readonly BindableProperty ImagemCabecalhoCentralProperty = BindableProperty.Create(
            nameof(ImagemCabecalhoCentral), typeof(string), typeof(Cabecalho), null, propertyChanged: Reconstruir);

        public Cabecalho()
        {
            Construir();
        }

        public ICommand ComandoVoltar
        {
            get => (ICommand)GetValue(ComandoVoltarProperty);
            set => SetValue(ComandoVoltarProperty, value);
        }

        public ICommand ComandoCancelar
        {
            get => (ICommand)GetValue(ComandoCancelarProperty);
            set => SetValue(ComandoCancelarProperty, value);
        }

        public ICommand ComandoConfirmar
        {
            get => (ICommand)GetValue(ComandoConfirmarProperty);
            set => SetValue(ComandoConfirmarProperty, value);
        }

        public string TextoCentral
        {
            get => (string)GetValue(TextoCentralProperty);
            set => SetValue(TextoCentralProperty, value);
        }

        public float TamanhoTexto
        {
            get => (float)GetValue(TamanhoTextoProperty);
            set => SetValue(TamanhoTextoProperty, value);
        }

        public EnumTipoHeader TipoCabecalho
        {
            get => (EnumTipoHeader)GetValue(TipoCabecalhoProperty);
            set => SetValue(TipoCabecalhoProperty, value);
        }

        public string ImagemCabecalhoCentral
        {
            get => (string)GetValue(ImagemCabecalhoCentralProperty);
            set => SetValue(ImagemCabecalhoCentralProperty, value);
        }

        private static void Reconstruir(BindableObject bindable, object oldValue, object newValue)
        {
            ((Cabecalho)bindable).Construir();
        }

        private void Construir()
        {
            var grade = new ProportionalGrid { RowSpacing = 0, ColumnSpacing = 0 };
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            var centro = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            if (!string.IsNullOrWhiteSpace(ImagemCabecalhoCentral))
            {
                centro.Children.Add(new ImageSolribex { Source = ImageSource.FromFile(ImagemCabecalhoCentral), VerticalOptions = LayoutOptions.Center });
            }

            if (!string.IsNullOrEmpty(TextoCentral))
            {
                centro.Children.Add(new ProportionalLabel
                {
                    Text = TextoCentral,
                    FontSize = TamanhoTexto,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.FromHex("#323232"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                });
            }

            var comConfirmar = TipoCabecalho == EnumTipoHeader.Padrao
                || TipoCabecalho == EnumTipoHeader.CancelarConfirmar
                || TipoCabecalho == EnumTipoHeader.ComBotoesEtitulo;
            grade.Children.Add(comConfirmar
                ? CriarBotao("Cancelar", ComandoCancelar, 0)
                : CriarBotao("Voltar", ComandoVoltar ?? ComandoCancelar, 0));
            Grid.SetColumn(centro, 1);
            grade.Children.Add(centro);
            if (comConfirmar)
            {
                grade.Children.Add(CriarBotao("Confirmar", ComandoConfirmar, 2));
            }

            Content = grade;
        }

        private View CriarBotao(string texto, ICommand comando, int coluna)
        {
            var rotulo = new ProportionalLabel
            {
                Text = texto,
                FontSize = 28,
                TextColor = Color.FromHex("#323232"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            rotulo.GestureRecognizers.Add(new TapGestureRecognizer { Command = comando });
            Grid.SetColumn(rotulo, coluna);
            return rotulo;
        }
    }
}
