/*
 * Builds the settings screen in code: a three-column grid whose middle column holds two rounded
 * panels. The first panel picks the controller type. The second panel edits two distance
 * parameters and offers a tappable button. Local helper functions share three colours and create
 * star-sized grids, bordered frames, full-width title bars and labels, each already given its grid
 * row and column. Every input binds with the page itself as source, through paths that start at
 * ModeloApresentacao, so values flow to and from the presented view model.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Base;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Double;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
	public partial class ConfiguracaoDoAplicativo : ContentPage, PresenterBase<ConfiguracaoDoAplicativoViewModel, Void, Void>
	{
		/// <summary>
		/// Only runs InitializeComponent; CriarLayoutDeConfiguracao is not called from the
		/// constructor.
		/// </summary>
		public ConfiguracaoDoAplicativo () => InitializeComponent();

		/// <summary>
		/// Creates a new control tree on each call and keeps none of it in fields; the caller
		/// receives the outer grid typed as object.
		/// </summary>
		private object CriarLayoutDeConfiguracao()
		{
			var corClara = Color.FromHex("#FAFAFA");
			var corDaBorda = Color.FromHex("#717171");
			var corEscura = Color.FromHex("#323232");

			// Parses the same comma-separated star syntax XAML uses, so "0.188*, 0.625*, 0.188*"
			// gives three columns sharing the width in that ratio, 62.5% in the middle.
			ProportionalGrid CriarGrade(string colunas, string linhas) => new ProportionalGrid
			{
				ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(colunas),
				RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(linhas)
			};

			// The row and column are stored as Grid attached properties on the frame and only take
			// effect once it is added to a grid's Children.
			ProportionalFrame CriarMoldura(int linha, int coluna)
			{
				var moldura = new ProportionalFrame
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0),
					BackgroundColor = corClara,
					BorderColor = corDaBorda,
					CornerRadius = 5f,
					HasShadow = false
				};
				Grid.SetRow(moldura, linha);
				Grid.SetColumn(moldura, coluna);
				return moldura;
			}

			// Always placed at row 0, column 0, spanning four columns, so it suits only grids with
			// four columns, as both inner grids have.
			ProportionalLabel CriarTitulo(string texto)
			{
				var titulo = new ProportionalLabel
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0),
					BackgroundColor = corEscura,
					FontSize = 20,
					HorizontalTextAlignment = TextAlignment.Center,
					Text = texto,
					TextColor = corClara,
					VerticalTextAlignment = TextAlignment.Center
				};
				Grid.SetRow(titulo, 0);
				Grid.SetColumn(titulo, 0);
				Grid.SetColumnSpan(titulo, 4);
				return titulo;
			}

			ProportionalLabel CriarRotulo(string texto, int linha, int coluna, TextAlignment alinhamento)
			{
				var rotulo = new ProportionalLabel
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0),
					FontSize = 28,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = alinhamento,
					Text = texto,
					TextColor = corEscura,
					VerticalOptions = LayoutOptions.FillAndExpand,
					VerticalTextAlignment = TextAlignment.Center
				};
				Grid.SetRow(rotulo, linha);
				Grid.SetColumn(rotulo, coluna);
				return rotulo;
			}

			// Panels sit in rows 1 and 3 of the middle column; rows 0, 2 and 4 and columns 0 and 2
			// are empty spacing.
			var gradePrincipal = CriarGrade("0.188*, 0.625*, 0.188*", "0.056*, 0.311*, 0.032*, 0.429*, 0.172*");

			var molduraControlador = CriarMoldura(1, 1);
			// Columns 0 and 3 are thin edges of 1.3%; row 0 is the title, rows 2 and 4 hold
			// content, and the odd rows are gaps.
			var gradeControlador = CriarGrade("0.013*, 0.538*, 0.438*, 0.013*", "0.243*, 0.045*, 0.288*, 0.045*, 0.288*, 0.045*");

			gradeControlador.Children.Add(CriarTitulo(ListaTextos.ConfiguracaoDoAplicativoControlador));
			gradeControlador.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoLabelTipoAplicacao, 2, 1, TextAlignment.Start));

			// A fixed bold label, not a control, shown beside the application-type caption.
			var rotuloGeoForest = CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoLabelGeoForest, 2, 2, TextAlignment.Center);
			rotuloGeoForest.FontAttributes = FontAttributes.Bold;
			gradeControlador.Children.Add(rotuloGeoForest);

			gradeControlador.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoLabelTipoControle, 4, 1, TextAlignment.Start));

			var molduraTipoControle = CriarMoldura(4, 2);
			var seletorTipoControle = new Picker
			{
				FontAttributes = FontAttributes.Bold,
				HorizontalTextAlignment = TextAlignment.Start
			};
			// The picker lists the view model's controller types. SelectedIndex defaults to
			// two-way binding on Picker, so a choice is written back to IndexTipoControlador.
			seletorTipoControle.SetBinding(Picker.ItemsSourceProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.ListaTipoDeControlador", source: this));
			seletorTipoControle.SetBinding(Picker.SelectedIndexProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.IndexTipoControlador", source: this));
			molduraTipoControle.Content = seletorTipoControle;
			gradeControlador.Children.Add(molduraTipoControle);

			molduraControlador.Content = gradeControlador;
			gradePrincipal.Children.Add(molduraControlador);

			var molduraParametros = CriarMoldura(3, 1);
			// Row 0 is the title, rows 2, 4 and 6 hold the two distance fields and the button, and
			// the other rows are gaps.
			var gradeParametros = CriarGrade("0.013*, 0.725*, 0.250*, 0.013*", ".176*, .033*, .209*, .065*, .209*, .065*, .209*, .033*");

			gradeParametros.Children.Add(CriarTitulo(ListaTextos.ConfiguracaoDoAplicativoParametroControlador));
			gradeParametros.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoDistanciaEntreLinhas, 2, 1, TextAlignment.Start));

			var molduraDistanciaEntreLinhas = CriarMoldura(2, 2);
			var campoDistanciaEntreLinhas = new DoubleStructEntry();
			// Number is bound through the full path from the page, so a null along
			// ModeloApresentacao to Parametros leaves the entry without a value.
			campoDistanciaEntreLinhas.SetBinding(NumericStructEntryBase.NumberProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.DispositivoControlandoParametroTpAplicacaoClone.Parametros.DistanciaEntreLinhas", source: this));
			molduraDistanciaEntreLinhas.Content = campoDistanciaEntreLinhas;
			gradeParametros.Children.Add(molduraDistanciaEntreLinhas);

			gradeParametros.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoDistanciaEntreGpsESensor, 4, 1, TextAlignment.Start));

			var molduraDistanciaGps = CriarMoldura(4, 2);
			var campoDistanciaGps = new DoubleStructEntry();
			campoDistanciaGps.SetBinding(NumericStructEntryBase.NumberProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.DispositivoControlandoParametroTpAplicacaoClone.Parametros.DistanciaEntreGpsEMarcador", source: this));
			molduraDistanciaGps.Content = campoDistanciaGps;
			gradeParametros.Children.Add(molduraDistanciaGps);

			gradeParametros.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoEnderacoEletronica, 6, 1, TextAlignment.Start));

			// Built directly instead of by CriarMoldura so it has a shadow and no border colour,
			// which sets it apart from the input frames.
			var molduraConfigurar = new ProportionalFrame
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				BackgroundColor = corClara,
				CornerRadius = 5f,
				HasShadow = true
			};
			Grid.SetRow(molduraConfigurar, 6);
			Grid.SetColumn(molduraConfigurar, 2);

			var toqueConfigurar = new TapGestureRecognizer();
			// The frame has no click of its own; tapping anywhere on it runs the
			// NavegarParaEndereco command taken from the view model.
			toqueConfigurar.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.NavegarParaEndereco", source: this));
			molduraConfigurar.GestureRecognizers.Add(toqueConfigurar);

			molduraConfigurar.Content = new ProportionalLabel
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				FontAttributes = FontAttributes.Bold,
				FontSize = 20,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Text = ListaTextos.ConfiguracaoDoAplicativoBtnConfigurar,
				TextColor = corEscura,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};
			gradeParametros.Children.Add(molduraConfigurar);

			molduraParametros.Content = gradeParametros;
			gradePrincipal.Children.Add(molduraParametros);

			// Both panels are already attached as children, so the outer grid carries the whole
			// tree.
			return gradePrincipal;
		}
	}
}
