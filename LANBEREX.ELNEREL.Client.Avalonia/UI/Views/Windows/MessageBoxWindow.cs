/*
 * Shows a fixed-size message box and returns the clicked button with the input text. The box holds
 * a text input, or caller-supplied content in the input's place, above right-aligned OK and Cancel
 * buttons. InputAsync builds the window inside a MainWindowUiActivity scope that lasts until the
 * result is returned. It then shows the window as a dialog over the owner or, with no owner, as a
 * plain window whose Closed event ends the wait. A click closes the window with that button's
 * option and the text box's current text, and a null result becomes Cancel with no text.
 */
using Avalonia.Data;
using Avalonia.Layout;

namespace LANBEREX.ELNEREL.UI.Views.Windows;

/// <summary>
/// 对话框按钮
/// </summary>
public enum MessageBoxButtonOption
{
    OK,
    Cancel,
}

/// <summary>
/// 对话框内容
/// </summary>
public sealed class MessageBoxWindowOptions
{
    /// <summary>
    /// Shown twice: as the window title and as the text above the input.
    /// </summary>
    public string? Message { get; init; }

    /// <summary>
    /// 输入框的初始文本
    /// </summary>
    public string? InputBoxText { get; init; }

    /// <summary>
    /// 代替输入框显示的内容
    /// </summary>
    public Control? Content { get; init; }

    /// <summary>
    /// 显示输入框；为 <see langword="false"/> 时只显示消息
    /// </summary>
    public bool ShowInputBox { get; init; } = true;

    /// <summary>
    /// 输入框的掩码字符（输入密码时）
    /// </summary>
    public char PasswordChar { get; init; }
}

/// <summary>
/// 对话框结果
/// </summary>
public sealed record MessageBoxWindowResult(MessageBoxButtonOption Button, string? InputText);

/// <summary>
/// 消息对话框
/// </summary>
public sealed class MessageBoxWindow : Window
{
    /// <summary>
    /// Created even when options.Content replaces it, so each button can read input.Text; with
    /// replaced content it stays at InputBoxText.
    /// </summary>
    readonly TextBox input;

    MessageBoxWindow(MessageBoxWindowOptions options)
    {
        Title = options.Message;
        SizeToContent = SizeToContent.WidthAndHeight;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        CanResize = false;
        input = new TextBox { Text = options.InputBoxText, MinWidth = 300, IsVisible = options.ShowInputBox, PasswordChar = options.PasswordChar };
        // A non-null options.Content takes the input's slot, so ShowInputBox only matters when
        // Content is null.
        Content = new StackPanel
        {
            Margin = new Thickness(24),
            Spacing = 12,
            Children =
            {
                new TextBlock { Text = options.Message },
                options.Content ?? input,
                new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Spacing = 8,
                    Children =
                    {
                        Button("Res.OK", MessageBoxButtonOption.OK, isDefault: true),
                        Button("Res.Cancel", MessageBoxButtonOption.Cancel, isDefault: false),
                    },
                },
            },
        };
    }

    Button Button(string text, MessageBoxButtonOption option, bool isDefault)
    {
        // OK is the default button, pressed by Enter, and Cancel is the cancel button, pressed by
        // Escape.
        var button = new Button { IsDefault = isDefault, IsCancel = !isDefault, MinWidth = 80 };
        // The label is bound to a path on ResourceService.Current, such as Res.OK, so it follows
        // that source's change notifications.
        button.Bind(ContentProperty, new Binding(text) { Source = ResourceService.Current });
        button.Click += (_, _) => Close(new MessageBoxWindowResult(option, input.Text));
        return button;
    }

    /// <summary>
    /// 显示带输入框的对话框；关闭前主窗口不会释放到托盘
    /// </summary>
    public static async Task<MessageBoxWindowResult> InputAsync(MessageBoxWindowOptions options, Window? owner)
    {
        using var activity = MainWindowUiActivity.Enter();
        var window = new MessageBoxWindow(options);
        var result = owner is null
            ? await ShowAsync(window)
            : await window.ShowDialog<MessageBoxWindowResult?>(owner);
        return result ?? new(MessageBoxButtonOption.Cancel, null);
    }

    static Task<MessageBoxWindowResult?> ShowAsync(MessageBoxWindow window)
    {
        TaskCompletionSource<MessageBoxWindowResult?> closed = new();
        // TrySetResult lets a second Closed event pass without throwing.
        window.Closed += (_, _) => closed.TrySetResult(null);
        window.Show();
        return closed.Task;
    }
}
