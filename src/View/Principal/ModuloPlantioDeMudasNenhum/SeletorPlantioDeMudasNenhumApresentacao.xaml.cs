/*
 * Code-behind for a compiled XAML view of a SeletorPlantioDeMudasNenhum model, which it hands to
 * its base class along with a synchronization context.
 */
using System.ComponentModel;
using System.Threading;

using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorPlantioDeMudasNenhumApresentacao : SeletorConfiguracaoApresentacaoPlantioDeMudas<SeletorPlantioDeMudasNenhum>
    {
        /// <summary>
        /// Both arguments go to the base constructor before InitializeComponent builds the XAML
        /// layout.
        /// </summary>
        public SeletorPlantioDeMudasNenhumApresentacao(SeletorPlantioDeMudasNenhum modeloApresentacao, SynchronizationContext synchronizationContext) : base(modeloApresentacao, synchronizationContext)
        {
            InitializeComponent();

        }


        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Using nameof keeps this check in step if ConteudoAtual is renamed; any other
            // property name is ignored here.
            if(e.PropertyName == nameof(ModeloApresentacao.ConteudoAtual))
            {
            }
        }
    }
}
