// Stand-in for Unity's UI module (UnityEngine.UI), not Unity itself. Unity's text renderer is not
// rebuilt: Text lays one plain quad per character, so that the library's mesh code has a mesh.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }

    // Holds the mesh as a triangle stream: three vertices a triangle.
    public class VertexHelper
    {
        readonly List<UIVertex> m_stream = new List<UIVertex>();

        public void Clear()
        {
            m_stream.Clear();
        }

        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            stream.AddRange(m_stream);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            m_stream.AddRange(verts);
        }
    }

    public class Graphic : MonoBehaviour
    {
        public virtual Color color { get; set; } = Color.white;

        // What the canvas does when the graphic is rebuilt: the mesh is made anew.
        public void Rebuild(VertexHelper vh)
        {
            vh.Clear();
            OnPopulateMesh(vh);
        }

        protected virtual void Awake()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
        }
    }

    public class Text : Graphic
    {
        static readonly Vector2[] s_corners =
        {
            new Vector2(0f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f),
            new Vector2(1f, 1f), new Vector2(1f, 0f), new Vector2(0f, 0f),
        };

        string m_Text = string.Empty;
        public int fontSize = 14;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        // One quad per character, fontSize wide and high, left to right, in the text's colour.
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            List<UIVertex> verts = new List<UIVertex>();
            for (int i = 0; i < m_Text.Length; i++)
            {
                foreach (Vector2 corner in s_corners)
                {
                    Vector3 position = new Vector3((i + corner.x) * fontSize, corner.y * fontSize, 0f);
                    verts.Add(new UIVertex { position = position, color = color });
                }
            }
            toFill.AddUIVertexTriangleStream(verts);
        }
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : MonoBehaviour
    {
    }
}
