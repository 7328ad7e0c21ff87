/*
 * Registers a bindable property on this content view that holds its view model, binds two-way by
 * default and calls OnModeloApresentacaoChanged when the value changes.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado
{
    public partial class ConteudoCentralNavegacaoMarcadorDeCovasSimulado : ContentView
    {
        /// <summary>
        /// Starts as null and is registered under the name "Conteudo", so property-change
        /// notifications report that name. The TwoWay default lets a value set on the view flow
        /// back to the bound source.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create("Conteudo", typeof(ConteudoCentralNavegacaoMarcadorDeCovasSimuladoViewModel), typeof(ConteudoCentralNavegacaoMarcadorDeCovasSimulado), null, BindingMode.TwoWay, null, OnModeloApresentacaoChanged, null, null, null);
    }
}
