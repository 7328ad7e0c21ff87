// Stand-in for the maker's presentation library (Solribex.Presentation.View.Components): models of the button bars and of the status bar.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Solribex.Presentation.View.Collections;

namespace Solribex.Presentation.View.Components
{
    /// <summary> Barra lateral de botões; uma posição nula fica vazia. </summary>
    public class ModeloApresentacaoBarraBotoesInterativos
    {
        public ModeloApresentacaoBarraBotoesInterativos(List<ModeloApresentacaoBotaoInterativo> botoesInterativos)
        {
            BotoesInterativos = new ObservableCollection<ModeloApresentacaoBotaoInterativo>(
                botoesInterativos ?? new List<ModeloApresentacaoBotaoInterativo>());
        }

        public ObservableCollection<ModeloApresentacaoBotaoInterativo> BotoesInterativos { get; }

        /// <summary> Troca todos os botões da barra: primeiro os selecionáveis, depois os demais. </summary>
        public void SubstituirTodosBotoes(List<ModeloApresentacaoBotaoInterativoSelecionavel> botoesSelecionaveis,
                                          List<ModeloApresentacaoBotaoInterativo> botoesInterativos)
        {
            BotoesInterativos.Clear();
            foreach (var botao in (botoesSelecionaveis ?? new List<ModeloApresentacaoBotaoInterativoSelecionavel>()).Cast<ModeloApresentacaoBotaoInterativo>()
                     .Concat(botoesInterativos ?? new List<ModeloApresentacaoBotaoInterativo>()))
            {
                BotoesInterativos.Add(botao);
            }
        }

        /// <summary> Marca um botão selecionável como o selecionado da barra, desmarcando os outros. </summary>
        internal void Selecionar(ModeloApresentacaoBotaoInterativoSelecionavel botao)
        {
            foreach (var outro in BotoesInterativos.OfType<ModeloApresentacaoBotaoInterativoSelecionavel>())
            {
                outro.Selecionado = outro == botao;
            }
        }
    }

    public enum EstadoIconeBarraStatus
    {
        Indefinido,
        NaoAtivo,
        Ativo
    }

    /// <summary> Ícone da barra de status: uma imagem por estado. </summary>
    public class ModeloApresentacaoIconeBarraStatus
    {
        private readonly Dictionary<EstadoIconeBarraStatus, string> imagens;

        public ModeloApresentacaoIconeBarraStatus(Dictionary<EstadoIconeBarraStatus, string> imagens)
        {
            this.imagens = imagens ?? new Dictionary<EstadoIconeBarraStatus, string>();
        }

        /// <summary> Imagem do estado Indefinido (nada muda o estado de um ícone). </summary>
        public string Imagem => imagens.TryGetValue(EstadoIconeBarraStatus.Indefinido, out var imagem) ? imagem : null;
    }

    /// <summary> Barra de status do topo: texto e ícones. </summary>
    public class ModeloApresentacaoBarraStatus : INotifyPropertyChanged
    {
        private readonly SynchronizationContext synchronizationContext;
        private string texto;

        public ModeloApresentacaoBarraStatus(SynchronizationContext synchronizationContext,
                                             SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> icones,
                                             string texto)
        {
            this.synchronizationContext = synchronizationContext;
            Icones = icones ?? new SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus>();
            this.texto = texto;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> Icones { get; }

        public string Texto
        {
            get => texto;
            set
            {
                if (texto != value)
                {
                    texto = value;
                    Notificar(nameof(Texto));
                }
            }
        }

        private void Notificar(string propriedade)
        {
            var contexto = synchronizationContext;
            if (contexto == null || contexto == SynchronizationContext.Current)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));
            }
            else
            {
                contexto.Send(_ => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade)), null);
            }
        }
    }
}
