namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ListaTextos___Copy {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ListaTextos___Copy() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao.ListaTextos - Copy" +
                                    "", typeof(ListaTextos___Copy).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cancelar.
        /// </summary>
        internal static string ConfiguracaoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoCancelar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Confirmar.
        /// </summary>
        internal static string ConfiguracaoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoConfirmar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sensor Mudas.
        /// </summary>
        internal static string ConfiguracaoControleDoMarcadorConfiguracaoDeControle {
            get {
                return ResourceManager.GetString("ConfiguracaoControleDoMarcadorConfiguracaoDeControle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tempo de acionamento - 
        ///em segundos.
        /// </summary>
        internal static string ConfiguracaoControleDoMarcadorTempoDeAcionamento {
            get {
                return ResourceManager.GetString("ConfiguracaoControleDoMarcadorTempoDeAcionamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Marcador de Covas.
        /// </summary>
        internal static string ConfiguracaoControleDoMarcadorTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoControleDoMarcadorTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Área Trabalhada.
        /// </summary>
        internal static string ConfiguracaoDeMetasAreaTrabalhada {
            get {
                return ResourceManager.GetString("ConfiguracaoDeMetasAreaTrabalhada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurar.
        /// </summary>
        internal static string ConfiguracaoDeMetasConfigurar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeMetasConfigurar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Metas de Área.
        /// </summary>
        internal static string ConfiguracaoDeMetasDeAreaTrabalhadaTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeMetasDeAreaTrabalhadaTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Rendimento.
        /// </summary>
        internal static string ConfiguracaoDeMetasRendimento {
            get {
                return ResourceManager.GetString("ConfiguracaoDeMetasRendimento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo de metas.
        /// </summary>
        internal static string ConfiguracaoDeMetasTipoDeMetas {
            get {
                return ResourceManager.GetString("ConfiguracaoDeMetasTipoDeMetas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Metas de área.
        /// </summary>
        internal static string ConfiguracaoDeMetasTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeMetasTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Velocidade.
        /// </summary>
        internal static string ConfiguracaoDeMetasVelocidade {
            get {
                return ResourceManager.GetString("ConfiguracaoDeMetasVelocidade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurar.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoBtnConfigurar {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoBtnConfigurar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Porta
        /// </summary>
        internal static string ConfiguracaoDoAplicativoControlador {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoControlador", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distancia entre o GPS e o marcador:
        /// </summary>
        internal static string ConfiguracaoDoAplicativoDistanciaEntreGpsEMarcador {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoDistanciaEntreGpsEMarcador", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distancia entre o GPS e o marcador:
        /// </summary>
        internal static string ConfiguracaoDoAplicativoDistanciaEntreGpsESensor {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoDistanciaEntreGpsESensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distancia entre linhas:
        /// </summary>
        internal static string ConfiguracaoDoAplicativoDistanciaEntreLinhas {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoDistanciaEntreLinhas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Endereço Eletrônica.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoEnderacoEletronica {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoEnderacoEletronica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a GeoForest:.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoLabelGeoForest {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoLabelGeoForest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo de aplicação:.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoLabelTipoAplicacao {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoLabelTipoAplicacao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo de Contole:.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoLabelTipoControle {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoLabelTipoControle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Largura de trabalho:
        /// </summary>
        internal static string ConfiguracaoDoAplicativoLarguraDeTrabalho {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoLarguraDeTrabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Marcador de Covas.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoMarcadorDeCova {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoMarcadorDeCova", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Parametros
        /// </summary>
        internal static string ConfiguracaoDoAplicativoParametroControlador {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoParametroControlador", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tempo de acionamento:.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoTempoDeAcionamento {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoTempoDeAcionamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração.
        /// </summary>
        internal static string ConfiguracaoDoAplicativoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDoAplicativoTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distância entre covas.
        /// </summary>
        internal static string ConfiguracaoDoseTeoricaDistanciaEntreCovas {
            get {
                return ResourceManager.GetString("ConfiguracaoDoseTeoricaDistanciaEntreCovas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distância entre linhas.
        /// </summary>
        internal static string ConfiguracaoDoseTeoricaDistanciaEntreLinhas {
            get {
                return ResourceManager.GetString("ConfiguracaoDoseTeoricaDistanciaEntreLinhas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Dose teórica.
        /// </summary>
        internal static string ConfiguracaoDoseTeoricaDoseTeorica {
            get {
                return ResourceManager.GetString("ConfiguracaoDoseTeoricaDoseTeorica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Largura de trabalho.
        /// </summary>
        internal static string ConfiguracaoDoseTeoricaLarguraDeTrabalho {
            get {
                return ResourceManager.GetString("ConfiguracaoDoseTeoricaLarguraDeTrabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Dose teórica.
        /// </summary>
        internal static string ConfiguracaoDoseTeoricaTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDoseTeoricaTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurar Endereço das Válvulas.
        /// </summary>
        internal static string ConfiguracaoEnderecoDoMarcadorConfigurarEnderecoDasValvulas {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDoMarcadorConfigurarEnderecoDasValvulas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurar Endereço Módulo Principal.
        /// </summary>
        internal static string ConfiguracaoEnderecoDoMarcadorConfigurarEnderecoModuloPrincipal {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDoMarcadorConfigurarEnderecoModuloPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mód:.
        /// </summary>
        internal static string ConfiguracaoEnderecoDoMarcadorModulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDoMarcadorModulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Endereço do Marcador.
        /// </summary>
        internal static string ConfiguracaoEnderecoDoMarcadorTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDoMarcadorTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Válvula:.
        /// </summary>
        internal static string ConfiguracaoEnderecoDoMarcadorValvula {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDoMarcadorValvula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Diurno.
        /// </summary>
        internal static string ConfiguracaoLabelDiurno {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelDiurno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Dose Teórica:.
        /// </summary>
        internal static string ConfiguracaoLabelDoseTeorica {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelDoseTeorica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a GPS.
        /// </summary>
        internal static string ConfiguracaoLabelGPS {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelGPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Marcador.
        /// </summary>
        internal static string ConfiguracaoLabelMarcador {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelMarcador", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Rover
        /// </summary>
        internal static string ConfiguracaoLabelRover {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelRover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a RTK.
        /// </summary>
        internal static string ConfiguracaoLabelRTK {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelRTK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sensor.
        /// </summary>
        internal static string ConfiguracaoLabelSensor {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelSensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sistema.
        /// </summary>
        internal static string ConfiguracaoLabelSistema {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelSistema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Testar Marcador de Covas.
        /// </summary>
        internal static string ConfiguracaoLabelTestarMarcadorDeCovas {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelTestarMarcadorDeCovas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Trabalho.
        /// </summary>
        internal static string ConfiguracaoLabelTrabalho {
            get {
                return ResourceManager.GetString("ConfiguracaoLabelTrabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Voltar.
        /// </summary>
        internal static string ConfiguracaoVoltar {
            get {
                return ResourceManager.GetString("ConfiguracaoVoltar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Área Trabalhada.
        /// </summary>
        internal static string ConfigurarMetasDeAreaTrabalhada {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeAreaTrabalhada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Meta de área máxima(m²):.
        /// </summary>
        internal static string ConfigurarMetasDeAreaTrabalhadaAreaMaxima {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeAreaTrabalhadaAreaMaxima", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Meta de área minima(m²):.
        /// </summary>
        internal static string ConfigurarMetasDeAreaTrabalhadaAreaMinima {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeAreaTrabalhadaAreaMinima", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desvio padrão(m²):.
        /// </summary>
        internal static string ConfigurarMetasDeAreaTrabalhadaDesvioPadrao {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeAreaTrabalhadaDesvioPadrao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desvio padrão(covas/Ha):.
        /// </summary>
        internal static string ConfigurarMetasDeRendimentoDesvioPadrao {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeRendimentoDesvioPadrao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Meta de rendimento minima(covas/Ha):.
        /// </summary>
        internal static string ConfigurarMetasDeRendimentoMinimo {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeRendimentoMinimo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Meta de rendimento máxima(covas/Ha):.
        /// </summary>
        internal static string ConfigurarMetasDeRendimentoRendimentoMaximo {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeRendimentoRendimentoMaximo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Rendimento.
        /// </summary>
        internal static string ConfigurarMetasDeRendimentoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeRendimentoTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Velocidade.
        /// </summary>
        internal static string ConfigurarMetasDeVelocidadeTitulo {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeVelocidadeTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Velocidade máxima:.
        /// </summary>
        internal static string ConfigurarMetasDeVelocidadeVelocidadeMaxima {
            get {
                return ResourceManager.GetString("ConfigurarMetasDeVelocidadeVelocidadeMaxima", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Altitude:.
        /// </summary>
        internal static string InformacaoDoGpsAltitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsAltitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Data:.
        /// </summary>
        internal static string InformacaoDoGpsData {
            get {
                return ResourceManager.GetString("InformacaoDoGpsData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Hdop:.
        /// </summary>
        internal static string InformacaoDoGpsHdop {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHdop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Heading:.
        /// </summary>
        internal static string InformacaoDoGpsHeading {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Hora:.
        /// </summary>
        internal static string InformacaoDoGpsHora {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHora", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Qualidade da informação:.
        /// </summary>
        internal static string InformacaoDoGpsInformacao {
            get {
                return ResourceManager.GetString("InformacaoDoGpsInformacao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Latitutde:.
        /// </summary>
        internal static string InformacaoDoGpsLatitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsLatitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Longitude:.
        /// </summary>
        internal static string InformacaoDoGpsLongitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsLongitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Satelite ativos:.
        /// </summary>
        internal static string InformacaoDoGpsSatelite {
            get {
                return ResourceManager.GetString("InformacaoDoGpsSatelite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informações do GPS.
        /// </summary>
        internal static string InformacaoDoGpsTitulo {
            get {
                return ResourceManager.GetString("InformacaoDoGpsTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Velocidade:.
        /// </summary>
        internal static string InformacaoDoGpsVelocidade {
            get {
                return ResourceManager.GetString("InformacaoDoGpsVelocidade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Dados:.
        /// </summary>
        internal static string InformacaoDoSistemaLabelDados {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaLabelDados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Série:.
        /// </summary>
        internal static string InformacaoDoSistemaLabelNumeroSerie {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaLabelNumeroSerie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a versão:.
        /// </summary>
        internal static string InformacaoDoSistemaLabelVersaoSoftware {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaLabelVersaoSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informações do Sistema.
        /// </summary>
        internal static string InformacaoDoSistemaTitulo {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração.
        /// </summary>
        internal static string MenuEsquerdoConfiguracao {
            get {
                return ResourceManager.GetString("MenuEsquerdoConfiguracao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Navegação.
        /// </summary>
        internal static string MenuEsquerdoNavegação {
            get {
                return ResourceManager.GetString("MenuEsquerdoNavegação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Operação.
        /// </summary>
        internal static string MenuEsquerdoOperacao {
            get {
                return ResourceManager.GetString("MenuEsquerdoOperacao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sair.
        /// </summary>
        internal static string MenuEsquerdoSair {
            get {
                return ResourceManager.GetString("MenuEsquerdoSair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Covas/Ha:.
        /// </summary>
        internal static string OperacaoLabelCovasHectare {
            get {
                return ResourceManager.GetString("OperacaoLabelCovasHectare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distância entre covas:.
        /// </summary>
        internal static string OperacaoLabelDistanciaEntreCovas {
            get {
                return ResourceManager.GetString("OperacaoLabelDistanciaEntreCovas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distância entre mudas:.
        /// </summary>
        internal static string OperacaoLabelDistanciaEntreMudas {
            get {
                return ResourceManager.GetString("OperacaoLabelDistanciaEntreMudas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Dose teórica:.
        /// </summary>
        internal static string OperacaoLabelDoseTeorica {
            get {
                return ResourceManager.GetString("OperacaoLabelDoseTeorica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Marcação de covas.
        /// </summary>
        internal static string OperacaoLabelMarcacaoDeCovas {
            get {
                return ResourceManager.GetString("OperacaoLabelMarcacaoDeCovas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Marcação de mudas.
        /// </summary>
        internal static string OperacaoLabelMarcacaoDeMudas {
            get {
                return ResourceManager.GetString("OperacaoLabelMarcacaoDeMudas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Marcar manual.
        /// </summary>
        internal static string OperacaoLabelMarcarManual {
            get {
                return ResourceManager.GetString("OperacaoLabelMarcarManual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Total de covas:.
        /// </summary>
        internal static string OperacaoLabelTotalDeCovas {
            get {
                return ResourceManager.GetString("OperacaoLabelTotalDeCovas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração dispositivo.
        /// </summary>
        internal static string PopUpConfiguracaoDispositivo {
            get {
                return ResourceManager.GetString("PopUpConfiguracaoDispositivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurar Controle.
        /// </summary>
        internal static string PopUpMarcadorDeCovasAvancadoControle {
            get {
                return ResourceManager.GetString("PopUpMarcadorDeCovasAvancadoControle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurar Endereço.
        /// </summary>
        internal static string PopUpMarcadorDeCovasAvancadoEndereco {
            get {
                return ResourceManager.GetString("PopUpMarcadorDeCovasAvancadoEndereco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração do Marcador.
        /// </summary>
        internal static string PopUpMarcadorDeCovasAvancadoTitulo {
            get {
                return ResourceManager.GetString("PopUpMarcadorDeCovasAvancadoTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração Avançada.
        /// </summary>
        internal static string PopUpMarcadorDeCovasConfiguracaoAvancada {
            get {
                return ResourceManager.GetString("PopUpMarcadorDeCovasConfiguracaoAvancada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração do Marcador.
        /// </summary>
        internal static string PopUpMarcadorDeCovasTitulo {
            get {
                return ResourceManager.GetString("PopUpMarcadorDeCovasTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Distância entre GPS e o sensor de muda:.
        /// </summary>
        internal static string PopUpSensorDeMudasAvancadaEndereco {
            get {
                return ResourceManager.GetString("PopUpSensorDeMudasAvancadaEndereco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração do Sensor de Mudas.
        /// </summary>
        internal static string PopUpSensorDeMudasAvancadoTitulo {
            get {
                return ResourceManager.GetString("PopUpSensorDeMudasAvancadoTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração Avançada.
        /// </summary>
        internal static string PopUpSensorDeMudasConfiguracaoAvancada {
            get {
                return ResourceManager.GetString("PopUpSensorDeMudasConfiguracaoAvancada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração do Plantio de Mudas.
        /// </summary>
        internal static string PopUpSensorDeMudasTitulo {
            get {
                return ResourceManager.GetString("PopUpSensorDeMudasTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração.
        /// </summary>
        internal static string PopUpSistemaConfiguracao {
            get {
                return ResourceManager.GetString("PopUpSistemaConfiguracao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração de Metas.
        /// </summary>
        internal static string PopUpSistemaConfiguracaoDeMetasTitulo {
            get {
                return ResourceManager.GetString("PopUpSistemaConfiguracaoDeMetasTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informação.
        /// </summary>
        internal static string PopUpSistemaInformacao {
            get {
                return ResourceManager.GetString("PopUpSistemaInformacao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sistema.
        /// </summary>
        internal static string PopUpSistemaTitulo {
            get {
                return ResourceManager.GetString("PopUpSistemaTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Botão desligado.
        /// </summary>
        internal static string RootBotaoDesligado {
            get {
                return ResourceManager.GetString("RootBotaoDesligado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Botão ligado.
        /// </summary>
        internal static string RootBotaoLigado {
            get {
                return ResourceManager.GetString("RootBotaoLigado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Navegação.
        /// </summary>
        internal static string RootNavegacaoDesligado {
            get {
                return ResourceManager.GetString("RootNavegacaoDesligado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Limites.
        /// </summary>
        internal static string RootNavegacaoLimites {
            get {
                return ResourceManager.GetString("RootNavegacaoLimites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Modo Guia.
        /// </summary>
        internal static string RootNavegacaoModoGuia {
            get {
                return ResourceManager.GetString("RootNavegacaoModoGuia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mostrar Veiculo.
        /// </summary>
        internal static string RootNavegacaoMostrarVeiculo {
            get {
                return ResourceManager.GetString("RootNavegacaoMostrarVeiculo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Travar.
        /// </summary>
        internal static string RootNavegacaoTravar {
            get {
                return ResourceManager.GetString("RootNavegacaoTravar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Vista 2D.
        /// </summary>
        internal static string RootNavegacaoVista2D {
            get {
                return ResourceManager.GetString("RootNavegacaoVista2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Vista 3D.
        /// </summary>
        internal static string RootNavegacaoVista3D {
            get {
                return ResourceManager.GetString("RootNavegacaoVista3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Zoom +.
        /// </summary>
        internal static string RootNavegacaoZoomMais {
            get {
                return ResourceManager.GetString("RootNavegacaoZoomMais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Zoom -.
        /// </summary>
        internal static string RootNavegacaoZoomMenos {
            get {
                return ResourceManager.GetString("RootNavegacaoZoomMenos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Titulo.
        /// </summary>
        internal static string RootTitulo {
            get {
                return ResourceManager.GetString("RootTitulo", resourceCulture);
            }
        }
    }
}
