/*
 * Declares a MonoBehaviour component that has no fields and no methods.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour
{

}
