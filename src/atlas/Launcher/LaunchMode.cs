/*
 * Two launch modes, Standalone as 0 and SaaS as 1, so default(LaunchMode) is Standalone.
 */
namespace Atlas.Launcher
{
  public enum LaunchMode
  {
    Standalone = 0,
    SaaS = 1,
  }
}
