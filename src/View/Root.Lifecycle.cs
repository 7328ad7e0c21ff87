/*
 * Drives this page's part of the presenter lifecycle and builds a summary card for planting
 * figures. The constructor runs the drawing bootstrap, the generated component setup and
 * RecarregarNodos, in that order. EnterNextLifecycle ignores its tuple and returns the shared
 * ActivityContinuum instance. Enter resumes the continuation only on a first, non-replayed entry.
 * CriarCartaoResumoPlantio nests star-weighted ProportionalGrids inside a Frame, using small
 * static helpers to place labels and define rows and columns, and binds values through
 * ModeloApresentacao paths on the page itself.
 */
using System;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (Login.Aplicacao.Login.SessaoUsuario sessaoUsuario, bool configVozAtivadaOpenState, Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory screenFactory), Void>
    {
        public Root()
        {
            Drawing.Application.Bootstrap.Init();
            GeneratedInitialiseComponent();

            RecarregarNodos();
        }

        public void Preprocess()
        {
        }

        public async Task<IContinuum> EnterNextLifecycle((Login.Aplicacao.Login.SessaoUsuario sessaoUsuario, bool configVozAtivadaOpenState, Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory screenFactory) data)
        {
            return ActivityContinuum.Instance;
        }

        /// <summary>
        /// The resume sits in a finally block, so the continuation is released even if the try body
        /// throws. A replay skips it, so it is resumed once per real entry.
        /// </summary>
        public async Task Enter(IContinuation continuation, (Login.Aplicacao.Login.SessaoUsuario sessaoUsuario, bool configVozAtivadaOpenState, Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory screenFactory) data, bool isReplay)
        {
            try
            {
                
            }
            finally
            {
                if (isReplay)
                {
                    //Ignorar
                }
                else
                    continuation.Resume();
            }
        }

        private Frame CriarCartaoResumoPlantio()
        {
            // Row weights add up to 1.0, so each is a share of the card height. Row 1 holds the
            // title, row 3 (half the height) the doses and row 5 the pit counts; the other rows
            // are spacers. The 0.056/0.889/0.056 columns leave about 89% of the width in the
            // middle.
            var grade = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.056, 0.889, 0.056),
                RowDefinitions = Linhas(0.050, 0.075, 0.035, 0.500, 0.075, 0.215, 0.050)
            };

            var titulo = CriarRotuloCentralizado(1, 1);
            titulo.Text = ListaTextos.OperacaoLabelDistanciaEntreMudas;
            grade.Children.Add(titulo);

            var gradeDoses = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.375, 0.057, 0.550),
                RowDefinitions = Linhas(0.142, 0.240, 0.235, 0.240, 0.142)
            };
            // Attached row and column values can be set before the grid is added, and they apply
            // once it has a Grid parent.
            Posicionar(gradeDoses, 3, 1);

            var imagemPlanta = new ImageSolribex { Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_planta.png" };
            Posicionar(imagemPlanta, 0, 0);
            // Spanning all five rows keeps the plant image in column 0 beside both dose rows.
            Grid.SetRowSpan(imagemPlanta, 5);
            gradeDoses.Children.Add(imagemPlanta);

            var gradeDoseTeorica = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.273, 0.728),
                RowDefinitions = Linhas(1)
            };
            // Rows 1 and 3 of gradeDoses are equal (0.240), with a 0.235 spacer between the
            // theoretical and real dose rows.
            Posicionar(gradeDoseTeorica, 1, 2);

            var iconeDoseTeorica = new ImageSolribex { Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dose_teorica.png" };
            Posicionar(iconeDoseTeorica, 0, 0);
            gradeDoseTeorica.Children.Add(iconeDoseTeorica);

            var valorDoseTeorica = CriarRotuloCentralizado(0, 1);
            // The binding has source: this, so the path starts at the page and not at
            // BindingContext. It has no stringFormat, so the value shows with its default text
            // form and no unit.
            valorDoseTeorica.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.DispositivoControlandoParametroTpAplicacao.Parametros.DistanciaEntreCovasEmMetrosNoDoseTeorica", source: this));
            gradeDoseTeorica.Children.Add(valorDoseTeorica);
            gradeDoses.Children.Add(gradeDoseTeorica);

            var gradeDoseReal = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.273, 0.455, 0.273),
                RowDefinitions = Linhas(1)
            };
            // Unlike the theoretical row, this row has a third column for the unit label.
            Posicionar(gradeDoseReal, 3, 2);

            var iconeDoseReal = new ImageSolribex { Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dose_real.png" };
            Posicionar(iconeDoseReal, 0, 0);
            gradeDoseReal.Children.Add(iconeDoseReal);

            var valorDoseReal = CriarRotuloCentralizado(0, 1);
            // N2 gives two decimals with culture-specific group separators, so 1.5 shows as 1.50.
            valorDoseReal.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.DoseReal", stringFormat: "{0:N2}", source: this));
            gradeDoseReal.Children.Add(valorDoseReal);

            var unidadeDoseReal = CriarRotuloCentralizado(0, 2);
            unidadeDoseReal.Text = "m";
            gradeDoseReal.Children.Add(unidadeDoseReal);
            gradeDoses.Children.Add(gradeDoseReal);

            grade.Children.Add(gradeDoses);

            var gradeCovas = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.575, 0.425),
                RowDefinitions = Linhas(0.349, 0.302, 0.349)
            };
            // Label text takes 0.575 of the width and values 0.425. Rows 0 and 2 hold content, and
            // row 1 is a spacer.
            Posicionar(gradeCovas, 5, 1);

            var rotuloTotalDeCovas = CriarRotulo(0, 0);
            rotuloTotalDeCovas.Text = ListaTextos.OperacaoLabelTotalDeCovas;
            gradeCovas.Children.Add(rotuloTotalDeCovas);

            var valorTotalDeCovas = CriarRotuloCentralizado(0, 1);
            // With the custom format ####, a count of 0 renders as an empty string, while 12345
            // still prints all five digits.
            valorTotalDeCovas.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.TotalDeCovas", stringFormat: "{0:####}", source: this));
            gradeCovas.Children.Add(valorTotalDeCovas);

            var rotuloCovasHectare = CriarRotulo(2, 0);
            rotuloCovasHectare.Text = ListaTextos.OperacaoLabelCovasHectare;
            gradeCovas.Children.Add(rotuloCovasHectare);

            var valorCovasHectare = CriarRotuloCentralizado(2, 1);
            valorCovasHectare.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.CovasPorHectare", stringFormat: "{0:N2}", source: this));
            gradeCovas.Children.Add(valorCovasHectare);

            grade.Children.Add(gradeCovas);

            return new Frame
            {
                BackgroundColor = Color.FromRgb(250, 250, 250),
                HasShadow = true,
                Content = grade
            };
        }

        /// <summary>
        /// Sets font size 28 with no margin or padding and places the label at the given cell, so
        /// callers only set text or bindings.
        /// </summary>
        private static ProportionalLabel CriarRotulo(int linha, int coluna)
        {
            var rotulo = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28
            };
            Posicionar(rotulo, linha, coluna);
            return rotulo;
        }

        /// <summary>
        /// Builds on CriarRotulo, so placement is already set. It then centers the text both ways
        /// in a label that fills its cell and uses dark gray text.
        /// </summary>
        private static ProportionalLabel CriarRotuloCentralizado(int linha, int coluna)
        {
            var rotulo = CriarRotulo(linha, coluna);
            rotulo.HorizontalOptions = LayoutOptions.FillAndExpand;
            rotulo.HorizontalTextAlignment = TextAlignment.Center;
            rotulo.TextColor = Color.FromRgb(50, 50, 50);
            rotulo.VerticalOptions = LayoutOptions.FillAndExpand;
            rotulo.VerticalTextAlignment = TextAlignment.Center;
            return rotulo;
        }

        /// <summary>
        /// Takes a BindableObject because Grid row and column are attached properties. They only
        /// take effect when the element sits inside a Grid.
        /// </summary>
        private static void Posicionar(BindableObject elemento, int linha, int coluna)
        {
            Grid.SetRow(elemento, linha);
            Grid.SetColumn(elemento, coluna);
        }

        /// <summary>
        /// Each weight becomes one star column in the order given, so Colunas(0.273, 0.728) splits
        /// the width about 27/73. An empty call returns an empty collection.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(params double[] pesos)
        {
            var colunas = new ColumnDefinitionCollection();
            foreach (var peso in pesos)
                colunas.Add(new ColumnDefinition { Width = new GridLength(peso, GridUnitType.Star) });
            return colunas;
        }

        /// <summary>
        /// Mirrors Colunas for row heights. For example, Linhas(1) gives a single row that takes
        /// the full height.
        /// </summary>
        private static RowDefinitionCollection Linhas(params double[] pesos)
        {
            var linhas = new RowDefinitionCollection();
            foreach (var peso in pesos)
                linhas.Add(new RowDefinition { Height = new GridLength(peso, GridUnitType.Star) });
            return linhas;
        }
    }
}
