/*
 * A XAML-compiled page passes its selector view model and a synchronization context to its generic
 * base, then loads its XAML layout. Property-change notifications from the model are routed to the
 * overridden handler below.
 */
using System.ComponentModel;
using System.Threading;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorPlantioDeMudasMarcadorDeCovasApresentacao
        : SeletorConfiguracaoApresentacaoPlantioDeMudas<Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas.SeletorPlantioDeMudasMarcadorDeCovas>
    {
        public SeletorPlantioDeMudasMarcadorDeCovasApresentacao(Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas.SeletorPlantioDeMudasMarcadorDeCovas modeloApresentacao, SynchronizationContext synchronizationContext)
            : base(modeloApresentacao, synchronizationContext)
        {
            // Runs after the base constructor has received the model and context, and builds the
            // elements declared in XAML.
            InitializeComponent();
        }

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Dispatches on the changed property's name. Names not listed fall through with no
            // action.
            switch (e.PropertyName)
            {
                case "ConteudoAtual":
                    break;
            }
        }
    }
}
