/*
 * Builds, in code, a card that shows the spacing between planting pits along with running counts.
 * The card is a Frame holding a proportional grid: a title on top, a plant picture with two
 * readouts (theoretical spacing and real dose) in the middle, and pit totals at the bottom. Every
 * readout binds with the page itself as its source, and each binding path starts at
 * ModeloApresentacao. Colunas and Linhas turn star-size strings into grid definitions, so all
 * proportions can be read straight from the literals.
 */
using PropertyChanged;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage
    {
        /// <summary>
        /// Creates a new visual tree on every call and keeps no reference to it, so each caller
        /// gets its own Frame. The return type is object, but the value is always that Frame.
        /// </summary>
        private object CriarTemplateOperacaoDistanciaEntreCovas()
        {
            Frame frame = new Frame();
            frame.BackgroundColor = Color.FromHex("#FAFAFA");
            frame.HasShadow = true;
            ProportionalGrid grid1 = new ProportionalGrid();
            // Star sizes are relative, so these weights summing to 1.001 rather than 1 has no
            // effect; the middle column gets 0.889/1.001, about 88.8% of the width.
            grid1.ColumnDefinitions = Colunas("0.056*, 0.889*, 0.056*");
            // These weights sum to 1.000. Row 0 is top padding, rows 1–2 hold the title, row 3 the
            // picture block, row 4 a gap, row 5 the totals and row 6 bottom padding.
            grid1.RowDefinitions = Linhas("0.050*, 0.075*, 0.035*, 0.500*, 0.075*, 0.215*, 0.050*");
            {
                ProportionalLabel label = new ProportionalLabel();
                Grid.SetRow(label, 1);
                Grid.SetColumn(label, 1);
                // Spanning rows 1 and 2 gives the title 0.075+0.035 = 0.110 of the card's height.
                Grid.SetRowSpan(label, 2);
                label.Margin = new Thickness(0);
                label.Padding = new Thickness(0);
                label.FontSize = 28;
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.Text = ListaTextos.OperacaoLabelDistanciaEntreCovas;
                label.TextColor = Color.FromHex("#323232");
                label.VerticalOptions = LayoutOptions.FillAndExpand;
                label.VerticalTextAlignment = TextAlignment.Center;
                grid1.Children.Add(label);
            }
            {
                // Inner block for row 3. Column 0 holds the picture and column 1 is a narrow gap.
                // Column 2 stacks two readouts in rows 1 and 3, with row 2 between them as
                // spacing.
                ProportionalGrid grid2 = new ProportionalGrid();
                Grid.SetRow(grid2, 3);
                Grid.SetColumn(grid2, 1);
                grid2.ColumnDefinitions = Colunas("0.375*, 0.057*, 0.550*");
                grid2.RowDefinitions = Linhas("0.142*, 0.240*, 0.235*, 0.240*, 0.142*");
                {
                    ImageSolribex imageSolribex = new ImageSolribex();
                    Grid.SetRow(imageSolribex, 0);
                    // Spanning all five rows keeps the picture beside both readouts at full block
                    // height.
                    Grid.SetRowSpan(imageSolribex, 5);
                    Grid.SetColumn(imageSolribex, 0);
                    imageSolribex.Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_planta.png";
                    grid2.Children.Add(imageSolribex);
                }
                {
                    ProportionalGrid grid3 = new ProportionalGrid();
                    Grid.SetRow(grid3, 1);
                    Grid.SetColumn(grid3, 2);
                    grid3.ColumnDefinitions = Colunas("0.273*, 0.728*");
                    // A single "1*" row lets the icon and value share the full height of row 1 of
                    // the outer block.
                    grid3.RowDefinitions = Linhas("1*");
                    {
                        ImageSolribex imageSolribex = new ImageSolribex();
                        Grid.SetRow(imageSolribex, 0);
                        Grid.SetColumn(imageSolribex, 0);
                        imageSolribex.Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dose_teorica.png";
                        grid3.Children.Add(imageSolribex);
                    }
                    {
                        ProportionalLabel label = new ProportionalLabel();
                        Grid.SetRow(label, 0);
                        Grid.SetColumn(label, 1);
                        label.Margin = new Thickness(0);
                        label.Padding = new Thickness(0);
                        label.FontSize = 28;
                        label.HorizontalOptions = LayoutOptions.FillAndExpand;
                        label.HorizontalTextAlignment = TextAlignment.Center;
                        // Because source is this, the path is resolved from the page rather than
                        // from BindingContext. The text follows changes only as far as the objects
                        // along this long path raise property-change notifications. No
                        // stringFormat is given, so the value is shown in its default string form,
                        // unlike the formatted readouts below.
                        label.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.DispositivoControlandoParametroTpAplicacao.Parametros.DistanciaEntreCovasEmMetrosNoDoseTeorica", source: this));
                        label.TextColor = Color.FromHex("#323232");
                        label.VerticalOptions = LayoutOptions.FillAndExpand;
                        label.VerticalTextAlignment = TextAlignment.Center;
                        grid3.Children.Add(label);
                    }
                    grid2.Children.Add(grid3);
                }
                {
                    ProportionalGrid grid4 = new ProportionalGrid();
                    Grid.SetRow(grid4, 3);
                    Grid.SetColumn(grid4, 2);
                    grid4.ColumnDefinitions = Colunas("0.273*, 0.455*, 0.273*");
                    grid4.RowDefinitions = Linhas("1*");
                    {
                        ImageSolribex imageSolribex = new ImageSolribex();
                        Grid.SetRow(imageSolribex, 0);
                        Grid.SetColumn(imageSolribex, 0);
                        imageSolribex.Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dose_real.png";
                        grid4.Children.Add(imageSolribex);
                    }
                    {
                        ProportionalLabel label = new ProportionalLabel();
                        Grid.SetRow(label, 0);
                        Grid.SetColumn(label, 1);
                        label.Margin = new Thickness(0);
                        label.Padding = new Thickness(0);
                        label.FontSize = 28;
                        label.HorizontalOptions = LayoutOptions.FillAndExpand;
                        label.HorizontalTextAlignment = TextAlignment.Center;
                        // "{0:N2}" shows two decimal places, so 0.5 appears as 0.50 and 1234.5 as
                        // 1,234.50 under a culture that uses a comma as the group separator.
                        label.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.DoseReal", stringFormat: "{0:N2}", source: this));
                        label.TextColor = Color.FromHex("#323232");
                        label.VerticalOptions = LayoutOptions.FillAndExpand;
                        label.VerticalTextAlignment = TextAlignment.Center;
                        grid4.Children.Add(label);
                    }
                    {
                        ProportionalLabel label = new ProportionalLabel();
                        Grid.SetRow(label, 0);
                        Grid.SetColumn(label, 2);
                        label.Margin = new Thickness(0);
                        label.Padding = new Thickness(0);
                        label.FontSize = 28;
                        label.HorizontalOptions = LayoutOptions.FillAndExpand;
                        label.HorizontalTextAlignment = TextAlignment.Center;
                        // Fixed unit text in column 2, right of the real-dose value in column 1;
                        // it is not bound and does not change.
                        label.Text = "m";
                        label.TextColor = Color.FromHex("#323232");
                        label.VerticalOptions = LayoutOptions.FillAndExpand;
                        label.VerticalTextAlignment = TextAlignment.Center;
                        grid4.Children.Add(label);
                    }
                    grid2.Children.Add(grid4);
                }
                grid1.Children.Add(grid2);
            }
            {
                // A second local named grid2, scoped to this block so it does not clash with the
                // one above; it fills row 5 with a 57.5/42.5 column split.
                ProportionalGrid grid2 = new ProportionalGrid();
                Grid.SetRow(grid2, 5);
                Grid.SetColumn(grid2, 1);
                grid2.ColumnDefinitions = Colunas("0.575*, 0.425*");
                // Whole-number weights work the same as fractions. Rows 0–1 take 56/106 of the
                // height for total pits, and rows 2–3 take 50/106 for pits per hectare.
                grid2.RowDefinitions = Linhas("30*,26*,30*,20*");
                {
                    ProportionalLabel label = new ProportionalLabel();
                    Grid.SetRow(label, 0);
                    // This caption sets no alignment options or TextColor, so it keeps the
                    // control's defaults, unlike the centred value labels.
                    Grid.SetRowSpan(label, 2);
                    Grid.SetColumn(label, 0);
                    label.Margin = new Thickness(0);
                    label.Padding = new Thickness(0);
                    label.FontSize = 28;
                    label.Text = ListaTextos.OperacaoLabelTotalDeCovas;
                    grid2.Children.Add(label);
                }
                {
                    ProportionalLabel label = new ProportionalLabel();
                    Grid.SetRow(label, 0);
                    Grid.SetColumn(label, 1);
                    Grid.SetRowSpan(label, 2);
                    // A column span of 1 is the default, so this call leaves the layout unchanged.
                    Grid.SetColumnSpan(label, 1);
                    label.Margin = new Thickness(0);
                    label.Padding = new Thickness(0);
                    label.FontSize = 28;
                    label.HorizontalOptions = LayoutOptions.FillAndExpand;
                    label.HorizontalTextAlignment = TextAlignment.Center;
                    // "{0:N0}" shows no decimals, so a count of 1234 appears as 1,234 under a
                    // comma-grouping culture.
                    label.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.QuantidadeDeCovasMarcadas", stringFormat: "{0:N0}", source: this));
                    label.TextColor = Color.FromHex("#323232");
                    label.VerticalOptions = LayoutOptions.FillAndExpand;
                    label.VerticalTextAlignment = TextAlignment.Center;
                    grid2.Children.Add(label);
                }
                {
                    ProportionalLabel label = new ProportionalLabel();
                    Grid.SetRow(label, 2);
                    // The caption spans rows 2–3, while its value below occupies only row 2, so
                    // the two are not vertically centred on each other.
                    Grid.SetRowSpan(label, 2);
                    Grid.SetColumn(label, 0);
                    label.Margin = new Thickness(0);
                    label.Padding = new Thickness(0);
                    label.FontSize = 28;
                    label.Text = ListaTextos.OperacaoLabelCovasHectare;
                    grid2.Children.Add(label);
                }
                {
                    ProportionalLabel label = new ProportionalLabel();
                    Grid.SetRow(label, 2);
                    Grid.SetColumn(label, 1);
                    label.Margin = new Thickness(0);
                    label.Padding = new Thickness(0);
                    label.FontSize = 28;
                    label.HorizontalOptions = LayoutOptions.FillAndExpand;
                    label.HorizontalTextAlignment = TextAlignment.Center;
                    // Pits per hectare uses two decimals, as the real dose does, while the total
                    // count above uses none.
                    label.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.CovasPorHectare", stringFormat: "{0:N2}", source: this));
                    label.TextColor = Color.FromHex("#323232");
                    label.VerticalOptions = LayoutOptions.FillAndExpand;
                    label.VerticalTextAlignment = TextAlignment.Center;
                    grid2.Children.Add(label);
                }
                grid1.Children.Add(grid2);
            }
            // The Frame gets the outer grid as its only content; every child was attached to its
            // own parent grid before this point.
            frame.Content = grid1;
            return frame;
        }

        /// <summary>
        /// The Xamarin.Forms converter parses a comma-separated list, so "0.273*, 0.728*" yields
        /// two star columns. It uses the invariant culture, so '.' is always the decimal mark
        /// whatever the device locale. A new converter is created on each call.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(string definicao)
        {
            return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        /// <summary>
        /// Same conversion for rows: "30*,26*,30*,20*" yields four star rows. The cast relies on
        /// the converter returning a RowDefinitionCollection.
        /// </summary>
        private static RowDefinitionCollection Linhas(string definicao)
        {
            return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }
    }
}
