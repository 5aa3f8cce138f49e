// A wheel of a car model that CarAutoChange can show; set in the scene, it holds no state of its own.
using UnityEngine;

public class Wheel : MonoBehaviour
{
}
