// Stand-in for Solribex.Maquina: the kinds of seedling-planting controller.
namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPlantioDeMudas.TiposControlador
{
    public enum IdentidadeTipoControladorPlantioDeMudas
    {
        Nenhum,
        SensorDeMuda,
        MarcadorDeCovas,
        MarcadordeCovasAvancado
    }
}

// Namespaces the app's files import without using a type of theirs.
namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens
{
    public static class MensagensDominioControlador
    {
    }
}

namespace Solribex.Maquina.Mensagens
{
    public static class MensagensMaquina
    {
    }
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos
{
    public static class AplicativosMaquina
    {
    }
}
