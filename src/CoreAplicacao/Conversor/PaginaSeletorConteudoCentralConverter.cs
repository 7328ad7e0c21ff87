using System;
using System.Collections.Concurrent;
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
        private static readonly ConditionalWeakTable<object, Xamarin.Forms.View> Vistas = new ConditionalWeakTable<object, Xamarin.Forms.View>();
        private static readonly ConcurrentDictionary<Type, ConstructorInfo> Construtores = new ConcurrentDictionary<Type, ConstructorInfo>();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            return Vistas.GetValue(value, CriarVista);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static Xamarin.Forms.View CriarVista(object modelo)
        {
            ConstructorInfo construtor = Construtores.GetOrAdd(modelo.GetType(), EncontrarConstrutor);
            try
            {
                return (Xamarin.Forms.View)construtor.Invoke(new[] { modelo });
            }
            catch (TargetInvocationException erro) when (erro.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(erro.InnerException).Throw();
                throw;
            }
        }

        private static ConstructorInfo EncontrarConstrutor(Type tipoModelo)
        {
            ConstructorInfo[] candidatos = TiposDoAplicativo()
                .Where(tipo => typeof(ContentView).IsAssignableFrom(tipo) && !tipo.IsAbstract)
                .SelectMany(tipo => tipo.GetConstructors(BindingFlags.Public | BindingFlags.Instance))
                .Where(construtor =>
                {
                    ParameterInfo[] parametros = construtor.GetParameters();
                    return parametros.Length == 1 && parametros[0].ParameterType == tipoModelo;
                })
                .OrderByDescending(construtor => construtor.GetCustomAttribute<InjectableAttribute>() != null)
                .ThenBy(construtor => construtor.DeclaringType.FullName, StringComparer.Ordinal)
                .ToArray();
            if (candidatos.Length == 0)
            {
                throw new InvalidOperationException("No content view of the app takes a " + tipoModelo.FullName + ".");
            }
            return candidatos[0];
        }

        private static Type[] TiposDoAplicativo()
        {
            try
            {
                return typeof(PaginaSeletorConteudoCentralConverter).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException erro)
            {
                return erro.Types.Where(tipo => tipo != null).ToArray();
            }
        }
    }
}
