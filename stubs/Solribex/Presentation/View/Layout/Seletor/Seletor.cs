// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Seletor): the module page frame.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    using View = Xamarin.Forms.View;

    /// <summary>
    /// Moldura de um módulo: barra de status no topo, barra de botões à esquerda (BarraGrupoTelas),
    /// conteúdo central e barra de botões à direita (BarraTelas). O conteúdo central é o ConteudoAtual do
    /// modelo convertido numa View por <see cref="AplicacaoConverter"/>. Tocar num botão selecionável o
    /// marca como o selecionado da sua barra. Tudo se refaz quando o modelo avisa mudanças.
    /// </summary>
    public class Seletor : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoSeletorProperty = BindableProperty.Create(
            nameof(ModeloApresentacaoSeletor), typeof(IModeloApresentacaoSeletor), typeof(Seletor), null,
            propertyChanged: (b, o, n) => ((Seletor)b).TrocarModelo(o as IModeloApresentacaoSeletor, n as IModeloApresentacaoSeletor));

        public static readonly BindableProperty AplicacaoConverterProperty = BindableProperty.Create(
            nameof(AplicacaoConverter), typeof(IValueConverter), typeof(Seletor), null,
            propertyChanged: (b, o, n) => ((Seletor)b).AtualizarConteudo());

        public static readonly BindableProperty CorFundoPrimariaBarraStatusProperty = BindableProperty.Create(
            nameof(CorFundoPrimariaBarraStatus), typeof(Color), typeof(Seletor), Color.White,
            propertyChanged: (b, o, n) => ((Seletor)b).AtualizarStatus());

        public static readonly BindableProperty CorFundoSecundariaBarraStatusProperty = BindableProperty.Create(
            nameof(CorFundoSecundariaBarraStatus), typeof(Color), typeof(Seletor), Color.White,
            propertyChanged: (b, o, n) => ((Seletor)b).AtualizarStatus());

        public static readonly BindableProperty CorTextoBarraStatusProperty = BindableProperty.Create(
            nameof(CorTextoBarraStatus), typeof(Color), typeof(Seletor), Color.FromHex("#323232"),
            propertyChanged: (b, o, n) => ((Seletor)b).AtualizarStatus());

        private readonly ProportionalGrid barraStatus = new ProportionalGrid { ColumnSpacing = 0, RowSpacing = 0 };
        private readonly ProportionalGrid barraEsquerda = new ProportionalGrid { RowSpacing = 4, Padding = new Thickness(4) };
        private readonly ProportionalGrid barraDireita = new ProportionalGrid { RowSpacing = 4, Padding = new Thickness(4) };
        private readonly ContentView areaConteudo = new ContentView();
        private readonly StackLayout telaLog = new StackLayout { Spacing = 2, BackgroundColor = Color.FromHex("#323232"), IsVisible = false };
        private readonly List<Action> inscricoes = new List<Action>();

        public Seletor()
        {
            var raiz = new ProportionalGrid { RowSpacing = 0, ColumnSpacing = 0 };
            raiz.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.075, GridUnitType.Star) });
            raiz.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.925, GridUnitType.Star) });
            raiz.Children.Add(barraStatus);

            var corpo = new ProportionalGrid { RowSpacing = 0, ColumnSpacing = 0 };
            corpo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
            corpo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.8, GridUnitType.Star) });
            corpo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
            corpo.Children.Add(barraEsquerda);
            Grid.SetColumn(areaConteudo, 1);
            corpo.Children.Add(areaConteudo);
            Grid.SetColumn(telaLog, 1);
            corpo.Children.Add(telaLog);
            Grid.SetColumn(barraDireita, 2);
            corpo.Children.Add(barraDireita);
            Grid.SetRow(corpo, 1);
            raiz.Children.Add(corpo);
            Content = raiz;
        }

        public IModeloApresentacaoSeletor ModeloApresentacaoSeletor
        {
            get => (IModeloApresentacaoSeletor)GetValue(ModeloApresentacaoSeletorProperty);
            set => SetValue(ModeloApresentacaoSeletorProperty, value);
        }

        public IValueConverter AplicacaoConverter
        {
            get => (IValueConverter)GetValue(AplicacaoConverterProperty);
            set => SetValue(AplicacaoConverterProperty, value);
        }

        public Color CorFundoPrimariaBarraStatus
        {
            get => (Color)GetValue(CorFundoPrimariaBarraStatusProperty);
            set => SetValue(CorFundoPrimariaBarraStatusProperty, value);
        }

        public Color CorFundoSecundariaBarraStatus
        {
            get => (Color)GetValue(CorFundoSecundariaBarraStatusProperty);
            set => SetValue(CorFundoSecundariaBarraStatusProperty, value);
        }

        public Color CorTextoBarraStatus
        {
            get => (Color)GetValue(CorTextoBarraStatusProperty);
            set => SetValue(CorTextoBarraStatusProperty, value);
        }

        private void TrocarModelo(IModeloApresentacaoSeletor antigo, IModeloApresentacaoSeletor novo)
        {
            if (antigo is INotifyPropertyChanged notificadorAntigo)
            {
                notificadorAntigo.PropertyChanged -= AoMudarModelo;
            }

            if (novo is INotifyPropertyChanged notificadorNovo)
            {
                notificadorNovo.PropertyChanged += AoMudarModelo;
            }

            AtualizarTudo();
        }

        private void AoMudarModelo(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case null:
                case "":
                    AtualizarTudo();
                    break;
                case nameof(IModeloApresentacaoSeletor.ConteudoAtual):
                    AtualizarConteudo();
                    break;
                case nameof(IModeloApresentacaoSeletor.BarraStatus):
                case nameof(IModeloApresentacaoSeletor.BarraGrupoTelas):
                case nameof(IModeloApresentacaoSeletor.BarraTelas):
                case nameof(IModeloApresentacaoSeletor.ItemsTelaLog):
                    Reinscrever();
                    AtualizarStatus();
                    AtualizarBarras();
                    AtualizarLog();
                    break;
                case nameof(IModeloApresentacaoSeletor.BarrasLateraisVisiveis):
                    AtualizarBarras();
                    break;
                case nameof(IModeloApresentacaoSeletor.TelaLogVisivel):
                    AtualizarLog();
                    break;
            }
        }

        private void AtualizarTudo()
        {
            Reinscrever();
            AtualizarStatus();
            AtualizarBarras();
            AtualizarConteudo();
            AtualizarLog();
        }

        /// <summary> Acompanha as coleções e modelos de que as barras e o log dependem. </summary>
        private void Reinscrever()
        {
            foreach (var desfazer in inscricoes)
            {
                desfazer();
            }

            inscricoes.Clear();
            var modelo = ModeloApresentacaoSeletor;
            if (modelo == null)
            {
                return;
            }

            InscreverColecao(modelo.BarraGrupoTelas?.BotoesInterativos, (s, e) => AtualizarBarras());
            InscreverColecao(modelo.BarraTelas?.BotoesInterativos, (s, e) => AtualizarBarras());
            InscreverColecao(modelo.ItemsTelaLog, (s, e) => AtualizarLog());
            var status = modelo.BarraStatus;
            if (status != null)
            {
                InscreverColecao(status.Icones, (s, e) => { Reinscrever(); AtualizarStatus(); });
                Inscrever(status, (s, e) => AtualizarStatus());
            }
        }

        private void InscreverColecao(INotifyCollectionChanged colecao, NotifyCollectionChangedEventHandler tratador)
        {
            if (colecao != null)
            {
                colecao.CollectionChanged += tratador;
                inscricoes.Add(() => colecao.CollectionChanged -= tratador);
            }
        }

        private void Inscrever(INotifyPropertyChanged objeto, PropertyChangedEventHandler tratador)
        {
            if (objeto != null)
            {
                objeto.PropertyChanged += tratador;
                inscricoes.Add(() => objeto.PropertyChanged -= tratador);
            }
        }

        private void AtualizarConteudo()
        {
            var conteudo = ModeloApresentacaoSeletor?.ConteudoAtual;
            View vista = null;
            if (conteudo != null)
            {
                var conversor = AplicacaoConverter;
                vista = conversor != null
                    ? conversor.Convert(conteudo, typeof(View), null, CultureInfo.CurrentCulture) as View
                    : conteudo as View;
            }

            if (areaConteudo.Content != vista)
            {
                areaConteudo.Content = vista;
            }
        }

        private void AtualizarStatus()
        {
            barraStatus.Children.Clear();
            barraStatus.BackgroundColor = CorFundoPrimariaBarraStatus;
            var status = ModeloApresentacaoSeletor?.BarraStatus;
            if (status == null)
            {
                return;
            }

            var pilha = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 8,
                Padding = new Thickness(8, 0),
                BackgroundColor = CorFundoSecundariaBarraStatus,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            if (!string.IsNullOrWhiteSpace(status.Texto))
            {
                pilha.Children.Add(new ProportionalLabel { Text = status.Texto, TextColor = CorTextoBarraStatus, FontSize = 20, VerticalTextAlignment = TextAlignment.Center });
            }

            foreach (var icone in status.Icones.Where(i => !string.IsNullOrWhiteSpace(i.Imagem)))
            {
                pilha.Children.Add(new ImageSolribex { Source = ImageSource.FromFile(icone.Imagem), VerticalOptions = LayoutOptions.Center });
            }

            barraStatus.Children.Add(pilha);
        }

        internal void AtualizarBarras()
        {
            var modelo = ModeloApresentacaoSeletor;
            var visiveis = modelo?.BarrasLateraisVisiveis ?? false;
            barraEsquerda.IsVisible = visiveis;
            barraDireita.IsVisible = visiveis;

            barraEsquerda.BackgroundColor = Color.FromHex("#323232");
            PreencherBarra(barraEsquerda, modelo?.BarraGrupoTelas,
                ConfiguracaoBarraBotoesInterativosEsquerda.GetPosicaoInicialBotoesBarra(this),
                ConfiguracaoBarraBotoesInterativosEsquerda.GetQuantidadeMaximaBotoesBarra(this),
                botao =>
                {
                    botao.CorFundo = ConfiguracaoBarraBotoesInterativosEsquerda.GetCorFundoBotoesBiFasicos(this);
                    botao.CorFundoSelecionado = ConfiguracaoBarraBotoesInterativosEsquerda.GetCorFundoBotoesBiFasicosSelecionado(this);
                    botao.CorTitulo = ConfiguracaoBarraBotoesInterativosEsquerda.GetCorTituloBotoesBiFasicos(this);
                    botao.CorTituloSelecionado = ConfiguracaoBarraBotoesInterativosEsquerda.GetCorTituloBotoesBiFasicosSelecionado(this);
                });

            barraDireita.BackgroundColor = ConfiguracaoBarraBotoesInterativosDireita.GetCorFundoPrimaria(this);
            PreencherBarra(barraDireita, modelo?.BarraTelas,
                ConfiguracaoBarraBotoesInterativosDireita.GetPosicaoInicialBotoesBarra(this),
                ConfiguracaoBarraBotoesInterativosDireita.GetQuantidadeMaximaBotoesBarra(this),
                botao =>
                {
                    var biFasico = !(botao.ModeloApresentacaoBotaoInterativo.GetType() == typeof(ModeloApresentacaoBotaoInterativo));
                    botao.CorFundo = biFasico
                        ? ConfiguracaoBarraBotoesInterativosDireita.GetCorFundoBotoesBiFasicos(this)
                        : ConfiguracaoBarraBotoesInterativosDireita.GetCorFundoBotoes(this);
                    botao.CorFundoSelecionado = ConfiguracaoBarraBotoesInterativosDireita.GetCorFundoBotoesBiFasicosSelecionado(this);
                    botao.CorTitulo = biFasico
                        ? ConfiguracaoBarraBotoesInterativosDireita.GetCorTituloBotoesBiFasicos(this)
                        : ConfiguracaoBarraBotoesInterativosDireita.GetCorTituloBotoes(this);
                    botao.CorBorda = biFasico
                        ? ConfiguracaoBarraBotoesInterativosDireita.GetCorBordaBotoesBiFasicos(this)
                        : ConfiguracaoBarraBotoesInterativosDireita.GetCorBordaBotoes(this);
                    botao.RaioBorda = biFasico
                        ? ConfiguracaoBarraBotoesInterativosDireita.GetRaioBordaBotoesBiFasicos(this)
                        : ConfiguracaoBarraBotoesInterativosDireita.GetRaioBordaBotoes(this);
                    botao.AtributoFonte = biFasico
                        ? ConfiguracaoBarraBotoesInterativosDireita.GetAtributoFonteTituloBotoesBiFasicos(this)
                        : ConfiguracaoBarraBotoesInterativosDireita.GetAtributoFonteTituloBotoes(this);
                });
        }

        /// <summary> Uma linha por posição (de PosicaoInicial até QuantidadeMaxima botões); posição nula fica vazia. </summary>
        private void PreencherBarra(Grid barra, ModeloApresentacaoBarraBotoesInterativos modeloBarra, int inicio, int quantidade, Action<BotaoInterativo> estilizar)
        {
            barra.Children.Clear();
            barra.RowDefinitions.Clear();
            quantidade = Math.Max(quantidade, 1);
            for (var linha = 0; linha < quantidade; linha++)
            {
                barra.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }

            var botoes = modeloBarra?.BotoesInterativos;
            if (botoes == null)
            {
                return;
            }

            for (var linha = 0; linha < quantidade; linha++)
            {
                var indice = inicio + linha;
                var modeloBotao = indice >= 0 && indice < botoes.Count ? botoes[indice] : null;
                if (modeloBotao == null)
                {
                    continue;
                }

                var botao = new BotaoInterativo();
                botao.ModeloApresentacaoBotaoInterativo = modeloBotao;
                estilizar(botao);
                botao.Construir();
                botao.Tocado += b =>
                {
                    if (b.ModeloApresentacaoBotaoInterativo is ModeloApresentacaoBotaoInterativoSelecionavel selecionavel)
                    {
                        modeloBarra.Selecionar(selecionavel);
                    }
                };
                Grid.SetRow(botao, linha);
                barra.Children.Add(botao);
            }
        }

        private void AtualizarLog()
        {
            var modelo = ModeloApresentacaoSeletor;
            telaLog.Children.Clear();
            telaLog.IsVisible = modelo != null && modelo.TelaLogVisivel;
            if (!telaLog.IsVisible || modelo.ItemsTelaLog == null)
            {
                return;
            }

            foreach (var item in modelo.ItemsTelaLog.ToList())
            {
                telaLog.Children.Add(new ProportionalLabel { Text = item?.ToString(), TextColor = Color.FromHex("#FAFAFA"), FontSize = 18 });
            }
        }
    }
}
