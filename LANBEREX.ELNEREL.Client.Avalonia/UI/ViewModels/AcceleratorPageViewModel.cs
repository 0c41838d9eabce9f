/*
 * Accelerator page view model that exposes the shared project groups and a localised title.
 * Skip(1) drops the value emitted at subscription, so TitleBarName is raised again only when the
 * language resources change.
 */
using LANBEREX.ELNEREL.Models;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 网络加速页
/// </summary>
public sealed class AcceleratorPageViewModel : ViewModelBase
{
    public AcceleratorPageViewModel()
    {
        ResourceService.Current.WhenAnyValue(x => x.Res).Skip(1).Subscribe(_ => this.RaisePropertyChanged(nameof(TitleBarName)));
    }

    public string TitleBarName => Strings.Accelerator;

    /// <summary>
    /// 加速项目组
    /// </summary>
    public ObservableCollection<AccelerateProjectGroupDTO> Groups => AccelerateProjectService.Groups;
}
