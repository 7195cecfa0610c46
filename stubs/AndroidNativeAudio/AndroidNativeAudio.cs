// Stand-in for the native Android audio plugin (a device's sound pool), written from its callers:
// nothing is heard; each call is logged, loaded sounds and started streams get ids from 1.
using System;
using UnityEngine;

public static class AndroidNativeAudio
{
    private static int s_NextId;

    public static void makePool(int maxStreams) { Debug.Log("[AndroidNativeAudio] makePool(" + maxStreams + ")"); }

    public static int load(string audioFile, bool usePersistentDataPath, Action<int> onLoaded)
    {
        int id = ++s_NextId;
        Debug.Log("[AndroidNativeAudio] load(" + audioFile + ") = " + id);
        onLoaded?.Invoke(id);
        return id;
    }

    public static int play(int fileID, float leftVolume, float rightVolume, int priority, int loop, float rate)
    {
        int stream = ++s_NextId;
        Debug.Log("[AndroidNativeAudio] play(" + fileID + ") = " + stream);
        return stream;
    }

    public static void setVolume(int streamID, float leftVolume, float rightVolume) { Debug.Log("[AndroidNativeAudio] setVolume(" + streamID + ", " + leftVolume + ")"); }

    public static void pause(int streamID) { Debug.Log("[AndroidNativeAudio] pause(" + streamID + ")"); }

    public static void resume(int streamID) { Debug.Log("[AndroidNativeAudio] resume(" + streamID + ")"); }

    public static void stop(int streamID) { Debug.Log("[AndroidNativeAudio] stop(" + streamID + ")"); }
}
