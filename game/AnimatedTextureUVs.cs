/*
 * Plays a sprite-sheet animation by moving the renderer's main texture window from cell to cell of
 * a grid at a fixed frame rate. If no Renderer is attached, the component switches itself off.
 */
using UnityEngine;

public class AnimatedTextureUVs : MonoBehaviour
{
    //X축, Y축 칸수 설정
    public int _uvTieX = 1;
    public int _uvTieY = 1;
    public int _fps = 10;

    //스프라이트 사이즈.
    Vector2 _size;

    Renderer _myRenderer;

    int _lastIndex = -1;

    void Start(){
        // Each cell covers 1/_uvTieX of the texture's width and 1/_uvTieY of its height; for a 4x2
        // sheet that is 0.25 by 0.5.
        _size = new Vector2 (1.0f / _uvTieX, 1.0f / _uvTieY);
        _myRenderer = GetComponent<Renderer> ();

        if (_myRenderer == null) {
            enabled = false;
        }
    }

    void Update(){
        // calculate index
        int index = (int)(Time.timeSinceLevelLoad * _fps) % (_uvTieX * _uvTieY);


        if (index != _lastIndex){
            //인덱스 찾기
            int uIndex = index % _uvTieX;
            int vIndex = index / _uvTieX;
            
            //텍스쳐 적용
            Vector2 offset = new Vector2 (uIndex * _size.x, 1.0f - _size.y - vIndex * _size.y);
            _myRenderer.material.SetTextureOffset ("_MainTex", offset);
            _myRenderer.material.SetTextureScale ("_MainTex", _size);
            
            // Keeping the last index means the material is written only when the cell changes.
            _lastIndex=index;
        }
    }
}
