/*
 * Builds in code the view tree for a data template. The result is a two-column grid. Its wide left
 * column holds a frame of three bound readouts for speed, area and productivity, above three
 * panels whose templates come from resources. Its narrow grey right column holds a dose button and
 * a power button. Every binding uses as its source the element found under the name "RootPage",
 * and every panel template comes from FindResource. Both lookups walk parentValues in order and
 * throw KeyNotFoundException when nothing matches. Columns and Rows turn star-size strings into
 * grid definitions, and CreateIcon and CreateLabel place the cells that each readout repeats.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ContentPresenter = Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root
    {
        private sealed partial class TemplateLoader
        {
            /// <summary>
            /// The page lookup comes first, so an absent "RootPage" throws before any child element
            /// is created. A missing resource key throws partway through, and no tree is returned.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var rootGrid = new ProportionalGrid();
                // Attaches a new name scope to the root, so each grid built here starts with a
                // scope of its own.
                NameScope.SetNameScope(rootGrid, new NameScope());
                // Star weights are relative. Here 0.887 and 0.113 sum to 1, so the main area takes
                // about 88.7% of the width and the side panel about 11.3%.
                rootGrid.ColumnDefinitions = Columns("0.887*, 0.113*");

                // Resolved once and passed as the explicit Source of every binding below, so each
                // path starts at this element rather than at a BindingContext.
                var rootPage = FindByName("RootPage");

                // Main area
                var contentGrid = new ProportionalGrid();
                Grid.SetColumn(contentGrid, 0);
                // The indicator frame sits in row 1 and spans columns 1 to 3. The spacing and
                // marking panels sit in row 3, in columns 1 and 3 on either side of the 0.152 gap
                // column. The configuration panel sits in row 4 and spans columns 1 to 3.
                contentGrid.ColumnDefinitions = Columns("0.061*, 0.353*, 0.152*, 0.373*, 0.061*");
                contentGrid.RowDefinitions = Rows("0.128*, 0.161*, 0.063*, 0.521*, 0.128*");

                var indicatorsFrame = new ProportionalFrame();
                Grid.SetRow(indicatorsFrame, 1);
                Grid.SetColumn(indicatorsFrame, 1);
                Grid.SetColumnSpan(indicatorsFrame, 3);
                indicatorsFrame.Margin = new Thickness(0);
                indicatorsFrame.Padding = new Thickness(0);
                indicatorsFrame.BackgroundColor = CorClara;

                var indicatorsGrid = new ProportionalGrid();
                indicatorsGrid.ColumnDefinitions = Columns("0.051*, 0.269*, 0.045*, 0.269*, 0.045*, 0.269*, 0.051*");
                // The weights 39:46:39 give the middle row, which holds the three readouts, 46/124
                // ≈ 37% of the frame's height.
                indicatorsGrid.RowDefinitions = Rows("39*,46*,39*");

                // Speed
                var speedGrid = new ProportionalGrid();
                Grid.SetRow(speedGrid, 1);
                Grid.SetColumn(speedGrid, 1);
                // Each readout uses the same cell pattern: icon in column 0, value in column 2 and
                // unit in column 4. Here the separating columns 1 and 3 are almost zero-width.
                speedGrid.ColumnDefinitions = Columns("0.187*, 0.001*, 0.441*, 0.001*, 0.369*");
                speedGrid.Children.Add(CreateIcon("Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_velocidade_verde.png"));
                var speedLabel = CreateLabel(2);
                // The N2 format gives two decimals with group separators. For example, 1234.5
                // shows as "1,234.50" under an English culture.
                speedLabel.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.StatusSensorPosicao.Velocidade", stringFormat: "{0:N2}", source: rootPage));
                speedGrid.Children.Add(speedLabel);
                var speedUnitLabel = CreateLabel(4);
                speedUnitLabel.Text = "km/h";
                speedGrid.Children.Add(speedUnitLabel);
                indicatorsGrid.Children.Add(speedGrid);

                // Area
                var areaGrid = new ProportionalGrid();
                Grid.SetRow(areaGrid, 1);
                Grid.SetColumn(areaGrid, 3);
                // Same cell pattern as the speed readout, with wider 0.164 spacer columns between
                // icon, value and unit.
                areaGrid.ColumnDefinitions = Columns("0.187*, 0.164*, 0.311*, 0.164*, 0.174*");
                areaGrid.Children.Add(CreateIcon("Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_area.png"));
                var areaLabel = CreateLabel(2);
                areaLabel.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.AreaAtual", stringFormat: "{0:N2}", source: rootPage));
                areaGrid.Children.Add(areaLabel);
                var areaUnitLabel = CreateLabel(4);
                areaUnitLabel.Text = "ha";
                areaGrid.Children.Add(areaUnitLabel);
                indicatorsGrid.Children.Add(areaGrid);

                // Productivity
                var productivityGrid = new ProportionalGrid();
                Grid.SetRow(productivityGrid, 1);
                Grid.SetColumn(productivityGrid, 5);
                productivityGrid.ColumnDefinitions = Columns("0.187*, 0.089*, 0.311*, 0.089*, 0.324*");
                productivityGrid.Children.Add(CreateIcon("Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_produtividade.png"));
                var productivityLabel = CreateLabel(2);
                productivityLabel.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ProdutividadeAtual", stringFormat: "{0:N2}", source: rootPage));
                productivityGrid.Children.Add(productivityLabel);
                var productivityUnitLabel = CreateLabel(4);
                productivityUnitLabel.Text = "ha/h";
                productivityGrid.Children.Add(productivityUnitLabel);
                indicatorsGrid.Children.Add(productivityGrid);

                indicatorsFrame.Content = indicatorsGrid;
                contentGrid.Children.Add(indicatorsFrame);

                // Operation panels
                var spacingPresenter = new ContentPresenter();
                Grid.SetRow(spacingPresenter, 3);
                Grid.SetColumn(spacingPresenter, 1);
                // The cast requires the resource stored under this key to be a DataTemplate. Any
                // other type raises InvalidCastException.
                spacingPresenter.ItemTemplate = (DataTemplate)FindResource("SelectorOperacaoDistanciaEntreCovas");
                // All three presenters bind Value to this same path. They differ only in their
                // ItemTemplate and their cell.
                spacingPresenter.SetBinding(ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.TipoControlador", source: rootPage));
                contentGrid.Children.Add(spacingPresenter);

                var markingPresenter = new ContentPresenter();
                Grid.SetRow(markingPresenter, 3);
                Grid.SetColumn(markingPresenter, 3);
                markingPresenter.ItemTemplate = (DataTemplate)FindResource("SelectorOperacaoMarcacao");
                markingPresenter.SetBinding(ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.TipoControlador", source: rootPage));
                contentGrid.Children.Add(markingPresenter);

                var configurationPresenter = new ContentPresenter();
                Grid.SetRow(configurationPresenter, 4);
                Grid.SetColumn(configurationPresenter, 1);
                Grid.SetColumnSpan(configurationPresenter, 3);
                configurationPresenter.ItemTemplate = (DataTemplate)FindResource("SelectorConfiguracao");
                configurationPresenter.SetBinding(ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.TipoControlador", source: rootPage));
                contentGrid.Children.Add(configurationPresenter);

                rootGrid.Children.Add(contentGrid);

                // Side panel
                var sidePanel = new ProportionalGrid();
                Grid.SetColumn(sidePanel, 1);
                sidePanel.BackgroundColor = Color.FromRgb(220, 220, 220);
                sidePanel.ColumnDefinitions = Columns("0.067*, 0.846*, 0.087*");
                // Thirteen rows alternate 0.020 gaps with 0.143 slots, so the slots are the odd
                // rows 1 to 11. The dose button uses slot 9 and the power button slot 11, and rows
                // 1 to 7 hold nothing here.
                sidePanel.RowDefinitions = Rows("0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*");

                var doseButton = new BotaoComImagem();
                Grid.SetRow(doseButton, 9);
                Grid.SetColumn(doseButton, 1);
                doseButton.SetBinding(BotaoComImagem.ComandoProperty, new Binding("ModeloApresentacao.BtnDoseTeorica", source: rootPage));
                // Text size and label are set once as fixed values rather than bound, so they do
                // not follow changes on the page.
                doseButton.SetValue(BotaoComImagem.TamanhoTextoProperty, 14f);
                doseButton.SetValue(BotaoComImagem.TextoProperty, ListaTextos.DoseTeoricaBotao);
                sidePanel.Children.Add(doseButton);

                var powerButton = new BotaoPower();
                Grid.SetRow(powerButton, 11);
                Grid.SetColumn(powerButton, 1);
                powerButton.SetBinding(BotaoPower.ComandoProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.IniciarPararControladorDePlantio", source: rootPage));
                // The command starts or stops the controller, and the second binding drives the
                // button's on state from the running flag.
                powerButton.SetBinding(BotaoPower.LigadoProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.EstaFuncionando", source: rootPage));
                sidePanel.Children.Add(powerButton);

                rootGrid.Children.Add(sidePanel);

                return rootGrid;
            }

            /// <summary>
            /// Places the image in row 0, column 0 of whichever readout grid receives it.
            /// </summary>
            private static ImageSolribex CreateIcon(string source)
            {
                var icon = new ImageSolribex();
                Grid.SetRow(icon, 0);
                Grid.SetColumn(icon, 0);
                icon.Source = ImageSource.FromFile(source);
                return icon;
            }

            /// <summary>
            /// Every readout label gets the same bold, centred, size-38 style. The column argument
            /// decides whether it lands in the value cell (2) or the unit cell (4).
            /// </summary>
            private static ProportionalLabel CreateLabel(int column)
            {
                var label = new ProportionalLabel();
                Grid.SetRow(label, 0);
                Grid.SetColumn(label, column);
                label.FontAttributes = FontAttributes.Bold;
                label.FontSize = 38;
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.Center;
                return label;
            }

            private static ColumnDefinitionCollection Columns(string definitions)
            {
                // Parses comma-separated sizes, so "0.061*" becomes a star column with weight
                // 0.061. The invariant parse reads '.' as the decimal point whatever the device
                // culture is.
                return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definitions);
            }

            private static RowDefinitionCollection Rows(string definitions)
            {
                return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definitions);
            }

            private object FindByName(string name)
            {
                // The first parent whose name scope knows the name wins. Parents that are not
                // bindable, or that have no scope, are skipped.
                foreach (var parent in parentValues)
                {
                    if (parent is BindableObject bindable && NameScope.GetNameScope(bindable)?.FindByName(name) is object found)
                        return found;
                }
                throw new KeyNotFoundException($"Can not find the object referenced by `{name}`");
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // A parent contributes its Resources if it is a VisualElement, or itself if it
                    // is a ResourceDictionary. Any other parent yields null and is passed over.
                    var resources = parent is VisualElement element ? element.Resources : parent as ResourceDictionary;
                    if (resources != null && resources.TryGetValue(key, out var value))
                        return value;
                }
                // Application-level resources are consulted only after every parent has been
                // searched, so a key defined closer to the template takes precedence.
                if (Xamarin.Forms.Application.Current?.Resources is ResourceDictionary applicationResources && applicationResources.TryGetValue(key, out var applicationValue))
                    return applicationValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
