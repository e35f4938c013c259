/*
 * An empty component; Scene attaches it to the GameManager object.
 */
using UnityEngine;

public class ScriptManager : MonoBehaviour
{
}
