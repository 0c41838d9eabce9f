using LANBEREX.SteamClient.Models;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// Steam 家庭共享管理：授权的设备，每次改动（停用、删除、排序）都写回 Steam 的配置
/// </summary>
public sealed class SteamFamilyShareManagePageViewModel : ViewModelBase
{
    public ObservableCollection<AuthorizedDevice> ListContent { get; } = new(ISteamService.Instance.GetAuthorizedDeviceList());

    public bool IsListEmpty => ListContent.Count == 0;

    public ICommand ItemDeleteCommand { get; }

    public SteamFamilyShareManagePageViewModel()
    {
        ItemDeleteCommand = ReactiveCommand.Create<AuthorizedDevice>(device => ListContent.Remove(device));
        // Any property change on a loaded device writes the whole list back.
        foreach (var device in ListContent)
            device.PropertyChanged += (_, _) => Save();
        // Removals and reorders also update the empty flag and save the whole list.
        ListContent.CollectionChanged += (_, _) =>
        {
            this.RaisePropertyChanged(nameof(IsListEmpty));
            Save();
        };
    }

    void Save() => ISteamService.Instance.UpdateAuthorizedDeviceList(ListContent);
}
