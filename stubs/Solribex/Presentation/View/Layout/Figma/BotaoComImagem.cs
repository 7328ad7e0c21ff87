// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.*): image buttons.
using System;
using System.Windows.Input;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem
{
    /// <summary> Botão com imagem e texto; um toque executa <see cref="Comando"/>. </summary>
    public class BotaoComImagem : ContentView
    {
        public static readonly BindableProperty ComandoProperty = BindableProperty.Create(
            nameof(Comando), typeof(ICommand), typeof(BotaoComImagem), null,
            propertyChanged: (b, o, n) => ((BotaoComImagem)b).toque.Command = (ICommand)n);

        public static readonly BindableProperty TextoProperty = BindableProperty.Create(
            nameof(Texto), typeof(string), typeof(BotaoComImagem), null,
            propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.Text = (string)n);

        public static readonly BindableProperty ImagemProperty = BindableProperty.Create(
            nameof(Imagem), typeof(string), typeof(BotaoComImagem), null,
            propertyChanged: (b, o, n) => ((BotaoComImagem)b).AtualizarImagem());

        public static readonly BindableProperty TamanhoTextoProperty = BindableProperty.Create(
            nameof(TamanhoTexto), typeof(float), typeof(BotaoComImagem), 15f,
            propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.FontSize = (float)n);

        public static readonly BindableProperty CorTextoProperty = BindableProperty.Create(
            nameof(CorTexto), typeof(Color), typeof(BotaoComImagem), Color.Black,
            propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.TextColor = (Color)n);

        private readonly TapGestureRecognizer toque = new TapGestureRecognizer();
        private readonly ImageSolribex imagem = new ImageSolribex { IsVisible = false, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        private readonly ProportionalLabel texto = new ProportionalLabel
        {
            FontSize = 15,
            TextColor = Color.Black,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        public BotaoComImagem()
        {
            var grade = new ProportionalGrid { RowSpacing = 0, ColumnSpacing = 0 };
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
            grade.Children.Add(imagem);
            Grid.SetRow(texto, 1);
            grade.Children.Add(texto);
            Content = new ProportionalFrame { Padding = 0, HasShadow = false, BackgroundColor = Color.Transparent, Content = grade };
            GestureRecognizers.Add(toque);
        }

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }

        public string Texto
        {
            get => (string)GetValue(TextoProperty);
            set => SetValue(TextoProperty, value);
        }

        public string Imagem
        {
            get => (string)GetValue(ImagemProperty);
            set => SetValue(ImagemProperty, value);
        }

        public float TamanhoTexto
        {
            get => (float)GetValue(TamanhoTextoProperty);
            set => SetValue(TamanhoTextoProperty, value);
        }

        public Color CorTexto
        {
            get => (Color)GetValue(CorTextoProperty);
            set => SetValue(CorTextoProperty, value);
        }

        private void AtualizarImagem()
        {
            imagem.Source = string.IsNullOrWhiteSpace(Imagem) ? null : ImageSource.FromFile(Imagem);
            imagem.IsVisible = imagem.Source != null;
            Grid.SetRow(texto, imagem.IsVisible ? 1 : 0);
            Grid.SetRowSpan(texto, imagem.IsVisible ? 1 : 2);
        }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo
{
    /// <summary>
    /// Botão de nó (cartão do controlador): imagem e texto; um toque dispara <see cref="Tapped"/>
    /// (com o botão como remetente) e depois executa <see cref="Comando"/>.
    /// </summary>
    public class BotaoNodo : ContentView
    {
        public static readonly BindableProperty ComandoProperty = BindableProperty.Create(
            nameof(Comando), typeof(ICommand), typeof(BotaoNodo), null);

        public static readonly BindableProperty CorNormalProperty = BindableProperty.Create(
            nameof(CorNormal), typeof(Color), typeof(BotaoNodo), Color.Default,
            propertyChanged: (b, o, n) => ((BotaoNodo)b).moldura.BackgroundColor = (Color)n);

        public static readonly BindableProperty CorPressionadoProperty = BindableProperty.Create(
            nameof(CorPressionado), typeof(Color), typeof(BotaoNodo), Color.Default);

        public static readonly BindableProperty CorTextoProperty = BindableProperty.Create(
            nameof(CorTexto), typeof(Color), typeof(BotaoNodo), Color.Black,
            propertyChanged: (b, o, n) => ((BotaoNodo)b).texto.TextColor = (Color)n);

        public static readonly BindableProperty ImagemProperty = BindableProperty.Create(
            nameof(Imagem), typeof(string), typeof(BotaoNodo), null,
            propertyChanged: (b, o, n) => ((BotaoNodo)b).imagem.Source = string.IsNullOrWhiteSpace((string)n) ? null : ImageSource.FromFile((string)n));

        public static readonly BindableProperty TamanhoTextoProperty = BindableProperty.Create(
            nameof(TamanhoTexto), typeof(float), typeof(BotaoNodo), 28f,
            propertyChanged: (b, o, n) => ((BotaoNodo)b).texto.FontSize = (float)n);

        public static readonly BindableProperty TextoProperty = BindableProperty.Create(
            nameof(Texto), typeof(string), typeof(BotaoNodo), null,
            propertyChanged: (b, o, n) => ((BotaoNodo)b).texto.Text = (string)n);

        private readonly ProportionalFrame moldura;
        private readonly ImageSolribex imagem = new ImageSolribex { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        private readonly ProportionalLabel texto = new ProportionalLabel
        {
            FontSize = 28,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        public BotaoNodo()
        {
            var grade = new ProportionalGrid { RowSpacing = 0, ColumnSpacing = 0 };
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            grade.Children.Add(imagem);
            Grid.SetColumn(texto, 1);
            grade.Children.Add(texto);
            moldura = new ProportionalFrame { Padding = 0, CornerRadius = 5, HasShadow = false, Content = grade };
            Content = moldura;

            var toque = new TapGestureRecognizer();
            toque.Tapped += AoTocar;
            GestureRecognizers.Add(toque);
        }

        public event EventHandler Tapped;

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }

        public Color CorNormal
        {
            get => (Color)GetValue(CorNormalProperty);
            set => SetValue(CorNormalProperty, value);
        }

        public Color CorPressionado
        {
            get => (Color)GetValue(CorPressionadoProperty);
            set => SetValue(CorPressionadoProperty, value);
        }

        public Color CorTexto
        {
            get => (Color)GetValue(CorTextoProperty);
            set => SetValue(CorTextoProperty, value);
        }

        public string Imagem
        {
            get => (string)GetValue(ImagemProperty);
            set => SetValue(ImagemProperty, value);
        }

        public float TamanhoTexto
        {
            get => (float)GetValue(TamanhoTextoProperty);
            set => SetValue(TamanhoTextoProperty, value);
        }

        public string Texto
        {
            get => (string)GetValue(TextoProperty);
            set => SetValue(TextoProperty, value);
        }

        private void AoTocar(object sender, EventArgs e)
        {
            moldura.BackgroundColor = CorPressionado;
            try
            {
                Tapped?.Invoke(this, EventArgs.Empty);
                var comando = Comando;
                if (comando != null && comando.CanExecute(null))
                {
                    comando.Execute(null);
                }
            }
            finally
            {
                moldura.BackgroundColor = CorNormal;
            }
        }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower
{
    /// <summary> Botão liga/desliga: mostra "Ligado"/"Desligado"; um toque executa <see cref="Comando"/>. </summary>
    public class BotaoPower : ContentView
    {
        public static readonly BindableProperty ComandoProperty = BindableProperty.Create(
            nameof(Comando), typeof(ICommand), typeof(BotaoPower), null,
            propertyChanged: (b, o, n) => ((BotaoPower)b).toque.Command = (ICommand)n);

        public static readonly BindableProperty LigadoProperty = BindableProperty.Create(
            nameof(Ligado), typeof(bool), typeof(BotaoPower), false,
            propertyChanged: (b, o, n) => ((BotaoPower)b).texto.Text = (bool)n ? "Ligado" : "Desligado");

        private readonly TapGestureRecognizer toque = new TapGestureRecognizer();
        private readonly ProportionalLabel texto = new ProportionalLabel
        {
            Text = "Desligado",
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        public BotaoPower()
        {
            Content = new ProportionalFrame { Padding = 0, HasShadow = false, Content = texto };
            GestureRecognizers.Add(toque);
        }

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }

        public bool Ligado
        {
            get => (bool)GetValue(LigadoProperty);
            set => SetValue(LigadoProperty, value);
        }
    }
}
