/*
 * Builds the accelerator page's group and project controls in code instead of XAML. Each static
 * builder takes the XAML service provider and returns a new control tree that binds to whatever
 * DataContext it receives. BuildAcceleratorBorder makes a settings expander for one group: the
 * header shows the group's toggle, icon and name, and the body is a tree over its Projects. Each
 * tree node is built by BuildExpanderItemDockPanel. Resources are looked up through
 * StaticResourceExtension and applied only when they resolve to the expected type, so a missing
 * resource leaves the control's defaults.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Styling;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.UI.ViewModels;
using FASettingsExpander = FluentAvalonia.UI.Controls.FASettingsExpander;
using FASettingsExpanderItem = FluentAvalonia.UI.Controls.FASettingsExpanderItem;
using Image2 = LANBEREX.Avalonia8.Image2.Image2;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class AcceleratorPage : PageBase<AcceleratorPageViewModel>
{
    private partial class AcceleratorPageBuilders
    {
        public static object BuildTextBlockRoot(IServiceProvider serviceProvider)
        {
            var textBlock = new TextBlock();
            // A Binding with no path binds to the DataContext itself, so the item is shown through
            // its string form.
            textBlock.Bind(TextBlock.TextProperty, new Binding());
            return textBlock;
        }

        public static object BuildSettingsStackPanel(IServiceProvider serviceProvider)
        {
            var stackPanel = new StackPanel();
            // Template priority lets any local value set on this panel later still win over these
            // defaults.
            stackPanel.SetValue(StackPanel.OrientationProperty, Orientation.Vertical, BindingPriority.Template);
            // Spacing is applied only if the resource resolves to a double; otherwise the panel
            // keeps its default spacing.
            if (new StaticResourceExtension("SettingsSpacing").ProvideValue(serviceProvider) is double spacing)
                stackPanel.SetValue(StackPanel.SpacingProperty, spacing, BindingPriority.Template);
            return stackPanel;
        }

        public static object BuildAcceleratorBorder(IServiceProvider serviceProvider)
        {
            var border = new Border();
            var expander = new FASettingsExpander
            {
                IsClickEnabled = false,
            };
            border.Child = expander;

            var header = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 10d,
            };
            expander.Header = header;

            var enableCheckBox = new CheckBox();
            header.Children.Add(enableCheckBox);
            // IsChecked binds TwoWay by default, writing the toggle state back to IsEnable.
            enableCheckBox.Bind(ToggleButton.IsCheckedProperty, new Binding("IsEnable"));

            var icon = new Image2
            {
                Width = 30d,
                Height = 30d,
                VerticalAlignment = VerticalAlignment.Center,
            };
            header.Children.Add(icon);
            // High-quality interpolation keeps the icon smooth when a larger bitmap is scaled down
            // to 30 by 30.
            RenderOptions.SetBitmapInterpolationMode(icon, BitmapInterpolationMode.HighQuality);
            icon.Bind(Image2.SourceProperty, new Binding("EditIcon"));
            // UniformToFill covers the whole square and crops the longer side of non-square icons.
            icon.Stretch = Stretch.UniformToFill;

            var nameBlock = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
            };
            header.Children.Add(nameBlock);
            nameBlock.Bind(TextBlock.TextProperty, new Binding("Name"));

            var expanderItem = new FASettingsExpanderItem();
            expander.Items.Add(expanderItem);
            // The item theme is replaced only when the resource is a ControlTheme.
            if (new StaticResourceExtension("SettingsExpanderItem2").ProvideValue(serviceProvider) is ControlTheme theme)
                expanderItem.Theme = theme;

            var treeView = new TreeView();
            expanderItem.Content = treeView;
            treeView.Bind(ItemsControl.ItemsSourceProperty, new Binding("Projects"));
            treeView.SelectionMode = SelectionMode.Single;
            // Children supplies each node's sub-nodes, so the same template repeats at every
            // depth. The lambda ignores its own argument and reuses the serviceProvider captured
            // here. It builds a fresh dock panel and name scope for every node.
            treeView.ItemTemplate = new TreeDataTemplate
            {
                DataType = typeof(AccelerateProjectDTO),
                ItemsSource = new Binding("Children"),
                Content = new Func<IServiceProvider?, object?>(_ =>
                    new TemplateResult<Control>((Control)BuildExpanderItemDockPanel(serviceProvider), new NameScope())),
            };

            return border;
        }

        public static object BuildExpanderItemDockPanel(IServiceProvider serviceProvider)
        {
            var dockPanel = new DockPanel
            {
                Margin = new Thickness(8d, 0d, 8d, 0d),
            };

            // The project name is placed inside the checkbox as its content, so clicking the name
            // also toggles IsEnable.
            var enableCheckBox = new CheckBox
            {
                HorizontalAlignment = HorizontalAlignment.Left,
            };
            dockPanel.Children.Add(enableCheckBox);
            DockPanel.SetDock(enableCheckBox, Dock.Left);
            enableCheckBox.Bind(ToggleButton.IsCheckedProperty, new Binding("IsEnable"));

            var nameBlock = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
            };
            enableCheckBox.Content = nameBlock;
            nameBlock.Bind(TextBlock.TextProperty, new Binding("Name"));

            var itemBlock = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
            };
            // The checkbox is docked left, and this text block is the last child, so it takes the
            // remaining width. Its right alignment pushes the text to the far edge.
            dockPanel.Children.Add(itemBlock);
            DockPanel.SetDock(itemBlock, Dock.Right);
            // Only the first entry of the node's Items collection is shown.
            itemBlock.Bind(TextBlock.TextProperty, new Binding("Items[0]"));

            return dockPanel;
        }

        public static object BuildSeparatorStackPanel(IServiceProvider serviceProvider)
        {
            var stackPanel = new StackPanel
            {
                Margin = new Thickness(10d, 10d, 10d, 10d),
            };

            var dockPanel = new DockPanel();
            stackPanel.Children.Add(dockPanel);

            var nameBlock = new TextBlock();
            dockPanel.Children.Add(nameBlock);
            nameBlock.Bind(TextBlock.TextProperty, new Binding("Name"));

            var separator = new Separator();
            stackPanel.Children.Add(separator);
            // The Separator class lets styles that select on that class restyle this line.
            separator.Classes.Add("Separator");

            return stackPanel;
        }
    }
}
