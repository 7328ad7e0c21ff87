/*
 * Popup whose presenter operations (run, finish, finish with error) are all passed to the view
 * model given at construction, which also serves as its binding context. Both the back button and
 * a tap outside the popup run the view model's BtnVoltar command and report the event as handled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp
{
    [XamlCompilation ( XamlCompilationOptions . Compile )]
    public partial class MarcadorDeCovasPopUp : PopUpPosicionavel , PresenterBase< MarcadorDeCovasPopUpViewModel , Void , Void > , PresenterHandle
    {      
        #region Construtores
        public MarcadorDeCovasPopUp ( MarcadorDeCovasPopUpViewModel viewModel )
        {
            // The view model is assigned before InitializeComponent, so bindings created by the
            // XAML resolve against it as soon as they exist.
            BindingContext     = ModeloApresentacao = viewModel;
            InitializeComponent ();
        }
        #endregion

        #region Propriedades
        public MarcadorDeCovasPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base . Title;
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Releases nothing and does not dispose the view model.
        /// </summary>
        public void Dispose () { }

        public Task<bool> Finish ( Void result )
        {
            return ModeloApresentacao . Finish ( result );
        }

        public Task<bool> FinishWithError ( Exception exception )
        {
            return ModeloApresentacao . FinishWithError ( exception );
        }

        public Task<Void> RunAsync ( Void input , PresentationExecutionContext context, CancellationToken cancellationToken = default )
        {
            return ModeloApresentacao . RunAsync ( input , context , cancellationToken );
        }

        protected override bool OnBackButtonPressed ( )
        {
            ModeloApresentacao . BtnVoltar . Execute (null);

            // Returning true marks the press as handled, so the platform's default back handling
            // is not also applied.
            return ( true );
        }

        protected override bool OnBackgroundClicked ( )
        {
            ModeloApresentacao . BtnVoltar . Execute ( null );

            return ( true );
        }
        #endregion
    }
}
