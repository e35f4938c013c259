/*
 * Holds a dead flag; tests set it and expect the car's audio off.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour
{
    public bool dead;
}
