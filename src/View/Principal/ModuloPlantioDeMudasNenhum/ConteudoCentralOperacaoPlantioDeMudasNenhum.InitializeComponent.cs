/*
 * Builds this view's layout in code. An outer proportional grid holds header labels and six framed
 * cards, each with its own inner grid, and the finished grid becomes the view's Content. The
 * helpers place children by row and column and turn size strings into grid definitions.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum
{
    public partial class ConteudoCentralOperacaoPlantioDeMudasNenhum : ContentView
    {
        private void InitializeComponent()
        {
            var corTexto = Color.FromRgb(50, 50, 50);
            var corCartao = Color.FromRgb(250, 250, 250);

            Resources.Add("VelocidadeParaStringConverter", new ConverterVelocidadeParaString());

            var grade = new ProportionalGrid
            {
                BackgroundColor = Color.FromRgb(239, 239, 239),
                ColumnDefinitions = Colunas("14*, 19*, 315*, 23*, 315*, 23*, 315*, 15*"),
                RowDefinitions = Linhas("20*, 36*, 05*, 28*, 22*, 36*, 05*, 28*, 22*, 152*, 21*, 180.5*, 12*, 180.5*, 20*")
            };

            Posicionar(grade, new ProportionalLabel
            {
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Safra",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 1, 2);

            Posicionar(grade, new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 3, 2);

            Posicionar(grade, new ProportionalLabel
            {
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Trabalho",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 5, 2);

            Posicionar(grade, new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 7, 2);

            // Velocidade
            var gradeVelocidade = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("19*, 11*, 22*, 02*, 76*, 53*, 38*, 02*, 76* , 30*"),
                RowDefinitions = Linhas("17*, 23*, 23*, 38*, 12.5*, 24*, 13*")
            };
            Posicionar(gradeVelocidade, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Velocidade",
                TextColor = corTexto
            }, 1, 1, colunas: 4);
            Posicionar(gradeVelocidade, new ImageSolribex(), 3, 2);
            Posicionar(gradeVelocidade, new ProportionalLabel
            {
                FormattedText = new FormattedString
                {
                    Spans = { new Span { FontAttributes = FontAttributes.Bold, FontSize = 20, Text = " km", TextColor = corTexto } }
                }
            }, 3, 4);
            Posicionar(gradeVelocidade, new ImageSolribex(), 3, 6);
            Posicionar(gradeVelocidade, new ProportionalLabel
            {
                FormattedText = new FormattedString
                {
                    Spans = { new Span { FontAttributes = FontAttributes.Bold, FontSize = 20, Text = " km", TextColor = corTexto } }
                }
            }, 3, 8);
            Posicionar(gradeVelocidade, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Média",
                TextColor = corTexto
            }, 5, 2, colunas: 3);
            Posicionar(gradeVelocidade, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Máxima",
                TextColor = corTexto
            }, 5, 6, colunas: 3);
            Posicionar(grade, new ProportionalFrame
            {
                BackgroundColor = corCartao,
                CornerRadius = 10f,
                HasShadow = true,
                Content = gradeVelocidade
            }, 9, 1, colunas: 2);

            // Rendimento
            var gradeRendimento = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("16.17*, 22.83*, 85.17*, 150.83*, 40*"),
                RowDefinitions = Linhas("15*, 21*, 5.53*, 01*, 14*, 137*, 26*, 143*, 11*")
            };
            Posicionar(gradeRendimento, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Rendimento",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 1, 1, colunas: 2);
            Posicionar(gradeRendimento, new Line { BackgroundColor = corTexto }, 3, 1, colunas: 2);
            Posicionar(grade, new ProportionalFrame
            {
                CornerRadius = 10f,
                HasShadow = true,
                Content = gradeRendimento
            }, 11, 1, 3, 2);

            // Contorno
            var gradeContorno = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("19*, 99*, 176*, 21*"),
                RowDefinitions = Linhas("17*, 19*, 5.53*, 01*, 32*, 25*, 05*, 25*, 28*")
            };
            Posicionar(gradeContorno, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Contorno",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 1, 1);
            Posicionar(gradeContorno, new Line { BackgroundColor = corTexto }, 3, 1);
            Posicionar(gradeContorno, new ProportionalLabel
            {
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { FontSize = 20, Text = "Área Total: ", TextColor = corTexto },
                        new Span { FontAttributes = FontAttributes.Bold, FontSize = 22, Text = " Ha", TextColor = corTexto }
                    }
                }
            }, 5, 1, colunas: 2);
            Posicionar(gradeContorno, new ProportionalLabel
            {
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { FontSize = 20, Text = "Distância Trabalhada: ", TextColor = corTexto },
                        new Span { FontAttributes = FontAttributes.Bold, FontSize = 22, Text = " m", TextColor = corTexto }
                    }
                }
            }, 7, 1, colunas: 2);
            Posicionar(grade, new ProportionalFrame
            {
                BackgroundColor = corCartao,
                CornerRadius = 10f,
                Content = gradeContorno
            }, 1, 4, linhas: 7);

            // Alarmes
            var gradeAlarmes = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("19*, 99*, 68*, 68*, 61*"),
                RowDefinitions = Linhas("17*, 19*, 5.53*, 01*, 10*, 18*, 33*, 10*, 22*")
            };
            Posicionar(gradeAlarmes, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Alarmes",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 1, 1);
            Posicionar(gradeAlarmes, new Line { BackgroundColor = corTexto }, 3, 1);
            Posicionar(gradeAlarmes, new ListView(), 5, 1, linhas: 3);
            Posicionar(gradeAlarmes, new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 50,
                TextColor = corTexto
            }, 4, 3, linhas: 3);
            Posicionar(grade, new ProportionalFrame
            {
                BackgroundColor = corCartao,
                CornerRadius = 10f,
                Content = gradeAlarmes
            }, 9, 4);

            // Linha guia
            var gradeLinhaGuia = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("16*, 64*, 50*, 56*, 65*, 49*, 18*"),
                RowDefinitions = Linhas("17*, 19*, 5.53*, 01*, 31*, 20*, 37*, 65*, 44*, 116*, 18*")
            };
            Posicionar(gradeLinhaGuia, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Linha",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 1, 1);
            Posicionar(gradeLinhaGuia, new Line { BackgroundColor = corTexto }, 3, 1);
            Posicionar(gradeLinhaGuia, new ProportionalLabel
            {
                FontSize = 19,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Selecionado:",
                TextColor = corTexto,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            }, 5, 1, 2, 2);
            Posicionar(gradeLinhaGuia, new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.End,
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 5, 4, 2, 2);
            Posicionar(gradeLinhaGuia, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Distância da linha guia:",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 7, 1, 1, 2);
            Posicionar(gradeLinhaGuia, new ProportionalLabel
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans = { new Span { FontAttributes = FontAttributes.Bold, FontSize = 50, Text = " m", TextColor = corTexto } }
                }
            }, 7, 4, colunas: 2);
            Posicionar(gradeLinhaGuia, new BarChartUI { BackgroundColor = Color.Red }, 9, 1, colunas: 5);
            Posicionar(grade, new ProportionalFrame
            {
                BackgroundColor = corCartao,
                CornerRadius = 10f,
                Content = gradeLinhaGuia
            }, 11, 4, linhas: 3);

            // Áreas
            var gradeAreas = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("19*, 35*, 23*, 183*, 55*"),
                RowDefinitions = Linhas("24*, 19*, 04*, 01*, 49*, 36*, 09*, 28*, 69*, 36*, 10*, 28*, 69*, 37*, 09*, 40*, 46*")
            };
            Posicionar(gradeAreas, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Linha",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 1, 1, colunas: 2);
            Posicionar(gradeAreas, new Line { BackgroundColor = corTexto }, 3, 1, colunas: 2);
            Posicionar(gradeAreas, new ProportionalLabel
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans = { new Span { FontSize = 38, Text = "Ha", TextColor = corTexto } }
                }
            }, 5, 2, colunas: 2);
            Posicionar(gradeAreas, new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 30,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Percorrido",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 7, 2, colunas: 3);
            Posicionar(gradeAreas, new ProportionalLabel
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans = { new Span { FontSize = 38, Text = "Ha", TextColor = corTexto } }
                }
            }, 9, 2, colunas: 2);
            Posicionar(gradeAreas, new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 30,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Sem Percorrer",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 11, 2, colunas: 3);
            Posicionar(gradeAreas, new ProportionalLabel
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans = { new Span { FontSize = 38, Text = "Ha", TextColor = corTexto } }
                }
            }, 13, 2, colunas: 2);
            Posicionar(gradeAreas, new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 30,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Sobreaplicada",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 15, 2, colunas: 3);
            Posicionar(grade, new ProportionalFrame
            {
                BackgroundColor = corCartao,
                CornerRadius = 10f,
                Content = gradeAreas
            }, 1, 6, linhas: 11);

            // Tempo
            var gradeTempo = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("18*, 64*, 214*, 19*"),
                RowDefinitions = Linhas("18*,20*, 04*, 01*,20* , 115*, 23*")
            };
            Posicionar(gradeTempo, new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Tempo",
                TextColor = corTexto,
                VerticalTextAlignment = TextAlignment.Center
            }, 1, 1);
            Posicionar(gradeTempo, new Line { BackgroundColor = corTexto }, 3, 1);
            Posicionar(gradeTempo, new StackedChartUI(), 5, 1, colunas: 2);
            Posicionar(grade, new ProportionalFrame
            {
                BackgroundColor = corCartao,
                CornerRadius = 10f,
                Content = gradeTempo
            }, 13, 6);

            Content = grade;
        }

        private static void Posicionar(Grid grade, Xamarin.Forms.View elemento, int linha, int coluna, int linhas = 1, int colunas = 1)
        {
            Grid.SetRow(elemento, linha);
            Grid.SetColumn(elemento, coluna);
            // A span of 1 is the grid default, so only wider spans are set.
            if (linhas != 1)
            {
                Grid.SetRowSpan(elemento, linhas);
            }
            if (colunas != 1)
            {
                Grid.SetColumnSpan(elemento, colunas);
            }
            grade.Children.Add(elemento);
        }

        private static ColumnDefinitionCollection Colunas(string definicao)
        {
            // Parses comma-separated sizes such as "14*, 19*" with the same converter XAML uses
            // for this property.
            return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static RowDefinitionCollection Linhas(string definicao)
        {
            return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }
    }
}
