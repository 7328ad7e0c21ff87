/*
 * Builds this view's whole visual tree in code rather than XAML. A proportional grid is filled
 * with a map behind everything, then a tachometer, two indicator panels, a lightbar, a
 * flag-distance panel and a two-state view menu layered on top. Every binding goes through
 * Vincular, which binds to this view itself, so paths start at Conteudo or at a command property
 * of the view. The menu's open button and the expanded menu share row 9, and only MenuVistaAbre
 * and MenuVistaFecha decide which one is visible.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Components.XamarinForms.Georeferencing;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
    public partial class ConteudoCentralNavegacaoSensorDeMudasSimulado : ContentView
    {
		/// <summary>
		/// Shared palette: CorClara is the light panel fill and light text, CorEscura the dark
		/// headers and borders, CorTexto the dark gray body text.
		/// </summary>
		private static readonly Color CorClara = Color.FromHex("#FAFAFA");
		private static readonly Color CorEscura = Color.FromHex("#101010");
		private static readonly Color CorTexto = Color.FromHex("#323232");

		/// <summary>
		/// Assigned to this at the start of InitializeComponent.
		/// </summary>
		private ConteudoCentralNavegacaoSensorDeMudasSimulado telaConteudoCentralNavegacaoSensorDeMudasSimulado;
		/// <summary>
		/// Holds the map built by CriarMapa, so it can be reached after construction without
		/// searching the grid's children.
		/// </summary>
		private MapaShapeMaquinaUI MapaShapeMaquinaUiComponent;

		/// <summary>
		/// Children are added in drawing order, so the map goes first and every later panel is
		/// drawn above it. The main grid has 9 star columns and 12 star rows, and the indices used
		/// by the Criar methods refer to these.
		/// </summary>
		private void InitializeComponent()
		{
			telaConteudoCentralNavegacaoSensorDeMudasSimulado = this;
			NavigationPage.SetHasNavigationBar(this, false);
			Resources.Add("VelocidadeParaFloatConverter", new ConverterVelocidadeParaFloat());

			var gradePrincipal = new ProportionalGrid
			{
				ColumnDefinitions = Colunas("14*, 189*, 09*, 594*, 04*, 98*, 06*, 98*, 07*"),
				RowDefinitions = Linhas("01*, 10*, 95*, 11*, 95*, 11*, 95*, 240*, 10*, 110*, 64*, 50*"),
				BackgroundColor = Color.FromHex("#EFEFEF")
			};

			MapaShapeMaquinaUiComponent = CriarMapa();
			gradePrincipal.Children.Add(MapaShapeMaquinaUiComponent);
			gradePrincipal.Children.Add(CriarVelocimetro());
			gradePrincipal.Children.Add(CriarQuadroIndicador("Área Trabalhada", "Solribex.Maquina.Aplicativo.Guide.Imagens.icone_area_trabalhada_novo.png", 4));
			gradePrincipal.Children.Add(CriarQuadroIndicador("Rendimento", "Solribex.Maquina.Aplicativo.Guide.Imagens.icone_rendimento_novo.png", 6));
			gradePrincipal.Children.Add(CriarLightbar());
			gradePrincipal.Children.Add(CriarDistanciaBandeira());
			gradePrincipal.Children.Add(CriarBotaoAbrirMenuVista());
			gradePrincipal.Children.Add(CriarMenuVista());

			Content = gradePrincipal;
		}

		/// <summary>
		/// Spans all 12 rows and the full width, so the map fills the screen behind the other
		/// panels.
		/// </summary>
		private MapaShapeMaquinaUI CriarMapa()
		{
			var mapa = new MapaShapeMaquinaUI { BackgroundColor = Color.FromHex("#D1D1D1") };
			Grid.SetRow(mapa, 0);
			Grid.SetRowSpan(mapa, 12);
			Grid.SetColumn(mapa, 0);
			Grid.SetColumnSpan(mapa, 10);

			// Telemetry collections flow one way, from the model into the map.
			mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeColecaoTelemetriaPontualProperty,
				Vincular("Conteudo.ColecaoDeColecaoTelemetriaPontual", BindingMode.OneWay));
			mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeColecaoTelemetriaContinuaProperty,
				Vincular("Conteudo.ColecaoDeColecaoTelemetriaContinua", BindingMode.OneWay));
			mapa.SetBinding(MapaShapeMaquinaUI.VeiculosProperty,
				Vincular("Conteudo.ConfiguracaoPlantioDeMudas.MonitorDispositivos.MonitorDispositivosTrabalhando.DispositivosTrabalhando", BindingMode.OneWay));
			// TwoWay, unlike the other map bindings, so a perspective change made by the map is
			// written back to the model property.
			mapa.SetBinding(MapaShapeUI.PerspectiveModeProperty,
				Vincular("Conteudo.ConfiguracaoPlantioDeMudas.ModeloAplicacaoControladorPlantioDeMudas.PerspectiveMode", BindingMode.TwoWay));
			mapa.SetBinding(MapaShapeMaquinaUI.SelectedVehicleProperty,
				Vincular("Conteudo.ConfiguracaoPlantioDeMudas.MonitorDispositivos.MonitorDispositivosTrabalhando.Selecionado", BindingMode.OneWay));
			mapa.SetBinding(MapaShapeMaquinaUI.ImplementsProperty,
				Vincular("Conteudo.ConfiguracaoPlantioDeMudas.MonitorDispositivos.MonitorControladores.Controladores", BindingMode.OneWay));

			return mapa;
		}

		/// <summary>
		/// The needle sweeps from 70 to 290 degrees, a 220 degree arc, covering values 1 to 80. The
		/// frame sits at column 1, row 2.
		/// </summary>
		private Frame CriarVelocimetro()
		{
			var velocimetro = new TachometerUI { BackgroundColor = Color.Black };
			velocimetro.SetValue(TachometerUI.MinAngleProperty, 70f);
			velocimetro.SetValue(TachometerUI.MaxAngleProperty, 290f);
			velocimetro.SetValue(TachometerUI.MinLimitProperty, 1f);
			velocimetro.SetValue(TachometerUI.MaxLimitProperty, 80f);

			var quadro = CriarQuadroMaterial(1, 2);
			quadro.Content = velocimetro;
			return quadro;
		}

		/// <summary>
		/// Placed at column 1 of the given row; the caller uses rows 4 and 6. The inner column
		/// weights sum to 18.5+35+17+73+5+22+18.5 = 189, the same as the main grid's column 1. Rows
		/// split 35:60 between the title and the value line.
		/// </summary>
		private Frame CriarQuadroIndicador(string titulo, string imagem, int linha)
		{
			var grade = new ProportionalGrid
			{
				ColumnDefinitions = Colunas("18.5*, 35*, 17*, 73*, 05*, 22*, 18.5*"),
				RowDefinitions = Linhas("35*, 60*"),
				BackgroundColor = CorClara
			};

			var rotuloTitulo = new ProportionalLabel
			{
				Text = titulo,
				TextColor = CorClara,
				FontSize = 20,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = CorEscura
			};
			// The title spans all 7 inner columns of row 0, forming a dark header strip.
			Grid.SetColumn(rotuloTitulo, 0);
			Grid.SetColumnSpan(rotuloTitulo, 7);
			Grid.SetRow(rotuloTitulo, 0);
			grade.Children.Add(rotuloTitulo);

			var icone = new ImageSolribex
			{
				Source = ImageSource.FromFile(imagem),
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetColumn(icone, 1);
			Grid.SetRow(icone, 1);
			grade.Children.Add(icone);

			// The value goes in the wide column 3 (weight 73) and the unit beside it in column 5.
			// The unit is end-aligned vertically so it lines up with the bottom of the larger
			// value text.
			var rotuloValor = new ProportionalLabel
			{
				Text = "25.5",
				FontAttributes = FontAttributes.Bold,
				FontSize = 36,
				TextColor = CorTexto,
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
				TextColor = CorTexto,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.End
			};
			Grid.SetColumn(rotuloUnidade, 5);
			Grid.SetRow(rotuloUnidade, 1);
			grade.Children.Add(rotuloUnidade);

			var quadro = CriarQuadroMaterial(1, linha);
			quadro.Content = grade;
			return quadro;
		}

		/// <summary>
		/// Covers rows 1 to 3 of column 3, the widest column (weight 594), above the map. A
		/// transparent background lets the map show through.
		/// </summary>
		private LightbarUI CriarLightbar()
		{
			var lightbar = new LightbarUI { BackgroundColor = Color.Transparent };
			Grid.SetRow(lightbar, 1);
			Grid.SetRowSpan(lightbar, 3);
			Grid.SetColumn(lightbar, 3);

			// Lightbar values come from
			// ModeloAplicacaoControladorPlantioDeMudasSensorDeMudasSimulado under Conteudo. The
			// map instead reads its perspective from
			// ConfiguracaoPlantioDeMudas.ModeloAplicacaoControladorPlantioDeMudas.
			lightbar.SetBinding(LightbarUI.PositionProperty,
				Vincular("Conteudo.ModeloAplicacaoControladorPlantioDeMudasSensorDeMudasSimulado.ArrowOn", BindingMode.OneWay));
			lightbar.SetBinding(LightbarUI.LineProperty,
				Vincular("Conteudo.ModeloAplicacaoControladorPlantioDeMudasSensorDeMudasSimulado.LineNumber", BindingMode.OneWay));
			lightbar.SetBinding(LightbarUI.DistanceProperty,
				Vincular("Conteudo.ModeloAplicacaoControladorPlantioDeMudasSensorDeMudasSimulado.DistanceToLine", BindingMode.OneWay));
			lightbar.SetValue(LightbarUI.ArrowSpacingProperty, 30);
			lightbar.SetValue(LightbarUI.UseMeterProperty, true);

			return lightbar;
		}

		/// <summary>
		/// Row 2, spanning columns 5 to 7 (98+6+98 weights). It is the only panel in that row
		/// outside column 1.
		/// </summary>
		private Frame CriarDistanciaBandeira()
		{
			var quadro = new Frame
			{
				CornerRadius = 8,
				BorderColor = CorTexto,
				BackgroundColor = CorClara,
				Padding = new Thickness(0),
				Margin = new Thickness(0)
			};
			Grid.SetRow(quadro, 2);
			Grid.SetColumn(quadro, 5);
			Grid.SetColumnSpan(quadro, 3);

			// Two equal rows: a dark header with the caption, then the large distance label.
			var grade = new ProportionalGrid { RowDefinitions = Linhas("47.5*, 47.5*") };

			var cabecalho = new ProportionalFrame
			{
				BackgroundColor = CorTexto,
				Content = new ProportionalLabel
				{
					Text = "Distância da Bandeira",
					TextColor = CorClara,
					FontSize = 18,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center
				}
			};
			Grid.SetRow(cabecalho, 0);
			grade.Children.Add(cabecalho);

			var rotuloDistancia = new ProportionalLabel
			{
				TextColor = CorTexto,
				FontSize = 28,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center
			};
			Grid.SetRow(rotuloDistancia, 1);
			grade.Children.Add(rotuloDistancia);

			quadro.Content = grade;
			return quadro;
		}

		/// <summary>
		/// Occupies the same cell as CriarMenuVista (row 9, columns 1 to 8). The 17* lead and 110*
		/// column match the menu's first two columns, so this button appears where the menu's first
		/// button will be.
		/// </summary>
		private ProportionalGrid CriarBotaoAbrirMenuVista()
		{
			var grade = new ProportionalGrid
			{
				BackgroundColor = Color.Transparent,
				ColumnDefinitions = Colunas("17*, 110*, 879*")
			};
			Grid.SetRow(grade, 9);
			Grid.SetColumn(grade, 1);
			Grid.SetColumnSpan(grade, 8);
			// Uses the default binding mode, so the visibility property's own default mode
			// applies.
			grade.SetBinding(VisualElement.IsVisibleProperty, Vincular("Conteudo.MenuVistaAbre"));

			var quadro = new Frame
			{
				BackgroundColor = CorClara,
				Padding = new Thickness(0),
				Margin = new Thickness(0),
				CornerRadius = 8
			};
			Grid.SetColumn(quadro, 1);

			var toque = new TapGestureRecognizer();
			// The command path is resolved on this view directly, not under Conteudo.
			toque.SetBinding(TapGestureRecognizer.CommandProperty, Vincular("BtnVistaGeo"));
			quadro.GestureRecognizers.Add(toque);

			var conteudo = new ProportionalGrid
			{
				ColumnDefinitions = Colunas("19*, 72*, 19*"),
				RowDefinitions = Linhas("08*, 72*, 02*, 18*, 10*")
			};

			var icone = new ImageSolribex
			{
				Source = ImageSource.FromFile("Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_vista_geo.png"),
				VerticalOptions = LayoutOptions.EndAndExpand
			};
			Grid.SetColumn(icone, 1);
			Grid.SetRow(icone, 1);
			conteudo.Children.Add(icone);

			var rotulo = new ProportionalLabel
			{
				Text = "Vista",
				FontSize = 20,
				TextColor = CorTexto,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			Grid.SetColumn(rotulo, 0);
			Grid.SetColumnSpan(rotulo, 3);
			Grid.SetRow(rotulo, 3);
			Grid.SetRowSpan(rotulo, 2);
			conteudo.Children.Add(rotulo);

			quadro.Content = conteudo;
			grade.Children.Add(quadro);
			return grade;
		}

		/// <summary>
		/// Thirteen columns: buttons go at odd indices 1 to 11 with 110* width, separated by 31*
		/// gaps, and 173* is left at the end.
		/// </summary>
		private ProportionalGrid CriarMenuVista()
		{
			var grade = new ProportionalGrid
			{
				BackgroundColor = Color.Transparent,
				ColumnDefinitions = Colunas("17*, 110*, 31*, 110*, 31*, 110*, 31* ,110*, 31*, 110*, 31*, 110*, 173*")
			};
			Grid.SetRow(grade, 9);
			Grid.SetColumn(grade, 1);
			Grid.SetColumnSpan(grade, 8);
			grade.SetBinding(VisualElement.IsVisibleProperty, Vincular("Conteudo.MenuVistaFecha"));

			// Each command name is a property path on this view, bound through Vincular in
			// CriarBotaoMenu.
			grade.Children.Add(CriarBotaoMenu(1, "BtnPerspectivaDoisD", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dois_d.png", "2D"));
			grade.Children.Add(CriarBotaoMenu(3, "BtnPerspectivaTresD", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_tres_d.png", "Perspectiva"));
			grade.Children.Add(CriarBotaoMenu(5, "BtnVistaAerea", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_aerea.png", "Aérea"));
			grade.Children.Add(CriarBotaoMenu(7, "BtnZoomIn", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_zoom_in.png", "Zoom +"));
			grade.Children.Add(CriarBotaoMenu(9, "BtnZoomOut", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_zoom_out.png", "Zoom -"));
			grade.Children.Add(CriarBotaoMenu(11, "BtnFecharMenuVista", "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_fechar.png", "Fechar"));

			return grade;
		}

		/// <summary>
		/// The image is passed as a path string to ImagemProperty, not as an ImageSource. Text size
		/// and colour are set through the button's own bindable properties.
		/// </summary>
		private BotaoComImagem CriarBotaoMenu(int coluna, string comando, string imagem, string texto)
		{
			var botao = new BotaoComImagem { BackgroundColor = CorClara };
			Grid.SetColumn(botao, coluna);
			botao.SetValue(BotaoComImagem.CorTextoProperty, CorTexto);
			botao.SetBinding(BotaoComImagem.ComandoProperty, Vincular(comando));
			botao.SetValue(BotaoComImagem.ImagemProperty, imagem);
			botao.SetValue(BotaoComImagem.TamanhoTextoProperty, 15f);
			botao.SetValue(BotaoComImagem.TextoProperty, texto);
			// Layout padding and the margin are both zeroed so the button fills its whole grid
			// column.
			botao.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
			botao.Margin = new Thickness(0);
			return botao;
		}

		/// <summary>
		/// Static because it only builds and positions a bordered Material-style frame. The callers
		/// then set its content.
		/// </summary>
		private static Frame CriarQuadroMaterial(int coluna, int linha)
		{
			var quadro = new Frame
			{
				CornerRadius = 8,
				BorderColor = CorEscura,
				Visual = VisualMarker.Material,
				Padding = new Thickness(0),
				Margin = new Thickness(0)
			};
			Grid.SetColumn(quadro, coluna);
			Grid.SetRow(quadro, linha);
			return quadro;
		}

		/// <summary>
		/// Setting source to this makes each binding independent of BindingContext. Every path is
		/// therefore read from this view's own properties, such as Conteudo or the Btn commands.
		/// </summary>
		private Binding Vincular(string caminho, BindingMode modo = BindingMode.Default)
		{
			return new Binding(caminho, modo, source: this);
		}

		/// <summary>
		/// Parses a comma-separated star list with the invariant culture, so "18.5*" reads with a
		/// decimal point on any device locale. For example, "14*, 189*" gives two columns sized
		/// 14:189.
		/// </summary>
		private static ColumnDefinitionCollection Colunas(string definicao)
		{
			return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
		}

		/// <summary>
		/// Same parsing as Colunas, producing row definitions.
		/// </summary>
		private static RowDefinitionCollection Linhas(string definicao)
		{
			return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
		}
	}
}
