using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal
{
    /// <summary>
    /// App chooser ("Escolha um controlador para iniciar"): each tile opens the module of its controller for the
    /// controller's device session, through the context this screen runs in. Tiles 1 and 2 are the simulated hole
    /// marker and seedling sensor; tiles 3 and 4 (the ones the screen places, showing real and theoretical distance)
    /// are the real ones. One module runs at a time.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class TelaAplicativosViewModel : PresentationModelBase<Void, Void>
    {
        private readonly ModeloAplicacaoControladorPlantioDeMudas modelo;
        private bool moduloAberto;

        public TelaAplicativosViewModel(
            ModeloAplicacaoControladorPlantioDeMudas modelo,
            PresenterBase<SeletorPlantioDeMudasMarcadorDeCovasSimulado, SessaoDoDispositivo, Void> marcadorDeCovasSimulado,
            PresenterBase<SeletorSensorDeMudasSimulado, SessaoDoDispositivo, Void> sensorDeMudasSimulado,
            PresenterBase<SeletorPlantioDeMudasMarcadorDeCovas, SessaoDoDispositivo, Void> marcadorDeCovas,
            PresenterBase<SeletorSensorDeMudas, SessaoDoDispositivo, Void> sensorDeMudas)
        {
            this.modelo = modelo;
            ComandoConfiguracao1 = new SynchronizedCommand(async () => await AbrirModuloAsync(marcadorDeCovasSimulado));
            ComandoConfiguracao2 = new SynchronizedCommand(async () => await AbrirModuloAsync(sensorDeMudasSimulado));
            ComandoConfiguracao3 = new SynchronizedCommand(async () => await AbrirModuloAsync(marcadorDeCovas));
            ComandoConfiguracao4 = new SynchronizedCommand(async () => await AbrirModuloAsync(sensorDeMudas));
            BtnVoltar = new SynchronizedCommand(async () => await Finish(Void.Value));
        }

        /// <summary>"Pistão" (simulated): opens the simulated hole-marker module.</summary>
        public ICommand ComandoConfiguracao1 { get; }

        /// <summary>"Sensor" (simulated): opens the simulated seedling-sensor module.</summary>
        public ICommand ComandoConfiguracao2 { get; }

        /// <summary>"Pistão": opens the hole-marker module.</summary>
        public ICommand ComandoConfiguracao3 { get; }

        /// <summary>"Sensor": opens the seedling-sensor module.</summary>
        public ICommand ComandoConfiguracao4 { get; }

        public ICommand BtnVoltar { get; }

        private async Task AbrirModuloAsync(LifecycleStep<SessaoDoDispositivo, Void> modulo)
        {
            if (moduloAberto || !IsRunning)
            {
                return;
            }
            moduloAberto = true;
            try
            {
                await Context.RunAsync(modulo, modelo.SessaoDoDispositivo);
            }
            finally
            {
                moduloAberto = false;
            }
        }
    }
}
