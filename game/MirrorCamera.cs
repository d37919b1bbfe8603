/*
 * Moves one camera through three positions, rendering into a different texture each frame, so each
 * texture is refreshed every third frame.
 */
using System;
using UnityEngine;

[Serializable]
public partial class MirrorCamera : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// If targetTexture matches none of the three textures, no branch runs, so the camera stays
		// where it is and never starts cycling.
		if (Camev.targetTexture == Texturev1)
		{
			transform.position = Position2.transform.position;
			Camev.targetTexture = (RenderTexture)Texturev2;
		}
		else if (Camev.targetTexture == Texturev2)
		{
			transform.position = Position3.transform.position;
			Camev.targetTexture = (RenderTexture)Texturev3;
		}
		else if (Camev.targetTexture == Texturev3)
		{
			transform.position = Position1.transform.position;
			Camev.targetTexture = (RenderTexture)Texturev1;
		}
	}

	public virtual void Main()
	{
	}

	public MirrorCamera()
	{
	}
}
