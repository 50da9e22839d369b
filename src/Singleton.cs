/// <summary>
/// Gives one shared T for each type argument, built once by the static initializer.
/// </summary>
public class Singleton<T> where T : new() {
	public static readonly T instance = new T();
}
