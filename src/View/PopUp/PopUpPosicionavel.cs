/*
 * Popup page that stores a reference element and, on each size allocation, passes itself and that
 * element to PosicionamentoPopUp.Posicionar.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class PopUpPosicionavel : PopupPage
    {
        #region Variaveis
        private VisualElement elementoReferencia;
        #endregion

        #region Metodos Publico
        public void AtualizarPosicao(VisualElement elementoReferencia)
        {
            // Only stores the element; the popup is not repositioned until the next size
            // allocation.
            this.elementoReferencia = elementoReferencia;
        }
        #endregion

        #region Metodos Protegidos
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Runs after base layout; the reference is still null if AtualizarPosicao was never
            // called.
            PosicionamentoPopUp.Posicionar(this, elementoReferencia);
        }
        #endregion
    }
}
