using Avalonia.Controls.Presenters;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using FluentAvalonia.UI.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

/// <summary>
/// 内容的加载状态：加载中显示进度环，否则显示内容；没有结果时在内容上显示提示文字
/// </summary>
public class ContentLoader : ContentControl
{
    public static readonly StyledProperty<bool> IsLoadingProperty =
        AvaloniaProperty.Register<ContentLoader, bool>(nameof(IsLoading));

    public static readonly StyledProperty<bool> IsShowNoResultTextProperty =
        AvaloniaProperty.Register<ContentLoader, bool>(nameof(IsShowNoResultText));

    public static readonly StyledProperty<string?> NoResultMessageProperty =
        AvaloniaProperty.Register<ContentLoader, string?>(nameof(NoResultMessage));

    public bool IsLoading
    {
        get => GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public bool IsShowNoResultText
    {
        get => GetValue(IsShowNoResultTextProperty);
        set => SetValue(IsShowNoResultTextProperty, value);
    }

    public string? NoResultMessage
    {
        get => GetValue(NoResultMessageProperty);
        set => SetValue(NoResultMessageProperty, value);
    }

    public ContentLoader()
    {
        Template = new FuncControlTemplate<ContentLoader>((loader, scope) =>
        {
            var loading = loader.GetObservable(IsLoadingProperty);
            var content = new ContentPresenter
            {
                Name = "PART_ContentPresenter",
                [!ContentPresenter.ContentProperty] = loader[!ContentProperty],
            }.RegisterInNameScope(scope);
            content.Bind(IsVisibleProperty, loading.Select(l => !l));
            var ring = new FAProgressRing
            {
                IsIndeterminate = true,
                Width = 48,
                Height = 48,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };
            ring.Bind(IsVisibleProperty, loading);
            var noResult = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!TextBlock.TextProperty] = loader[!NoResultMessageProperty],
            };
            noResult.Bind(IsVisibleProperty, loading.CombineLatest(loader.GetObservable(IsShowNoResultTextProperty), (l, show) => !l && show));
            return new Panel { Children = { content, ring, noResult } };
        });
    }
}
