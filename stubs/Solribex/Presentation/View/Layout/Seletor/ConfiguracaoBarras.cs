// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Seletor): settings of the Seletor's side bars (attached properties) and the enums of the Seletor controls.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public enum ModoExibicaoBarra
    {
        Visivel,
        Fixo,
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
        public static FontAttributes GetAtributoFonteTituloBotoesBiFasicos(BindableObject view) => (FontAttributes)view.GetValue(AtributoFonteTituloBotoesBiFasicosProperty);
        public static Color GetCorBordaBotoes(BindableObject view) => (Color)view.GetValue(CorBordaBotoesProperty);
        public static Color GetCorBordaBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorBordaBotoesBiFasicosProperty);
        public static Color GetCorFundoBotoes(BindableObject view) => (Color)view.GetValue(CorFundoBotoesProperty);
        public static Color GetCorFundoBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorFundoBotoesBiFasicosProperty);
        public static Color GetCorFundoBotoesBiFasicosSelecionado(BindableObject view) => (Color)view.GetValue(CorFundoBotoesBiFasicosSelecionadoProperty);
        public static Color GetCorFundoPrimaria(BindableObject view) => (Color)view.GetValue(CorFundoPrimariaProperty);
        public static Color GetCorTituloBotoes(BindableObject view) => (Color)view.GetValue(CorTituloBotoesProperty);
        public static Color GetCorTituloBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorTituloBotoesBiFasicosProperty);
        public static int GetPosicaoInicialBotoesBarra(BindableObject view) => (int)view.GetValue(PosicaoInicialBotoesBarraProperty);
        public static int GetQuantidadeMaximaBotoesBarra(BindableObject view) => (int)view.GetValue(QuantidadeMaximaBotoesBarraProperty);
        public static float GetRaioBordaBotoes(BindableObject view) => (float)view.GetValue(RaioBordaBotoesProperty);
        public static float GetRaioBordaBotoesBiFasicos(BindableObject view) => (float)view.GetValue(RaioBordaBotoesBiFasicosProperty);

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
        public static Color GetCorFundoBotoesBiFasicosSelecionado(BindableObject view) => (Color)view.GetValue(CorFundoBotoesBiFasicosSelecionadoProperty);
        public static Color GetCorTituloBotoesBiFasicos(BindableObject view) => (Color)view.GetValue(CorTituloBotoesBiFasicosProperty);
        public static Color GetCorTituloBotoesBiFasicosSelecionado(BindableObject view) => (Color)view.GetValue(CorTituloBotoesBiFasicosSelecionadoProperty);
        public static int GetPosicaoInicialBotoesBarra(BindableObject view) => (int)view.GetValue(PosicaoInicialBotoesBarraProperty);
        public static int GetQuantidadeMaximaBotoesBarra(BindableObject view) => (int)view.GetValue(QuantidadeMaximaBotoesBarraProperty);

        private static BindableProperty Criar(string nome, System.Type tipo, object padrao)
        {
            return BindableProperty.CreateAttached(nome, tipo, typeof(ConfiguracaoBarraBotoesInterativosEsquerda), padrao,
                propertyChanged: (b, o, n) => (b as Seletor)?.AtualizarBarras());
        }
    }
}
