// Stand-in for the AvalonDock docking library (not served by any registry here), written from the
// program's calls: a DockingManager shows the panes of its layout side by side, each pane's panels
// as tabs. No dragging, floating or saved layouts.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock.Controls;
using Xceed.Wpf.AvalonDock.Layout;

namespace Xceed.Wpf.AvalonDock
{
	public class DockingManager : ContentControl
	{
		LayoutRoot _layout;

		public LayoutRoot Layout
		{
			get => _layout;
			set
			{
				_layout = value;
				_layout.changed = refresh;
				refresh();
			}
		}

		void refresh()
		{
			var g = new Grid();
			foreach (var pane in _layout.RootPanel?.Children.OfType<LayoutAnchorablePane>() ?? Enumerable.Empty<LayoutAnchorablePane>())
			{
				pane.changed = refresh;
				var tabs = new TabControl();
				foreach (var a in pane.Children)
				{
					(a.control.Parent as TabControl)?.Items.Remove(a.control);
					tabs.Items.Add(a.control);
				}
				Grid.SetColumn(tabs, g.ColumnDefinitions.Count);
				g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				g.Children.Add(tabs);
			}
			Content = g;
		}
	}
}

namespace Xceed.Wpf.AvalonDock.Layout
{
	public interface ILayoutPanelElement
	{
	}

	public class LayoutRoot
	{
		internal System.Action changed;
		LayoutPanel _root_panel;

		public LayoutPanel RootPanel
		{
			get => _root_panel;
			set
			{
				_root_panel = value;
				_root_panel.Children.CollectionChanged += (s, e) => changed?.Invoke();
				changed?.Invoke();
			}
		}
	}

	public class LayoutPanel : ILayoutPanelElement
	{
		public ObservableCollection<ILayoutPanelElement> Children { get; } = new ObservableCollection<ILayoutPanelElement>();
	}

	public class LayoutAnchorablePane : ILayoutPanelElement
	{
		internal System.Action changed;

		public ObservableCollection<LayoutAnchorable> Children { get; } = new ObservableCollection<LayoutAnchorable>();

		public LayoutAnchorablePane()
		{
			Children.CollectionChanged += (s, e) => changed?.Invoke();
		}
	}

	/// <summary>
	/// A panel: its title is the tab's header, its content the tab's content.
	/// </summary>
	public class LayoutAnchorable
	{
		internal readonly LayoutAnchorableControl control = new LayoutAnchorableControl();

		public string ContentId { get; set; }
		public bool CanClose { get; set; } = true;
		public bool CanFloat { get; set; } = true;
		public string Title { get => (string)control.Header; set => control.Header = value; }
		public object Content { get => control.Content; set => control.Content = value; }
	}
}

namespace Xceed.Wpf.AvalonDock.Controls
{
	/// <summary>
	/// The tab that shows a LayoutAnchorable.
	/// </summary>
	public class LayoutAnchorableControl : TabItem
	{
	}
}
