using UnityEngine;

public class poleController : MonoBehaviour
{
    public float velocity;      //set rotation velocity 
    private Renderer rend;
    public menuController menu;

    void Start()
    {
        velocity = 0.3f;
        rend = GetComponent<Renderer>();            //import rendering component
        rend.material.color = new Color32(0, 112, 96, 255);      //set color of the pole/platform
        
        
        // The pole started while firstGame is true is disabled so swipes don't turn it; only that
        // first Start sees true.
        if(menu.firstGame == true)
            GetComponent<poleController>().enabled = false;
        
        
        menu.firstGame = false;
        menu.pole = this;
    }

    void Update()
    {
        if (Input.touchCount > 0){
        
            Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
        
            // Degrees equal the finger's horizontal movement since last frame times velocity, e.g.
            // 10 px at 0.3 gives 3 degrees.
            transform.Rotate(0.0f, 0.0f, touchDeltaPosition.x*velocity, Space.Self);        //rotate based on the slide of the finger on the screen(x coordinate)
        }
    }
}
