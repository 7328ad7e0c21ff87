using System.Collections.Generic;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.InversaoDependencia
{
    /// <summary>Registers Core's view models and the machine objects they share (one of each).</summary>
    public class GeoreferencingCoreContainerBuilder : ImmutableContainerBuilder
    {
        public GeoreferencingCoreContainerBuilder()
            : base(GetContainerRegistrations())
        {
        }

        private static IEnumerable<ContainerRegistration> GetContainerRegistrations()
        {
            yield return CreateSingleton<ControladorPlantioDeMudas>();
            yield return CreateSingleton<ModeloAplicacaoControladorPlantioDeMudas>();
            yield return CreateSingleton<MonitorDispositivos>();
            yield return CreateSingleton<ControladorDePlantioViewModel>();
            yield return CreateSingleton<RootViewModel>();
            yield return CreateSingleton<ConfiguracaoDoAplicativoViewModel>();
            yield return CreateSingleton<ConfiguracaoDoseTeoricaViewModel>();
            yield return CreateSingleton<ConfiguracaoDeControleDoMarcadorViewModel>();
            yield return CreateSingleton<ConfiguracaoDeEnderecoDoMarcadorViewModel>();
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
        }
    }
}
