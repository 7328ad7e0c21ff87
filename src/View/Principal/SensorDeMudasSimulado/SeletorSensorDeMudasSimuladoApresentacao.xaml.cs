/*
 * Binds a compiled XAML page to a SeletorSensorDeMudasSimulado presentation model, passing the
 * model and a synchronization context to the generic base class and overriding its handler for the
 * model's property changes.
 */
using System.ComponentModel;
using System.Threading;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorSensorDeMudasSimuladoApresentacao : SeletorConfiguracaoApresentacaoPlantioDeMudas<SeletorSensorDeMudasSimulado>
    {
        /// <summary>
        /// The base constructor runs before InitializeComponent, so the model and synchronization
        /// context are already passed on when the XAML-generated controls are built.
        /// </summary>
        public SeletorSensorDeMudasSimuladoApresentacao(SeletorSensorDeMudasSimulado modeloApresentacao, SynchronizationContext synchronizationContext) 
            : base(modeloApresentacao, synchronizationContext) => InitializeComponent();

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConteudoAtual")
            {
            }
        }
    }
}
