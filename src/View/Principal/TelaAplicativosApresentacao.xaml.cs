/*
 * A Xamarin.Forms page for the apps screen that adapts its view model to the presenter lifecycle.
 * The constructor makes the view model the binding context, wraps four of its configuration
 * commands in interactive button models with an image resource and a label, and then loads the
 * XAML. Finish, FinishWithError and RunAsync only forward to the same view model, so the page
 * holds no lifecycle state of its own.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TelaAplicativosApresentacao : ContentPage, PresenterBase<TelaAplicativosViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
	{
		public TelaAplicativosApresentacao(TelaAplicativosViewModel telaAplicativosViewModel)
		{
			// One instance serves as both the XAML binding context and the target of every
			// lifecycle call below.
			BindingContext = ModeloApresentacao = telaAplicativosViewModel;
			// The format string has no placeholders, so the result is just the embedded resource
			// name. The buttons are assigned before InitializeComponent, so they are already set
			// when the XAML loads.
			BotaoComandoConfiguracao1 = new ModeloApresentacaoBotaoInterativo(ModeloApresentacao.ComandoConfiguracao1, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_pistao.png"), "Pistão", null, true);
			BotaoComandoConfiguracao2 = new ModeloApresentacaoBotaoInterativo(ModeloApresentacao.ComandoConfiguracao2, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_sensor_muda.png"), "Sensor", null, true);
			BotaoComandoConfiguracao3 = new ModeloApresentacaoBotaoInterativo(ModeloApresentacao.ComandoConfiguracao3, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_pistao.png"), "Pistão", null, true);
			BotaoComandoConfiguracao4 = new ModeloApresentacaoBotaoInterativo(ModeloApresentacao.ComandoConfiguracao4, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_sensor_muda.png"), "Sensor", null, true);
			InitializeComponent();
		}

		public TelaAplicativosViewModel ModeloApresentacao { get; }

		public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao1 { get; private set; }

		public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao2 { get; private set; }

		public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao3 { get; private set; }

		public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao4 { get; private set; }

		/// <summary>
		/// Explicit interface implementation that exposes the page's own Title to presenter code.
		/// </summary>
		string PresenterHandle.Title => base.Title;

		public void Dispose()
		{
		}

		public Task<bool> Finish(Void result)
		{
			return ModeloApresentacao.Finish(result);
		}

		public Task<bool> FinishWithError(Exception exception)
		{
			return ModeloApresentacao.FinishWithError(exception);
		}

		public async Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
		{
			// The view model's task is passed through TaskExtensions.WithSync before it is
			// awaited, and its result is returned unchanged.
			return await TaskExtensions.WithSync(ModeloApresentacao.RunAsync(input, context, cancellationToken));
		}
	}
}
