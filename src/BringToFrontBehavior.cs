/*
 * Attaches to a Panel and, once it loads, makes a left click on any child raise that child above
 * its siblings by rewriting every child's Canvas.ZIndex. The clicked child takes the highest index
 * found, while all children are first lowered by one.
 */
using System;
using System.Windows.Interactivity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BringToFrontBehavior
{
  public class BringToFrontBehavior : Behavior<Panel>
  {
    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.Loaded += AssociatedObject_Loaded;
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.Loaded -= AssociatedObject_Loaded;
      foreach (UIElement child in AssociatedObject.Children)
      {
        child.RemoveHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(child_MouseLeftButtonDown));
      }
    }

    private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
    {
      foreach (UIElement child in AssociatedObject.Children)
      {
        // Removing first keeps a repeated Loaded from attaching the handler twice; the true
        // argument still delivers clicks already marked handled.
        child.RemoveHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(child_MouseLeftButtonDown));
        child.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(child_MouseLeftButtonDown), true);
      }
    }

    private void child_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      BringToFront(sender);
      e.Handled = true;
    }

    private void BringToFront(object sender)
    {
      Panel parent = (Panel)((FrameworkElement)sender).Parent;
      int highest = getHighestValue(parent);

      for (int i = 0; i < parent.Children.Count; i++)
        if (sender.Equals(parent.Children[i]))
          parent.Children[i].SetValue(Canvas.ZIndexProperty, highest);
    }

    /// <summary>
    /// Returns the largest index, never below 0, and lowers every child by one as it scans; e.g.
    /// indexes 0, 2, 5 become -1, 1, 4 and 5 is returned.
    /// </summary>
    private int getHighestValue(Panel parent)
    {
      int highest = 0;
      foreach (UIElement child in parent.Children)
      {
        int zIndex = (int)child.GetValue(Canvas.ZIndexProperty);
        if (zIndex > highest)
          highest = zIndex;
        child.SetValue(Canvas.ZIndexProperty, zIndex - 1);
      }
      return highest;
    }
  }
}
