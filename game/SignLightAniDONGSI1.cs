/*
 * A traffic light that uses SignLightAni's vehicle phases and timing without changing them.
 */
using UnityEngine;

[System.Serializable]
public class SignLightAniDONGSI1 : SignLightAni
{
}
