// Stand-in for the OpenFeint service: its dashboard only says that it opened.
using UnityEngine;

public static class OpenFeint
{
    public static void LaunchDashboard()
    {
        Debug.Log("OpenFeint: dashboard opened");
    }
}
