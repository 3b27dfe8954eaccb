// The editor's part: builds the game's scene, each script's inspector fields wired as the editor would.
using UnityEngine;
using TMPro;

/// <summary>
/// Builds one complete game. Each field keeps a handle that the example and the tests read after
/// running frames.
/// </summary>
public class Scene
{
    public Camera main;
    public playerController ball;
    public pointController score;
    public menuController menu;
    public TextMeshProUGUI record;

    public Scene()
    {
        // Runs before any object is made, so everything below belongs to the new scene and not to
        // an earlier one.
        Engine.NewScene();
        main = new GameObject().AddComponent<Camera>();
        main.transform.position = new Vector3(0, 0.8319999f, -2.764484f);
        ball = new GameObject().AddComponent<playerController>();     //before the pole, whose copy it makes
        score = Text("0").gameObject.AddComponent<pointController>();
        menu = new GameObject().AddComponent<menuController>();
        record = Text("");
        record.gameObject.AddComponent<recordCntr>();
        var pole = new GameObject();
        pole.AddComponent<Renderer>();
        pole.AddComponent<poleController>().menu = menu;
        var track = new GameObject().transform;
        // Eight spikes at z 5, 10, and so on up to 40 are placed under one track transform, and
        // each is given the score controller.
        for (int z = 5; z <= 40; z += 5)
        {
            var spike = new GameObject();
            spike.transform.position = new Vector3(0, 0, z);
            spike.transform.parent = track;
            spike.AddComponent<Renderer>();
            spike.AddComponent<spuntController>().ptContr = score;
        }
        // Cross-references are set only after every object exists, since the ball and the score
        // refer to each other.
        score.plContr = ball;
        ball.main = main;
        ball.pt = score;
        ball.secLayer = new GameObject();
        // Hidden until a crash; the tests expect it to be active after one.
        ball.secLayer.SetActive(false);
        // getLabel looks up its text component on its own object, so the text is created first.
        ball.label = Text("Second chance?").gameObject.AddComponent<getLabel>();
        ball.speed = 0.3f;
        ball.mainPole = pole;
    }

    static TextMeshProUGUI Text(string text)
    {
        var label = new GameObject().AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    // The engine's part: runs that many frames.
    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
            Engine.Frame();
    }
}
