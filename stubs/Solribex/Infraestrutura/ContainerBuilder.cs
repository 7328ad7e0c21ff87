// Stand-in for the maker's infrastructure library (Solribex.Infraestrutura.Dependency): container builders over Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency
{
    /// <summary> Marca o construtor que o contêiner deve usar quando o tipo tem vários. </summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectableAttribute : Attribute
    {
    }

    /// <summary> Parte de um contêiner: registra seus serviços. </summary>
    public abstract class ContainerBuilder
    {
        public abstract void Register(IServiceCollection services);

        public IServiceProvider Build()
        {
            var services = new ServiceCollection();
            Register(services);
            return services.BuildServiceProvider();
        }
    }

    /// <summary> Um tipo a criar e os tipos de serviço sob os quais ele é entregue. </summary>
    public class ContainerRegistration
    {
        public ContainerRegistration(Type implementationType, IEnumerable<Type> serviceTypes, bool singleton)
        {
            ImplementationType = implementationType ?? throw new ArgumentNullException(nameof(implementationType));
            ServiceTypes = (serviceTypes ?? new[] { implementationType }).Distinct().ToList();
            Singleton = singleton;
        }

        public Type ImplementationType { get; }

        public IReadOnlyList<Type> ServiceTypes { get; }

        public bool Singleton { get; }
    }

    public static class ContainerRegistrationExtensions
    {
        /// <summary> Acrescenta a cada registro todas as interfaces do tipo como tipos de serviço (mesma instância). </summary>
        public static IEnumerable<ContainerRegistration> WithAbstractions(this IEnumerable<ContainerRegistration> registrations)
        {
            foreach (var registro in registrations)
            {
                yield return new ContainerRegistration(
                    registro.ImplementationType,
                    registro.ServiceTypes.Concat(registro.ImplementationType.GetInterfaces()),
                    registro.Singleton);
            }
        }
    }

    /// <summary> Contêiner formado por outros construtores ou por uma lista fixa de registros. </summary>
    public class ImmutableContainerBuilder : ContainerBuilder
    {
        private readonly List<ContainerBuilder> builders;
        private readonly List<ContainerRegistration> registrations;

        public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders)
        {
            this.builders = (builders ?? throw new ArgumentNullException(nameof(builders))).ToList();
            registrations = new List<ContainerRegistration>();
        }

        public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
        {
            builders = new List<ContainerBuilder>();
            this.registrations = (registrations ?? throw new ArgumentNullException(nameof(registrations))).ToList();
        }

        public override void Register(IServiceCollection services)
        {
            foreach (var builder in builders)
            {
                builder.Register(services);
            }

            foreach (var registro in registrations)
            {
                Registrar(services, registro);
            }
        }

        protected static ContainerRegistration CreateSingleton<T>()
        {
            return new ContainerRegistration(typeof(T), new[] { typeof(T) }, true);
        }

        private static void Registrar(IServiceCollection services, ContainerRegistration registro)
        {
            var tipo = registro.ImplementationType;
            Func<IServiceProvider, object> criar = provedor => Criar(provedor, tipo);
            var tempoDeVida = registro.Singleton ? ServiceLifetime.Singleton : ServiceLifetime.Transient;

            services.Add(new ServiceDescriptor(tipo, criar, tempoDeVida));
            foreach (var servico in registro.ServiceTypes.Where(t => t != tipo))
            {
                // Um singleton é entregue como a mesma instância sob todas as suas abstrações.
                Func<IServiceProvider, object> entregar = registro.Singleton
                    ? provedor => provedor.GetRequiredService(tipo)
                    : criar;
                services.Add(new ServiceDescriptor(servico, entregar, tempoDeVida));
            }
        }

        private static object Criar(IServiceProvider provedor, Type tipo)
        {
            var construtores = tipo.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
            var construtor = construtores.FirstOrDefault(c => c.GetCustomAttribute<InjectableAttribute>() != null)
                ?? construtores.OrderByDescending(c => c.GetParameters().Length).FirstOrDefault()
                ?? throw new InvalidOperationException($"{tipo.FullName} has no public constructor for the container.");

            var argumentos = construtor.GetParameters()
                .Select(parametro => Resolver(provedor, tipo, parametro))
                .ToArray();
            try
            {
                return construtor.Invoke(argumentos);
            }
            catch (TargetInvocationException erro) when (erro.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(erro.InnerException).Throw();
                throw;
            }
        }

        private static object Resolver(IServiceProvider provedor, Type tipo, ParameterInfo parametro)
        {
            var valor = provedor.GetService(parametro.ParameterType);
            if (valor != null)
            {
                return valor;
            }

            if (parametro.HasDefaultValue)
            {
                return parametro.DefaultValue;
            }

            throw new InvalidOperationException(
                $"Cannot create {tipo.FullName}: no service registered for parameter '{parametro.Name}' of type {parametro.ParameterType.FullName}.");
        }
    }
}
