// Stand-in for 2D Toolkit's tk2dTextMesh (Unikron Software): the text and scale the game sets; nothing is drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	string m_text = "";
	Vector3 m_scale = Vector3.one;

	public string text { get { return m_text; } set { m_text = value; } }
	public Vector3 scale { get { return m_scale; } set { m_scale = value; } }
}
