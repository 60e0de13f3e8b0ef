/*
 * Builds a canvas of three overlapping colored rectangles, attaches a BringToFrontBehavior to the
 * canvas, and shows the canvas in a window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Example
{
  public static class Program
  {
    /// <summary>
    /// WPF needs the UI thread to be single-threaded apartment.
    /// </summary>
    [STAThread]
    private static void Main()
    {
      Canvas canvas = new Canvas();
      Brush[] brushes = { Brushes.Red, Brushes.Green, Brushes.Blue };
      for (int i = 0; i < brushes.Length; i++)
      {
        Rectangle rectangle = new Rectangle { Width = 120, Height = 80, Fill = brushes[i] };
        // Steps of 40 across and 30 down are smaller than the 120×80 size, so the rectangles
        // overlap; for example, i=1 is placed at (60, 50).
        Canvas.SetLeft(rectangle, 20 + i * 40);
        Canvas.SetTop(rectangle, 20 + i * 30);
        canvas.Children.Add(rectangle);
      }
      Interaction.GetBehaviors(canvas).Add(new BringToFrontBehavior.BringToFrontBehavior());
      Window window = new Window { Title = "Click a rectangle", Width = 300, Height = 250, Content = canvas };
      new Application().Run(window);
    }
  }
}
