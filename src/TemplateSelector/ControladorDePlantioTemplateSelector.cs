/*
 * Chooses a data template for a planting-controller type. The sensor type gets SensorDeMudas, and
 * both the basic and the advanced marker types share MarcadorDeCovas. Any other value, a null item
 * or an item of another type gets Nenhum. The three templates are plain settable properties, so
 * one left unset makes the selector return null for its cases.
 */
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPlantioDeMudas.TiposControlador;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.TemplateSelector
{
    public class ControladorDePlantioTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MarcadorDeCovas { get; set; }
        public DataTemplate SensorDeMudas { get; set; }
        public DataTemplate Nenhum { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The type pattern fails for null or for any object that is not this type, sending
            // those items to the else branch.
            if (item is IdentidadeTipoControladorPlantioDeMudas tipoControlador)
            {
                switch (tipoControlador)
                {

                    case IdentidadeTipoControladorPlantioDeMudas.SensorDeMuda:
                        {
                            return SensorDeMudas;
                        }
                    case IdentidadeTipoControladorPlantioDeMudas.MarcadorDeCovas:
                        {
                            return MarcadorDeCovas;
                        }
                    // The advanced marker reuses the basic marker's template, so both types show
                    // the same view.
                    case IdentidadeTipoControladorPlantioDeMudas.MarcadordeCovasAvancado:
                        {
                            return MarcadorDeCovas;
                        }
                    // Covers values that have no case above, so a newly added controller type
                    // shows the empty template until it gets its own case.
                    default:
                        {
                            return Nenhum;
                        }
                }
            }
            else
            {
                return Nenhum;
            }
        }
    }
}
