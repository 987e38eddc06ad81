/*
 * Snaps a window's top-left corner to a pixel grid while the user moves or resizes it with Ctrl
 * held. It hooks the window's message loop and rewrites the rectangle that the sizing and moving
 * messages carry. It also keeps running offsets between the unsnapped position and the snapped
 * one; ending the move or size clears them.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main.Channels.WindowBase;

internal class WindowSnapToGrid : IDisposable
{
    /// <summary>
    /// Distance between where the window would be without snapping and where it was snapped to,
    /// carried across messages so small drags add up until they cross half a grid step.
    /// </summary>
    private int _leftOffset;
    private int _topOffset;

    private readonly int _xGridDistance;
    private readonly int _yGridDistance;
    private readonly HwndSource? _hwndSource;

    private const int WM_SIZING = 0x0214;
    private const int WM_MOVING = 0x0216;
    private const int WM_EXITSIZEMOVE = 0x0231;

    internal WindowSnapToGrid(Window window, int xGridDistance, int yGridDistance)
    {
        // In the designer, or without a window, no hook is added, so _hwndSource stays null and
        // Dispose does nothing.
        if (window == null || DesignerProperties.GetIsInDesignMode(window)) return;

        _xGridDistance = xGridDistance;
        _yGridDistance = yGridDistance;

        var interopHelper = new WindowInteropHelper(window);
        _hwndSource = HwndSource.FromHwnd(interopHelper.Handle);

        _hwndSource?.AddHook(HwndMessageHook);
    }

    public void Dispose()
    {
        _hwndSource?.RemoveHook(HwndMessageHook);
    }

    private struct Win32Rectangle
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    private IntPtr HwndMessageHook(IntPtr hWnd, Int32 msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
    {
        switch (msg)
        {
            case WM_SIZING:
            case WM_MOVING:
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // lParam points to the proposed window rectangle in screen coordinates;
                    // changing it in place changes where the window goes.
                    var resizing = (Win32Rectangle)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(Win32Rectangle))!;

                    var width = resizing.Right - resizing.Left;
                    var height = resizing.Bottom - resizing.Top;

                    // Example with distance 20: Left 107 with offset 0 rounds to 100 and leaves
                    // offset 7; a next Left of 102 gives 109, which still rounds to 100, with
                    // offset 9.
                    var gridPosY = (int)(Math.Round((resizing.Top + _topOffset) / (double)_yGridDistance) * _yGridDistance);
                    var gridPosX = (int)(Math.Round((resizing.Left + _leftOffset) / (double)_xGridDistance) * _xGridDistance);

                    _topOffset = (resizing.Top + _topOffset) - gridPosY;
                    _leftOffset = (resizing.Left + _leftOffset) - gridPosX;

                    resizing.Top = gridPosY;
                    resizing.Left = gridPosX;
                    // Width and height are kept, so during sizing only the top-left corner is
                    // snapped, and the whole rectangle moves with it.
                    resizing.Right = gridPosX + width;
                    resizing.Bottom = gridPosY + height;

                    System.Runtime.InteropServices.Marshal.StructureToPtr(resizing, lParam, true);
                }

                break;
            case WM_EXITSIZEMOVE:
                _leftOffset = 0;
                _topOffset = 0;
                break;
        }

        // bHandled is left false, so the window still processes every message normally.
        return IntPtr.Zero;
    }
}
