// Stand-in for TextMesh Pro: a text component that holds its text and size. No rendering.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text = "";
        public float fontSize = 36f;
    }
}
