/*
 * Checks TimeManager's millisecond countdowns, removal, pause and per-minute repeats, then
 * Typewriter and the TimeFormat conversions. Time moves only through Engine.PlayFrame and
 * PlayFrames, so each test controls how much time passes.
 */
using System.Collections.Generic;
using GameFramework;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

public class TimerTests : GameTest
{
    [Fact]
    public void CountdownReportsRemainingTimeThroughTheTimerObjectAndCompletesOnce()
    {
        var left = new List<long>();
        var done = new List<int>();
        // done receives the timer's id on completion; the tick callback receives the remaining
        // milliseconds.
        int id = TimeManager.SetCountDownByMillisecond(100, done.Add, (i, t) => left.Add(t));

        Assert.True(id >= 1);
        // Setting a countdown creates a GameObject named timer.
        Assert.NotNull(GameObject.Find("timer"));
        Engine.PlayFrames(6);

        Assert.Equal(new[] { id }, done);
        // The last tick reports 0, and the first ticks count down while staying above 0.
        Assert.Equal(0, left[left.Count - 1]);
        Assert.True(left[0] > left[1] && left[1] > 0);
    }

    [Fact]
    public void TimersCanBeRemovedInsideCallbacksPausedAndRepeated()
    {
        int fired = 0;
        int id = 0;
        // The lambda reads id after the assignment, so the first tick removes the timer and its
        // completion never fires. Removing the unknown id 12345 is ignored.
        id = TimeManager.SetCountDownByMillisecond(1000, i => fired++, (i, t) => TimeManager.RemoveTime(id));
        TimeManager.RemoveTime(12345);
        Engine.PlayFrames(40);
        Assert.Equal(0, fired);

        int completed = 0;
        TimeManager.SetCountDownByMillisecond(100, i => completed++, null);
        // While paused, 10 frames do not finish the 100 ms countdown; after unpausing, 4 frames
        // do.
        TimeManager.SetPauseState(true);
        Engine.PlayFrames(10);
        Assert.Equal(0, completed);
        TimeManager.SetPauseState(false);
        Engine.PlayFrames(4);
        Assert.Equal(1, completed);

        var every = new List<long>();
        // With the argument 2 and five frames of 60 s each, the callback runs twice.
        int repeat = TimeManager.SetEveryMinute((i, t) => every.Add(t), 2);
        for (int minute = 0; minute < 5; minute++)
        {
            Engine.PlayFrame(60f);
        }
        TimeManager.RemoveTime(repeat);
        Assert.Equal(2, every.Count);
    }

    [Fact]
    public void TypewriterRevealsItsTextOverTheDurationAndGo2EndStopsIt()
    {
        var shown = new List<string>();
        string finished = null;
        new Typewriter("hello", 0.5f, shown.Add, s => finished = s);
        Engine.PlayFrames(8);
        // After 8 frames "hello" is part shown, at "he", and not yet complete.
        Assert.Contains("he", shown);
        Assert.DoesNotContain("hello", shown);
        Engine.PlayFrames(10);
        Assert.Equal("hello", shown[shown.Count - 1]);
        Assert.Equal("hello", finished);

        shown.Clear();
        finished = null;
        var writer = new Typewriter("abc", 1f, shown.Add, s => finished = s);
        // Go2End shows the whole text once and skips the finish callback.
        writer.Go2End();
        Engine.PlayFrames(40);
        Assert.Equal(new[] { "abc" }, shown);
        Assert.Null(finished);
    }

    [Fact]
    public void TimeFormatConvertsSeconds()
    {
        // 90000 s is 25 hours: SecondToHoursStr wraps it to 01:00:00, while SecondToLeftHoursStr
        // keeps 25.
        Assert.Equal("01:00:00", TimeFormat.SecondToHoursStr(90000));
        Assert.Equal("25:00:00", TimeFormat.SecondToLeftHoursStr(90000));
        // 12000 s = 3 h 20 min; 90061 s = 1 day plus 3661 s, that is 01:01:01.
        Assert.Equal("3h20m", TimeFormat.SecondToHoursStr2(12000));
        Assert.Equal("1day 01:01:01", TimeFormat.SecondToDaysEnglishStr(90061));
        // 3725 s = 62 min 5 s, with minutes not wrapped into hours; a negative input gives 00:00.
        Assert.Equal("62:05", TimeFormat.SecondToMinStr(3725));
        Assert.Equal("00:00", TimeFormat.SecondToMinStr(-1));
    }
}
