/*
 * Builds a Xamarin.Forms page that presents a seedling-planting selector model. It assembles a
 * status bar of connectivity icons, a left bar for switching screen groups and a right bar whose
 * buttons depend on the model's runtime type and current screen. The constructor creates the
 * buttons before the bars, so each bar captures whatever button fields are set at that point.
 * RunAsync subscribes to the model's PropertyChanged and runs the model, and each notification may
 * load the session's job and then rebuild the right bar. Finish and FinishWithError unsubscribe
 * before handing the result to the model.
 */
namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal
{
    using global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.EnumTelas;
    using global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas;
    using global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
    using global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
    using global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;
    using global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas;
    using global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
    using global::Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos;
    using global::Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
    using global::Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
    using global::Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
    using global::Solribex.Presentation.View;
    using global::Solribex.Presentation.View.Collections;
    using global::Solribex.Presentation.View.Components;
    using global::Solribex.Presentation.View.Components.Seletor;
    using global::Solribex.Presentation.View.UseCase;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Threading;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Void = global::Void;
    /// <summary>
    /// Base page tied to one configuration model. Derived pages supply
    /// ModeloApresentacaoOnPropertyChanged and pass in the model and the synchronization context
    /// used by the status bar. The type checks throughout test the runtime model against concrete
    /// selector types, so TConfig alone does not decide which buttons exist.
    /// </summary>
    public abstract class SeletorConfiguracaoApresentacaoPlantioDeMudas<TConfig>
        : ContentPage
        , PresenterBase<TConfig, SessaoDoDispositivo, Void>
        , PresenterHandle
        , IModeloApresentacaoSeletor
        where TConfig : ConfiguracaoPlantioDeMudas, ISeletorModeloApresentacaoPlantioDeMudas
    {
        /// <summary>
        /// Six status icons, each mapping an icon state to an image path; they are handed to
        /// BarraStatus in CriarBarraStatus.
        /// </summary>
        private SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> iconeBarraStatus;
        /// <summary>
        /// Start and finish buttons, created only for the SeletorPlantioDeMudasNenhum model and
        /// used only in its right bar.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoBiFasico botaoInicializarNenhum;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoFinalizarNenhum;
        /// <summary>
        /// Power button for the marker and sensor models. Its command reads this field at click
        /// time, so a click acts on whichever instance was assigned last. It is disposed in
        /// Dispose.
        /// </summary>
        private ModeloApresentacaoBotaoPower botaoPowerGeo;
        /// <summary>
        /// Power button for the SeletorPlantioDeMudasNenhum model, bound directly to its
        /// ComandoAlteraStatus; it is disposed in Dispose.
        /// </summary>
        private ModeloApresentacaoBotaoPower botaoPowerNenhum;
        /// <summary>
        /// Left-bar tab buttons, each running the matching Exibir command of the model.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoRelatorio;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoNavegacao;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoOperacao;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoConfiguracao;
        /// <summary>
        /// Exit button, the last slot of the left bar.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoBiFasico botaoSair;
        /// <summary>
        /// Marker button, placed at index four of the navigation right bar. It stays null unless a
        /// type check in CriarBotoesDasBarras assigns it, which leaves that slot empty.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoBiFasico botaoMarcar;
        /// <summary>
        /// Job button, the first slot of the configuration right bar.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoBiFasico botaoExibirTrabalho;
        /// <summary>
        /// Passed to the status bar model; nothing else in this class uses it.
        /// </summary>
        private SynchronizationContext synchronizationContext;

        /// <summary>
        /// Composite format in which {0} is replaced by an image file name. For example,
        /// "icone_sair.png" yields the same text ending in ".Imagens.icone_sair.png".
        /// </summary>
        private const string ImagePrefix = "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.{0}";
        /// <summary>
        /// Stores the model, then builds the status bar, the buttons and the left bar, in that
        /// order. The bars copy button references into their lists, so building them before
        /// CriarBotoesDasBarras would leave only null slots.
        /// </summary>
        protected SeletorConfiguracaoApresentacaoPlantioDeMudas(TConfig modeloApresentacao, SynchronizationContext synchronizationContext)
        {
            ModeloApresentacao = modeloApresentacao;
            this.synchronizationContext = synchronizationContext;
            CriarBarraStatus();
            CriarBotoesDasBarras();
            CriarBarraGrupoTelasEsquerda();

            // Every type check below that matches runs. For the marker and sensor models, the four
            // right-bar builders run in sequence: the first creates BarraTelas, and the later ones
            // replace its buttons when it exposes BotoesInterativos. As a result, the navigation
            // layout is the one shown at start.
            if (ModeloApresentacao is SeletorPlantioDeMudasMarcadorDeCovas)
            {
                CriarBarraDireitaOperacao();
                CriarBarraDireitaConfiguracao();
                CriarBarraDireitaRelatorio();
                CriarBarraDireitaNavegacaoGeo();
            }

            if (ModeloApresentacao is SeletorSensorDeMudas)
            {
                CriarBarraDireitaOperacao();
                CriarBarraDireitaConfiguracao();
                CriarBarraDireitaRelatorio();
                CriarBarraDireitaNavegacaoGeo();
            }

            if (ModeloApresentacao is SeletorPlantioDeMudasMarcadorDeCovasSimulado)
            {
                CriarBarraDireitaOperacao();
                CriarBarraDireitaConfiguracao();
                CriarBarraDireitaRelatorio();
                CriarBarraDireitaNavegacaoGeo();
            }

            if (ModeloApresentacao is SeletorSensorDeMudasSimulado)
            {
                CriarBarraDireitaOperacao();
                CriarBarraDireitaConfiguracao();
                CriarBarraDireitaRelatorio();
                CriarBarraDireitaNavegacaoGeo();
            }

            // The Nenhum model gets only its own five-slot bar with start, finish and power
            // buttons.
            if (ModeloApresentacao is SeletorPlantioDeMudasNenhum)
            {
                CriarBarraDireitaNavegacaoNenhum();
            }

            // Set once here; nothing in this class changes it afterwards.
            BarrasLateraisVisiveis = true;

            // Marks the configuration tab as the selected one in the left bar at start.
            if (botaoConfiguracao != null)
            {
                botaoConfiguracao.Selecionado = true;
            }
        }
        /// <summary>
        /// Entries for the log screen; AdicionarItemTelaLog and LimparTelaLog are the only members
        /// here that change it.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IItemLog> ItemsTelaLog { get; }
        = new System.Collections.ObjectModel.ObservableCollection<IItemLog>();
        /// <summary>
        /// Model this page presents. It is set once in the constructor and read by every command
        /// binding and type check.
        /// </summary>
        public TConfig ModeloApresentacao { get; }

        /// <summary>
        /// Bars the view reads. BarraTelas is created by the first right-bar builder that runs and
        /// is reused after that.
        /// </summary>
        public ModeloApresentacaoBarraStatus BarraStatus { get; set; }
        public ModeloApresentacaoBarraBotoesInterativos BarraGrupoTelas { get; set; }
        public ModeloApresentacaoBarraBotoesInterativos BarraTelas { get; set; }

        /// <summary>
        /// Delegates straight to the model, so the page keeps no copy of the content list.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais
            => ModeloApresentacao.ConteudosPrincipais;

        /// <summary>
        /// Read from the model on each access. ConteudoAtualOnPropertyChanged re-raises its change
        /// so bindings on the page refresh.
        /// </summary>
        public IModeloApresentacaoConteudoPrincipal ConteudoAtual
            => ModeloApresentacao.ConteudoAtual;

        /// <summary>
        /// Flag flipped by AlterarImagem_Clicked, which raises the change itself because this
        /// auto-property does not.
        /// </summary>
        public bool ValorBoleano { get; set; }
        public bool BarrasLateraisVisiveis { get; set; }
        /// <summary>
        /// Appends to the observable log list; the collection notifies its observers.
        /// </summary>
        public void AdicionarItemTelaLog( IItemLog itemLog)
        {
            ItemsTelaLog.Add(itemLog);
        }

        /// <summary>
        /// Hiding and showing only set TelaLogVisivel, which as an auto-property raises no change
        /// notification.
        /// </summary>
        public void EsconderTelaLog()
        {
            TelaLogVisivel = false;
        }

        public void ExibirTelaLog()
        {
            TelaLogVisivel = true;
        }

        public void LimparTelaLog()
        {
            ItemsTelaLog.Clear();
        }

        public bool TelaLogHabilitada { get; set; }
        public bool TelaLogVisivel { get; set; }
        /// <summary>
        /// Disposes only the two power buttons; the other buttons and the bars are not touched.
        /// </summary>
        public void Dispose()
        {
            botaoPowerNenhum?.Dispose();
            botaoPowerGeo?.Dispose();
        }
        
        /// <summary>
        /// Unsubscribes before completing so no later model notification rebuilds the bars. The
        /// model's own Finish decides the returned flag.
        /// </summary>
        public Task<bool> Finish(Void result)
        {
            ModeloApresentacao.PropertyChanged -= ConteudoAtualOnPropertyChanged;
            return ModeloApresentacao.Finish(result);
        }

        /// <summary>
        /// Same order as Finish: detach the handler, then pass the exception to the model.
        /// </summary>
        public Task<bool> FinishWithError(Exception exception)
        {
            ModeloApresentacao.PropertyChanged -= ConteudoAtualOnPropertyChanged;
            return ModeloApresentacao.FinishWithError(exception);
        }

        /// <summary>
        /// Subscribes before running the model so screen changes made while it runs rebuild the
        /// right bar. A second call without Finish in between would subscribe the handler twice, so
        /// it would run twice per notification. Returns Void.Value once the model's RunAsync
        /// completes.
        /// </summary>
        public async Task<Void> RunAsync(SessaoDoDispositivo input, PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
            ModeloApresentacao.PropertyChanged += ConteudoAtualOnPropertyChanged;
            ModuloInicializar();

            await ModeloApresentacao.RunAsync(input, context, cancellationToken).WithSync();

            return Void.Value;
        }

        private void ModuloInicializar()
        {
            if (ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.Controlador != null)
            {
            }
        }
        protected abstract void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e);

        /// <summary>
        /// Handles every model property change, not only ConteudoAtual. It runs the derived hook,
        /// forwards ConteudoAtual to page bindings, then, for each matching model type, may load
        /// the job and rebuilds the right bar for the current screen.
        /// </summary>
        private void ConteudoAtualOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ModeloApresentacaoOnPropertyChanged(sender, e);

            // Only the ConteudoAtual name is re-raised on the page; other names reach just the
            // derived hook.
            if (e.PropertyName == "ConteudoAtual")

                OnPropertyChanged(e.PropertyName);

            // Loads the job when the device session names one but none is selected yet. The
            // command runs with a null parameter and runs again on each notification while
            // TrabalhoSelecionado stays null.
            if (ModeloApresentacao is SeletorPlantioDeMudasMarcadorDeCovas)
            {
                if (ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.SessaoDoDispositivo.IdentidadeTrabalho != null && ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.TrabalhoSelecionado == null)
                {
                    ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.ComandoCarregarTrabalho.Execute(null);
                }
                // Chooses the right bar from the model's current screen. For example, Navegacao
                // gives four empty slots followed by botaoMarcar and botaoPowerGeo. A value not
                // listed leaves the bar as it was.
                var tela = ModeloApresentacao.EnumTiposDeTelas;
                switch (tela)
                {
                    case EnumTiposDeTelas.Operacao:
                        CriarBarraDireitaOperacao();
                        break;
                    case EnumTiposDeTelas.Configuracao:
                        CriarBarraDireitaConfiguracao();
                        break;
                    case EnumTiposDeTelas.Navegacao:
                        CriarBarraDireitaNavegacaoGeo();
                        break;
                    case EnumTiposDeTelas.Relatorio:
                        CriarBarraDireitaRelatorio();
                        break;
                }
            }

            // Same job check and screen switch for the sensor model.
            if (ModeloApresentacao is SeletorSensorDeMudas)
            {
                if (ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.SessaoDoDispositivo.IdentidadeTrabalho != null && ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.TrabalhoSelecionado == null)
                {
                    ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.ComandoCarregarTrabalho.Execute(null);
                }
                var tela = ModeloApresentacao.EnumTiposDeTelas;
                switch (tela)
                {
                    case EnumTiposDeTelas.Operacao:
                        CriarBarraDireitaOperacao();
                        break;
                    case EnumTiposDeTelas.Configuracao:
                        CriarBarraDireitaConfiguracao();
                        break;
                    case EnumTiposDeTelas.Navegacao:
                        CriarBarraDireitaNavegacaoGeo();
                        break;
                    case EnumTiposDeTelas.Relatorio:
                        CriarBarraDireitaRelatorio();
                        break;
                }
            }

            // Same job check and screen switch for the simulated marker model.
            if (ModeloApresentacao is SeletorPlantioDeMudasMarcadorDeCovasSimulado)
            {

                if (ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.SessaoDoDispositivo.IdentidadeTrabalho != null && ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.TrabalhoSelecionado == null)
                {
                    ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.ComandoCarregarTrabalho.Execute(null);
                }
                var tela = ModeloApresentacao.EnumTiposDeTelas;
                switch (tela)
                {
                    case EnumTiposDeTelas.Operacao:
                        CriarBarraDireitaOperacao();
                        break;
                    case EnumTiposDeTelas.Configuracao:
                        CriarBarraDireitaConfiguracao();
                        break;
                    case EnumTiposDeTelas.Navegacao:
                        CriarBarraDireitaNavegacaoGeo();
                        break;
                    case EnumTiposDeTelas.Relatorio:
                        CriarBarraDireitaRelatorio();
                        break;
                }
            }

            // Same job check and screen switch for the simulated sensor model.
            if (ModeloApresentacao is SeletorSensorDeMudasSimulado)
            {
                if (ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.SessaoDoDispositivo.IdentidadeTrabalho != null && ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.TrabalhoSelecionado == null)
                {
                    ModeloApresentacao.ModeloAplicacaoControladorPlantioDeMudas.ComandoCarregarTrabalho.Execute(null);
                }

                var tela = ModeloApresentacao.EnumTiposDeTelas;
                switch (tela)
                {
                    case EnumTiposDeTelas.Operacao:
                        CriarBarraDireitaOperacao();
                        break;
                    case EnumTiposDeTelas.Configuracao:
                        CriarBarraDireitaConfiguracao();
                        break;
                    case EnumTiposDeTelas.Navegacao:
                        CriarBarraDireitaNavegacaoGeo();
                        break;
                    case EnumTiposDeTelas.Relatorio:
                        CriarBarraDireitaRelatorio();
                        break;
                }
            }
        }

        /// <summary>
        /// Toggles ValorBoleano and raises its change by name so anything bound to it refreshes.
        /// </summary>
        private void AlterarImagem_Clicked(object? sender, EventArgs e)
        {
            ValorBoleano = !ValorBoleano;
            OnPropertyChanged(nameof(ValorBoleano));
        }


        /// <summary>
        /// Builds six icons in a fixed order, each a map from state to image path. The first icon
        /// has no Ativo entry and uses the same image for Indefinido and NaoAtivo.
        /// </summary>
        private void CriarBarraStatus()
        {
            iconeBarraStatus = new SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus>

            {
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.Indefinido, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_quatro_g.png") },
                    { EstadoIconeBarraStatus.NaoAtivo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_quatro_g.png") }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.Indefinido, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_cinza.png") },
                    { EstadoIconeBarraStatus.NaoAtivo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_vermelho.png") },
                    { EstadoIconeBarraStatus.Ativo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_verde.png") }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.Indefinido, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_cinza.png") },
                    { EstadoIconeBarraStatus.NaoAtivo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_vermelho.png") },
                    { EstadoIconeBarraStatus.Ativo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_verde.png") }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.Indefinido, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_cinza.png") },
                    { EstadoIconeBarraStatus.NaoAtivo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_vermelho.png") },
                    { EstadoIconeBarraStatus.Ativo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_verde.png") }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.Indefinido, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_cinza.png") },
                    { EstadoIconeBarraStatus.NaoAtivo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_vermelho.png") },
                    { EstadoIconeBarraStatus.Ativo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_verde.png") }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    { EstadoIconeBarraStatus.Indefinido, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_cinza.png") },
                    { EstadoIconeBarraStatus.NaoAtivo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_vermelho.png") },
                    { EstadoIconeBarraStatus.Ativo, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_verde.png") }
                })
            };

            // The status bar model receives the context, the icon list and a single-space text.
            BarraStatus = new ModeloApresentacaoBarraStatus(synchronizationContext, iconeBarraStatus, " ");
        }

        /// <summary>
        /// Creates the buttons the bars can hold. The left-bar and exit buttons are always created;
        /// right-bar buttons are created only inside the type checks, so fields for types that do
        /// not match stay null and become empty slots.
        /// </summary>
        private void CriarBotoesDasBarras()
        {
            //Botões da GrupoTelas
            botaoOperacao = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirOperacao)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "operario_branco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "operario_chumbo.png"),
                Titulo = "Operação"
            };

            botaoConfiguracao = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirConfiguracao)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "engrenagem_branca.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "engrenagem_chumbo.png"),
                Titulo = "Configuração"
            };

            botaoRelatorio = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirRelatorio)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "ProductBranco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "ProductPreto.png"),
                Titulo = "Relatorio"
            };

            botaoNavegacao = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirNavegacao)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_navegacao_branco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_navegacao_chumbo.png"),
                Titulo = "Navegação"
            };

            // Two-phase button bound to the model's Sair command.
            botaoSair = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.Sair)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_sair.png"),
                Titulo = "Sair"
            };


            // Marker model: marker, power and job buttons.
            if (ModeloApresentacao is SeletorPlantioDeMudasMarcadorDeCovas)
            {
                botaoMarcar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoMarcar)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "Geomudapreto.png"),
                    Titulo = "Marcar"
                };

                // The power toggle flips its own Selecionado before running the model's BotaoPower
                // command, so the shown state changes first. The null check covers a click after
                // the field has been cleared.
                botaoPowerGeo = new ModeloApresentacaoBotaoPower {
                    Comando = new SynchronizedCommand(()=> {
                        if (botaoPowerGeo == null)
                            return;

                        botaoPowerGeo.Selecionado = !botaoPowerGeo.Selecionado;
                        ModeloApresentacao.BotaoPower.Execute(null);
                    }),
                    ParametroComando = true
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };

            }

            // Sensor model: its power toggle runs ComandoAlteraStatus instead of BotaoPower.
            if (ModeloApresentacao is SeletorSensorDeMudas)
            {
                botaoMarcar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoMarcar)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "Geomudapreto.png"),
                    Titulo = "Marcar"
                };

                botaoPowerGeo = new ModeloApresentacaoBotaoPower
                {
                    Comando= new SynchronizedCommand(() =>
                    {
                        // Copying the field to a local makes the null check and the toggle act on
                        // the same instance.
                        var botaoPower = botaoPowerGeo;
                        if (botaoPower is null)
                            return;

                        botaoPower.Selecionado = !botaoPower.Selecionado;
                        ModeloApresentacao.ComandoAlteraStatus.Execute(null);
                    }),
                    ParametroComando = true
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };

            }

            if (ModeloApresentacao is SeletorSensorDeMudas)
            {
                botaoMarcar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoMarcar)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "Geomudapreto.png"),
                    Titulo = "Marcar"
                };

                botaoPowerGeo?.Dispose();
                botaoPowerGeo = new ModeloApresentacaoBotaoPower
                {
                    Comando = new SynchronizedCommand(() =>
                    {
                        var botaoPower = botaoPowerGeo;
                        if (botaoPower is null)
                            return;

                        botaoPower.Selecionado = !botaoPower.Selecionado;
                        ModeloApresentacao.ComandoAlteraStatus.Execute(null);
                    }),
                    ParametroComando = true
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };

            }

            // Simulated sensor model: power and job buttons only, and its power toggle runs
            // BotaoPower.
            if (ModeloApresentacao is SeletorSensorDeMudasSimulado)
            {
                botaoPowerGeo = new ModeloApresentacaoBotaoPower
                {
                    Comando = new SynchronizedCommand(() =>
                    {
                        var botaoPower = botaoPowerGeo;
                        if (botaoPower is null)
                            return;

                        botaoPower.Selecionado = !botaoPower.Selecionado;
                        ModeloApresentacao.BotaoPower.Execute(null);
                    }),

                    ParametroComando = true
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };

            }

            if (ModeloApresentacao is SeletorPlantioDeMudasMarcadorDeCovas)
            {
                // Disposes the power button made earlier in this method for the same type check
                // before replacing it. The new one runs ComandoAlteraStatus and is the instance
                // the bars pick up.
                botaoPowerGeo?.Dispose();
                botaoPowerGeo = new ModeloApresentacaoBotaoPower
                {
                    Comando=new SynchronizedCommand(()=>{
                        var botaoPower = botaoPowerGeo;
                        if (botaoPower is null)
                            return;

                        botaoPower.Selecionado = !botaoPower.Selecionado;
                        ModeloApresentacao.ComandoAlteraStatus.Execute(null);
                    })
                    ,
                    ParametroComando = true
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };
            }

            // Simulated marker model: its power toggle runs ComandoAlteraStatus and then
            // BotaoPower, in that order.
            if (ModeloApresentacao is SeletorPlantioDeMudasMarcadorDeCovasSimulado)
            {
                botaoMarcar = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.BotaoMarcar)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "Geomudapreto.png"),
                    Titulo = "Marcar"
                };

                botaoPowerGeo = new ModeloApresentacaoBotaoPower
                {
                    Comando = new SynchronizedCommand(() =>
                    {
                        var botaoPower = botaoPowerGeo;
                        if (botaoPower is null)
                            return;

                        botaoPower.Selecionado = !botaoPower.Selecionado;
                        ModeloApresentacao.ComandoAlteraStatus.Execute(null);
                        ModeloApresentacao.BotaoPower.Execute(null);
                    }),
                    ParametroComando = true
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ExibirTrabalho)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };
            }

            // Nenhum model: power, start and finish buttons bound directly to model commands, with
            // no images set.
            if (ModeloApresentacao is SeletorPlantioDeMudasNenhum)
            {
                // The as cast leaves Comando null when ComandoAlteraStatus is not a
                // SynchronizedCommand.
                botaoPowerNenhum = new ModeloApresentacaoBotaoPower
                {
                    Comando=ModeloApresentacao.ComandoAlteraStatus as SynchronizedCommand

                };
                botaoInicializarNenhum = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ComandoInicializar)
                {
                    Titulo = "Inicializar"
                };
                botaoFinalizarNenhum = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.ComandoFinalizar)
                {
                    Titulo = "Finalizar"
                };
            }
        }

        /// <summary>
        /// Navigation layout of six slots, where null marks an empty position, with botaoMarcar at
        /// index four and botaoPowerGeo at index five. If BarraTelas already has buttons, they are
        /// replaced with no selectable buttons, keeping the same bar object; otherwise a new bar is
        /// created.
        /// </summary>
        private void CriarBarraDireitaNavegacaoGeo()
        { 
            if (BarraTelas?.BotoesInterativos != null)
            {
                var botoesAdicionar = new List<ModeloApresentacaoBotaoInterativo>
            {
                
                null,
                null,
                null,
                null,
                botaoMarcar,
                botaoPowerGeo

             };


                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botoesAdicionar);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
            {
                null,
                null,
                null,
                null,
                botaoMarcar,
                botaoPowerGeo

             });
            }
        }

        /// <summary>
        /// Operation layout: only the power button, in the last of six slots. It follows the same
        /// reuse rule as the navigation builder.
        /// </summary>
        private void CriarBarraDireitaOperacao()
        {
            if (BarraTelas?.BotoesInterativos != null)
            {
                var botoesAdicionar = new List<ModeloApresentacaoBotaoInterativo>
            {
                null,
                null,
                null,
                null,
                null,
                botaoPowerGeo

             };


                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botoesAdicionar);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
            {
                null,
                null,
                null,
                null,
                null,
                botaoPowerGeo

             });
            }
        }

        /// <summary>
        /// Configuration layout: job button first and power button last, with four empty slots
        /// between them.
        /// </summary>
        private void CriarBarraDireitaConfiguracao()
        {
            if (BarraTelas?.BotoesInterativos != null)
            {
                var botoesAdicionar = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoExibirTrabalho,
                null,
                null,
                null,
                null,
                botaoPowerGeo

             };


                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botoesAdicionar);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoExibirTrabalho,
                null,
                null,
                null,
                null,
                botaoPowerGeo

             });
            }
        }

        /// <summary>
        /// Report layout, identical to the operation layout.
        /// </summary>
        private void CriarBarraDireitaRelatorio()
        {
            if (BarraTelas?.BotoesInterativos != null)
            {
                var botoesAdicionar = new List<ModeloApresentacaoBotaoInterativo>
            {
                null,
                null,
                null,
                null,
                null,
                botaoPowerGeo

             };


                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botoesAdicionar);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
            {
                null,
                null,
                null,
                null,
                null,
                botaoPowerGeo

             });
            }
        }

        /// <summary>
        /// Five slots: start, finish, two empty, then power. The change handler never rebuilds this
        /// layout, so the Nenhum bar keeps it.
        /// </summary>
        private void CriarBarraDireitaNavegacaoNenhum()
        {
            if (BarraTelas?.BotoesInterativos != null)
            {
                var botoesAdicionar = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoInicializarNenhum,
                botaoFinalizarNenhum,
                null,
                null,
                botaoPowerNenhum

             };


                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botoesAdicionar);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoInicializarNenhum,
                botaoFinalizarNenhum,
                null,
                null,
                botaoPowerNenhum

             });
            }
        }

        /// <summary>
        /// Left bar with seven slots: configuration, operation, navigation, report, two empty, then
        /// exit. It is built once in the constructor.
        /// </summary>
        private void CriarBarraGrupoTelasEsquerda()
        {
            BarraGrupoTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
            {

                botaoConfiguracao,
                botaoOperacao,
                botaoNavegacao,
                botaoRelatorio,
                null,
                null,
                botaoSair

            });
        }

        /// <summary>
        /// Explicit interface member that exposes the page's own Title to the presenter handle.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
