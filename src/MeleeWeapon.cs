using UnityEngine;

//The base of the melee weapons
public class MeleeWeapon : MonoBehaviour
{
    public SoundManager soundManager;
    public float timeLeftToDamage;
    public float delay;
}
