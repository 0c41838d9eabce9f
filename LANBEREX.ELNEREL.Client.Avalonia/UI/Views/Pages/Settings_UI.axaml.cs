/*
 * Builds the interface-settings page entirely in code. InitializeComponent creates each row and
 * binds it to UISettings, ResourceService, UserService or IViewModelManager, then installs a name
 * scope. The constructor then fills the accent palette and re-reads the selections of every combo
 * box. While the page is in the visual tree, it keeps the start-page selection in sync with
 * changes to the menu tabs. The static builder methods supply the item templates and the parts of
 * the accent swatches.
 */
using LANBEREX.ELNEREL.UI.Views.Pages;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Specialized;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Styling;
using Avalonia.LogicalTree;
using LANBEREX.ELNEREL.Enums;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.Views.Controls;
using FluentAvalonia.UI.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// APP界面设置
/// </summary>
public partial class Settings_UI : UserControl
{
    /// <summary>
    /// 修改菜单名称按钮
    /// </summary>
    public ICommand ChangeMenuHeaderCommand { get; } = ReactiveCommand.CreateFromTask<TabItemViewModel>(static async v =>
    {
        // Waits for the input dialog without blocking the UI thread; the header changes once it
        // closes.
        var result = await MessageBoxWindow.InputAsync(
            new MessageBoxWindowOptions()
            {
                Message = ResourceService.Settings_UI_ChangeMenuHeader.Value,
                InputBoxText = v.Header,
            },
            MainWindow.Instance);
        // Cancel, or a blank or whitespace-only entry, leaves the existing header unchanged.
        if (result.Button == MessageBoxButtonOption.OK &&
            !string.IsNullOrWhiteSpace(result.InputText))
        {
            // The header is replaced only after OK with non-blank text.
            v.Header = result.InputText;
        }
    });

    public Settings_UI()
    {
        // This must run first: it registers ColorListBox in the page's name scope, which the next
        // line's FindControl looks up.
        InitializeComponent();
        // The palette is assigned in code rather than through a binding. Each entry is a Color,
        // which the list box's SelectedItem binding converts to and from UISettings.ThemeAccent.
        this.FindControl<ListBox>("ColorListBox")!.ItemsSource = AccentColors;
        // 选项在绑定之后才加入，此时再读一次绑定的选中项
        foreach (var box in this.GetLogicalDescendants().Select(c => (c as FASettingsExpander)?.Footer ?? c).OfType<ComboBox>())
            BindingOperations.GetBindingExpressionBase(box, SelectingItemsControl.SelectedItemProperty)?.UpdateTarget();
        // 菜单的标签移动（拖拽排序、切换语言）时启动页面的选择框被清空：移动后、页面回到窗口时再读一次选中项
        var startPageBox = (ComboBox)this.GetLogicalDescendants().OfType<FASettingsExpander>().First().Footer!;
        // UpdateTarget pulls the bound SelectedStartPage value back into the box. This restores a
        // selection that was cleared while the items changed.
        void Reread() => BindingOperations.GetBindingExpressionBase(startPageBox, SelectingItemsControl.SelectedItemProperty)?.UpdateTarget();
        // Post delays the re-read until the collection change has finished. Reading during the
        // event could see the item list before the box has updated.
        NotifyCollectionChangedEventHandler reread = (_, _) => Dispatcher.UIThread.Post(Reread);
        // The handler is added on attach and removed on detach. This keeps the TabItems collection
        // from referencing the page while it is off screen, and each attach/detach pair leaves at
        // most one subscription.
        AttachedToVisualTree += (_, _) =>
        {
            IViewModelManager.Instance.MainWindow.TabItems.CollectionChanged += reread;
            // Re-reads right away, because tab moves made while the page was detached raised no
            // handler here.
            Reread();
        };
        DetachedFromVisualTree += (_, _) => IViewModelManager.Instance.MainWindow.TabItems.CollectionChanged -= reread;
    }

    /// <summary>
    /// 可选的强调色
    /// </summary>
    static readonly Color[] AccentColors = new[]
    {
        "#FFB900", "#FF8C00", "#F7630C", "#CA5010", "#DA3B01", "#EF6950",
        "#D13438", "#FF4343", "#E74856", "#E81123", "#EA005E", "#C30052",
        "#E3008C", "#BF0077", "#C239B3", "#9A0089", "#0078D7", "#0063B1",
        "#8E8CD8", "#6B69D6", "#8764B8", "#744DA9", "#B146C2", "#881798",
        "#0099BC", "#2D7D9A", "#00B7C3", "#038387", "#00B294", "#018574",
        "#00CC6A", "#10893E", "#7A7574", "#5D5A58", "#68768A", "#515C6B",
        "#567C73", "#486860", "#498205", "#107C10", "#767676", "#4C4A48",
        "#69797E", "#4A5459", "#647C64", "#525E54", "#847545", "#7E735F",
    }.Select(Color.Parse).ToArray();

    /// <summary>
    /// The text is bound to Header rather than copied, so a rename from the menu-order list shows
    /// up here immediately.
    /// </summary>
    static Control BuildStartPageItem(TabItemViewModel tab, INameScope scope) => new TextBlock
    {
        [!TextBlock.TextProperty] = new Binding(nameof(TabItemViewModel.Header)),
    };

    /// <summary>
    /// Any value besides Light or Dark, including FollowingSystem, maps to the following-system
    /// text.
    /// </summary>
    static Control BuildThemeItem(AppTheme theme, INameScope scope)
    {
        var text = new TextBlock();
        // The binding goes through ResourceService, so the theme names change when the language
        // changes.
        text.Bind(TextBlock.TextProperty, ResourceBinding(theme switch
        {
            AppTheme.Light => "AppTheme_Light",
            AppTheme.Dark => "AppTheme_Dark",
            _ => "AppTheme_FollowingSystem",
        }));
        return text;
    }

    /// <summary>
    /// Swatches are 48 px wide with a 1 px left margin, so 49 px each; the list's MaxWidth of 441
    /// fits exactly 9 per row (9 × 49 = 441).
    /// </summary>
    static Panel BuildAccentColorItemsPanel() => new WrapPanel();

    /// <summary>
    /// 色块，选中时右上角显示勾选标记
    /// </summary>
    static Control BuildAccentColorItem(ListBoxItem item, INameScope scope)
    {
        // The 2 px border stays transparent until the pointer-over or selected styles target
        // "Root" and set its brush. A missing corner-radius resource falls back to default, which
        // means square corners.
        var root = new Border
        {
            BorderThickness = new Thickness(2),
            CornerRadius = StaticResource("ControlCornerRadius") as CornerRadius? ?? default,
            Name = "Root",
        };
        // The background follows the item's Content; content that is not a Color gives a null
        // brush.
        root.Bind(Border.BackgroundProperty, item.GetObservable(ContentControl.ContentProperty)
            .Select(c => c is Color color ? new SolidColorBrush(color) : null));
        // Named "Check" so that list-box styles can hide it by default and show it only on
        // selected items.
        var check = new Border
        {
            Height = 20,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 2, 2, 0),
            Name = "Check",
            VerticalAlignment = VerticalAlignment.Top,
            Width = 20,
            Child = new FASymbolIcon { FontSize = 18, Symbol = FASymbol.Checkmark },
        };
        // Dynamic resources re-resolve when the theme changes, so the mark recolors without
        // rebuilding the item.
        check.Bind(Border.BackgroundProperty, new DynamicResourceExtension("FocusStrokeColorOuter"));
        check.Child.Bind(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("SystemAccentColor"));
        // Later Panel children draw on top, so the check mark overlays the color square.
        return new Panel { Children = { root, check } };
    }

    /// <summary>
    /// Only the pair's Value is shown.
    /// </summary>
    static Control BuildLanguageItem(KeyValuePair<string, string> language, INameScope scope)
        => new TextBlock { Text = language.Value };

    /// <summary>
    /// 字体名称为空的一项是默认字体，名称随语言变化
    /// </summary>
    static Control BuildFontItem(KeyValuePair<string, string> font, INameScope scope) => font.Value == ""
        ? new TextBlock { FontFamily = FontFamily.Default, [!TextBlock.TextProperty] = ResourceBinding("Settings_UI_DefaultFont") }
        : new TextBlock { FontFamily = new FontFamily(font.Value), Text = font.Key };

    /// <summary>
    /// 菜单排序中的一行，右键菜单可重命名
    /// </summary>
    Control BuildMenuOrderItem(TabItemViewModel tab, INameScope scope)
    {
        var item = (ListBoxItem)MenuOrderItemBuilder.BuildItem(null!);
        var rename = new MenuItem { Command = ChangeMenuHeaderCommand, CommandParameter = tab };
        rename.Bind(MenuItem.HeaderProperty, ResourceBinding("Rename"));
        item.ContextFlyout = new MenuFlyout { Items = { rename } };
        return item;
    }

    /// <summary>
    /// 初始化界面布局
    /// </summary>
    private void InitializeComponent()
    {
        var nameScope = new NameScope();

        var root = new StackPanel();
        if (StaticResource("SettingsSpacing") is double spacing)
            root.Spacing = spacing;
        Content = root;

        // 标题
        var title = new TextBlock { Margin = new Thickness(0, 0, 0, 10) };
        title.Bind(TextBlock.TextProperty, ResourceBinding("Settings_UI_Title"));
        title.Theme = StaticResource("SubtitleTextBlockStyle") as ControlTheme;
        root.Children.Add(title);

        // 启动默认页面
        var startPageExpander = new FASettingsExpander();
        startPageExpander.Bind(HeaderedItemsControl.HeaderProperty, ResourceBinding("Settings_UI_StartDefaultPage"));
        startPageExpander.IconSource = CreateSymbolIconSource("Device");
        var startPageBox = new ComboBox();
        startPageBox.Bind(ItemsControl.ItemsSourceProperty, new Binding("MainWindow.TabItems")
        {
            Mode = BindingMode.OneWay,
            Source = IViewModelManager.Instance,
        });
        startPageBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SelectedStartPage")
        {
            Mode = BindingMode.TwoWay,
        });
        startPageBox.ItemTemplate = new FuncDataTemplate<TabItemViewModel>(BuildStartPageItem);
        startPageExpander.Footer = startPageBox;
        root.Children.Add(new Border { Child = startPageExpander });

        // 广告显示
        var advertisementBorder = new Border();
        advertisementBorder.Bind(InputElement.IsEnabledProperty, new Binding("User")
        {
            Mode = BindingMode.OneWay,
            Source = UserService.Current,
            Converter = StaticResource("IsNullConverter") as IValueConverter,
            ConverterParameter = "invert",
        });
        var advertisementExpander = new FASettingsExpander();
        advertisementExpander.Bind(FASettingsExpander.DescriptionProperty, ResourceBinding("Settings_UI_ShowAdvertisementTip"));
        advertisementExpander.Bind(HeaderedItemsControl.HeaderProperty, ResourceBinding("Settings_UI_ShowAdvertisement"));
        advertisementExpander.Bind(InputElement.IsEnabledProperty, new Binding("User.UserType")
        {
            Mode = BindingMode.OneWay,
            Source = UserService.Current,
            Converter = StaticResource("EnumEqualValueConverter") as IValueConverter,
            ConverterParameter = UserType.Sponsor,
        });
        advertisementExpander.IconSource = CreateSymbolIconSource("HeartBroken");
        var advertisementSwitch = new ToggleSwitch();
        advertisementSwitch.Classes.Add("LeftContent");
        advertisementSwitch.Bind(ToggleButton.IsCheckedProperty, new Binding("!Value")
        {
            Source = UISettings.IsShowAdvertisement,
            Mode = BindingMode.TwoWay,
        });
        advertisementExpander.Footer = advertisementSwitch;
        advertisementBorder.Child = advertisementExpander;
        root.Children.Add(advertisementBorder);

        // 主题
        var themeItem = new OptionsDisplayItem();
        themeItem.Bind(OptionsDisplayItem.DescriptionProperty, ResourceBinding("Settings_UI_ThemeTip"));
        themeItem.Bind(OptionsDisplayItem.HeaderProperty, ResourceBinding("Settings_UI_Theme"));
        themeItem.Icon = "DarkTheme";
        var themeBox = new ComboBox();
        themeBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("Value")
        {
            Source = UISettings.Theme,
            Mode = BindingMode.TwoWay,
            Converter = StaticResource("EnumConverter") as IValueConverter,
            ConverterParameter = typeof(AppTheme),
        });
        themeBox.Items.Add(AppTheme.FollowingSystem);
        themeBox.Items.Add(AppTheme.Light);
        themeBox.Items.Add(AppTheme.Dark);
        themeBox.ItemTemplate = new FuncDataTemplate<AppTheme>(BuildThemeItem);
        themeItem.ActionButton = themeBox;
        root.Children.Add(themeItem);

        // 主题强调色
        var accentItem = new OptionsDisplayItem();
        accentItem.Bind(OptionsDisplayItem.DescriptionProperty, ResourceBinding("Settings_UI_ThemeAccentTip"));
        accentItem.Expands = true;
        accentItem.Bind(OptionsDisplayItem.HeaderProperty, ResourceBinding("Settings_UI_ThemeAccent"));
        accentItem.Icon = "ColorLine";

        var accentSystem = new RadioButton();
        accentSystem.Bind(ContentControl.ContentProperty, ResourceBinding("Settings_UI_SystemAccent"));
        accentSystem.Bind(ToggleButton.IsCheckedProperty, new Binding("Value")
        {
            Source = UISettings.UseSystemThemeAccent,
            Mode = BindingMode.TwoWay,
        });
        var accentCustom = new RadioButton();
        accentCustom.Bind(ContentControl.ContentProperty, ResourceBinding("Settings_UI_CustomAccent"));
        accentCustom.Bind(ToggleButton.IsCheckedProperty, new Binding("!Value")
        {
            Source = UISettings.UseSystemThemeAccent,
            Mode = BindingMode.OneWay,
        });
        accentCustom.Name = "AccentCustom";
        nameScope.Register("AccentCustom", accentCustom);
        accentItem.Bind(OptionsDisplayItem.IsExpandedProperty, new Binding("IsChecked")
        {
            Source = accentCustom,
            Mode = BindingMode.OneWay,
        });
        accentItem.ActionButton = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 10,
            Children = { accentSystem, accentCustom },
        };

        var accentContent = new StackPanel { Spacing = 4 };

        var accentGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions("*,*"),
            HorizontalAlignment = HorizontalAlignment.Left,
            RowDefinitions = new RowDefinitions("*,*,*,*"),
        };
        DockPanel.SetDock(accentGrid, Dock.Right);
        var accentMain = CreateAccentSwatch("SystemAccentColor", "SystemAccentColor");
        Grid.SetColumnSpan(accentMain, 2);
        accentGrid.Children.Add(accentMain);
        accentGrid.Children.Add(CreateAccentSwatch("SystemAccentColorLight1", "Light1", 0, 1));
        accentGrid.Children.Add(CreateAccentSwatch("SystemAccentColorLight2", "Light2", 0, 2));
        accentGrid.Children.Add(CreateAccentSwatch("SystemAccentColorLight3", "Light3", 0, 3));
        accentGrid.Children.Add(CreateAccentSwatch("SystemAccentColorDark1", "Dark1", 1, 1));
        accentGrid.Children.Add(CreateAccentSwatch("SystemAccentColorDark2", "Dark2", 1, 2));
        accentGrid.Children.Add(CreateAccentSwatch("SystemAccentColorDark3", "Dark3", 1, 3));
        accentContent.Children.Add(new DockPanel
        {
            LastChildFill = false,
            Margin = new Thickness(24, 0, 0, 6),
            Children = { CreateLabel("Settings_UI_SystemAccentPreview"), accentGrid },
        });

        accentContent.Children.Add(CreateSeparator());

        accentContent.Children.Add(new TextBlock
        {
            Margin = new Thickness(24, 24, 0, 0),
            Text = "Windows 颜色",
        });

        var colorListBox = new ListBox
        {
            AutoScrollToSelectedItem = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(24, 0, 24, 12),
            MaxWidth = 441,
            Name = "ColorListBox",
        };
        nameScope.Register("ColorListBox", colorListBox);
        colorListBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("Value")
        {
            Source = UISettings.ThemeAccent,
            Converter = StaticResource("ColorStringToBrushConverter") as IValueConverter,
            Mode = BindingMode.TwoWay,
        });
        colorListBox.ItemsPanel = new FuncTemplate<Panel?>(BuildAccentColorItemsPanel);
        colorListBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>())
        {
            Setters =
            {
                new Setter(Layoutable.WidthProperty, 48d),
                new Setter(Layoutable.HeightProperty, 48d),
                new Setter(Layoutable.MinWidthProperty, 0d),
                new Setter(Layoutable.MarginProperty, new Thickness(1, 1, 0, 0)),
                new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<ListBoxItem>(BuildAccentColorItem)),
            },
        });
        colorListBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Template().OfType<Border>().Name("Check"))
        {
            Setters = { new Setter(Visual.IsVisibleProperty, false) },
        });
        colorListBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":pointerover").Template().OfType<Border>().Name("Root"))
        {
            Setters = { new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("FocusStrokeColorOuter")) },
        });
        colorListBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":selected").Template().OfType<Border>().Name("Root"))
        {
            Setters = { new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("FocusStrokeColorOuter")) },
        });
        colorListBox.Styles.Add(new Style(x => x.OfType<ListBoxItem>().Class(":selected").Template().OfType<Border>().Name("Check"))
        {
            Setters = { new Setter(Visual.IsVisibleProperty, true) },
        });
        accentContent.Children.Add(colorListBox);

        accentContent.Children.Add(CreateSeparator());

        var colorPicker = new ColorPicker();
        colorPicker.Bind(ColorView.ColorProperty, new Binding("Value")
        {
            Source = UISettings.ThemeAccent,
            Converter = StaticResource("ColorStringToBrushConverter") as IValueConverter,
            Mode = BindingMode.TwoWay,
        });
        DockPanel.SetDock(colorPicker, Dock.Right);
        accentContent.Children.Add(new DockPanel
        {
            LastChildFill = false,
            Margin = new Thickness(24, 6, 0, 0),
            Children = { CreateLabel("Settings_UI_CustomColor"), colorPicker },
        });

        accentItem.Content = accentContent;
        root.Children.Add(accentItem);

        // 语言
        var languageItem = new OptionsDisplayItem();
        languageItem.Bind(OptionsDisplayItem.DescriptionProperty, ResourceBinding("Settings_UI_LanguageTip"));
        languageItem.Bind(OptionsDisplayItem.HeaderProperty, ResourceBinding("Settings_UI_Language"));
        languageItem.Navigates = false;
        languageItem.Icon = CreateFluentIcon("\uF2B7");
        var languageBox = new ComboBox
        {
            ItemsSource = ResourceService.Languages,
        };
        languageBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SelectLanguage")
        {
            Mode = BindingMode.TwoWay,
        });
        languageBox.ItemTemplate = new FuncDataTemplate<KeyValuePair<string, string>>(BuildLanguageItem);
        languageItem.ActionButton = languageBox;
        root.Children.Add(languageItem);

        // 字体
        var fontItem = new OptionsDisplayItem();
        fontItem.Bind(OptionsDisplayItem.DescriptionProperty, ResourceBinding("Settings_UI_FontTip"));
        fontItem.Bind(OptionsDisplayItem.HeaderProperty, ResourceBinding("Settings_UI_Font"));
        fontItem.Icon = "Font";
        fontItem.Navigates = false;
        var fontBox = new ComboBox
        {
            AutoScrollToSelectedItem = true,
        };
        fontBox.Bind(ItemsControl.ItemsSourceProperty, new Binding
        {
            Mode = BindingMode.OneWay,
            Source = ResourceService.Fonts,
        });
        fontBox.MaxDropDownHeight = 300;
        fontBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SelectFont"));
        fontBox.ItemTemplate = new FuncDataTemplate<KeyValuePair<string, string>>(BuildFontItem);
        fontItem.ActionButton = fontBox;
        root.Children.Add(fontItem);

        // 窗口背景材质
        var materialItem = new OptionsDisplayItem();
        materialItem.Bind(OptionsDisplayItem.DescriptionProperty, ResourceBinding("Settings_UI_WindowBackgroundMaterialTip"));
        materialItem.Bind(OptionsDisplayItem.HeaderProperty, ResourceBinding("Settings_UI_WindowBackgroundMaterial"));
        materialItem.Navigates = false;
        materialItem.Icon = CreateFluentIcon("\uF4A5");
        var materialBox = new ComboBox();
        materialBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundMaterial,
            Mode = BindingMode.TwoWay,
        });
        materialBox.Items.Add(WindowBackgroundMaterial.None);
        materialBox.Items.Add(WindowBackgroundMaterial.Transparent);
        materialBox.Items.Add(WindowBackgroundMaterial.Blur);
        materialBox.Items.Add(WindowBackgroundMaterial.AcrylicBlur);
        materialBox.Items.Add(WindowBackgroundMaterial.Mica);
        materialItem.ActionButton = materialBox;
        root.Children.Add(materialItem);

        // 窗口背景透明度
        var opacityItem = new OptionsDisplayItem();
        opacityItem.Bind(OptionsDisplayItem.HeaderProperty, ResourceBinding("Settings_UI_WindowBackgroundOpacity"));
        opacityItem.Navigates = false;
        opacityItem.Icon = new FAFontIcon
        {
            FontFamily = StaticResource("SymbolThemeFontFamily") as FontFamily ?? FontFamily.Default,
            Glyph = "\uE706",
        };
        var opacitySlider = new Slider
        {
            Maximum = 1,
            MinWidth = 250,
            Minimum = 0,
        };
        opacitySlider.Bind(RangeBase.ValueProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundOpacity,
            Mode = BindingMode.TwoWay,
        });
        opacityItem.ActionButton = opacitySlider;
        root.Children.Add(opacityItem);

        // 自定义背景图片
        var customImageItem = new OptionsDisplayItem { Expands = true };
        customImageItem.Bind(OptionsDisplayItem.HeaderProperty, ResourceBinding("Settings_UI_CustomBackgroundImage"));
        customImageItem.Bind(OptionsDisplayItem.IsExpandedProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImage,
            Mode = BindingMode.OneWay,
        });
        customImageItem.Navigates = false;
        customImageItem.Icon = CreateFluentIcon("\uE91B");
        var customImageSwitch = new ToggleSwitch();
        customImageSwitch.Classes.Add("LeftContent");
        customImageSwitch.Bind(ToggleButton.IsCheckedProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImage,
            Mode = BindingMode.TwoWay,
        });
        customImageItem.ActionButton = customImageSwitch;

        var customImageContent = new StackPanel { Spacing = 4 };

        var previewImage = new Avalonia.Controls.Image
        {
            Height = 150,
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        DockPanel.SetDock(previewImage, Dock.Right);
        RenderOptions.SetBitmapInterpolationMode(previewImage, BitmapInterpolationMode.HighQuality);
        previewImage.Bind(Avalonia.Controls.Image.SourceProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImagePath,
            Mode = BindingMode.OneWay,
            Converter = StaticResource("BitmapAssetValueConverter") as IValueConverter,
        });
        previewImage.Bind(Avalonia.Controls.Image.StretchProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImageStretch,
            Mode = BindingMode.OneWay,
            Converter = StaticResource("EnumConverter") as IValueConverter,
            ConverterParameter = typeof(Stretch),
        });
        previewImage.Width = 250;
        customImageContent.Children.Add(new DockPanel
        {
            LastChildFill = false,
            Margin = new Thickness(24, 0, 0, 6),
            Children = { CreateLabel("Settings_UI_CustomBackgroundImagePreview"), previewImage },
        });

        customImageContent.Children.Add(CreateSeparator());

        var imageOpacitySlider = new Slider
        {
            Maximum = 1,
            MinWidth = 250,
            Minimum = 0,
        };
        DockPanel.SetDock(imageOpacitySlider, Dock.Right);
        imageOpacitySlider.Bind(RangeBase.ValueProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImageOpacity,
            Mode = BindingMode.TwoWay,
        });
        customImageContent.Children.Add(new DockPanel
        {
            LastChildFill = false,
            Margin = new Thickness(24, 6, 0, 6),
            Children = { CreateLabel("Settings_UI_CustomBackgroundImageOpacity"), imageOpacitySlider },
        });

        customImageContent.Children.Add(CreateSeparator());

        var selectImageButton = new Button();
        selectImageButton.Bind(Button.CommandProperty, new Binding("SelectImageCommand"));
        selectImageButton.Bind(ContentControl.ContentProperty, ResourceBinding("Settings_UI_SelectImage"));
        DockPanel.SetDock(selectImageButton, Dock.Right);
        selectImageButton.MinWidth = 150;
        customImageContent.Children.Add(new DockPanel
        {
            LastChildFill = false,
            Margin = new Thickness(24, 6, 0, 6),
            Children = { CreateLabel("Settings_UI_CustomBackgroundImagePath"), selectImageButton },
        });

        customImageContent.Children.Add(CreateSeparator());

        var stretchBox = new ComboBox { MinWidth = 150 };
        DockPanel.SetDock(stretchBox, Dock.Right);
        stretchBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImageStretch,
            Mode = BindingMode.TwoWay,
        });
        stretchBox.Items.Add(XamlMediaStretch.Fill);
        stretchBox.Items.Add(XamlMediaStretch.None);
        stretchBox.Items.Add(XamlMediaStretch.Uniform);
        stretchBox.Items.Add(XamlMediaStretch.UniformToFill);
        customImageContent.Children.Add(new DockPanel
        {
            LastChildFill = false,
            Margin = new Thickness(24, 6, 0, 0),
            Children = { CreateLabel("Settings_UI_ImageStretch"), stretchBox },
        });

        customImageItem.Content = customImageContent;
        root.Children.Add(customImageItem);

        // 功能菜单排序
        var menuOrderExpander = new FASettingsExpander
        {
            Description = "拖拽调整所有插件的菜单顺序",
            Header = "功能菜单排序",
            IconSource = CreateSymbolIconSource("Sort"),
        };
        var menuOrderItem = new FASettingsExpanderItem { IsClickEnabled = false };
        menuOrderItem.Theme = StaticResource("SettingsExpanderItem2") as ControlTheme;
        var menuOrderList = new ItemsControl();
        menuOrderList.Classes.Add("DraggableOrder");
        menuOrderList.Bind(ItemsControl.ItemsSourceProperty, new Binding("MainWindow.TabItems")
        {
            Mode = BindingMode.OneWay,
            Source = IViewModelManager.Instance,
        });
        menuOrderList.ItemTemplate = new FuncDataTemplate<TabItemViewModel>(BuildMenuOrderItem);
        menuOrderItem.Content = menuOrderList;
        menuOrderExpander.Items.Add(menuOrderItem);
        root.Children.Add(menuOrderExpander);

        NameScope.SetNameScope(this, nameScope);
        nameScope.Complete();
    }

    /// <summary>
    /// Binds one-way to ResourceService.Current, so text follows a language change without
    /// rebuilding the page.
    /// </summary>
    static Binding ResourceBinding(string key) => new($"Res.{key}")
    {
        Mode = BindingMode.OneWay,
        Source = ResourceService.Current,
    };

    /// <summary>
    /// Returns null when there is no application or no matching key, so callers must type-test the
    /// result.
    /// </summary>
    static object? StaticResource(string key) => Application.Current?.FindResource(key);

    /// <summary>
    /// Falls back to the default font and an empty glyph when a resource is missing.
    /// </summary>
    static FAFontIconSource CreateSymbolIconSource(string glyphKey) => new()
    {
        FontFamily = StaticResource("SymbolThemeFontFamily") as FontFamily ?? FontFamily.Default,
        Glyph = StaticResource(glyphKey) as string ?? string.Empty,
    };

    /// <summary>
    /// The font family is fixed by name. Callers pass the raw glyph code point.
    /// </summary>
    static FAFontIcon CreateFluentIcon(string glyph) => new()
    {
        FontFamily = new FontFamily("Segoe Fluent Icons"),
        Glyph = glyph,
    };

    /// <summary>
    /// Docked left so it sits at the opposite edge from the right-docked control beside it. Every
    /// DockPanel that uses it sets LastChildFill to false.
    /// </summary>
    static TextBlock CreateLabel(string key)
    {
        var label = new TextBlock();
        DockPanel.SetDock(label, Dock.Left);
        label.Bind(TextBlock.TextProperty, ResourceBinding(key));
        label.VerticalAlignment = VerticalAlignment.Center;
        return label;
    }

    static Border CreateSeparator()
    {
        var separator = new Border();
        // A dynamic resource, so the separator follows theme changes.
        separator.Bind(Border.BackgroundProperty, new DynamicResourceExtension("ApplicationPageBackgroundThemeBrush"));
        separator.Height = 1;
        // The negative margin stretches the line 20 pixels past the content on every side, so it
        // spans the full expander width.
        separator.Margin = new Thickness(-20);
        return separator;
    }

    /// <summary>
    /// The caption uses the text-on-accent brush over the accent-colored background. Neither has a
    /// fixed width; the four-argument overload sets one.
    /// </summary>
    static Border CreateAccentSwatch(string colorKey, string text)
    {
        var swatch = new Border();
        swatch.Bind(Border.BackgroundProperty, new DynamicResourceExtension(colorKey));
        swatch.Height = 40;
        var label = new TextBlock();
        label.Bind(TextBlock.ForegroundProperty, new DynamicResourceExtension("TextOnAccentFillColorPrimaryBrush"));
        label.HorizontalAlignment = HorizontalAlignment.Center;
        label.Text = text;
        label.VerticalAlignment = VerticalAlignment.Center;
        swatch.Child = label;
        return swatch;
    }

    /// <summary>
    /// Places the swatch in a grid cell at a fixed 90-pixel width; the main swatch uses the
    /// two-argument overload and spans both columns.
    /// </summary>
    static Border CreateAccentSwatch(string colorKey, string text, int column, int row)
    {
        // The grid layout is row 0 for the main swatch, rows 1–3 for the Light variants in column
        // 0, and rows 1–3 for the Dark variants in column 1.
        var swatch = CreateAccentSwatch(colorKey, text);
        Grid.SetColumn(swatch, column);
        Grid.SetRow(swatch, row);
        swatch.Width = 90;
        return swatch;
    }
}
