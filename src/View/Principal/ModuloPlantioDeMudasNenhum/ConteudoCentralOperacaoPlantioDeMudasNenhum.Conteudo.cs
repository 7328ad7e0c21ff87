/*
 * Exposes a bindable view-model property on a XAML-compiled content view, so a parent can bind a
 * view model into it and have OnModeloApresentacaoChanged run on each change.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoPlantioDeMudasNenhum : ContentView {
        /// <summary>
        /// Reads and writes go through ModeloApresentacaoProperty, so set values and bound values
        /// share one store; reads cast the stored object back to the view-model type.
        /// </summary>
        public ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel Conteudo { get => (ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel)GetValue(ModeloApresentacaoProperty); set => SetValue(ModeloApresentacaoProperty, value); }
        /// <summary>
        /// Registered as "Conteudo" to match the CLR property; default null, one-way binding.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create("Conteudo", typeof(ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel), typeof(ConteudoCentralOperacaoPlantioDeMudasNenhum), null, BindingMode.OneWay, null, OnModeloApresentacaoChanged);
    }
}
