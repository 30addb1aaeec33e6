// Stand-in for CCWin: a state that a skin button keeps regardless of the mouse.
namespace CCWin.SkinControl
{
    public enum StopStates
    {
        NoStop,
        Hover,
        Pressed,
        StopMouse,
        StopLeave
    }
}
