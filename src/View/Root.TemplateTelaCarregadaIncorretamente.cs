/*
 * Builds, for the Root page, a Xamarin.Forms data template showing a dark grey frame with a
 * centered white label reading "Tela Carregada Incorretamente".
 */
using Solribex.Drawing.Application.Screens.Pickers;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using PropertyChanged;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage
    {
        /// <summary>
        /// Each call returns a new template and stores it nowhere, so a caller that wants one
        /// shared instance must keep the result.
        /// </summary>
        private DataTemplate CriarTemplateTelaCarregadaIncorretamente()
        {
            // The lambda runs every time the template is instantiated, so each use gets its own
            // frame and label.
            return new DataTemplate(() => new ProportionalFrame
            {
                BackgroundColor = Color.FromRgb(50, 50, 50),
                Content = new ProportionalLabel
                {
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.Center,
                    Text = "Tela Carregada Incorretamente",
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center
                }
            });
        }
    }
}
