// Stand-in for the maker's presentation library (Solribex.Presentation.View): the host's navigation that runs presenters.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// Contexto de execução das telas: rodar um passo que é uma página mostra essa página
    /// (empilhada na NavigationPage do host, ou como pop-up se for uma PopupPage) enquanto o passo roda,
    /// e a retira quando ele termina, qualquer que seja o resultado.
    /// </summary>
    public class PresentationExecutionContext
    {
        private NavigationPage navegacao;

        public PresentationExecutionContext()
        {
            navegacao = Application.Current?.MainPage as NavigationPage;
        }

        public async Task<TOut> RunAsync<TIn, TOut>(LifecycleStep<TIn, TOut> presenter, TIn input, CancellationToken cancellationToken = default)
        {
            if (presenter == null)
            {
                throw new ArgumentNullException(nameof(presenter));
            }

            var popup = presenter as PopupPage;
            var pagina = popup == null ? presenter as Page : null;
            NavigationPage navegacaoUsada = null;

            if (popup != null)
            {
                await PopupNavigation.Instance.PushAsync(popup);
            }
            else if (pagina != null)
            {
                navegacaoUsada = ObterNavegacao();
                await navegacaoUsada.Navigation.PushAsync(pagina);
            }

            // The back button may pop the page without its step finishing it: that ends the step with no result.
            var cancelamento = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            EventHandler<NavigationEventArgs> aoRetirar = (sender, e) =>
            {
                if (e.Page == pagina)
                {
                    cancelamento.Cancel();
                }
            };
            if (navegacaoUsada != null)
            {
                navegacaoUsada.Popped += aoRetirar;
            }

            try
            {
                return await presenter.RunAsync(input, this, cancelamento.Token);
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                return default;
            }
            finally
            {
                if (navegacaoUsada != null)
                {
                    navegacaoUsada.Popped -= aoRetirar;
                }
                cancelamento.Dispose();
                if (popup != null)
                {
                    if (PopupNavigation.Instance.PopupStack.Contains(popup))
                    {
                        await PopupNavigation.Instance.RemovePageAsync(popup);
                    }
                }
                else if (pagina != null)
                {
                    await Retirar(navegacaoUsada, pagina);
                }
            }
        }

        private NavigationPage ObterNavegacao()
        {
            if (navegacao != null)
            {
                return navegacao;
            }

            var aplicacao = Application.Current
                ?? throw new InvalidOperationException("PresentationExecutionContext: no Xamarin.Forms Application.Current to show pages in.");
            if (aplicacao.MainPage == null)
            {
                aplicacao.MainPage = new NavigationPage();
            }

            navegacao = aplicacao.MainPage as NavigationPage
                ?? throw new InvalidOperationException("PresentationExecutionContext: Application.Current.MainPage must be a NavigationPage.");
            return navegacao;
        }

        private static async Task Retirar(NavigationPage navegacao, Page pagina)
        {
            var pilha = navegacao.Navigation.NavigationStack;
            if (!pilha.Contains(pagina))
            {
                return;
            }

            if (pilha.Count > 1 && pilha[pilha.Count - 1] == pagina)
            {
                await navegacao.Navigation.PopAsync();
            }
            else
            {
                navegacao.Navigation.RemovePage(pagina);
            }
        }
    }
}
