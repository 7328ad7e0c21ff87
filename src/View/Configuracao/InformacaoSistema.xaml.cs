/*
 * Xamarin.Forms page showing system information, with all behavior delegated to its view model.
 * The constructor binds that view model as the page's data source, and finishing, error finishing
 * and running are passed straight through to it. The hardware back button is routed to the view
 * model's back command.
 */
using System.Threading.Tasks;
using System.Threading;
using Solribex.Maquina.Mensagens;
using Solribex.Mathematics.Model;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms.Popup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InformacaoSistema : ContentPage, PresenterBase<InformacaoSistemaViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
	{
		public InformacaoSistema(InformacaoSistemaViewModel informacaoSistemaViewModel)
		{
			// The binding context is set before InitializeComponent, so bindings created from the
			// XAML resolve against the view model right away.
			this.BindingContext = ModeloApresentacao = informacaoSistemaViewModel;

			this.InitializeComponent();
		}

		public InformacaoSistemaViewModel ModeloApresentacao { get; }

		/// <summary>
		/// Dispose is empty, so disposing the page leaves the view model untouched.
		/// </summary>
		public void Dispose() { }

		public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

		public Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

		public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
			=> ModeloApresentacao.RunAsync(input, context, cancellationToken);

		/// <summary>
		/// Returning true tells Xamarin.Forms the press is handled, so the platform does not pop
		/// the page itself. Leaving the page is up to the view model's back command.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			ModeloApresentacao.BtnVoltar.Execute(null);
			return true;
		}
	}
}
