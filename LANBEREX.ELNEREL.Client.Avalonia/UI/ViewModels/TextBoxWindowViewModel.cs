namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 输入一段文本的对话框
/// </summary>
public sealed class TextBoxWindowViewModel : ViewModelBase
{
    public enum TextBoxInputType
    {
        /// <summary>
        /// 普通文本
        /// </summary>
        Text,

        /// <summary>
        /// 密码（输入时显示掩码）
        /// </summary>
        Password,
    }

    public TextBoxInputType InputType { get; init; }

    /// <summary>
    /// 输入的文本
    /// </summary>
    public string? Value
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
}
