using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Solribex.Infraestrutura.Dependency;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    /// <summary>
    /// Converts the content a module (Seletor) shows, a content view model, into its view: the ContentView of this
    /// assembly whose constructor ([Injectable] first) takes that view model's type. Each view model gets one view,
    /// created the first time it is shown and kept while the view model lives. Null gives null.
    /// </summary>
    public class PaginaSeletorConteudoCentralConverter : IValueConverter
    {
        /// <summary>
        /// Keys are held weakly and compared by reference: the table does not keep a view model
        /// alive, and its view goes when the view model is collected. Equal but distinct view
        /// models each get their own view.
        /// </summary>
        private static readonly ConditionalWeakTable<object, Xamarin.Forms.View> Vistas = new ConditionalWeakTable<object, Xamarin.Forms.View>();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // GetValue runs CriarVista only when the key has no entry yet. Null is screened first
            // because ConditionalWeakTable throws on a null key.
            return value == null ? null : Vistas.GetValue(value, CriarVista);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static Xamarin.Forms.View CriarVista(object modelo)
        {
            // Only one-parameter constructors whose parameter type is exactly the runtime type
            // match; a base-type parameter does not. OrderByDescending is stable, so an
            // [Injectable] match wins, then the first found in GetTypes order.
            ConstructorInfo construtor = typeof(PaginaSeletorConteudoCentralConverter).Assembly.GetTypes()
                .Where(tipo => typeof(ContentView).IsAssignableFrom(tipo))
                .SelectMany(tipo => tipo.GetConstructors())
                .Where(candidato => candidato.GetParameters().Select(parametro => parametro.ParameterType).SequenceEqual(new[] { modelo.GetType() }))
                .OrderByDescending(candidato => candidato.GetCustomAttribute<InjectableAttribute>() != null)
                .FirstOrDefault()
                ?? throw new InvalidOperationException("No content view of the app takes a " + modelo.GetType().FullName + ".");
            return (Xamarin.Forms.View)construtor.Invoke(new[] { modelo });
        }
    }
}
