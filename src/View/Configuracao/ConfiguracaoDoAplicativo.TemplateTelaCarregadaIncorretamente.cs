/*
 * Extends the partial class with a read-only Title reached through the presenter handle interface,
 * and a static factory for a data template that shows a fixed message centered on a dark frame.
 */
using System.Diagnostics.CodeAnalysis;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao.SensorMudas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao.TipoMarcadorCova;
using Solribex.Presentation.View.CustomForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao.ConfiguracaoDoAplicativoViewModel.TipoMarcadorDeCova;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    public partial class ConfiguracaoDoAplicativo
    {
        /// <summary>
        /// Explicit implementation, so this getter is reached only through the interface and simply
        /// returns the base class Title; it has no setter.
        /// </summary>
        string Presentation.View.PresenterHandle.Title
        {
            get => base.Title;
        }

        private static DataTemplate CriarTemplateTelaCarregadaIncorretamente()
        {
            // Each time the template creates content, this delegate builds new frame and label
            // instances, so every consumer gets its own view rather than a shared one.
            return new DataTemplate(() => new ProportionalFrame
            {
                BackgroundColor = Color.FromHex("#323232"),
                Content = new ProportionalLabel
                {
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.Center,
                    Text = "Tela Carregada Incorretamente",
                    TextColor = Color.FromHex("#FAFAFA"),
                    VerticalOptions = LayoutOptions.Center
                }
            });
        }
    }
}
