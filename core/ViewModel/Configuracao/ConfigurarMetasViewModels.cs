using System.Threading.Tasks;
using PropertyChanged;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>Targets of the sensors (a copy of all of them is edited, all are sent).</summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ConfigurarMetasViewModel : ConfiguracaoEditavelViewModel
    {
        protected ConfigurarMetasViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
            : base(controladorDePlantioViewModel)
        {
        }

        protected override void Editar() => ControladorDePlantioViewModel.EditarMetas();

        protected override Task AplicarAsync() => ControladorDePlantioViewModel.AplicarMetasAsync();

        protected override void Descartar() => ControladorDePlantioViewModel.DescartarMetas();
    }

    /// <summary>Speed targets: maximum, minimum, deviation (km/h).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarMetasDeVelocidadeViewModel : ConfigurarMetasViewModel
    {
        public ConfigurarMetasDeVelocidadeViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
            : base(controladorDePlantioViewModel)
        {
        }
    }

    /// <summary>Yield targets (its screen binds no value in this version).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarMetasDeRendimentoViewModel : ConfigurarMetasViewModel
    {
        public ConfigurarMetasDeRendimentoViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
            : base(controladorDePlantioViewModel)
        {
        }
    }

    /// <summary>Worked-area targets (its screen binds no value in this version).</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarMetasDeAreaTrabalhadaViewModel : ConfigurarMetasViewModel
    {
        public ConfigurarMetasDeAreaTrabalhadaViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
            : base(controladorDePlantioViewModel)
        {
        }
    }
}
