// Plays the game through as a player would and prints what the player sees.
using System;
using UnityEngine;

var s = new Scene();
Scene.Run(1);
Console.WriteLine($"Record screen: {s.record.text}");
// The touch stays in Input.touches for exactly one frame and is then cleared, so it counts as a
// single swipe of 10.
Input.touches.Add(new Touch { deltaPosition = new Vector2 { x = 10 } });
Scene.Run(1);
Input.touches.Clear();
Console.WriteLine($"Swipe of 10: the pole turns to {s.menu.pole.transform.rotation.eulerAngles.z} degrees");
Scene.Run(60);
Console.WriteLine($"Spikes passed: score {s.score.text.text}, speed {s.ball.speed}");
s.ball.gameObject.SendMessage("OnCollisionEnter", new Collision());
Console.WriteLine($"Crash: speed {s.ball.speed}, second chance shown: {s.ball.secLayer.activeSelf}");
// The ball's z before the second chance, subtracted below to show how far the second chance moves
// it.
var z = s.ball.transform.position.z;
s.ball.viewRewAd();
Console.WriteLine($"Second chance: the ball goes {s.ball.transform.position.z - z} further at speed {s.ball.speed}");
// A second request is expected to find no video, so the label's message is printed instead.
s.ball.viewRewAd();
Console.WriteLine($"Second chance again: {s.ball.label.text.text}");
s.ball.gameObject.SendMessage("OnCollisionEnter", new Collision());
Console.WriteLine($"Crash again: score {s.score.text.text}, ball at {s.ball.transform.position.z}, label {s.ball.label.text.text}");
s = new Scene();
Scene.Run(1);
Console.WriteLine($"New game: {s.record.text}");
