/*
 * Backs the modules settings page. It reads the bundled Modules.json catalog and builds the
 * module, personalize, panel and community lists from saved settings or that catalog, plus a
 * category-filtered view of the personalize list. Commands change items or their order and then
 * call Refresh, which writes all four lists back to ModuleSettings and raises the counts and the
 * panel preview. The toggles read and write settings directly, and a change of language or of
 * those settings re-raises every binding.
 */
using System.Text.Json;
using Avalonia.Collections;
using Avalonia.Input.Platform;
using Avalonia.Platform;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.UI.ViewModels.Pages;

/// <summary>
/// 模块设置页：模块、个性化、界面、面板系统与社区模块
/// </summary>
public sealed class Settings_UIPageViewModel : ViewModelBase
{
    /// <summary>
    /// A shared instance; the constructor is public, so any further instance loads the catalog and
    /// subscribes on its own.
    /// </summary>
    public static Settings_UIPageViewModel Instance { get; } = new();

    /// <summary>
    /// 程序自带的数据（UI/Data/Modules.json）：模块、个性化项、面板与社区模块目录
    /// </summary>
    sealed record ModulesData(ModuleItem[] Modules, ModuleItem[] Personalize, ModuleItem[] Panels, ModuleItem[] Community);

    /// <summary>
    /// The catalog is read once in the constructor and is later used for categories, the total
    /// community count and lookups of pasted links.
    /// </summary>
    readonly ModulesData data;

    public Settings_UIPageViewModel()
    {
        // The asset stream is disposed right after deserializing, and the null-forgiving operator
        // assumes the bundled file holds an object.
        using (var stream = AssetLoader.Open(new Uri("avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Data/Modules.json")))
            data = JsonSerializer.Deserialize<ModulesData>(stream)!;
        // A saved list replaces the catalog list only when the setting is non-null. Community
        // modules have no catalog fallback and start from the saved list alone.
        Modules = [.. ModuleSettings.Modules.Value ?? data.Modules];
        Personalize = [.. ModuleSettings.Personalize.Value ?? data.Personalize];
        Settings_Expander_PannelSystem_ListBox_Items = [.. ModuleSettings.Panels.Value ?? data.Panels];
        Community_Modules = [.. ModuleSettings.CommunityModules.Value];
        // Categories come from both the personalize and community catalog entries. Null categories
        // are dropped and duplicates removed, keeping first-seen order.
        Settings_Catagory = [.. data.Personalize.Concat(data.Community).Select(p => p.Category).OfType<string>().Distinct()];
        // The filter is rebuilt on every change of the selected categories, and once now so
        // PersonalizeView is filled before any selection exists.
        Settings_Catagory_SelectedItems.CollectionChanged += (_, _) => FilterPersonalize();
        FilterPersonalize();

        // 语言或设置（如重新加载设置文件）变更时，刷新全部绑定
        new ReactiveObject[] { ResourceService.Current, UISettings.Language, UISettings.WindowBackgroundCustomImage, ModuleSettings.Is3D, ModuleSettings.MultiSelect, ModuleSettings.DragCross }
            .Select(o => o.Changed).Merge().Subscribe(_ => this.RaisePropertyChanged(string.Empty));

        Settings_Modules_SelectAll_Command = ReactiveCommand.Create(() => SelectAll(Modules));
        Settings_Personalize_SelectAll_Command = ReactiveCommand.Create(() => SelectAll(PersonalizeView));
        Settings_Expander_PannelSystem_ListBox_SelectAll_Command = ReactiveCommand.Create(() => SelectAll(Settings_Expander_PannelSystem_ListBox_Items));
        Settings_Community_list_SelectAll_Command = ReactiveCommand.Create(() => SelectAll(Community_Modules));
        UsualSettings_Items_Enable = ReactiveCommand.Create(() => SetEnabled(true));
        UsualSettings_Items_Disable = ReactiveCommand.Create(() => SetEnabled(false));
        ModulesDropCommand = ReactiveCommand.Create(Refresh);
        Settings_ListBox_Drop = ReactiveCommand.Create(Refresh);
        Personalize_DropCommand = ReactiveCommand.Create(() =>
        {
            // 筛选后的列表拖拽排序后，按新顺序填回完整列表中这些项的位置
            int i = 0;
            // Example: Personalize [A,B,C,D] with the view [B,D] dragged to [D,B]. The slots of B
            // and D (1 and 3) receive D, then B, giving [A,D,C,B]; items outside the filter keep
            // their places.
            for (int k = 0; k < Personalize.Count; k++)
                if (PersonalizeView.Contains(Personalize[k]))
                    Personalize[k] = PersonalizeView[i++];
            Refresh();
        });
        ListViewItemDragOverContextMenu_MenuItem_Moveup_Command = ReactiveCommand.Create(() => MovePanels(-1));
        ListViewItemDragOverContextMenu_MenuItem_Movedown_Command = ReactiveCommand.Create(() => MovePanels(1));
        // Double tap uses the same command object, so it moves the selected panels up.
        ListBoxItem_DoubleTappedCommand = ListViewItemDragOverContextMenu_MenuItem_Moveup_Command;
        // The predicate limits which catalog entries may be pasted: entries without a category go
        // into Modules, entries with one into Personalize, and any entry into the community list.
        Modules_BtnImportLink_Command = ReactiveCommand.CreateFromTask(() => InstallFromClipboardAsync(Modules, m => m.Category is null));
        Personalize_Btn_Import_Command = ReactiveCommand.CreateFromTask(() => InstallFromClipboardAsync(Personalize, m => m.Category is not null));
        CommunityMoudles_Item_CommandPasteInstall = ReactiveCommand.CreateFromTask(() => InstallFromClipboardAsync(Community_Modules, _ => true));
        MultipleSettings_MenuItem_SetMaxNumberOfOpenings_Command = ReactiveCommand.CreateFromTask(async () =>
        {
            var result = await MessageBoxWindow.InputAsync(new()
            {
                Message = MultipleSettings_MenuItem_SetMaxNumberOfOpenings_Tip,
                InputBoxText = ModuleSettings.MaxNumberOfOpenings.Value.ToString(),
            }, MainWindow.Instance);
            // Only OK with a positive integer changes the limit; anything else leaves it as it
            // was.
            if (result.Button == MessageBoxButtonOption.OK && int.TryParse(result.InputText, out var count) && count > 0)
                ModuleSettings.MaxNumberOfOpenings.Value = count;
        });
        UIContextMenu_MenuItem_ResetDefault_Command = ReactiveCommand.Create(() =>
        {
            // Resets only the UI toggles and the opening limit; the four lists and their order are
            // kept.
            UISettings.Language.Reset();
            UISettings.WindowBackgroundCustomImage.Reset();
            ModuleSettings.Is3D.Reset();
            ModuleSettings.MultiSelect.Reset();
            ModuleSettings.DragCross.Reset();
            ModuleSettings.MaxNumberOfOpenings.Reset();
        });
    }

    #region 列表

    /// <summary>
    /// 模块
    /// </summary>
    public ObservableCollection<ModuleItem> Modules { get; }

    /// <summary>
    /// 全部个性化项
    /// </summary>
    public ObservableCollection<ModuleItem> Personalize { get; }

    /// <summary>
    /// 选中类别下的个性化项（未选类别时为全部）
    /// </summary>
    public ObservableCollection<ModuleItem> PersonalizeView { get; } = [];

    /// <summary>
    /// 个性化项的类别
    /// </summary>
    public string[] Settings_Catagory { get; }

    public AvaloniaList<object> Settings_Catagory_SelectedItems { get; } = [];

    /// <summary>
    /// 面板系统中的面板，选中的面板显示
    /// </summary>
    public ObservableCollection<ModuleItem> Settings_Expander_PannelSystem_ListBox_Items { get; }

    /// <summary>
    /// 已安装的社区模块
    /// </summary>
    public ObservableCollection<ModuleItem> Community_Modules { get; }

    /// <summary>
    /// Formatted with the number of selected panels, then the total number of panels.
    /// </summary>
    public string PannelSystem_Count => string.Format(Strings.SettingsModules_PannelSystem_Count,
        Settings_Expander_PannelSystem_ListBox_Items.Count(p => p.IsSelected), Settings_Expander_PannelSystem_ListBox_Items.Count);

    public string Community_Modules_Count => string.Format(Strings.SettingsModules_Community_Modules_Count, Community_Modules.Count);

    /// <summary>
    /// Counts the bundled catalog rather than installed modules, which is why Refresh does not
    /// re-raise it.
    /// </summary>
    public string Community_Total_Modules_Count => string.Format(Strings.SettingsModules_Community_Total_Modules_Count, data.Community.Length);

    /// <summary>
    /// 选中面板的排布预览：按顺序每个面板一格
    /// </summary>
    public Geometry Settings_Expander_PannelSystem_ListBox_Expanded_SelectedItems_DisplayRenderTransform
    {
        get
        {
            var group = new GeometryGroup();
            // Index i counts selected panels only, so each selected panel gets a 20 by 14 cell at
            // x = 24·i, leaving a gap of 4 between cells; three selected panels give cells at 0,
            // 24 and 48. A new group is built on every read.
            foreach (var (_, i) in Settings_Expander_PannelSystem_ListBox_Items.Where(p => p.IsSelected).Select((p, i) => (p, i)))
                group.Children.Add(new RectangleGeometry(new Rect(i * 24, 0, 20, 14)));
            return group;
        }
    }

    public string Settings_Expander_PannelSystem_ListBox_Expander_IconSource => "fa-table-columns";

    public bool Modules_BtnImportLink_IsVisible => true;

    /// <summary>
    /// 各列表的全选快捷键
    /// </summary>
    public KeyGesture Modules_CheckKey_HotKey { get; } = new(Key.M, KeyModifiers.Control);

    public KeyGesture Personalize_CheckKey_HotKey { get; } = new(Key.P, KeyModifiers.Control);

    public KeyGesture Items_CheckKey_HotKey { get; } = new(Key.L, KeyModifiers.Control);

    public KeyGesture Settings_Community_list_CheckKey_HotKey { get; } = new(Key.U, KeyModifiers.Control);

    /// <summary>
    /// 快捷键表
    /// </summary>
    public Shortcut[] Settings_Shortcut =>
    [
        new(ResourceKeys_Modules, Modules_CheckKey_HotKey),
        new(ResourceKeys_Personalize, Personalize_CheckKey_HotKey),
        new(Strings.Setting_Module_UI, Items_CheckKey_HotKey),
        new(Community_Header, Settings_Community_list_CheckKey_HotKey),
    ];

    public sealed record Shortcut(string Name, KeyGesture Key);

    #endregion

    #region 界面设置

    public sealed record Language(string Key, string NameFormat);

    /// <summary>
    /// The display text is the language name followed by its key in parentheses.
    /// </summary>
    public Language[] UsualSettings_Language { get; } = [.. ResourceService.Languages.Select(l => new Language(l.Key, $"{l.Value} ({l.Key})"))];

    public Language? UsualSettings_Language_SelectedItem
    {
        // The selection is looked up by key on each read, so it is null when the saved language is
        // not in the list. The setter ignores null, so clearing the selection never changes the
        // setting.
        get => UsualSettings_Language.FirstOrDefault(l => l.Key == UISettings.Language.Value);
        set
        {
            if (value is not null)
                UISettings.Language.Value = value.Key;
        }
    }

    public bool SystemSettings_Is3D_IsEnable
    {
        get => ModuleSettings.Is3D.Value;
        set => ModuleSettings.Is3D.Value = value;
    }

    /// <summary>
    /// 窗口的自定义背景图片
    /// </summary>
    public bool UsualSettings_Background_IsEnable
    {
        get => UISettings.WindowBackgroundCustomImage.Value;
        set => UISettings.WindowBackgroundCustomImage.Value = value;
    }

    public bool MultipleSettings_MultiSelect_IsEnable
    {
        get => ModuleSettings.MultiSelect.Value;
        set => ModuleSettings.MultiSelect.Value = value;
    }

    public bool MultipleSettings_DragCross_IsEnable
    {
        get => ModuleSettings.DragCross.Value;
        set => ModuleSettings.DragCross.Value = value;
    }

    #endregion

    #region 命令

    public ICommand Settings_Modules_SelectAll_Command { get; }

    public ICommand Settings_Personalize_SelectAll_Command { get; }

    public ICommand Settings_Expander_PannelSystem_ListBox_SelectAll_Command { get; }

    public ICommand Settings_Community_list_SelectAll_Command { get; }

    /// <summary>
    /// 启用、禁用选中的模块与个性化项
    /// </summary>
    public ICommand UsualSettings_Items_Enable { get; }

    public ICommand UsualSettings_Items_Disable { get; }

    public ICommand ModulesDropCommand { get; }

    public ICommand Personalize_DropCommand { get; }

    public ICommand Settings_ListBox_Drop { get; }

    /// <summary>
    /// 选中的面板上移、下移；双击面板时上移
    /// </summary>
    public ICommand ListViewItemDragOverContextMenu_MenuItem_Moveup_Command { get; }

    public ICommand ListViewItemDragOverContextMenu_MenuItem_Movedown_Command { get; }

    public ICommand ListBoxItem_DoubleTappedCommand { get; }

    /// <summary>
    /// 按剪贴板中的链接导入模块、个性化项，或安装社区模块
    /// </summary>
    public ICommand Modules_BtnImportLink_Command { get; }

    public ICommand Personalize_Btn_Import_Command { get; }

    public ICommand CommunityMoudles_Item_CommandPasteInstall { get; }

    public ICommand MultipleSettings_MenuItem_SetMaxNumberOfOpenings_Command { get; }

    /// <summary>
    /// 界面设置恢复默认值
    /// </summary>
    public ICommand UIContextMenu_MenuItem_ResetDefault_Command { get; }

    /// <summary>
    /// 点击界面设置项（这些项未开启点击，不会触发）
    /// </summary>
    public ICommand UI_ItemClick_Command { get; } = ReactiveCommand.Create(() => { });

    #endregion

    #region 文本

    public string ResourceKeys_Modules => Strings.SettingsModules_Modules;

    public string ResourceKeys_Personalize => Strings.SettingsModules_Personalize;

    public string ResourceKeys_Setting => Strings.SettingsModules_Setting;

    public string Modules_BtnImportLink_Tip => Strings.SettingsModules_ImportLinkTip;

    public string Personalize_Btn_Import_Tip => Strings.SettingsModules_ImportLinkTip;

    public string UsualSettings_Items_MenuItem_Enable => Strings.SettingsModules_Enable;

    public string UsualSettings_Items_MenuItem_Enable_Tip => Strings.SettingsModules_EnableTip;

    public string UsualSettings_Items_MenuItem_Disable => Strings.SettingsModules_Disable;

    public string UsualSettings_Items_MenuItem_Disable_Tip => Strings.SettingsModules_DisableTip;

    public string MultipleSettings_MenuItem_SetMaxNumberOfOpenings => Strings.SettingsModules_SetMaxNumberOfOpenings;

    public string MultipleSettings_MenuItem_SetMaxNumberOfOpenings_Tip => Strings.SettingsModules_SetMaxNumberOfOpeningsTip;

    public string ListViewItemDragOverContextMenu_MenuItem_Moveup => Strings.SettingsModules_MoveUp;

    public string ListViewItemDragOverContextMenu_MenuItem_Movedown => Strings.SettingsModules_MoveDown;

    public string CommunityMoudles_Item_CommandPasteInstallHeader => Strings.SettingsModules_PasteInstall;

    public string UIContextMenu_MenuItem_ResetDefault_Header => Strings.SettingsModules_ResetDefault;

    public string UI_Expander_Header => Strings.SettingsModules_UI;

    public string MultipleSettings_Enable3DMethod => Strings.SettingsModules_On;

    public string MultipleSettings_Disable3DMethod => Strings.SettingsModules_Off;

    public string BackgroundHeader => Strings.Settings_UI_CustomBackgroundImage;

    public string UsualSettings_Background_OnContent => Strings.SettingsModules_On;

    public string UsualSettings_Background_OffContent => Strings.SettingsModules_Off;

    public string MultipleSettings_MultiSelect_Description => Strings.SettingsModules_MultiSelect;

    public string MultipleSettings_MultiSelect_OnContent => Strings.SettingsModules_On;

    public string MultipleSettings_MultiSelect_OffContent => Strings.SettingsModules_Off;

    public string MultipleSettings_DragCross_Description => Strings.SettingsModules_DragCross;

    public string MultipleSettings_DragCross_OnContent => Strings.SettingsModules_On;

    public string MultipleSettings_DragCross_OffContent => Strings.SettingsModules_Off;

    public string Community_Header => Strings.SettingsModules_Community;

    #endregion

    /// <summary>
    /// 列表的选择或顺序改变后：保存各列表，刷新数量与预览
    /// </summary>
    public void Refresh()
    {
        // Each list is stored as a new array of its current items, so the saved order matches what
        // the page shows.
        ModuleSettings.Modules.Value = [.. Modules];
        ModuleSettings.Personalize.Value = [.. Personalize];
        ModuleSettings.Panels.Value = [.. Settings_Expander_PannelSystem_ListBox_Items];
        ModuleSettings.CommunityModules.Value = [.. Community_Modules];
        // Only the derived texts and the preview are raised here; the collections notify their own
        // changes.
        this.RaisePropertyChanged(nameof(PannelSystem_Count));
        this.RaisePropertyChanged(nameof(Settings_Expander_PannelSystem_ListBox_Expanded_SelectedItems_DisplayRenderTransform));
        this.RaisePropertyChanged(nameof(Community_Modules_Count));
    }

    void FilterPersonalize()
    {
        PersonalizeView.Clear();
        // With no category selected every item shows; otherwise an item's category must be
        // selected, so items without a category drop out.
        foreach (var item in Personalize.Where(p => Settings_Catagory_SelectedItems.Count == 0 || Settings_Catagory_SelectedItems.Contains(p.Category!)))
            PersonalizeView.Add(item);
    }

    void SelectAll(IEnumerable<ModuleItem> items)
    {
        // For the personalize list the caller passes PersonalizeView, so only items visible under
        // the filter get selected.
        foreach (var item in items)
            item.IsSelected = true;
        Refresh();
    }

    void SetEnabled(bool enabled)
    {
        // Covers every selected module and personalize item, including ones hidden by the filter;
        // panels and community modules are not touched.
        foreach (var item in Modules.Concat(Personalize).Where(i => i.IsSelected))
            item.IsEnabled = enabled;
        Refresh();
    }

    /// <summary>
    /// 选中的面板各移一位（越过相邻的未选中面板）
    /// </summary>
    void MovePanels(int offset)
    {
        var panels = Settings_Expander_PannelSystem_ListBox_Items;
        var indexes = Enumerable.Range(0, panels.Count);
        // Moving up walks forward from index 1, and moving down walks backward from the
        // second-to-last index, so each visited index has a neighbour and a run of selected panels
        // moves as a block. E.g. up on [A, B*, C*, D]: B passes A, then C does too, giving [B, C,
        // A, D].
        foreach (var i in offset < 0 ? indexes.Skip(1) : indexes.Reverse().Skip(1))
        {
            // A selected panel whose neighbour is also selected stays put, so a block already at
            // the edge does not move.
            if (panels[i].IsSelected && !panels[i + offset].IsSelected)
            {
                var panel = panels[i];
                panels.RemoveAt(i);
                panels.Insert(i + offset, panel);
            }
        }
        Refresh();
    }

    /// <summary>
    /// 剪贴板中的链接对应的社区模块目录项加入列表（已在列表中的不重复加入）
    /// </summary>
    async Task InstallFromClipboardAsync(ObservableCollection<ModuleItem> list, Func<ModuleItem, bool> fits)
    {
        // The clipboard text is trimmed before matching; the null-forgiving operators assume the
        // main window and its clipboard exist.
        var link = (await MainWindow.Instance!.Clipboard!.TryGetTextAsync())?.Trim();
        // Nothing happens when no catalog entry with this exact link passes the predicate, or when
        // the list already holds that link.
        if (data.Community.FirstOrDefault(c => c.Link == link && fits(c)) is not { } module || list.Any(m => m.Link == link))
            return;
        // The new item copies only the name, category and link, so the rest of its state starts at
        // defaults.
        list.Add(new() { Name = module.Name, Category = module.Category, Link = module.Link });
        // PersonalizeView is a separate collection, so a new personalize item appears only after
        // the list is filtered again.
        if (list == Personalize)
            FilterPersonalize();
        Refresh();
    }
}
