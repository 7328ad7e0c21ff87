/*
 * Passes the base class's edit cycle on to the shared parameter clone. Editar runs when the screen
 * starts, AplicarAsync runs on Confirmar, and Descartar runs after either button.
 */
using System.Threading.Tasks;
using PropertyChanged;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>Control of the hole marker: the piston's actuation time.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDeControleDoMarcadorViewModel : ConfiguracaoEditavelViewModel
    {
        public ConfiguracaoDeControleDoMarcadorViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
            : base(controladorDePlantioViewModel)
        {
        }

        /// <summary>
        /// EditarParametros first drops any clone that is already open, so a clone left by another
        /// screen is replaced by a fresh one.
        /// </summary>
        protected override void Editar() => ControladorDePlantioViewModel.EditarParametros();

        protected override Task AplicarAsync() => ControladorDePlantioViewModel.AplicarParametrosAsync();

        protected override void Descartar() => ControladorDePlantioViewModel.DescartarParametros();
    }
}
