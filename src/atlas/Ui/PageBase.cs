using System.Windows.Controls;
using System.Windows.Threading;

namespace Atlas.Ui;

/// <summary>
/// One page of the window. A page rebuilds itself in Refresh only while it is on screen: Invalidate
/// marks it out of date, and it catches up as soon as it is shown.
/// </summary>
public abstract class PageBase : ContentControl
{
    private bool _stale = true, _queued;

    protected PageBase()
    {
        Focusable = false;
        IsVisibleChanged += (_, _) => CatchUp();
    }

    /// <summary>The page's name in the side bar and above the page.</summary>
    public abstract string Title { get; }

    /// <summary>True when the page fills the window and scrolls its own parts; otherwise the window scrolls it.</summary>
    public virtual bool Fills => false;

    /// <summary>Called each time the page is brought on screen.</summary>
    public virtual void Shown() { }

    /// <summary>Rebuilds what the page shows from the session.</summary>
    public abstract void Refresh();

    public void Invalidate()
    {
        _stale = true;
        if (_queued) return;
        _queued = true;
        Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(CatchUp));
    }

    private void CatchUp()
    {
        _queued = false;
        if (!_stale || !IsVisible) return;
        _stale = false;
        Refresh();
    }
}
