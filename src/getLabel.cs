using UnityEngine;
using TMPro;

/// <summary>
/// The text field stays null until Start runs, so read it only after the first frame.
/// </summary>
public class getLabel : MonoBehaviour
{
    public TextMeshProUGUI text;

    void Start()
    {
        text = GetComponent<TextMeshProUGUI>();     //the second chance label's text component
    }
}
