/// <summary>
/// A button; disabled, it does not answer taps.
/// </summary>
public class GUIItemButton : GUIItem
{
}
