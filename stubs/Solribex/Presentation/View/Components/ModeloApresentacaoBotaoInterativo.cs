// Stand-in for the maker's presentation library (Solribex.Presentation.View.Components): models of the interactive buttons of the module bars.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Solribex.Presentation.View.Components
{
    /// <summary> Botão de uma barra: comando, imagem e título. </summary>
    public class ModeloApresentacaoBotaoInterativo : INotifyPropertyChanged
    {
        private ICommand comando;
        private object parametroComando;
        private string imagem;
        private string titulo;
        private bool habilitado = true;

        public ModeloApresentacaoBotaoInterativo(ICommand comando, string imagem, string titulo, object parametroComando, bool habilitado)
        {
            this.comando = comando;
            this.imagem = imagem;
            this.titulo = titulo;
            this.parametroComando = parametroComando;
            this.habilitado = habilitado;
        }

        protected ModeloApresentacaoBotaoInterativo(ICommand comando)
        {
            this.comando = comando;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand Comando
        {
            get => comando;
            set => Definir(ref comando, value);
        }

        public object ParametroComando
        {
            get => parametroComando;
            set => Definir(ref parametroComando, value);
        }

        public string Imagem
        {
            get => imagem;
            set => Definir(ref imagem, value);
        }

        public string Titulo
        {
            get => titulo;
            set => Definir(ref titulo, value);
        }

        public bool Habilitado
        {
            get => habilitado;
            set => Definir(ref habilitado, value);
        }

        protected void Definir<T>(ref T campo, T valor, [CallerMemberName] string propriedade = null)
        {
            if (EqualityComparer<T>.Default.Equals(campo, valor))
            {
                return;
            }

            campo = valor;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));
        }
    }

    /// <summary> Botão que fica selecionado (a tela exibida no momento) e então mostra outra imagem. </summary>
    public class ModeloApresentacaoBotaoInterativoSelecionavel : ModeloApresentacaoBotaoInterativo
    {
        private string imagemSelecionado;
        private bool selecionado;

        public ModeloApresentacaoBotaoInterativoSelecionavel(ICommand comando)
            : base(comando)
        {
        }

        public string ImagemSelecionado
        {
            get => imagemSelecionado;
            set => Definir(ref imagemSelecionado, value);
        }

        public bool Selecionado
        {
            get => selecionado;
            set => Definir(ref selecionado, value);
        }
    }

    /// <summary> Botão de ação (pressiona e solta). </summary>
    public class ModeloApresentacaoBotaoInterativoBiFasico : ModeloApresentacaoBotaoInterativo
    {
        public ModeloApresentacaoBotaoInterativoBiFasico(ICommand comando)
            : base(comando)
        {
        }
    }

    /// <summary> Botão liga/desliga: Selecionado diz se está ligado. </summary>
    public class ModeloApresentacaoBotaoPower : ModeloApresentacaoBotaoInterativo, IDisposable
    {
        private bool selecionado;

        public ModeloApresentacaoBotaoPower()
            : base(null)
        {
            Titulo = "Power";
        }

        public bool Selecionado
        {
            get => selecionado;
            set => Definir(ref selecionado, value);
        }

        public void Dispose()
        {
            Comando = null;
        }
    }
}
