/// <summary>
/// Marks a piece of level 8.
/// </summary>
public interface L8Part {
}
