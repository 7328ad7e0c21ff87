/*
 * Builds a shadowed card for the page: a centered caption over a large icon, both placed in the
 * middle column of a proportional grid whose star-sized rows and columns share the card's space by
 * weight.
 */
using Solribex.Aplicacao.Login.Aplicacao.Login;

#nullable enable

using PropertyChanged;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Drawing.Controller.Presenter.Screens.Dialog.Georeferencing.SinglePrecision;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Vocabulary;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>
    {
        /// <summary>
        /// Each call creates a fresh label, image and frame, so nothing is cached or shared on the
        /// page.
        /// </summary>
        private object CriarTemplateMarcacaoDeMudas()
        {
            // Fill options plus center alignment both ways keep the text centered inside its grid
            // cell at any card size.
            ProportionalLabel label = new()
            {
                Margin = new(0, 0, 0, 0),
                Padding = 0,
                FontSize = 28,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.OperacaoLabelMarcacaoDeMudas,
                TextColor = Color.FromRgb(50, 50, 50),
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
            };
            // Column 1 takes 0.842 of the width between two 0.079 side margins, and row 1 takes
            // 0.090 of the height below a 0.045 top strip.
            Grid.SetRow(label, 1);
            Grid.SetColumn(label, 1);

            ImageSolribex image = new()
            {
                Source = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_muda.png",
            };
            // Row 3 has weight 0.700, the largest of the five, so the icon gets most of the card's
            // height, with rows 2 and 4 as gaps around it.
            Grid.SetRow(image, 3);
            Grid.SetColumn(image, 1);

            // Star weights divide the available space in proportion to each other, so a column of
            // 0.842 gets 0.842 of the width because the three columns add up to 1.0; each child's
            // cell comes from the SetRow and SetColumn calls above, not from its place in the
            // Children list.
            return new Frame
            {
                BackgroundColor = CorClara,
                HasShadow = true,
                Content = new ProportionalGrid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.079, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(.842, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.079, GridUnitType.Star) },
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(.045, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(.090, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(.053, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(.700, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(.113, GridUnitType.Star) },
                    },

                    Children =
                    {
                        label,
                        image,
                    }
                }
            };
        }
    }
}
