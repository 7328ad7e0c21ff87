/*
 * A Xamarin.Forms page that uses its view model both as the binding source and as the presenter
 * that runs the use case. The page hands the run to the view model, throws if asked to finish, and
 * routes the hardware back button to the view model's BtnVoltar command.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarMetasDeAreaTrabalhada : ContentPage, PresenterBase<ConfigurarMetasDeAreaTrabalhadaViewModel, Void, Void>
    {
        public ConfigurarMetasDeAreaTrabalhada(ConfigurarMetasDeAreaTrabalhadaViewModel configurarMetasDeAreaTrabalhadaViewModel)
        {
            // Setting the view model before InitializeComponent means the bindings built from XAML
            // find their source already in place.
            BindingContext = ModeloApresentacao = configurarMetasDeAreaTrabalhadaViewModel;

            InitializeComponent();
        }

        public ConfigurarMetasDeAreaTrabalhadaViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result)
        {
            // The result comes from the view model's RunAsync task, so this page cannot finish the
            // run itself and any call throws.
            throw new NotSupportedException();
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            throw new NotSupportedException();
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            // Returning true stops the platform from popping the page, so leaving the page depends
            // on BtnVoltar.
            return true;
        }
    }
}
