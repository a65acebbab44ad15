// Stand-in for the UnbiasedTime plugin, written for this project: a clock that device clock changes can't move.
// Here it is the engine stand-in's clock: the host's start time plus the simulated real time since.
using System;
using UnityEngine;

public class UnbiasedTime
{
    static UnbiasedTime instance;
    public static UnbiasedTime Instance => instance ?? (instance = new UnbiasedTime());

    public DateTime Now() => EngineHost.startTime.AddSeconds(EngineHost.realtime);
}
