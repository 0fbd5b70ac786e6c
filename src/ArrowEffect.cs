/// <summary>
/// The bob that Drag puts on each soap bubble: DownArrowEffect's.
/// </summary>
public class ArrowEffect : DownArrowEffect {
}
