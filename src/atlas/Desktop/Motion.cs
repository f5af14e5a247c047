/*
 * Runs composition-layer animations for WinUI elements. The Press and Lift attached properties
 * hook pointer handlers once their value turns true, and the static helpers start entrance, exit,
 * pulse, bounce, pop, fade, rotation and column-width animations on demand. Most helpers first
 * check Enabled, which is read once from the system UI settings; when it is false they do nothing
 * or jump straight to the end state. Exit still calls its callback in that case, and Width and
 * Fade set the final value. Width keeps a cancel action per column in a static dictionary, so a
 * new width animation stops the old one before it begins.
 */
using System;
using Microsoft.UI.Composition;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System.Collections.Generic;
using System.Numerics;
using Windows.UI.ViewManagement;

namespace Atlas.Desktop;

public static class Motion
{
   /// <summary>
   /// Read once in the static initializer, so a later change to the system setting is not seen
   /// while the process runs.
   /// </summary>
   static readonly bool Enabled = new UISettings().AnimationsEnabled;

   /// <summary>
   /// The change callback acts only when the new value is true; setting it to false does nothing.
   /// </summary>
   public static readonly DependencyProperty PressProperty =
      DependencyProperty.RegisterAttached("Press", typeof(bool), typeof(Motion),
          new PropertyMetadata(false, (d, e) => { if (d is UIElement element && e.NewValue is true) AttachPress(element); }));

   public static bool GetPress(DependencyObject d) => (bool)d.GetValue(PressProperty);
   public static void SetPress(DependencyObject d, bool value) => d.SetValue(PressProperty, value);

   static void AttachPress(UIElement element)
   {
      if (!Enabled) return;
      // Captured by the press handler and by Release, so a spring back happens only after a press
      // was seen.
      bool down = false;
      // Passing true for handledEventsToo lets the handler fire even when a control such as a
      // button has already marked the pointer event handled.
      element.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, _) =>
      {
         down = true;
         Guard(() =>
         {
            Visual v = Center(element);
            var a = v.Compositor.CreateVector3KeyFrameAnimation();
            // There is only a keyframe at the end, so the animation runs from the current scale
            // down to 96.5% over 110 ms.
            a.InsertKeyFrame(1f, new Vector3(0.965f, 0.965f, 1f), Ease(v.Compositor));
            a.Duration = TimeSpan.FromMilliseconds(110);
            v.StartAnimation("Scale", a);
         });
      }), true);

      // Released, exited and capture-lost all call Release; the first one clears down and springs
      // back, and the others return early.
      void Release()
      {
         if (!down) return;
         down = false;
         Guard(() =>
         {
            Visual v = Center(element);
            var a = v.Compositor.CreateSpringVector3Animation();
            a.FinalValue = Vector3.One;
            // A damping ratio below 1 lets the spring overshoot 1.0 slightly before it settles.
            a.DampingRatio = 0.55f;
            a.Period = TimeSpan.FromMilliseconds(45);
            v.StartAnimation("Scale", a);
         });
      }

      element.AddHandler(UIElement.PointerReleasedEvent, new PointerEventHandler((_, _) => Release()), true);
      element.AddHandler(UIElement.PointerExitedEvent, new PointerEventHandler((_, _) => Release()), true);
      element.AddHandler(UIElement.PointerCaptureLostEvent, new PointerEventHandler((_, _) => Release()), true);

   }

   /// <summary>
   /// Recomputes the pivot from the current size on every call so scaling stays centered after a
   /// resize; an element that is not a FrameworkElement keeps its existing center point.
   /// </summary>
   static Visual Center(UIElement element)
   {
      Visual visual = ElementCompositionPreview.GetElementVisual(element);
      if (element is FrameworkElement f)
         visual.CenterPoint = new Vector3((float)f.ActualWidth / 2, (float)f.ActualHeight / 2, 0);
      return visual;
   }

   /// <summary>
   /// Control points (0.22,1) and (0.36,1) give a fast start and a long, soft settle; press,
   /// entrance, pop and fade all use it.
   /// </summary>
   static CompositionEasingFunction Ease(Compositor compositor) =>
       compositor.CreateCubicBezierEasingFunction(new Vector2(0.22f, 1), new Vector2(0.36f, 1));

   /// <summary>
   /// Any exception from building or starting the animation is logged and swallowed, and the
   /// element stays as it was.
   /// </summary>
   static void Guard(System.Action animate)
   {
      try { animate(); }
      catch (System.Exception ex) { Log.Write("animation skipped: " + ex.Message); }
   }

   public static readonly DependencyProperty LiftProperty =
      DependencyProperty.RegisterAttached("Lift", typeof(bool), typeof(Motion),
          new PropertyMetadata(false, (d, e) => { if (d is UIElement element && e.NewValue is true) AttachLift(element); }));

   public static bool GetLift(DependencyObject d) => (bool)d.GetValue(LiftProperty);
   public static void SetLift(DependencyObject d, bool value) => d.SetValue(LiftProperty, value);

   static void AttachLift(UIElement element)
   {
      if (!Enabled) return;
      // Moves Translation.Y to -3 on pointer enter and back to 0 on exit; translation has to be
      // enabled on the element before "Translation" can be animated.
      void Glide(float y) => Guard(() =>
      {
         ElementCompositionPreview.SetIsTranslationEnabled(element, true);
         Visual v = ElementCompositionPreview.GetElementVisual(element);
         var a = v.Compositor.CreateSpringVector3Animation();
         a.FinalValue = new Vector3(0, y, 0);
         a.DampingRatio = 0.7f;
         a.Period = TimeSpan.FromMilliseconds(55);
         v.StartAnimation("Translation", a);
      });
      element.AddHandler(UIElement.PointerEnteredEvent, new PointerEventHandler((_, _) => Glide(-3)), true);
      element.AddHandler(UIElement.PointerExitedEvent, new PointerEventHandler((_, _) => Glide(0)), true);
   }

   public static void Enter(UIElement element, Vector2 offset, int delayMs = 0, int durationMs = 320)
   {
      if (!Enabled) return;
      try { EnterUnsafe(element, offset, delayMs, durationMs); }
      catch (System.Exception ex) { Log.Write("Motion.Enter skipped: " + ex.Message); }
   }

   static void EnterUnsafe(UIElement element, Vector2 offset, int delayMs, int durationMs)
   {
      ElementCompositionPreview.SetIsTranslationEnabled(element, true);
      Visual visual = ElementCompositionPreview.GetElementVisual(element);
      Compositor compositor = visual.Compositor;
      CompositionEasingFunction ease = Ease(compositor);
      TimeSpan d = TimeSpan.FromMilliseconds(durationMs);
      TimeSpan delay = TimeSpan.FromMilliseconds(delayMs);

      ScalarKeyFrameAnimation fade = compositor.CreateScalarKeyFrameAnimation();
      // Opacity reaches 1 at 60% of the duration; with the default 320 ms that is at 192 ms, while
      // the slide runs on to 320 ms.
      fade.InsertKeyFrame(0, 0);
      fade.InsertKeyFrame(0.6f, 1, ease);
      fade.InsertKeyFrame(1, 1);
      fade.Duration = d;
      fade.DelayTime = delay;
      // Applies the first keyframe (opacity 0, translated to offset) at once, so the element isn't
      // shown in its final place during the delay.
      fade.DelayBehavior = AnimationDelayBehavior.SetInitialValueBeforeDelay;

      Vector3KeyFrameAnimation rise = compositor.CreateVector3KeyFrameAnimation();
      rise.InsertKeyFrame(0, new Vector3(offset, 0));
      rise.InsertKeyFrame(1, Vector3.Zero, ease);
      rise.Duration = d;
      rise.DelayTime = delay;
      rise.DelayBehavior = AnimationDelayBehavior.SetInitialValueBeforeDelay;

      visual.StartAnimation("Opacity", fade);
      visual.StartAnimation("Translation", rise);
   }

   /// <summary>
   /// Enter with the element starting 8 px below its resting position.
   /// </summary>
   public static void Rise(UIElement element, int delayMs = 0, int durationMs = 320) =>
       Enter(element, new Vector2(0, 8), delayMs, durationMs);

   /// <summary>
   /// Loops opacity 1 → 0.35 → 1 every 1.4 s with no end; a later animation on Opacity of the same
   /// visual replaces it.
   /// </summary>
   public static void Pulse(UIElement element)
   {
      if (!Enabled) return;
      Visual visual = ElementCompositionPreview.GetElementVisual(element);
      var a = visual.Compositor.CreateScalarKeyFrameAnimation();
      a.InsertKeyFrame(0, 1);
      a.InsertKeyFrame(0.5f, 0.35f);
      a.InsertKeyFrame(1, 1);
      a.Duration = TimeSpan.FromMilliseconds(1400);
      a.IterationBehavior = AnimationIterationBehavior.Forever;
      visual.StartAnimation("Opacity", a);
   }

   /// <summary>
   /// Each 1.2 s cycle rises 4 px and brightens by 35% (420 ms), is back down by 70% (840 ms), then
   /// rests for 360 ms; different delayMs values stagger several dots.
   /// </summary>
   public static void Bounce(UIElement dot, int delayMs)
   {
      if (!Enabled) return;
      ElementCompositionPreview.SetIsTranslationEnabled(dot, true);
      Visual visual = ElementCompositionPreview.GetElementVisual(dot);
      Compositor compositor = visual.Compositor;

      var translation = compositor.CreateVector3KeyFrameAnimation();
      translation.InsertKeyFrame(0, Vector3.Zero);
      translation.InsertKeyFrame(0.35f, new Vector3(0, -4, 0));
      translation.InsertKeyFrame(0.7f, Vector3.Zero);
      translation.InsertKeyFrame(1, Vector3.Zero);
      translation.Duration = TimeSpan.FromMilliseconds(1200);
      translation.DelayTime = TimeSpan.FromMilliseconds(delayMs);
      translation.IterationBehavior = AnimationIterationBehavior.Forever;

      var opacity = compositor.CreateScalarKeyFrameAnimation();
      opacity.InsertKeyFrame(0, 0.35f);
      opacity.InsertKeyFrame(0.35f, 1);
      opacity.InsertKeyFrame(0.7f, 0.35f);
      opacity.InsertKeyFrame(1, 0.35f);
      opacity.Duration = TimeSpan.FromMilliseconds(1200);
      opacity.DelayTime = TimeSpan.FromMilliseconds(delayMs);
      opacity.IterationBehavior = AnimationIterationBehavior.Forever;

      visual.StartAnimation("Translation", translation);
      visual.StartAnimation("Opacity", opacity);
   }

   public static void Exit(UIElement element, Vector2 offset, int durationMs, System.Action done)
   {
      // done runs at once when animations are off or setup throws, and otherwise after the batch
      // completes.
      if (!Enabled) { done(); return; }
      try { ExitUnsafe(element, offset, durationMs, done); }
      catch (System.Exception ex) { Log.Write("Motion.Exit skipped: " + ex.Message); done(); }
   }

   static void ExitUnsafe(UIElement element, Vector2 offset, int durationMs, System.Action done)
   {
      ElementCompositionPreview.SetIsTranslationEnabled(element, true);
      Visual visual = ElementCompositionPreview.GetElementVisual(element);
      Compositor compositor = visual.Compositor;
      // Ease-in curve (0.4,0)-(1,1): starts slowly and speeds up as the element leaves.
      CubicBezierEasingFunction ease = compositor.CreateCubicBezierEasingFunction(new Vector2(0.4f, 0), new Vector2(1, 1));
      TimeSpan d = TimeSpan.FromMilliseconds(durationMs);
      // The scoped batch tracks the animations started before End, and its Completed event is
      // raised once both have finished.
      CompositionScopedBatch batch = compositor.CreateScopedBatch(CompositionBatchTypes.Animation);

      var fade = compositor.CreateScalarKeyFrameAnimation();
      // With only a final keyframe, fade and slide start from the element's current opacity and
      // translation.
      fade.InsertKeyFrame(1, 0, ease);
      fade.Duration = d;
      var slide = compositor.CreateVector3KeyFrameAnimation();
      slide.InsertKeyFrame(1, new Vector3(offset, 0), ease);
      slide.Duration = d;

      visual.StartAnimation("Opacity", fade);
      visual.StartAnimation("Translation", slide);
      batch.End();
      // Captured on the calling thread so that done is queued back to that thread's dispatcher.
      DispatcherQueue queue = DispatcherQueue.GetForCurrentThread();
      batch.Completed += (_, _) => queue.TryEnqueue(() => done());
   }

   public static void Pop(FrameworkElement element)
   {
      // A zero width, such as an element that has not been measured yet, gives no center to scale
      // around, so the pop is skipped.
      if (!Enabled || element.ActualWidth == 0) return;
      try { PopUnsafe(element); }
      catch (System.Exception ex) { Log.Write("Motion.Pop skipped: " + ex.Message); }
   }

   static void PopUnsafe(FrameworkElement element)
   {
      Visual visual = ElementCompositionPreview.GetElementVisual(element);
      Compositor compositor = visual.Compositor;
      visual.CenterPoint = new Vector3((float)element.ActualWidth / 2, (float)element.ActualHeight / 2, 0);
      CompositionEasingFunction ease = Ease(compositor);

      Vector3KeyFrameAnimation a = compositor.CreateVector3KeyFrameAnimation();
      a.InsertKeyFrame(0, Vector3.One);
      // Grows to 107% by 40% of the run (128 ms), then eases back to normal size by 320 ms.
      a.InsertKeyFrame(0.4f, new Vector3(1.07f, 1.07f, 1), ease);
      a.InsertKeyFrame(1, Vector3.One, ease);
      a.Duration = TimeSpan.FromMilliseconds(320);
      visual.StartAnimation("Scale", a);
   }

   public static void Flash(Border card, Brush tint, Brush rest)
   {
      if (!Enabled) return;
      // A 500 ms brush transition is added only if none is set; it cross-fades both the tint and
      // the later restore.
      card.BackgroundTransition ??= new BrushTransition { Duration = TimeSpan.FromMilliseconds(500) };
      card.Background = tint;
      // A one-shot timer on the calling thread's dispatcher puts back the rest brush after 900 ms.
      DispatcherQueueTimer timer = DispatcherQueue.GetForCurrentThread().CreateTimer();
      timer.Interval = TimeSpan.FromMilliseconds(900);
      timer.IsRepeating = false;
      timer.Tick += (_, _) => card.Background = rest;
      timer.Start();
   }

   /// <summary>
   /// Maps a column to an action that unhooks its running tick; an entry exists only while that
   /// column is animating.
   /// </summary>
   static readonly Dictionary<ColumnDefinition, System.Action> Widths = [];

   public static void Width(ColumnDefinition column, double to, int durationMs, System.Action done = null)
   {
      // Cancelling an earlier run stops it where it is and does not call that run's done.
      if (Widths.TryGetValue(column, out System.Action cancel)) cancel();
      double from = column.Width.Value;
      // When animations are off or the change is under 1 px, the width is set directly and done is
      // called synchronously.
      if (!Enabled || System.Math.Abs(from - to) < 1) { column.Width = new GridLength(to); done?.Invoke(); return; }
      var started = System.DateTime.UtcNow;
      System.EventHandler<object> tick = null;
      tick = (_, _) =>
      {
         // Progress comes from wall-clock time and is clamped to 1. For example, going from 100 to
         // 300 over 200 ms, at 50 ms t=0.25 and eased=1-0.75^5≈0.763, so the width is about 252.6.
         double t = double.Min(1, (System.DateTime.UtcNow - started).TotalMilliseconds / durationMs);
         double eased = 1 - System.Math.Pow(1 - t, 5);
         column.Width = new GridLength(from + (to - from) * eased);
         if (t >= 1)
         {
            // The tick unhooks itself and removes the dictionary entry before calling done, so
            // done can start a new Width on the same column.
            CompositionTarget.Rendering -= tick;
            Widths.Remove(column);
            done?.Invoke();
         }
      };
      // The cancel action is stored before Rendering is hooked, so a later call can always find
      // and stop this run.
      Widths[column] = () =>
      {
         CompositionTarget.Rendering -= tick;
         Widths.Remove(column);
      };
      CompositionTarget.Rendering += tick;
   }

   public static void Fade(UIElement element, float opacity, int durationMs)
   {
      Guard(() =>
      {
         Visual visual = ElementCompositionPreview.GetElementVisual(element);
         // Stopping the running animation first keeps it from overwriting the opacity that is set
         // directly.
         if (!Enabled || durationMs <= 0)
         {
            visual.StopAnimation("Opacity");
            visual.Opacity = opacity;
            return;
         }
         var animation = visual.Compositor.CreateScalarKeyFrameAnimation();
         animation.InsertKeyFrame(1, opacity, Ease(visual.Compositor));
         animation.Duration = TimeSpan.FromMilliseconds(durationMs);
         visual.StartAnimation("Opacity", animation);
      });
   }

   /// <summary>
   /// Exposes the startup animation setting to callers.
   /// </summary>
   public static bool On => Enabled;

   public static void Turn(UIElement element, float degrees)
   {
      // Uses the implicit XAML rotation transition instead of a composition animation. It is set
      // only when none exists; when animations are off it stays null and the rotation applies at
      // once.
      element.RotationTransition ??= Enabled
          ? new ScalarTransition { Duration = TimeSpan.FromMilliseconds(150) }
          : null;
      if (element is FrameworkElement f)
         element.CenterPoint = new Vector3((float)f.ActualWidth / 2, (float)f.ActualHeight / 2, 0);
      element.Rotation = degrees;
   }
}
