/*
 * Declares MirrorCamera's inspector fields: one camera, three textures and three position objects.
 */
using UnityEngine;

public partial class MirrorCamera : MonoBehaviour
{
	public Camera Camev;

	public Texture Texturev1;

	public Texture Texturev2;

	public Texture Texturev3;

	public GameObject Position1;

	public GameObject Position2;

	public GameObject Position3;
}
