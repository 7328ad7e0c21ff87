using System.Linq;
using Georeferencing.Example;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Georeferencing.Tests
{
    /// <summary>The terminal as the host starts it, and a person's hands on it.</summary>
    internal sealed class Terminal
    {
        /// <summary>
        /// Pass false to start with no page open.
        /// </summary>
        public Terminal(bool abrirRoot = true)
        {
            if (abrirRoot)
            {
                Host.AbrirRoot();
            }
        }

        public Host Host { get; } = new Host();

        /// <summary>
        /// An empty command does nothing and returns the current screen.
        /// </summary>
        public string Tela => Host.Comando(string.Empty);

        public string Fazer(params string[] comandos)
        {
            // Stays null when no commands are given.
            string tela = null;
            foreach (string comando in comandos)
            {
                tela = Host.Comando(comando);
            }
            return tela;
        }

        /// <summary>A screen that no page opens, run as the host runs it.</summary>
        public string Executar<T>() where T : LifecycleStep<global::Void, global::Void>
        {
            Host.Executar(Host.Obter<T>(), global::Void.Value);
            return Tela;
        }

        /// <summary>
        /// Depth-first over logical children, the root itself first; nome matches StyleId; null
        /// when nothing matches.
        /// </summary>
        public static T Primeiro<T>(Element raiz, string nome = null) where T : Element
            => raiz is T encontrado && (nome == null || encontrado.StyleId == nome) ? encontrado : raiz.LogicalChildren.Select(filho => Primeiro<T>(filho, nome)).FirstOrDefault(e => e != null);
    }
}
