// Stand-in for the maker's Xamarin.Forms components (Solribex.Presentation.View.Components.XamarinForms.*): map, lightbar, tachometer, charts and GPS target, as views with their properties and no drawing.
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms.Georeferencing
{
    /// <summary> Mapa de formas: zoom, centralização e modos de navegação e perspectiva; mostra um resumo em texto. </summary>
    public class MapaShapeUI : ContentView
    {
        public static readonly BindableProperty PerspectiveModeProperty = BindableProperty.Create(
            nameof(PerspectiveMode), typeof(bool), typeof(MapaShapeUI), false, propertyChanged: Resumir);

        public static readonly BindableProperty NavigationModeProperty = BindableProperty.Create(
            nameof(NavigationMode), typeof(bool), typeof(MapaShapeUI), false, propertyChanged: Resumir);

        public static readonly BindableProperty ZoomProperty = BindableProperty.Create(
            nameof(Zoom), typeof(double), typeof(MapaShapeUI), 1d, propertyChanged: Resumir);

        private readonly Label resumo = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public MapaShapeUI()
        {
            Content = resumo;
            Atualizar();
        }

        public bool PerspectiveMode
        {
            get => (bool)GetValue(PerspectiveModeProperty);
            set => SetValue(PerspectiveModeProperty, value);
        }

        public bool NavigationMode
        {
            get => (bool)GetValue(NavigationModeProperty);
            set => SetValue(NavigationModeProperty, value);
        }

        /// <summary> Escala do mapa (1 = mapa inteiro). </summary>
        public double Zoom
        {
            get => (double)GetValue(ZoomProperty);
            set => SetValue(ZoomProperty, value);
        }

        /// <summary> Se o mapa está centrado no conjunto (vista aérea); deixa de estar ao aproximar ou afastar. </summary>
        public bool Centralizado { get; private set; } = true;

        public void ZoomIn()
        {
            Centralizado = false;
            Zoom *= 2;
        }

        public void ZoomOut()
        {
            Centralizado = false;
            Zoom = System.Math.Max(Zoom / 2, 1d / 64);
        }

        public void Centralize()
        {
            Centralizado = true;
            Zoom = 1;
            Atualizar();
        }

        protected static void Resumir(BindableObject bindable, object oldValue, object newValue)
        {
            ((MapaShapeUI)bindable).Atualizar();
        }

        protected virtual string Descrever()
        {
            return "Mapa";
        }

        protected static int Contar(object valor)
        {
            if (valor is ICollection colecao)
            {
                return colecao.Count;
            }

            var total = 0;
            if (valor is IEnumerable sequencia)
            {
                foreach (var _ in sequencia)
                {
                    total++;
                }
            }

            return total;
        }

        protected void Atualizar()
        {
            resumo.Text = string.Format(CultureInfo.InvariantCulture, "{0} ({1}, zoom {2:0.##}x{3})",
                Descrever(), PerspectiveMode ? "3D" : "2D", Zoom, Centralizado ? ", centralizado" : string.Empty);
        }
    }
}

namespace Solribex.Presentation.View.Components.XamarinForms.Maquina.Components
{
    using Solribex.Presentation.View.Components.XamarinForms.Georeferencing;

    /// <summary> Mapa da máquina: telemetria, veículos e implementos; o resumo conta veículos e grupos de pontos. </summary>
    public class MapaShapeMaquinaUI : MapaShapeUI
    {
        public static readonly BindableProperty ColecaoDeColecaoTelemetriaPontualProperty = Criar(nameof(ColecaoDeColecaoTelemetriaPontual));
        public static readonly BindableProperty ColecaoDeColecaoTelemetriaPontualResumidaProperty = Criar(nameof(ColecaoDeColecaoTelemetriaPontualResumida));
        public static readonly BindableProperty ColecaoDeColecaoTelemetriaContinuaProperty = Criar(nameof(ColecaoDeColecaoTelemetriaContinua));
        public static readonly BindableProperty ColecaoDeColecaoTelemetriaContinuaResumidaProperty = Criar(nameof(ColecaoDeColecaoTelemetriaContinuaResumida));
        public static readonly BindableProperty ColecaoDeColecaoTelemetriaIntermitenteProperty = Criar(nameof(ColecaoDeColecaoTelemetriaIntermitente));
        public static readonly BindableProperty ColecaoDeColecaoTelemetriaIntermitenteResumidaProperty = Criar(nameof(ColecaoDeColecaoTelemetriaIntermitenteResumida));
        public static readonly BindableProperty VeiculosProperty = Criar(nameof(Veiculos));
        public static readonly BindableProperty ImplementsProperty = Criar(nameof(Implements));

        public static readonly BindableProperty SelectedVehicleProperty = BindableProperty.Create(
            nameof(SelectedVehicle), typeof(object), typeof(MapaShapeMaquinaUI), null, BindingMode.TwoWay, propertyChanged: Resumir);

        public static readonly BindableProperty ShapeMapKdTreeProperty = BindableProperty.Create(
            nameof(ShapeMapKdTree), typeof(object), typeof(MapaShapeMaquinaUI), null, propertyChanged: Resumir);

        public static readonly BindableProperty BackgroundScaleXProperty = BindableProperty.Create(
            nameof(BackgroundScaleX), typeof(double), typeof(MapaShapeMaquinaUI), 1d);

        public static readonly BindableProperty BackgroundScaleYProperty = BindableProperty.Create(
            nameof(BackgroundScaleY), typeof(double), typeof(MapaShapeMaquinaUI), 1d);

        public IEnumerable ColecaoDeColecaoTelemetriaPontual { get => (IEnumerable)GetValue(ColecaoDeColecaoTelemetriaPontualProperty); set => SetValue(ColecaoDeColecaoTelemetriaPontualProperty, value); }

        public IEnumerable ColecaoDeColecaoTelemetriaPontualResumida { get => (IEnumerable)GetValue(ColecaoDeColecaoTelemetriaPontualResumidaProperty); set => SetValue(ColecaoDeColecaoTelemetriaPontualResumidaProperty, value); }

        public IEnumerable ColecaoDeColecaoTelemetriaContinua { get => (IEnumerable)GetValue(ColecaoDeColecaoTelemetriaContinuaProperty); set => SetValue(ColecaoDeColecaoTelemetriaContinuaProperty, value); }

        public IEnumerable ColecaoDeColecaoTelemetriaContinuaResumida { get => (IEnumerable)GetValue(ColecaoDeColecaoTelemetriaContinuaResumidaProperty); set => SetValue(ColecaoDeColecaoTelemetriaContinuaResumidaProperty, value); }

        public IEnumerable ColecaoDeColecaoTelemetriaIntermitente { get => (IEnumerable)GetValue(ColecaoDeColecaoTelemetriaIntermitenteProperty); set => SetValue(ColecaoDeColecaoTelemetriaIntermitenteProperty, value); }

        public IEnumerable ColecaoDeColecaoTelemetriaIntermitenteResumida { get => (IEnumerable)GetValue(ColecaoDeColecaoTelemetriaIntermitenteResumidaProperty); set => SetValue(ColecaoDeColecaoTelemetriaIntermitenteResumidaProperty, value); }

        public IEnumerable Veiculos { get => (IEnumerable)GetValue(VeiculosProperty); set => SetValue(VeiculosProperty, value); }

        public IEnumerable Implements { get => (IEnumerable)GetValue(ImplementsProperty); set => SetValue(ImplementsProperty, value); }

        public object SelectedVehicle { get => GetValue(SelectedVehicleProperty); set => SetValue(SelectedVehicleProperty, value); }

        public object ShapeMapKdTree { get => GetValue(ShapeMapKdTreeProperty); set => SetValue(ShapeMapKdTreeProperty, value); }

        public double BackgroundScaleX { get => (double)GetValue(BackgroundScaleXProperty); set => SetValue(BackgroundScaleXProperty, value); }

        public double BackgroundScaleY { get => (double)GetValue(BackgroundScaleYProperty); set => SetValue(BackgroundScaleYProperty, value); }

        protected override string Descrever()
        {
            var grupos = Contar(ColecaoDeColecaoTelemetriaPontual) + Contar(ColecaoDeColecaoTelemetriaContinua) + Contar(ColecaoDeColecaoTelemetriaIntermitente);
            return string.Format(CultureInfo.InvariantCulture, "Mapa: {0} veículos, {1} implementos, {2} grupos de telemetria",
                Contar(Veiculos), Contar(Implements), grupos);
        }

        private static BindableProperty Criar(string nome)
        {
            return BindableProperty.Create(nome, typeof(IEnumerable), typeof(MapaShapeMaquinaUI), null,
                propertyChanged: (b, o, n) => ((MapaShapeMaquinaUI)b).TrocarColecao(o, n));
        }

        private void TrocarColecao(object antiga, object nova)
        {
            if (antiga is System.Collections.Specialized.INotifyCollectionChanged observavelAntiga)
            {
                observavelAntiga.CollectionChanged -= AoMudarColecao;
            }

            if (nova is System.Collections.Specialized.INotifyCollectionChanged observavelNova)
            {
                observavelNova.CollectionChanged += AoMudarColecao;
            }

            Atualizar();
        }

        private void AoMudarColecao(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Atualizar();
        }
    }

    /// <summary> Barra de luzes de guia: distância até a linha, número da linha e seta acesa; mostra um resumo em texto. </summary>
    public class LightbarUI : ContentView
    {
        public static readonly BindableProperty DistanceProperty = Criar(nameof(Distance), typeof(double), 0d);
        public static readonly BindableProperty LineProperty = Criar(nameof(Line), typeof(int), 0);
        public static readonly BindableProperty PositionProperty = Criar(nameof(Position), typeof(int), 0);
        public static readonly BindableProperty ArrowSpacingProperty = Criar(nameof(ArrowSpacing), typeof(int), 30);
        public static readonly BindableProperty UseMeterProperty = Criar(nameof(UseMeter), typeof(bool), true);

        private readonly Label resumo = new Label { HorizontalTextAlignment = TextAlignment.Center };

        public LightbarUI()
        {
            Content = resumo;
            Atualizar();
        }

        public double Distance { get => (double)GetValue(DistanceProperty); set => SetValue(DistanceProperty, value); }

        public int Line { get => (int)GetValue(LineProperty); set => SetValue(LineProperty, value); }

        public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }

        public int ArrowSpacing { get => (int)GetValue(ArrowSpacingProperty); set => SetValue(ArrowSpacingProperty, value); }

        public bool UseMeter { get => (bool)GetValue(UseMeterProperty); set => SetValue(UseMeterProperty, value); }

        private static BindableProperty Criar(string nome, System.Type tipo, object padrao)
        {
            return BindableProperty.Create(nome, tipo, typeof(LightbarUI), padrao, propertyChanged: (b, o, n) => ((LightbarUI)b).Atualizar());
        }

        private void Atualizar()
        {
            var distancia = UseMeter
                ? Distance.ToString("0.00", CultureInfo.CurrentCulture) + " m"
                : (Distance * 100).ToString("0", CultureInfo.CurrentCulture) + " cm";
            resumo.Text = string.Format(CultureInfo.CurrentCulture, "Linha {0}: {1} (seta {2})", Line, distancia, Position);
        }
    }

    /// <summary> Tacômetro: ângulos e limites do mostrador (sem desenho). </summary>
    public class TachometerUI : ContentView
    {
        public static readonly BindableProperty MinAngleProperty = BindableProperty.Create(nameof(MinAngle), typeof(float), typeof(TachometerUI), 0f);
        public static readonly BindableProperty MaxAngleProperty = BindableProperty.Create(nameof(MaxAngle), typeof(float), typeof(TachometerUI), 360f);
        public static readonly BindableProperty MinLimitProperty = BindableProperty.Create(nameof(MinLimit), typeof(float), typeof(TachometerUI), 0f);
        public static readonly BindableProperty MaxLimitProperty = BindableProperty.Create(nameof(MaxLimit), typeof(float), typeof(TachometerUI), 100f);

        public float MinAngle { get => (float)GetValue(MinAngleProperty); set => SetValue(MinAngleProperty, value); }

        public float MaxAngle { get => (float)GetValue(MaxAngleProperty); set => SetValue(MaxAngleProperty, value); }

        public float MinLimit { get => (float)GetValue(MinLimitProperty); set => SetValue(MinLimitProperty, value); }

        public float MaxLimit { get => (float)GetValue(MaxLimitProperty); set => SetValue(MaxLimitProperty, value); }
    }

    /// <summary> Gráfico de barras (sem desenho). </summary>
    public class BarChartUI : ContentView
    {
    }

    /// <summary> Gráfico empilhado (sem desenho). </summary>
    public class StackedChartUI : ContentView
    {
    }
}

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public enum CentralizePointsMode
    {
        None
    }

    /// <summary> Alvo de precisão do GPS: as posições a desenhar em círculos concêntricos; mostra quantas há. </summary>
    public class TargetComponentKDTreeUI : ContentView
    {
        public static readonly BindableProperty PositionsToDrawListProperty = BindableProperty.Create(
            nameof(PositionsToDrawList), typeof(IEnumerable), typeof(TargetComponentKDTreeUI), null,
            propertyChanged: (b, o, n) => ((TargetComponentKDTreeUI)b).TrocarLista(o, n));

        public static readonly BindableProperty NumberOfCirclesProperty = BindableProperty.Create(
            nameof(NumberOfCircles), typeof(int), typeof(TargetComponentKDTreeUI), 5,
            propertyChanged: (b, o, n) => ((TargetComponentKDTreeUI)b).Atualizar());

        public static readonly BindableProperty PointRadiusProperty = BindableProperty.Create(
            nameof(PointRadius), typeof(double), typeof(TargetComponentKDTreeUI), 40d);

        public static readonly BindableProperty CentralizePointsModeProperty = BindableProperty.Create(
            nameof(CentralizePointsMode), typeof(CentralizePointsMode), typeof(TargetComponentKDTreeUI), CentralizePointsMode.None);

        private readonly Label resumo = new Label { HorizontalTextAlignment = TextAlignment.Center };

        public TargetComponentKDTreeUI()
        {
            Content = resumo;
            Atualizar();
        }

        public IEnumerable PositionsToDrawList { get => (IEnumerable)GetValue(PositionsToDrawListProperty); set => SetValue(PositionsToDrawListProperty, value); }

        public int NumberOfCircles { get => (int)GetValue(NumberOfCirclesProperty); set => SetValue(NumberOfCirclesProperty, value); }

        public double PointRadius { get => (double)GetValue(PointRadiusProperty); set => SetValue(PointRadiusProperty, value); }

        public CentralizePointsMode CentralizePointsMode { get => (CentralizePointsMode)GetValue(CentralizePointsModeProperty); set => SetValue(CentralizePointsModeProperty, value); }

        private void TrocarLista(object antiga, object nova)
        {
            if (antiga is System.Collections.Specialized.INotifyCollectionChanged observavelAntiga)
            {
                observavelAntiga.CollectionChanged -= AoMudarLista;
            }

            if (nova is System.Collections.Specialized.INotifyCollectionChanged observavelNova)
            {
                observavelNova.CollectionChanged += AoMudarLista;
            }

            Atualizar();
        }

        private void AoMudarLista(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Atualizar();
        }

        private void Atualizar()
        {
            var total = 0;
            if (PositionsToDrawList != null)
            {
                foreach (var _ in PositionsToDrawList)
                {
                    total++;
                }
            }

            resumo.Text = string.Format(CultureInfo.CurrentCulture, "Alvo GPS: {0} posições, {1} círculos", total, NumberOfCircles);
        }
    }
}
