using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPlantioDeMudas.TiposControlador;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel
{
    /// <summary>
    /// The planting controller as the screens see it: its state and readings, its live parameters, and the clones
    /// the configuration screens edit before they are applied and sent to the controller.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ControladorDePlantioViewModel
    {
        private static readonly IdentidadeTipoControladorPlantioDeMudas[] Tipos =
        {
            IdentidadeTipoControladorPlantioDeMudas.Nenhum,
            IdentidadeTipoControladorPlantioDeMudas.SensorDeMuda,
            IdentidadeTipoControladorPlantioDeMudas.MarcadorDeCovas,
            IdentidadeTipoControladorPlantioDeMudas.MarcadordeCovasAvancado
        };

        private readonly ModeloAplicacaoControladorPlantioDeMudas modelo;
        private readonly ControladorPlantioDeMudas controlador;

        public ControladorDePlantioViewModel(ModeloAplicacaoControladorPlantioDeMudas modelo)
        {
            this.modelo = modelo;
            controlador = modelo.Controlador;
            IniciarPararControladorDePlantio = new SynchronizedCommand(IniciarParar);
            controlador.PropertyChanged += (sender, e) => AtualizarEstado();
            DispositivoControlandoParametroTpAplicacao.Parametros.PropertyChanged += AoMudarParametros;
            AtualizarEstado();
            AtualizarTipo();
        }

        /// <summary>Texts of the controller types, in the order of <see cref="IndexTipoControlador"/>.</summary>
        public IList<string> ListaTipoDeControlador { get; } = new List<string> { "Nenhum", "Sensor de Mudas", "Marcador de Covas", "Marcador de Covas Avançado" };

        /// <summary>Controller type: the one being edited while a configuration screen runs, else the live one.</summary>
        public IdentidadeTipoControladorPlantioDeMudas TipoControlador { get; private set; }

        /// <summary>Index of <see cref="TipoControlador"/> in <see cref="ListaTipoDeControlador"/>; setting it edits the clone.</summary>
        public int IndexTipoControlador
        {
            get => Array.IndexOf(Tipos, TipoControlador);
            set
            {
                if (value >= 0 && value < Tipos.Length && DispositivoControlandoParametroTpAplicacaoClone != null)
                {
                    DispositivoControlandoParametroTpAplicacaoClone.Parametros.TipoControlador = Tipos[value];
                }
            }
        }

        public bool EstaFuncionando { get; private set; }

        public bool MarcadorAcionado { get; private set; }

        public long QuantidadeDeCovasMarcadas { get; private set; }

        /// <summary>GPS of the machine (position, speed in km/h…).</summary>
        public StatusSensorPosicao StatusSensorPosicao => controlador.StatusSensorPosicao;

        public ICommand IniciarPararControladorDePlantio { get; }

        public DispositivoControlandoParametroTpAplicacao DispositivoControlandoParametroTpAplicacao => modelo.DispositivoControlandoParametroTpAplicacao;

        public DispositivoControlandoParametroTpAplicacao DispositivoControlandoParametroTpAplicacaoClone { get; private set; }

        public DispositivoAplicandoParametroTpAplicacao DispositivoAplicandoParametroTpAplicacao => modelo.DispositivoAplicandoParametroTpAplicacao;

        public DispositivoAplicandoParametroTpAplicacao DispositivoAplicandoParametroTpAplicacaoClone { get; private set; }

        public IReadOnlyList<int> ListaMicrocontrolador => controlador.EnderecosMicrocontrolador;

        /// <summary>Address of the main electronic module chosen on the address screen (null: none chosen).</summary>
        public int? IdentidadeMicrocontrolador { get; set; }

        public IReadOnlyList<int> ListaComponente => controlador.EnderecosComponente;

        /// <summary>Address of the valve chosen on the address screen (null: none chosen).</summary>
        public int? IdentidadeComponente { get; set; }

        /// <summary>Starts editing a clone of the live parameters.</summary>
        public void EditarParametros()
        {
            DescartarParametros();
            DispositivoControlandoParametroTpAplicacaoClone = DispositivoControlandoParametroTpAplicacao.Clone();
            DispositivoControlandoParametroTpAplicacaoClone.Parametros.PropertyChanged += AoMudarParametros;
            AtualizarTipo();
        }

        /// <summary>Copies the clone to the live parameters and sends them to the controller.</summary>
        public Task AplicarParametrosAsync()
        {
            if (DispositivoControlandoParametroTpAplicacaoClone != null)
            {
                DispositivoControlandoParametroTpAplicacao.Parametros.CopiarDe(DispositivoControlandoParametroTpAplicacaoClone.Parametros);
            }
            return controlador.EnviarParametrosAsync(DispositivoControlandoParametroTpAplicacao.Parametros);
        }

        public void DescartarParametros()
        {
            if (DispositivoControlandoParametroTpAplicacaoClone != null)
            {
                DispositivoControlandoParametroTpAplicacaoClone.Parametros.PropertyChanged -= AoMudarParametros;
                DispositivoControlandoParametroTpAplicacaoClone = null;
                AtualizarTipo();
            }
        }

        /// <summary>Starts editing a clone of the live targets.</summary>
        public void EditarMetas()
        {
            DispositivoAplicandoParametroTpAplicacaoClone = DispositivoAplicandoParametroTpAplicacao.Clone();
        }

        /// <summary>Copies the clone to the live targets and sends them to the controller.</summary>
        public Task AplicarMetasAsync()
        {
            if (DispositivoAplicandoParametroTpAplicacaoClone != null)
            {
                DispositivoAplicandoParametroTpAplicacao.MetasSensor.CopiarDe(DispositivoAplicandoParametroTpAplicacaoClone.MetasSensor);
            }
            return controlador.EnviarMetasAsync(DispositivoAplicandoParametroTpAplicacao.MetasSensor);
        }

        public void DescartarMetas()
        {
            DispositivoAplicandoParametroTpAplicacaoClone = null;
        }

        /// <summary>Starts choosing the addresses: the choices start at the live ones.</summary>
        public void EditarEnderecos()
        {
            IdentidadeMicrocontrolador = DispositivoControlandoParametroTpAplicacao.Parametros.EnderecoMicrocontrolador;
            IdentidadeComponente = DispositivoControlandoParametroTpAplicacao.Parametros.EnderecoComponente;
        }

        /// <summary>Writes the chosen addresses to the live parameters (and to a clone being edited) and sends them to the controller.</summary>
        public Task AplicarEnderecosAsync()
        {
            foreach (DispositivoControlandoParametroTpAplicacao dispositivo in new[] { DispositivoControlandoParametroTpAplicacao, DispositivoControlandoParametroTpAplicacaoClone })
            {
                if (dispositivo != null)
                {
                    dispositivo.Parametros.EnderecoMicrocontrolador = IdentidadeMicrocontrolador ?? dispositivo.Parametros.EnderecoMicrocontrolador;
                    dispositivo.Parametros.EnderecoComponente = IdentidadeComponente ?? dispositivo.Parametros.EnderecoComponente;
                }
            }
            return controlador.EnviarParametrosAsync(DispositivoControlandoParametroTpAplicacao.Parametros);
        }

        /// <summary>Marks one hole by hand.</summary>
        public void MarcarCova() => controlador.Marcar();

        private void IniciarParar()
        {
            if (controlador.Ligado)
            {
                controlador.Desligar();
            }
            else
            {
                controlador.Ligar();
            }
        }

        private void AoMudarParametros(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Parametros.TipoControlador))
            {
                AtualizarTipo();
            }
        }

        private void AtualizarTipo()
        {
            TipoControlador = (DispositivoControlandoParametroTpAplicacaoClone ?? DispositivoControlandoParametroTpAplicacao).Parametros.TipoControlador;
        }

        private void AtualizarEstado()
        {
            EstaFuncionando = controlador.Ligado;
            MarcadorAcionado = controlador.MarcadorAcionado;
            QuantidadeDeCovasMarcadas = controlador.QuantidadeDeCovas;
        }
    }
}
