/*
 * Carries the index of the step being left and the index requested; the inherited Cancel flag lets
 * a handler mark the change as refused.
 */
using System.ComponentModel;

namespace DralaZo.Controles;

public class StepChangeEventArgs : CancelEventArgs
{
    public int CurrentIndex { get; }
    public int TargetIndex { get; }

    public StepChangeEventArgs(int currentIndex, int targetIndex)
    {
        CurrentIndex = currentIndex;
        TargetIndex = targetIndex;
    }
}
