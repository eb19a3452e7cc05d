/*
 * Times code in real seconds since startup, unaffected by timeScale. StartTime sets the base and
 * lap marks, PrintDeltaTime logs and restarts the lap, and PrintTotalTime logs the time since
 * StartTime without resetting it.
 */
using UnityEngine;
using dradevan.Tools;

public class TestRuntime
{
    private float startBase;
    private float start;
    private float taken;
    private float totalTime;

    public void StartTime()
    {
        start = GetTime();
        startBase = start;
        taken = 0;
    }

    public void PrintTotalTime()
    {
        taken = GetTime() - startBase;
        Print.coutForce("Total time is " + taken, Enum_Cout_Type.Info, Enum_Author.BJ, "red");
    }

    public void PrintDeltaTime(string info)
    {
        taken = GetTime()-start;
        // This reading is taken a moment after the one used for taken.
        start = GetTime();

        Print.coutForce(info + " >> " + "Delta time is " + taken, Enum_Cout_Type.Info, Enum_Author.BJ, "red");
    }

    private float GetTime()
    {
        return Time.realtimeSinceStartup;
    }
}
