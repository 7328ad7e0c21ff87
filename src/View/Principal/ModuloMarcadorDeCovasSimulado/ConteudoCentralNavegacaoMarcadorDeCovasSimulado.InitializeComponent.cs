/*
 * Builds this view's layout in code: a full-screen proportional grid with the machine map
 * underneath. Over the map sit two light bars, a speedometer frame, two indicator frames, a
 * flag-distance frame, and a view button that alternates with a six-button view menu. Every
 * binding comes from CriarVinculoTela with the view itself as source, so paths such as Conteudo.X
 * and command names resolve on this control's own properties rather than on BindingContext. The
 * Criar helpers each return an element already placed in a grid cell, and column and row sizes
 * come from star strings parsed by ConverterColunas and ConverterLinhas.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Components.XamarinForms.Georeferencing;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado;

public partial class ConteudoCentralNavegacaoMarcadorDeCovasSimulado : ContentView
{
    /// <summary>
    /// These colours are shared by all instances and by the static helpers below, so changing one
    /// recolours every frame and label that uses it.
    /// </summary>
    private static readonly Color CorFundoTela = Color.FromRgb(239, 239, 239);
    private static readonly Color CorFundoMapa = Color.FromRgb(209, 209, 209);
    private static readonly Color CorBordaEscura = Color.FromRgb(16, 16, 16);
    private static readonly Color CorFundoClaro = Color.FromRgb(250, 250, 250);
    private static readonly Color CorTextoEscuro = Color.FromRgb(50, 50, 50);

    /// <summary>
    /// Registers this view and the map by name in the existing name scope, or in a new one if there
    /// is none, and sets StyleId only when none was given, before building the grid.
    /// </summary>
    private void InitializeComponent()
    {
        telaConteudoCentralNavegacaoSimulado = this;
        MapaShapeMaquinaUiComponent = new MapaShapeMaquinaUI();

        var escopoNomes = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, escopoNomes);
        escopoNomes.RegisterName("telaConteudoCentralNavegacaoSimulado", this);
        if (StyleId == null)
            StyleId = "telaConteudoCentralNavegacaoSimulado";
        escopoNomes.RegisterName("MapaShapeMaquinaUiComponent", MapaShapeMaquinaUiComponent);
        if (MapaShapeMaquinaUiComponent.StyleId == null)
            MapaShapeMaquinaUiComponent.StyleId = "MapaShapeMaquinaUiComponent";

        Resources.Add("VelocidadeParaFloatConverter", new ConverterVelocidadeParaFloat());

        var gradePrincipal = new ProportionalGrid
        {
            ColumnDefinitions = ConverterColunas("14*, 189*, 09*, 594*, 04*, 98*, 06*, 98*, 07*"),
            RowDefinitions = ConverterLinhas("01*, 10*, 95*, 11*, 95*, 11*, 95*, 240*, 10*, 110*, 64*, 50*"),
            BackgroundColor = CorFundoTela
        };

        // Mapa com a máquina, os dispositivos e a telemetria
        var mapa = MapaShapeMaquinaUiComponent;
        Grid.SetRow(mapa, 0);
        Grid.SetRowSpan(mapa, 12);
        Grid.SetColumn(mapa, 0);
        Grid.SetColumnSpan(mapa, 10);
        mapa.BackgroundColor = CorFundoMapa;
        mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeColecaoTelemetriaPontualProperty,
            CriarVinculoTela("Conteudo.ColecaoDeColecaoTelemetriaPontual", BindingMode.OneWay));
        mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeColecaoTelemetriaContinuaProperty,
            CriarVinculoTela("Conteudo.ColecaoDeColecaoTelemetriaContinua", BindingMode.OneWay));
        mapa.SetBinding(MapaShapeMaquinaUI.VeiculosProperty,
            CriarVinculoTela("Conteudo.ConfiguracaoPlantioDeMudas.MonitorDispositivos.MonitorDispositivosTrabalhando.DispositivosTrabalhando", BindingMode.OneWay));
        mapa.SetBinding(MapaShapeUI.PerspectiveModeProperty,
            CriarVinculoTela("Conteudo.ConfiguracaoPlantioDeMudas.ModeloAplicacaoControladorPlantioDeMudas.PerspectiveMode", BindingMode.TwoWay));
        mapa.SetBinding(MapaShapeMaquinaUI.SelectedVehicleProperty,
            CriarVinculoTela("Conteudo.ConfiguracaoPlantioDeMudas.MonitorDispositivos.MonitorDispositivosTrabalhando.Selecionado", BindingMode.OneWay));
        mapa.SetBinding(MapaShapeMaquinaUI.ImplementsProperty,
            CriarVinculoTela("Conteudo.ConfiguracaoPlantioDeMudas.MonitorDispositivos.MonitorControladores.Controladores", BindingMode.OneWay));
        gradePrincipal.Children.Add(mapa);

        // Barra de luzes do controlador de plantio
        var barraLuzesPlantio = new LightbarUI { BackgroundColor = Color.Transparent };
        Grid.SetRow(barraLuzesPlantio, 0);
        barraLuzesPlantio.SetValue(LightbarUI.ArrowSpacingProperty, 30);
        barraLuzesPlantio.SetBinding(LightbarUI.DistanceProperty,
            CriarVinculoTela("Conteudo.ConfiguracaoPlantioDeMudas.ModeloAplicacaoControladorPlantioDeMudas.DistanceToLine", BindingMode.OneWay));
        barraLuzesPlantio.SetBinding(LightbarUI.LineProperty,
            CriarVinculoTela("Conteudo.ConfiguracaoPlantioDeMudas.ModeloAplicacaoControladorPlantioDeMudas.LineNumber", BindingMode.OneWay));
        barraLuzesPlantio.SetBinding(LightbarUI.PositionProperty,
            CriarVinculoTela("Conteudo.ConfiguracaoPlantioDeMudas.ModeloAplicacaoControladorPlantioDeMudas.ArrowOn", BindingMode.OneWay));
        barraLuzesPlantio.SetValue(LightbarUI.UseMeterProperty, true);
        gradePrincipal.Children.Add(barraLuzesPlantio);

        // Velocímetro
        var quadroTacometro = CriarQuadroMaterial(2);
        var tacometro = new TachometerUI { BackgroundColor = Color.Black };
        tacometro.SetValue(TachometerUI.MinAngleProperty, 70f);
        tacometro.SetValue(TachometerUI.MaxAngleProperty, 290f);
        tacometro.SetValue(TachometerUI.MinLimitProperty, 1f);
        tacometro.SetValue(TachometerUI.MaxLimitProperty, 80f);
        quadroTacometro.Content = tacometro;
        gradePrincipal.Children.Add(quadroTacometro);

        // Indicadores de área trabalhada e rendimento
        gradePrincipal.Children.Add(CriarQuadroIndicador(4, "Área Trabalhada", "Solribex.Maquina.Aplicativo.Guide.Imagens.icone_area_trabalhada_novo.png"));
        gradePrincipal.Children.Add(CriarQuadroIndicador(6, "Rendimento", "Solribex.Maquina.Aplicativo.Guide.Imagens.icone_rendimento_novo.png"));

        // Barra de luzes do marcador de covas simulado
        var barraLuzesMarcador = new LightbarUI { BackgroundColor = Color.Transparent };
        Grid.SetRow(barraLuzesMarcador, 1);
        Grid.SetRowSpan(barraLuzesMarcador, 3);
        Grid.SetColumn(barraLuzesMarcador, 3);
        barraLuzesMarcador.SetBinding(LightbarUI.PositionProperty,
            CriarVinculoTela("Conteudo.ModeloAplicacaoControladorPlantioDeMudasMarcadorDeCovasSimulado.ArrowOn", BindingMode.OneWay));
        barraLuzesMarcador.SetBinding(LightbarUI.LineProperty,
            CriarVinculoTela("Conteudo.ModeloAplicacaoControladorPlantioDeMudasMarcadorDeCovasSimulado.LineNumber", BindingMode.OneWay));
        barraLuzesMarcador.SetBinding(LightbarUI.DistanceProperty,
            CriarVinculoTela("Conteudo.ModeloAplicacaoControladorPlantioDeMudasMarcadorDeCovasSimulado.DistanceToLine", BindingMode.OneWay));
        barraLuzesMarcador.SetValue(LightbarUI.ArrowSpacingProperty, 30);
        barraLuzesMarcador.SetValue(LightbarUI.UseMeterProperty, true);
        gradePrincipal.Children.Add(barraLuzesMarcador);

        // Distância da bandeira
        var quadroDistancia = new Frame
        {
            CornerRadius = 8f,
            BorderColor = CorTextoEscuro,
            BackgroundColor = CorFundoClaro,
            Padding = new Thickness(0),
            Margin = new Thickness(0)
        };
        Grid.SetRow(quadroDistancia, 2);
        Grid.SetColumn(quadroDistancia, 5);
        Grid.SetColumnSpan(quadroDistancia, 3);
        var gradeDistancia = new ProportionalGrid
        {
            RowDefinitions = ConverterLinhas("47.5*, 47.5*")
        };
        var tituloDistancia = new ProportionalFrame
        {
            BackgroundColor = CorTextoEscuro,
            Content = new ProportionalLabel
            {
                Text = "Distância da Bandeira",
                TextColor = CorFundoClaro,
                FontSize = 18,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            }
        };
        Grid.SetRow(tituloDistancia, 0);
        gradeDistancia.Children.Add(tituloDistancia);
        var valorDistancia = new ProportionalLabel
        {
            TextColor = CorTextoEscuro,
            FontSize = 28,
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(valorDistancia, 1);
        gradeDistancia.Children.Add(valorDistancia);
        quadroDistancia.Content = gradeDistancia;
        gradePrincipal.Children.Add(quadroDistancia);

        // Botão que abre o menu de vista
        var gradeBotaoVista = new ProportionalGrid
        {
            BackgroundColor = Color.Transparent,
            ColumnDefinitions = ConverterColunas("17*, 110*, 879*")
        };
        Grid.SetRow(gradeBotaoVista, 9);
        Grid.SetColumn(gradeBotaoVista, 1);
        Grid.SetColumnSpan(gradeBotaoVista, 8);
        gradeBotaoVista.SetBinding(VisualElement.IsVisibleProperty, CriarVinculoTela("Conteudo.MenuVistaAbre"));

        var quadroVista = new Frame
        {
            BackgroundColor = CorFundoClaro,
            Padding = new Thickness(0),
            Margin = new Thickness(0),
            CornerRadius = 8f
        };
        Grid.SetColumn(quadroVista, 1);
        var toqueVista = new TapGestureRecognizer();
        toqueVista.SetBinding(TapGestureRecognizer.CommandProperty, CriarVinculoTela("BtnVistaMarcadorSimulado"));
        quadroVista.GestureRecognizers.Add(toqueVista);

        var gradeVista = new ProportionalGrid
        {
            ColumnDefinitions = ConverterColunas("19*, 72*, 19*"),
            RowDefinitions = ConverterLinhas("08*, 72*, 02*, 18*, 10*")
        };
        var imagemVista = new ImageSolribex
        {
            Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_vista_geo.png",
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        Grid.SetColumn(imagemVista, 1);
        Grid.SetRow(imagemVista, 1);
        gradeVista.Children.Add(imagemVista);
        var textoVista = new ProportionalLabel
        {
            Text = "Vista",
            FontSize = 20,
            TextColor = CorTextoEscuro,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(textoVista, 0);
        Grid.SetColumnSpan(textoVista, 3);
        Grid.SetRow(textoVista, 3);
        Grid.SetRowSpan(textoVista, 2);
        gradeVista.Children.Add(textoVista);
        quadroVista.Content = gradeVista;
        gradeBotaoVista.Children.Add(quadroVista);
        gradePrincipal.Children.Add(gradeBotaoVista);

        // Menu de vista
        var gradeMenuVista = new ProportionalGrid
        {
            BackgroundColor = Color.Transparent,
            ColumnDefinitions = ConverterColunas("17*, 110*, 31*, 110*, 31*, 110*, 31* ,110*, 31*, 110*, 31*, 110*, 173*")
        };
        Grid.SetRow(gradeMenuVista, 9);
        Grid.SetColumn(gradeMenuVista, 1);
        Grid.SetColumnSpan(gradeMenuVista, 8);
        gradeMenuVista.SetBinding(VisualElement.IsVisibleProperty, CriarVinculoTela("Conteudo.MenuVistaFecha"));
        gradeMenuVista.Children.Add(CriarBotaoMenuVista(1, "BtnPerspectivaDoisD", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dois_d.png", "2D"));
        gradeMenuVista.Children.Add(CriarBotaoMenuVista(3, "BtnPerspectivaTresD", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_tres_d.png", "Perspectiva"));
        gradeMenuVista.Children.Add(CriarBotaoMenuVista(5, "BtnVistaAerea", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_aerea.png", "Aérea"));
        gradeMenuVista.Children.Add(CriarBotaoMenuVista(7, "BtnZoomIn", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_zoom_in.png", "Zoom +"));
        gradeMenuVista.Children.Add(CriarBotaoMenuVista(9, "BtnZoomOut", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_zoom_out.png", "Zoom -"));
        gradeMenuVista.Children.Add(CriarBotaoMenuVista(11, "BtnFecharMenuVista", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_fechar.png", "Fechar"));
        gradePrincipal.Children.Add(gradeMenuVista);

        Content = gradePrincipal;
    }

    /// <summary>
    /// The source is this view, so the path is read from the view's own properties. Leaving modo at
    /// Default lets each target property use its own default mode, as the IsVisible and command
    /// bindings do.
    /// </summary>
    private Binding CriarVinculoTela(string caminho, BindingMode modo = BindingMode.Default)
    {
        return new Binding(caminho, modo, source: this);
    }

    /// <summary>
    /// Puts the frame in column 1 at the given row: the speedometer uses row 2 and the indicators
    /// use rows 4 and 6.
    /// </summary>
    private static Frame CriarQuadroMaterial(int linha)
    {
        var quadro = new Frame
        {
            CornerRadius = 8f,
            BorderColor = CorBordaEscura,
            Visual = VisualMarker.Material,
            Padding = new Thickness(0),
            Margin = new Thickness(0)
        };
        Grid.SetColumn(quadro, 1);
        Grid.SetRow(quadro, linha);
        return quadro;
    }

    private static Frame CriarQuadroIndicador(int linha, string titulo, string imagem)
    {
        var quadro = CriarQuadroMaterial(linha);
        // The rows split 35:60, so the title band takes 35/95 of the frame's height, and the outer
        // 18.5* columns pad the icon, value and unit cells.
        var grade = new ProportionalGrid
        {
            ColumnDefinitions = ConverterColunas("18.5*, 35*, 17*, 73*, 05*, 22*, 18.5*"),
            RowDefinitions = ConverterLinhas("35*, 60*"),
            BackgroundColor = CorFundoClaro
        };

        var rotuloTitulo = new ProportionalLabel
        {
            Text = titulo,
            TextColor = CorFundoClaro,
            FontSize = 20,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = CorBordaEscura
        };
        Grid.SetColumn(rotuloTitulo, 0);
        Grid.SetColumnSpan(rotuloTitulo, 7);
        Grid.SetRow(rotuloTitulo, 0);
        grade.Children.Add(rotuloTitulo);

        var icone = new ImageSolribex
        {
            Source = imagem,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(icone, 1);
        Grid.SetRow(icone, 1);
        grade.Children.Add(icone);

        var rotuloValor = new ProportionalLabel
        {
            Text = "25.5",
            FontAttributes = FontAttributes.Bold,
            FontSize = 36,
            TextColor = CorTextoEscuro,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(rotuloValor, 3);
        Grid.SetRow(rotuloValor, 1);
        grade.Children.Add(rotuloValor);

        var rotuloUnidade = new ProportionalLabel
        {
            Text = "ha",
            FontSize = 20,
            TextColor = CorTextoEscuro,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.End
        };
        Grid.SetColumn(rotuloUnidade, 5);
        Grid.SetRow(rotuloUnidade, 1);
        grade.Children.Add(rotuloUnidade);

        quadro.Content = grade;
        return quadro;
    }

    /// <summary>
    /// Buttons go in the odd columns 1 to 11 of the menu grid, with the 31* columns between them
    /// acting as gaps; comando names a property of this view whose command the button runs.
    /// </summary>
    private BotaoComImagem CriarBotaoMenuVista(int coluna, string comando, string imagem, string texto)
    {
        var botao = new BotaoComImagem
        {
            BackgroundColor = CorFundoClaro
        };
        Grid.SetColumn(botao, coluna);
        botao.SetValue(BotaoComImagem.CorTextoProperty, CorTextoEscuro);
        botao.SetBinding(BotaoComImagem.ComandoProperty, CriarVinculoTela(comando));
        botao.SetValue(BotaoComImagem.ImagemProperty, imagem);
        botao.SetValue(BotaoComImagem.TamanhoTextoProperty, 15f);
        botao.SetValue(BotaoComImagem.TextoProperty, texto);
        botao.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
        botao.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(0));
        return botao;
    }

    private static ColumnDefinitionCollection ConverterColunas(string definicao)
    {
        // Uses the same converter that XAML applies to ColumnDefinitions, so "19*, 72*, 19*" gives
        // a middle column that is 72/110 of the width.
        return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
    }

    private static RowDefinitionCollection ConverterLinhas(string definicao)
    {
        return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
    }
}
