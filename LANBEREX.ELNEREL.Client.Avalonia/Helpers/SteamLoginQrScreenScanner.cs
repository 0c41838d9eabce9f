using LANBEREX.ELNEREL.Settings;
using LANBEREX.SteamClient.Models;
using SkiaSharp;
using ZXing;
using ZXing.Common;

namespace LANBEREX.ELNEREL.Helpers;

/// <summary>
/// 识别屏幕上的 Steam 登录二维码：屏幕的画面为 <see cref="ScreenCaptureSettings.ScreenImagePath"/> 所指的图片
/// （文件夹时为其中的每张图片），由 ZXing.Net 识别其中的全部二维码
/// </summary>
public static class SteamLoginQrScreenScanner
{
    /// <summary>
    /// 设置了代替屏幕的图片
    /// </summary>
    public static bool IsSupported => !string.IsNullOrWhiteSpace(ScreenCaptureSettings.ScreenImagePath.Value);

    /// <summary>
    /// 屏幕上的 Steam 登录请求，按屏幕与识别的顺序，相同的只列一次
    /// </summary>
    public static Task<List<SteamLoginQrChallenge>> ScanAsync(CancellationToken cancellationToken)
    {
        var path = ScreenCaptureSettings.ScreenImagePath.Value;
        return Task.Run(() =>
        {
            string[] screens = Directory.Exists(path) ? [.. Directory.GetFiles(path).Order()] : File.Exists(path) ? [path] : [];
            var reader = new BarcodeReaderGeneric { Options = new DecodingOptions { PossibleFormats = [BarcodeFormat.QR_CODE], TryHarder = true } };
            List<SteamLoginQrChallenge> challenges = [];
            foreach (var screen in screens)
            {
                cancellationToken.ThrowIfCancellationRequested();
                using var decoded = SKBitmap.Decode(screen);
                if (decoded is null)
                    continue;
                using var bitmap = decoded.Copy(SKColorType.Bgra8888);
                var source = new RGBLuminanceSource(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
                foreach (var result in reader.DecodeMultiple(source) ?? [])
                {
                    if (SteamLoginQrChallenge.TryParse(result.Text, out var challenge) && !challenges.Contains(challenge))
                        challenges.Add(challenge);
                }
            }
            return challenges;
        }, cancellationToken);
    }
}
