using System.Threading.Tasks;
using PropertyChanged;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>
    /// Electronic addresses of the marker (main module and valve). It edits only the two addresses, so it can run
    /// on top of ConfiguracaoDoAplicativo without touching that screen's copy of the other parameters.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDeEnderecoDoMarcadorViewModel : ConfiguracaoEditavelViewModel
    {
        public ConfiguracaoDeEnderecoDoMarcadorViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
            : base(controladorDePlantioViewModel)
        {
        }

        protected override void Editar() => ControladorDePlantioViewModel.EditarEnderecos();

        protected override Task AplicarAsync() => ControladorDePlantioViewModel.AplicarEnderecosAsync();

        protected override void Descartar()
        {
        }
    }
}
