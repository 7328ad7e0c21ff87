/*
 * Builds the georeferencing application's dependency container by joining three container
 * builders: a core builder, the Xamarin.Forms view builder and a nested builder that holds the
 * presentation types. At both levels the ImmutableContainerBuilder base constructor receives a
 * lazily produced sequence, so no builder or registration exists until the base enumerates it. The
 * nested builder lists each screen, pop-up and configuration type through CreateSingleton and
 * passes that list through WithAbstractions. A new presentation type is added with one more yield
 * line in that list.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.InversaoDependencia;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado;
using Solribex.Drawing.Engine.SkiaSharp.Screens.DoublePrecision;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.XamarinForms.DependencyInversion;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.InversaoDependencia
{
    /// <summary>
    /// Declares no members of its own, so its behavior comes from the base class working on the
    /// builders that GetBuilders supplies.
    /// </summary>
    public class GeoreferencingContainerBuilder : ImmutableContainerBuilder
    {
        public GeoreferencingContainerBuilder()
            : base(GetBuilders())
        {
        }

        /// <summary>
        /// As an iterator, this creates new builder instances on each enumeration, and the base
        /// receives them in the order core, view, presentation.
        /// </summary>
        private static IEnumerable<ContainerBuilder> GetBuilders()
        {
            yield return new GeoreferencingCoreContainerBuilder();
            // keepScreenOn is fixed to true here, and it is the only argument passed to any of the
            // three builders.
            yield return new XamarinFormsViewContainerBuilder(keepScreenOn: true);
            yield return new ApresentacaoContainerBuilder();
        }

        /// <summary>
        /// Because it is private and sealed, the presentation registrations can be reached only
        /// through the outer builder's GetBuilders.
        /// </summary>
        private sealed class ApresentacaoContainerBuilder : ImmutableContainerBuilder
        {
            /// <summary>
            /// The sequence from GetContainerRegistrations goes through WithAbstractions before it
            /// reaches the base, and it is never handed over unwrapped.
            /// </summary>
            public ApresentacaoContainerBuilder()
                : base(GetContainerRegistrations().WithAbstractions())
            {
            }

            /// <summary>
            /// The list holds five mode groups: MarcadorDeCovas, MarcadorDeCovasSimulado,
            /// SensorDeMudasSimulado, SensorDeMudas and PlantioDeMudasNenhum. Each group is a
            /// Seletor…Apresentacao type followed by its Configuracao, Navegacao, Operacao and
            /// Relatorio ConteudoCentral types.
            /// </summary>
            private static IEnumerable<ContainerRegistration> GetContainerRegistrations()
            {
                // The screen factory and the system and GPS information types come first, before
                // the pop-ups and the mode groups.
                yield return CreateSingleton<SkiaDoublePrecisionScreenFactory>();
                yield return CreateSingleton<InformacaoSistema>();
                yield return CreateSingleton<InformacaoDoGps>();
                yield return CreateSingleton<InformacaoGpsSensor>();
                yield return CreateSingleton<ConfiguracaoGeoGps>();
                yield return CreateSingleton<MarcadorDeCovasAvancadoPopUp>();
                yield return CreateSingleton<MarcadorDeCovasPopUp>();
                yield return CreateSingleton<SensorMudaPopUp>();
                yield return CreateSingleton<SensorMudaAvancadoPopUp>();
                // This starts the first mode group, and every group has the same five-type shape.
                yield return CreateSingleton<SeletorPlantioDeMudasMarcadorDeCovasApresentacao>();
                yield return CreateSingleton<ConteudoCentralConfiguracaoMarcadorDeCovas>();
                yield return CreateSingleton<ConteudoCentralNavegacaoMarcadorDeCovas>();
                yield return CreateSingleton<ConteudoCentralOperacaoMarcadorDeCovas>();
                yield return CreateSingleton<ConteudoCentralRelatorioMarcadorDeCovas>();
                yield return CreateSingleton<SeletorPlantioDeMudasMarcadorDeCovasSimuladoApresentacao>();
                yield return CreateSingleton<ConteudoCentralConfiguracaoMarcadorDeCovasSimulado>();
                yield return CreateSingleton<ConteudoCentralNavegacaoMarcadorDeCovasSimulado>();
                yield return CreateSingleton<ConteudoCentralOperacaoMarcadorDeCovasSimulado>();
                yield return CreateSingleton<ConteudoCentralRelatorioMarcadorDeCovasSimulado>();
                yield return CreateSingleton<SeletorSensorDeMudasSimuladoApresentacao>();
                yield return CreateSingleton<ConteudoCentralConfiguracaoSensorDeMudasSimulado>();
                yield return CreateSingleton<ConteudoCentralNavegacaoSensorDeMudasSimulado>();
                yield return CreateSingleton<ConteudoCentralOperacaoSensorDeMudasSimulado>();
                yield return CreateSingleton<ConteudoCentralRelatorioSensorDeMudasSimulado>();
                yield return CreateSingleton<SeletorSensorDeMudasApresentacao>();
                yield return CreateSingleton<ConteudoCentralConfiguracaoSensorDeMudas>();
                yield return CreateSingleton<ConteudoCentralNavegacaoSensorDeMudas>();
                yield return CreateSingleton<ConteudoCentralOperacaoSensorDeMudas>();
                yield return CreateSingleton<ConteudoCentralRelatorioSensorDeMudas>();
                yield return CreateSingleton<SeletorPlantioDeMudasNenhumApresentacao>();
                yield return CreateSingleton<ConteudoCentralConfiguracaoPlantioDeMudasNenhum>();
                yield return CreateSingleton<ConteudoCentralNavegacaoPlantioDeMudasNenhum>();
                yield return CreateSingleton<ConteudoCentralOperacaoPlantioDeMudasNenhum>();
                yield return CreateSingleton<ConteudoCentralRelatorioPlantioDeMudasNenhum>();
                // After the mode groups come the application screen, Root and SistemaPopUp, then
                // the configuration and goal-setting types up to the end of the list.
                yield return CreateSingleton<TelaAplicativosApresentacao>();
                yield return CreateSingleton<Root>();
                yield return CreateSingleton<SistemaPopUp>();
                yield return CreateSingleton<ConfiguracaoDoAplicativo>();
                yield return CreateSingleton<ConfiguracaoDoseTeorica>();
                yield return CreateSingleton<ConfiguracaoDeControleDoMarcador>();
                yield return CreateSingleton<ConfiguracaoDeEnderecoDoMarcador>();
                yield return CreateSingleton<ConfiguracaoDeMetas>();
                yield return CreateSingleton<ConfigurarMetasDeVelocidade>();
                yield return CreateSingleton<ConfigurarMetasDeRendimento>();
                yield return CreateSingleton<ConfigurarMetasDeAreaTrabalhada>();
            }
        }
    }
}
