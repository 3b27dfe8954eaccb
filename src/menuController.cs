using UnityEngine;

/// <summary>
/// The pole field is replaced each time a pole starts, so it points at the live copy.
/// </summary>
public class menuController : MonoBehaviour
{
    public bool firstGame = true;       //true until the first pole starts
    public poleController pole;         //the pole that started last
}
