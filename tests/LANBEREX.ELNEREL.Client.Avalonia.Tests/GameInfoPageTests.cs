/*
 * Drives the game accelerator page inside the accelerator tab headlessly, and checks parsing of
 * the accelerator SDK's JSON. GameInfoPageAsync writes a settings file pointing the accelerator
 * folder at XunYouSDK under the test output directory. It then runs startup again so the file is
 * read, selects the Accelerator tab, resets the page to the game list and waits for three games.
 * The UI tests pick a game and then an area, checking which list and header parts are visible. The
 * accelerate test follows the service's state, then reads the saved settings file and the settings
 * reloaded after another start.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.Views.Pages;
using Mobius.Enums;
using Mobius.Models;

public class GameInfoPageTests
{
    static GameAcceleratorService Service => GameAcceleratorService.Current;

    /// <summary>
    /// The game accelerator inside the accelerator tab, after a start whose settings name the SDK stand-in's folder.
    /// </summary>
    static async Task<(GameInfoPage Page, ListBox Games, ListBox Areas, TextBlock[] Header)> GameInfoPageAsync()
    {
        var window = await Started.MainWindowAsync();
        // The settings file is written before InitAsync so that the restart reads this folder
        // path.
        File.WriteAllText(Path.Combine(Startup.Instance.DataFolder, "GameAcceleratorSettings.json"),
            new JsonObject { ["WattAcceleratorDirPath"] = Path.Combine(AppContext.BaseDirectory, "XunYouSDK") }.ToJsonString());
        await Startup.Instance.InitAsync(default);
        var frame = Started.Frame(window);
        // Switches tabs through the navigation view's SelectedItem, using the main window view
        // model's tab named Accelerator.
        window.GetVisualDescendants().OfType<FANavigationView>().First().SelectedItem =
            IViewModelManager.Instance.MainWindow.TabItems.Single(t => t.Name == "Accelerator");
        await Started.Until(() => frame.Content is AcceleratorPage p && p.GetVisualDescendants().OfType<GameInfoPage>().Any());
        var page = ((AcceleratorPage)frame.Content!).GetVisualDescendants().OfType<GameInfoPage>().Single();
        // Returns to the game list in case an earlier test left a game picked.
        page.ViewModel!.BackSelectArea.Execute(null);
        var lists = page.GetVisualDescendants().OfType<ListBox>().ToArray();
        // Two header text blocks: header[0] shows the game name and header[1] the area.
        var header = ((StackPanel)((Grid)page.Content!).Children[0]).Children.OfType<TextBlock>().ToArray();
        await Started.Until(() => Names(lists[0]).Length == 3);
        // lists[0] is the game list and lists[1] the area list.
        return (page, lists[0], lists[1], header);
    }

    static string?[] Names(ListBox list)
        => list.GetRealizedContainers().SelectMany(c => c.GetVisualDescendants().OfType<TextBlock>()).Select(t => t.Text).ToArray();

    static Button Button(GameInfoPage page, string content)
        => page.GetVisualDescendants().OfType<Button>().Single(b => b.Content as string == content);

    [AvaloniaFact]
    public async Task PickingAGameListsItsAreasUnderAGameAreaHeaderAndBackReturnsToTheGames()
    {
        var (page, games, areas, header) = await GameInfoPageAsync();
        Assert.Equal(["星际远征", "风暴竞技场", "深海探险"], Names(games));
        // The area list stays hidden until a game is picked.
        Assert.False(areas.IsVisible);

        games.SelectedIndex = 1;
        await Started.Until(() => areas.IsVisible && Names(areas).Length == 2);
        Assert.False(games.IsVisible);
        Assert.Equal(["美服", "港服"], Names(areas));
        Assert.Equal("风暴竞技场", header[0].Text);
        // The area part of the header stays hidden until an area is picked; it then shows "/ "
        // followed by the area name.
        Assert.False(header[1].IsVisible);

        areas.SelectedIndex = 1;
        Assert.Equal("风暴竞技场", header[0].Text);
        Assert.True(header[1].IsVisible);
        Assert.Equal("/ 港服", header[1].Text);

        Assert.True(Button(page, "\uF0D5").IsEffectivelyVisible);
        // Running this button's command returns to the games: the selection and header are cleared
        // and the area list hides.
        Button(page, "\uF0D5").Command!.Execute(null);
        Assert.True(games.IsVisible);
        Assert.False(areas.IsVisible);
        Assert.Null(games.SelectedItem);
        Assert.Null(header[0].Text);
        Assert.False(header[1].IsVisible);
    }

    [AvaloniaFact]
    public async Task AcceleratingSavesTheGameAreaServerAndTimeWhichAreReadBackAfterARestart()
    {
        var (page, games, areas, header) = await GameInfoPageAsync();
        var accelerate = Button(page, "立即加速");
        // Accelerate stays disabled until both a game and an area are picked.
        Assert.False(accelerate.IsEffectivelyEnabled);
        games.SelectedIndex = 0;
        // The saved area is selected by a job posted on picking the game: it runs before the area is picked.
        Dispatcher.UIThread.RunJobs();
        await Started.Until(() => Names(areas).Length == 2);
        areas.SelectedIndex = 1;
        var before = DateTimeOffset.Now;

        accelerate.Command!.Execute(null);
        // The button is disabled while the service reports Accelerating and enabled again once it
        // reports Accelerated.
        await Started.Until(() => Service.AccelState?.State == XunYouState.Accelerating && !accelerate.IsEffectivelyEnabled);
        await Started.Until(() => Service.AccelState?.State == XunYouState.Accelerated && accelerate.IsEffectivelyEnabled);
        Assert.Equal((1001, 2, 21, XunYouAccelStateEx.Connected), (Service.AccelState.GameId, Service.AccelState.AreaId, Service.AccelState.ServerId, Service.AccelState.AccelState));
        await Started.Until(() => Service.SpeedTest is not null);
        Assert.Equal((21, 210, 2), (Service.SpeedTest!.Struct.ServerId, Service.SpeedTest.Struct.Delay, Service.SpeedTest.Struct.LossRate));

        var saved = JsonNode.Parse(File.ReadAllText(Path.Combine(Startup.Instance.DataFolder, "GameAcceleratorSettings.json")))!;
        // MyGames is keyed by the game id written as a string, and each entry holds the game
        // model, area and server.
        var game = saved["MyGames"]!["1001"]!;
        Assert.Equal("星际远征", (string?)game["Model"]!["game_name"]);
        Assert.Equal(("欧服", "法兰克福"), ((string?)game["SelectedArea"]!["area_name"], (string?)game["SelectedServer"]!["server_name"]));

        // Back to the games and the same game again in this session: its saved area is the one selected in the list.
        Button(page, "\uF0D5").Command!.Execute(null);
        games.SelectedIndex = 0;
        await Started.Until(() => areas.IsVisible && header[1].IsVisible);
        Assert.Equal("/ 欧服", header[1].Text);
        // The area list's selection is the saved area, id 2, not the first area.
        Assert.Equal(2, (areas.SelectedItem as AcceleratorGameArea)?.Model.Id);

        // After a restart the game is read back with its area, server and time, and picking it again selects its area.
        Service.SelectedGame = null;
        await Startup.Instance.InitAsync(default);
        var read = GameAcceleratorSettings.Current.MyGames[1001];
        Assert.Equal((1001, 2, 21), (read.Model.Id, read.SelectedArea!.Id, read.SelectedServer!.Id));
        // The saved time must fall between just before accelerating and now.
        Assert.InRange(read.LastAccelerateTime!.Value, before, DateTimeOffset.Now);
        games.SelectedIndex = 0;
        await Started.Until(() => header[1].IsVisible);
        Assert.Equal("/ 欧服", header[1].Text);
    }

    /// <summary>
    /// Runs without the headless UI and deserializes through the source-generated context.
    /// </summary>
    [Fact]
    public void ThePartnersGameListGameInfoAndPictureInfoParse()
    {
        var context = SystemTextJsonSerializerContext_XunYouSDK.Default;
        // The list JSON has trailing commas, so this parse succeeds only if the context's options
        // allow them.
        var list = JsonSerializer.Deserialize("""{"data":{"gamelist":[{"game_id":7,"game_name":"A","game_icon_url":"i","game_logo_md5_url":"m",},]}}""",
            context.xunyou_get_gamelist_resultXunYouGame)!.Data.GameList.Single();
        Assert.Equal((7, "A", "i", "m"), (list.Id, list.Name, list.IconUrl, list.LogoMD5));

        var info = JsonSerializer.Deserialize("""{"gameinfo":{"game_id":7,"operator_id":2,"game_area":[{"area_id":3,"area_name":"B","game_server":[{"server_id":4,"server_name":"C"}]}]}}""",
            context.xunyou_get_gameinfo_resultXunYouGameInfo)!.GameInfo;
        Assert.Equal((7, 2), (info.Id, (int)info.OperatorId));
        var area = info.Areas!.Single();
        Assert.Equal((3, "B", 4, "C"), (area.Id, area.Name, area.Servers!.Single().Id, area.Servers!.Single().Name));

        // A null picture stays null, and a picture without a crc still yields its url.
        var pic = JsonSerializer.Deserialize("""{"icon":{"crc":"1","url":"u1"},"large":{"crc":"2","url":"u2"},"logo":null,"small":{"url":"u4"}}""", context.XunYouPicInfo)!;
        Assert.Equal(("1", "u1", "u2", "u4"), (pic.Icon!.Crc, pic.Icon.Url, pic.Large!.Url, pic.Small!.Url));
        Assert.Null(pic.Logo);
    }
}
