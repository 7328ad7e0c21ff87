using System.Collections.Generic;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>
    /// GPS receiver setup: antenna (simulation) type, serial port and baud rate. The screen edits a copy of the live
    /// settings taken when it starts; Confirmar writes the copy to the live settings and sends them to the controller.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoGeoGpsViewModel : ConfiguracaoEditavelViewModel
    {
        private readonly ModeloAplicacaoControladorPlantioDeMudas modelo;

        public ConfiguracaoGeoGpsViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel, ModeloAplicacaoControladorPlantioDeMudas modelo)
            : base(controladorDePlantioViewModel)
        {
            this.modelo = modelo;
            Editar();
        }

        /// <summary>Kinds of antenna (or simulation) the receiver can use.</summary>
        public IList<string> ListaTipoSimulacao { get; } = new List<string> { "Simulado", "Autônomo", "RTK" };

        /// <summary>Antenna type being edited (also the RTCM signal shown).</summary>
        public string TipoSimulacaoSelecionado { get; set; }

        /// <summary>Address (ID) of the antenna being edited.</summary>
        public int TipoSimulacaoType { get; set; }

        /// <summary>Serial ports the controller found.</summary>
        public IReadOnlyList<string> PortasSeriaisDetectadas => modelo.Controlador.PortasSeriaisDetectadas;

        /// <summary>Serial port being edited.</summary>
        public string ParametroNomeDaPortaSerial { get; set; }

        /// <summary>Standard baud rates of a GPS serial port.</summary>
        public IList<int> ListaBaundratePadrao { get; } = new List<int> { 4800, 9600, 19200, 38400, 57600, 115200 };

        /// <summary>Baud rate being edited.</summary>
        public int BaundrateSelecionado { get; set; }

        protected override void Editar()
        {
            ParametrosGps vigentes = modelo.ParametrosGps;
            TipoSimulacaoSelecionado = vigentes.TipoAntena;
            TipoSimulacaoType = vigentes.EnderecoAntena;
            ParametroNomeDaPortaSerial = vigentes.NomeDaPortaSerial;
            BaundrateSelecionado = vigentes.Baudrate;
        }

        protected override Task AplicarAsync()
        {
            ParametrosGps vigentes = modelo.ParametrosGps;
            vigentes.TipoAntena = TipoSimulacaoSelecionado;
            vigentes.EnderecoAntena = TipoSimulacaoType;
            vigentes.NomeDaPortaSerial = ParametroNomeDaPortaSerial;
            vigentes.Baudrate = BaundrateSelecionado;
            return modelo.Controlador.EnviarParametrosGpsAsync(vigentes);
        }

        protected override void Descartar()
        {
            // The edits live only in this screen's copy: the next run starts again from the live settings.
        }
    }
}
