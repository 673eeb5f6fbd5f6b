/*
 * Draws in two ways: a red Line shape kept on the canvas and reshaped in place by Button_Click,
 * and text plus blue lines drawn into a DrawingVisual that DrawDC turns into a bitmap for image1.
 * Each DrawDC call shifts the text one unit right.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace Wpf_graphics
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        Line line1;
        /// <summary>
        /// Grows on every DrawDC call and sets the text's x offset.
        /// </summary>
        int count = 0;

        public MainWindow()
        {
            InitializeComponent();

            line1 = new Line();
            line1.X1 = 300;
            line1.Y1 = 100;
            line1.X2 = 600;
            line1.Y2 = 50;
            line1.Stroke = Brushes.Red;
            line1.StrokeThickness = 4;
            // Because the Line stays on the canvas, later coordinate changes redraw it without
            // adding it again.
            canvas.Children.Add(line1);

            DrawDC();
        }

        void DrawDC()
        {
            FormattedText txt = new FormattedText(
            "Test of text",
            new System.Globalization.CultureInfo("en-us"),
            FlowDirection.LeftToRight,
            new Typeface(this.FontFamily, FontStyles.Normal,
                FontWeights.Normal, new FontStretch()),
            this.FontSize, this.Foreground);

            var drawingVisual = new DrawingVisual();
            var drawingContext = drawingVisual.RenderOpen();
            // The pre-increment runs before use, so the first call draws at x = 3, the next at 4.
            drawingContext.DrawText(txt, new Point(2 + ++count, 2));
            Pen pen1 = new Pen(Brushes.Blue, 4);
            drawingContext.DrawLine(pen1, new Point(20, 20), new Point(60, 20));
            drawingContext.DrawLine(pen1, new Point(20, 60), new Point(60, 60));
            drawingContext.DrawLine(pen1, new Point(22, 20), new Point(22, 60));
            drawingContext.DrawLine(pen1, new Point(58, 20), new Point(58, 60));
            // The drawing must be closed before Render, or the bitmap gets no content.
            drawingContext.Close();

            // At 120 DPI across and 96 down, each unit spans 1.25 pixels horizontally but one
            // vertically.
            var bitMap = new RenderTargetBitmap(180, 180, 120, 96,
                                                PixelFormats.Pbgra32);
            bitMap.Render(drawingVisual);
            // A new bitmap replaces the old one, so earlier text positions do not remain.
            image1.Source = bitMap;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Each click moves the end 5 left and 5 down, e.g. (600,50) to (595,55), with no
            // limit.
            line1.X2 -= 5;
            line1.Y2 += 5;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            DrawDC();
        }
    }
}
