// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Seletor): settings of the Seletor's side bars (attached properties) and the enums of the Seletor controls.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public enum ModoExibicaoBarra
    {
        Visivel,
        Fixo,
        Expandido,
        Sempre
    }

    /// <summary> Ordem dos botões na barra (todas mostram a lista na ordem dada, de cima para baixo). </summary>
    public enum OrdenacaoBotoesBarraBotoesInterativos
    {
        Invertida,
        Inversa,
        Decrescente
    }

    /// <summary> O que um BotaoInterativoModulo mostra. </summary>
    public enum ModoExibicaoBotaoInterativoMenu
    {
        /// <summary> Imagem, título e dados. </summary>
        Completo,
        /// <summary> Só o título. </summary>
        Simples,
        /// <summary> Imagem e título. </summary>
        ImagemETexto,
        /// <summary> Título e dados. </summary>
        Medio,
        /// <summary> Imagem e título. </summary>
        Pequeno,
        /// <summary> Só o título. </summary>
        Compacto
    }

    public enum AtributoTexto
    {
        Negrito,
        Value
    }

    public enum AlinhamentoTexto
    {
        Centro,
        Left
    }

    public enum PosicaoMenuContexto
    {
        AbaixoDoMeioDaDireita,
        Centro
    }

    /// <summary> Aparência da barra de botões da direita (telas do módulo), lida pelo Seletor em que está definida. </summary>
    public static class ConfiguracaoBarraBotoesInterativosDireita
    {
        public static readonly BindableProperty AtributoFonteTituloBotoesProperty = Criar("AtributoFonteTituloBotoes", typeof(FontAttributes), FontAttributes.Bold);
        public static readonly BindableProperty AtributoFonteTituloBotoesBiFasicosProperty = Criar("AtributoFonteTituloBotoesBiFasicos", typeof(FontAttributes), FontAttributes.Bold);
        public static readonly BindableProperty CorBordaBotoesProperty = Criar("CorBordaBotoes", typeof(Color), Color.Transparent);
        public static readonly BindableProperty CorBordaBotoesBiFasicosProperty = Criar("CorBordaBotoesBiFasicos", typeof(Color), Color.Transparent);
        public static readonly BindableProperty CorFundoBotoesProperty = Criar("CorFundoBotoes", typeof(Color), Color.FromHex("#FAFAFA"));
        public static readonly BindableProperty CorFundoBotoesBiFasicosProperty = Criar("CorFundoBotoesBiFasicos", typeof(Color), Color.FromHex("#FAFAFA"));
        public static readonly BindableProperty CorFundoBotoesBiFasicosSelecionadoProperty = Criar("CorFundoBotoesBiFasicosSelecionado", typeof(Color), Color.FromHex("#F6A500"));
        public static readonly BindableProperty CorFundoPrimariaProperty = Criar("CorFundoPrimaria", typeof(Color), Color.FromHex("#DCDCDC"));
        public static readonly BindableProperty CorFundoSecundariaProperty = Criar("CorFundoSecundaria", typeof(Color), Color.FromHex("#DCDCDC"));
        public static readonly BindableProperty CorTituloBotoesProperty = Criar("CorTituloBotoes", typeof(Color), Color.FromHex("#323232"));
        public static readonly BindableProperty CorTituloBotoesBiFasicosProperty = Criar("CorTituloBotoesBiFasicos", typeof(Color), Color.FromHex("#323232"));
        public static readonly BindableProperty ModoExibicaoBarraProperty = Criar("ModoExibicaoBarra", typeof(ModoExibicaoBarra), ModoExibicaoBarra.Visivel);
        public static readonly BindableProperty OrdenacaoBotoesBarraBotoesInterativosProperty = Criar("OrdenacaoBotoesBarraBotoesInterativos", typeof(OrdenacaoBotoesBarraBotoesInterativos), OrdenacaoBotoesBarraBotoesInterativos.Invertida);
        public static readonly BindableProperty PosicaoInicialBotoesBarraProperty = Criar("PosicaoInicialBotoesBarra", typeof(int), 0);
        public static readonly BindableProperty QuantidadeMaximaBotoesBarraProperty = Criar("QuantidadeMaximaBotoesBarra", typeof(int), 6);
        public static readonly BindableProperty RaioBordaBotoesProperty = Criar("RaioBordaBotoes", typeof(float), 5f);
        public static readonly BindableProperty RaioBordaBotoesBiFasicosProperty = Criar("RaioBordaBotoesBiFasicos", typeof(float), 5f);

        public static FontAttributes GetAtributoFonteTituloBotoes(BindableObject view) => (FontAttributes)view.GetValue(AtributoFonteTituloBotoesProperty);
        public static void SetAtributoFonteTituloBotoes(BindableObject view, FontAttributes value) => view.SetValue(AtributoFonteTituloBotoesProperty, value);
        public static FontAttributes GetAtributoFonteTituloBotoesBiFasicos(BindableObject view) => (FontAttributes)view.GetValue(AtributoFonteTituloBotoesBiFasicosProperty);
        public static void SetAtributoFonteTituloBotoesBiFasicos(BindableObject view, FontAttributes value) => view.SetValue(AtributoFonteTituloBotoesBiFasicosProperty, value);
        public static Color GetCorBordaBotoes(BindableObject view) => (Color)view.GetValue(CorBordaBotoesProperty);
        public static void SetCorBordaBotoes(BindableObject view, Color value) => view.SetValue(CorBordaBotoesProperty, value);
        public static Color GetCorBordaBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorBordaBotoesBiFasicosProperty);
        public static void SetCorBordaBotoesBiFasicos(BindableObject view, Color value) => view.SetValue(CorBordaBotoesBiFasicosProperty, value);
        public static Color GetCorFundoBotoes(BindableObject view) => (Color)view.GetValue(CorFundoBotoesProperty);
        public static void SetCorFundoBotoes(BindableObject view, Color value) => view.SetValue(CorFundoBotoesProperty, value);
        public static Color GetCorFundoBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorFundoBotoesBiFasicosProperty);
        public static void SetCorFundoBotoesBiFasicos(BindableObject view, Color value) => view.SetValue(CorFundoBotoesBiFasicosProperty, value);
        public static Color GetCorFundoBotoesBiFasicosSelecionado(BindableObject view) => (Color)view.GetValue(CorFundoBotoesBiFasicosSelecionadoProperty);
        public static void SetCorFundoBotoesBiFasicosSelecionado(BindableObject view, Color value) => view.SetValue(CorFundoBotoesBiFasicosSelecionadoProperty, value);
        public static Color GetCorFundoPrimaria(BindableObject view) => (Color)view.GetValue(CorFundoPrimariaProperty);
        public static void SetCorFundoPrimaria(BindableObject view, Color value) => view.SetValue(CorFundoPrimariaProperty, value);
        public static Color GetCorFundoSecundaria(BindableObject view) => (Color)view.GetValue(CorFundoSecundariaProperty);
        public static void SetCorFundoSecundaria(BindableObject view, Color value) => view.SetValue(CorFundoSecundariaProperty, value);
        public static Color GetCorTituloBotoes(BindableObject view) => (Color)view.GetValue(CorTituloBotoesProperty);
        public static void SetCorTituloBotoes(BindableObject view, Color value) => view.SetValue(CorTituloBotoesProperty, value);
        public static Color GetCorTituloBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorTituloBotoesBiFasicosProperty);
        public static void SetCorTituloBotoesBiFasicos(BindableObject view, Color value) => view.SetValue(CorTituloBotoesBiFasicosProperty, value);
        public static ModoExibicaoBarra GetModoExibicaoBarra(BindableObject view) => (ModoExibicaoBarra)view.GetValue(ModoExibicaoBarraProperty);
        public static void SetModoExibicaoBarra(BindableObject view, ModoExibicaoBarra value) => view.SetValue(ModoExibicaoBarraProperty, value);
        public static OrdenacaoBotoesBarraBotoesInterativos GetOrdenacaoBotoesBarraBotoesInterativos(BindableObject view) => (OrdenacaoBotoesBarraBotoesInterativos)view.GetValue(OrdenacaoBotoesBarraBotoesInterativosProperty);
        public static void SetOrdenacaoBotoesBarraBotoesInterativos(BindableObject view, OrdenacaoBotoesBarraBotoesInterativos value) => view.SetValue(OrdenacaoBotoesBarraBotoesInterativosProperty, value);
        public static int GetPosicaoInicialBotoesBarra(BindableObject view) => (int)view.GetValue(PosicaoInicialBotoesBarraProperty);
        public static void SetPosicaoInicialBotoesBarra(BindableObject view, int value) => view.SetValue(PosicaoInicialBotoesBarraProperty, value);
        public static int GetQuantidadeMaximaBotoesBarra(BindableObject view) => (int)view.GetValue(QuantidadeMaximaBotoesBarraProperty);
        public static void SetQuantidadeMaximaBotoesBarra(BindableObject view, int value) => view.SetValue(QuantidadeMaximaBotoesBarraProperty, value);
        public static float GetRaioBordaBotoes(BindableObject view) => (float)view.GetValue(RaioBordaBotoesProperty);
        public static void SetRaioBordaBotoes(BindableObject view, float value) => view.SetValue(RaioBordaBotoesProperty, value);
        public static float GetRaioBordaBotoesBiFasicos(BindableObject view) => (float)view.GetValue(RaioBordaBotoesBiFasicosProperty);
        public static void SetRaioBordaBotoesBiFasicos(BindableObject view, float value) => view.SetValue(RaioBordaBotoesBiFasicosProperty, value);

        private static BindableProperty Criar(string nome, System.Type tipo, object padrao)
        {
            return BindableProperty.CreateAttached(nome, tipo, typeof(ConfiguracaoBarraBotoesInterativosDireita), padrao,
                propertyChanged: (b, o, n) => (b as Seletor)?.AtualizarBarras());
        }
    }

    /// <summary> Aparência da barra de botões da esquerda (grupos de telas), lida pelo Seletor em que está definida. </summary>
    public static class ConfiguracaoBarraBotoesInterativosEsquerda
    {
        public static readonly BindableProperty CorFundoBotoesBiFasicosProperty = Criar("CorFundoBotoesBiFasicos", typeof(Color), Color.FromHex("#323232"));
        public static readonly BindableProperty CorFundoBotoesBiFasicosSelecionadoProperty = Criar("CorFundoBotoesBiFasicosSelecionado", typeof(Color), Color.FromHex("#FAFAFA"));
        public static readonly BindableProperty CorTituloBotoesBiFasicosProperty = Criar("CorTituloBotoesBiFasicos", typeof(Color), Color.FromHex("#FAFAFA"));
        public static readonly BindableProperty CorTituloBotoesBiFasicosSelecionadoProperty = Criar("CorTituloBotoesBiFasicosSelecionado", typeof(Color), Color.FromHex("#323232"));
        public static readonly BindableProperty OrdenacaoBotoesBarraBotoesInterativosProperty = Criar("OrdenacaoBotoesBarraBotoesInterativos", typeof(OrdenacaoBotoesBarraBotoesInterativos), OrdenacaoBotoesBarraBotoesInterativos.Invertida);
        public static readonly BindableProperty PosicaoInicialBotoesBarraProperty = Criar("PosicaoInicialBotoesBarra", typeof(int), 0);
        public static readonly BindableProperty QuantidadeMaximaBotoesBarraProperty = Criar("QuantidadeMaximaBotoesBarra", typeof(int), 7);

        public static Color GetCorFundoBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorFundoBotoesBiFasicosProperty);
        public static void SetCorFundoBotoesBiFasicos(BindableObject view, Color value) => view.SetValue(CorFundoBotoesBiFasicosProperty, value);
        public static Color GetCorFundoBotoesBiFasicosSelecionado(BindableObject view) => (Color)view.GetValue(CorFundoBotoesBiFasicosSelecionadoProperty);
        public static void SetCorFundoBotoesBiFasicosSelecionado(BindableObject view, Color value) => view.SetValue(CorFundoBotoesBiFasicosSelecionadoProperty, value);
        public static Color GetCorTituloBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorTituloBotoesBiFasicosProperty);
        public static void SetCorTituloBotoesBiFasicos(BindableObject view, Color value) => view.SetValue(CorTituloBotoesBiFasicosProperty, value);
        public static Color GetCorTituloBotoesBiFasicosSelecionado(BindableObject view) => (Color)view.GetValue(CorTituloBotoesBiFasicosSelecionadoProperty);
        public static void SetCorTituloBotoesBiFasicosSelecionado(BindableObject view, Color value) => view.SetValue(CorTituloBotoesBiFasicosSelecionadoProperty, value);
        public static OrdenacaoBotoesBarraBotoesInterativos GetOrdenacaoBotoesBarraBotoesInterativos(BindableObject view) => (OrdenacaoBotoesBarraBotoesInterativos)view.GetValue(OrdenacaoBotoesBarraBotoesInterativosProperty);
        public static void SetOrdenacaoBotoesBarraBotoesInterativos(BindableObject view, OrdenacaoBotoesBarraBotoesInterativos value) => view.SetValue(OrdenacaoBotoesBarraBotoesInterativosProperty, value);
        public static int GetPosicaoInicialBotoesBarra(BindableObject view) => (int)view.GetValue(PosicaoInicialBotoesBarraProperty);
        public static void SetPosicaoInicialBotoesBarra(BindableObject view, int value) => view.SetValue(PosicaoInicialBotoesBarraProperty, value);
        public static int GetQuantidadeMaximaBotoesBarra(BindableObject view) => (int)view.GetValue(QuantidadeMaximaBotoesBarraProperty);
        public static void SetQuantidadeMaximaBotoesBarra(BindableObject view, int value) => view.SetValue(QuantidadeMaximaBotoesBarraProperty, value);

        private static BindableProperty Criar(string nome, System.Type tipo, object padrao)
        {
            return BindableProperty.CreateAttached(nome, tipo, typeof(ConfiguracaoBarraBotoesInterativosEsquerda), padrao,
                propertyChanged: (b, o, n) => (b as Seletor)?.AtualizarBarras());
        }
    }
}
