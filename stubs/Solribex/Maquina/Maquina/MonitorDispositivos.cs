// Stand-in for Solribex.Maquina: the monitor of the devices on the machine (vehicles, controllers, telemetry layers).
using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.ModeloApresentacao
{
    /// <summary>
    /// Keeps what the devices report: the working vehicles, the controllers and the telemetry layers. While the controller is
    /// on, each position the GPS reports extends the current continuous trail (a new trail each time it is switched on), and
    /// each hole marked adds the position where it was marked to the point layer. With PintarTrajetoria off the trail is not painted.
    /// </summary>
    public class MonitorDispositivos
    {
        private readonly ControladorPlantioDeMudas controlador;
        private ObservableCollection<GeographicPosition> trilhaAtual;
        private long covasRegistradas;
        private bool pintarTrajetoria = true;

        public MonitorDispositivos(ControladorPlantioDeMudas controlador)
        {
            this.controlador = controlador;
            var maquina = new DispositivoTrabalhando("Máquina", new StatusDispositivo(controlador.StatusSensorPosicao));
            MonitorDispositivosTrabalhando = new MonitorDispositivosTrabalhando(maquina);
            MonitorControladores = new MonitorControladores(controlador);
            covasRegistradas = controlador.QuantidadeDeCovas;
            controlador.PropertyChanged += (s, e) => AoMudarControlador(e.PropertyName);
            controlador.StatusSensorPosicao.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(StatusSensorPosicao.Posicao))
                {
                    RegistrarPosicao();
                }
            };
        }

        public MonitorDispositivosTrabalhando MonitorDispositivosTrabalhando { get; }

        public MonitorControladores MonitorControladores { get; }

        /// <summary>The positions reported extend the continuous trail; switching it off ends the current trail.</summary>
        public bool PintarTrajetoria
        {
            get => pintarTrajetoria;
            set
            {
                pintarTrajetoria = value;
                trilhaAtual = null;
            }
        }

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaContinua { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaContinuaResumida { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaIntermitente { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaIntermitenteResumida { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaPontual { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaPontualResumida { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        private void AoMudarControlador(string propriedade)
        {
            if (propriedade == nameof(ControladorPlantioDeMudas.Ligado))
            {
                trilhaAtual = null;
                RegistrarPosicao();
            }
            else if (propriedade == nameof(ControladorPlantioDeMudas.QuantidadeDeCovas))
            {
                long covas = controlador.QuantidadeDeCovas;
                if (covas > covasRegistradas)
                {
                    if (ColecaoDeColecaoTelemetriaPontual.Count == 0)
                    {
                        ColecaoDeColecaoTelemetriaPontual.Add(new ObservableCollection<GeographicPosition>());
                    }
                    ColecaoDeColecaoTelemetriaPontual[0].Add(controlador.StatusSensorPosicao.Posicao);
                }
                covasRegistradas = covas;
            }
        }

        private void RegistrarPosicao()
        {
            if (!controlador.Ligado || !PintarTrajetoria)
            {
                return;
            }
            if (trilhaAtual == null)
            {
                trilhaAtual = new ObservableCollection<GeographicPosition>();
                ColecaoDeColecaoTelemetriaContinua.Add(trilhaAtual);
            }
            trilhaAtual.Add(controlador.StatusSensorPosicao.Posicao);
        }
    }

    public class MonitorDispositivosTrabalhando : ObjetoObservavel
    {
        private DispositivoTrabalhando selecionado;

        public MonitorDispositivosTrabalhando(DispositivoTrabalhando maquina)
        {
            DispositivosTrabalhando.Add(maquina);
            selecionado = maquina;
        }

        public ObservableCollection<DispositivoTrabalhando> DispositivosTrabalhando { get; } = new ObservableCollection<DispositivoTrabalhando>();

        public DispositivoTrabalhando Selecionado { get => selecionado; set => Definir(ref selecionado, value); }
    }

    public class MonitorControladores
    {
        public MonitorControladores(ControladorPlantioDeMudas controlador)
        {
            Controladores.Add(controlador);
        }

        public ObservableCollection<ControladorPlantioDeMudas> Controladores { get; } = new ObservableCollection<ControladorPlantioDeMudas>();
    }
}
