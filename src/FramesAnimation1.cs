/// <summary>
/// The closed generic gives this class its own static Instance, separate from the other nine.
/// </summary>
public class FramesAnimation1 : FramesAnimation<FramesAnimation1> { }
