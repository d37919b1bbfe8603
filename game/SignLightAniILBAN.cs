/*
 * The road test's traffic light, with SignLightAni's vehicle phases and timing unchanged.
 */
using UnityEngine;

[System.Serializable]
public class SignLightAniILBAN : SignLightAni
{
}
