/*
 * A shared dialog service. ShowTaskDialogAsync delegates to
 * AuthenticatorHomePageViewModel.InputAsync: it masks input for password view models and pre-fills
 * the current value. The value is replaced only when the user presses OK.
 */
namespace LANBEREX.ELNEREL.UI.ViewModels.Abstractions;

/// <summary>
/// 窗口管理：对话框
/// </summary>
public interface IWindowManager
{
    static IWindowManager Instance { get; } = new WindowManager();

    /// <summary>
    /// 以对话框询问一段文本（显示 <paramref name="viewModel"/> 的值，结果写回其中）；按确定时返回 <see langword="true"/>
    /// </summary>
    Task<bool> ShowTaskDialogAsync(TextBoxWindowViewModel viewModel, string title);

    sealed class WindowManager : IWindowManager
    {
        public async Task<bool> ShowTaskDialogAsync(TextBoxWindowViewModel viewModel, string title)
        {
            var text = await AuthenticatorHomePageViewModel.InputAsync(title, viewModel.InputType == TextBoxWindowViewModel.TextBoxInputType.Password, viewModel.Value);
            // Cancel gives null and leaves Value unchanged. OK with an empty box gives an empty
            // string, which is stored.
            if (text is null)
                return false;
            viewModel.Value = text;
            return true;
        }
    }
}
