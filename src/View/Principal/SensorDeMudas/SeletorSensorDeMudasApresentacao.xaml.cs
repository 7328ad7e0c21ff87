/*
 * Code-behind for a Xamarin.Forms view that presents a SeletorSensorDeMudas model, passing it and
 * a synchronization context to the base class, then building its compiled XAML and overriding the
 * base class's property-change hook.
 */
using System.ComponentModel;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudas
{
    using Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas;
    using System.Threading;
    using Xamarin.Forms.Xaml;

    /// <summary> Apresentação para SeletorSensorDeMudas. </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorSensorDeMudasApresentacao : SeletorConfiguracaoApresentacaoPlantioDeMudas<SeletorSensorDeMudas>
    {
        public SeletorSensorDeMudasApresentacao(SeletorSensorDeMudas modeloApresentacao,
                                                SynchronizationContext synchronizationContext)
            : base(modeloApresentacao, synchronizationContext)
        {
            // Builds the controls declared in the paired XAML, so they exist before the view is
            // shown.
            InitializeComponent();
        }

        #region Métodos

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Comparing against nameof keeps this check in step if ConteudoAtual is renamed.
            if (e.PropertyName == nameof(ModeloApresentacao.ConteudoAtual))
            {
            }
        }

        #endregion
    }
}
