/*
 * Declares a MonoBehaviour with no fields or methods.
 */
using UnityEngine;

public class testtt : MonoBehaviour
{
}
