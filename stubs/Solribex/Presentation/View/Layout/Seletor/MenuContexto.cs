// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Seletor): context menu pop-up and the module button that opens it.
using System;
using System.ComponentModel;
using System.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    using View = Xamarin.Forms.View;

    /// <summary>
    /// Menu de contexto (pop-up): o título e um item tocável por entrada do modelo.
    /// Tocar num item fecha o menu e executa o comando do item.
    /// </summary>
    public class MenuContexto : PopupPage
    {
        public MenuContexto(IModeloApresentacaoMenuContexto modelo, View ancora, PosicaoMenuContexto posicao)
        {
            Modelo = modelo ?? throw new ArgumentNullException(nameof(modelo));
            Ancora = ancora;
            Posicao = posicao;
            Construir();
        }

        public IModeloApresentacaoMenuContexto Modelo { get; }

        public View Ancora { get; }

        public PosicaoMenuContexto Posicao { get; }

        public AlinhamentoTexto AlinhamentoTitulo { get; set; } = AlinhamentoTexto.Centro;

        public double TamanhoFonteTitulo { get; set; } = 24;

        public double TamanhoFonteItem { get; set; } = 28;

        public float LarguraBorda { get; set; } = 1f;

        public float RaioBorda { get; set; } = 8f;

        public Color CorBorda { get; set; } = Color.FromHex("#323232");

        public Color CorFundoTitulo { get; set; } = Color.FromHex("#323232");

        public Thickness MargemDosItens { get; set; } = new Thickness(40, 10, 40, 10);

        public Thickness MargemDoTitulo { get; set; } = new Thickness(40, 10, 40, 10);

        internal Color CorTitulo { get; set; } = Color.FromHex("#FAFAFA");

        internal Color CorItem { get; set; } = Color.FromHex("#323232");

        internal Color CorFundoItem { get; set; } = Color.FromHex("#FAFAFA");

        internal AlinhamentoTexto AlinhamentoItens { get; set; } = AlinhamentoTexto.Centro;

        internal AtributoTexto AtributoTitulo { get; set; } = AtributoTexto.Negrito;

        internal AtributoTexto AtributoItem { get; set; } = AtributoTexto.Value;

        protected override void OnAppearing()
        {
            Construir();
            base.OnAppearing();
        }

        private void Construir()
        {
            var pilha = new StackLayout { Spacing = 0 };
            pilha.Children.Add(new ProportionalLabel
            {
                Text = Modelo.Titulo,
                FontSize = TamanhoFonteTitulo,
                FontAttributes = AtributoTitulo == AtributoTexto.Negrito ? FontAttributes.Bold : FontAttributes.None,
                TextColor = CorTitulo,
                BackgroundColor = CorFundoTitulo,
                Padding = MargemDoTitulo,
                HorizontalTextAlignment = Alinhamento(AlinhamentoTitulo)
            });

            foreach (var item in Modelo.ListaItens.ToList())
            {
                var rotulo = new ProportionalLabel
                {
                    Text = item.Titulo,
                    FontSize = TamanhoFonteItem,
                    FontAttributes = AtributoItem == AtributoTexto.Negrito ? FontAttributes.Bold : FontAttributes.None,
                    TextColor = CorItem,
                    BackgroundColor = CorFundoItem,
                    Padding = MargemDosItens,
                    HorizontalTextAlignment = Alinhamento(AlinhamentoItens)
                };
                var toque = new TapGestureRecognizer();
                toque.Tapped += async (s, e) =>
                {
                    if (PopupNavigation.Instance.PopupStack.Contains(this))
                    {
                        await PopupNavigation.Instance.RemovePageAsync(this);
                    }

                    var comando = item.ComandoClick;
                    if (comando != null && comando.CanExecute(null))
                    {
                        comando.Execute(null);
                    }
                };
                rotulo.GestureRecognizers.Add(toque);
                pilha.Children.Add(rotulo);
            }

            var moldura = new ProportionalFrame
            {
                Padding = 0,
                HasShadow = true,
                CornerRadius = RaioBorda,
                BorderColor = CorBorda,
                BackgroundColor = CorFundoItem,
                Content = pilha,
                WidthRequest = 500
            };
            Posicionar(moldura);
            Content = moldura;
        }

        /// <summary> Centro: no meio da tela; AbaixoDoMeioDaDireita: logo abaixo da âncora, a partir do meio dela. </summary>
        private void Posicionar(View moldura)
        {
            if (Posicao == PosicaoMenuContexto.Centro || Ancora == null)
            {
                moldura.HorizontalOptions = LayoutOptions.Center;
                moldura.VerticalOptions = LayoutOptions.Center;
                return;
            }

            double x = 0;
            double y = 0;
            for (Element elemento = Ancora; elemento is VisualElement visual; elemento = elemento.Parent)
            {
                x += visual.X;
                y += visual.Y;
            }

            moldura.HorizontalOptions = LayoutOptions.Start;
            moldura.VerticalOptions = LayoutOptions.Start;
            moldura.Margin = new Thickness(x + Ancora.Width / 2, y + Ancora.Height, 0, 0);
        }

        private static TextAlignment Alinhamento(AlinhamentoTexto alinhamento)
        {
            return alinhamento == AlinhamentoTexto.Left ? TextAlignment.Start : TextAlignment.Center;
        }
    }

    /// <summary>
    /// Botão de módulo: título, imagem e dados (legenda e valor) do modelo, conforme o modo de exibição;
    /// se o modelo tem menu de contexto, um toque abre esse menu como pop-up.
    /// </summary>
    public class BotaoInterativoModulo : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoMenuProperty = BindableProperty.Create(
            nameof(ModeloApresentacaoBotaoInterativoMenu), typeof(ModeloApresentacaoBotaoInterativoMenu), typeof(BotaoInterativoModulo), null,
            propertyChanged: (b, o, n) => ((BotaoInterativoModulo)b).TrocarModelo((ModeloApresentacaoBotaoInterativoMenu)o, (ModeloApresentacaoBotaoInterativoMenu)n));

        public static readonly BindableProperty CorTituloProperty = Criar(nameof(CorTitulo), typeof(Color), Color.FromHex("#FAFAFA"));
        public static readonly BindableProperty CorTituloMenuProperty = Criar(nameof(CorTituloMenu), typeof(Color), Color.FromHex("#FAFAFA"));
        public static readonly BindableProperty CorFundoTituloMenuProperty = Criar(nameof(CorFundoTituloMenu), typeof(Color), Color.FromHex("#323232"));
        public static readonly BindableProperty CorFundoItemMenuProperty = Criar(nameof(CorFundoItemMenu), typeof(Color), Color.FromHex("#FAFAFA"));
        public static readonly BindableProperty CorItemMenuProperty = Criar(nameof(CorItemMenu), typeof(Color), Color.FromHex("#323232"));
        public static readonly BindableProperty TamanhoFonteTituloProperty = Criar(nameof(TamanhoFonteTitulo), typeof(double), 20d);
        public static readonly BindableProperty TamanhoFonteTituloMenuProperty = Criar(nameof(TamanhoFonteTituloMenu), typeof(double), 24d);
        public static readonly BindableProperty TamanhoFonteItemMenuProperty = Criar(nameof(TamanhoFonteItemMenu), typeof(double), 28d);
        public static readonly BindableProperty MargemDosItensMenuProperty = Criar(nameof(MargemDosItensMenu), typeof(Thickness), new Thickness(40, 10, 40, 10));
        public static readonly BindableProperty AlinhamentoTituloMenuProperty = Criar(nameof(AlinhamentoTituloMenu), typeof(AlinhamentoTexto), AlinhamentoTexto.Centro);
        public static readonly BindableProperty AlinhamentoItensMenuProperty = Criar(nameof(AlinhamentoItensMenu), typeof(AlinhamentoTexto), AlinhamentoTexto.Centro);
        public static readonly BindableProperty AtributoTituloMenuProperty = Criar(nameof(AtributoTituloMenu), typeof(AtributoTexto), AtributoTexto.Negrito);
        public static readonly BindableProperty AtributoItemMenuProperty = Criar(nameof(AtributoItemMenu), typeof(AtributoTexto), AtributoTexto.Value);
        public static readonly BindableProperty ModoExibicaoBotaoInterativoMenuProperty = Criar(nameof(ModoExibicaoBotaoInterativoMenu), typeof(ModoExibicaoBotaoInterativoMenu), ModoExibicaoBotaoInterativoMenu.Completo);

        private readonly TapGestureRecognizer toque = new TapGestureRecognizer();

        public BotaoInterativoModulo()
        {
            toque.Tapped += (s, e) => AbrirMenu();
            Construir();
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoBotaoInterativoMenu
        {
            get => (ModeloApresentacaoBotaoInterativoMenu)GetValue(ModeloApresentacaoBotaoInterativoMenuProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoMenuProperty, value);
        }

        public Color CorTitulo { get => (Color)GetValue(CorTituloProperty); set => SetValue(CorTituloProperty, value); }

        public Color CorTituloMenu { get => (Color)GetValue(CorTituloMenuProperty); set => SetValue(CorTituloMenuProperty, value); }

        public Color CorFundoTituloMenu { get => (Color)GetValue(CorFundoTituloMenuProperty); set => SetValue(CorFundoTituloMenuProperty, value); }

        public Color CorFundoItemMenu { get => (Color)GetValue(CorFundoItemMenuProperty); set => SetValue(CorFundoItemMenuProperty, value); }

        public Color CorItemMenu { get => (Color)GetValue(CorItemMenuProperty); set => SetValue(CorItemMenuProperty, value); }

        public double TamanhoFonteTitulo { get => (double)GetValue(TamanhoFonteTituloProperty); set => SetValue(TamanhoFonteTituloProperty, value); }

        public double TamanhoFonteTituloMenu { get => (double)GetValue(TamanhoFonteTituloMenuProperty); set => SetValue(TamanhoFonteTituloMenuProperty, value); }

        public double TamanhoFonteItemMenu { get => (double)GetValue(TamanhoFonteItemMenuProperty); set => SetValue(TamanhoFonteItemMenuProperty, value); }

        public Thickness MargemDosItensMenu { get => (Thickness)GetValue(MargemDosItensMenuProperty); set => SetValue(MargemDosItensMenuProperty, value); }

        public AlinhamentoTexto AlinhamentoTituloMenu { get => (AlinhamentoTexto)GetValue(AlinhamentoTituloMenuProperty); set => SetValue(AlinhamentoTituloMenuProperty, value); }

        public AlinhamentoTexto AlinhamentoItensMenu { get => (AlinhamentoTexto)GetValue(AlinhamentoItensMenuProperty); set => SetValue(AlinhamentoItensMenuProperty, value); }

        public AtributoTexto AtributoTituloMenu { get => (AtributoTexto)GetValue(AtributoTituloMenuProperty); set => SetValue(AtributoTituloMenuProperty, value); }

        public AtributoTexto AtributoItemMenu { get => (AtributoTexto)GetValue(AtributoItemMenuProperty); set => SetValue(AtributoItemMenuProperty, value); }

        public ModoExibicaoBotaoInterativoMenu ModoExibicaoBotaoInterativoMenu
        {
            get => (ModoExibicaoBotaoInterativoMenu)GetValue(ModoExibicaoBotaoInterativoMenuProperty);
            set => SetValue(ModoExibicaoBotaoInterativoMenuProperty, value);
        }

        private static BindableProperty Criar(string nome, Type tipo, object padrao)
        {
            return BindableProperty.Create(nome, tipo, typeof(BotaoInterativoModulo), padrao,
                propertyChanged: (b, o, n) => ((BotaoInterativoModulo)b).Construir());
        }

        private void TrocarModelo(ModeloApresentacaoBotaoInterativoMenu antigo, ModeloApresentacaoBotaoInterativoMenu novo)
        {
            if (antigo != null)
            {
                antigo.PropertyChanged -= AoMudarModelo;
                antigo.ListaDadosDoBotaoInterativoMenu.CollectionChanged -= AoMudarDados;
            }

            if (novo != null)
            {
                novo.PropertyChanged += AoMudarModelo;
                novo.ListaDadosDoBotaoInterativoMenu.CollectionChanged += AoMudarDados;
            }

            Construir();
        }

        private void AoMudarModelo(object sender, PropertyChangedEventArgs e)
        {
            Construir();
        }

        private void AoMudarDados(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Construir();
        }

        private void Construir()
        {
            var modelo = ModeloApresentacaoBotaoInterativoMenu;
            GestureRecognizers.Remove(toque);
            if (modelo == null)
            {
                Content = null;
                return;
            }

            var modo = ModoExibicaoBotaoInterativoMenu;
            var comImagem = modo == ModoExibicaoBotaoInterativoMenu.Completo || modo == ModoExibicaoBotaoInterativoMenu.ImagemETexto || modo == ModoExibicaoBotaoInterativoMenu.Pequeno;
            var comDados = modo == ModoExibicaoBotaoInterativoMenu.Completo || modo == ModoExibicaoBotaoInterativoMenu.Medio;

            var pilha = new StackLayout { Spacing = 4, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
            if (comImagem && !string.IsNullOrWhiteSpace(modelo.Imagem))
            {
                pilha.Children.Add(new ImageSolribex { Source = ImageSource.FromFile(modelo.Imagem), HorizontalOptions = LayoutOptions.Center });
            }

            pilha.Children.Add(new ProportionalLabel
            {
                Text = modelo.Titulo,
                FontSize = TamanhoFonteTitulo,
                FontAttributes = FontAttributes.Bold,
                TextColor = CorTitulo,
                HorizontalTextAlignment = TextAlignment.Center
            });

            if (comDados)
            {
                foreach (var dado in modelo.ListaDadosDoBotaoInterativoMenu.ToList())
                {
                    var linha = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 8, HorizontalOptions = LayoutOptions.Center };
                    if (!string.IsNullOrWhiteSpace(dado.Imagem))
                    {
                        linha.Children.Add(new ImageSolribex { Source = ImageSource.FromFile(dado.Imagem) });
                    }

                    linha.Children.Add(new ProportionalLabel
                    {
                        Text = string.Join(" ", new[] { dado.Legenda, dado.Valor }.Where(t => !string.IsNullOrWhiteSpace(t))),
                        FontSize = TamanhoFonteTitulo,
                        TextColor = CorTitulo
                    });
                    pilha.Children.Add(linha);
                }
            }

            Content = new ProportionalFrame
            {
                Padding = 10,
                CornerRadius = 8,
                HasShadow = false,
                BackgroundColor = CorFundoTituloMenu,
                Content = pilha
            };

            if (modelo.MenuContexto != null)
            {
                GestureRecognizers.Add(toque);
            }
        }

        private async void AbrirMenu()
        {
            var menu = ModeloApresentacaoBotaoInterativoMenu?.MenuContexto;
            if (menu == null)
            {
                return;
            }

            var popup = new MenuContexto(menu, this, PosicaoMenuContexto.Centro)
            {
                AlinhamentoTitulo = AlinhamentoTituloMenu,
                TamanhoFonteTitulo = TamanhoFonteTituloMenu,
                TamanhoFonteItem = TamanhoFonteItemMenu,
                CorFundoTitulo = CorFundoTituloMenu,
                MargemDosItens = MargemDosItensMenu,
                CorTitulo = CorTituloMenu,
                CorItem = CorItemMenu,
                CorFundoItem = CorFundoItemMenu,
                AlinhamentoItens = AlinhamentoItensMenu,
                AtributoTitulo = AtributoTituloMenu,
                AtributoItem = AtributoItemMenu
            };
            await PopupNavigation.Instance.PushAsync(popup);
        }
    }
}
