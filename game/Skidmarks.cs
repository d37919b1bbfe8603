/*
 * Builds one mesh of skid strips from sections held in a ring buffer. Callers pass each contact
 * point to AddSkidMark along with the index it returned last time, which links sections into
 * strips. Each call also plays a screech at a rate set by soundEmition. In frames where a mark was
 * added, LateUpdate rebuilds the whole mesh with one quad per section whose predecessor is still
 * in range.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour
{
    public int maxMarks = 1024;
    public float markWidth = 0.275f;
    public float groundOffset = 0.02f;
    public float minDistance = 0.1f;
    public float soundEmition = 10f;
    public AudioSource Audio1;
    public float soundWait;

    public WheelCollider wheel;
    public WheelCollider[] wheels;
    int indexShift = 0;
    /// <summary>
    /// Total sections ever added; slot numMarks % maxMarks is the next one written, so after
    /// maxMarks marks the oldest slots are reused.
    /// </summary>
    int numMarks = 0;
    markSection[] skidmarks;
    bool updated = false;
    public bool skidmake;
    
    void Start()
    {
        // Vertices are the positions passed to AddSkidMark. With the object at the origin, they
        // render at those coordinates, provided the object has no rotation or scale.
        if(transform.position != new Vector3(0, 0, 0))
        {
            transform.position = new Vector3(0, 0, 0);
        }
    }
    
    void OnEnable()
    {
        // The buffer is allocated only in FindWheelCollider, 2.1 seconds after enabling, so
        // AddSkidMark depends on that having run.
        Invoke("FindWheelCollider", 2.1f);
    }

    void FindWheelCollider()
    {
        skidmarks = new markSection[maxMarks];
        
        for (int i = 0; i < maxMarks; i++)
        {
            skidmarks[i] = new markSection();
        }
        
        if (GetComponent<MeshFilter>().mesh == null)
        {
            GetComponent<MeshFilter>().mesh = new Mesh();
        }
    }

    public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
    {
        // soundWait drops by deltaTime times soundEmition per call; with 10 and one call per
        // frame, the screech restarts about every 0.1 seconds.
        if (soundWait <= 0)
        {
            Audio1.Play();
            soundWait = 1;
        }

        soundWait -= Time.deltaTime * soundEmition;
        
        if (intensity > 1)
        {
            intensity = 1;
        }

        if (intensity < 0)
        {
            return -1;
        }

        // markSection is a class, so curr is the buffer entry itself and these writes update the
        // buffer.
        markSection curr = skidmarks[(numMarks % maxMarks)];

        curr.pos = pos + normal * groundOffset;
        curr.normal = normal;
        curr.intensity = intensity;
        curr.lastIndex = lastIndex;

        if (lastIndex != -1)
        {
            markSection last = skidmarks[lastIndex % maxMarks];

            Vector3 dir = curr.pos - last.pos;
            // Crossing the travel direction with the surface normal gives the sideways direction;
            // the edges sit half markWidth either side, 0.1375 by default.
            Vector3 lastdir = Vector3.Cross(dir, curr.normal).normalized;
            curr.posl = curr.pos + lastdir * markWidth * 0.5f;
            curr.posr = curr.pos - lastdir * markWidth * 0.5f;
            curr.tangent = new Vector4(lastdir.x, lastdir.y, lastdir.z, 1);
            if(last.lastIndex == -1)
            {
                last.tangent = curr.tangent;
                last.posl = last.pos + lastdir * markWidth * 0.5f;
                last.posr = last.pos - lastdir * markWidth * 0.5f;
            }
        }
        numMarks++;
        updated = true;
        // Returns the absolute index rather than the slot, so the next call finds the slot with %
        // maxMarks and LateUpdate can tell how old it is.
        return numMarks - 1;
    }

    private void LateUpdate()
    {
        skidmake = true;
        if (!updated) return;
        updated = false;
        Mesh mesh = GetComponent<MeshFilter>().mesh;

        mesh.Clear();
        int numQuads = 0;
        for(int i = 0; i < numMarks && i < maxMarks; i++)
        {
            // A quad needs a predecessor no older than numMarks - maxMarks: with maxMarks 1024 and
            // numMarks 1100, lastIndex must be at least 76, since marks 75 and below have been
            // overwritten by newer ones.
            if(skidmarks[i % maxMarks].lastIndex != -1 && skidmarks[i % maxMarks].lastIndex >= numMarks - maxMarks)
            {
                numQuads++;
            }
        }
        Vector3[] verts = new Vector3[numQuads * 4];
        Vector3[] norms = new Vector3[numQuads * 4];
        Vector4[] tangs = new Vector4[numQuads * 4];
        Color[] colors = new Color[numQuads * 4];
        Vector2[] uvs = new Vector2[numQuads * 4];
        int[] tris = new int[numQuads * 6];
        numQuads = 0;
        for(int i = 0; i < numMarks && i < maxMarks; i++)
        {
            if(skidmarks[i % maxMarks].lastIndex != -1 && skidmarks[i % maxMarks].lastIndex >= numMarks - maxMarks)
            {
                markSection curr = skidmarks[i % maxMarks];
                markSection last = skidmarks[curr.lastIndex % maxMarks];

                verts[numQuads * 4] = last.posl;
                verts[numQuads * 4 + 1] = last.posr;
                verts[numQuads * 4 + 2] = curr.posl;
                verts[numQuads * 4 + 3] = curr.posr;
                norms[numQuads * 4] = last.normal;
                norms[numQuads * 4 + 1] = last.normal;
                norms[numQuads * 4 + 2] = curr.normal;
                norms[numQuads * 4 + 3] = curr.normal;
                tangs[numQuads * 4] = last.tangent;
                tangs[numQuads * 4 + 1] = last.tangent;
                tangs[numQuads * 4 + 2] = curr.tangent;
                tangs[numQuads * 4 + 3] = curr.tangent;
                colors[numQuads * 4] = new Color(0, 0, 0, last.intensity);
                colors[numQuads * 4 + 1] = new Color(0, 0, 0, last.intensity);
                colors[numQuads * 4 + 2] = new Color(0, 0, 0, curr.intensity);
                colors[numQuads * 4 + 3] = new Color(0, 0, 0, curr.intensity);
                uvs[numQuads * 4] = new Vector2(0, 0);
                uvs[numQuads * 4 + 1] = new Vector2(1, 0);
                uvs[numQuads * 4 + 2] = new Vector2(0, 1);
                uvs[numQuads * 4 + 3] = new Vector2(1, 1);
                // Each quad is two triangles, 0-2-1 and 2-3-1 relative to its first vertex; the
                // indices are written out of order to give that winding.
                tris[numQuads * 6 + 0] = numQuads * 4 + 0;
                tris[numQuads * 6 + 2] = numQuads * 4 + 1;
                tris[numQuads * 6 + 1] = numQuads * 4 + 2;
                tris[numQuads * 6 + 3] = numQuads * 4 + 2;
                tris[numQuads * 6 + 5] = numQuads * 4 + 1;
                tris[numQuads * 6 + 4] = numQuads * 4 + 3;

                numQuads++;
            }
        }
        mesh.vertices = verts;
        mesh.normals = norms;
        mesh.tangents = tangs;
        mesh.triangles = tris;
        mesh.colors = colors;
        mesh.uv = uvs;
    }

    class markSection
    {
        public Vector3 pos = Vector3.zero;
        public Vector3 normal = Vector3.zero;
        public Vector4 tangent = Vector4.zero;
        public Vector3 posl = Vector3.zero;
        public Vector3 posr = Vector3.zero;
        public float intensity = 0;
        public int lastIndex = 0;
    }
}
