/*
 * Plays a fresh scene in each test and checks what the player would see: rolling, swipes, scoring
 * spikes, speed growth, crashes, the rewarded second chance and the saved record. xUnit makes a
 * new GameTests instance for each test, so the field builds a new Scene every time. Crash and
 * Swipe send the same collision and one-frame touch that the example uses.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    Scene s = new Scene();

    void Crash() => s.ball.gameObject.SendMessage("OnCollisionEnter", new Collision());

    void Swipe()
    {
        Input.touches.Add(new Touch { deltaPosition = new Vector2 { x = 10 } });
        Scene.Run(1);
        Input.touches.Clear();
    }

    [Fact]
    public void BallRollsForward()
    {
        Scene.Run(10);
        // At speed 0.3 the ball covers 0.3 per frame, so it reaches 3 after 10 frames; the camera
        // follows by the same 3, from -2.764484 to about 0.236.
        Assert.Equal(3, s.ball.transform.position.z, 3);
        Assert.Equal(0.236f, s.main.transform.position.z, 3);
        Assert.Equal(60, s.ball.transform.rotation.eulerAngles.x, 3);
    }

    [Fact]
    public void SwipeTurnsTheLivePole()
    {
        Scene.Run(1);
        Swipe();
        Assert.Equal(3, s.menu.pole.transform.rotation.eulerAngles.z, 3);
        Assert.Same(s.ball.mainCopy, s.menu.pole.gameObject);
        Assert.Equal(0, s.ball.mainPole.transform.rotation.eulerAngles.z);
        Assert.Equal(new Color32(0, 112, 96, 255), s.menu.pole.GetComponent<Renderer>().material.color);
    }

    [Fact]
    public void PassedSpikeScoresAndComesBack()
    {
        // Collected before any frame runs, so the list holds the eight spikes built at z 5 to 40
        // and keeps them after they leave the scene.
        var spikes = Engine.scene.Select(o => o.GetComponent<spuntController>()).Where(p => p != null).ToList();
        Scene.Run(1);
        Assert.Equal(new Color32(163, 227, 137, 255), spikes[7].GetComponent<Renderer>().material.color);
        // After 27 frames the ball is at 8.1, past the spike at z 5, which is expected to score
        // once and come back at z 45.
        Scene.Run(26);
        Assert.Equal("1", s.score.text.text);
        Assert.DoesNotContain(spikes[0].gameObject, Engine.scene);
        Assert.Contains(Engine.scene, o => o.GetComponent<spuntController>() != null && o.transform.position.z == 45);
        Scene.Run(34);
        Assert.Equal(72 / 255f, spikes[7].GetComponent<Renderer>().material.color.g, 4);
        Assert.All(spikes, p => Assert.Equal(0, p.speed));
    }

    [Fact]
    public void SpeedGrowsWithTheScore()
    {
        s.score.score = 10;
        Scene.Run(2);
        Assert.Equal(0.303f, s.ball.speed, 4);
        s.score.score = 50;
        Scene.Run(1);
        Assert.Equal(0.308f, s.ball.speed, 4);
    }

    [Fact]
    public void FirstCrashKeepsTheRecordAndOffersASecondChance()
    {
        PlayerPrefs.SetInt("Score", 5);
        Scene.Run(1);
        s.score.score = 3;
        // With 3 below the saved 5, the record stays; the second crash at 7 is expected to raise
        // it.
        Crash();
        Assert.Equal(5, PlayerPrefs.GetInt("Score", 0));
        s.score.score = 7;
        Crash();
        Assert.Equal(7, PlayerPrefs.GetInt("Score", 0));
        Assert.Equal(0, s.ball.speed);
        Assert.True(s.ball.secLayer.activeSelf);
    }

    [Fact]
    public void SecondChanceGoesOnOnlyWithAVideo()
    {
        Scene.Run(5);
        Crash();
        s.ball.viewRewAd();
        // Five frames put the ball at 1.5, so 3.5 means the second chance moved it 2 forward.
        Assert.Equal(3.5f, s.ball.transform.position.z, 3);
        Assert.Equal(0.3f, s.ball.speed);
        Assert.False(s.ball.secLayer.activeSelf);
        s.ball.viewRewAd();
        Assert.Equal("No internet or slow connection :(", s.ball.label.text.text);
    }

    [Fact]
    public void CrashInSecondLifeResets()
    {
        Scene.Run(5);
        Crash();
        s.ball.viewRewAd();
        s.ball.viewRewAd();
        // Kept to check that the reset removes this pole copy from the scene.
        var pole = s.ball.mainCopy;
        Crash();
        Assert.Equal(0, s.ball.transform.position.z);
        Assert.Equal(-2.764484f, s.main.transform.position.z);
        Assert.Equal("0", s.score.text.text);
        Assert.Equal(0.3f, s.ball.speed);
        Assert.Equal("Second chance?", s.ball.label.text.text);
        Assert.DoesNotContain(pole, Engine.scene);
        Swipe();
        Assert.Equal(3, s.ball.mainCopy.transform.rotation.eulerAngles.z, 3);
        Crash();
        Assert.True(s.ball.secLayer.activeSelf);
    }

    [Fact]
    public void RecordScreenShowsTheSavedScore()
    {
        PlayerPrefs.SetInt("Score", 12);
        Scene.Run(1);
        Assert.Equal("current record: 12", s.record.text);
    }
}
