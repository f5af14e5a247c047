/*
 * Shows one session's team workflow as a zoomable, pannable map. Reload awaits the supplied loader
 * and FlowGraph.Build lays the data out. Render then rebuilds the canvas in a fixed order: lanes,
 * edges, node cards and finally the minimap. Changes to the SessionView's team or items start a
 * one-shot 1200 ms timer instead of reloading directly, and a reload requested while one is in
 * flight is pushed back through the same timer. Selection is the state shared by cards, lines and
 * the details panel: Select recomputes every highlight from the chosen id, and Render reapplies it
 * after each rebuild. The ScrollViewer's offsets and zoom drive the minimap's viewport rectangle,
 * and presses on the minimap are turned back into scroll offsets.
 */
using System.Collections.Specialized;
using System.Text.Json;
using Atlas.Desktop.Rendering;
using Microsoft.UI;
using Microsoft.UI.Composition.SystemBackdrops;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Atlas.Desktop.Flow;

/// One session's workflow, drawn as cards and arrows: things on the way in, the team's
/// own work, what it produced, and what came back.
public sealed class FlowWindow : Window {
    private readonly SessionView _view;
    /// <summary>
    /// Async loader called on every reload with the same session. Its result is rebuilt into a
    /// FlowGraph each time rather than patched into the previous one.
    /// </summary>
    private readonly Func<SessionView, Task<FlowData>> _load;
    private readonly Grid _root = new();
    private readonly ScrollViewer _scroll;
    private readonly Canvas _canvas = new();
    private readonly Canvas _minimap;
    private readonly Border _viewport;
    private readonly Border _details;
    private readonly TextBlock _subtitle;
    private readonly TextBlock _live;
    private readonly TextBlock _empty;
    /// <summary>
    /// Card borders keyed by node id, rebuilt by each Render. Select walks this map to dim or
    /// highlight cards.
    /// </summary>
    private readonly Dictionary<string, Border> _cards = [];
    /// <summary>
    /// Every drawn edge with its line and arrowhead. Select adjusts their opacity and thickness
    /// together without redrawing.
    /// </summary>
    private readonly List<(FlowEdge, Microsoft.UI.Xaml.Shapes.Path, Microsoft.UI.Xaml.Shapes.Polygon)> _lines = [];
    /// <summary>
    /// Node ids that have ever been drawn. It is never cleared, so the rise animation plays only
    /// for ids appearing for the first time after the initial render.
    /// </summary>
    private readonly HashSet<string> _seen = [];
    /// <summary>
    /// One-shot timer that coalesces change notifications and busy retries into a single Reload.
    /// </summary>
    private readonly DispatcherQueueTimer _reload;
    private FlowGraph? _graph;
    /// <summary>
    /// Id of the selected node, or null. It survives Render as long as the node still exists in the
    /// new graph.
    /// </summary>
    private string? _selected;
    /// <summary>
    /// True until the first Render. It suppresses entry animations and triggers the one automatic
    /// Fit.
    /// </summary>
    private bool _first = true;
    /// <summary>
    /// Guards against overlapping reloads, because Reload is started without being awaited from
    /// buttons, the timer and the constructor.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// Last pointer position in ScrollViewer coordinates while a canvas drag is in progress; null
    /// when not dragging.
    /// </summary>
    private Point? _drag;

    public FlowWindow(SessionView view, Func<SessionView, Task<FlowData>> load, ElementTheme theme) {
        _view = view;
        _load = load;
        Title = $"团队工作流 · {view.Title}";
        // Content extends into the title bar, and SetTitleBar below makes the heading the drag
        // area. The bar's right padding of 150 leaves room for the system caption buttons.
        ExtendsContentIntoTitleBar = true;
        // When Mica is available, Paint makes the root transparent so the backdrop shows through.
        // Otherwise the root gets a solid sidebar brush.
        if (MicaController.IsSupported()) SystemBackdrop = new MicaBackdrop { Kind = MicaKind.BaseAlt };
        // B resolves brushes against _root, so the theme set here decides which variant of each
        // theme brush is used.
        _root.RequestedTheme = theme;
        Content = new UserControl {
            Content = _root,
            FontFamily = Fonts.Ui(Prefs.Current.UiFont),
            RequestedTheme = theme,
            IsTabStop = false,
        };

        // Two rows: a 52 px bar holding the title and actions, and a stage that fills the rest.
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(52) });
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var bar = new Grid {
            Padding = new Thickness(20, 0, 150, 0),
            ColumnSpacing = 12,
        };
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var heading = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        heading.Children.Add(new TextBlock { Text = "团队工作流", FontSize = 15, FontWeight = FontWeights.SemiBold });
        heading.Children.Add(_subtitle = new TextBlock { FontSize = 12.5 });
        bar.Children.Add(heading);
        var actions = new StackPanel {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            VerticalAlignment = VerticalAlignment.Center,
        };
        actions.Children.Add(_live = new TextBlock { FontSize = 12.5 });
        var refresh = BarButton("\uE72C", "刷新");
        refresh.Click += (_, _) => Reload();
        actions.Children.Add(refresh);
        var full = BarButton("\uE740", "全屏（F11）");
        full.Click += (_, _) => ToggleFullScreen();
        actions.Children.Add(full);
        Grid.SetColumn(actions, 2);
        bar.Children.Add(actions);
        _root.Children.Add(bar);
        SetTitleBar(heading);

        // Everything added to stage shares one cell and stacks in the order added: the map, the
        // empty message, the legend, the zoom bar, the minimap and the details panel, each later
        // one above the earlier ones.
        var stage = new Grid { CornerRadius = new CornerRadius(14, 14, 0, 0), Margin = new Thickness(10, 0, 10, 0) };
        Grid.SetRow(stage, 1);
        _root.Children.Add(stage);
        // The zoom range set here bounds every zoom change. Zoom clamps to both limits, and Fit
        // clamps to the minimum and to 1.
        _scroll = new ScrollViewer {
            Content = _canvas,
            ZoomMode = ZoomMode.Enabled,
            MinZoomFactor = 0.1f,
            MaxZoomFactor = 2.5f,
            IsTabStop = true,
            HorizontalScrollMode = ScrollMode.Enabled,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollMode = ScrollMode.Enabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        };
        stage.Children.Add(_scroll);

        _empty = new TextBlock {
            FontSize = 14,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            TextAlignment = TextAlignment.Center,
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 420,
        };
        stage.Children.Add(_empty);
        stage.Children.Add(Legend());
        stage.Children.Add(ZoomBar());
        // The minimap width is fixed at 240. DrawMinimap recomputes the height from the graph's
        // aspect ratio on every render.
        _minimap = new Canvas { Width = 240, Height = 132 };
        // Accent rectangle on the minimap that marks the part of the graph currently in view.
        _viewport = new Border { BorderThickness = new Thickness(1.5), CornerRadius = new CornerRadius(3) };
        stage.Children.Add(MinimapBox());
        _details = new Border { Width = 380, Visibility = Visibility.Collapsed };
        stage.Children.Add(_details);
        _details.HorizontalAlignment = HorizontalAlignment.Right;
        _details.Margin = new Thickness(0, 16, 16, 172);
        // Keep the minimap's viewport rectangle in step with scrolling, zooming and window
        // resizes.
        _scroll.ViewChanged += (_, _) => SyncViewport();
        _scroll.SizeChanged += (_, _) => SyncViewport();

        // Drag-to-pan on empty canvas. Release and capture loss both end the drag by clearing
        // _drag.
        _canvas.PointerPressed += CanvasPressed;
        _canvas.PointerMoved += CanvasMoved;
        _canvas.PointerReleased += (_, _) => _drag = null;
        _canvas.PointerCaptureLost += (_, _) => _drag = null;
        Content.KeyDown += Keys;
        // The interval runs from the latest Start, so a burst of change notifications ends in one
        // reload rather than one reload per change.
        _reload = DispatcherQueue.CreateTimer();
        _reload.Interval = TimeSpan.FromMilliseconds(1200);
        _reload.IsRepeating = false;
        _reload.Tick += (_, _) => Reload();
        // Both subscriptions are removed on Closed, so the session no longer calls into this
        // window after it closes.
        _view.TeamChanged += Changed;
        _view.Items.CollectionChanged += ItemsChanged;
        Closed += (_, _) => {
            _view.TeamChanged -= Changed;
            _view.Items.CollectionChanged -= ItemsChanged;
            _reload.Stop();
        };
        Paint();
        // Captions are styled dark when the theme is explicitly Dark, or when it is Default and
        // the application itself runs dark.
        Theme.StyleCaptions(AppWindow.TitleBar, theme == ElementTheme.Dark || theme == ElementTheme.Default && Application.Current.RequestedTheme == ApplicationTheme.Dark);
        if (AppWindow.Presenter is OverlappedPresenter window) window.Maximize();
        // First load. It is not awaited; its failures are caught and logged inside Reload.
        Reload();
    }
    public SessionView View => _view;

    /// <summary>
    /// Both handlers start the timer through the dispatcher queue, so the timer is touched on the
    /// window's thread whatever thread raised the event.
    /// </summary>
    private void Changed(string _) => DispatcherQueue.TryEnqueue(() => _reload.Start());
    private void ItemsChanged(object? sender, NotifyCollectionChangedEventArgs e) => DispatcherQueue.TryEnqueue(() => _reload.Start());

    /// <summary>
    /// Short helper that looks up a named theme brush in the context of _root.
    /// </summary>
    private Brush B(string key) => Theme.Brush(_root, key);

    /// <summary>
    /// Applies theme brushes to the fixed chrome. Per-render elements pick their brushes when they
    /// are drawn.
    /// </summary>
    private void Paint() {
        _root.Background = MicaController.IsSupported() ? new SolidColorBrush(Colors.Transparent) : B("AtlasSidebar");
        // Index 1 is the stage grid, because the bar was added to _root first.
        if (_root.Children.Count > 1 && _root.Children[1] is Grid bench) bench.Background = B("AtlasBg");
        _subtitle.Foreground = B("AtlasMuted");
        _live.Foreground = B("AtlasMuted");
        _empty.Foreground = B("AtlasMuted");
        _viewport.BorderBrush = B("AtlasAccent");
        _viewport.Background = B("AtlasAccentSoft");
        _details.Background = B("AtlasPanel");
        _details.BorderBrush = B("AtlasBorder");
        _details.BorderThickness = new Thickness(1);
        _details.CornerRadius = new CornerRadius(14);
    }

    private async Task Reload() {
        // A request that arrives during a load is not dropped: it restarts the timer, so another
        // reload runs about 1.2 s later.
        if (_loading) { _reload.Start(); return; }
        _loading = true;
        try {
            var data = await _load(_view);
            // On failure the previous graph and canvas stay on screen; only the status text
            // changes.
            _graph = FlowGraph.Build(data);
            Render();
            // Shows "updating" when the lead or any member is working, and otherwise the time of
            // this load.
            var busy = data.LeadWorking || data.Members.Any(m => m.Member.Working);
            _live.Text = busy ? "● 正在更新" : $"更新于 {DateTime.Now:HH:mm:ss}";
            _live.Foreground = B(busy ? "AtlasAccent" : "AtlasMuted");
            _subtitle.Text = $"{_view.Title} · {data.Members.Count} 个成员 · {_graph.Nodes.Count} 个节点";
        } catch (Exception error) {
            Log.Write($"flow load failed: {error}");
            _live.Text = "读取失败，稍后再试";
        } finally {
            _loading = false;
        }
    }

    private void Render() {
        // Rebuilds the whole canvas from scratch, so no element or handler from a previous render
        // survives.
        if (_graph is not { } graph) return;
        _canvas.Children.Clear();
        _cards.Clear();
        _lines.Clear();
        // The canvas takes the graph's full size so the ScrollViewer can scroll and zoom over all
        // of it.
        _canvas.Width = graph.Width;
        _canvas.Height = graph.Height;
        // The transparent background makes empty canvas areas hit-testable, which drag panning
        // depends on.
        _canvas.Background = new SolidColorBrush(Colors.Transparent);
        // With zero nodes the explanatory message shows, but lanes and the minimap are still
        // drawn.
        _empty.Visibility = graph.Nodes.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        _empty.Text = "团队还没有开始工作。\n在对话里让负责人组队、派活，这里会实时画出它们的协作过程。";
        // The drawing order also sets the stacking order: lanes at the bottom, edges above them,
        // cards on top, so arrowheads never cover a card.
        for (var index = 0; index < graph.Lanes.Count; index++) DrawLane(graph.Lanes[index], index, graph.Width);
        foreach (var edge in graph.Edges) DrawEdge(graph, edge);
        foreach (var node in graph.Nodes) DrawNode(node);
        DrawMinimap(graph);
        // Restores the previous selection only if that node still exists. Otherwise it clears the
        // selection, which also hides the details panel.
        Select(_selected is not null && graph.Node(_selected) is not null ? _selected : null);
        if (_first) {
            _first = false;
            // Deferred at low priority so layout can give the ScrollViewer a viewport size first.
            // Fit does nothing while the viewport width is still zero.
            DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, Fit);
        }
    }

    /// <summary>
    /// Draws one lane's background bench plus its name column: label, optional role, and a facts
    /// line made of working state, model and token count.
    /// </summary>
    private void DrawLane(FlowLane lane, int index, double width) {
        // The bench is inset 8 px on each side (width − 16, placed at x 8). Even lanes get the
        // card brush with no border; odd lanes get the page brush with a 1 px border, which
        // produces alternating stripes.
        var bench = new Border {
            Width = width - 16,
            Height = lane.Height,
            CornerRadius = new CornerRadius(16),
            Background = B(index % 2 == 0 ? "AtlasCard" : "AtlasBg"),
            BorderBrush = B("AtlasBorder"),
            BorderThickness = new Thickness(index % 2 == 0 ? 0 : 1),
        };
        Place(bench, 8, lane.Top);
        var name = new StackPanel { Width = 180, Spacing = 4 };
        var label = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        // The dot uses the accent colour for a working lane, the warning colour for the lane named
        // "board", and a faint colour otherwise.
        var dot = new Microsoft.UI.Xaml.Shapes.Ellipse { Width = 8, Height = 8, Fill = B(lane.Working ? "AtlasAccent" : lane.Name == "board" ? "AtlasWarn" : "AtlasFaint"), VerticalAlignment = VerticalAlignment.Center };
        label.Children.Add(dot);
        label.Children.Add(new TextBlock { Text = lane.Label, FontSize = 15, FontWeight = FontWeights.SemiBold, Foreground = B("AtlasText"), TextTrimming = TextTrimming.CharacterEllipsis });
        name.Children.Add(label);
        if (lane.Role.Length > 0) name.Children.Add(new TextBlock { Text = lane.Role, FontSize = 12, Foreground = B("AtlasMuted"), TextWrapping = TextWrapping.Wrap, MaxLines = 2, TextTrimming = TextTrimming.CharacterEllipsis });
        var facts = new List<string>();
        if (lane.Working) facts.Add("正在工作");
        if (lane.Model.Length > 0) facts.Add(lane.Model);
        if (lane.Tokens > 0) facts.Add(Tokens(lane.Tokens) + " tokens");
        if (facts.Count > 0) name.Children.Add(new TextBlock { Text = string.Join(" · ", facts), FontSize = 11.5, Foreground = B(lane.Working ? "AtlasAccent" : "AtlasFaint"), TextWrapping = TextWrapping.Wrap });
        Place(name, 28, lane.Top + 20);
        // The pulse is started once the dot is loaded into the tree, and only when motion is
        // enabled.
        if (lane.Working && Motion.On) dot.Loaded += (_, _) => Motion.Pulse(dot);
    }

    /// <summary>
    /// Compacts a count with one optional decimal: 999 gives "999", 12 345 gives "12.3k", 2 000 000
    /// gives "2M".
    /// </summary>
    private static string Tokens(long n) => n < 1_000 ? $"{n}" : n < 1_000_000 ? $"{n / 1_000.0:0.#}k" : $"{n / 1_000_000.0:0.#}M";

    /// <summary>
    /// Draws one edge between two 228×82 cards. It is skipped entirely when either end node is
    /// missing from the graph.
    /// </summary>
    private void DrawEdge(FlowGraph graph, FlowEdge edge) {
        if (graph.Node(edge.From) is not { } from || graph.Node(edge.To) is not { } to) return;
        // Each FlowLink that appears in the graph needs a row in Links, because First throws when
        // nothing matches.
        var link = Links.First(link => link.Kind == edge.Kind);
        Point start, end;
        PathFigure figure;
        // Output edges drop straight down from the bottom centre of the source card (x+114, y+82)
        // to the top centre of the target.
        if (edge.Kind == FlowLink.Output) {
            start = new Point(from.X + 114, from.Y + 82);
            end = new Point(to.X + 114, to.Y);
            figure = new PathFigure { StartPoint = start };
            figure.Segments.Add(new LineSegment { Point = end });
        } else {
            // All other kinds leave from the middle of the right edge and end 2 px before the
            // target's left edge. The cubic curve has horizontal tangents at both ends; bend is
            // half the horizontal gap but at least 40. For start.X 300 and end.X 500, bend is 100
            // and both control points sit at x 400.
            start = new Point(from.X + 228, from.Y + 41);
            end = new Point(to.X - 2, to.Y + 41);
            var bend = Math.Max(40, Math.Abs(end.X - start.X) / 2);
            figure = new PathFigure { StartPoint = start };
            figure.Segments.Add(new BezierSegment { Point1 = new Point(start.X + bend, start.Y), Point2 = new Point(end.X - bend, end.Y), Point3 = end });
        }
        var geometry = new PathGeometry();
        geometry.Figures.Add(figure);
        var brush = B(link.Color);
        var line = new Microsoft.UI.Xaml.Shapes.Path {
            Data = geometry,
            Stroke = brush,
            StrokeThickness = edge.Kind == FlowLink.Next ? 1.4 : 1.8,
            Opacity = edge.Kind == FlowLink.Next ? 0.9 : 0.75,
            IsHitTestVisible = false,
        };
        if (link.Dashed) line.StrokeDashArray = new DoubleCollection { 4, 3 };
        // The arrowhead is a triangle 7 px long and 9 px wide with its tip at end. It points right
        // for curved edges and down for Output edges.
        var head = edge.Kind != FlowLink.Output
            ? new PointCollection { new(end.X - 7, end.Y - 4.5), new(end.X - 7, end.Y + 4.5), end }
            : new PointCollection { new(end.X - 4.5, end.Y - 7), new(end.X + 4.5, end.Y - 7), end };
        var arrow = new Microsoft.UI.Xaml.Shapes.Polygon {
            Points = head,
            Fill = brush,
            Opacity = line.Opacity,
            IsHitTestVisible = false,
        };
        _canvas.Children.Add(line);
        _canvas.Children.Add(arrow);
        _lines.Add((edge, line, arrow));
    }

    /// <summary>
    /// Builds one 228×82 card: a kind badge, the title, an optional meta chip coloured by tone, and
    /// a two-line summary.
    /// </summary>
    private void DrawNode(FlowNode node) {
        var kind = Kinds.First(k => k.Kind == node.Kind);
        var color = B(kind.Color);
        var card = new Grid { RowSpacing = 4 };
        card.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        var header = new Grid { ColumnSpacing = 7 };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var badge = new Border {
            Width = 20,
            Height = 20,
            CornerRadius = new CornerRadius(6),
            Background = color,
            Child = new FontIcon { Glyph = kind.Glyph, FontSize = 11, Foreground = new SolidColorBrush(Colors.White) },
        };
        header.Children.Add(badge);
        var title = new TextBlock { Text = node.Title, FontSize = 12.5, FontWeight = FontWeights.SemiBold, Foreground = B("AtlasText"), TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(title, 1);
        header.Children.Add(title);
        if (node.Meta.Length > 0) {
            // Tones "error", "ok" and "busy" get their own colours; any other tone falls back to
            // muted.
            var tone = node.Tone switch { "error" => B("AtlasDanger"), "ok" => B("AtlasOk"), "busy" => B("AtlasAccent"), _ => B("AtlasMuted") };
            var chip = new Border {
                CornerRadius = new CornerRadius(8),
                Padding = new Thickness(6, 1, 6, 2),
                Background = node.Tone switch { "error" => B("AtlasDangerSoft"), "ok" => B("AtlasOkSoft"), "busy" => B("AtlasAccentSoft"), _ => B("AtlasFill") },
                Child = new TextBlock { Text = node.Meta, FontSize = 10.5, Foreground = tone },
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(chip, 2);
            header.Children.Add(chip);
        }
        card.Children.Add(header);
        var summary = new TextBlock {
            Text = node.Text.Length > 0 ? node.Text : "（没有内容）",
            FontSize = 12,
            Foreground = B("AtlasMuted"),
            TextWrapping = TextWrapping.Wrap,
            MaxLines = 2,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        // Steps and Output content is shown in the monospace font, here and in the details panel.
        if (node.Kind is FlowKind.Steps or FlowKind.Output) summary.FontFamily = Theme.Mono;
        Grid.SetRow(summary, 1);
        card.Children.Add(summary);
        var box = new Border {
            Width = 228,
            Height = 82,
            Padding = new Thickness(10, 9, 10, 8),
            CornerRadius = new CornerRadius(12),
            Background = B("AtlasPanel"),
            BorderBrush = B(node.Tone == "error" ? "AtlasDanger" : "AtlasBorder"),
            BorderThickness = new Thickness(1),
            Child = card,
            Tag = node.Id,
        };
        ToolTipService.SetToolTip(box, node.Text.Length > 0 ? node.Text : node.Title);
        AutomationProperties.SetName(box, $"{node.Title}：{node.Text}");
        box.PointerEntered += (_, _) => box.BorderBrush = B("AtlasAccent");
        // Leaving the card restores the same border rule Select uses: accent if selected, danger
        // if the tone is error, plain otherwise.
        box.PointerExited += (_, _) => box.BorderBrush = B(node.Id == _selected ? "AtlasAccent" : node.Tone == "error" ? "AtlasDanger" : "AtlasBorder");
        // The tap is marked handled and then selects this card.
        box.Tapped += (_, e) => { e.Handled = true; Select(node.Id); };
        Place(box, node.X, node.Y);
        _cards[node.Id] = box;
        // Only ids new since the first render animate in, because Add returns false for ids
        // already seen.
        if (_seen.Add(node.Id) && !_first) Motion.Rise(box);
        if (node.Tone == "busy" && Motion.On) badge.Loaded += (_, _) => Motion.Pulse(badge);
    }

    /// <summary>
    /// Positions an element at canvas coordinates and adds it, so each drawn element goes on top of
    /// those added earlier.
    /// </summary>
    private void Place(UIElement element, double x, double y) {
        Canvas.SetLeft(element, x);
        Canvas.SetTop(element, y);
        _canvas.Children.Add(element);
    }

    /// <summary>
    /// Applies a selection. Edges touching the node stay fully visible and thicken to 2.6, every
    /// other edge fades to 0.12, and cards outside the reached set fade to 0.35. With edges A→B,
    /// B→C and C→D, selecting B keeps A, B and C opaque and dims D and the C→D line. Passing null
    /// restores every base style.
    /// </summary>
    private void Select(string? id) {
        _selected = id;
        var reach = new HashSet<string>();
        if (id is not null) reach.Add(id);
        foreach (var (edge, line, arrow) in _lines) {
            var mine = id is null || edge.From == id || edge.To == id;
            if (mine && id is not null) { reach.Add(edge.From); reach.Add(edge.To); }
            var baseOpacity = edge.Kind == FlowLink.Next ? 0.9 : 0.75;
            line.Opacity = arrow.Opacity = id is null ? baseOpacity : mine ? 1 : 0.12;
            line.StrokeThickness = id is not null && mine ? 2.6 : edge.Kind == FlowLink.Next ? 1.4 : 1.8;
        }
        foreach (var (key, box) in _cards) {
            box.Opacity = id is null || reach.Contains(key) ? 1 : 0.35;
            var node = _graph?.Node(key);
            box.BorderBrush = B(key == id ? "AtlasAccent" : node?.Tone == "error" ? "AtlasDanger" : "AtlasBorder");
            box.BorderThickness = new Thickness(key == id ? 2 : 1);
        }
        // The details panel follows the selection; a null selection collapses it.
        ShowDetails(id is null ? null : _graph?.Node(id));
    }

    /// <summary>
    /// Rebuilds the whole panel contents for the given node, or hides the panel for null.
    /// </summary>
    private void ShowDetails(FlowNode? node) {
        if (node is null) { _details.Visibility = Visibility.Collapsed; return; }
        var kind = Kinds.First(k => k.Kind == node.Kind);
        var stack = new StackPanel { Spacing = 10, Padding = new Thickness(18, 16, 18, 18) };
        var head = new Grid { ColumnSpacing = 10 };
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        head.Children.Add(new Border {
            Width = 30,
            Height = 30,
            CornerRadius = new CornerRadius(9),
            Background = B(kind.Color),
            Child = new FontIcon { Glyph = kind.Glyph, FontSize = 14, Foreground = new SolidColorBrush(Colors.White) },
        });
        var caption = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        caption.Children.Add(new TextBlock { Text = node.Title, FontSize = 15, FontWeight = FontWeights.SemiBold, Foreground = B("AtlasText"), TextWrapping = TextWrapping.Wrap });
        // The null-forgiving access holds because Select only passes a node it found in _graph.
        var lane = _graph!.Lanes[node.Lane];
        caption.Children.Add(new TextBlock { Text = $"{kind.Label} · {lane.Label}{(node.Meta.Length > 0 ? $" · {node.Meta}" : "")}", FontSize = 12, Foreground = B("AtlasMuted") });
        Grid.SetColumn(caption, 1);
        head.Children.Add(caption);
        var close = BarButton("\uE711", "关闭");
        close.Click += (_, _) => Select(null);
        Grid.SetColumn(close, 2);
        head.Children.Add(close);
        stack.Children.Add(head);
        stack.Children.Add(new TextBlock {
            Text = node.Detail.Length > 0 ? node.Detail : "（没有内容）",
            FontSize = 13,
            LineHeight = 21,
            TextWrapping = TextWrapping.Wrap,
            IsTextSelectionEnabled = true,
            Foreground = B("AtlasText"),
            FontFamily = node.Kind is FlowKind.Steps or FlowKind.Output ? Theme.Mono : Fonts.Ui(Prefs.Current.UiFont),
        });
        // Next edges are left out, so only message, assign, output, depends and review links are
        // listed as related items.
        var links = _graph.Edges.Where(edge => edge.Kind != FlowLink.Next && (edge.From == node.Id || edge.To == node.Id)).ToList();
        if (links.Count > 0) {
            stack.Children.Add(new TextBlock { Text = "关联", FontSize = 12, FontWeight = FontWeights.SemiBold, Foreground = B("AtlasMuted"), Margin = new Thickness(0, 6, 0, 0) });
            foreach (var edge in links) {
                // Each row names the other end of the link. The arrow shows direction: → when this
                // node is the source, ← when it is the target.
                if (_graph.Node(edge.From == node.Id ? edge.To : edge.From) is not { } other) continue;
                var name = Links.First(link => link.Kind == edge.Kind).Label;
                var row = new Button {
                    Style = (Style)Application.Current.Resources["GhostButton"],
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Left,
                    Padding = new Thickness(8, 6, 8, 6),
                    Content = new TextBlock {
                        Text = $"{(edge.From == node.Id ? "→" : "←")} {name} · {_graph.Lanes[other.Lane].Label}：{other.Title}",
                        FontSize = 12.5,
                        TextTrimming = TextTrimming.CharacterEllipsis,
                    },
                };
                // Jumping to a related node both selects it and scrolls it into the centre.
                row.Click += (_, _) => { Select(other.Id); CenterOn(other); };
                stack.Children.Add(row);
            }
        }

        _details.Child = new ScrollViewer { Content = stack, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        // The slide-in plays only when the panel was hidden, so moving between nodes swaps content
        // without replaying it.
        if (_details.Visibility != Visibility.Visible) {
            _details.Visibility = Visibility.Visible;
            Motion.Enter(_details, new System.Numerics.Vector2(24, 0));
        }
    }

    // --- Viewport ---
    private void CanvasPressed(object sender, PointerRoutedEventArgs e) {
        // A drag starts only when the press lands on the canvas itself or on a Border with no Tag,
        // such as a lane bench. A card's own border carries its node id and is excluded.
        if (e.OriginalSource is not Canvas && e.OriginalSource is not Border { Tag: null }) return;
        // The position is taken relative to the ScrollViewer, not the canvas. The canvas moves
        // under the pointer as it scrolls, so canvas-relative deltas would feed back into
        // themselves.
        _drag = e.GetCurrentPoint(_scroll).Position;
        // Capturing keeps move events coming when the pointer leaves the canvas mid-drag.
        _canvas.CapturePointer(e.Pointer);
        Select(null);
    }

    private void CanvasMoved(object sender, PointerRoutedEventArgs e) {
        if (_drag is not { } start) return;
        var point = e.GetCurrentPoint(_scroll).Position;
        // Viewport pixels and scroll offsets share one unit at any zoom, so the content follows
        // the pointer one-to-one. Dragging right by 30 px lowers the horizontal offset by 30.
        _scroll.ChangeView(_scroll.HorizontalOffset - (point.X - start.X), _scroll.VerticalOffset - (point.Y - start.Y), null, disableAnimation: true);
        _drag = point;
    }

    /// Change the zoom around the centre of the view — buttons and keys both land here.
    private void Zoom(float factor) {
        // For example, at zoom 1 with offset 0 and an 800 px wide viewport, the content-space
        // centre is x 400. A factor of 1.25 gives target 1.25 and a new offset of 400×1.25 − 400 =
        // 100, so the same point stays centred.
        var target = Math.Clamp(_scroll.ZoomFactor * factor, _scroll.MinZoomFactor, _scroll.MaxZoomFactor);
        var x = (_scroll.HorizontalOffset + _scroll.ViewportWidth / 2) / _scroll.ZoomFactor;
        var y = (_scroll.VerticalOffset + _scroll.ViewportHeight / 2) / _scroll.ZoomFactor;
        _scroll.ChangeView(x * target - _scroll.ViewportWidth / 2, y * target - _scroll.ViewportHeight / 2, target);
    }

    /// <summary>
    /// Fits the whole graph with a 4% margin, never enlarging past 100%, and scrolls to the
    /// top-left. For a 1200×700 viewport and a 2400×1000 graph: min(0.5, 0.7) × 0.96 = 0.48.
    /// </summary>
    private void Fit() {
        if (_graph is null || _scroll.ViewportWidth <= 0) return;
        var fit = (float)Math.Clamp(Math.Min(_scroll.ViewportWidth / _graph.Width, _scroll.ViewportHeight / _graph.Height) * 0.96, _scroll.MinZoomFactor, 1);
        _scroll.ChangeView(0, 0, fit);
    }

    /// <summary>
    /// Centres the card's middle point (x+114, y+41), raising the zoom to at least 0.8 so the card
    /// stays readable.
    /// </summary>
    private void CenterOn(FlowNode node) {
        var zoom = Math.Max(_scroll.ZoomFactor, 0.8f);
        _scroll.ChangeView((node.X + 114) * zoom - _scroll.ViewportWidth / 2, (node.Y + 41) * zoom - _scroll.ViewportHeight / 2, zoom);
    }

    /// <summary>
    /// Keyboard shortcuts. The Ctrl state is read from the current thread's keyboard state, because
    /// KeyRoutedEventArgs does not carry modifiers.
    /// </summary>
    private void Keys(object sender, KeyRoutedEventArgs e) {
        var ctrl = InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
        switch (e.Key) {
            case Windows.System.VirtualKey.F11: ToggleFullScreen(); break;
            // The guarded Escape case must stay above the plain one: in full screen Escape only
            // leaves full screen, otherwise it clears the selection.
            case Windows.System.VirtualKey.Escape when AppWindow.Presenter.Kind == AppWindowPresenterKind.FullScreen: ToggleFullScreen(); break;
            case Windows.System.VirtualKey.Escape: Select(null); break;
            // The `when` clause covers both keys. The keypad Add and Subtract keys zoom on their
            // own, while the cast key codes zoom only with Ctrl held.
            case Windows.System.VirtualKey.Add or (Windows.System.VirtualKey)187 when ctrl || e.Key == Windows.System.VirtualKey.Add: Zoom(1.25f); break;
            case Windows.System.VirtualKey.Subtract or (Windows.System.VirtualKey)189 when ctrl || e.Key == Windows.System.VirtualKey.Subtract: Zoom(1 / 1.25f); break;
            case Windows.System.VirtualKey.Number0 when ctrl: Fit(); break;
            // Unhandled keys return before Handled is set, so they keep routing to other handlers.
            default: return;
        }
        e.Handled = true;
    }

    /// <summary>
    /// Switches between full screen and the normal overlapped presenter.
    /// </summary>
    private void ToggleFullScreen() => AppWindow.SetPresenter(AppWindow.Presenter.Kind == AppWindowPresenterKind.FullScreen ? AppWindowPresenterKind.Overlapped : AppWindowPresenterKind.FullScreen);

    /// A floating control on top of the map — raised above it and lifted by a shadow so it
    /// reads as something you can reach for rather than paint.
    private Border Overlay(UIElement child, HorizontalAlignment h, VerticalAlignment v, Thickness margin) {
        // Raising the element 16 units in Z gives the ThemeShadow something to cast from.
        var box = new Border {
            Child = child,
            HorizontalAlignment = h,
            VerticalAlignment = v,
            Margin = margin,
            Padding = new Thickness(14, 10, 14, 10),
            CornerRadius = new CornerRadius(14),
            Background = B("AtlasPanel"),
            BorderBrush = B("AtlasBorder"),
            BorderThickness = new Thickness(1),
            Translation = new System.Numerics.Vector3(0, 0, 16),
            Shadow = new ThemeShadow(),
        };
        return box;
    }

    /// What the colours and lines mean. Drawn on the map itself because a
    /// diagram only works when you can read it.
    private Border Legend() {
        var stack = new StackPanel { Spacing = 8 };
        var states = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, MaximumRowsOrColumns = 5, ItemWidth = 74, ItemHeight = 24 };
        // The legend is generated from Kinds and Links, so adding a row to either table also adds
        // it here. With five per row, the nine kinds wrap onto two rows.
        foreach (var (_, name, color, glyph) in Kinds) {
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            row.Children.Add(new Border { Width = 18, Height = 18, CornerRadius = new CornerRadius(5), Background = B(color), Child = new FontIcon { Glyph = glyph, FontSize = 10, Foreground = new SolidColorBrush(Colors.White) } });
            row.Children.Add(new TextBlock { Text = name, FontSize = 12.5, Foreground = B("AtlasText"), VerticalAlignment = VerticalAlignment.Center });
            states.Children.Add(row);
        }
        stack.Children.Add(states);
        var links = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, MaximumRowsOrColumns = 6, ItemWidth = 62, ItemHeight = 20 };
        foreach (var (_, name, color, dashed) in Links) {
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            var sample = new Microsoft.UI.Xaml.Shapes.Line { X1 = 0, Y1 = 0, X2 = 18, Y2 = 0, Stroke = B(color), StrokeThickness = 2, VerticalAlignment = VerticalAlignment.Center };
            if (dashed) sample.StrokeDashArray = new DoubleCollection { 3, 2 };
            row.Children.Add(sample);
            row.Children.Add(new TextBlock { Text = name, FontSize = 12, Foreground = B("AtlasMuted"), VerticalAlignment = VerticalAlignment.Center });
            links.Children.Add(row);
        }
        stack.Children.Add(links);
        return Overlay(stack, HorizontalAlignment.Left, VerticalAlignment.Top, new Thickness(16));
    }

    /// Zoom controls for touch and pen, where Ctrl+wheel is not on the table.
    private Border ZoomBar() {
        var bar = new StackPanel { Spacing = 2 };
        var zoomIn = BarButton("\uE710", "放大（Ctrl+=）");
        zoomIn.Click += (_, _) => Zoom(1.25f);
        var zoomOut = BarButton("\uE738", "缩小（Ctrl+-）");
        zoomOut.Click += (_, _) => Zoom(1 / 1.25f);
        var fit = BarButton("\uE9A6", "适应窗口（Ctrl+0）");
        fit.Click += (_, _) => Fit();
        var original = BarButton("\uE71E", "实际大小");
        // "Actual size" reuses Zoom with a factor that lands exactly on 1: at zoom 0.4 the factor
        // is 2.5, and the view stays centred.
        original.Click += (_, _) => Zoom(1 / _scroll.ZoomFactor);
        bar.Children.Add(zoomIn);
        bar.Children.Add(zoomOut);
        bar.Children.Add(fit);
        bar.Children.Add(original);
        var box = Overlay(bar, HorizontalAlignment.Left, VerticalAlignment.Bottom, new Thickness(16));
        box.Padding = new Thickness(4);
        ToolTipService.SetToolTip(box, "拖动画布平移，Ctrl+滚轮缩放");
        return box;
    }

    // --- Minimap ---
    private Border MinimapBox() {
        var grid = new Grid();
        grid.Children.Add(_minimap);
        _minimap.Children.Add(_viewport);
        // The transparent background makes the whole minimap hit-testable, not only the painted
        // rails and dots.
        _minimap.Background = new SolidColorBrush(Colors.Transparent);
        _minimap.PointerPressed += (_, e) => {
            _minimap.CapturePointer(e.Pointer);
            Jump(e.GetCurrentPoint(_minimap).Position);
        };
        // Moving jumps only while the pointer is in contact, so a press followed by a drag scrubs
        // the view across the map.
        _minimap.PointerMoved += (_, e) => { if (e.Pointer.IsInContact) Jump(e.GetCurrentPoint(_minimap).Position); };
        var box = Overlay(grid, HorizontalAlignment.Right, VerticalAlignment.Bottom, new Thickness(16));
        box.Padding = new Thickness(8);
        ToolTipService.SetToolTip(box, "全图：点一下跳过去");
        return box;
    }

    /// <summary>
    /// Content-to-minimap scale. Since DrawMinimap matches the height to the aspect ratio, both
    /// ratios agree unless the height was clamped. A 2400×1000 graph gets height 100 and scale 0.1;
    /// a 2400×200 graph is clamped to height 48 and still uses 0.1.
    /// </summary>
    private double MinimapScale => _graph is null ? 1 : Math.Min(_minimap.Width / _graph.Width, _minimap.Height / _graph.Height);

    private void DrawMinimap(FlowGraph graph) {
        // The height must be set before MinimapScale is read just below, because the scale depends
        // on it. Math.Max(1, …) guards against a zero-width graph.
        _minimap.Height = Math.Clamp(_minimap.Width * graph.Height / Math.Max(1, graph.Width), 48, 170);
        _minimap.Children.Clear();
        var scale = MinimapScale;
        foreach (var lane in graph.Lanes) {
            var rail = new Microsoft.UI.Xaml.Shapes.Rectangle { Width = graph.Width * scale, Height = Math.Max(1, lane.Height * scale), Fill = B("AtlasCard"), RadiusX = 2, RadiusY = 2 };
            Canvas.SetTop(rail, lane.Top * scale);
            _minimap.Children.Add(rail);
        }
        foreach (var node in graph.Nodes) {
            // Each card appears as a rectangle in its kind's colour, scaled but never smaller than
            // 2 px on a side.
            var dot = new Microsoft.UI.Xaml.Shapes.Rectangle { Width = Math.Max(2, 228 * scale), Height = Math.Max(2, 82 * scale), Fill = B(Kinds.First(k => k.Kind == node.Kind).Color), RadiusX = 1, RadiusY = 1 };
            Canvas.SetLeft(dot, node.X * scale);
            Canvas.SetTop(dot, node.Y * scale);
            _minimap.Children.Add(dot);
        }
        // Re-added last so the viewport rectangle draws above the rails and dots that Clear
        // replaced.
        _minimap.Children.Add(_viewport);
        SyncViewport();
    }

    /// <summary>
    /// Dividing the minimap scale by the zoom converts scroll pixels to minimap pixels. The
    /// rectangle is capped at the scaled graph size and kept at least 6 px. At scale 0.1 and zoom
    /// 0.5, a 1200 px viewport maps to 240 px.
    /// </summary>
    private void SyncViewport() {
        if (_graph is null) return;
        var scale = MinimapScale / _scroll.ZoomFactor;
        _viewport.Width = Math.Max(6, Math.Min(_graph.Width * MinimapScale, _scroll.ViewportWidth * scale));
        _viewport.Height = Math.Max(6, Math.Min(_graph.Height * MinimapScale, _scroll.ViewportHeight * scale));
        Canvas.SetLeft(_viewport, _scroll.HorizontalOffset * scale);
        Canvas.SetTop(_viewport, _scroll.VerticalOffset * scale);
    }

    /// <summary>
    /// The inverse of SyncViewport: minimap point ÷ scale gives a content point, × zoom gives
    /// scroll pixels, and subtracting half the viewport centres it. At scale 0.1 and zoom 1, a
    /// press at (120, 50) in a 1200×700 viewport scrolls to (600, 150).
    /// </summary>
    private void Jump(Point at) {
        var scale = MinimapScale;
        var zoom = _scroll.ZoomFactor;
        // Animation is turned off so scrubbing across the minimap tracks the pointer without lag.
        _scroll.ChangeView(at.X / scale * zoom - _scroll.ViewportWidth / 2, at.Y / scale * zoom - _scroll.ViewportHeight / 2, null, disableAnimation: true);
    }

    /// <summary>
    /// Icon-only ghost button. The tooltip text doubles as its automation name, so screen readers
    /// have a label.
    /// </summary>
    private Button BarButton(string glyph, string tip) {
        var button = new Button {
            Style = (Style)Application.Current.Resources["GhostButton"],
            Padding = new Thickness(9),
            Content = new FontIcon { Glyph = glyph, FontSize = 14, Foreground = B("AtlasMuted") },
        };
        ToolTipService.SetToolTip(button, tip);
        AutomationProperties.SetName(button, tip);
        return button;
    }

    /// <summary>
    /// One row per node kind: label, theme brush key and icon. DrawNode, ShowDetails and
    /// DrawMinimap find rows with First, so every kind the graph produces must be listed.
    /// </summary>
    private static readonly (FlowKind Kind, string Label, string Color, string Glyph)[] Kinds = [
        (FlowKind.Request, "请求", "AtlasMuted", "\uE7C3"),
        (FlowKind.Message, "消息", "AtlasBlue", "\uE8BD"),
        (FlowKind.Coord, "协调", "AtlasPurple", "\uE902"),
        (FlowKind.Steps, "步骤", "AtlasAccent", "\uE9F5"),
        (FlowKind.Output, "产出", "AtlasGreen", "\uE8A5"),
        (FlowKind.Reply, "回复", "AtlasOk", "\uE8F2"),
        (FlowKind.Task, "任务", "AtlasWarn", "\uE9D5"),
        (FlowKind.Review, "审查", "AtlasPurple", "\uE73E"),
        (FlowKind.Error, "出错", "AtlasDanger", "\uE783"),
    ];

    /// <summary>
    /// One row per edge kind: label, theme brush key and whether it is dashed. DrawEdge,
    /// ShowDetails and the legend all read from this table.
    /// </summary>
    private static readonly (FlowLink Kind, string Label, string Color, bool Dashed)[] Links = [
        (FlowLink.Next, "顺序", "AtlasBorderStrong", false),
        (FlowLink.Message, "消息", "AtlasBlue", false),
        (FlowLink.Assign, "派活", "AtlasWarn", false),
        (FlowLink.Output, "产出", "AtlasGreen", true),
        (FlowLink.Depends, "依赖", "AtlasWarn", true),
        (FlowLink.Review, "审查", "AtlasPurple", true),
    ];
}
