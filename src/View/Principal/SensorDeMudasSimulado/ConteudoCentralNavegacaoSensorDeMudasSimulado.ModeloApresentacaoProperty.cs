/*
 * Adds to this view a bindable property that carries its view model, so the model can be supplied
 * through Xamarin.Forms data binding.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
    public partial class ConteudoCentralNavegacaoSensorDeMudasSimulado : ContentView
    {
        /// <summary>
        /// Registered under the name of Conteudo, defaulting to null and binding one way; each
        /// change of value calls OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(nameof(Conteudo), typeof(ConteudoCentralNavegacaoSensorDeMudasSimuladoViewModel), typeof(ConteudoCentralNavegacaoSensorDeMudasSimulado), null, BindingMode.OneWay, null, OnModeloApresentacaoChanged);
    }
}
