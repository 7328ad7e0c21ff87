/*
 * Shows the speed-goals configuration screen as a Xamarin.Forms page bound to its view model and
 * acts as that view model's presenter. Running the presenter and the hardware back button are both
 * handed to the view model, so the page holds no logic of its own.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarMetasDeVelocidade : Xamarin.Forms.ContentPage, PresenterBase<ConfigurarMetasDeVelocidadeViewModel, Void, Void>
    {
        public ConfigurarMetasDeVelocidade(ConfigurarMetasDeVelocidadeViewModel configurarMetasDeVelocidadeViewModel)
        {
            // One instance serves as both binding source and ModeloApresentacao, so the XAML and
            // RunAsync act on the same view model.
            BindingContext = ModeloApresentacao = configurarMetasDeVelocidadeViewModel;
            InitializeComponent();
        }

        public ConfigurarMetasDeVelocidadeViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            // The task and its result come straight from the view model, which receives the same
            // context and cancellation token.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            // Returning true stops the default back navigation, so leaving the page is left to the
            // BtnVoltar command, which gets null as its parameter.
            return true;
        }
    }
}
