// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Controls): basic proportional controls.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    using View = Xamarin.Forms.View;

    /// <summary> Grade cujas linhas e colunas são proporções da tela. </summary>
    public class ProportionalGrid : Grid
    {
    }

    /// <summary> Texto com tamanho proporcional à tela. </summary>
    public class ProportionalLabel : Label
    {
    }

    /// <summary> Moldura com medidas proporcionais à tela. </summary>
    public class ProportionalFrame : Frame
    {
    }

    /// <summary> Imagem dos recursos do aplicativo (o nome do recurso é a fonte). </summary>
    public class ImageSolribex : Image
    {
    }

    /// <summary>
    /// Mostra o modelo escolhido para <see cref="Value"/>: se <see cref="ItemTemplate"/> é um
    /// DataTemplateSelector, ele é consultado com o valor; o conteúdo criado herda o BindingContext.
    /// </summary>
    public class ContentPresenter : ContentView
    {
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(ContentPresenter), null,
            propertyChanged: (b, o, n) => ((ContentPresenter)b).Atualizar());

        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            nameof(Value), typeof(object), typeof(ContentPresenter), null,
            propertyChanged: (b, o, n) => ((ContentPresenter)b).Atualizar());

        private DataTemplate modeloAtual;

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        private void Atualizar()
        {
            var modelo = ItemTemplate is DataTemplateSelector seletor
                ? seletor.SelectTemplate(Value, this)
                : ItemTemplate;
            if (modelo == modeloAtual && Content != null)
            {
                return;
            }

            modeloAtual = modelo;
            Content = modelo?.CreateContent() as View;
        }
    }
}
