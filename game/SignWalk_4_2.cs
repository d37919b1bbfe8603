/*
 * A crossing light that uses SignWalk's five phases without changing them.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk_4_2 : SignWalk
{
}
