using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Mathematics.Model.Geographic;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>
    /// Live GPS status of the machine selected in the device monitor, read through a module (Seletor). It keeps the
    /// positions the GPS reports; on appearing the screen fills the precision target with them (PopulateTargetData)
    /// and refreshes the status (ObterStatusGps); while it runs each new position is added to the target.
    /// </summary>
    /// <remarks>
    /// The module is taken from the container when the screen needs it: the module's Configuração content opens this
    /// screen, so asking for the module in the constructor would be a cycle.
    /// </remarks>
    public abstract class InformacaoGpsViewModelBase<TSeletor> : PresentationModelBase<Void, Void>, INotifyPropertyChanged
        where TSeletor : ConfiguracaoPlantioDeMudas
    {
        /// <summary>
        /// The kept history and the drawn list each hold at most this many positions. When one more
        /// arrives, the oldest is dropped.
        /// </summary>
        private const int MaximoDePosicoes = 100;

        private readonly IServiceProvider servicos;
        private readonly MonitorDispositivos monitorDispositivos;
        private readonly List<GeographicPosition> historico = new List<GeographicPosition>();
        private StatusSensorPosicao statusObservado;

        protected InformacaoGpsViewModelBase(IServiceProvider servicos, MonitorDispositivos monitorDispositivos)
        {
            this.servicos = servicos;
            this.monitorDispositivos = monitorDispositivos;
            BtnVoltar = new SynchronizedCommand(async () => await VoltarComBackButtonPressAsync(Void.Value));
            // The handler re-checks on any change to the working list, such as a new selection.
            // ObservarSelecionado ignores changes that keep the same status object.
            monitorDispositivos.MonitorDispositivosTrabalhando.PropertyChanged += (sender, e) => ObservarSelecionado();
            // This attaches to the machine already selected, so positions are kept before the
            // screen first runs.
            ObservarSelecionado();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand BtnVoltar { get; }

        /// <summary>Recent positions of the selected machine, for the precision target.</summary>
        public ObservableCollection<GeographicPosition> PositionsToDrawList { get; } = new ObservableCollection<GeographicPosition>();

        /// <summary>The module the status is read through (set when the screen first needs it).</summary>
        protected TSeletor Seletor { get; private set; }

        /// <summary>Back key and Voltar: closes the screen.</summary>
        public Task<bool> VoltarComBackButtonPressAsync(Void input)
        {
            return Finish(Void.Value);
        }

        /// <summary>Fills the precision target with the positions reported so far.</summary>
        public void PopulateTargetData()
        {
            // Clearing first means repeated calls do not duplicate positions.
            PositionsToDrawList.Clear();
            foreach (GeographicPosition posicao in historico)
            {
                PositionsToDrawList.Add(posicao);
            }
        }

        /// <summary>Refreshes the GPS status: takes the module, selects the machine if none is, and announces the status anew.</summary>
        public void ObterStatusGps()
        {
            // The module is looked up only once it is needed. If the container gives null, the
            // lookup is tried again on the next call.
            if (Seletor == null)
            {
                Seletor = (TSeletor)servicos.GetService(typeof(TSeletor));
            }
            MonitorDispositivosTrabalhando trabalhando = monitorDispositivos.MonitorDispositivosTrabalhando;
            // A machine is picked only when none is selected, so an existing choice is kept. With
            // no working machine, nothing is selected and the status stays empty.
            if (trabalhando.Selecionado == null && trabalhando.DispositivosTrabalhando.Count > 0)
            {
                trabalhando.Selecionado = trabalhando.DispositivosTrabalhando[0];
            }
            AoObterStatus();
        }

        /// <summary>Sets the module property the screen binds and announces it (the screen reads the status anew).</summary>
        protected abstract void AoObterStatus();

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override Task OnRunAsync(Void input)
        {
            // The status is refreshed every time the screen runs, not only the first time.
            ObterStatusGps();
            return Task.CompletedTask;
        }

        private void ObservarSelecionado()
        {
            // This is null when no machine is selected. The history is then cleared and nothing is
            // observed.
            StatusSensorPosicao status = monitorDispositivos.MonitorDispositivosTrabalhando.Selecionado?.Status.StatusSensorPosicao;
            // For the same status object, the history and the single subscription stay. Attaching
            // again would add each position twice.
            if (status == statusObservado)
            {
                return;
            }
            if (statusObservado != null)
            {
                // Detaching from the old status stops its positions from reaching the new history.
                statusObservado.PropertyChanged -= AoMudarStatus;
            }
            statusObservado = status;
            // The history belongs to one status object, so it is discarded whenever that object
            // changes.
            historico.Clear();
            PositionsToDrawList.Clear();
            if (status != null)
            {
                status.PropertyChanged += AoMudarStatus;
            }
        }

        private void AoMudarStatus(object sender, PropertyChangedEventArgs e)
        {
            // Only position changes are kept. Other status properties are ignored.
            if (e.PropertyName != nameof(StatusSensorPosicao.Posicao))
            {
                return;
            }
            GeographicPosition posicao = statusObservado.Posicao;
            historico.Add(posicao);
            // For example, the 101st position removes the first, leaving 100.
            if (historico.Count > MaximoDePosicoes)
            {
                historico.RemoveAt(0);
            }
            // While the screen is not running, the target is left alone. PopulateTargetData copies
            // the history when the screen appears.
            if (IsRunning)
            {
                PositionsToDrawList.Add(posicao);
                if (PositionsToDrawList.Count > MaximoDePosicoes)
                {
                    PositionsToDrawList.RemoveAt(0);
                }
            }
        }
    }

    /// <summary>GPS information of the hole-marker modules.</summary>
    public class InformacaoDoGpsViewModel : InformacaoGpsViewModelBase<SeletorPlantioDeMudasMarcadorDeCovasSimulado>
    {
        public InformacaoDoGpsViewModel(IServiceProvider servicos, MonitorDispositivos monitorDispositivos)
            : base(servicos, monitorDispositivos)
        {
        }

        /// <summary>The module whose device monitor gives the status (null until the screen first appears).</summary>
        public SeletorPlantioDeMudasMarcadorDeCovasSimulado SeletorPlantioDeMudasMarcadorDeCovasSimulado { get; private set; }

        protected override void AoObterStatus()
        {
            SeletorPlantioDeMudasMarcadorDeCovasSimulado = Seletor;
            OnPropertyChanged(nameof(SeletorPlantioDeMudasMarcadorDeCovasSimulado));
        }
    }

    /// <summary>GPS information of the seedling-sensor modules.</summary>
    public class InformacaoGpsSensorViewModel : InformacaoGpsViewModelBase<SeletorSensorDeMudasSimulado>
    {
        public InformacaoGpsSensorViewModel(IServiceProvider servicos, MonitorDispositivos monitorDispositivos)
            : base(servicos, monitorDispositivos)
        {
        }

        /// <summary>The module whose device monitor gives the status (null until the screen first appears).</summary>
        public SeletorSensorDeMudasSimulado SeletorSensorDeMudasSimulado { get; private set; }

        protected override void AoObterStatus()
        {
            SeletorSensorDeMudasSimulado = Seletor;
            OnPropertyChanged(nameof(SeletorSensorDeMudasSimulado));
        }
    }
}
