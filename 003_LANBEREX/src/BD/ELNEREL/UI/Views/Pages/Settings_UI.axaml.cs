#if !Android
using FluentAvalonia.Core;
using FluentAvalonia.UI.Windowing;
#endif
using Avalonia.Input.Platform;
using Avalonia.Layout;
using BD.ELNEREL.UI.ViewModels;
using BD.ELNEREL.UI.ViewModels.Pages;
using WinClipboard = BD.ELNEREL.UI.Helpers.WinClipboard;
using static BD.ELNEREL.Services;
using Colors = System.Drawing.Color;

namespace BD.ELNEREL.UI.Views.Pages;

public partial class Settings_UI : UserControl
{
#if Android
    WrapPanel? Settings_Modules_ListBox_ItemsPanelRoot, Settings_Personalize_ListBox_ItemsPanelRoot;
#else
    public static WrapPanel Settings_Modules_ListBox_ItemsPanelRoot, Settings_Personalize_ListBox_ItemsPanelRoot;
#endif
}
