using System.Runtime.InteropServices;

namespace Atlas.Desktop;

/// <summary>
/// The notification-area icon: a click opens the window, the right-click menu offers open, new conversation and exit.
/// The window's own message loop carries its messages (a subclass of the window procedure).
/// </summary>
public sealed class Tray : IDisposable
{
    private const uint Callback = 0x8000 + 1;  // WM_APP + 1
    private const uint NimAdd = 0, NimModify = 1, NimDelete = 2;
    private const uint NifMessage = 1, NifIcon = 2, NifTip = 4;
    private const uint WmLButtonUp = 0x0202, WmRButtonUp = 0x0205;
    private const uint TpmReturnCmd = 0x0100, TpmRightButton = 0x0002, MfString = 0;

    private static readonly (uint Id, string Label, string Command)[] Menu =
        [(1, "打开 Atlas", "open"), (2, "新对话", "new"), (3, "退出", "exit")];

    private readonly nint _window;
    private readonly nint _icon;
    private readonly SubclassProc _procedure;   // kept alive while Windows holds the pointer
    private NotifyIconData _data;

    public Tray(nint window, string icon, string tip)
    {
        _window = window;
        _icon = LoadImage(0, icon, 1 /* IMAGE_ICON */, 16, 16, 0x10 /* LR_LOADFROMFILE */);
        if (_icon == 0) throw new InvalidOperationException("cannot load " + icon);
        _procedure = Procedure;
        SetWindowSubclass(window, _procedure, 1, 0);
        _data = new NotifyIconData
        {
            Size = (uint)Marshal.SizeOf<NotifyIconData>(),
            Window = window,
            Id = 1,
            Flags = NifMessage | NifIcon | NifTip,
            CallbackMessage = Callback,
            Icon = _icon,
            Tip = tip,
        };
        if (!Shell_NotifyIcon(NimAdd, ref _data)) throw new InvalidOperationException("tray icon not added");
    }

    public event Action<string>? Command;

    public string Tip
    {
        set
        {
            _data.Tip = value;
            Shell_NotifyIcon(NimModify, ref _data);
        }
    }

    private nint Procedure(nint window, uint message, nint wParam, nint lParam, nuint id, nuint data)
    {
        if (message == Callback)
        {
            switch ((uint)(lParam & 0xFFFF))
            {
                case WmLButtonUp: Command?.Invoke("open"); break;
                case WmRButtonUp: ShowMenu(); break;
            }
            return 0;
        }
        return DefSubclassProc(window, message, wParam, lParam);
    }

    private void ShowMenu()
    {
        var menu = CreatePopupMenu();
        foreach (var (itemId, label, _) in Menu) AppendMenu(menu, MfString, itemId, label);
        GetCursorPos(out var point);
        // The window must be in front, or the menu does not close when clicking elsewhere.
        SetForegroundWindow(_window);
        var chosen = TrackPopupMenu(menu, TpmReturnCmd | TpmRightButton, point.X, point.Y, 0, _window, 0);
        DestroyMenu(menu);
        if (Menu.FirstOrDefault(item => item.Id == chosen) is { Command: { } command }) Command?.Invoke(command);
    }

    public void Dispose()
    {
        Shell_NotifyIcon(NimDelete, ref _data);
        RemoveWindowSubclass(_window, _procedure, 1);
        DestroyIcon(_icon);
    }

    private delegate nint SubclassProc(nint window, uint message, nint wParam, nint lParam, nuint id, nuint data);

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct NotifyIconData
    {
        public uint Size;
        public nint Window;
        public uint Id;
        public uint Flags;
        public uint CallbackMessage;
        public nint Icon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string Tip;
        public uint State, StateMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Info;
        public uint Version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string InfoTitle;
        public uint InfoFlags;
        public Guid Item;
        public nint BalloonIcon;
    }

    private struct Point { public int X, Y; }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)] private static extern bool Shell_NotifyIcon(uint message, ref NotifyIconData data);
    [DllImport("comctl32.dll")] private static extern bool SetWindowSubclass(nint window, SubclassProc procedure, nuint id, nuint data);
    [DllImport("comctl32.dll")] private static extern bool RemoveWindowSubclass(nint window, SubclassProc procedure, nuint id);
    [DllImport("comctl32.dll")] private static extern nint DefSubclassProc(nint window, uint message, nint wParam, nint lParam);
    [DllImport("user32.dll", CharSet = CharSet.Unicode)] private static extern nint LoadImage(nint instance, string name, uint type, int width, int height, uint load);
    [DllImport("user32.dll")] private static extern bool DestroyIcon(nint icon);
    [DllImport("user32.dll")] private static extern nint CreatePopupMenu();
    [DllImport("user32.dll", CharSet = CharSet.Unicode)] private static extern bool AppendMenu(nint menu, uint flags, nuint id, string text);
    [DllImport("user32.dll")] private static extern bool DestroyMenu(nint menu);
    [DllImport("user32.dll")] private static extern uint TrackPopupMenu(nint menu, uint flags, int x, int y, int reserved, nint window, nint rect);
    [DllImport("user32.dll")] private static extern bool GetCursorPos(out Point point);
    [DllImport("user32.dll")] private static extern bool SetForegroundWindow(nint window);
}
