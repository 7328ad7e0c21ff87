/*
 * A Xamarin.Forms page that shows a configuration view model and hands its work to it: running the
 * page forwards to the view model's RunAsync, and the hardware back button goes to the view
 * model's BtnVoltar command.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ConfigurarMetasDeRendimento : ContentPage, PresenterBase<ConfigurarMetasDeRendimentoViewModel, Void, Void>
{
    public ConfigurarMetasDeRendimento(ConfigurarMetasDeRendimentoViewModel configurarMetasDeRendimentoViewModel)
    {
        // The view model is assigned before InitializeComponent, so XAML bindings pick it up as
        // soon as they are created.
        BindingContext = ModeloApresentacao = configurarMetasDeRendimentoViewModel;
        InitializeComponent();
    }

    public ConfigurarMetasDeRendimentoViewModel ModeloApresentacao { get; }

    public void Dispose()
    {
        
    }

    public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
    {
        return ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }

    protected override bool OnBackButtonPressed()
    { 
        ModeloApresentacao.BtnVoltar.Execute(null);

        // Returning true stops the default back navigation, which leaves BtnVoltar to handle
        // leaving the page.
        return true;
    }

    /// <summary>
    /// Gives the presenter interface the page's own Title.
    /// </summary>
    string PresenterHandle.Title => Title;
}
