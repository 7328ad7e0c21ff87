/*
 * The root screen keeps four work figures current from the controller's readings and the row
 * spacing, and exposes the pop-up presenters for the view to place. Calcular runs once in the
 * constructor and again on any property change of the controller or the application parameters.
 * That keeps the figures and the marker button's state in step with each reading. The card buttons
 * open a pop-up or the dose teórica screen through an AberturaDeTela against this screen's
 * Context. BtnMarcarCova hands off directly to ControladorDePlantioViewModel.MarcarCova.
 */
using System.Windows.Input;
using PropertyChanged;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel
{
    /// <summary>Root ("área de apontamento"): live figures of the work, the controller's cards and the pop-ups they open.</summary>
    [AddINotifyPropertyChangedInterface]
    public class RootViewModel : PresentationModelBase<(SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>
    {
        private readonly ModeloAplicacaoControladorPlantioDeMudas modelo;
        /// <summary>
        /// These two openers have no state callback, so opening the dose teórica screen or the
        /// hole-marker pop-up changes no button state here. Only the sensor opener reports a state.
        /// </summary>
        private readonly AberturaDeTela aberturaDoseTeorica = new AberturaDeTela();
        private readonly AberturaDeTela aberturaMarcadorDeCovas = new AberturaDeTela();
        private readonly AberturaDeTela aberturaSensor;

        public RootViewModel(
            ModeloAplicacaoControladorPlantioDeMudas modelo,
            ControladorDePlantioViewModel controladorDePlantioViewModel,
            PresenterBase<SistemaPopUpViewModel, Void, Void> sistemaPopUp,
            PresenterBase<MarcadorDeCovasPopUpViewModel, Void, Void> marcadorDeCovasPopUp,
            PresenterBase<MarcadorDeCovasAvancadoPopUpViewModel, Void, Void> marcadorDeCovasAvancadoPopUp,
            PresenterBase<SensorMudaPopUpViewModel, Void, Void> sensorMudaPopUp,
            PresenterBase<SensorMudaAvancadoPopUpViewModel, Void, Void> sensorMudaAvancadoPopUp,
            PresenterBase<ConfiguracaoDoseTeoricaViewModel, Void, Void> configuracaoDoseTeorica)
        {
            this.modelo = modelo;
            ControladorDePlantioViewModel = controladorDePlantioViewModel;
            SistemaPopUp = sistemaPopUp;
            MarcadorDeCovasPopUp = marcadorDeCovasPopUp;
            MarcadorDeCovasAvancadoPopUp = marcadorDeCovasAvancadoPopUp;
            SensorMudaPopUp = sensorMudaPopUp;
            SensorMudaAvancadoPopUp = sensorMudaAvancadoPopUp;
            // This opener is built in the constructor instead of a field initializer because its
            // lambda writes an instance property.
            aberturaSensor = new AberturaDeTela(estado => ConfiguracaoEstadoBtnSensor = estado);

            BtnDoseTeorica = new SynchronizedCommand(async () => await aberturaDoseTeorica.AbrirAsync(Context, configuracaoDoseTeorica));
            BtnConfiguracaoMarcadorDeCovas = new SynchronizedCommand(async () => await aberturaMarcadorDeCovas.AbrirAsync(Context, marcadorDeCovasPopUp));
            BtnConfiguracaoSensor = new SynchronizedCommand(async () => await aberturaSensor.AbrirAsync(Context, sensorMudaPopUp));
            BtnMarcarCova = new SynchronizedCommand(controladorDePlantioViewModel.MarcarCova);

            // Any property change on either object triggers a full recompute of every figure,
            // whatever the property's name.
            modelo.Controlador.PropertyChanged += (sender, e) => Calcular();
            modelo.DispositivoControlandoParametroTpAplicacao.Parametros.PropertyChanged += (sender, e) => Calcular();
            // This first run fills the figures before any change arrives, so the view starts from
            // the current readings.
            Calcular();
        }

        public ControladorDePlantioViewModel ControladorDePlantioViewModel { get; }

        // Pop-ups (Root positions them beside the element tapped).

        public PresenterBase<SistemaPopUpViewModel, Void, Void> SistemaPopUp { get; }

        public PresenterBase<MarcadorDeCovasPopUpViewModel, Void, Void> MarcadorDeCovasPopUp { get; }

        public PresenterBase<MarcadorDeCovasAvancadoPopUpViewModel, Void, Void> MarcadorDeCovasAvancadoPopUp { get; }

        public PresenterBase<SensorMudaPopUpViewModel, Void, Void> SensorMudaPopUp { get; }

        public PresenterBase<SensorMudaAvancadoPopUpViewModel, Void, Void> SensorMudaAvancadoPopUp { get; }

        /// <summary>No GPS pop-up exists in this version: always null.</summary>
        public PresenterHandle GpsPopUp => null;

        // Figures computed from the controller's readings.

        /// <summary>Worked area: distance travelled × row spacing ÷ 10 000, ha.</summary>
        public double AreaAtual { get; private set; }

        /// <summary>Worked area ÷ hours worked, ha/h.</summary>
        public double ProdutividadeAtual { get; private set; }

        /// <summary>Real spacing between holes: distance travelled ÷ holes marked, m.</summary>
        public double DoseReal { get; private set; }

        /// <summary>Holes marked ÷ worked area.</summary>
        public double CovasPorHectare { get; private set; }

        // Commands and button states.

        /// <summary>Opens the dose teórica screen.</summary>
        public ICommand BtnDoseTeorica { get; }

        /// <summary>Opens the seedling-sensor pop-up.</summary>
        public ICommand BtnConfiguracaoSensor { get; }

        /// <summary>Opens the hole-marker pop-up.</summary>
        public ICommand BtnConfiguracaoMarcadorDeCovas { get; }

        /// <summary>Marks one hole by hand.</summary>
        public ICommand BtnMarcarCova { get; }

        /// <summary>Pressionado while the seedling-sensor pop-up is open.</summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnSensor { get; private set; }

        /// <summary>Pressionado while the marker is down.</summary>
        public EstadosDoBotao OperacaoEstadoBtnMarcarCova { get; private set; }

        /// <summary>
        /// Example: 500 m travelled, 3 m between rows, 0.5 h worked and 250 holes. That gives
        /// AreaAtual 500 × 3 ÷ 10 000 = 0.15 ha and ProdutividadeAtual 0.15 ÷ 0.5 = 0.3 ha/h. It
        /// also gives DoseReal 500 ÷ 250 = 2 m and CovasPorHectare 250 ÷ 0.15 ≈ 1 666.7.
        /// </summary>
        private void Calcular()
        {
            ControladorPlantioDeMudas controlador = modelo.Controlador;
            double distancia = controlador.DistanciaPercorrida;
            long covas = controlador.QuantidadeDeCovas;
            AreaAtual = distancia * modelo.DispositivoControlandoParametroTpAplicacao.Parametros.DistanciaEntreLinhas / 10000.0;
            // Each divisor is checked first, so zero hours, zero holes or zero area give 0 instead
            // of infinity or NaN. A negative divisor also gives 0.
            ProdutividadeAtual = controlador.HorasTrabalhadas > 0 ? AreaAtual / controlador.HorasTrabalhadas : 0;
            DoseReal = covas > 0 ? distancia / covas : 0;
            // covas is a long but AreaAtual is a double, so this is a floating-point division with
            // no truncation.
            CovasPorHectare = AreaAtual > 0 ? covas / AreaAtual : 0;
            // With the marker released, the button is NormalDesabilitado, not plain Normal.
            OperacaoEstadoBtnMarcarCova = controlador.MarcadorAcionado ? EstadosDoBotao.Pressionado : EstadosDoBotao.NormalDesabilitado;
        }
    }
}
