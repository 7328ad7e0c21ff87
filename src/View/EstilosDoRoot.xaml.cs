/*
 * Code-behind for a XAML resource dictionary, which is compiled at build time.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDoRoot : ResourceDictionary
    {
        public EstilosDoRoot()
        {
            // Loads the paired XAML's resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
