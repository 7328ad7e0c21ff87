/*
 * Builds Core's dependency container by handing a fixed sequence of registrations to
 * ImmutableContainerBuilder, one CreateSingleton call per type. The sequence covers the machine
 * model and controller, the shared ControladorDePlantioViewModel, the configuration and pop-up
 * screens, the GPS screens, and the app modules with their contents. The single shared
 * ControladorDePlantioViewModel matters most, because every configuration screen receives it in
 * its constructor and edits the clones it holds.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.InversaoDependencia
{
    /// <summary>Registers Core's view models and the machine objects they share (one of each).</summary>
    public class GeoreferencingCoreContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// The base receives the sequence unevaluated: GetContainerRegistrations is an iterator, so
        /// no CreateSingleton call runs until the base enumerates it.
        /// </summary>
        public GeoreferencingCoreContainerBuilder()
            : base(GetContainerRegistrations())
        {
        }

        /// <summary>
        /// Each enumeration runs this body again from the top and yields new registration objects
        /// in the same order.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetContainerRegistrations()
        {
            // ControladorDePlantioViewModel and ConfiguracaoGeoGpsViewModel do not take this type
            // in their constructors; they reach the controller through the model's Controlador
            // property.
            yield return CreateSingleton<ControladorPlantioDeMudas>();
            // The model holds the live parameters, targets and GPS settings that the configuration
            // screens copy from and write back to.
            yield return CreateSingleton<ModeloAplicacaoControladorPlantioDeMudas>();
            yield return CreateSingleton<MonitorDispositivos>();
            // ConfiguracaoDeEnderecoDoMarcador writes its addresses into the parameter clone that
            // ConfiguracaoDoAplicativo is editing beneath it. That only works if both screens hold
            // this same object.
            yield return CreateSingleton<ControladorDePlantioViewModel>();
            yield return CreateSingleton<RootViewModel>();
            yield return CreateSingleton<ConfiguracaoDoAplicativoViewModel>();
            // ConfiguracaoDoAplicativo, ConfiguracaoDoseTeorica and
            // ConfiguracaoDeControleDoMarcador all edit the same parameter clone, and opening any
            // one of them replaces a clone that another left open.
            yield return CreateSingleton<ConfiguracaoDoseTeoricaViewModel>();
            yield return CreateSingleton<ConfiguracaoDeControleDoMarcadorViewModel>();
            yield return CreateSingleton<ConfiguracaoDeEnderecoDoMarcadorViewModel>();
            // The metas menu opens the three target screens registered next, and all three edit
            // one shared targets clone through EditarMetas.
            yield return CreateSingleton<ConfiguracaoDeMetasViewModel>();
            yield return CreateSingleton<ConfigurarMetasDeVelocidadeViewModel>();
            yield return CreateSingleton<ConfigurarMetasDeRendimentoViewModel>();
            yield return CreateSingleton<ConfigurarMetasDeAreaTrabalhadaViewModel>();
            yield return CreateSingleton<InformacaoSistemaViewModel>();
            yield return CreateSingleton<SistemaPopUpViewModel>();
            yield return CreateSingleton<MarcadorDeCovasPopUpViewModel>();
            yield return CreateSingleton<MarcadorDeCovasAvancadoPopUpViewModel>();
            yield return CreateSingleton<SensorMudaPopUpViewModel>();
            yield return CreateSingleton<SensorMudaAvancadoPopUpViewModel>();

            // GPS screens.
            yield return CreateSingleton<ConfiguracaoGeoGpsViewModel>();
            yield return CreateSingleton<InformacaoDoGpsViewModel>();
            yield return CreateSingleton<InformacaoGpsSensorViewModel>();
            // InformacoesGPSViewModel does nothing except finish itself on BtnVoltar, like
            // InformacaoSistemaViewModel.
            yield return CreateSingleton<InformacoesGPSViewModel>();

            // App chooser and the five modules: a module (Seletor) and its four contents, one instance each.
            yield return CreateSingleton<TelaAplicativosViewModel>();
            yield return CreateSingleton<SeletorPlantioDeMudasNenhum>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel>();
            yield return CreateSingleton<SeletorPlantioDeMudasMarcadorDeCovas>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoMarcadorDeCovasViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoMarcadorDeCovasViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoMarcadorDeCovasViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioMarcadorDeCovasViewModel>();
            // SeletorPlantioDeMudasMarcadorDeCovasSimulado has its own content types, so it shares
            // no content instance with SeletorPlantioDeMudasMarcadorDeCovas.
            yield return CreateSingleton<SeletorPlantioDeMudasMarcadorDeCovasSimulado>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoMarcadorDeCovasSimuladoViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel>();
            yield return CreateSingleton<SeletorSensorDeMudas>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoSensorDeMudasViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoSensorDeMudasViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoSensorDeMudasViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioSensorDeMudasViewModel>();
            // In the same way, SeletorSensorDeMudasSimulado gets content types separate from those
            // of SeletorSensorDeMudas.
            yield return CreateSingleton<SeletorSensorDeMudasSimulado>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoSensorDeMudasSimuladoViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel>();

            // Generic georeferencing contents (no module shows them; they read the hole-marker module).
            yield return CreateSingleton<ConteudoCentralConfiguracaoGeoViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoGeoViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoGeoViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioGeoViewModel>();
        }
    }
}
