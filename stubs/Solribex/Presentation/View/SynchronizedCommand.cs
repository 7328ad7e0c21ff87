// Stand-in for the maker's presentation library (Solribex.Presentation.View): synchronized command.
using System;
using System.Windows.Input;

namespace Solribex.Presentation.View
{
    /// <summary> Como um comando se comporta quando é acionado enquanto ainda executa. </summary>
    public enum SynchronizationBehavior
    {
        Block,
        BlockFunction,
        IgnoreIfBusy,
        Freeze
    }

    /// <summary>
    /// Comando que executa uma ação de cada vez: um acionamento durante a execução é ignorado
    /// (o mesmo para todos os comportamentos de sincronização).
    /// Com controlEnablement o comando fica desabilitado enquanto executa.
    /// </summary>
    public class SynchronizedCommand : ICommand
    {
        private readonly Action execute;
        private readonly bool controlEnablement;
        private bool isEnabled = true;
        private bool executando;

        public SynchronizedCommand(Action execute, SynchronizationBehavior behavior = default, bool controlEnablement = false)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.controlEnablement = controlEnablement;
        }

        public SynchronizedCommand(Action execute, bool canExecute)
            : this(execute)
        {
            isEnabled = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return isEnabled && !executando;
        }

        public void Execute(object parameter)
        {
            if (!isEnabled || executando)
            {
                return;
            }

            executando = true;
            if (controlEnablement)
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }

            try
            {
                execute();
            }
            finally
            {
                executando = false;
                if (controlEnablement)
                {
                    CanExecuteChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
