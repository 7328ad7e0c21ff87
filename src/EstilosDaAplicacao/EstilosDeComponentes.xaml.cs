/*
 * Code-behind for a XAML resource dictionary compiled at build time; its constructor loads the
 * markup-defined resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.EstilosDaAplicacao {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class EstilosDeComponentes : global::Xamarin.Forms.ResourceDictionary {
        
        public EstilosDeComponentes() {
            // Fills the dictionary from the paired XAML; skipping this call leaves it empty.
            this.InitializeComponent();
        }
    }
}
