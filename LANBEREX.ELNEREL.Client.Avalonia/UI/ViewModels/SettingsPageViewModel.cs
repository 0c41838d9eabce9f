using Avalonia.Platform.Storage;
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 设置页
/// </summary>
public sealed class SettingsPageViewModel : ViewModelBase
{
    public static SettingsPageViewModel Instance { get; } = new();

    /// <summary>
    /// These texts are read from Strings on each access, so they are re-raised when resources
    /// change to show the new language.
    /// </summary>
    public SettingsPageViewModel() => ResourceService.Current.Changed.Subscribe(_ =>
    {
        this.RaisePropertyChanged(nameof(UIExpanderItemLanguage_Description));
        this.RaisePropertyChanged(nameof(UIExpanderItem3D_Description));
    });

    public string UIExpanderItemLanguage_Description => Strings.Settings_UI_LanguageTip;

    public string UIExpanderItem3D_Description => Strings.SettingsModules_3DTip;

    /// <summary>
    /// 启动时打开的页面
    /// </summary>
    public TabItemViewModel? SelectedStartPage
    {
        // Falls back to the first tab when the saved name matches none, and to null when there are
        // no tabs.
        get => IViewModelManager.Instance.MainWindow.TabItems.FirstOrDefault(t => t.Name == UISettings.StartDefaultPageName.Value)
            ?? IViewModelManager.Instance.MainWindow.TabItems.FirstOrDefault();
        set
        {
            // 选择框只在标签移动时清空，不清除设置
            if (value is null)
                return;
            UISettings.StartDefaultPageName.Value = value.Name;
            this.RaisePropertyChanged();
        }
    }

    public KeyValuePair<string, string> SelectLanguage
    {
        // Yields a default pair with a null key when the saved language is not listed.
        get => ResourceService.Languages.FirstOrDefault(l => l.Key == UISettings.Language.Value);
        set
        {
            UISettings.Language.Value = value.Key;
            this.RaisePropertyChanged();
        }
    }

    public KeyValuePair<string, string> SelectFont
    {
        // Fonts are matched and stored by their value, not their key.
        get => ResourceService.Fonts.FirstOrDefault(f => f.Value == UISettings.FontName.Value);
        set
        {
            UISettings.FontName.Value = value.Value;
            this.RaisePropertyChanged();
        }
    }

    /// <summary>
    /// 选择自定义背景图片
    /// </summary>
    public ICommand SelectImageCommand { get; } = ReactiveCommand.CreateFromTask(async () =>
    {
        var files = await MainWindow.Instance!.StorageProvider.OpenFilePickerAsync(new()
        {
            AllowMultiple = false,
            FileTypeFilter = [FilePickerFileTypes.ImageAll],
        });
        // A cancelled pick, or a file without a local path, leaves the saved path unchanged.
        if (files.Count > 0 && files[0].TryGetLocalPath() is { } path)
            UISettings.WindowBackgroundCustomImagePath.Value = path;
    });
}
