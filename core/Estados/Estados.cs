namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados
{
    /// <summary>Tab shown in Root's main area.</summary>
    public enum EnumTelaRoot
    {
        Operacao,
        Configuracao,
        Navegacao
    }

    /// <summary>State of a button (its colour): normal, or pressed while the screen it opened is open.</summary>
    public enum EstadosDoBotao
    {
        NormalDesabilitado,
        Atencao,
        Desabilitado,
        Erro,
        Pressionado
    }

    public enum EnumTipoControlador
    {
        Nenhum,
        MarcadorDeCovas,
        SensorDeMudas
    }
}
