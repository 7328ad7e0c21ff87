/*
 * Builds the visual tree for a data template in code: a proportional grid with two framed blocks,
 * one for choosing the controller type and one for numeric parameters plus a tappable button.
 * LoadDataTemplate is the entry point. It finds the page by name through BuscarReferencia, then
 * uses Vincular to bind each control to a path under that page's view model. The remaining helpers
 * create star-sized row and column collections, plus preset frames and labels already assigned to
 * a grid cell. parentValues must be filled before LoadDataTemplate runs, because the lookup falls
 * back to it.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Base;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Double;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Float;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    public partial class ConfiguracaoDoAplicativo
    {
        private sealed partial class TemplateMarcadorDeCovasLoader
        {
            /// <summary>
            /// Objects searched in order for a name scope holding the page; it must not be null
            /// when BuscarReferencia reaches its loop, or the foreach throws.
            /// </summary>
            internal object[] parentValues;
            private const string NomeDaPagina = "configuracaoDoAplicativo";
            /// <summary>
            /// Binding path prefixes end with a dot so that a member name can be appended directly,
            /// e.g. CaminhoParametros + "DistanciaEntreLinhas".
            /// </summary>
            private const string CaminhoControlador = "ModeloApresentacao.ControladorDePlantioViewModel.";
            private const string CaminhoParametros = CaminhoControlador + "DispositivoControlandoParametroTpAplicacaoClone.Parametros.";

            /// <summary>
            /// Shared palette: light fills frames and title text, dark fills titles and label text,
            /// and the grey is the frame border.
            /// </summary>
            private static readonly Color CorClara = Color.FromRgb(250, 250, 250);
            private static readonly Color CorEscura = Color.FromRgb(50, 50, 50);
            private static readonly Color CorBorda = Color.FromRgb(113, 113, 113);

            /// <summary>
            /// Builds the three-column grid with the controller block in row 1, column 1 and the
            /// parameter block in row 3, column 1. The other rows and columns are star-sized
            /// spacers. Returns the root grid.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var gradePrincipal = new ProportionalGrid();
                // A fresh, empty scope is attached to the root, so the lookup below searches it
                // first but finds the page in parentValues.
                NameScope.SetNameScope(gradePrincipal, new NameScope());
                // Star weights are relative: 0.188 + 0.625 + 0.188 = 1.001, so the centre column
                // takes about 62.4% of the width.
                gradePrincipal.ColumnDefinitions = CriarColunas(0.188, 0.625, 0.188);
                gradePrincipal.RowDefinitions = CriarLinhas(0.056, 0.311, 0.032, 0.546, 0.055);

                // May be null when no scope knows the name; every binding below uses this value as
                // its explicit source.
                var pagina = BuscarReferencia(NomeDaPagina, gradePrincipal);

                // Bloco do controlador
                var molduraControlador = CriarMoldura(1, 1);
                // Column 0 and column 3 are thin gutters, column 1 holds labels and column 2 holds
                // values. Row 0 is the title, and rows 2 and 4 hold content separated by thin
                // rows.
                var gradeControlador = new ProportionalGrid
                {
                    ColumnDefinitions = CriarColunas(0.013, 0.538, 0.438, 0.013),
                    RowDefinitions = CriarLinhas(0.243, 0.045, 0.288, 0.045, 0.288, 0.045)
                };

                // The title sits in row 0 and spans all four columns.
                gradeControlador.Children.Add(CriarTitulo(ListaTextos.ConfiguracaoDoAplicativoControlador));
                gradeControlador.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoLabelTipoAplicacao, 2, 1, TextAlignment.Start, false));
                // The value cell for application type is fixed text, centred and bold, not a bound
                // control.
                gradeControlador.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoLabelGeoForest, 2, 2, TextAlignment.Center, true));
                gradeControlador.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoLabelTipoControle, 4, 1, TextAlignment.Start, false));

                var molduraTipoControle = CriarMoldura(4, 2);
                var seletorTipoControle = new Picker
                {
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // The item list and the selected index both come from the controller view model,
                // so the choice shown follows IndexTipoControlador.
                Vincular(seletorTipoControle, Picker.ItemsSourceProperty, CaminhoControlador + "ListaTipoDeControlador", pagina);
                Vincular(seletorTipoControle, Picker.SelectedIndexProperty, CaminhoControlador + "IndexTipoControlador", pagina);
                molduraTipoControle.Content = seletorTipoControle;
                gradeControlador.Children.Add(molduraTipoControle);

                molduraControlador.Content = gradeControlador;
                gradePrincipal.Children.Add(molduraControlador);

                // Bloco dos parametros
                var molduraParametros = CriarMoldura(3, 1);
                // Rows 2, 4, 6 and 8 hold the four entries, each followed by a thin spacer; zero
                // margin and padding let the weights alone decide the layout.
                var gradeParametros = new ProportionalGrid
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    ColumnDefinitions = CriarColunas(0.013, 0.725, 0.250, 0.013),
                    RowDefinitions = CriarLinhas(0.138, 0.026, 0.164, 0.051, 0.164, 0.051, 0.164, 0.051, 0.164, 0.026)
                };

                gradeParametros.Children.Add(CriarTitulo(ListaTextos.ConfiguracaoDoAplicativoParametroControlador));

                gradeParametros.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoDistanciaEntreLinhas, 2, 1, TextAlignment.Start, false));
                var molduraDistanciaEntreLinhas = CriarMoldura(2, 2);
                var entradaDistanciaEntreLinhas = new DoubleStructEntry();
                // Distances use the double entry and are bound to the cloned device parameters
                // rather than to the live object.
                Vincular(entradaDistanciaEntreLinhas, NumericStructEntryBase.NumberProperty, CaminhoParametros + "DistanciaEntreLinhas", pagina);
                molduraDistanciaEntreLinhas.Content = entradaDistanciaEntreLinhas;
                gradeParametros.Children.Add(molduraDistanciaEntreLinhas);

                gradeParametros.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoDistanciaEntreGpsEMarcador, 4, 1, TextAlignment.Start, false));
                var molduraDistanciaGps = CriarMoldura(4, 2);
                var entradaDistanciaGps = new DoubleStructEntry();
                Vincular(entradaDistanciaGps, NumericStructEntryBase.NumberProperty, CaminhoParametros + "DistanciaEntreGpsEMarcador", pagina);
                molduraDistanciaGps.Content = entradaDistanciaGps;
                gradeParametros.Children.Add(molduraDistanciaGps);

                gradeParametros.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoTempoDeAcionamento, 6, 1, TextAlignment.Start, false));
                var molduraTempoAcionamento = CriarMoldura(6, 2);
                // The actuation time uses the float entry, so the bound property is expected to
                // accept a float value.
                var entradaTempoAcionamento = new FloatStructEntry();
                Vincular(entradaTempoAcionamento, NumericStructEntryBase.NumberProperty, CaminhoParametros + "TempoDeAcionamentoMicrossegundo", pagina);
                molduraTempoAcionamento.Content = entradaTempoAcionamento;
                gradeParametros.Children.Add(molduraTempoAcionamento);

                gradeParametros.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoDoAplicativoEnderacoEletronica, 8, 1, TextAlignment.Start, false));
                // Built inline instead of with CriarMoldura because it has a shadow and no border,
                // so it reads as a button.
                var molduraBotaoConfigurar = new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = CorClara,
                    CornerRadius = 5f,
                    HasShadow = true
                };
                // Placed in the value column of the last content row, beside the electronic
                // address label.
                Grid.SetRow(molduraBotaoConfigurar, 8);
                Grid.SetColumn(molduraBotaoConfigurar, 2);

                var toqueConfigurar = new TapGestureRecognizer();
                // The command path starts at ModeloApresentacao, not at the controller prefix. A
                // tap anywhere on the frame runs it.
                Vincular(toqueConfigurar, TapGestureRecognizer.CommandProperty, "ModeloApresentacao.NavegarParaEndereco", pagina);
                molduraBotaoConfigurar.GestureRecognizers.Add(toqueConfigurar);

                molduraBotaoConfigurar.Content = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = ListaTextos.ConfiguracaoDoAplicativoBtnConfigurar,
                    TextColor = CorEscura,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                gradeParametros.Children.Add(molduraBotaoConfigurar);

                molduraParametros.Content = gradeParametros;
                gradePrincipal.Children.Add(molduraParametros);

                return gradePrincipal;
            }

            /// <summary>
            /// First checks the scope attached to the root, then each BindableObject in
            /// parentValues in order, and returns the first match.
            /// </summary>
            private object BuscarReferencia(string nome, BindableObject raiz)
            {
                var encontrado = NameScope.GetNameScope(raiz)?.FindByName(nome);
                if (encontrado != null)
                    return encontrado;

                // Entries that are not BindableObject are skipped, and so are objects without a
                // name scope.
                foreach (var pai in parentValues)
                {
                    if (pai is BindableObject bindable)
                    {
                        encontrado = NameScope.GetNameScope(bindable)?.FindByName(nome);
                        if (encontrado != null)
                            return encontrado;
                    }
                }

                // No scope held the name; callers then bind to a null source.
                return null;
            }

            /// <summary>
            /// Setting the source explicitly makes the path resolve from the found page rather than
            /// from the control's BindingContext.
            /// </summary>
            private static void Vincular(BindableObject alvo, BindableProperty propriedade, string caminho, object origem)
            {
                alvo.SetBinding(propriedade, new Binding(caminho, source: origem));
            }

            /// <summary>
            /// Each weight becomes one star column whose share is weight divided by the sum. For
            /// example, 0.538 out of 1.002 gives about 53.7%.
            /// </summary>
            private static ColumnDefinitionCollection CriarColunas(params double[] pesos)
            {
                var colunas = new ColumnDefinitionCollection();
                foreach (var peso in pesos)
                    colunas.Add(new ColumnDefinition { Width = new GridLength(peso, GridUnitType.Star) });
                return colunas;
            }

            /// <summary>
            /// Same rule as the columns: for example, row weights of 0.243 and 0.288 give the title
            /// row a bit less height than each content row.
            /// </summary>
            private static RowDefinitionCollection CriarLinhas(params double[] pesos)
            {
                var linhas = new RowDefinitionCollection();
                foreach (var peso in pesos)
                    linhas.Add(new RowDefinition { Height = new GridLength(peso, GridUnitType.Star) });
                return linhas;
            }

            /// <summary>
            /// Returns a bordered, rounded, shadowless frame with no margin or padding, already
            /// assigned to the given row and column of its parent grid.
            /// </summary>
            private static ProportionalFrame CriarMoldura(int linha, int coluna)
            {
                var moldura = new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = CorClara,
                    BorderColor = CorBorda,
                    CornerRadius = 5f,
                    HasShadow = false
                };
                Grid.SetRow(moldura, linha);
                Grid.SetColumn(moldura, coluna);
                return moldura;
            }

            /// <summary>
            /// The span of 4 fits the four-column inner grids; the title always occupies row 0
            /// across the full width.
            /// </summary>
            private static ProportionalLabel CriarTitulo(string texto)
            {
                var titulo = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = CorEscura,
                    FontSize = 20,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = texto,
                    TextColor = CorClara,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(titulo, 0);
                Grid.SetColumn(titulo, 0);
                Grid.SetColumnSpan(titulo, 4);
                return titulo;
            }

            /// <summary>
            /// Body labels use font size 28 against 20 for titles, fill their cell and centre
            /// vertically; only the horizontal alignment and bold vary per call.
            /// </summary>
            private static ProportionalLabel CriarRotulo(string texto, int linha, int coluna, TextAlignment alinhamento, bool negrito)
            {
                var rotulo = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = alinhamento,
                    Text = texto,
                    TextColor = CorEscura,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                if (negrito)
                    rotulo.FontAttributes = FontAttributes.Bold;
                Grid.SetRow(rotulo, linha);
                Grid.SetColumn(rotulo, coluna);
                return rotulo;
            }
        }
    }
}
