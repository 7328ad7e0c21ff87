// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Seletor): button of a side bar.
using System;
using System.ComponentModel;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    /// <summary>
    /// Botão de barra: mostra a imagem e o título do modelo (a imagem de selecionado e as cores de selecionado
    /// quando o modelo está selecionado ou ligado); um toque executa o comando do modelo com o seu parâmetro.
    /// </summary>
    public class BotaoInterativo : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoProperty = BindableProperty.Create(
            nameof(ModeloApresentacaoBotaoInterativo), typeof(ModeloApresentacaoBotaoInterativo), typeof(BotaoInterativo), null,
            propertyChanged: (b, o, n) => ((BotaoInterativo)b).TrocarModelo((ModeloApresentacaoBotaoInterativo)o, (ModeloApresentacaoBotaoInterativo)n));

        public static readonly BindableProperty CorFundoProperty = BindableProperty.Create(
            nameof(CorFundo), typeof(Color), typeof(BotaoInterativo), Color.FromHex("#FAFAFA"),
            propertyChanged: (b, o, n) => ((BotaoInterativo)b).Construir());

        public static readonly BindableProperty CorTituloProperty = BindableProperty.Create(
            nameof(CorTitulo), typeof(Color), typeof(BotaoInterativo), Color.FromHex("#323232"),
            propertyChanged: (b, o, n) => ((BotaoInterativo)b).Construir());

        private readonly TapGestureRecognizer toque = new TapGestureRecognizer();

        public BotaoInterativo()
        {
            toque.Tapped += (s, e) => Tocar();
            Construir();
        }

        /// <summary> Avisa o dono (o Seletor) de que o botão foi tocado e executou o comando. </summary>
        internal event Action<BotaoInterativo> Tocado;

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativo
        {
            get => (ModeloApresentacaoBotaoInterativo)GetValue(ModeloApresentacaoBotaoInterativoProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoProperty, value);
        }

        public Color CorFundo
        {
            get => (Color)GetValue(CorFundoProperty);
            set => SetValue(CorFundoProperty, value);
        }

        public Color CorTitulo
        {
            get => (Color)GetValue(CorTituloProperty);
            set => SetValue(CorTituloProperty, value);
        }

        internal Color? CorFundoSelecionado { get; set; }

        internal Color? CorTituloSelecionado { get; set; }

        internal Color CorBorda { get; set; } = Color.Transparent;

        internal float RaioBorda { get; set; } = 5f;

        internal FontAttributes AtributoFonte { get; set; } = FontAttributes.Bold;

        private bool Selecionado =>
            (ModeloApresentacaoBotaoInterativo as ModeloApresentacaoBotaoInterativoSelecionavel)?.Selecionado
            ?? (ModeloApresentacaoBotaoInterativo as ModeloApresentacaoBotaoPower)?.Selecionado
            ?? false;

        private void TrocarModelo(ModeloApresentacaoBotaoInterativo antigo, ModeloApresentacaoBotaoInterativo novo)
        {
            if (antigo != null)
            {
                antigo.PropertyChanged -= AoMudarModelo;
            }

            if (novo != null)
            {
                novo.PropertyChanged += AoMudarModelo;
            }

            Construir();
        }

        private void AoMudarModelo(object sender, PropertyChangedEventArgs e)
        {
            Construir();
        }

        internal void Construir()
        {
            var modelo = ModeloApresentacaoBotaoInterativo;
            GestureRecognizers.Remove(toque);
            if (modelo == null)
            {
                Content = null;
                return;
            }

            GestureRecognizers.Add(toque);
            var selecionado = Selecionado;
            var imagem = selecionado && modelo is ModeloApresentacaoBotaoInterativoSelecionavel selecionavel && !string.IsNullOrWhiteSpace(selecionavel.ImagemSelecionado)
                ? selecionavel.ImagemSelecionado
                : modelo.Imagem;

            var pilha = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
            if (!string.IsNullOrWhiteSpace(imagem))
            {
                pilha.Children.Add(new ImageSolribex { Source = ImageSource.FromFile(imagem), HorizontalOptions = LayoutOptions.Center });
            }

            var corTitulo = selecionado && CorTituloSelecionado.HasValue ? CorTituloSelecionado.Value : CorTitulo;
            if (!string.IsNullOrEmpty(modelo.Titulo))
            {
                pilha.Children.Add(new ProportionalLabel
                {
                    Text = modelo.Titulo,
                    FontSize = 20,
                    FontAttributes = AtributoFonte,
                    TextColor = corTitulo,
                    HorizontalTextAlignment = TextAlignment.Center
                });
            }

            if (modelo is ModeloApresentacaoBotaoPower power)
            {
                pilha.Children.Add(new ProportionalLabel
                {
                    Text = power.Selecionado ? "Ligado" : "Desligado",
                    FontSize = 16,
                    TextColor = corTitulo,
                    HorizontalTextAlignment = TextAlignment.Center
                });
            }

            Content = new ProportionalFrame
            {
                Padding = 0,
                HasShadow = false,
                CornerRadius = RaioBorda,
                BorderColor = CorBorda,
                BackgroundColor = selecionado && CorFundoSelecionado.HasValue ? CorFundoSelecionado.Value : CorFundo,
                IsEnabled = modelo.Habilitado,
                Content = pilha
            };
        }

        private void Tocar()
        {
            var modelo = ModeloApresentacaoBotaoInterativo;
            if (modelo == null || !modelo.Habilitado)
            {
                return;
            }

            var comando = modelo.Comando;
            if (comando != null && comando.CanExecute(modelo.ParametroComando))
            {
                comando.Execute(modelo.ParametroComando);
            }

            Tocado?.Invoke(this);
        }
    }
}
