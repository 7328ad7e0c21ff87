/*
 * Uses the same three steps as the other parameter screens. It shares one parameter clone with
 * ConfiguracaoDoAplicativo and the marker-control screen, so whichever runs last starts from the
 * live values.
 */
using System.Threading.Tasks;
using PropertyChanged;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>Dose teórica: the planned spacing between holes and between rows.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDoseTeoricaViewModel : ConfiguracaoEditavelViewModel
    {
        public ConfiguracaoDoseTeoricaViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
            : base(controladorDePlantioViewModel)
        {
        }

        protected override void Editar() => ControladorDePlantioViewModel.EditarParametros();

        /// <summary>
        /// Copies the whole clone to the live parameters, not only the spacings, and then sends
        /// them.
        /// </summary>
        protected override Task AplicarAsync() => ControladorDePlantioViewModel.AplicarParametrosAsync();

        protected override void Descartar() => ControladorDePlantioViewModel.DescartarParametros();
    }
}
