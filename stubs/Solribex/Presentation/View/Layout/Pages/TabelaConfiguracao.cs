// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Pages.Configuracao): configuration table.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Float;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.Configuracao
{
    using View = Xamarin.Forms.View;

    /// <summary> Como as larguras de título e conteúdo dos itens são dadas. </summary>
    public enum TipoLarguraItens
    {
        Padrao,
        Proporcional,
        Manual,
        Personalizado
    }

    /// <summary> Tabela com borda: uma faixa de título e os itens (<see cref="ListaItens"/>) empilhados. </summary>
    public class TabelaConfiguracao : ContentView
    {
        public static readonly BindableProperty TituloProperty = BindableProperty.Create(
            nameof(Titulo), typeof(string), typeof(TabelaConfiguracao), null,
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).titulo.Text = (string)n);

        public static readonly BindableProperty TamanhoFonteTituloProperty = BindableProperty.Create(
            nameof(TamanhoFonteTitulo), typeof(double), typeof(TabelaConfiguracao), 24d,
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).titulo.FontSize = (double)n);

        public static readonly BindableProperty RaioBordaProperty = BindableProperty.Create(
            nameof(RaioBorda), typeof(float), typeof(TabelaConfiguracao), 8f,
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).moldura.CornerRadius = (float)n);

        public static readonly BindableProperty CorFundoItemProperty = BindableProperty.Create(
            nameof(CorFundoItem), typeof(Color), typeof(TabelaConfiguracao), Color.FromHex("#FAFAFA"),
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).itens.BackgroundColor = (Color)n);

        public static readonly BindableProperty CorFundoTituloProperty = BindableProperty.Create(
            nameof(CorFundoTitulo), typeof(Color), typeof(TabelaConfiguracao), Color.FromHex("#323232"),
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).titulo.BackgroundColor = (Color)n);

        public static readonly BindableProperty CorTituloProperty = BindableProperty.Create(
            nameof(CorTitulo), typeof(Color), typeof(TabelaConfiguracao), Color.FromHex("#FAFAFA"),
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).titulo.TextColor = (Color)n);

        public static readonly BindableProperty LarguraTituloItemProperty = BindableProperty.Create(
            nameof(LarguraTituloItem), typeof(GridLength), typeof(TabelaConfiguracao), new GridLength(1, GridUnitType.Star),
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).AjustarItens());

        public static readonly BindableProperty LarguraConteudoItemProperty = BindableProperty.Create(
            nameof(LarguraConteudoItem), typeof(GridLength), typeof(TabelaConfiguracao), new GridLength(1, GridUnitType.Star),
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).AjustarItens());

        public static readonly BindableProperty TipoLarguraItensProperty = BindableProperty.Create(
            nameof(TipoLarguraItens), typeof(TipoLarguraItens), typeof(TabelaConfiguracao), TipoLarguraItens.Padrao,
            propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).AjustarItens());

        private readonly ProportionalFrame moldura;
        private readonly ProportionalLabel titulo = new ProportionalLabel
        {
            FontSize = 24,
            FontAttributes = FontAttributes.Bold,
            TextColor = Color.FromHex("#FAFAFA"),
            BackgroundColor = Color.FromHex("#323232"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        private readonly StackLayout itens = new StackLayout { Spacing = 0, BackgroundColor = Color.FromHex("#FAFAFA") };

        public TabelaConfiguracao()
        {
            var pilha = new StackLayout { Spacing = 0 };
            pilha.Children.Add(titulo);
            pilha.Children.Add(itens);
            moldura = new ProportionalFrame { Padding = 0, CornerRadius = 8, HasShadow = false, BorderColor = Color.FromHex("#323232"), Content = pilha };
            Content = moldura;

            var lista = new ObservableCollection<View>();
            lista.CollectionChanged += AoMudarItens;
            ListaItens = lista;
        }

        /// <summary> Itens da tabela, na ordem em que aparecem. </summary>
        public ObservableCollection<View> ListaItens { get; }

        public string Titulo
        {
            get => (string)GetValue(TituloProperty);
            set => SetValue(TituloProperty, value);
        }

        public double TamanhoFonteTitulo
        {
            get => (double)GetValue(TamanhoFonteTituloProperty);
            set => SetValue(TamanhoFonteTituloProperty, value);
        }

        public float RaioBorda
        {
            get => (float)GetValue(RaioBordaProperty);
            set => SetValue(RaioBordaProperty, value);
        }

        public Color CorFundoItem
        {
            get => (Color)GetValue(CorFundoItemProperty);
            set => SetValue(CorFundoItemProperty, value);
        }

        public Color CorFundoTitulo
        {
            get => (Color)GetValue(CorFundoTituloProperty);
            set => SetValue(CorFundoTituloProperty, value);
        }

        public Color CorTitulo
        {
            get => (Color)GetValue(CorTituloProperty);
            set => SetValue(CorTituloProperty, value);
        }

        public GridLength LarguraTituloItem
        {
            get => (GridLength)GetValue(LarguraTituloItemProperty);
            set => SetValue(LarguraTituloItemProperty, value);
        }

        public GridLength LarguraConteudoItem
        {
            get => (GridLength)GetValue(LarguraConteudoItemProperty);
            set => SetValue(LarguraConteudoItemProperty, value);
        }

        public TipoLarguraItens TipoLarguraItens
        {
            get => (TipoLarguraItens)GetValue(TipoLarguraItensProperty);
            set => SetValue(TipoLarguraItensProperty, value);
        }

        private void AoMudarItens(object sender, NotifyCollectionChangedEventArgs e)
        {
            itens.Children.Clear();
            foreach (var item in ListaItens)
            {
                itens.Children.Add(item);
            }

            AjustarItens();
        }

        /// <summary> Fora do tipo Padrao, os itens numéricos usam as larguras de título e conteúdo da tabela. </summary>
        private void AjustarItens()
        {
            if (ListaItens == null)
            {
                return;
            }

            foreach (var item in ListaItens)
            {
                if (item is ItemConfiguracaoNumeroFloat numero)
                {
                    var padrao = TipoLarguraItens == TipoLarguraItens.Padrao;
                    numero.DefinirLarguras(padrao ? new GridLength(1, GridUnitType.Star) : LarguraTituloItem,
                                           padrao ? new GridLength(1, GridUnitType.Star) : LarguraConteudoItem);
                }
            }
        }
    }

    /// <summary>
    /// Item de tabela: um título e um campo que edita <see cref="Numero"/> (TwoWay por padrão).
    /// O campo leva o nome (StyleId) do item, ou o título se o item não tem nome.
    /// </summary>
    public class ItemConfiguracaoNumeroFloat : ContentView
    {
        public static readonly BindableProperty NumeroProperty = BindableProperty.Create(
            nameof(Numero), typeof(float), typeof(ItemConfiguracaoNumeroFloat), 0f, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((ItemConfiguracaoNumeroFloat)b).campo.Number = (float)n);

        public static readonly BindableProperty TituloProperty = BindableProperty.Create(
            nameof(Titulo), typeof(string), typeof(ItemConfiguracaoNumeroFloat), null,
            propertyChanged: (b, o, n) => ((ItemConfiguracaoNumeroFloat)b).AoMudarTitulo());

        public static readonly BindableProperty TamanhoFonteTituloProperty = BindableProperty.Create(
            nameof(TamanhoFonteTitulo), typeof(double), typeof(ItemConfiguracaoNumeroFloat), 28d,
            propertyChanged: (b, o, n) => ((ItemConfiguracaoNumeroFloat)b).titulo.FontSize = (double)n);

        public static readonly BindableProperty CorTextoBordaProperty = BindableProperty.Create(
            nameof(CorTextoBorda), typeof(Color), typeof(ItemConfiguracaoNumeroFloat), Color.FromHex("#323232"),
            propertyChanged: (b, o, n) => ((ItemConfiguracaoNumeroFloat)b).AoMudarCor());

        private readonly ProportionalGrid grade = new ProportionalGrid { ColumnSpacing = 0, RowSpacing = 0 };
        private readonly ProportionalLabel titulo = new ProportionalLabel
        {
            FontSize = 28,
            TextColor = Color.FromHex("#323232"),
            VerticalTextAlignment = TextAlignment.Center
        };
        private readonly ProportionalFrame borda = new ProportionalFrame { Padding = 0, CornerRadius = 5, HasShadow = false, BorderColor = Color.FromHex("#323232") };
        private readonly FloatStructEntry campo = new FloatStructEntry();

        public ItemConfiguracaoNumeroFloat()
        {
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grade.Children.Add(titulo);
            borda.Content = campo;
            Grid.SetColumn(borda, 1);
            grade.Children.Add(borda);
            Content = grade;
            campo.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(FloatStructEntry.Number) && campo.Number != Numero)
                {
                    Numero = campo.Number;
                }
            };
        }

        public float Numero
        {
            get => (float)GetValue(NumeroProperty);
            set => SetValue(NumeroProperty, value);
        }

        public string Titulo
        {
            get => (string)GetValue(TituloProperty);
            set => SetValue(TituloProperty, value);
        }

        public double TamanhoFonteTitulo
        {
            get => (double)GetValue(TamanhoFonteTituloProperty);
            set => SetValue(TamanhoFonteTituloProperty, value);
        }

        public Color CorTextoBorda
        {
            get => (Color)GetValue(CorTextoBordaProperty);
            set => SetValue(CorTextoBordaProperty, value);
        }

        internal void DefinirLarguras(GridLength larguraTitulo, GridLength larguraConteudo)
        {
            grade.ColumnDefinitions[0].Width = larguraTitulo;
            grade.ColumnDefinitions[1].Width = larguraConteudo;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(StyleId))
            {
                AoMudarTitulo();
            }
        }

        private void AoMudarTitulo()
        {
            titulo.Text = Titulo;
            campo.StyleId = StyleId ?? Titulo;
        }

        private void AoMudarCor()
        {
            titulo.TextColor = CorTextoBorda;
            borda.BorderColor = CorTextoBorda;
            campo.TextColor = CorTextoBorda;
        }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao
{
    using View = Xamarin.Forms.View;

    using System.Collections;
    using System.Linq;

    public enum DirecaoSeta
    {
        Baixo
    }

    /// <summary> Lista de seleção com borda: um Picker com ListaItens e o ItemSelecionado (TwoWay por padrão). </summary>
    public class ListaSelecaoBorda : ContentView
    {
        public static readonly BindableProperty ListaItensProperty = BindableProperty.Create(
            nameof(ListaItens), typeof(IEnumerable), typeof(ListaSelecaoBorda), null,
            propertyChanged: (b, o, n) => ((ListaSelecaoBorda)b).AoTrocarLista(o, n));

        public static readonly BindableProperty ItemSelecionadoProperty = BindableProperty.Create(
            nameof(ItemSelecionado), typeof(object), typeof(ListaSelecaoBorda), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((ListaSelecaoBorda)b).AoMudarSelecionado());

        public static readonly BindableProperty DirecaoSetaProperty = BindableProperty.Create(
            nameof(DirecaoSeta), typeof(DirecaoSeta), typeof(ListaSelecaoBorda), DirecaoSeta.Baixo);

        private readonly Picker seletor = new Picker { TextColor = Color.FromHex("#323232") };
        private bool sincronizando;

        public ListaSelecaoBorda()
        {
            Content = new ProportionalFrame { Padding = 0, CornerRadius = 5, HasShadow = false, BorderColor = Color.FromHex("#717171"), Content = seletor };
            seletor.SelectedIndexChanged += (s, e) =>
            {
                if (!sincronizando)
                {
                    ItemSelecionado = seletor.SelectedItem;
                }
            };
        }

        public IEnumerable ListaItens
        {
            get => (IEnumerable)GetValue(ListaItensProperty);
            set => SetValue(ListaItensProperty, value);
        }

        public object ItemSelecionado
        {
            get => GetValue(ItemSelecionadoProperty);
            set => SetValue(ItemSelecionadoProperty, value);
        }

        public DirecaoSeta DirecaoSeta
        {
            get => (DirecaoSeta)GetValue(DirecaoSetaProperty);
            set => SetValue(DirecaoSetaProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(StyleId))
            {
                seletor.StyleId = StyleId;
            }
        }

        // The Picker follows the changes of a list it is given; any other sequence is copied.
        private void AoTrocarLista(object antiga, object nova)
        {
            sincronizando = true;
            try
            {
                seletor.ItemsSource = nova as IList ?? ((IEnumerable)nova)?.Cast<object>().ToList();
                seletor.SelectedItem = ItemSelecionado;
            }
            finally
            {
                sincronizando = false;
            }
        }

        private void AoMudarSelecionado()
        {
            sincronizando = true;
            try
            {
                seletor.SelectedItem = ItemSelecionado;
            }
            finally
            {
                sincronizando = false;
            }
        }
    }
}
