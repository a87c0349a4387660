/*
 * An empty script with no fields or methods.
 */
using UnityEngine;

public class CarControleNitro : MonoBehaviour {
}
