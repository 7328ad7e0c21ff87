// The host's part (the terminal's platform): opens the app's window, builds the app's container from
// GeoreferencingContainerBuilder, runs a screen through the execution context and shows the page on top as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.EstilosDaAplicacao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.InversaoDependencia;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Georeferencing.Example
{
    public sealed class Host
    {
        /// <summary>
        /// Installed as this thread's synchronization context in the constructor, so work posted
        /// from screens waits here and runs only when Esvaziar is called by Executar or Comando.
        /// </summary>
        private readonly FilaDaInterface fila = new FilaDaInterface();

        public Host()
        {
            // Set first, so an await captured on this thread while pages are built or screens run
            // resumes through fila rather than on the thread pool.
            SynchronizationContext.SetSynchronizationContext(fila);
            PopupNavigation.Instance.PopAllAsync();
            // A fresh Application whose main page is an empty NavigationPage; the style
            // dictionaries below are merged into its resources, so they must come after it.
            Application.Current = new Application { MainPage = new NavigationPage() };
            foreach (Func<ResourceDictionary> estilos in new Func<ResourceDictionary>[] { () => new Cores(), () => new EstilosDeLayouts(), () => new EstilosDeComponentes(), () => new EstilosDoRoot(), () => new EstilosDeConfiguracao(), () => new EstiloDePopUp() })
            {
                Application.Current.Resources.MergedDictionaries.Add(estilos());
            }
            // pt-BR for this thread and, through the Default properties, for other threads that
            // don't set their own, so the screens format numbers and dates with Brazilian
            // conventions.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("pt-BR");
            // Obter and Maquina resolve from this container with GetRequiredService, which throws
            // for a type that isn't registered.
            Servicos = new GeoreferencingContainerBuilder().Build();
            Contexto = new PresentationExecutionContext();
        }

        public IServiceProvider Servicos { get; }

        public PresentationExecutionContext Contexto { get; }

        public ControladorPlantioDeMudas Maquina => Servicos.GetRequiredService<ControladorPlantioDeMudas>();

        public T Obter<T>() => Servicos.GetRequiredService<T>();

        /// <summary>Runs a screen as the host does (shown while it runs) and returns its task.</summary>
        public Task<TOut> Executar<TIn, TOut>(LifecycleStep<TIn, TOut> tela, TIn entrada)
        {
            // The screen starts inside RunAsync; draining fila then runs what it posted, so its
            // page is on top before the caller renders. The task isn't awaited, so it can still be
            // running when returned.
            Task<TOut> tarefa = Contexto.RunAsync(tela, entrada);
            fila.Esvaziar();
            return tarefa;
        }

        /// <summary>The main page, for a user session.</summary>
        public Task<global::Void> AbrirRoot() => Executar(Obter<Root>(), (new SessaoUsuario("operador"), false, new SinglePrecisionScreenFactory()));

        /// <summary>The app chooser.</summary>
        public Task<global::Void> AbrirAplicativos() => Executar(Obter<TelaAplicativosApresentacao>(), global::Void.Value);

        /// <summary>Runs one line of the example's commands and returns the page on top as text.</summary>
        public string Comando(string linha)
        {
            // Splits at the first space into the command word and the rest: "type Area do talhao
            // 12" gives ["type", "Area do talhao 12"]; a blank line gives no parts and takes the
            // empty case, which only drains and renders.
            string[] partes = linha.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string argumento = partes.Length > 1 ? partes[1].Trim() : string.Empty;
            switch (partes.Length == 0 ? string.Empty : partes[0])
            {
                case "tap": TextRenderer.Tap(argumento); break;
                case "fora": TextRenderer.TapOutside(); break;
                case "back": TextRenderer.Back(); break;
                case "type":
                    Digitar(argumento);
                    break;
                case "maquina":
                    // For "maquina velocidade 3,5" this gives ["velocidade", "3,5"]; the comma
                    // becomes a dot so the invariant parse reads 3.5, and a non-number throws
                    // FormatException to the caller.
                    string[] leitura = argumento.Split(' ', 2);
                    if (leitura.Length < 2)
                    {
                        throw new InvalidOperationException("maquina <leitura> <valor>");
                    }
                    Maquina.Reportar(leitura[0], double.Parse(leitura[1].Replace(',', '.'), CultureInfo.InvariantCulture));
                    break;
                case "": break;
                default: throw new InvalidOperationException($"Comando desconhecido: {partes[0]} (tap, type, back, fora, maquina, quit)");
            }
            // Runs the work the command's handlers posted before rendering, so the text shows its
            // effect.
            fila.Esvaziar();
            return TextRenderer.Render();
        }

        // "type <x:Name or label> <value>": both may hold spaces; the longest target that exists is taken.
        private static void Digitar(string argumento)
        {
            InvalidOperationException primeiroErro = null;
            // For "Area do talhao 12" it tries target "Area do talhao" with value "12", then "Area
            // do" with "talhao 12", then "Area" with "do talhao 12", stopping at the first Type
            // that doesn't throw.
            for (int espaco = argumento.LastIndexOf(' '); espaco > 0; espaco = argumento.LastIndexOf(' ', espaco - 1))
            {
                try
                {
                    TextRenderer.Type(argumento.Substring(0, espaco), argumento.Substring(espaco + 1));
                    return;
                }
                catch (InvalidOperationException erro)
                {
                    // The first error, from the longest target, is the one reported when no split
                    // works; an argument with no space goes straight to the usage message.
                    primeiroErro = primeiroErro ?? erro;
                }
            }
            throw primeiroErro ?? new InvalidOperationException("type <x:Name or label> <value>");
        }

        /// <summary>The UI thread's queue: work posted to it runs when the host is idle, one item at a time.</summary>
        private sealed class FilaDaInterface : SynchronizationContext
        {
            /// <summary>
            /// Locked because Post can be called from thread-pool threads while Esvaziar runs here.
            /// </summary>
            private readonly Queue<(SendOrPostCallback, object)> itens = new Queue<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state) { lock (itens) itens.Enqueue((d, state)); }

            /// <summary>
            /// Runs the callback at once on the calling thread, without the queue.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state) => d(state);

            public void Esvaziar()
            {
                // At most 10000 callbacks per drain, so a callback that keeps posting can't loop
                // forever; what is left runs on the next drain.
                for (int i = 0; i < 10000; i++)
                {
                    (SendOrPostCallback, object) item;
                    lock (itens)
                    {
                        if (itens.Count == 0) return;
                        // Only the dequeue is under the lock; the callback runs outside it, so it
                        // can Post more work.
                        item = itens.Dequeue();
                    }
                    item.Item1(item.Item2);
                }
            }
        }
    }
}
