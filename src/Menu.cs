using UnityEngine;

//The game's menu
public class Menu : MonoBehaviour
{
    //true while the game is played, false while it is paused or in a menu
    public static bool gameIsActive;
}
