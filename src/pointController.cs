using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class pointController : MonoBehaviour
{
    public TextMeshProUGUI text;
    public int score;
    public playerController plContr;
    int bonusScore;     //the score the speed bonus was last checked at

    void Start()
    {
        text = GetComponent<TextMeshProUGUI>();     //i need the component class not the string inside the component
    }

    void Update()
    {
        if(score == bonusScore)     //a milestone stays for many frames, its bonus counts once
            return;
        bonusScore = score;

        if(score == 10 || score == 25)
            plContr.speed += 0.003f;
            
        if(score == 50 || score == 75 || score == 100 || score == 125 || score == 150 || score == 200)
            plContr.speed += 0.005f;
    }    

    /// <summary>
    /// Only a strictly higher score overwrites the "Score" key that recordCntr reads; with no key
    /// saved the baseline is 0, so scores of zero or below are never stored.
    /// </summary>
    public void ceckAndSave(){
        if(score > PlayerPrefs.GetInt("Score", 0))      //check comparing the local score with "Score" prefs
            PlayerPrefs.SetInt("Score", score);
    }
}
