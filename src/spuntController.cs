using UnityEngine;

public class spuntController : MonoBehaviour
{
    public float speed;
    Vector3 direction;
    private Renderer rend;
    public pointController ptContr;



    Color colorStart = new Color32(163, 227, 137, 255);         //cyclic colors for the spuntons
    Color colorEnd = new Color32(47, 72, 88, 255);
    float duration = 2.0f;

    void Start()
    {
        rend = GetComponent<Renderer>();
        System.Random rnd = new System.Random();
        // Spikes starting while the score is below 5 never spin; later ones get an integer speed
        // from 0 to 4 degrees per frame.
        if (ptContr.score < 5)
            speed = 0;
        else
            speed = rnd.Next(0, 5);      //setting rotation speed
        
        if (rnd.Next(0, 2) == 1)       //choose direction for rotation
            direction = Vector3.back;
        else 
            direction = Vector3.forward;
       
    }

    void Update()
    {
        transform.Rotate(direction *speed, Space.World);

        // t climbs 0 to 1 over 2 seconds then falls back, so a full colour cycle takes 4 seconds.
        float t = Mathf.PingPong(Time.time, duration) / duration;   //creating and changing color
        rend.material.color = Color.Lerp(colorStart, colorEnd, t);
    }

    /// <summary>
    /// Leaving the view counts as passed, and a copy 40 units ahead keeps the track endless.
    /// </summary>
    void OnBecameInvisible()        //it instantiate a new spunt and pass this variables to the function
    {
        
        ptContr.score += 1;
        ptContr.text.SetText(ptContr.score.ToString());     //show the score
        
        Vector3 pos = gameObject.transform.position;        //get position of the spunts and move it 40 points backword

        pos.z += 40;
        // The clone runs its own Start, so it rolls a fresh speed and direction.
        Instantiate(this, pos, transform.rotation, gameObject.transform.parent);     //instantiating new spuntController
        Destroy(gameObject);
    }
    
}
