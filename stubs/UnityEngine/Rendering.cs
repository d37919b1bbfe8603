// Stands in for the Unity engine (a plain stand-in, not a renderer): renderers, materials, textures,
// meshes and cameras only hold what their callers set; Gizmos keeps what was drawn for reading.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class RenderTexture : Texture { }
    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Color color = Color.white;
        public Texture mainTexture;

        /// <summary>
        /// Read-only here and read from the per-name dictionaries that SetTextureOffset and
        /// SetTextureScale fill, whereas Unity's mainTextureOffset and mainTextureScale can also be
        /// set directly.
        /// </summary>
        public Vector2 mainTextureOffset => offsets.TryGetValue("_MainTex", out var v) ? v : Vector2.zero;
        public Vector2 mainTextureScale => scales.TryGetValue("_MainTex", out var v) ? v : new Vector2(1, 1);

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public void SetTextureScale(string name, Vector2 value) => scales[name] = value;
    }

    /// <summary>material and sharedMaterial are one material here: nothing is copied per renderer.</summary>
    public class Renderer : Component
    {
        Material mat;
        Material[] mats;

        public bool enabled = true;
        public Material material { get => mat ??= new Material(); set => mat = value; }
        public Material sharedMaterial { get => material; set => mat = value; }
        public Material[] materials { get => mats ??= new[] { material }; set => mats = value; }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
        public Vector4[] tangents = new Vector4[0];
        public Color[] colors = new Color[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            normals = new Vector3[0];
            tangents = new Vector4[0];
            colors = new Color[0];
            uv = new Vector2[0];
            triangles = new int[0];
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Camera : Behaviour
    {
        public RenderTexture targetTexture;
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)>();
        public static readonly List<(Vector3 center, float radius)> spheres = new List<(Vector3, float)>();

        public static void DrawLine(Vector3 from, Vector3 to) => lines.Add((from, to));
        public static void DrawWireSphere(Vector3 center, float radius) => spheres.Add((center, radius));

        internal static void Reset()
        {
            color = Color.white;
            lines.Clear();
            spheres.Clear();
        }
    }
}
