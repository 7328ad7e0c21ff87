/*
 * Code-behind for a compiled XAML view bound to a SeletorSensorDeMudas view model. It passes the
 * view model and a synchronization context to its generic base class, and overrides a handler for
 * the view model's property changes.
 */
using System.ComponentModel;
using System.Threading;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.SensorDeMudasSimulado;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SeletorSensorDeMudasApresentacao : SeletorConfiguracaoApresentacaoPlantioDeMudas<SeletorSensorDeMudas>
	{
		public SeletorSensorDeMudasApresentacao(SeletorSensorDeMudas modeloApresentacao, SynchronizationContext synchronizationContext) : base(modeloApresentacao, synchronizationContext)
		{
			// Builds the controls declared in the paired XAML. C# runs the base constructor first,
			// so the base class's setup with the view model is done before the controls exist.
			InitializeComponent();
		}
		
		protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ModeloApresentacao.ConteudoAtual))
			{
			}
		}
	}
}
