/*
 * Builds the sensor-configuration card for the Root page as three nested star-proportioned grids.
 * The innermost grid holds the sensor image and caption and sits inside a tappable Frame whose
 * background follows presentation-model state through a converter. That frame and a second icon
 * are laid out on a light card, and the card is centered in a three-column root grid. Colunas and
 * Linhas turn weight lists into star-sized column and row definitions.
 */
using PropertyChanged;
using System;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.IntegracaoMaquina;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Common;
using Solribex.Common.Observable;
using Solribex.Drawing.Application.Base;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage
    {
        /// <summary>
        /// The same light tone is used for the caption text and the card background, so the caption
        /// only stands out against the bound sensor-frame color.
        /// </summary>
        private static readonly Color CorClara = Color.FromRgb(250, 250, 250);

        private ProportionalGrid CriarTemplateConfiguracaoSensor()
        {
            var imagemSensor = new ImageSolribex
            {
                Source = ImageSource.FromFile("Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_sensor_muda.png")
            };
            Grid.SetRow(imagemSensor, 1);
            Grid.SetColumn(imagemSensor, 2);

            // The -3 top margin pulls the caption slightly up into its row. Spanning columns 1 to
            // 3 gives it 0.097+0.563+0.097 = 0.757 of the inner width, against 0.563 for the image
            // above it.
            var labelSensor = new ProportionalLabel
            {
                Margin = new Thickness(0, -3, 0, 0),
                Padding = new Thickness(0),
                FontSize = 28,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.ConfiguracaoLabelSensor,
                TextColor = CorClara
            };
            Grid.SetRow(labelSensor, 3);
            Grid.SetColumn(labelSensor, 1);
            Grid.SetColumnSpan(labelSensor, 3);

            var gridSensor = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.122, 0.097, 0.563, 0.097, 0.122),
                RowDefinitions = Linhas(0.058, 0.643, 0.057, 0.200, 0.043)
            };
            gridSensor.Children.Add(imagemSensor);
            gridSensor.Children.Add(labelSensor);

            var toqueSensor = new TapGestureRecognizer();
            // The binding path starts at the page itself (source: this), so the command is
            // resolved through ModeloApresentacao rather than through BindingContext.
            toqueSensor.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnConfiguracaoSensor", source: this));
            // The tap both runs the bound command and calls this handler.
            toqueSensor.Tapped += TapPosicionarConfiguracaoSensor;

            var frmSensor = new Frame
            {
                StyleId = "frmSensor",
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                CornerRadius = 5f,
                HasShadow = true,
                Content = gridSensor
            };
            Grid.SetRow(frmSensor, 1);
            Grid.SetColumn(frmSensor, 1);
            // The lookup needs "ConverterNodo" to be present in this page's Resources before the
            // template is built; otherwise the indexer fails instead of returning null.
            frmSensor.SetBinding(VisualElement.BackgroundColorProperty, new Binding("ModeloApresentacao.ConfiguracaoEstadoBtnSensor", converter: (IValueConverter)Resources["ConverterNodo"], source: this));
            frmSensor.GestureRecognizers.Add(toqueSensor);

            var ImgMuda = new ImageSolribex
            {
                StyleId = "ImgMuda",
                Source = ImageSource.FromFile("Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_muda.png")
            };
            Grid.SetRow(ImgMuda, 1);
            Grid.SetColumn(ImgMuda, 3);

            var gridCartao = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.045, 0.360, 0.311, 0.119, 0.165),
                RowDefinitions = Linhas(0.111, 0.778, 0.111)
            };
            gridCartao.Children.Add(frmSensor);
            gridCartao.Children.Add(ImgMuda);

            var frameCartao = new Frame
            {
                BackgroundColor = CorClara,
                HasShadow = true,
                Content = gridCartao
            };
            // No row is set, so the card sits in the root grid's single implicit row. The outer
            // weights 0.262+0.476+0.262 sum to 1, so the card takes 47.6% of the width with equal
            // side margins.
            Grid.SetColumn(frameCartao, 1);

            var gridRaiz = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.262, 0.476, 0.262)
            };
            gridRaiz.Children.Add(frameCartao);

            return gridRaiz;
        }

        /// <summary>
        /// Each weight becomes a star width, so only the ratios matter: weights 1 and 3 split the
        /// space 25%/75%. Passing no weights returns an empty collection, and the grid then falls
        /// back to one implicit column.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(params double[] pesos)
        {
            var colunas = new ColumnDefinitionCollection();
            foreach (var peso in pesos)
                colunas.Add(new ColumnDefinition { Width = new GridLength(peso, GridUnitType.Star) });
            return colunas;
        }

        /// <summary>
        /// Rows follow the same star-weight rule as Colunas. For example, gridSensor's weights add
        /// up to 1.001, so each row gets its weight divided by 1.001.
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
