/*
 * Xamarin.Forms page code-behind for the SeletorPlantioDeMudasMarcadorDeCovasSimulado view model;
 * the constructor passes the view model and synchronization context to the base class and then
 * builds the compiled XAML, while an override checks property-change notifications for the
 * ConteudoAtual property.
 */
using System.ComponentModel;
using System.Threading;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Presentation.View.Layout.XamarinForms.Apresentacao;
using Solribex.Presentation.View.XamarinForms.Extensions;
using Solribex.Presentation.ViewModel.Model.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorPlantioDeMudasMarcadorDeCovasSimuladoApresentacao 
    {
        public SeletorPlantioDeMudasMarcadorDeCovasSimuladoApresentacao(
            SeletorPlantioDeMudasMarcadorDeCovasSimulado modeloApresentacao,
            SynchronizationContext synchronizationContext
        ) : base(modeloApresentacao, synchronizationContext)
        {
            // Builds the XAML-defined elements; they do not exist until this call returns.
            InitializeComponent();
        }

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof yields only the bare name "ConteudoAtual", so any sender raising that
            // property name matches.
            if (e.PropertyName == nameof(Solribex.Presentation.ViewModel.ViewModelBase.ConteudoAtual))
            {
                
            }
        }
    }
}
