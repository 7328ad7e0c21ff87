// Stand-in for Solribex.Maquina: the monitor of the devices on the machine (vehicles, controllers, telemetry layers).
using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.ModeloApresentacao
{
    public class MonitorDispositivos
    {
        public MonitorDispositivos(ControladorPlantioDeMudas controlador)
        {
            var maquina = new DispositivoTrabalhando("Máquina", new StatusDispositivo(controlador.StatusSensorPosicao));
            MonitorDispositivosTrabalhando = new MonitorDispositivosTrabalhando(maquina);
            MonitorControladores = new MonitorControladores(controlador);
        }

        public MonitorDispositivosTrabalhando MonitorDispositivosTrabalhando { get; }

        public MonitorControladores MonitorControladores { get; }

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaContinua { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaContinuaResumida { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaIntermitente { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaIntermitenteResumida { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaPontual { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();

        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaPontualResumida { get; } = new ObservableCollection<ObservableCollection<GeographicPosition>>();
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
