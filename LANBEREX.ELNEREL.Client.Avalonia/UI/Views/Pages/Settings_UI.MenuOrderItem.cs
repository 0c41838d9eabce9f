/*
 * Builds one row for a menu-order list in code: a three-column grid holding an icon bound to the
 * item's Icon through an application converter, a text bound to Header, and a handle glyph on the
 * right. Bindings without a source resolve against the row's data context, which must expose Icon
 * and Header. Resources come from the running application.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;
using FluentAvalonia.UI.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class Settings_UI : UserControl
{
    private partial class MenuOrderItemBuilder
    {
        public static object BuildItem(IServiceProvider serviceProvider)
        {
            var item = new ListBoxItem();

            // Icon and handle take their natural width, and the name fills the remaining space.
            var grid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto"),
            };
            item.Content = grid;

            var icon = new FAImageIcon
            {
                Height = 24,
                Width = 24,
                Margin = new Thickness(8),
                VerticalAlignment = VerticalAlignment.Center,
            };
            // If the converter resource is missing, the as cast gives null and the binding runs
            // without a converter.
            icon.Bind(FAImageIcon.SourceProperty, new Binding("Icon")
            {
                Converter = GetResource("BitmapAssetValueConverter") as IValueConverter,
            });
            grid.Children.Add(icon);

            var name = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(name, 1);
            name.Bind(TextBlock.TextProperty, new Binding("Header"));
            grid.Children.Add(name);

            var handle = new Viewbox
            {
                Height = 18,
                Width = 18,
                Margin = new Thickness(8, 0, 8, 0),
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(handle, 2);
            grid.Children.Add(handle);

            var glyph = new FAFontIcon();
            // These pattern checks skip the assignment when a resource is absent or of another
            // type, so the glyph keeps its defaults.
            if (GetResource("SymbolThemeFontFamily") is FontFamily fontFamily)
            {
                glyph.FontFamily = fontFamily;
            }
            if (GetResource("Move") is string move)
            {
                glyph.Glyph = move;
            }
            handle.Child = glyph;

            return item;
        }

        static object? GetResource(string key)
        {
            // Gives null when no application is running.
            return Application.Current?.FindResource(key);
        }
    }
}
