/// <summary>
/// Table of beat lengths: index 0 holds 0, then come 4, 2, 1, 0.5 and 0.25, each followed by itself
/// divided by 1.5.
/// </summary>
public struct BeatDecimalValues
{
    const float DOTTED_BEAT_MODIFIER = 1.5f;

    public static readonly float[] values =
    {
        0,
        4f,
        4f / DOTTED_BEAT_MODIFIER,
        2f,
        2f / DOTTED_BEAT_MODIFIER,
        1f,
        1f / DOTTED_BEAT_MODIFIER,
        0.5f,
        0.5f / DOTTED_BEAT_MODIFIER,
        0.25f,
        0.25f / DOTTED_BEAT_MODIFIER
    };
}
