/// <summary>
/// Seeded random numbers, so each service draws its own repeatable stream.
/// </summary>
public class RandomService {

    readonly System.Random _random;

    public RandomService(int seed) {
        _random = new System.Random(seed);
    }

    /// <summary>
    /// In [0, 1), in steps of 2^-24 so the float never rounds up to 1.
    /// </summary>
    public float Float() {
        return _random.Next(1 << 24) / (float)(1 << 24);
    }

    /// <summary>
    /// In [min, max).
    /// </summary>
    public float Float(float min, float max) {
        return min + (max - min) * Float();
    }

    public T Element<T>(T[] array) {
        return array[_random.Next(array.Length)];
    }
}
