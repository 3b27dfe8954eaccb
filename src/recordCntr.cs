using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class recordCntr : MonoBehaviour
{
    void Start()
    {      
        // Same "Score" key pointController saves; 0 until a record exists.
        int record = PlayerPrefs.GetInt("Score", 0);        //importing from prefs the score element
        TextMeshProUGUI m_TextMeshProUGUI = GetComponent<TextMeshProUGUI>();
        m_TextMeshProUGUI.SetText("current record: " + record.ToString());      //concatenation of string with int value
    }

}
