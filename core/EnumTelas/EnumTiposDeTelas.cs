namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.EnumTelas
{
    /// <summary>The four central contents of a planting module.</summary>
    public enum EnumTiposDeTelas
    {
        /// <summary>
        /// The first value, so also the enum's default; modules start on this content.
        /// </summary>
        Configuracao,
        Operacao,
        Navegacao,
        Relatorio
    }
}
