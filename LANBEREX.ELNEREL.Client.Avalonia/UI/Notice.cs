namespace LANBEREX.ELNEREL.UI;

/// <summary>
/// 给用户的通知：主窗口右下角的提示
/// </summary>
public static class Notice
{
    /// <summary>
    /// 一条消息；<typeparamref name="T"/> 为发出它的类型（写入控制台）
    /// </summary>
    public static void Info<T>(string message)
    {
        Console.WriteLine($"{DateTime.Now:O} INFO [{typeof(T).Name}] {message}");
        Toast.Show(ToastIcon.Info, message);
    }
}
