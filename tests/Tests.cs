/*
 * Runs one simulated scene and checks what it printed: when each object played an animation or
 * sound or changed colour, and which Animator parameters were left set. The xUnit class fixture
 * builds Run once and gives it to each test in the class, so tests only read its output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One scene at 150 bpm, run to 2.1 s with space pressed on frame 30, and what it printed.
public class Run
{
    public string[] lines;

    public Run()
    {
        var output = new StringWriter();
        // SetOut has to come before Scene, because Start already prints the song's sound at 0.000.
        Console.SetOut(output);
        var scene = Program.Scene(150);
        // 126 frames of 1/60 s end the clock at 2.1 s, and frame 30 sets dspTime to 0.500, when
        // the Circle's sound plays.
        for (var frame = 1; frame <= 126; frame++)
        {
            Program.Frame(scene, frame == 30);
        }
        lines = output.ToString().Split(Environment.NewLine);
    }

    public string[] Times(string what)
    {
        // The first space-separated field is dspTime with three decimals, so times are compared as
        // strings.
        return lines.Where(l => l.EndsWith(what)).Select(l => l.Split(' ')[0]).ToArray();
    }
}

public class Tests : IClassFixture<Run>
{
    static string[] beats = { "0.800", "1.200", "1.600", "2.000" };
    Run run;

    public Tests(Run run)
    {
        this.run = run;
    }

    static Animator Animator(string name)
    {
        return GameObject.Find(name).GetComponent<Animator>();
    }

    [Fact]
    public void ConductorPlaysTheSongAndCountsBeatsAndBars()
    {
        var conductor = GameObject.Find("Audio Source").GetComponent<Conductor>();
        Assert.Equal(new[] { "0.000" }, run.Times("Audio Source: sound"));
        Assert.Equal(0.4f, conductor.crotchet);
        Assert.Equal(1, conductor.barnumber);
        Assert.Equal(1, conductor.beatnumber);
    }

    [Fact]
    public void ArrowBouncesEachBeatAndFadesOnceABar()
    {
        Assert.Equal(2.5f, Animator("Timing Parent").GetFloat("BounceSpeed"));
        Assert.Equal(0.625f, Animator("Timing Parent").GetFloat("FadeSpeed"));
        Assert.Equal(beats, run.Times("Timing Parent: bounce"));
        Assert.Equal(new[] { "2.000" }, run.Times("Timing Parent: fade"));
    }

    [Fact]
    public void ScrollerScrollsEachBeat()
    {
        Assert.Equal(0.625f, Animator("Scrolling Parent").GetFloat("Velocity"));
        Assert.Equal(beats, run.Times("Scrolling Parent: scroll"));
    }

    [Fact]
    public void CirclePulsesEachBeat()
    {
        Assert.Equal(2.5f, Animator("Circle").GetFloat("Speed"));
        Assert.Equal(beats, run.Times("Circle: pulse"));
    }

    [Fact]
    public void CircleTurnsRedForOneFrameEachBeat()
    {
        // Each red appears one frame (about 0.017 s) after a beat, and white returns on the next
        // frame.
        Assert.Equal(new[] { "0.817", "1.217", "1.617", "2.017" }, run.Times("Circle: " + Color.red));
        Assert.Equal(new[] { "0.833", "1.233", "1.633", "2.033" }, run.Times("Circle: " + Color.white));
    }

    [Fact]
    public void SpacePlaysTheCirclesSoundOnce()
    {
        Assert.Equal(new[] { "0.500" }, run.Times("Circle: sound"));
    }
}
