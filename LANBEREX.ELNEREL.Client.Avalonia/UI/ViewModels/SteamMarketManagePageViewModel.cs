/*
 * Declares a page view model whose constructor is empty, so the page keeps no state of its own
 * here.
 */
using LANBEREX.Common.Security;
using LANBEREX.SteamClient.Models;
using LANBEREX.ELNEREL.UI.Views.Windows;
using System.Collections.Immutable;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// Steam市场管理页面视图模型
/// </summary>
public sealed partial class SteamMarketManagePageViewModel : ViewModelBase
{
    public SteamMarketManagePageViewModel()
    {
    }
}
