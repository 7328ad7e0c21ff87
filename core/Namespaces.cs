// Namespaces of Core that the app's files import without using a type of theirs.
namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.IntegracaoMaquina
{
    /// <summary>
    /// These classes are empty on purpose. Each only declares its namespace, so a using of that
    /// namespace compiles even when no type from it is used.
    /// </summary>
    public static class IntegracaoMaquinaNamespace
    {
    }
}

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Model
{
    public static class ModelNamespace
    {
    }
}

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao.SensorMudas
{
    public static class SensorMudasNamespace
    {
    }
}

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao.TipoMarcadorCova
{
    public static class TipoMarcadorCovaNamespace
    {
    }
}
