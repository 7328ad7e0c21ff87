// Stand-in for the maker's Xamarin.Forms presentation library (Solribex.Presentation.View.XamarinForms.DependencyInversion): host services.
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Presentation.View.XamarinForms.DependencyInversion
{
    /// <summary> Registra os serviços do host Xamarin.Forms que as telas recebem (o contexto de sincronização da interface). </summary>
    public class XamarinFormsViewContainerBuilder : ContainerBuilder
    {
        public XamarinFormsViewContainerBuilder(bool keepScreenOn)
        {
        }

        public override void Register(IServiceCollection services)
        {
            services.AddSingleton(SynchronizationContext.Current ?? new SynchronizationContext());
        }
    }
}
