using System.Collections;
using Avalonia.Interactivity;
using Avalonia.VisualTree;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

/// <summary>
/// 拖拽条目调整 <see cref="ItemsControl"/> 的顺序，条目在其 ItemsSource 列表中移动
/// </summary>
public static class DraggableOrder
{
    public static readonly AttachedProperty<bool> IsEnabledProperty =
        AvaloniaProperty.RegisterAttached<ItemsControl, bool>("IsEnabled", typeof(DraggableOrder));

    /// <summary>
    /// 正在拖拽的条目序号，未拖拽时为 -1
    /// </summary>
    static readonly AttachedProperty<int> DragIndexProperty =
        AvaloniaProperty.RegisterAttached<ItemsControl, int>("DragIndex", typeof(DraggableOrder), -1);

    static DraggableOrder()
    {
        IsEnabledProperty.Changed.AddClassHandler<ItemsControl>((items, e) =>
        {
            if (e.GetNewValue<bool>())
            {
                items.AddHandler(InputElement.PointerPressedEvent, OnPointerPressed, RoutingStrategies.Tunnel);
                items.AddHandler(InputElement.PointerMovedEvent, OnPointerMoved, RoutingStrategies.Tunnel);
                items.AddHandler(InputElement.PointerReleasedEvent, OnPointerReleased, RoutingStrategies.Tunnel);
            }
            else
            {
                items.RemoveHandler(InputElement.PointerPressedEvent, OnPointerPressed);
                items.RemoveHandler(InputElement.PointerMovedEvent, OnPointerMoved);
                items.RemoveHandler(InputElement.PointerReleasedEvent, OnPointerReleased);
            }
        });
    }

    public static bool GetIsEnabled(ItemsControl items) => items.GetValue(IsEnabledProperty);

    public static void SetIsEnabled(ItemsControl items, bool value) => items.SetValue(IsEnabledProperty, value);

    static void OnPointerPressed(object? sender, PointerPressedEventArgs e)
    {
        var items = (ItemsControl)sender!;
        if (!e.GetCurrentPoint(items).Properties.IsLeftButtonPressed || e.Source is not Visual source)
            return;
        var container = items.GetRealizedContainers().FirstOrDefault(c => c == source || c.IsVisualAncestorOf(source));
        // 按在条目中的按钮（含开关）上是点击它，不是拖拽
        if (container is null || source.FindAncestorOfType<Button>(includeSelf: true) is { } button && container.IsVisualAncestorOf(button))
            return;
        items.SetValue(DragIndexProperty, items.IndexFromContainer(container));
    }

    static void OnPointerMoved(object? sender, PointerEventArgs e)
    {
        var items = (ItemsControl)sender!;
        var from = items.GetValue(DragIndexProperty);
        if (from < 0 || items.ItemsSource is not IList list)
            return;
        var target = items.GetRealizedContainers()
            .FirstOrDefault(c => c.Bounds.Contains(e.GetPosition((Visual?)c.GetVisualParent())));
        var to = target is null ? -1 : items.IndexFromContainer(target);
        if (to < 0 || to == from)
            return;
        // 开始移动条目时才捕获指针（按下时捕获会让单击、双击落在列表而不是条目上），条目移走后拖拽仍由列表接收
        e.Pointer.Capture(items);
        var item = list[from];
        list.RemoveAt(from);
        list.Insert(to, item);
        items.SetValue(DragIndexProperty, to);
    }

    static void OnPointerReleased(object? sender, PointerReleasedEventArgs e)
    {
        var items = (ItemsControl)sender!;
        if (items.GetValue(DragIndexProperty) < 0)
            return;
        items.SetValue(DragIndexProperty, -1);
        e.Pointer.Capture(null);
    }
}
