/*
 * Turns pointer drags on a 6-pixel transparent strip into horizontal movement deltas. A press
 * records the x position and captures the pointer, so moves outside the strip still arrive. Each
 * move reports the distance from the previous x. Release or capture loss clears the position and
 * stops reports.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Atlas.Desktop.Rendering;

/// <summary>A thin vertical grip that reports horizontal drag deltas.</summary>
public sealed class SplitterBar : Grid
{
    double? _last;

    /// <summary>Horizontal movement since the previous report, in pixels.</summary>
    public event Action<double>? Dragged;

    public SplitterBar()
    {
        Width = 6;
        Background = new SolidColorBrush(Colors.Transparent);
        ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeWestEast);
        // Positions are taken relative to the window, so the strip's own movement does not skew
        // the deltas.
        PointerPressed += (_, e) => { _last = e.GetCurrentPoint(null).Position.X; CapturePointer(e.Pointer); };
        PointerMoved += (_, e) =>
        {
            // Moves without a press in progress are ignored.
            if (_last is not { } last) return;
            var x = e.GetCurrentPoint(null).Position.X;
            Dragged?.Invoke(x - last);
            _last = x;
        };
        PointerReleased += (_, e) => { _last = null; ReleasePointerCapture(e.Pointer); };
        PointerCaptureLost += (_, _) => _last = null;
    }
}
