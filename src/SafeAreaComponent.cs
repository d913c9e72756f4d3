/*
 * A unique game-state record of safe-area insets and banner size and position, raising an
 * any-target event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class SafeAreaComponent : IComponent
{
    public int top;
    public int bottom;
    public int left;
    public int right;
    public int bannerSize;
    public BannerPosition bannerPosition;
}
