/*
 * Shows short notifications in the bottom-right corner of the main window. The notification
 * manager is cached together with the window it was built for, and it is rebuilt when the main
 * window changes. Nothing is shown while there is no main window.
 */
using Avalonia.Controls.Notifications;

namespace LANBEREX.ELNEREL.UI;

/// <summary>
/// 提示的图标
/// </summary>
public enum ToastIcon
{
    /// <summary>
    /// The values equal the NotificationType members, so Show can cast directly.
    /// </summary>
    Error = NotificationType.Error,
    Info = NotificationType.Information,
}

/// <summary>
/// 主窗口右下角短暂显示的提示
/// </summary>
public static class Toast
{
    static (Window Window, WindowNotificationManager Manager)? current;

    public static void Show(ToastIcon icon, string text)
    {
        if (MainWindow.Instance is not { } window)
            return;
        // Compares window references. Both the first call and a recreated main window create a new
        // manager.
        if (current?.Window != window)
        {
            current = (window, new(window) { Position = NotificationPosition.BottomRight });
            // 模板应用前显示的提示会丢失
            current.Value.Manager.ApplyTemplate();
        }
        current.Value.Manager.Show(new Notification(null, text, (NotificationType)icon));
    }
}
